/*
 * Builds a DataSet with one ColumnSize table pairing a column name with an int width. It has no
 * table property, so callers index Tables by name.
 */
using System;
using System.Data;

namespace BravaTec.EasyMoneyBasic.Configuration.DataGridColumnSize
{
    /// <summary>
    /// 表格列宽（ColumnSize 表：列名及宽度）
    /// </summary>
    public class DataGridColumnSizeDS : DataSet
    {
        public DataGridColumnSizeDS()
        {
            DataSetName = "DataGridColumnSizeDS";
            DataTable table = Tables.Add("ColumnSize");
            table.Columns.Add("ColumnName", typeof(string));
            table.Columns.Add("ColumnWidth", typeof(int));
        }
    }
}
