/*
 * Raises a database to version 3.22 by writing its version entry in the PublicInformation table,
 * reusing the typed dataset and adapters from patch 3.01. UpdateToNewVersion builds an OLE DB
 * connection from the given file and fills the table. It then changes or adds the row keyed
 * DataBaseVersion and writes that change back inside one transaction. The same connection serves
 * both the read and the write, and the method closes it when it ends.
 */
namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0322
{
	using System.Data.OleDb;
	using System.Data;
	using BravaTec.EasyMoney.DatabaseUpdater.Patch0301;
	using BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters;

	public class UpdateManager : BravaTec.EasyMoney.DatabaseUpdater.Base.UpdateManagerBase
	{
		#region 公共方法

		public const string DataBaseVersionKey = "DataBaseVersion";
		public const string DataBaseVersionValue = "3.22";		
		/// <summary>
		/// SourceDataFile is put into the first provider template of the base class through
		/// string.Format, so that template must hold a {0} placeholder for the file path.
		/// </summary>
		public override void UpdateToNewVersion(string SourceDataFile)
        {
            // 创建各 DataTable.
			Patch0301DataSet patch0301DataSet = new Patch0301DataSet();

            // 数据库中数据库字段的数据更新.
            OleDbConnection changedDBConnection =
                new OleDbConnection(string.Format(
                sSourceDataFileProvider[0],
                SourceDataFile));

            PublicInformationTableAdapter publicInformationTableAdapter = new PublicInformationTableAdapter();
            publicInformationTableAdapter.Connection = changedDBConnection;
            try
            {
                // 读取数据到PublicInformation表.
                publicInformationTableAdapter.Fill(patch0301DataSet.PublicInformation);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                publicInformationTableAdapter.Dispose();
            }

            // 更新数据库版本号
            try
            {
                // The lookup goes by primary key, so at most one version row can exist.
                Patch0301DataSet.PublicInformationRow publicInformationRow =
                    patch0301DataSet.PublicInformation.FindByPublicInformationID(DataBaseVersionKey);
                if (publicInformationRow != null)
                {
                    patch0301DataSet.PublicInformation.FindByPublicInformationID(DataBaseVersionKey).PublicInformationValue = DataBaseVersionValue;
                }
                else // 没有再新建一笔值为 DataBaseVersionValue的记录
                {
                    // A new row enters the table in the Added state, so the later Update inserts
                    // it instead of updating.
                    Patch0301DataSet.PublicInformationRow publicInformationNewRow = patch0301DataSet.PublicInformation.NewPublicInformationRow();
                    publicInformationNewRow.PublicInformationID = DataBaseVersionKey;
                    publicInformationNewRow.PublicInformationValue = DataBaseVersionValue;
                    patch0301DataSet.PublicInformation.AddPublicInformationRow(publicInformationNewRow);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                publicInformationTableAdapter.Dispose();
            }


            // 将修改保存到数据库.
            TableAdapterManager tableAdapterManager = new TableAdapterManager();
            // A fresh adapter is needed here because the one used for reading was disposed.
            tableAdapterManager.PublicInformationTableAdapter = new PublicInformationTableAdapter();
            tableAdapterManager.Connection = changedDBConnection;
            tableAdapterManager.PublicInformationTableAdapter.Connection = changedDBConnection;
            
            // BeginTransaction needs an open connection, and Fill had left it closed.
            if (changedDBConnection.State != ConnectionState.Open)
            {
                changedDBConnection.Open();
            }

            OleDbTransaction myTrans =
                changedDBConnection.BeginTransaction();

            // Without this, OLE DB refuses to run the adapter's commands while the connection has
            // a pending transaction.
            tableAdapterManager.PublicInformationTableAdapter.Transaction = myTrans;
            try
            {
                // Only the one changed or added row is sent, as an UPDATE or an INSERT.
                tableAdapterManager.PublicInformationTableAdapter.Update(patch0301DataSet.PublicInformation);
                myTrans.Commit();
            }
            catch (System.Exception e)
            {
                myTrans.Rollback();
                throw e;
            }
            finally
            {
                // The connection is closed and the dataset disposed whether the commit succeeded
                // or was rolled back.
                changedDBConnection.Close();
                patch0301DataSet.Dispose();
            }

		}
		#endregion
	}
}
