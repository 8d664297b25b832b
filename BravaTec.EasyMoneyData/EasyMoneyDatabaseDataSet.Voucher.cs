/*
 * Defines the Voucher table, a list of voucher codes with a description and a Closed flag, and the
 * adapter that reads and writes it. Rows are keyed on the voucher code. Update takes the new
 * values first and the current code last, in the order of the ? marks in UpdateSql, so a code can
 * be renamed. No method here filters on Closed; SelectSql returns open and closed vouchers alike.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public VoucherDataTable Voucher
        {
            // Looked up by name; must match the "Voucher" table name in the constructor.
            get { return (VoucherDataTable)Tables["Voucher"]; }
        }

        [Serializable]
        public class VoucherDataTable : EasyMoneyDataTable<VoucherRow>
        {
            /// <summary>
            /// Name and type pairs, matching SelectSql's column order.
            /// </summary>
            public VoucherDataTable()
                : base("Voucher", 1, "Voucher", typeof(string), "Description", typeof(string), "Closed", typeof(bool))
            {
            }

            protected VoucherDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row this table creates a VoucherRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VoucherRow(builder);
            }
        }

        public class VoucherRow : EasyMoneyDataRow
        {
            internal VoucherRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Voucher
            {
                get { return GetValue<string>("Voucher"); }
                set { this["Voucher"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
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
    public partial class VoucherTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.VoucherDataTable>
    {
        private const string SelectSql = "SELECT [Voucher], [Description], [Closed] FROM [Voucher]";
        private const string InsertSql = "INSERT INTO [Voucher] ([Voucher], [Description], [Closed]) VALUES (?, ?, ?)";
        private const string UpdateSql = "UPDATE [Voucher] SET [Voucher] = ?, [Description] = ?, [Closed] = ? WHERE [Voucher] = ?";
        private const string DeleteSql = "DELETE FROM [Voucher] WHERE [Voucher] = ?";

        public VoucherTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string Voucher, string Description, bool Closed)
        {
            return Execute(InsertSql, Voucher, Description, Closed);
        }

        /// <summary>
        /// Original_Voucher must be the code stored now; Voucher is the code the row ends up with.
        /// </summary>
        public int Update(string Voucher, string Description, bool Closed, string Original_Voucher)
        {
            return Execute(UpdateSql, Voucher, Description, Closed, Original_Voucher);
        }

        public int Delete(string Voucher)
        {
            // Removes the single row whose code equals the argument.
            return Execute(DeleteSql, Voucher);
        }
    }
}
