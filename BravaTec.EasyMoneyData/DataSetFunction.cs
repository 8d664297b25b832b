namespace BravaTec.EasyMoneyData
{
    using System.Data;
    using System.Data.OleDb;
    using BravaTec.EasyMoneyBasic;

    public static class DataSetFunction
    {
        /// <summary>The first row of a query's result on the shared database connection.</summary>
        public static DataRowView GetTableFirstData(string commandText)
        {
            DataTable table = new DataTable();
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand(commandText, ApplicationCommonData.DBConnection)))
            {
                adapter.Fill(table);
            }
            return table.DefaultView[0];
        }
    }
}
