/*
 * Maps the Item table into the typed dataset and supplies the SQL that reads and writes it. The
 * table has ten columns keyed by ItemKey: eight strings, a decimal Price and a bool Closed. The
 * data table declares them as name/type pairs in SELECT order, and row creation returns ItemRow,
 * whose properties reach each column by its literal name. The adapter registers its SQL with the
 * base class. Its Insert, Update and Delete methods pass their arguments to Execute by position
 * against the ? markers, so a column change must be made in the constructor, the row, all four SQL
 * strings and the method signatures at once.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public ItemDataTable Item
        {
            get { return (ItemDataTable)Tables["Item"]; }
        }

        [Serializable]
        public class ItemDataTable : EasyMoneyDataTable<ItemRow>
        {
            /// <summary>
            /// Price is the one decimal column and Closed the one bool; the rest are strings,
            /// listed in SELECT order.
            /// </summary>
            public ItemDataTable()
                : base("Item", 1, "ItemKey", typeof(string), "ItemName", typeof(string),
                    "Description", typeof(string), "ProductClass", typeof(string), "Unit", typeof(string),
                    "Price", typeof(decimal), "BarCode", typeof(string), "QuickCode", typeof(string),
                    "CustomItemKey", typeof(string), "Closed", typeof(bool))
            {
            }

            protected ItemDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ItemRow(builder);
            }
        }

        public class ItemRow : EasyMoneyDataRow
        {
            internal ItemRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ItemKey
            {
                get { return GetValue<string>("ItemKey"); }
                set { this["ItemKey"] = value; }
            }

            public string ItemName
            {
                get { return GetValue<string>("ItemName"); }
                set { this["ItemName"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }

            public string ProductClass
            {
                get { return GetValue<string>("ProductClass"); }
                set { this["ProductClass"] = value; }
            }

            public string Unit
            {
                get { return GetValue<string>("Unit"); }
                set { this["Unit"] = value; }
            }

            public decimal Price
            {
                // Typed as decimal to match the column type declared in the table constructor.
                get { return GetValue<decimal>("Price"); }
                // Stores the value through the indexer into the decimal column declared for Price.
                set { this["Price"] = value; }
            }

            public string BarCode
            {
                get { return GetValue<string>("BarCode"); }
                set { this["BarCode"] = value; }
            }

            public string QuickCode
            {
                get { return GetValue<string>("QuickCode"); }
                set { this["QuickCode"] = value; }
            }

            public string CustomItemKey
            {
                get { return GetValue<string>("CustomItemKey"); }
                set { this["CustomItemKey"] = value; }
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
    public partial class ItemTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ItemDataTable>
    {
        private const string SelectSql = "SELECT [ItemKey], [ItemName], [Description], [ProductClass], [Unit], [Price], [BarCode], [QuickCode], [CustomItemKey], [Closed] FROM [Item]";
        private const string InsertSql = "INSERT INTO [Item] ([ItemKey], [ItemName], [Description], [ProductClass], [Unit], [Price], [BarCode], [QuickCode], [CustomItemKey], [Closed]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Eleven markers: ten for SET, then the old ItemKey for WHERE, so an item's key can be
        /// changed.
        /// </summary>
        private const string UpdateSql = "UPDATE [Item] SET [ItemKey] = ?, [ItemName] = ?, [Description] = ?, [ProductClass] = ?, [Unit] = ?, [Price] = ?, [BarCode] = ?, [QuickCode] = ?, [CustomItemKey] = ?, [Closed] = ? WHERE [ItemKey] = ?";
        private const string DeleteSql = "DELETE FROM [Item] WHERE [ItemKey] = ?";

        public ItemTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        /// <summary>
        /// The ten arguments match the ten VALUES markers in order; Price sits sixth, between Unit
        /// and BarCode, as in the column list.
        /// </summary>
        public int Insert(string ItemKey, string ItemName, string Description, string ProductClass, string Unit, decimal Price, string BarCode, string QuickCode, string CustomItemKey, bool Closed)
        {
            return Execute(InsertSql, ItemKey, ItemName, Description, ProductClass, Unit, Price, BarCode, QuickCode, CustomItemKey, Closed);
        }

        /// <summary>
        /// Original_ItemKey comes eleventh and fills the WHERE marker; passing the new key there
        /// would match no row when the key is being changed.
        /// </summary>
        public int Update(string ItemKey, string ItemName, string Description, string ProductClass, string Unit, decimal Price, string BarCode, string QuickCode, string CustomItemKey, bool Closed, string Original_ItemKey)
        {
            return Execute(UpdateSql, ItemKey, ItemName, Description, ProductClass, Unit, Price, BarCode, QuickCode, CustomItemKey, Closed, Original_ItemKey);
        }

        /// <summary>
        /// Removes by ItemKey only, so BarCode, QuickCode and CustomItemKey do not play any part in
        /// which row goes.
        /// </summary>
        public int Delete(string ItemKey)
        {
            return Execute(DeleteSql, ItemKey);
        }
    }
}
