/*
 * Reads the whole TransferMoney table into a typed data table through TransferMoneyTableAdapter on
 * the shared ApplicationCommonData.DBConnection, with no transaction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;

//******************
//账户转帐操作规则
//

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule
    {
        //账户转帐
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.TransferMoneyDataTable GetTransferMoney()
        {
            EasyMoneyDatabaseDataSet.TransferMoneyDataTable taResult = new EasyMoneyDatabaseDataSet.TransferMoneyDataTable();

            TransferMoneyTableAdapter taData = new TransferMoneyTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            try
            {
                // The connection is neither opened nor closed here; GetData works with it in
                // whatever state earlier calls left it, and the adapter is disposed in finally.
                taResult = taData.GetData();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                taData.Dispose();
            }

            return taResult;
        }
    }
}
