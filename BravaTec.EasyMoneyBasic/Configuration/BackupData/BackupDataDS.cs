/*
 * Builds a DataSet with one BackupInformation table of a string file name and a DateTime date,
 * reachable through a property.
 */
using System;
using System.Data;

namespace BravaTec.EasyMoneyBasic.Configuration.BackupData
{
    /// <summary>
    /// 用户备份数据设置（BackupInformation 表：备份文件及其时间）
    /// </summary>
    public class BackupDataDS : DataSet
    {
        public BackupDataDS()
        {
            DataSetName = "BackupDataDS";
            DataTable table = Tables.Add("BackupInformation");
            table.Columns.Add("BackupFileName", typeof(string));
            table.Columns.Add("BackupDate", typeof(DateTime));
        }

        public DataTable BackupInformation
        {
            // Looks the table up by the name the constructor used; if the two strings differ, this
            // returns null.
            get { return Tables["BackupInformation"]; }
        }
    }
}
