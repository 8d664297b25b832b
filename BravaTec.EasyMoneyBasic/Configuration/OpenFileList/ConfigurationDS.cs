/*
 * Builds a DataSet with one DatabaseFiles table holding a file path string and a DateTime open
 * time, returned by the DatabaseFiles property.
 */
using System;
using System.Data;

namespace BravaTec.EasyMoneyBasic.Configuration.OpenFileList
{
    /// <summary>
    /// 最近打开的数据文件列表（DatabaseFiles 表：文件路径及打开时间）
    /// </summary>
    public class ConfigurationDS : DataSet
    {
        public ConfigurationDS()
        {
            DataSetName = "ConfigurationDS";
            DataTable table = Tables.Add("DatabaseFiles");
            table.Columns.Add("FileName", typeof(string));
            table.Columns.Add("OpenDate", typeof(DateTime));
        }

        public DataTable DatabaseFiles
        {
            // Indexes by the same name the constructor used; if the two strings differ, this
            // returns null.
            get { return Tables["DatabaseFiles"]; }
        }
    }
}
