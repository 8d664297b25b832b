/*
 * Reports the database schema version held on the server by reading the row with the greatest
 * Version value in system_DBVersion.
 */
using System;
using System.Data;
using BravaTec.EasyMoneyRule.Base;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyBasic;
using System.Data.OleDb;

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public class ServerManagementInformation : RuleServiceBase
    {
        public string GetServerDataBaseVersion()
        {
            string version = string.Empty;
            DataRowView dataRowView = DataSetFunction.GetTableFirstData("SELECT TOP 1 [Version] FROM [system_DBVersion] ORDER BY [Version] DESC;");
            // Column 0 is the only selected column, Version, and its value is returned as text
            // through ToString.
            version = dataRowView[0].ToString();
            return version;
        }
    }
}
