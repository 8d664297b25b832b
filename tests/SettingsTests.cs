/*
 * Checks that each settings manager writes a value to its file and returns the same value on the
 * next read. Each test fills an option or dataset with random or flipped values, saves it through
 * the manager, reads it back and compares all fields in one Assert.Equal over arrays, so one
 * mismatch reports every field at once. Tests share only the static Random and the settings files
 * on disk. Each test depends only on its own read before its save, not on the order in which tests
 * run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BravaTec.EasyMoneyBasic.Configuration.BackupData;
using BravaTec.EasyMoneyBasic.Configuration.DataGridColumnSize;
using BravaTec.EasyMoneyBasic.Configuration.FirstStartApplication;
using BravaTec.EasyMoneyBasic.Configuration.LastOpenDataFile;
using BravaTec.EasyMoneyBasic.Configuration.LastOpenDataMode;
using BravaTec.EasyMoneyBasic.Configuration.LastOpenDataServer;
using BravaTec.EasyMoneyBasic.Configuration.MainFormStartStatus;
using BravaTec.EasyMoneyBasic.Configuration.OpenFileList;
using BravaTec.EasyMoneyBasic.Configuration.RegisterTransactFormSize;
using BravaTec.EasyMoneyBasic.Configuration.ServerBackupData;
using BravaTec.EasyMoneyBasic.Configuration.ServerService;
using BravaTec.EasyMoneyBasic.Configuration.SystemSetting;
using BravaTec.EasyMoneyBasic.Configuration.WorkDirectory;
using Xunit;

namespace BravaTec.EasyMoney.Tests
{
    // Each test makes its settings file with a read before the save it checks: on Mono the call
    // that creates the file loses its read, and a save throws (File.GetAccessControl throws
    // PlatformNotSupportedException); later calls work.
    // Saved values are new each run, so files left by earlier runs cannot make a test pass.
    public class SettingsTests
    {
        /// <summary>
        /// Shared by every test; xUnit runs the tests of one class one at a time by default, so the
        /// unsynchronised Random is not used concurrently.
        /// </summary>
        static readonly Random random = new Random();
        static string NewText() { return Guid.NewGuid().ToString(); }
        /// <summary>
        /// random.Next() is non-negative and below int.MaxValue, so dates fall between 2000 and
        /// about 2068 in whole seconds; for example, 86400 gives 2000-01-02 00:00:00. Whole seconds
        /// keep the value exact through a text round trip.
        /// </summary>
        static DateTime NewDate() { return new DateTime(2000, 1, 1).AddSeconds(random.Next()); }

        [Fact]
        public void LastOpenDataModeIsSavedAndReadBack()
        {
            // Inverts whatever is stored, so the saved value always differs from the one on disk;
            // any mode other than NetworkFile becomes NetworkFile.
            var mode = LastOpenDataModeManager.GetConfiguration().LastOpenDataMode == OpenDataMode.NetworkFile ? OpenDataMode.LocalFile : OpenDataMode.NetworkFile;
            LastOpenDataModeManager.UpdateConfigurationDS(new LastOpenDataModeOption { LastOpenDataMode = mode });
            Assert.Equal(mode, LastOpenDataModeManager.GetConfiguration().LastOpenDataMode);
        }

        [Fact]
        public void FirstStartApplicationIsSavedAndReadBack()
        {
            // StartApplication is the negation of the stored flag, so the check fails if the save
            // is ignored; the read that supplies it is also the test's first read.
            var saved = new FirstStartApplicationOption { StartApplicationDate = NewDate(), StartApplication = !FirstStartApplicationManager.GetConfiguration().StartApplication };
            FirstStartApplicationManager.UpdateConfigurationDS(saved);
            var read = FirstStartApplicationManager.GetConfiguration();
            Assert.Equal(new object[] { saved.StartApplicationDate, saved.StartApplication }, new object[] { read.StartApplicationDate, read.StartApplication });
        }

        [Fact]
        public void LastOpenDataFileIsSavedAndReadBack()
        {
            // The result is discarded; only the call matters.
            LastOpenDataFileManager.GetConfiguration();
            var saved = new LastOpenDataFileOption { LastOpenFileName = NewText(), LastOpenDataFileDate = NewDate() };
            LastOpenDataFileManager.UpdateConfigurationDS(saved);
            var read = LastOpenDataFileManager.GetConfiguration();
            Assert.Equal(new object[] { saved.LastOpenFileName, saved.LastOpenDataFileDate }, new object[] { read.LastOpenFileName, read.LastOpenDataFileDate });
        }

        [Fact]
        public void LastOpenDataServerIsSavedAndReadBack()
        {
            // The upper bound of Next is exclusive, so the port lies in 1 to 65535. Building the
            // option before the first read is harmless, because only the read has to come before
            // the save.
            var saved = new LastOpenDataServerOption { ServerLocation = NewText(), ServicePort = random.Next(1, 65536) };
            LastOpenDataServerManager.GetConfiguration();
            LastOpenDataServerManager.UpdateConfigurationDS(saved);
            var read = LastOpenDataServerManager.GetConfiguration();
            Assert.Equal(new object[] { saved.ServerLocation, saved.ServicePort }, new object[] { read.ServerLocation, read.ServicePort });
        }

        [Fact]
        public void ServerServicePortIsSavedAndReadBack()
        {
            // Same port range as the server test above, 1 to 65535.
            int port = random.Next(1, 65536);
            ServerServiceManager.GetConfiguration();
            ServerServiceManager.UpdateConfigurationDS(new ServerServiceOption { ServicePort = port });
            Assert.Equal(port, ServerServiceManager.GetConfiguration().ServicePort);
        }

        [Fact]
        public void ServerBackupDataIsSavedAndReadBack()
        {
            var old = ServerBackupDataManager.GetConfiguration();
            // Both booleans are flipped from the stored values, and BackupTimeRange may be any
            // non-negative int.
            var saved = new ServerBackupDataOption { BackupDirectory = NewText(), BackupAtStart = !old.BackupAtStart, AutoBackup = !old.AutoBackup, BackupTimeRange = random.Next() };
            ServerBackupDataManager.UpdateConfigurationDS(saved);
            var read = ServerBackupDataManager.GetConfiguration();
            Assert.Equal(new object[] { saved.BackupDirectory, saved.BackupAtStart, saved.AutoBackup, saved.BackupTimeRange },
                new object[] { read.BackupDirectory, read.BackupAtStart, read.AutoBackup, read.BackupTimeRange });
        }

        [Fact]
        public void BackupDataDSIsSavedAndReadBack()
        {
            BackupDataManager.GetBackupDataDS();
            var saved = new BackupDataDS();
            // The values bind to the BackupInformation columns by position: a text, then a date.
            saved.BackupInformation.Rows.Add(NewText(), NewDate());
            BackupDataManager.UpdateConfigurationDS(saved);
            // Only row 0 is compared, so the test passes only if the saved dataset replaces the
            // stored rows rather than being appended after rows left by earlier runs.
            Assert.Equal(saved.BackupInformation.Rows[0].ItemArray, BackupDataManager.GetBackupDataDS().BackupInformation.Rows[0].ItemArray);
        }

        [Fact]
        public void RecentFileListIsSavedAndReadBack()
        {
            OpenFileListManager.GetConfigurationDS();
            var saved = new ConfigurationDS();
            saved.DatabaseFiles.Rows.Add(NewText(), NewDate());
            OpenFileListManager.UpdateConfigurationDS(saved);
            Assert.Equal(saved.DatabaseFiles.Rows[0].ItemArray, OpenFileListManager.GetConfigurationDS().DatabaseFiles.Rows[0].ItemArray);
        }

        [Fact]
        public void ColumnSizesAreSavedAndReadBack()
        {
            DataGridColumnSizeManager.GetDataGridColumnSizeDS();
            var saved = new DataGridColumnSizeDS();
            // Tables[0] is the dataset's first table; the row holds a text and a non-negative int,
            // bound by column position.
            saved.Tables[0].Rows.Add(NewText(), random.Next());
            DataGridColumnSizeManager.UpdateConfigurationDS(saved);
            Assert.Equal(saved.Tables[0].Rows[0].ItemArray, DataGridColumnSizeManager.GetDataGridColumnSizeDS().Tables[0].Rows[0].ItemArray);
        }

        [Fact]
        public void RegisterTransactFormSizeIsSavedAndReadBack()
        {
            RegisterTransactFormSizeManager.GetConfiguration();
            // Size compares by Width and Height, so the array comparison checks all four numbers.
            var saved = new RegisterTransactFormSizeOption { CurrentMidSize = new Size(random.Next(), random.Next()), CurrentMaxSize = new Size(random.Next(), random.Next()) };
            RegisterTransactFormSizeManager.UpdateConfigurationDS(saved);
            var read = RegisterTransactFormSizeManager.GetConfiguration();
            Assert.Equal(new[] { saved.CurrentMidSize, saved.CurrentMaxSize }, new[] { read.CurrentMidSize, read.CurrentMaxSize });
        }

        [Fact]
        public void SystemSettingColoursAreSavedAndReadBack()
        {
            SystemSettingManagement.GetConfiguration();
            // The colours are stored and compared as plain ints.
            var saved = new SystemSettingOption { FinishTransactColor = random.Next(), WrongTransactColor = random.Next(), NeedReceiveTransactColor = random.Next(), NeedPayTransactColor = random.Next() };
            SystemSettingManagement.UpdateConfigurationDS(saved);
            var read = SystemSettingManagement.GetConfiguration();
            Assert.Equal(new[] { saved.FinishTransactColor, saved.WrongTransactColor, saved.NeedReceiveTransactColor, saved.NeedPayTransactColor },
                new[] { read.FinishTransactColor, read.WrongTransactColor, read.NeedReceiveTransactColor, read.NeedPayTransactColor });
        }

        [Fact]
        public void WorkDirectoryIsSavedAndReadBack()
        {
            // A missing file makes the manager create work folders on a drive root; the test makes
            // the file first, at the manager's path (Mono's ProductVersion there is the version
            // of the assembly that asks), so no folder is created.
            var assembly = typeof(WorkDirectoryManager).Assembly;
            // Uses the informational version when the assembly declares one and falls back to the
            // assembly version, matching the last segment of CommonAppDataPath.
            var informational = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyInformationalVersionAttribute));
            string version = informational != null ? informational.InformationalVersion : assembly.GetName().Version.ToString();
            string folder = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - version.Length);
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, Path.GetFileName(Application.ExecutablePath) + ".workdirectory.config");
            // An existing file is kept as it is; a new one holds only an empty root element, so
            // the manager reads it as a stored configuration instead of treating the file as
            // missing.
            if (!File.Exists(file)) File.WriteAllText(file, "<WorkDirectoryOption />");

            var old = WorkDirectoryManager.GetConfiguration();
            // Both backup flags are flipped from the stored values, and both directories are fresh
            // GUID texts that need not exist.
            var saved = new WorkDirectoryOption { WorkDirectory = NewText(), BackupDirectory = NewText(), BackupAtStart = !old.BackupAtStart, BackupAtEnd = !old.BackupAtEnd };
            WorkDirectoryManager.UpdateConfigurationDS(saved);
            var read = WorkDirectoryManager.GetConfiguration();
            Assert.Equal(new object[] { saved.WorkDirectory, saved.BackupDirectory, saved.BackupAtStart, saved.BackupAtEnd },
                new object[] { read.WorkDirectory, read.BackupDirectory, read.BackupAtStart, read.BackupAtEnd });
        }

        [Fact]
        public void MainFormStartStatusIsSavedAndReadBack()
        {
            MainFormStartStatusManager manager;
            // Construction may throw PlatformNotSupportedException on the call that creates the
            // file; one retry is enough because later calls work.
            try { manager = new MainFormStartStatusManager(); }
            catch (PlatformNotSupportedException) { manager = new MainFormStartStatusManager(); }
            // The window state is fixed at Normal, and position and size stay in 0 to 999.
            var saved = new MainFormStartStatusOption { CurrentActivePage = NewText(), FormLastState = FormWindowState.Normal, FormLastPosition = new Point(random.Next(1000), random.Next(1000)), FormLastSize = new Size(random.Next(1000), random.Next(1000)) };
            manager.UpdateRegisterOption(saved);
            manager.SaveSettings();
            // A new manager instance reads from disk, so the check cannot pass from values held in
            // memory by the instance that saved them.
            var read = new MainFormStartStatusManager().GetRegisterOption();
            Assert.Equal(new object[] { saved.CurrentActivePage, saved.FormLastState, saved.FormLastPosition, saved.FormLastSize },
                new object[] { read.CurrentActivePage, read.FormLastState, read.FormLastPosition, read.FormLastSize });
        }
    }
}
