/*
 * Builds the ordered chain of database versions. Each VersionManager fills VersionMatchHistory
 * with one VersionMatch per version. Each entry pairs the version text, a file name string (set
 * only for 3.1 and 3.12) and the update step object for that version.
 */
using System.Collections.Generic;
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Common
{
    /// <summary>
    /// The database version history in upgrade order: each entry is the version a step writes
    /// and that step. The first entry, 3.0, is the base and does nothing.
    /// </summary>
    public class VersionManager : BaseClass
    {
        /// <summary>
        /// Only the constructor fills this list. Its position in the list, not the version text,
        /// gives the sequence.
        /// </summary>
        public List<VersionMatch> VersionMatchHistory = new List<VersionMatch>();

        /// <summary>
        /// Entry order is the upgrade order. 3.10 follows 3.9 here although it sorts before it as
        /// text, so a new version goes after the last Add.
        /// </summary>
        public VersionManager()
        {
            VersionMatchHistory.Add(new VersionMatch("3.0", "", new UpdateManagerBase()));
            VersionMatchHistory.Add(new VersionMatch("3.1", "Patch0301.NewDatafile.mdb", new Patch0301.UpdateManager()));
            // The 3.8 step is a second class from the Patch0301 namespace, not one from a
            // Patch0308 namespace.
            VersionMatchHistory.Add(new VersionMatch("3.8", "", new Patch0301.UpdateManager0308()));
            VersionMatchHistory.Add(new VersionMatch("3.9", "", new Patch0302.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.10", "", new Patch0303.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.12", "Patch0312.ez3.accdb", new Patch0312.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.20", "", new Patch0320.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.22", "", new Patch0322.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.23", "", new Patch0323.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.28", "", new Patch0328.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.29", "", new Patch0329.UpdateManager()));
            VersionMatchHistory.Add(new VersionMatch("3.30", "", new Patch0330.UpdateManager()));
        }
    }
}
