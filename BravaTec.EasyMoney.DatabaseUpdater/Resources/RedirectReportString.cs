/*
 * Hands out stored report definitions as byte arrays, each public method fetching one named entry
 * from the project resources through GetReport.
 */
namespace BravaTec.EasyMoney.DatabaseUpdater.Resources
{
    /// <summary>
    /// The report definitions that the 3.8 and 3.9 steps store, read from the project resources.
    /// </summary>
    public static class RedirectReportString
    {
        /// <summary>
        /// Each key string must match a resource name exactly; it does not follow the method's own
        /// name if that is renamed.
        /// </summary>
        public static byte[] SeptemberPatch0301Paihaotemplate() { return GetReport("SeptemberPatch0301Paihaotemplate"); }
        public static byte[] SeptemberPatch0301Foottemplate() { return GetReport("SeptemberPatch0301Foottemplate"); }
        public static byte[] Patch0301Paihao() { return GetReport("Patch0301Paihao"); }
        public static byte[] Patch0301Foot() { return GetReport("Patch0301Foot"); }
        public static byte[] September8182template() { return GetReport("September8182template"); }
        public static byte[] SeptemberPatch0301Ordertemplate() { return GetReport("SeptemberPatch0301Ordertemplate"); }

        private static byte[] GetReport(string name)
        {
            // GetObject gives null for a name with no resource, and the cast passes that null on;
            // an entry that is not a byte array makes the cast throw InvalidCastException.
            return (byte[])Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture);
        }
    }
}
