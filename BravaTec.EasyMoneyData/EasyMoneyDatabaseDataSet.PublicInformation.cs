/*
 * Stores text values under text IDs in the PublicInformation table and reads them back through a
 * typed table and an adapter. Besides the generic Insert, Update and Delete, the adapter offers
 * lookups that return a query's scalar result as a plain object, existence checks built on
 * COUNT(*), and an update that changes only the value. All SQL uses unnamed ? marks, so arguments
 * must be passed in the order the marks appear.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public PublicInformationDataTable PublicInformation
        {
            get { return (PublicInformationDataTable)Tables["PublicInformation"]; }
        }

        [Serializable]
        public class PublicInformationDataTable : EasyMoneyDataTable<PublicInformationRow>
        {
            public PublicInformationDataTable()
                : base("PublicInformation", 1, "PublicInformationID", typeof(string), "PublicInformationValue", typeof(string))
            {
            }

            protected PublicInformationDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PublicInformationRow(builder);
            }
        }

        public class PublicInformationRow : EasyMoneyDataRow
        {
            internal PublicInformationRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string PublicInformationID
            {
                get { return GetValue<string>("PublicInformationID"); }
                set { this["PublicInformationID"] = value; }
            }

            public string PublicInformationValue
            {
                get { return GetValue<string>("PublicInformationValue"); }
                set { this["PublicInformationValue"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class PublicInformationTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.PublicInformationDataTable>
    {
        private const string SelectSql = "SELECT [PublicInformationID], [PublicInformationValue] FROM [PublicInformation]";
        private const string InsertSql = "INSERT INTO [PublicInformation] ([PublicInformationID], [PublicInformationValue]) VALUES (?, ?)";
        /// <summary>
        /// Matches on the original ID, passed last, so an update can also change the ID itself.
        /// </summary>
        private const string UpdateSql = "UPDATE [PublicInformation] SET [PublicInformationID] = ?, [PublicInformationValue] = ? WHERE [PublicInformationID] = ?";
        private const string DeleteSql = "DELETE FROM [PublicInformation] WHERE [PublicInformationID] = ?";

        public PublicInformationTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string PublicInformationID, string PublicInformationValue)
        {
            return Execute(InsertSql, PublicInformationID, PublicInformationValue);
        }

        public int Update(string PublicInformationID, string PublicInformationValue, string Original_PublicInformationID)
        {
            return Execute(UpdateSql, PublicInformationID, PublicInformationValue, Original_PublicInformationID);
        }

        public int Delete(string PublicInformationID)
        {
            return Execute(DeleteSql, PublicInformationID);
        }

        /// <summary>
        /// COUNT(*) always yields a number, zero when the ID is absent, so callers compare it with
        /// zero; it comes back as an object and the caller must convert it.
        /// </summary>
        public object CheckPublicInformationIDExists(string PublicInformationID)
        {
            return Scalar("SELECT COUNT(*) FROM [PublicInformation] WHERE [PublicInformationID] = ?", PublicInformationID);
        }

        /// <summary>
        /// Counts rows where both ID and value match, so a row with this ID but a different value
        /// gives zero.
        /// </summary>
        public object CheckPublicInformationExists(string PublicInformationID, string PublicInformationValue)
        {
            return Scalar("SELECT COUNT(*) FROM [PublicInformation] WHERE [PublicInformationID] = ? AND [PublicInformationValue] = ?",
                PublicInformationID, PublicInformationValue);
        }

        /// <summary>
        /// Selects only the value column for the ID and returns the Scalar result unconverted as an
        /// object.
        /// </summary>
        public object GetPublicInformationValueByPublicInformationID(string PublicInformationID)
        {
            return Scalar("SELECT [PublicInformationValue] FROM [PublicInformation] WHERE [PublicInformationID] = ?", PublicInformationID);
        }

        /// <summary>
        /// Runs the same InsertSql as Insert, so the two methods behave alike.
        /// </summary>
        public int InsertPublicInformation(string PublicInformationID, string PublicInformationValue)
        {
            return Execute(InsertSql, PublicInformationID, PublicInformationValue);
        }

        /// <summary>
        /// Unlike Update, this leaves the ID as it is and takes no new ID: the value comes first
        /// and the ID to match second.
        /// </summary>
        public int UpdatePublicInformationValue(string PublicInformationValue, string Original_PublicInformationID)
        {
            return Execute("UPDATE [PublicInformation] SET [PublicInformationValue] = ? WHERE [PublicInformationID] = ?",
                PublicInformationValue, Original_PublicInformationID);
        }
    }
}
