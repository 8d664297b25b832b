/*
 * Stores a transaction's line items in the TransactItem table. Each item has its own
 * TransactItemID and belongs to a transaction through TransactID. It also carries a Sequence, an
 * ItemKey, a decimal quantity and price, and remarks. The typed table and row mirror these seven
 * columns. The adapter deletes one item by TransactItemID or all of a transaction's items by
 * TransactID, and it selects items by transaction.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransactItemDataTable TransactItem
        {
            get { return (TransactItemDataTable)Tables["TransactItem"]; }
        }

        [Serializable]
        public class TransactItemDataTable : EasyMoneyDataTable<TransactItemRow>
        {
            public TransactItemDataTable()
                : base("TransactItem", 1, "TransactItemID", typeof(string), "TransactID", typeof(string),
                    "Sequence", typeof(int), "ItemKey", typeof(string), "Quantity", typeof(decimal),
                    "Price", typeof(decimal), "Remarks", typeof(string))
            {
            }

            protected TransactItemDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransactItemRow(builder);
            }
        }

        public class TransactItemRow : EasyMoneyDataRow
        {
            internal TransactItemRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string TransactItemID
            {
                get { return GetValue<string>("TransactItemID"); }
                set { this["TransactItemID"] = value; }
            }

            public string TransactID
            {
                get { return GetValue<string>("TransactID"); }
                set { this["TransactID"] = value; }
            }

            public int Sequence
            {
                get { return GetValue<int>("Sequence"); }
                set { this["Sequence"] = value; }
            }

            public string ItemKey
            {
                get { return GetValue<string>("ItemKey"); }
                set { this["ItemKey"] = value; }
            }

            public decimal Quantity
            {
                get { return GetValue<decimal>("Quantity"); }
                set { this["Quantity"] = value; }
            }

            public decimal Price
            {
                get { return GetValue<decimal>("Price"); }
                set { this["Price"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class TransactItemTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransactItemDataTable>
    {
        /// <summary>
        /// These statements are internal, not private, because TransactItemViewTableAdapter gives
        /// the same insert, update and delete statements to its base, so edits here change what
        /// that adapter writes too.
        /// </summary>
        internal const string SelectSql = "SELECT [TransactItemID], [TransactID], [Sequence], [ItemKey], [Quantity], [Price], [Remarks] FROM [TransactItem]";
        internal const string InsertSql = "INSERT INTO [TransactItem] ([TransactItemID], [TransactID], [Sequence], [ItemKey], [Quantity], [Price], [Remarks]) VALUES (?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// The original TransactItemID comes last, after the seven new values.
        /// </summary>
        internal const string UpdateSql = "UPDATE [TransactItem] SET [TransactItemID] = ?, [TransactID] = ?, [Sequence] = ?, [ItemKey] = ?, [Quantity] = ?, [Price] = ?, [Remarks] = ? WHERE [TransactItemID] = ?";
        internal const string DeleteSql = "DELETE FROM [TransactItem] WHERE [TransactItemID] = ?";

        public TransactItemTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        /// <summary>
        /// Returns all items of one transaction; no ORDER BY is added, so rows are not sorted by
        /// Sequence.
        /// </summary>
        public EasyMoneyDatabaseDataSet.TransactItemDataTable GetDataByTransactID(string TransactID)
        {
            return GetDataBy(SelectSql + " WHERE [TransactID] = ?", TransactID);
        }

        /// <summary>
        /// Deletes by TransactID, removing all of a transaction's items at once, while DeleteSql
        /// removes one item by TransactItemID.
        /// </summary>
        public int DeleteByTransactID(string TransactID)
        {
            return Execute("DELETE FROM [TransactItem] WHERE [TransactID] = ?", TransactID);
        }
    }
}
