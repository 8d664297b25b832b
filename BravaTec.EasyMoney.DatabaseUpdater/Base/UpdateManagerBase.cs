using System;

namespace BravaTec.EasyMoney.DatabaseUpdater.Base
{
    /// <summary>
    /// This class is the base class for update manager classes.
    /// </summary>
    public class UpdateManagerBase : BaseClass
    {
        /// <summary>
        /// The connection string of a data file; {0} takes the file's path.
        /// </summary>
        protected const string DBConStrTemplete = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";

        /// <summary>
        /// Connection strings of a data file by provider; {0} takes the file's path.
        /// </summary>
        protected static readonly string[] sSourceDataFileProvider = { DBConStrTemplete };

        /// <summary>
        /// This virtual routine is to update database to current version.
        /// The owner of <see cref="UpdateManagerBase"/> copies appropriate code for updating database.
        /// </summary>
        /// <param name="SourceDataFile">A <see cref="System.String"/> indicating the source data file (database).</param>
        public virtual void UpdateToNewVersion(string SourceDataFile)
        { 
        }
    }
}
