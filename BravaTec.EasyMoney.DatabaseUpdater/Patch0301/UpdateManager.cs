/*
 * Upgrades an Access data file to version 3.1 by building a new file and swapping it in, rather
 * than altering the old one in place. UpdateToNewVersion writes an empty template database from an
 * embedded resource next to the source under a GUID name. It then reads every table of the source
 * through the 3.0 typed dataset and merges the rows into a 3.1 dataset, where it sets the version
 * entry, adds five report templates and gives transfer records new GUID keys. All rows are then
 * marked as added and inserted into the template copy in one transaction, and only after commit
 * does the copy take the source file's name. The source file is only read until that final swap.
 */
using System;
using System.Data;
using System.IO;
using System.Data.OleDb;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0301
{
    /// <summary>
    /// Patch step for 3.1; it overrides UpdateToNewVersion from the base class and uses the base
    /// connection string template DBConStrTemplete, which is formatted with a file path.
    /// </summary>
    public class UpdateManager : Base.UpdateManagerBase
    {
        /// <summary>
        /// Primary key value of the PublicInformation row that holds the database version; looked
        /// up with FindByPublicInformationID.
        /// </summary>
        public const string DataBaseVersionKey = "DataBaseVersion";
        /// <summary>
        /// Value written into the version row, either by overwriting an existing row or by adding a
        /// new one.
        /// </summary>
        public const string DataBaseVersionValue = "3.1";

        /// <summary>
        /// Runs as one pass: copy the template, load the source, build the 3.1 rows, insert them
        /// into the copy under a transaction, then replace the source. Each step finishes before
        /// the next starts, and every caught exception is rethrown to the caller.
        /// </summary>
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            string ext = Path.GetExtension(SourceDataFile);
            string dir=Path.GetDirectoryName(SourceDataFile);
            // For a source of C:\data\money.mdb, ext is ".mdb", dir is "C:\data", and file becomes
            // C:\data\<new guid>.mdb, so the copy sits beside the source and cannot clash with it.
            string file = Path.Combine(dir, Guid.NewGuid().ToString() +  ext);

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource name must match the namespace, folder and file name of the embedded
            // template; when it does not, GetManifestResourceStream returns null and the write
            // below is skipped.
            Stream emptyDbStream=assembly.GetManifestResourceStream("BravaTec.EasyMoney.DatabaseUpdater.Patch0301.NewDatafile.mdb");
            byte[] bytes ;
            try
            {
                if (emptyDbStream != null)
                {

                    // The buffer is sized to the whole resource length, and the cast to int
                    // assumes the template is under 2 GB.
                    bytes = new byte[emptyDbStream.Length];
                    emptyDbStream.Read(bytes, 0, (int)emptyDbStream.Length);
                    // WriteAllBytes creates the file or overwrites it, so the GUID name is what
                    // keeps it from touching an existing file.
                    File.WriteAllBytes(file, bytes);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposal runs whether or not the write succeeded, releasing the resource stream
                // before any database work starts.
                if (emptyDbStream != null)
                    emptyDbStream.Dispose();
            }



            // Holds the source data in the 3.0 schema; it is disposed in the finally after the 3.1
            // dataset has been built, so it must not be used after that point.
            Patch0300.Patch0300DataSet srcDs = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSet();
            // One connection to the source file is shared by all adapters; it is never opened
            // here, so each Fill opens and closes it around its own query.
            OleDbConnection connection = new OleDbConnection(string.Format(DBConStrTemplete, SourceDataFile));
            Patch0300.Patch0300DataSetTableAdapters.TableAdapterManager srcAdopter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.TableAdapterManager();
            srcAdopter.AccountsTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.AccountsTableAdapter();
            srcAdopter.VoucherTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.VoucherTableAdapter();
            srcAdopter.AccountTypeTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.AccountTypeTableAdapter();
            srcAdopter.ActionDetailTypeTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.ActionDetailTypeTableAdapter();
            srcAdopter.ActionPathTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.ActionPathTableAdapter();
            srcAdopter.ActionTypeTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.ActionTypeTableAdapter();
            srcAdopter.CustomerClassTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.CustomerClassTableAdapter();
            srcAdopter.CustomersTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.CustomersTableAdapter();
            srcAdopter.EmployeesTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.EmployeesTableAdapter();
            srcAdopter.ItemTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.ItemTableAdapter();
            srcAdopter.ProductClassTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.ProductClassTableAdapter();
            srcAdopter.PublicInformationTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.PublicInformationTableAdapter();
            srcAdopter.ReportsTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.ReportsTableAdapter();
            srcAdopter.TransactTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.TransactTableAdapter();
            srcAdopter.TransactItemTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.TransactItemTableAdapter();
            srcAdopter.TransactPaymentTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.TransactPaymentTableAdapter();
            srcAdopter.TransferMoneyTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.TransferMoneyTableAdapter();
            srcAdopter.UnitTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.UnitTableAdapter();
            srcAdopter.UsersTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters.UsersTableAdapter();
            // Every adapter needs the same connection assigned explicitly; an adapter left without
            // one would use its own configured connection instead of SourceDataFile.
            srcAdopter.Connection = connection;
            srcAdopter.AccountsTableAdapter.Connection = connection;
            srcAdopter.VoucherTableAdapter.Connection = connection;
            srcAdopter.AccountTypeTableAdapter.Connection = connection;
            srcAdopter.ActionDetailTypeTableAdapter.Connection = connection;
            srcAdopter.ActionPathTableAdapter.Connection = connection;
            srcAdopter.ActionTypeTableAdapter.Connection = connection;
            srcAdopter.CustomerClassTableAdapter.Connection = connection;
            srcAdopter.CustomersTableAdapter.Connection = connection;
            srcAdopter.EmployeesTableAdapter.Connection = connection;
            srcAdopter.ItemTableAdapter.Connection = connection;
            srcAdopter.ProductClassTableAdapter.Connection = connection;
            srcAdopter.PublicInformationTableAdapter.Connection = connection;
            srcAdopter.ReportsTableAdapter.Connection = connection;
            srcAdopter.TransactTableAdapter.Connection = connection;
            srcAdopter.TransactItemTableAdapter.Connection = connection;
            srcAdopter.TransactPaymentTableAdapter.Connection = connection;
            srcAdopter.TransferMoneyTableAdapter.Connection = connection;
            srcAdopter.UnitTableAdapter.Connection = connection;
            srcAdopter.UsersTableAdapter.Connection = connection;
            // Each Fill loads one whole table into the matching typed table, so all source rows
            // end up in memory with the Unchanged state. A failure here is rethrown without
            // deleting the template copy already written.
            try
            {
                srcAdopter.AccountsTableAdapter.Fill(srcDs.Accounts);
                srcAdopter.VoucherTableAdapter.Fill(srcDs.Voucher);
                srcAdopter.AccountTypeTableAdapter.Fill(srcDs.AccountType);
                srcAdopter.ActionDetailTypeTableAdapter.Fill(srcDs.ActionDetailType);
                srcAdopter.ActionPathTableAdapter.Fill(srcDs.ActionPath);
                srcAdopter.ActionTypeTableAdapter.Fill(srcDs.ActionType);
                srcAdopter.CustomerClassTableAdapter.Fill(srcDs.CustomerClass);
                srcAdopter.CustomersTableAdapter.Fill(srcDs.Customers);
                srcAdopter.EmployeesTableAdapter.Fill(srcDs.Employees);
                srcAdopter.ItemTableAdapter.Fill(srcDs.Item);
                srcAdopter.ProductClassTableAdapter.Fill(srcDs.ProductClass);
                srcAdopter.PublicInformationTableAdapter.Fill(srcDs.PublicInformation);
                srcAdopter.ReportsTableAdapter.Fill(srcDs.Reports);
                srcAdopter.TransactTableAdapter.Fill(srcDs.Transact);
                srcAdopter.TransactItemTableAdapter.Fill(srcDs.TransactItem);
                srcAdopter.TransactPaymentTableAdapter.Fill(srcDs.TransactPayment);
                srcAdopter.TransferMoneyTableAdapter.Fill(srcDs.TransferMoney);
                srcAdopter.UnitTableAdapter.Fill(srcDs.Unit);
                srcAdopter.UsersTableAdapter.Fill(srcDs.Users);
            }
            catch(Exception ex)
            {
                throw ex;
            }

           
            // Target dataset in the 3.1 schema; its row states decide what the destination
            // adapters insert.
            Patch0301DataSet pd = new Patch0301DataSet();

            try
            {

                //首先复制原模版文件自带数据
                pd.Accounts.Merge(srcDs.Accounts.Copy());
                // Copy gives pd its own rows, so nothing in pd depends on srcDs, which is disposed
                // before the write phase.
                pd.Voucher.Merge(srcDs.Voucher.Copy());
                pd.AccountType.Merge(srcDs.AccountType.Copy());
                pd.ActionDetailType.Merge(srcDs.ActionDetailType.Copy());
                pd.ActionPath.Merge(srcDs.ActionPath.Copy());
                pd.ActionType.Merge(srcDs.ActionType.Copy());
                pd.CustomerClass.Merge(srcDs.CustomerClass.Copy());
                pd.Customers.Merge(srcDs.Customers.Copy());
                pd.Employees.Merge(srcDs.Employees.Copy());
                pd.Item.Merge(srcDs.Item.Copy());
                pd.ProductClass.Merge(srcDs.ProductClass.Copy());


                //更新数据表版本号为3.1
                pd.PublicInformation.Merge(srcDs.PublicInformation.Copy());
                // Uses the table's primary key on PublicInformationID; a null result means the
                // source had no version row yet.
                Patch0301DataSet.PublicInformationRow dv = pd.PublicInformation.FindByPublicInformationID(DataBaseVersionKey);
                if (dv != null)
                {
                    // Changes the existing row to the new version value; AcceptChanges below turns
                    // this edit into an ordinary row before it is re-marked as added.
                    pd.PublicInformation.FindByPublicInformationID(DataBaseVersionKey).PublicInformationValue = DataBaseVersionValue;
                }
                else
                {
                    // Source files without a version entry get one, so the 3.1 file always carries
                    // the version key.
                    Patch0301DataSet.PublicInformationRow nversioninfo = pd.PublicInformation.NewPublicInformationRow();
                    nversioninfo.PublicInformationID = DataBaseVersionKey;
                    nversioninfo.PublicInformationValue = DataBaseVersionValue;
                    pd.PublicInformation.AddPublicInformationRow(nversioninfo);
                }

                //更新报表模版
                pd.Reports.Merge(srcDs.Reports.Copy());

                // The five report rows below share the same flags: Sequence 1, not default, a
                // system report and a template. They differ only in key, names, description and
                // the report body taken from project resources.
                Patch0301DataSet.ReportsRow rs30 = pd.Reports.NewReportsRow();
                rs30.ReportKey = "BalanceDetails";
                rs30.Sequence = 1;
                rs30.ReportName = "收支详细账";
                rs30.ReportSeriesName = "自定定报";
                rs30.Description = "按当前指定的条件列出账户的收支详细情况";
                // ReportData comes from a generated Properties.Resources member, so the resource
                // must exist at build time for this line to compile.
                rs30.ReportData = Properties.Resources.收支详细;
                rs30.DefaultReport = false;
                rs30.SystemReport = true;
                rs30.ReportTemplete = true;
                pd.Reports.AddReportsRow(rs30);

                // Added with AddReportsRow like the row above, so if the Reports table enforces a
                // unique key that the source already uses, the add throws and the catch deletes
                // the copy.
                Patch0301DataSet.ReportsRow rs31 = pd.Reports.NewReportsRow();
                rs31.ReportKey = "GeneralIncome";
                rs31.Sequence = 1;
                rs31.ReportName = "一般往来账";
                rs31.ReportSeriesName = "自定定报";
                rs31.Description = "统计指定客户指定商品与本公司进行交易往来的情况";
                rs31.ReportData = Properties.Resources.一般往来账;
                rs31.DefaultReport = false;
                rs31.SystemReport = true;
                rs31.ReportTemplete = true;
                pd.Reports.AddReportsRow(rs31);

                Patch0301DataSet.ReportsRow rs32 = pd.Reports.NewReportsRow();
                rs32.ReportKey = "AccountReceivable";
                rs32.Sequence = 1;
                rs32.ReportName = "应收款统计表";
                rs32.ReportSeriesName = "自定定报";
                rs32.Description = "按当前指定的统计条件列出每个客户及所有客户的应收款情况";
                rs32.ReportData = Properties.Resources.应收款统计表;
                rs32.DefaultReport = false;
                rs32.SystemReport = true;
                rs32.ReportTemplete = true;
                pd.Reports.AddReportsRow(rs32);

                Patch0301DataSet.ReportsRow rs33 = pd.Reports.NewReportsRow();
                rs33.ReportKey = "AccountReceivablePosition";
                rs33.Sequence = 1;
                rs33.ReportName = "应收款往来账";
                rs33.ReportSeriesName = "自定定报";
                rs33.Description = "统计指定客户在指定期间产生的应收款往来记录及当前应收款情况";
                rs33.ReportData = Properties.Resources.应收款往来账;
                rs33.DefaultReport = false;
                rs33.SystemReport = true;
                rs33.ReportTemplete = true;
                pd.Reports.AddReportsRow(rs33);

                Patch0301DataSet.ReportsRow rs34 = pd.Reports.NewReportsRow();
                rs34.ReportKey = "TransferMoney";
                rs34.Sequence = 1;
                rs34.ReportName = "转账记录";
                rs34.ReportSeriesName = "自定定报";
                rs34.Description = "统计指定转账账户的转账记录";
                rs34.ReportData = Properties.Resources.转账记录;
                rs34.DefaultReport = false;
                rs34.SystemReport = true;
                rs34.ReportTemplete = true;
                pd.Reports.AddReportsRow(rs34);


                //更新单据项目数据表
                pd.Transact.Merge(srcDs.Transact.Copy());
                // The transaction detail and payment tables go across unchanged with Merge, like
                // the tables above.
                pd.TransactItem.Merge(srcDs.TransactItem.Copy());
                pd.TransactPayment.Merge(srcDs.TransactPayment.Copy());

                //新增转账记录表转账GUID生成机制
                for (int i = 0; i < srcDs.TransferMoney.Rows.Count; i++)
                {
                    // TransferMoney rows are rebuilt column by column instead of merged, so each
                    // row gets a fresh GUID TransferID and no identifier from the source row is
                    // carried over.
                    Patch0301DataSet.TransferMoneyRow row = pd.TransferMoney.NewTransferMoneyRow();
                    row.TransferID = Guid.NewGuid().ToString();
                    // Typed row getters throw on a DBNull column, so each nullable column is
                    // tested first and copied as null with its SetXxxNull method; the same pattern
                    // repeats for every column below.
                    if (!srcDs.TransferMoney[i].IsTransferDateNull()) row.TransferDate = srcDs.TransferMoney[i].TransferDate;
                    else row.SetTransferDateNull();

                    if (!srcDs.TransferMoney[i].IsFromAccountNameNull()) row.FromAccountName = srcDs.TransferMoney[i].FromAccountName;
                    else row.SetFromAccountNameNull();

                    if (!srcDs.TransferMoney[i].IsToAccountNameNull()) row.ToAccountName = srcDs.TransferMoney[i].ToAccountName;
                    else row.SetToAccountNameNull();

                    if (!srcDs.TransferMoney[i].IsAmountNull()) row.Amount = srcDs.TransferMoney[i].Amount;
                    else row.SetAmountNull();

                    if (!srcDs.TransferMoney[i].IsEmployeeNameNull()) row.EmployeeName = srcDs.TransferMoney[i].EmployeeName;
                    else row.SetEmployeeNameNull();

                    if (!srcDs.TransferMoney[i].IsRemarksNull()) row.Remarks = srcDs.TransferMoney[i].Remarks;
                    else row.SetRemarksNull();

                    pd.TransferMoney.AddTransferMoneyRow(row);
                }

                // Unit and Users are merged last; the order of merges within pd does not affect
                // the order in which rows are written.
                pd.Unit.Merge(srcDs.Unit.Copy());
                pd.Users.Merge(srcDs.Users.Copy());

                // Commits every pending change, so all rows, whether loaded, merged, edited or
                // newly added, end up in the Unchanged state.
                pd.AcceptChanges();

                // Must come after AcceptChanges: SkipContraints only re-marks Unchanged rows, and
                // it turns all of them into Added so the adapters' Update calls issue INSERTs into
                // the empty template.
                SkipContraints(pd);

            }
            catch (Exception ex)
            {
                // Any failure while building pd removes the half-made template copy before
                // rethrowing; the source file has not been changed at this point.
                File.Delete(file);
                throw ex;
            }
            finally
            {
                srcDs.Dispose();
            }

            // Connection to the template copy, not the source; everything written from here on
            // goes only into the GUID-named file.
            OleDbConnection newConn = new OleDbConnection(string.Format(DBConStrTemplete, file));
            Patch0301.Patch0301DataSetTableAdapters.TableAdapterManager destAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.TableAdapterManager();
            destAdapter.AccountsTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.AccountsTableAdapter();
            destAdapter.VoucherTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.VoucherTableAdapter();
            destAdapter.AccountTypeTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.AccountTypeTableAdapter();
            destAdapter.ActionDetailTypeTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.ActionDetailTypeTableAdapter();
            destAdapter.ActionPathTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.ActionPathTableAdapter();
            destAdapter.ActionTypeTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.ActionTypeTableAdapter();
            destAdapter.CustomerClassTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.CustomerClassTableAdapter();
            destAdapter.CustomersTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.CustomersTableAdapter();
            destAdapter.EmployeesTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.EmployeesTableAdapter();
            destAdapter.ItemTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.ItemTableAdapter();
            destAdapter.ProductClassTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.ProductClassTableAdapter();
            destAdapter.PublicInformationTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.PublicInformationTableAdapter();
            destAdapter.ReportsTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.ReportsTableAdapter();
            destAdapter.TransactTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.TransactTableAdapter();
            destAdapter.TransactItemTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.TransactItemTableAdapter();
            destAdapter.TransactPaymentTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.TransactPaymentTableAdapter();
            destAdapter.TransferMoneyTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.TransferMoneyTableAdapter();
            destAdapter.UnitTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.UnitTableAdapter();
            destAdapter.UsersTableAdapter = new BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters.UsersTableAdapter();

            destAdapter.Connection = newConn;
            destAdapter.AccountsTableAdapter.Connection = newConn;
            destAdapter.VoucherTableAdapter.Connection = newConn;
            destAdapter.AccountTypeTableAdapter.Connection = newConn;
            destAdapter.ActionDetailTypeTableAdapter.Connection = newConn;
            destAdapter.ActionPathTableAdapter.Connection = newConn;
            destAdapter.ActionTypeTableAdapter.Connection = newConn;
            destAdapter.CustomerClassTableAdapter.Connection = newConn;
            destAdapter.CustomersTableAdapter.Connection = newConn;
            destAdapter.EmployeesTableAdapter.Connection = newConn;
            destAdapter.ItemTableAdapter.Connection = newConn;
            destAdapter.ProductClassTableAdapter.Connection = newConn;
            destAdapter.PublicInformationTableAdapter.Connection = newConn;
            destAdapter.ReportsTableAdapter.Connection = newConn;
            destAdapter.TransactTableAdapter.Connection = newConn;
            destAdapter.TransactItemTableAdapter.Connection = newConn;
            destAdapter.TransactPaymentTableAdapter.Connection = newConn;
            destAdapter.TransferMoneyTableAdapter.Connection = newConn;
            destAdapter.UnitTableAdapter.Connection = newConn;
            destAdapter.UsersTableAdapter.Connection = newConn;

            // The connection is opened by hand because BeginTransaction needs an open connection,
            // and while it stays open the adapters' Update calls leave it open, so all inserts run
            // inside the same transaction.
            if (newConn.State != ConnectionState.Open) newConn.Open();
            // One transaction covers every table, so either all inserted rows are committed to the
            // copy or none are.
            OleDbTransaction ts = newConn.BeginTransaction() ;

            // OleDb commands on a connection with a pending transaction must be given that
            // transaction, so every adapter is assigned ts before any Update runs.
            destAdapter.AccountsTableAdapter.Transaction = ts;
            destAdapter.VoucherTableAdapter.Transaction = ts;
            destAdapter.AccountTypeTableAdapter.Transaction = ts;
            destAdapter.ActionDetailTypeTableAdapter.Transaction = ts;
            destAdapter.ActionPathTableAdapter.Transaction = ts;
            destAdapter.ActionTypeTableAdapter.Transaction = ts;
            destAdapter.CustomerClassTableAdapter.Transaction = ts;
            destAdapter.CustomersTableAdapter.Transaction = ts;
            destAdapter.EmployeesTableAdapter.Transaction = ts;
            destAdapter.ItemTableAdapter.Transaction = ts;
            destAdapter.ProductClassTableAdapter.Transaction = ts;
            destAdapter.PublicInformationTableAdapter.Transaction = ts;
            destAdapter.ReportsTableAdapter.Transaction = ts;
            destAdapter.TransactTableAdapter.Transaction = ts;
            destAdapter.TransactItemTableAdapter.Transaction = ts;
            destAdapter.TransactPaymentTableAdapter.Transaction = ts;
            destAdapter.TransferMoneyTableAdapter.Transaction = ts;
            destAdapter.UnitTableAdapter.Transaction = ts;
            destAdapter.UsersTableAdapter.Transaction = ts;


            try
            {
                // AccountType is written before Accounts, unlike the fill order; the rows reach
                // the copy in exactly this table sequence, so moving a table changes when its
                // inserts run relative to the others.
                destAdapter.AccountTypeTableAdapter.Update(pd.AccountType);
                destAdapter.AccountsTableAdapter.Update(pd.Accounts);
                destAdapter.VoucherTableAdapter.Update(pd.Voucher);
                destAdapter.ActionDetailTypeTableAdapter.Update(pd.ActionDetailType);
                destAdapter.ActionPathTableAdapter.Update(pd.ActionPath);
                destAdapter.ActionTypeTableAdapter.Update(pd.ActionType);
                destAdapter.CustomerClassTableAdapter.Update(pd.CustomerClass);
                destAdapter.CustomersTableAdapter.Update(pd.Customers);
                destAdapter.EmployeesTableAdapter.Update(pd.Employees);
                destAdapter.ItemTableAdapter.Update(pd.Item);
                destAdapter.ProductClassTableAdapter.Update(pd.ProductClass);
                destAdapter.PublicInformationTableAdapter.Update(pd.PublicInformation);
                // Inserts the source reports together with the five new template rows added above.
                destAdapter.ReportsTableAdapter.Update(pd.Reports);
                destAdapter.TransactTableAdapter.Update(pd.Transact);
                destAdapter.TransactItemTableAdapter.Update(pd.TransactItem);
                destAdapter.TransactPaymentTableAdapter.Update(pd.TransactPayment);
                // Inserts the rebuilt transfer rows with their new GUID TransferID values.
                destAdapter.TransferMoneyTableAdapter.Update(pd.TransferMoney);
                destAdapter.UnitTableAdapter.Update(pd.Unit);
                destAdapter.UsersTableAdapter.Update(pd.Users);

                // Commit happens only after all nineteen tables have been written; until then
                // nothing is permanent in the copy.
                ts.Commit();
            }

            catch (Exception ex)
            {
                // Rolling back first undoes any inserts that already ran, and the connection must
                // be closed before File.Delete, since an open Access connection keeps the file
                // locked.
                ts.Rollback();
                // The new file is removed after a failed write, so no GUID-named file is left.
                newConn.Close();
                File.Delete(file);
                throw ex;
            }
            finally
            {
                newConn.Close();
                // pd is disposed whether the write succeeded or not; the swap below only moves
                // files and does not need the data.
                pd.Dispose();
            }
            string backFile;
            try
            {
                // A second GUID name in the same directory holds the original while the new file
                // takes its place, for example C:\data\<other guid>.mdb.
                backFile = Path.Combine(dir, Guid.NewGuid().ToString() + ext);

                // The original is moved out first so that SourceDataFile is free for the copy;
                // File.Move fails if the target name already exists.
                File.Move(SourceDataFile, backFile);
                File.Move(file, SourceDataFile);
                // The original is deleted only after the new file has taken its name, so it is
                // never removed while SourceDataFile is empty.
                File.Delete(backFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Re-marks every Unchanged row in every table of ds as Added, so that a later Update
        /// inserts each row instead of skipping it.
        /// </summary>
        private void SkipContraints(DataSet ds)
        {
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                {
                    // SetAdded throws unless the row is Unchanged, so other rows are skipped;
                    // after the AcceptChanges call in UpdateToNewVersion every row passes this
                    // test.
                    if (ds.Tables[i].Rows[j].RowState == DataRowState.Unchanged)
                    {
                        // Sets the row state without changing any values, so the inserts write the
                        // values the row holds now.
                        ds.Tables[i].Rows[j].SetAdded();
                    }
                }
            }
        }
    }
}
