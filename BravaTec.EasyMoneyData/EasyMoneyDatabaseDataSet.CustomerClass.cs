/*
 * Adds the CustomerClass lookup table, a key and a description, to the typed dataset along with
 * its SQL. The data table lists its two columns in the same order as the SELECT, and row creation
 * yields CustomerClassRow objects with one property per column. The adapter registers its four
 * statements with its base class. Its Insert, Update and Delete wrappers forward their arguments
 * to Execute, where they bind to the ? markers by position.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public CustomerClassDataTable CustomerClass
        {
            // Yields null when the dataset holds no table called CustomerClass, because the name
            // lookup comes before the cast.
            get { return (CustomerClassDataTable)Tables["CustomerClass"]; }
        }

        [Serializable]
        public class CustomerClassDataTable : EasyMoneyDataTable<CustomerClassRow>
        {
            public CustomerClassDataTable()
                : base("CustomerClass", 1, "CustomerClass", typeof(string), "Description", typeof(string))
            {
            }

            protected CustomerClassDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Rows built by this table come out as CustomerClassRow, which the typed properties
            /// depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerClassRow(builder);
            }
        }

        public class CustomerClassRow : EasyMoneyDataRow
        {
            internal CustomerClassRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string CustomerClass
            {
                get { return GetValue<string>("CustomerClass"); }
                set { this["CustomerClass"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class CustomerClassTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.CustomerClassDataTable>
    {
        private const string SelectSql = "SELECT [CustomerClass], [Description] FROM [CustomerClass]";
        private const string InsertSql = "INSERT INTO [CustomerClass] ([CustomerClass], [Description]) VALUES (?, ?)";
        /// <summary>
        /// Renaming a class works because the WHERE marker takes the old key while SET writes the
        /// new one.
        /// </summary>
        private const string UpdateSql = "UPDATE [CustomerClass] SET [CustomerClass] = ?, [Description] = ? WHERE [CustomerClass] = ?";
        private const string DeleteSql = "DELETE FROM [CustomerClass] WHERE [CustomerClass] = ?";

        public CustomerClassTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string CustomerClass, string Description)
        {
            return Execute(InsertSql, CustomerClass, Description);
        }

        /// <summary>
        /// Original_CustomerClass goes last so that it lands on the WHERE marker.
        /// </summary>
        public int Update(string CustomerClass, string Description, string Original_CustomerClass)
        {
            return Execute(UpdateSql, CustomerClass, Description, Original_CustomerClass);
        }

        /// <summary>
        /// Matches on the key column alone, so the Description value plays no part in which row is
        /// removed.
        /// </summary>
        public int Delete(string CustomerClass)
        {
            return Execute(DeleteSql, CustomerClass);
        }
    }
}
