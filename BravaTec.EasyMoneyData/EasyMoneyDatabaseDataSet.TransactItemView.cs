/*
 * Reads transaction items together with the name and unit of the item each refers to, joining
 * TransactItem to Item on ItemKey. The view row extends TransactItemRow, so it exposes the same
 * item properties plus ItemName and Unit. Writes go through the TransactItem adapter's own
 * statements.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransactItemViewDataTable TransactItemView
        {
            get { return (TransactItemViewDataTable)Tables["TransactItemView"]; }
        }

        [Serializable]
        public class TransactItemViewDataTable : EasyMoneyDataTable<TransactItemViewRow>
        {
            /// <summary>
            /// The first seven columns use the same names as TransactItemDataTable's, which the
            /// inherited TransactItemRow properties need because they read columns by name.
            /// </summary>
            public TransactItemViewDataTable()
                : base("TransactItemView", 1, "TransactItemID", typeof(string), "TransactID", typeof(string),
                    "Sequence", typeof(int), "ItemKey", typeof(string), "Quantity", typeof(decimal),
                    "Price", typeof(decimal), "Remarks", typeof(string), "ItemName", typeof(string),
                    "Unit", typeof(string))
            {
            }

            protected TransactItemViewDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransactItemViewRow(builder);
            }
        }

        /// <summary>A transaction item row with its item's name and unit.</summary>
        public class TransactItemViewRow : TransactItemRow
        {
            internal TransactItemViewRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ItemName
            {
                get { return GetValue<string>("ItemName"); }
                set { this["ItemName"] = value; }
            }

            public string Unit
            {
                get { return GetValue<string>("Unit"); }
                set { this["Unit"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    /// <summary>
    /// Each transaction item with its item's name and unit. Update writes the TransactItem
    /// columns back to TransactItem.
    /// </summary>
    public partial class TransactItemViewTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransactItemViewDataTable>
    {
        /// <summary>
        /// LEFT JOIN keeps items whose ItemKey has no matching Item row; for those items, ItemName
        /// and Unit are null.
        /// </summary>
        private const string SelectSql = "SELECT ti.[TransactItemID], ti.[TransactID], ti.[Sequence], ti.[ItemKey], ti.[Quantity], ti.[Price], ti.[Remarks], i.[ItemName], i.[Unit] FROM [TransactItem] AS ti LEFT JOIN [Item] AS i ON ti.[ItemKey] = i.[ItemKey]";

        public TransactItemViewTableAdapter()
            : base(SelectSql, TransactItemTableAdapter.InsertSql, TransactItemTableAdapter.UpdateSql, TransactItemTableAdapter.DeleteSql)
        {
        }

        public EasyMoneyDatabaseDataSet.TransactItemViewDataTable GetDataByTransactID(string TransactID)
        {
            // The filter uses the ti alias, as the SELECT does, and is appended after the JOIN's
            // ON clause.
            return GetDataBy(SelectSql + " WHERE ti.[TransactID] = ?", TransactID);
        }
    }
}
