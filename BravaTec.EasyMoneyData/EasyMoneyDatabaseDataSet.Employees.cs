/*
 * Brings the Employees table, a name, remarks and a Closed flag, into the typed dataset with its
 * read and write SQL. The table constructor declares the columns in SELECT order and makes every
 * row an EmployeesRow, whose properties go through the column-name indexer. The adapter hands its
 * statements to its base class and exposes methods whose arguments Execute binds to the ? markers
 * in order. EmployeeName is the column that both UPDATE and DELETE match on.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public EmployeesDataTable Employees
        {
            get { return (EmployeesDataTable)Tables["Employees"]; }
        }

        [Serializable]
        public class EmployeesDataTable : EasyMoneyDataTable<EmployeesRow>
        {
            /// <summary>
            /// Two string columns and one bool, listed in the same order as the SELECT and INSERT
            /// column lists.
            /// </summary>
            public EmployeesDataTable()
                : base("Employees", 1, "EmployeeName", typeof(string), "Remarks", typeof(string), "Closed", typeof(bool))
            {
            }

            protected EmployeesDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Overriding this lets rows from this table be cast to EmployeesRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesRow(builder);
            }
        }

        public class EmployeesRow : EasyMoneyDataRow
        {
            internal EmployeesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string EmployeeName
            {
                get { return GetValue<string>("EmployeeName"); }
                set { this["EmployeeName"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }

            public bool Closed
            {
                get { return GetValue<bool>("Closed"); }
                set { this["Closed"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class EmployeesTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.EmployeesDataTable>
    {
        private const string SelectSql = "SELECT [EmployeeName], [Remarks], [Closed] FROM [Employees]";
        private const string InsertSql = "INSERT INTO [Employees] ([EmployeeName], [Remarks], [Closed]) VALUES (?, ?, ?)";
        /// <summary>
        /// The last ? matches the name before the change, so the name itself can be rewritten in
        /// the same statement.
        /// </summary>
        private const string UpdateSql = "UPDATE [Employees] SET [EmployeeName] = ?, [Remarks] = ?, [Closed] = ? WHERE [EmployeeName] = ?";
        private const string DeleteSql = "DELETE FROM [Employees] WHERE [EmployeeName] = ?";

        public EmployeesTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string EmployeeName, string Remarks, bool Closed)
        {
            return Execute(InsertSql, EmployeeName, Remarks, Closed);
        }

        /// <summary>
        /// Four arguments for four markers; Original_EmployeeName must stay last to reach the WHERE
        /// clause.
        /// </summary>
        public int Update(string EmployeeName, string Remarks, bool Closed, string Original_EmployeeName)
        {
            return Execute(UpdateSql, EmployeeName, Remarks, Closed, Original_EmployeeName);
        }

        public int Delete(string EmployeeName)
        {
            return Execute(DeleteSql, EmployeeName);
        }
    }
}
