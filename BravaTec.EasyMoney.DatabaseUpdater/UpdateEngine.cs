using System;
using System.Collections.Generic;
using System.Linq;

using BravaTec.EasyMoney.DatabaseUpdater.Base;
using BravaTec.EasyMoney.DatabaseUpdater.Common;

namespace BravaTec.EasyMoney.DatabaseUpdater
{
    /// <summary>
    /// This class contains all procedures to update the database to a higher version.
    /// </summary>
    public class UpdateEngine : BaseClass
    {
        /// <summary>
        /// This sub updates database according to the database version <paramref name="DatabaseVersion"/> and the current database version.
        /// </summary>
        /// <param name="ApplicationDatabaseVersion">A <see cref="System.String"/> indicating the database version required by the application.</param>
        /// <param name="DatabaseVersion">A <see cref="System.String"/> indicating the current version of the database.</param>
        /// <param name="SourceDataFile">A <see cref="System.String"/> indicating the source data file (database).</param>
        public void UpdateDataBaseStructure(string ApplicationDatabaseVersion, string DatabaseVersion, string SourceDataFile)
        {
            /*
             * The database update path is based on the rule that a higher database version must support 
             * all lower database version.
             * That is, if the version 3.20 database is required by an application, then the database can
             * be of version 3.00 or 3.10 or 3.20. If the database is of version 3.10, then the function is 
             * to update the database from version 3.10 to version 3.20.
             * This would also be the case if the database version was 3.00 and the application required 3.20.
             */
            List<VersionMatch> UpdateDatabaseStep = new List<VersionMatch>();
            // Both indexes stay -1 when no history entry matches their version string.
            int Applicationindex = -1;
            int DataBaseIndex = -1;
            VersionManager VManager = new VersionManager();
            // Matching trims and ignores case, so " 3.20" finds "3.20"; if a version appears
            // twice, the later entry wins.
            for (int i = 0; i < VManager.VersionMatchHistory.Count; i++)
            {
                if (VManager.VersionMatchHistory[i].DataBaseVersion.Trim().ToLower() == DatabaseVersion.Trim().ToLower())
                {
                    DataBaseIndex = i;
                }
                if (VManager.VersionMatchHistory[i].DataBaseVersion.Trim().ToLower() == ApplicationDatabaseVersion.Trim().ToLower())
                {
                    Applicationindex = i;
                }
            }
            // With history 3.00, 3.10, 3.20, database 3.10 (index 1) and application 3.20 (index
            // 2), only the 3.20 step runs. An equal or newer database adds nothing. An unmatched
            // database version starts from the first entry.
            for (int i = DataBaseIndex + 1; i <= Applicationindex; ++i)
            {
                UpdateDatabaseStep.Add(VManager.VersionMatchHistory[i]);
            }
            UpdateDatabaseStructure(UpdateDatabaseStep, SourceDataFile);
        }

        /// <summary>
        /// This routine updates the database according to the database version list.
        /// </summary>
        /// <param name="UpdateDatabaseStep">A <see cref="List{T}"/> of 
        /// <see cref="VersionMatch"/> indicating the list of <see cref="VersionMatch"/>
        /// to be used for updating step by step.</param>
        /// <param name="SourceDataFile">A <see cref="System.String"/> indicating the source data file (database).</param>
        private void UpdateDatabaseStructure(List<VersionMatch> UpdateDatabaseStep, string SourceDataFile)
        {
            // Steps run in list order, since each upgrade assumes the previous version's
            // structure.
            for (int i = 0; i < UpdateDatabaseStep.Count; i++)
            {
                UpdateDatabaseStep[i].UpdateManager.UpdateToNewVersion(SourceDataFile);
            }
        }
    }
}
