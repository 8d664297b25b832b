using System;

namespace BravaTec.EasyMoney.DatabaseUpdater.Base
{
    /// <summary>
    /// This class is the base class for update manager classes.
    /// </summary>
    public class UpdateManagerBase : BaseClass
    {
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
