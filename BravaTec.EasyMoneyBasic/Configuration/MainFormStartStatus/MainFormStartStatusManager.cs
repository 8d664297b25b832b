/*
 * Keeps the main window's start-up state (active page, window state, position and size) in a
 * configuration section of a private config file in the application data folder. The constructor
 * resolves that file through GetFullFileName, creating it on first use, and opens it once into
 * _configFile, which the other methods share. GetRegisterOption reads the section or supplies a
 * maximized default. UpdateRegisterOption changes the section only in memory, and nothing reaches
 * disk until SaveSettings is called.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using BravaTec.EasyMoneyBasic.Basic;
using System.IO;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.MainFormStartStatus
{
    /// <summary>
    /// 主窗体启动状态配置管理
    /// </summary>
    public class MainFormStartStatusManager : BaseClass
    {
        /// <summary>
        /// The opened mapped configuration; changes made through it stay in this instance until
        /// SaveSettings writes them.
        /// </summary>
        private System.Configuration.Configuration _configFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFormStartStatusManager"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainFormStartStatusManager()
        {
            System.Configuration.ExeConfigurationFileMap exeConfigure = new System.Configuration.ExeConfigurationFileMap();

            // An empty name comes back when the executable path has no directory separator.
            exeConfigure.ExeConfigFilename = GetFullFileName();

            _configFile = ConfigurationManager.OpenMappedExeConfiguration(exeConfigure, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Gets the name of the full file.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        String GetFullFileName()
        {
            String strConfigFileName = String.Empty;
            int indexOfSlash = System.Windows.Forms.Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);

            if (indexOfSlash >= 0)
            {
                // CommonAppDataPath ends with the version folder, and ProductVersion has the same
                // number of characters, so removing that many leaves the parent path with its
                // trailing separator, one folder shared by every version.
                String appFolderPath = System.Windows.Forms.Application.CommonAppDataPath.Remove(System.Windows.Forms.Application.CommonAppDataPath.Length - System.Windows.Forms.Application.ProductVersion.Length);

                if (!Directory.Exists(appFolderPath))
                {
                    Directory.CreateDirectory(appFolderPath);
                }

                // Named after the executable, so App.exe yields
                // App.exe.mainformstartstatus.config.
                strConfigFileName = Path.Combine(appFolderPath, System.Windows.Forms.Application.ExecutablePath.Substring(indexOfSlash + 1) + ".mainformstartstatus.config");

                if (!File.Exists(strConfigFileName))
                {
                    // A new file starts as a copy of the application's own exe configuration, written even
                    // when unchanged (Mono's SaveAs writes nothing otherwise).
                    System.Configuration.Configuration currentConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                    currentConfiguration.SaveAs(strConfigFileName, ConfigurationSaveMode.Modified, true);

                    FileSecurity fileSecrity = File.GetAccessControl(strConfigFileName);
                    // Grants the local users group full control of the new file, so other accounts
                    // on the machine can rewrite it.
                    fileSecrity.AddAccessRule(new FileSystemAccessRule("users", FileSystemRights.FullControl, AccessControlType.Allow));

                    File.SetAccessControl(strConfigFileName, fileSecrity);
                }
            }
            return strConfigFileName;
        }

        /// <summary>
        /// Gets the register configuration.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainFormStartStatusOption GetRegisterOption()
        {
            MainFormStartStatusOption returnValue = null;

            System.Configuration.ConfigurationSection currentSection = null;

            try
            {
                currentSection = _configFile.GetSection("EasyMoneyMainFormStartStatus");

                // Without a saved section, a new option is returned with only its window state
                // set, to Maximized; the rest keep the option class's defaults.
                if (currentSection == null)
                {
                    returnValue = new MainFormStartStatusOption();

                    returnValue.FormLastState = FormWindowState.Maximized;
                }
                else
                {
                    // The cast needs the stored section to be a MainFormStartStatusOption; a
                    // section of another type under this name ends in InvalidCastException, which
                    // is passed on.
                    returnValue = (MainFormStartStatusOption)currentSection;
                }
            }
            catch (Exception currentException)
            {
                throw currentException;
            }

            return returnValue;
        }
        
        /// <summary>
        /// Updates the register configuration.
        /// </summary>
        /// <param name="newOption">The new main window start status.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegisterOption(MainFormStartStatusOption newOption)
        {
            // Changes only the in-memory configuration, and SaveSettings must follow for them to
            // reach the file. An existing section is updated in place with just the active page,
            // window state, position and size from newOption.
            if (_configFile.Sections["EasyMoneyMainFormStartStatus"] == null)
            {
                // The passed object itself becomes the section, so later changes to it also change
                // what SaveSettings writes.
                _configFile.Sections.Add("EasyMoneyMainFormStartStatus", newOption);
            }
            else
            {
                ((MainFormStartStatusOption)_configFile.Sections["EasyMoneyMainFormStartStatus"]).CurrentActivePage = newOption.CurrentActivePage;

                ((MainFormStartStatusOption)_configFile.Sections["EasyMoneyMainFormStartStatus"]).FormLastState = newOption.FormLastState;

                ((MainFormStartStatusOption)_configFile.Sections["EasyMoneyMainFormStartStatus"]).FormLastPosition = newOption.FormLastPosition;

                ((MainFormStartStatusOption)_configFile.Sections["EasyMoneyMainFormStartStatus"]).FormLastSize = newOption.FormLastSize;
            }
        }

        /// <summary>
        /// Saves the settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSettings()
        {
            try
            {
                // Full mode writes every property of the sections, not only the changed ones.
                _configFile.Save(ConfigurationSaveMode.Full);
            }
            catch
            {
                // On any failure the path is resolved again, which also recreates a missing file.
                // Users then get full control, and the save is tried once more; a second failure
                // propagates.
                String strConfigFileName = GetFullFileName();

                FileSecurity fileSecrity = File.GetAccessControl(strConfigFileName);
                fileSecrity.AddAccessRule(new FileSystemAccessRule("users", FileSystemRights.FullControl, AccessControlType.Allow));

                File.SetAccessControl(strConfigFileName, fileSecrity);

                _configFile.Save(ConfigurationSaveMode.Full);
            }
        }
    }
}
