/*
 * Maps the Customers table, nine columns keyed by CustomerName, into the typed dataset with the
 * SQL that reads and writes it. The table constructor lists the nine columns as name/type pairs in
 * the same order as the SELECT, and row creation produces CustomersRow. Each CustomersRow property
 * reads or writes one column by its literal name. The adapter registers its SQL strings with the
 * base class. Its wrappers hand their long argument lists to Execute, which binds them to the ?
 * markers purely by position, so the order of the signatures, the SQL column lists and the table
 * columns must stay aligned.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public CustomersDataTable Customers
        {
            get { return (CustomersDataTable)Tables["Customers"]; }
        }

        [Serializable]
        public class CustomersDataTable : EasyMoneyDataTable<CustomersRow>
        {
            /// <summary>
            /// Eight columns are strings and Closed is a bool; the column order here matches the
            /// order of the SELECT list.
            /// </summary>
            public CustomersDataTable()
                : base("Customers", 1, "CustomerName", typeof(string), "CustomerClass", typeof(string), "Address", typeof(string), "Telephone", typeof(string), "Mobile", typeof(string), "BankAccount", typeof(string), "Bank", typeof(string), "Remarks", typeof(string), "Closed", typeof(bool))
            {
            }

            protected CustomersDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomersRow(builder);
            }
        }

        public class CustomersRow : EasyMoneyDataRow
        {
            internal CustomersRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string CustomerName
            {
                get { return GetValue<string>("CustomerName"); }
                // As in every setter here, the literal must equal the constructor's column name,
                // or the indexer throws when it runs.
                set { this["CustomerName"] = value; }
            }

            public string CustomerClass
            {
                get { return GetValue<string>("CustomerClass"); }
                set { this["CustomerClass"] = value; }
            }

            public string Address
            {
                get { return GetValue<string>("Address"); }
                set { this["Address"] = value; }
            }

            public string Telephone
            {
                get { return GetValue<string>("Telephone"); }
                set { this["Telephone"] = value; }
            }

            public string Mobile
            {
                get { return GetValue<string>("Mobile"); }
                set { this["Mobile"] = value; }
            }

            public string BankAccount
            {
                get { return GetValue<string>("BankAccount"); }
                set { this["BankAccount"] = value; }
            }

            public string Bank
            {
                get { return GetValue<string>("Bank"); }
                set { this["Bank"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }

            /// <summary>
            /// The only non-string column in this table.
            /// </summary>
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
    public partial class CustomersTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.CustomersDataTable>
    {
        private const string SelectSql = "SELECT [CustomerName], [CustomerClass], [Address], [Telephone], [Mobile], [BankAccount], [Bank], [Remarks], [Closed] FROM [Customers]";
        private const string InsertSql = "INSERT INTO [Customers] ([CustomerName], [CustomerClass], [Address], [Telephone], [Mobile], [BankAccount], [Bank], [Remarks], [Closed]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Ten markers: nine for SET and one for WHERE, which takes the old CustomerName so a
        /// customer can be renamed.
        /// </summary>
        private const string UpdateSql = "UPDATE [Customers] SET [CustomerName] = ?, [CustomerClass] = ?, [Address] = ?, [Telephone] = ?, [Mobile] = ?, [BankAccount] = ?, [Bank] = ?, [Remarks] = ?, [Closed] = ? WHERE [CustomerName] = ?";
        private const string DeleteSql = "DELETE FROM [Customers] WHERE [CustomerName] = ?";

        public CustomersTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        /// <summary>
        /// The nine arguments fill the nine VALUES markers one for one; swapping two string
        /// parameters compiles but stores the values in the wrong columns.
        /// </summary>
        public int Insert(string CustomerName, string CustomerClass, string Address, string Telephone, string Mobile, string BankAccount, string Bank, string Remarks, bool Closed)
        {
            return Execute(InsertSql, CustomerName, CustomerClass, Address, Telephone, Mobile, BankAccount, Bank, Remarks, Closed);
        }

        /// <summary>
        /// Original_CustomerName is the tenth argument and the one matched in WHERE; if it equals
        /// CustomerName, the key stays as it was.
        /// </summary>
        public int Update(string CustomerName, string CustomerClass, string Address, string Telephone, string Mobile, string BankAccount, string Bank, string Remarks, bool Closed, string Original_CustomerName)
        {
            return Execute(UpdateSql, CustomerName, CustomerClass, Address, Telephone, Mobile, BankAccount, Bank, Remarks, Closed, Original_CustomerName);
        }

        /// <summary>
        /// Matches on CustomerName alone, so whether the row is closed does not affect the delete.
        /// </summary>
        public int Delete(string CustomerName)
        {
            return Execute(DeleteSql, CustomerName);
        }
    }
}
