/*
 * Gives the dataset a one-column table of user IDs, read with a query on the Users table that
 * keeps only rows whose Closed column is false. The adapter is built from that SELECT alone and
 * passes null for the insert, update and delete statements. It offers no methods of its own, so
 * this table is only filled by reading.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public ActiveUsersIDDataTable ActiveUsersID
        {
            get { return (ActiveUsersIDDataTable)Tables["ActiveUsersID"]; }
        }

        /// <summary>The IDs of the users not closed (a read of Users).</summary>
        [Serializable]
        public class ActiveUsersIDDataTable : EasyMoneyDataTable<ActiveUsersIDRow>
        {
            /// <summary>
            /// The single column is named UserID to match the single column the SELECT returns.
            /// </summary>
            public ActiveUsersIDDataTable()
                : base("ActiveUsersID", 1, "UserID", typeof(string))
            {
            }

            protected ActiveUsersIDDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActiveUsersIDRow(builder);
            }
        }

        public class ActiveUsersIDRow : EasyMoneyDataRow
        {
            internal ActiveUsersIDRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string UserID
            {
                get { return GetValue<string>("UserID"); }
                set { this["UserID"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class ActiveUsersIDTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ActiveUsersIDDataTable>
    {
        /// <summary>
        /// Filtering on Closed here means a user with Closed true never appears in this table.
        /// </summary>
        private const string SelectSql = "SELECT [UserID] FROM [Users] WHERE [Closed] = False";

        /// <summary>
        /// Only the SELECT is supplied; the three nulls fill the base constructor's insert, update
        /// and delete positions.
        /// </summary>
        public ActiveUsersIDTableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
