/*
 * Defines the Unit table, a list of unit codes with descriptions, and the adapter that reads and
 * writes it. The code is the key column, named Unit like the table, and the row property carries
 * the same name. Update takes the new code and description first and the current code last, in the
 * order of the ? marks in UpdateSql, so a unit can be renamed in place.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public UnitDataTable Unit
        {
            // Looked up by name; it must equal the "Unit" table name given in the constructor
            // below.
            get { return (UnitDataTable)Tables["Unit"]; }
        }

        [Serializable]
        public class UnitDataTable : EasyMoneyDataTable<UnitRow>
        {
            /// <summary>
            /// The first "Unit" is the table name, the second the column name of the code.
            /// </summary>
            public UnitDataTable()
                : base("Unit", 1, "Unit", typeof(string), "Description", typeof(string))
            {
            }

            protected UnitDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row of this table a UnitRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UnitRow(builder);
            }
        }

        public class UnitRow : EasyMoneyDataRow
        {
            internal UnitRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Unit
            {
                get { return GetValue<string>("Unit"); }
                set { this["Unit"] = value; }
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
    public partial class UnitTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.UnitDataTable>
    {
        private const string SelectSql = "SELECT [Unit], [Description] FROM [Unit]";
        private const string InsertSql = "INSERT INTO [Unit] ([Unit], [Description]) VALUES (?, ?)";
        /// <summary>
        /// The code appears in both SET and WHERE, so the row found by the old code can be given a
        /// new one.
        /// </summary>
        private const string UpdateSql = "UPDATE [Unit] SET [Unit] = ?, [Description] = ? WHERE [Unit] = ?";
        private const string DeleteSql = "DELETE FROM [Unit] WHERE [Unit] = ?";

        public UnitTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string Unit, string Description)
        {
            return Execute(InsertSql, Unit, Description);
        }

        /// <summary>
        /// Original_Unit must be the code stored now; Unit is the code the row ends up with.
        /// </summary>
        public int Update(string Unit, string Description, string Original_Unit)
        {
            return Execute(UpdateSql, Unit, Description, Original_Unit);
        }

        public int Delete(string Unit)
        {
            return Execute(DeleteSql, Unit);
        }
    }
}
