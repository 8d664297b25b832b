/*
 * Loads and saves a dataset of grid column widths as an XML file in a machine-wide folder. Both
 * public methods resolve the path through GetXMLFileName on every call, so the folder and file are
 * created on the first read or write. A missing file is first seeded from an embedded resource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Xml;

namespace BravaTec.EasyMoneyBasic.Configuration.DataGridColumnSize
{
    public static class DataGridColumnSizeManager
    {

        /// <summary>
        /// Returns the column-width file path, seeding a missing file from the embedded
        /// DataGridColumnSize resource. Returns an empty string when the executable path has no
        /// directory separator.
        /// </summary>
        private static string GetXMLFileName()
        {
            string sPath = string.Empty;
            int nLastSplitterIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (nLastSplitterIndex >= 0)
            {
                string sDirectory = Application.CommonAppDataPath.
                    Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);

                if (!Directory.Exists(sDirectory))
                {
                    Directory.CreateDirectory(sDirectory);
                }

                // The file is named after the executable, so "App.exe" gives
                // "App.exe.ColumnSize.xml".
                sPath = Path.Combine(sDirectory, Application.ExecutablePath.Substring(nLastSplitterIndex + 1) + ".ColumnSize.xml");
                if (!File.Exists(sPath))
                {
                    using (StreamWriter writeFile = new StreamWriter(sPath))
                    {
                        writeFile.Write(BravaTec.EasyMoneyBasic.Properties.Resources.DataGridColumnSize);
                        writeFile.Flush();
                        writeFile.Close();
                    }
                    // This grants the local Users group full control, so any account on the
                    // machine can rewrite the stored widths.
                    FileSecurity fileSecurity = File.GetAccessControl(sPath);
                    fileSecurity.AddAccessRule(
                        new FileSystemAccessRule("Users",
                        FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(sPath, fileSecurity);
                }
            }
            return sPath;
        }

        public static DataGridColumnSizeDS GetDataGridColumnSizeDS()
        {
            DataGridColumnSizeDS newDS = new DataGridColumnSizeDS();
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A file containing a DTD throws here, and the catch below then returns the
                // dataset unfilled.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(GetXMLFileName(), readerSettings))
                {
                    newDS.ReadXml(reader);
                }
            }
            catch (Exception)
            {
            }
            // Any failure, including an empty path or malformed XML, is swallowed, and the dataset
            // is returned as filled so far.
            return newDS;
        }

        public static void UpdateConfigurationDS(DataGridColumnSizeDS newDataGridColumnSize)
        {
            try
            {
                // WriteXml replaces the whole file. A missing file is seeded first and then
                // overwritten at once. Failures reach the caller.
                newDataGridColumnSize.WriteXml(GetXMLFileName());
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
    }
}
