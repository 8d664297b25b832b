namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data file's tables. Each table's file adds its property, typed table and row to this
    /// partial class (conventions: TableAdapterBase.cs).
    /// </summary>
    [Serializable]
    public partial class EasyMoneyDatabaseDataSet : EasyMoneyDataSetBase
    {
        public EasyMoneyDatabaseDataSet()
        {
        }

        protected EasyMoneyDatabaseDataSet(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
