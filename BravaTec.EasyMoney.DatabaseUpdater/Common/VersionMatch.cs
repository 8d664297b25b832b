/*
 * Pairs a database version string and a resource file name with the UpdateManagerBase instance
 * that goes with them. The constructor sets all three together, and the properties let any of them
 * be replaced later.
 */
using System.Runtime.CompilerServices;
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Common
{
    public class VersionMatch : BaseClass
    {
        private string dataBaseVersion;
        private string resourceFileName;
        private UpdateManagerBase updateManager;

        public string DataBaseVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dataBaseVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dataBaseVersion = value; }
        }

        public string ResourceFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return resourceFileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resourceFileName = value; }
        }

        public UpdateManagerBase UpdateManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return updateManager; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { updateManager = value; }
        }

        /// <summary>
        /// The fields first get empty strings and a new UpdateManagerBase, then the arguments
        /// overwrite all three through the properties, so a null argument is stored as null rather
        /// than the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VersionMatch(string strDataBaseVersion, string strResourceFileName, UpdateManagerBase newUpdateManager)
        {
            dataBaseVersion = string.Empty;
            resourceFileName = string.Empty;
            updateManager = new UpdateManagerBase();

            DataBaseVersion = strDataBaseVersion;
            ResourceFileName = strResourceFileName;
            UpdateManager = newUpdateManager;
        }
    }
}
