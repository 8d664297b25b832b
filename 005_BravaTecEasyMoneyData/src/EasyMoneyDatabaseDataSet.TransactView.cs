namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransactViewDataTable TransactView
        {
            get { return (TransactViewDataTable)Tables["TransactView"]; }
        }

        [Serializable]
        public class TransactViewDataTable : EasyMoneyDataTable<TransactViewRow>
        {
            public TransactViewDataTable()
                : base("TransactView", 1, "TransactID", typeof(string), "RegisterTime", typeof(DateTime),
                    "ActionType", typeof(string), "ActionDetailType", typeof(string), "CustomerName", typeof(string),
                    "PayAmount", typeof(decimal), "ReceiveAmount", typeof(decimal), "EmployeeName", typeof(string),
                    "PayType", typeof(string), "WithItem", typeof(bool), "Remarks", typeof(string),
                    "LastUpdatedTime", typeof(DateTime), "TotalPayAmount", typeof(decimal),
                    "TotalReceiveAmount", typeof(decimal))
            {
            }

            protected TransactViewDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransactViewRow(builder);
            }
        }

        public class TransactViewRow : EasyMoneyDataRow
        {
            internal TransactViewRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string TransactID
            {
                get { return GetValue<string>("TransactID"); }
                set { this["TransactID"] = value; }
            }

            public DateTime RegisterTime
            {
                get { return GetValue<DateTime>("RegisterTime"); }
                set { this["RegisterTime"] = value; }
            }

            public string ActionType
            {
                get { return GetValue<string>("ActionType"); }
                set { this["ActionType"] = value; }
            }

            public string ActionDetailType
            {
                get { return GetValue<string>("ActionDetailType"); }
                set { this["ActionDetailType"] = value; }
            }

            public string CustomerName
            {
                get { return GetValue<string>("CustomerName"); }
                set { this["CustomerName"] = value; }
            }

            public decimal PayAmount
            {
                get { return GetValue<decimal>("PayAmount"); }
                set { this["PayAmount"] = value; }
            }

            public decimal ReceiveAmount
            {
                get { return GetValue<decimal>("ReceiveAmount"); }
                set { this["ReceiveAmount"] = value; }
            }

            public string EmployeeName
            {
                get { return GetValue<string>("EmployeeName"); }
                set { this["EmployeeName"] = value; }
            }

            public string PayType
            {
                get { return GetValue<string>("PayType"); }
                set { this["PayType"] = value; }
            }

            public bool WithItem
            {
                get { return GetValue<bool>("WithItem"); }
                set { this["WithItem"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }

            public DateTime LastUpdatedTime
            {
                get { return GetValue<DateTime>("LastUpdatedTime"); }
                set { this["LastUpdatedTime"] = value; }
            }

            public decimal TotalPayAmount
            {
                get { return GetValue<decimal>("TotalPayAmount"); }
                set { this["TotalPayAmount"] = value; }
            }

            public decimal TotalReceiveAmount
            {
                get { return GetValue<decimal>("TotalReceiveAmount"); }
                set { this["TotalReceiveAmount"] = value; }
            }

            public bool IsRegisterTimeNull()
            {
                return IsNull("RegisterTime");
            }

            public bool IsActionTypeNull()
            {
                return IsNull("ActionType");
            }

            public bool IsActionDetailTypeNull()
            {
                return IsNull("ActionDetailType");
            }

            public bool IsCustomerNameNull()
            {
                return IsNull("CustomerName");
            }

            public bool IsPayAmountNull()
            {
                return IsNull("PayAmount");
            }

            public bool IsReceiveAmountNull()
            {
                return IsNull("ReceiveAmount");
            }

            public bool IsEmployeeNameNull()
            {
                return IsNull("EmployeeName");
            }

            public bool IsPayTypeNull()
            {
                return IsNull("PayType");
            }

            public bool IsWithItemNull()
            {
                return IsNull("WithItem");
            }

            public bool IsRemarksNull()
            {
                return IsNull("Remarks");
            }

            public bool IsLastUpdatedTimeNull()
            {
                return IsNull("LastUpdatedTime");
            }

            public bool IsTotalPayAmountNull()
            {
                return IsNull("TotalPayAmount");
            }

            public bool IsTotalReceiveAmountNull()
            {
                return IsNull("TotalReceiveAmount");
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    /// <summary>
    /// Each transaction with the totals of its payments (null when it has none); read only.
    /// </summary>
    public partial class TransactViewTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransactViewDataTable>
    {
        private const string SelectSql = "SELECT t.[TransactID], t.[RegisterTime], t.[ActionType], t.[ActionDetailType], t.[CustomerName], t.[PayAmount], t.[ReceiveAmount], t.[EmployeeName], t.[PayType], t.[WithItem], t.[Remarks], t.[LastUpdatedTime], p.[TotalPayAmount], p.[TotalReceiveAmount] FROM [Transact] AS t LEFT JOIN (SELECT [TransactID], SUM([PayAmount]) AS [TotalPayAmount], SUM([ReceiveAmount]) AS [TotalReceiveAmount] FROM [TransactPayment] GROUP BY [TransactID]) AS p ON t.[TransactID] = p.[TransactID]";

        public TransactViewTableAdapter() : base(SelectSql, null, null, null)
        {
        }

        public EasyMoneyDatabaseDataSet.TransactViewDataTable GetDataByTransactID(string TransactID)
        {
            return GetDataBy(SelectSql + " WHERE t.[TransactID] = ?", TransactID);
        }
    }
}
