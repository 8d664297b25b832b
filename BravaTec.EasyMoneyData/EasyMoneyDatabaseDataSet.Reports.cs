/*
 * Keeps report definitions in the Reports table, each identified by ReportKey and grouped by
 * ReportSeriesName. Each report is ordered by Sequence and carries binary ReportData and three
 * flags. The typed table and row mirror the nine columns. The adapter builds filtered selects,
 * scalar reads and targeted updates on top of the full-row statements it gives its base. Filtered
 * selects reuse SelectSql by appending a WHERE clause. Series-level updates touch every report
 * sharing a series name, while key-level ones touch one key.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public ReportsDataTable Reports
        {
            get { return (ReportsDataTable)Tables["Reports"]; }
        }

        [Serializable]
        public class ReportsDataTable : EasyMoneyDataTable<ReportsRow>
        {
            /// <summary>
            /// Column order here matches SelectSql, InsertSql and RegisterReport's parameters;
            /// ReportData is held as a byte array and the three flags as booleans.
            /// </summary>
            public ReportsDataTable()
                : base("Reports", 1, "ReportKey", typeof(string), "Sequence", typeof(int),
                    "ReportName", typeof(string), "ReportSeriesName", typeof(string), "Description", typeof(string),
                    "ReportData", typeof(byte[]), "DefaultReport", typeof(bool), "SystemReport", typeof(bool),
                    "ReportTemplete", typeof(bool))
            {
            }

            protected ReportsDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportsRow(builder);
            }
        }

        public class ReportsRow : EasyMoneyDataRow
        {
            internal ReportsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ReportKey
            {
                get { return GetValue<string>("ReportKey"); }
                set { this["ReportKey"] = value; }
            }

            public int Sequence
            {
                get { return GetValue<int>("Sequence"); }
                set { this["Sequence"] = value; }
            }

            public string ReportName
            {
                get { return GetValue<string>("ReportName"); }
                set { this["ReportName"] = value; }
            }

            public string ReportSeriesName
            {
                get { return GetValue<string>("ReportSeriesName"); }
                set { this["ReportSeriesName"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }

            public byte[] ReportData
            {
                get { return GetValue<byte[]>("ReportData"); }
                set { this["ReportData"] = value; }
            }

            public bool DefaultReport
            {
                get { return GetValue<bool>("DefaultReport"); }
                set { this["DefaultReport"] = value; }
            }

            public bool SystemReport
            {
                get { return GetValue<bool>("SystemReport"); }
                set { this["SystemReport"] = value; }
            }

            public bool ReportTemplete
            {
                get { return GetValue<bool>("ReportTemplete"); }
                set { this["ReportTemplete"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class ReportsTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ReportsDataTable>
    {
        private const string SelectSql = "SELECT [ReportKey], [Sequence], [ReportName], [ReportSeriesName], [Description], [ReportData], [DefaultReport], [SystemReport], [ReportTemplete] FROM [Reports]";
        private const string InsertSql = "INSERT INTO [Reports] ([ReportKey], [Sequence], [ReportName], [ReportSeriesName], [Description], [ReportData], [DefaultReport], [SystemReport], [ReportTemplete]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Ten marks: the nine new values in column order, then the original ReportKey for the
        /// WHERE clause.
        /// </summary>
        private const string UpdateSql = "UPDATE [Reports] SET [ReportKey] = ?, [Sequence] = ?, [ReportName] = ?, [ReportSeriesName] = ?, [Description] = ?, [ReportData] = ?, [DefaultReport] = ?, [SystemReport] = ?, [ReportTemplete] = ? WHERE [ReportKey] = ?";
        private const string DeleteSql = "DELETE FROM [Reports] WHERE [ReportKey] = ?";

        public ReportsTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        /// <summary>
        /// Appending WHERE to SelectSql works only while SelectSql ends at its FROM clause; a WHERE
        /// or ORDER BY added there would break this method and GetDataByReportSeriesName.
        /// </summary>
        public EasyMoneyDatabaseDataSet.ReportsDataTable GetDataByReportKey(string ReportKey)
        {
            return GetDataBy(SelectSql + " WHERE [ReportKey] = ?", ReportKey);
        }

        /// <summary>
        /// Returns every report in the series: several rows, one, or none.
        /// </summary>
        public EasyMoneyDatabaseDataSet.ReportsDataTable GetDataByReportSeriesName(string ReportSeriesName)
        {
            return GetDataBy(SelectSql + " WHERE [ReportSeriesName] = ?", ReportSeriesName);
        }

        /// <summary>
        /// The Scalar result is cast, not converted, so it must already be a byte array or null for
        /// the cast to succeed.
        /// </summary>
        public byte[] GetReportDataByReportKey(string ReportKey)
        {
            return (byte[])Scalar("SELECT [ReportData] FROM [Reports] WHERE [ReportKey] = ?", ReportKey);
        }

        /// <summary>
        /// MAX over a series with no reports gives SQL NULL, hence the nullable type; for sequences
        /// 1, 2 and 5 in a series it gives 5.
        /// </summary>
        public int? GetMaxReportSequence(string ReportSeriesName)
        {
            return Scalar<int>("SELECT MAX([Sequence]) FROM [Reports] WHERE [ReportSeriesName] = ?", ReportSeriesName);
        }

        public bool? GetSystemReportByReportKey(string ReportKey)
        {
            return Scalar<bool>("SELECT [SystemReport] FROM [Reports] WHERE [ReportKey] = ?", ReportKey);
        }

        public int UpdateReportDataByReportKey(byte[] ReportData, string ReportKey)
        {
            return Execute("UPDATE [Reports] SET [ReportData] = ? WHERE [ReportKey] = ?", ReportData, ReportKey);
        }

        /// <summary>
        /// Sets the flag on every report in the series at once; UpdateSystemReportByReportKey does
        /// the same for a single key.
        /// </summary>
        public int UpdateSystemReportByReportSeriesName(bool SystemReport, string ReportSeriesName)
        {
            return Execute("UPDATE [Reports] SET [SystemReport] = ? WHERE [ReportSeriesName] = ?", SystemReport, ReportSeriesName);
        }

        public int UpdateSystemReportByReportKey(bool SystemReport, string ReportKey)
        {
            return Execute("UPDATE [Reports] SET [SystemReport] = ? WHERE [ReportKey] = ?", SystemReport, ReportKey);
        }

        /// <summary>
        /// For example, calling this with false and then UpdateDefaultReportByReportKey with true
        /// for a key in that series leaves only that report flagged in the series.
        /// </summary>
        public int UpdateDefaultReportByReportSeriesName(bool DefaultReport, string ReportSeriesName)
        {
            return Execute("UPDATE [Reports] SET [DefaultReport] = ? WHERE [ReportSeriesName] = ?", DefaultReport, ReportSeriesName);
        }

        public int UpdateDefaultReportByReportKey(bool DefaultReport, string ReportKey)
        {
            return Execute("UPDATE [Reports] SET [DefaultReport] = ? WHERE [ReportKey] = ?", DefaultReport, ReportKey);
        }

        /// <summary>
        /// Inserts a full row through InsertSql; all nine arguments are required, in the column
        /// order given there.
        /// </summary>
        public int RegisterReport(string ReportKey, int Sequence, string ReportName, string ReportSeriesName, string Description, byte[] ReportData, bool DefaultReport, bool SystemReport, bool ReportTemplete)
        {
            return Execute(InsertSql, ReportKey, Sequence, ReportName, ReportSeriesName, Description, ReportData, DefaultReport, SystemReport, ReportTemplete);
        }

        /// <summary>
        /// Runs the base DeleteSql, removing the report with this key.
        /// </summary>
        public int DeleteReportByReportKey(string ReportKey)
        {
            return Execute(DeleteSql, ReportKey);
        }
    }
}
