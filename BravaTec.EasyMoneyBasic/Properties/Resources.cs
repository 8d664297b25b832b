namespace BravaTec.EasyMoneyBasic.Properties
{
    /// <summary>
    /// 程序资源
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The first content of a new column-width file: a DataGridColumnSizeDS with no rows.
        /// </summary>
        internal static string DataGridColumnSize
        {
            get { return "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n<DataGridColumnSizeDS />"; }
        }
    }
}
