/*
 * Maps the ProductClass table, two text columns keyed by ProductClass, into a typed table, a row
 * and an adapter. The table constructor declares the columns, and NewRowFromBuilder makes every
 * row the table creates a ProductClassRow. The row properties read and write columns by name. The
 * adapter hands its four SQL statements to its base, and its Insert, Update and Delete pass
 * positional arguments to Execute.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public ProductClassDataTable ProductClass
        {
            get { return (ProductClassDataTable)Tables["ProductClass"]; }
        }

        [Serializable]
        public class ProductClassDataTable : EasyMoneyDataTable<ProductClassRow>
        {
            /// <summary>
            /// The columns are listed in the same order as SelectSql and InsertSql name them, so
            /// adding or renaming a column means changing all three.
            /// </summary>
            public ProductClassDataTable()
                : base("ProductClass", 1, "ProductClass", typeof(string), "Description", typeof(string))
            {
            }

            protected ProductClassDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Overriding this makes the rows the table builds ProductClassRow instances, which is
            /// what lets callers cast them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductClassRow(builder);
            }
        }

        public class ProductClassRow : EasyMoneyDataRow
        {
            internal ProductClassRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ProductClass
            {
                get { return GetValue<string>("ProductClass"); }
                set { this["ProductClass"] = value; }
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
    public partial class ProductClassTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ProductClassDataTable>
    {
        private const string SelectSql = "SELECT [ProductClass], [Description] FROM [ProductClass]";
        private const string InsertSql = "INSERT INTO [ProductClass] ([ProductClass], [Description]) VALUES (?, ?)";
        /// <summary>
        /// The key is both set and matched, so the new value comes first and the original key last,
        /// the order Update passes them.
        /// </summary>
        private const string UpdateSql = "UPDATE [ProductClass] SET [ProductClass] = ?, [Description] = ? WHERE [ProductClass] = ?";
        private const string DeleteSql = "DELETE FROM [ProductClass] WHERE [ProductClass] = ?";

        public ProductClassTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string ProductClass, string Description)
        {
            return Execute(InsertSql, ProductClass, Description);
        }

        /// <summary>
        /// Update("B", "Bolts", "A") renames the row keyed A to B and sets its description; equal
        /// first and third arguments change only the description.
        /// </summary>
        public int Update(string ProductClass, string Description, string Original_ProductClass)
        {
            return Execute(UpdateSql, ProductClass, Description, Original_ProductClass);
        }

        public int Delete(string ProductClass)
        {
            return Execute(DeleteSql, ProductClass);
        }
    }
}
