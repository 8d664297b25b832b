/*
 * Upgrades a database file to 3.12 by writing its data into a fresh copy of an embedded template
 * and then moving that copy into the source's path. UpdateToNewVersion writes the template beside
 * the source under a GUID name, reads nineteen tables into a Patch0301 set, and merges them into
 * an empty Patch0312 set. It adds an admin group, 21 permission groups, 54 permissions and 54
 * grants, and puts every user in admin. AcceptChanges followed by SetAdded turns every row into an
 * insert. All 23 tables go into the copy in one transaction, and the files are swapped only after
 * the commit.
 */
using BravaTec.EasyMoney.DatabaseUpdater.Base;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0312
{
    /// <summary>
    /// 标志（C）：表示允许换行（单行注释后面自带有换行）
    /// </summary>
    public class UpdateManager : UpdateManagerBase
    {
        /// <summary>
        /// Version text for this patch, in the same major.minor form as the namespace suffix: 3.12
        /// goes with Patch0312.
        /// </summary>
        public const string DataBaseVersionKey = "DataBaseVersion";//C
        /// <summary>
        /// UpdateToNewVersion reads neither constant, and the literal text "3.12" appears nowhere
        /// in its body, so changing these values changes nothing that the method writes into the
        /// database.
        /// </summary>
        public const string DataBaseVersionValue = "3.12";//C

        /// <summary>
        /// The JIT never inlines this method, so it always runs as its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            // The template copy and the backup name both take the source's folder and extension,
            // so both File.Move calls at the end rename within one directory.
            string FileExt = Path.GetExtension(SourceDataFile);
            // For a bare file name with no folder part, GetDirectoryName gives an empty string,
            // and Path.Combine then yields a name relative to the current directory, so the copy
            // and the backup land there. For a root path it gives null, and the Path.Combine call
            // below throws before any file is written.
            string FileDirectory = Path.GetDirectoryName(SourceDataFile);
            /*
             * 从资源中获取预先制作好的新版本数据装载到实体容器
             */
            string PublicDataFile = Path.Combine(FileDirectory, Guid.NewGuid().ToString() + FileExt);
            // The template has to be embedded in this same assembly, since only the executing
            // assembly is searched.
            Assembly asm = Assembly.GetExecutingAssembly();
            // The manifest name is built from the assembly name: for an assembly named X the
            // lookup is "X.Patch.Patch0312.ez3.accdb". The match is exact, and any difference
            // makes GetManifestResourceStream return null.
            string name = string.Join(".", asm.GetName().Name, "Patch", "Patch0312.ez3.accdb");
            // The bytes stored under that resource name become the whole new database file as they
            // are. Nothing between here and the File.WriteAllBytes call inspects or changes them.
            Stream stream = asm.GetManifestResourceStream(name);
            // Declared outside the branch but created and used only inside it. When the stream is
            // null, the array is never allocated and no later code reads it.
            byte[] buffer;
            // With a null stream nothing is written and PublicDataFile never exists. The old data
            // is still loaded, and the method stops only when the connection to that path is
            // opened further down, before the source file has been moved.
            if (stream != null)
            {
                // If the read or the write throws, the exception leaves the method before the old
                // file is ever opened. A partly written file may remain in the folder under its
                // GUID name.
                try
                {
                    // The whole template is read into one array, and the int cast bounds its size
                    // below 2 GB.
                    buffer = new byte[stream.Length];
                    // The array length and the requested count both come from stream.Length. For a
                    // 3,145,728-byte template, one array of that size is filled from offset 0 and
                    // passed whole to File.WriteAllBytes.
                    stream.Read(buffer, 0, (int)stream.Length);
                    // The GUID name keeps the copy from clashing with any file already in the
                    // folder. This copy, not the source, is the file that receives the upgraded
                    // data.
                    File.WriteAllBytes(PublicDataFile, buffer);
                }
                catch (Exception Exp)
                {
                    // The exception goes up to the caller only after the finally block below has
                    // disposed the resource stream.
                    throw Exp;
                }
                finally
                {
                    // Runs after success and failure alike, so the resource stream is released
                    // before any data is loaded.
                    stream.Dispose();
                }
            }

            // Holds the 3.01 tables only until they are copied into the 3.12 set; it is disposed
            // right after that copy, whether or not the copy succeeded.
            Patch0301.Patch0301DataSet Patch0301EntityBuffer = new Patch0301.Patch0301DataSet();//加载版本3.01的数据库数据
            // The ACE 12.0 OLE DB provider must be installed with the same bitness as the running
            // process, or the first Fill throws. The source file is only read through this
            // connection and is not changed until the swap at the end.
            System.Data.OleDb.OleDbConnection ConnEz3 = new System.Data.OleDb.OleDbConnection(
                string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0}", SourceDataFile));
            // Only the manager's adapter slots and its Connection are used. Each table is loaded
            // through its own adapter's Fill, never through the manager.
            Patch0301.Patch0301DataSetTableAdapters.TableAdapterManager Patch0301EntityBufferAdapter = new Patch0301.Patch0301DataSetTableAdapters.TableAdapterManager();

            // Each adapter has to be created before its Connection is set below; setting
            // Connection through an empty slot throws NullReferenceException.
            Patch0301EntityBufferAdapter.AccountsTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.AccountsTableAdapter();//C
            // Nineteen slots are filled in this block, one for each table loaded below. Each
            // adapter is its own object with its own commands, so none of them shares a command
            // with another.
            Patch0301EntityBufferAdapter.VoucherTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.VoucherTableAdapter();//C
            Patch0301EntityBufferAdapter.AccountTypeTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.AccountTypeTableAdapter();//C
            Patch0301EntityBufferAdapter.ActionDetailTypeTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.ActionDetailTypeTableAdapter();//C
            Patch0301EntityBufferAdapter.ActionPathTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.ActionPathTableAdapter();//C
            Patch0301EntityBufferAdapter.ActionTypeTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.ActionTypeTableAdapter();//C
            Patch0301EntityBufferAdapter.CustomerClassTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.CustomerClassTableAdapter();//C
            Patch0301EntityBufferAdapter.CustomersTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.CustomersTableAdapter();//C
            Patch0301EntityBufferAdapter.EmployeesTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.EmployeesTableAdapter();//C
            Patch0301EntityBufferAdapter.ItemTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.ItemTableAdapter();//C
            Patch0301EntityBufferAdapter.ProductClassTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.ProductClassTableAdapter();//C
            // The rows loaded through this adapter are the settings rows. Any TradeDayEnd row
            // among them is later found by key and given a new value before it is written.
            Patch0301EntityBufferAdapter.PublicInformationTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.PublicInformationTableAdapter();//C
            // Report rows are copied like every other row; nothing below filters them, whatever
            // their ReportTemplete or DefaultReport flags hold.
            Patch0301EntityBufferAdapter.ReportsTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.ReportsTableAdapter();//C
            Patch0301EntityBufferAdapter.TransactTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.TransactTableAdapter();//C
            Patch0301EntityBufferAdapter.TransactItemTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.TransactItemTableAdapter();//C
            Patch0301EntityBufferAdapter.TransactPaymentTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.TransactPaymentTableAdapter();//C
            Patch0301EntityBufferAdapter.TransferMoneyTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.TransferMoneyTableAdapter();//C
            Patch0301EntityBufferAdapter.UnitTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.UnitTableAdapter();//C
            // The rows this adapter loads are the ones the admin loop later rewrites. Their old
            // UserGroup value is read nowhere in this method.
            Patch0301EntityBufferAdapter.UsersTableAdapter = new Patch0301.Patch0301DataSetTableAdapters.UsersTableAdapter();//C

            // One connection object serves the manager and all nineteen adapters, so every load
            // reads the same file.
            Patch0301EntityBufferAdapter.Connection = ConnEz3;//C
            // Every slot gets the same OleDbConnection instance, so the single Close in the
            // finally block further down acts on the connection that all nineteen adapters use.
            Patch0301EntityBufferAdapter.AccountsTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.VoucherTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.AccountTypeTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.ActionDetailTypeTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.ActionPathTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.ActionTypeTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.CustomerClassTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.CustomersTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.EmployeesTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.ItemTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.ProductClassTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.PublicInformationTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.ReportsTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.TransactTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.TransactItemTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.TransactPaymentTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.TransferMoneyTableAdapter.Connection = ConnEz3;//C
            Patch0301EntityBufferAdapter.UnitTableAdapter.Connection = ConnEz3;//C
            // Each Connection has to be set before the Fill calls below, because an adapter runs
            // its select on whatever connection it holds when Fill is called.
            Patch0301EntityBufferAdapter.UsersTableAdapter.Connection = ConnEz3;//C

            // No transaction is begun for the reads. Each Fill runs its own select, so the
            // nineteen tables are read one after another rather than as one snapshot.
            try
            {
                // Fill accepts the rows it loads, so every table comes out Unchanged; the merge
                // and SetAdded further down rely on that state. The shared connection starts
                // closed, so each Fill opens it for its own query and closes it again.
                Patch0301EntityBufferAdapter.AccountsTableAdapter.Fill(Patch0301EntityBuffer.Accounts);//C
                // Each table of the new 3.01 set starts empty, so after its Fill it holds exactly
                // the rows the select returned. An empty Voucher table in the source gives 0 rows
                // here, and later merges and inserts nothing.
                Patch0301EntityBufferAdapter.VoucherTableAdapter.Fill(Patch0301EntityBuffer.Voucher);//C
                // AccountType is read third here but written first further down. Read order and
                // write order are independent, because nothing is written until every table is in
                // memory.
                Patch0301EntityBufferAdapter.AccountTypeTableAdapter.Fill(Patch0301EntityBuffer.AccountType);//C
                Patch0301EntityBufferAdapter.ActionDetailTypeTableAdapter.Fill(Patch0301EntityBuffer.ActionDetailType);//C
                Patch0301EntityBufferAdapter.ActionPathTableAdapter.Fill(Patch0301EntityBuffer.ActionPath);//C
                Patch0301EntityBufferAdapter.ActionTypeTableAdapter.Fill(Patch0301EntityBuffer.ActionType);//C
                Patch0301EntityBufferAdapter.CustomerClassTableAdapter.Fill(Patch0301EntityBuffer.CustomerClass);//C
                Patch0301EntityBufferAdapter.CustomersTableAdapter.Fill(Patch0301EntityBuffer.Customers);//C
                Patch0301EntityBufferAdapter.EmployeesTableAdapter.Fill(Patch0301EntityBuffer.Employees);//C
                Patch0301EntityBufferAdapter.ItemTableAdapter.Fill(Patch0301EntityBuffer.Item);//C
                Patch0301EntityBufferAdapter.ProductClassTableAdapter.Fill(Patch0301EntityBuffer.ProductClass);//C
                // Settings rows arrive here, including any DataBaseVersion and TradeDayEnd rows
                // the source holds. They are carried with the values they had in the source,
                // except TradeDayEnd, which is overwritten later.
                Patch0301EntityBufferAdapter.PublicInformationTableAdapter.Fill(Patch0301EntityBuffer.PublicInformation);//C
                // All report rows, ReportData included, are held in memory together with the rows
                // of the other eighteen tables until the 3.01 set is disposed.
                Patch0301EntityBufferAdapter.ReportsTableAdapter.Fill(Patch0301EntityBuffer.Reports);//C
                Patch0301EntityBufferAdapter.TransactTableAdapter.Fill(Patch0301EntityBuffer.Transact);//C
                Patch0301EntityBufferAdapter.TransactItemTableAdapter.Fill(Patch0301EntityBuffer.TransactItem);//C
                Patch0301EntityBufferAdapter.TransactPaymentTableAdapter.Fill(Patch0301EntityBuffer.TransactPayment);//C
                Patch0301EntityBufferAdapter.TransferMoneyTableAdapter.Fill(Patch0301EntityBuffer.TransferMoney);//C
                Patch0301EntityBufferAdapter.UnitTableAdapter.Fill(Patch0301EntityBuffer.Unit);//C
                // Users is read last. If any earlier Fill throws, the remaining tables are never
                // read, and the method ends before the 3.12 set is created.
                Patch0301EntityBufferAdapter.UsersTableAdapter.Fill(Patch0301EntityBuffer.Users);//C
            }
            catch (Exception Exp)
            {
                // At this point the only new file on disk is the template copy; the source has
                // only been read, so stopping here leaves the source as it was.
                throw Exp;
            }
            finally
            {
                // Each Fill closes the connection it opened, so this normally finds it closed,
                // which Close accepts without error.
                ConnEz3.Close();
            }

            // Starts empty: the rows already stored in the template file are not loaded into it.
            // Everything in this set is later inserted into that file, so if the template already
            // holds a row with the same primary key as a row here, that insert fails and the whole
            // write is rolled back.
            Patch0312DataSet Buffer = new Patch0312DataSet();

            /*
             * 填充数据
             */
            try
            {
                /*
             * 将数据同步到新数据库。这一步很重要，它确保了数据和表架构完成同步，并且还让数据的来源可追溯【备注：整个升级更新工作是在老库基础上进行的，所以新库的数据要从老库同步过来，而且现在的代码也不会执行删除老数据的指令，所以老的废弃数据并不会消失，只不过没有代码引用】
             */
                Buffer.Accounts.Merge(Patch0301EntityBuffer.Accounts.Copy());//C
                // Merge brings each old row into the empty 3.12 table with its row state, which is
                // Unchanged after Fill; with an empty target no rows are matched and combined by
                // key. Under the default MissingSchemaAction.Add, 3.01 columns that the 3.12 table
                // lacks are added to it in memory, and the adapters write only the columns their
                // insert commands name. 3.12 columns that the old rows lack stay at their default
                // or DBNull until set.
                Buffer.Voucher.Merge(Patch0301EntityBuffer.Voucher.Copy());//C
                // Copy gives Merge a separate duplicate of the 3.01 table, so disposing the 3.01
                // set later does not touch the rows now held in Buffer.
                Buffer.AccountType.Merge(Patch0301EntityBuffer.AccountType.Copy());//C
                Buffer.ActionDetailType.Merge(Patch0301EntityBuffer.ActionDetailType.Copy());//C
                Buffer.ActionPath.Merge(Patch0301EntityBuffer.ActionPath.Copy());//C
                Buffer.ActionType.Merge(Patch0301EntityBuffer.ActionType.Copy());//C
                Buffer.CustomerClass.Merge(Patch0301EntityBuffer.CustomerClass.Copy());//C
                Buffer.Customers.Merge(Patch0301EntityBuffer.Customers.Copy());//C
                Buffer.Employees.Merge(Patch0301EntityBuffer.Employees.Copy());//C
                Buffer.Item.Merge(Patch0301EntityBuffer.Item.Copy());//C
                Buffer.ProductClass.Merge(Patch0301EntityBuffer.ProductClass.Copy());//C
                // Any DataBaseVersion row in the source comes across here with the value the
                // source held. Nothing in this method changes that row afterwards.
                Buffer.PublicInformation.Merge(Patch0301EntityBuffer.PublicInformation.Copy());//C
                // Report rows keep their stored keys as they merge, so a report key that already
                // exists in the template file would collide when Reports is written.
                Buffer.Reports.Merge(Patch0301EntityBuffer.Reports.Copy());//C
                Buffer.Transact.Merge(Patch0301EntityBuffer.Transact.Copy());//C
                Buffer.TransactItem.Merge(Patch0301EntityBuffer.TransactItem.Copy());//C
                Buffer.TransactPayment.Merge(Patch0301EntityBuffer.TransactPayment.Copy());//C
                Buffer.TransferMoney.Merge(Patch0301EntityBuffer.TransferMoney.Copy());//C
                Buffer.Unit.Merge(Patch0301EntityBuffer.Unit.Copy());//C
                // Users merges last, so the loop further down sees every old user. A source with 3
                // user rows gives 3 rows here, all Unchanged until the loop assigns their group.
                Buffer.Users.Merge(Patch0301EntityBuffer.Users.Copy());//C

                // The text "admin" is the key that every grant row and the user loop below repeat
                // as a literal, so renaming the group means changing all of those strings
                // together.
                Patch0312DataSet.UserGroupRow UserGroup_admin = Buffer.UserGroup.NewUserGroupRow();
                // NewUserGroupRow only makes a detached row that follows the table's schema. The
                // row becomes part of UserGroup, in the Added state, only at the Add call below.
                UserGroup_admin.UserGroup = "admin";
                UserGroup_admin.Description = "admin";
                // SystemGroup is set on this one group row only. Nothing in this method reads the
                // flag after setting it.
                UserGroup_admin.SystemGroup = true;
                // This is the only UserGroup row that the method creates. Users rows are written
                // before UserGroup further down, so the order of creation here does not decide the
                // order of the inserts.
                Buffer.UserGroup.AddUserGroupRow(UserGroup_admin);

                // Permission groups are identified by their PermissionGroup text, and every
                // Permission row below refers back to a group by that exact text. Descriptions are
                // free text, and changing one does not affect those references.
                Patch0312DataSet.PermissionGroupRow PermissionGroup_SystemData = Buffer.PermissionGroup.NewPermissionGroupRow();
                // This key is plain text in Latin letters, while most other group keys are Chinese
                // text. Each Permission row has to repeat whichever form its group uses.
                PermissionGroup_SystemData.PermissionGroup = "SystemData";
                PermissionGroup_SystemData.Description = "系统数据";
                // Group rows are inserted in the order they are added here, since Update walks
                // each table's rows in order. SystemData is therefore the first group row
                // inserted.
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_SystemData);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_AccountBook = Buffer.PermissionGroup.NewPermissionGroupRow();
                // Here the key and the description are the same Chinese text, and the Permission
                // rows that point at this group have to repeat the key character for character.
                PermissionGroup_AccountBook.PermissionGroup = "账簿设置";
                PermissionGroup_AccountBook.Description = "账簿设置";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_AccountBook);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J01AccountTitle = Buffer.PermissionGroup.NewPermissionGroupRow();
                // The letter-and-number prefix is part of the key text itself, so renaming the
                // Chinese part after J01 changes the key as well, and every Permission row that
                // names it has to change with it.
                PermissionGroup_J01AccountTitle.PermissionGroup = "J01会计科目";
                PermissionGroup_J01AccountTitle.Description = "会计科目";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J01AccountTitle);


                // Like J01, this key repeats its description after a number prefix. Only the key
                // is matched; the description can change without affecting any Permission row.
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J02SubjectBalance = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J02SubjectBalance.PermissionGroup = "J02科目余额表";
                PermissionGroup_J02SubjectBalance.Description = "科目余额表";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J02SubjectBalance);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J03SubjectLedger = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J03SubjectLedger.PermissionGroup = "J03科目明细账";
                PermissionGroup_J03SubjectLedger.Description = "科目明细账";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J03SubjectLedger);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J04TrialBalance = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J04TrialBalance.PermissionGroup = "J04科目试算平衡";
                PermissionGroup_J04TrialBalance.Description = "科目试算平衡";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J04TrialBalance);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J05GeneralLedger = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J05GeneralLedger.PermissionGroup = "J05总账";
                PermissionGroup_J05GeneralLedger.Description = "总账";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J05GeneralLedger);
                // J06 and J07 are separate groups. Each of them later gets its own Pre and Pre2
                // permission pair.
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J06VoucherAdd = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J06VoucherAdd.PermissionGroup = "J06录入凭证";
                PermissionGroup_J06VoucherAdd.Description = "录入凭证";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J06VoucherAdd);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J07VoucherEdit = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J07VoucherEdit.PermissionGroup = "J07修改凭证";
                PermissionGroup_J07VoucherEdit.Description = "修改凭证";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J07VoucherEdit);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J08NetAssetBalance = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J08NetAssetBalance.PermissionGroup = "J08资产负债净财产变动";
                PermissionGroup_J08NetAssetBalance.Description = "资产负债净财产变动";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J08NetAssetBalance);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J09IncomeStatement = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J09IncomeStatement.PermissionGroup = "J09收入支出表";
                PermissionGroup_J09IncomeStatement.Description = "收入支出表";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J09IncomeStatement);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J10SourceSupplySheet = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J10SourceSupplySheet.PermissionGroup = "J10来源供应物资表";
                PermissionGroup_J10SourceSupplySheet.Description = "来源供应物资表";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J10SourceSupplySheet);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J11AccountSummary = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J11AccountSummary.PermissionGroup = "J11账目检查";
                PermissionGroup_J11AccountSummary.Description = "账目检查";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J11AccountSummary);
                // This key also appears in the Permission table, as the key of a permission whose
                // PermissionGroup is this same group.
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J12Money = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J12Money.PermissionGroup = "J12资金比较";
                PermissionGroup_J12Money.Description = "资金比较";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J12Money);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J13And08 = Buffer.PermissionGroup.NewPermissionGroupRow();
                // The key and the description differ here: the description has one more character
                // at the end than the key. Permission rows must use the shorter key text.
                PermissionGroup_J13And08.PermissionGroup = "J13资产负债和08";
                PermissionGroup_J13And08.Description = "资产负债和08表";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J13And08);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J14DayZeroPoint = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_J14DayZeroPoint.PermissionGroup = "J14日终零点";
                PermissionGroup_J14DayZeroPoint.Description = "日终零点";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J14DayZeroPoint);
                // The text "SJ15SJ16" is also used further down as a Permission key. Group keys
                // and permission keys live in separate tables, so the repeat is allowed.
                Patch0312DataSet.PermissionGroupRow PermissionGroup_SJ15SJ16 = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_SJ15SJ16.PermissionGroup = "SJ15SJ16";
                PermissionGroup_SJ15SJ16.Description = "缺录数据统计";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_SJ15SJ16);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J18JdsCp = Buffer.PermissionGroup.NewPermissionGroupRow();
                // J18JdsCp is added before J17Jdssb, so its row is inserted first. The two keys
                // are unrelated strings that only share a letter prefix.
                PermissionGroup_J18JdsCp.PermissionGroup = "J18JdsCp";
                PermissionGroup_J18JdsCp.Description = "记单式查询";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J18JdsCp);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_J17Jdssb = Buffer.PermissionGroup.NewPermissionGroupRow();
                // The text J17Jdssb is used three ways: as this group key, as a Permission key
                // that belongs to J18JdsCp, and as the PermissionGroup of the NaturearealPre and
                // CompanyCharacterPre permissions.
                PermissionGroup_J17Jdssb.PermissionGroup = "J17Jdssb";
                PermissionGroup_J17Jdssb.Description = "记单式报表";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_J17Jdssb);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_MoneyPre = Buffer.PermissionGroup.NewPermissionGroupRow();
                // The key and the description are the same Chinese text. The Permission rows
                // CompanyTypePre and FundSourcePre point to it by that key.
                PermissionGroup_MoneyPre.PermissionGroup = "资金凭证";
                PermissionGroup_MoneyPre.Description = "资金凭证";
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_MoneyPre);
                Patch0312DataSet.PermissionGroupRow PermissionGroup_NaturearealPre = Buffer.PermissionGroup.NewPermissionGroupRow();
                PermissionGroup_NaturearealPre.PermissionGroup = "自然区划";
                PermissionGroup_NaturearealPre.Description = "自然区划";
                // This is the last of the 21 group rows. The first seven Permission rows below all
                // name this group.
                Buffer.PermissionGroup.AddPermissionGroupRow(PermissionGroup_NaturearealPre);


                // Each Permission row is keyed by its Permission text, which the admin grants
                // below repeat. Its PermissionGroup value has to equal one of the group keys added
                // above. Only these strings are stored, and the variable names have no effect on
                // the data.
                Patch0312DataSet.PermissionRow Permission_S01 = Buffer.Permission.NewPermissionRow();
                // AccountBook is the first of 54 permission keys. Checked one by one, every
                // PermissionGroup value below is one of the 21 group keys above, and every group
                // gets at least one permission: seven for the group named first below, one for
                // J12资金比较.
                Permission_S01.Permission = "AccountBook";
                Permission_S01.PermissionGroup = "自然区划";
                // This single description lists several actions, but they are not split into
                // separate permission keys. Any check made against this permission covers all of
                // them at once.
                Permission_S01.Description = "账簿设置，包括备份数据库、迁移账簿数据、账簿选择登录、退出当前账簿";
                Buffer.Permission.AddPermissionRow(Permission_S01);
                Patch0312DataSet.PermissionRow Permission_J01 = Buffer.Permission.NewPermissionRow();
                Permission_J01.Permission = "J01AccountTitle";
                Permission_J01.PermissionGroup = "自然区划";
                Permission_J01.Description = "科目设置、增加科目、编辑科目、删除科目、科目期初余额设置";
                Buffer.Permission.AddPermissionRow(Permission_J01);
                Patch0312DataSet.PermissionRow Permission_J02SubjectBalance = Buffer.Permission.NewPermissionRow();
                Permission_J02SubjectBalance.Permission = "J02SubjectBalance";
                Permission_J02SubjectBalance.PermissionGroup = "自然区划";
                // Many rows share this description text. Only the Permission key tells the rows
                // apart, so code has to look rows up by the key.
                Permission_J02SubjectBalance.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J02SubjectBalance);
                Patch0312DataSet.PermissionRow Permission_J03SubjectLedger = Buffer.Permission.NewPermissionRow();
                Permission_J03SubjectLedger.Permission = "J03SubjectLedger";
                Permission_J03SubjectLedger.PermissionGroup = "自然区划";
                Permission_J03SubjectLedger.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J03SubjectLedger);
                Patch0312DataSet.PermissionRow Permission_J04TrialBalance = Buffer.Permission.NewPermissionRow();
                Permission_J04TrialBalance.Permission = "J04TrialBalance";
                Permission_J04TrialBalance.PermissionGroup = "自然区划";
                Permission_J04TrialBalance.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J04TrialBalance);
                Patch0312DataSet.PermissionRow Permission_J05GeneralLedger = Buffer.Permission.NewPermissionRow();
                Permission_J05GeneralLedger.Permission = "J05GeneralLedger";
                Permission_J05GeneralLedger.PermissionGroup = "自然区划";
                Permission_J05GeneralLedger.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J05GeneralLedger);
                Patch0312DataSet.PermissionRow Permission_J06VoucherAdd = Buffer.Permission.NewPermissionRow();
                Permission_J06VoucherAdd.Permission = "J06VoucherAdd";
                Permission_J06VoucherAdd.PermissionGroup = "自然区划";
                Permission_J06VoucherAdd.Description = "录入凭证的权限";
                Buffer.Permission.AddPermissionRow(Permission_J06VoucherAdd);
                Patch0312DataSet.PermissionRow Permission_J07VoucherEdit = Buffer.Permission.NewPermissionRow();
                Permission_J07VoucherEdit.Permission = "J07VoucherEdit";
                // J07VoucherEdit starts a run of five permissions, up to J11AccountSummary, whose
                // group is SystemData.
                Permission_J07VoucherEdit.PermissionGroup = "SystemData";
                Permission_J07VoucherEdit.Description = "修改和删除凭证";
                Buffer.Permission.AddPermissionRow(Permission_J07VoucherEdit);
                Patch0312DataSet.PermissionRow Permission_J08NetAssetBalance = Buffer.Permission.NewPermissionRow();
                Permission_J08NetAssetBalance.Permission = "J08NetAssetBalance";
                Permission_J08NetAssetBalance.PermissionGroup = "SystemData";
                Permission_J08NetAssetBalance.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J08NetAssetBalance);
                Patch0312DataSet.PermissionRow Permission_J09IncomeStatement = Buffer.Permission.NewPermissionRow();
                Permission_J09IncomeStatement.Permission = "J09IncomeStatement";
                Permission_J09IncomeStatement.PermissionGroup = "SystemData";
                Permission_J09IncomeStatement.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J09IncomeStatement);
                Patch0312DataSet.PermissionRow Permission_J10SourceSupplySheet = Buffer.Permission.NewPermissionRow();
                Permission_J10SourceSupplySheet.Permission = "J10SourceSupplySheet";
                Permission_J10SourceSupplySheet.PermissionGroup = "SystemData";
                Permission_J10SourceSupplySheet.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J10SourceSupplySheet);
                Patch0312DataSet.PermissionRow Permission_J11AccountSummary = Buffer.Permission.NewPermissionRow();
                Permission_J11AccountSummary.Permission = "J11AccountSummary";
                Permission_J11AccountSummary.PermissionGroup = "SystemData";
                Permission_J11AccountSummary.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J11AccountSummary);
                Patch0312DataSet.PermissionRow Permission_J12Money = Buffer.Permission.NewPermissionRow();
                Permission_J12Money.Permission = "J12Money";
                // The group stored for this row is the J10 key on this line. Both J12Money and
                // J13And08 are linked to J10 this way; the row variable's name plays no part in
                // the link.
                Permission_J12Money.PermissionGroup = "J10来源供应物资表";
                Permission_J12Money.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J12Money);
                Patch0312DataSet.PermissionRow Permission_J13And08 = Buffer.Permission.NewPermissionRow();
                Permission_J13And08.Permission = "J13And08";
                Permission_J13And08.PermissionGroup = "J10来源供应物资表";
                Permission_J13And08.Description = "打印、查询";
                Buffer.Permission.AddPermissionRow(Permission_J13And08);
                Patch0312DataSet.PermissionRow Permission_J14DayZeroPoint = Buffer.Permission.NewPermissionRow();
                Permission_J14DayZeroPoint.Permission = "J14DayZeroPoint";
                // J14DayZeroPoint and SJ15SJ16 are the two permissions stored under the J11 group
                // key.
                Permission_J14DayZeroPoint.PermissionGroup = "J11账目检查";
                Permission_J14DayZeroPoint.Description = "打印、查询各个账簿未结账凭证的日期";
                Buffer.Permission.AddPermissionRow(Permission_J14DayZeroPoint);
                Patch0312DataSet.PermissionRow Permission_SJ15SJ16 = Buffer.Permission.NewPermissionRow();
                Permission_SJ15SJ16.Permission = "SJ15SJ16";
                Permission_SJ15SJ16.PermissionGroup = "J11账目检查";
                Permission_SJ15SJ16.Description = "缺录数据统计";
                Buffer.Permission.AddPermissionRow(Permission_SJ15SJ16);
                Patch0312DataSet.PermissionRow Permission_J12MoneyGroup = Buffer.Permission.NewPermissionRow();
                // This permission key is the same text as a group key. The two live in separate
                // tables, and the admin grant for this row names it as a permission.
                Permission_J12MoneyGroup.Permission = "J12资金比较";
                Permission_J12MoneyGroup.PermissionGroup = "J12资金比较";
                // This description text equals the J18JdsCp group's description. Rows are linked
                // only by keys, so equal descriptions do not join the two rows.
                Permission_J12MoneyGroup.Description = "记单式查询";
                Buffer.Permission.AddPermissionRow(Permission_J12MoneyGroup);
                Patch0312DataSet.PermissionRow Permission_J17JdssbPermission = Buffer.Permission.NewPermissionRow();
                // Here J17Jdssb is a permission key, placed in group J18JdsCp. The group with the
                // key J17Jdssb holds other permissions, NaturearealPre and CompanyCharacterPre.
                Permission_J17JdssbPermission.Permission = "J17Jdssb";
                Permission_J17JdssbPermission.PermissionGroup = "J18JdsCp";
                Permission_J17JdssbPermission.Description = "记单式报表";
                Buffer.Permission.AddPermissionRow(Permission_J17JdssbPermission);
                Patch0312DataSet.PermissionRow PermissionList_MoneyPre = Buffer.Permission.NewPermissionRow();
                PermissionList_MoneyPre.Permission = "MoneyPre";
                PermissionList_MoneyPre.PermissionGroup = "J18JdsCp";
                PermissionList_MoneyPre.Description = "资金凭证";
                Buffer.Permission.AddPermissionRow(PermissionList_MoneyPre);
                Patch0312DataSet.PermissionRow PermissionList_NaturearealPre = Buffer.Permission.NewPermissionRow();
                PermissionList_NaturearealPre.Permission = "NaturearealPre";
                // The group named here is the J17Jdssb group key, not the J17Jdssb permission two
                // rows above. The same text resolves differently depending on which table it is
                // looked up in.
                PermissionList_NaturearealPre.PermissionGroup = "J17Jdssb";
                PermissionList_NaturearealPre.Description = "自然区划";
                Buffer.Permission.AddPermissionRow(PermissionList_NaturearealPre);
                Patch0312DataSet.PermissionRow PermissionList_CompanyCharacterPre = Buffer.Permission.NewPermissionRow();
                PermissionList_CompanyCharacterPre.Permission = "CompanyCharacterPre";
                PermissionList_CompanyCharacterPre.PermissionGroup = "J17Jdssb";
                PermissionList_CompanyCharacterPre.Description = "单位性质";
                Buffer.Permission.AddPermissionRow(PermissionList_CompanyCharacterPre);
                Patch0312DataSet.PermissionRow PermissionList_CompanyTypePre = Buffer.Permission.NewPermissionRow();
                PermissionList_CompanyTypePre.Permission = "CompanyTypePre";
                // CompanyTypePre and FundSourcePre are the two permissions stored under this
                // Chinese group key.
                PermissionList_CompanyTypePre.PermissionGroup = "资金凭证";
                PermissionList_CompanyTypePre.Description = "单位类型";
                Buffer.Permission.AddPermissionRow(PermissionList_CompanyTypePre);
                Patch0312DataSet.PermissionRow PermissionList_FundSourcePre = Buffer.Permission.NewPermissionRow();
                PermissionList_FundSourcePre.Permission = "FundSourcePre";
                PermissionList_FundSourcePre.PermissionGroup = "资金凭证";
                PermissionList_FundSourcePre.Description = "资金渠道";
                Buffer.Permission.AddPermissionRow(PermissionList_FundSourcePre);
                Patch0312DataSet.PermissionRow PermissionList_FundBigTypePre = Buffer.Permission.NewPermissionRow();
                PermissionList_FundBigTypePre.Permission = "FundBigTypePre";
                // FundBigTypePre and FundMediumTypePre go under this group, whose key and
                // description are the same text.
                PermissionList_FundBigTypePre.PermissionGroup = "账簿设置";
                PermissionList_FundBigTypePre.Description = "资金大类";
                Buffer.Permission.AddPermissionRow(PermissionList_FundBigTypePre);
                Patch0312DataSet.PermissionRow PermissionList_FundMediumTypePre = Buffer.Permission.NewPermissionRow();
                PermissionList_FundMediumTypePre.Permission = "FundMediumTypePre";
                PermissionList_FundMediumTypePre.PermissionGroup = "账簿设置";
                PermissionList_FundMediumTypePre.Description = "资金中类";
                Buffer.Permission.AddPermissionRow(PermissionList_FundMediumTypePre);
                Patch0312DataSet.PermissionRow PermissionList_FundTypePre = Buffer.Permission.NewPermissionRow();
                PermissionList_FundTypePre.Permission = "FundTypePre";
                // FundTypePre and FundTransactPre are linked to the J01 group by its full key,
                // prefix included.
                PermissionList_FundTypePre.PermissionGroup = "J01会计科目";
                PermissionList_FundTypePre.Description = "资金类型";
                Buffer.Permission.AddPermissionRow(PermissionList_FundTypePre);
                Patch0312DataSet.PermissionRow PermissionList_FundTransactPre = Buffer.Permission.NewPermissionRow();
                PermissionList_FundTransactPre.Permission = "FundTransactPre";
                PermissionList_FundTransactPre.PermissionGroup = "J01会计科目";
                PermissionList_FundTransactPre.Description = "资金业务";
                Buffer.Permission.AddPermissionRow(PermissionList_FundTransactPre);
                Patch0312DataSet.PermissionRow PermissionList_FundFlowPre = Buffer.Permission.NewPermissionRow();
                PermissionList_FundFlowPre.Permission = "FundFlowPre";
                // FundFlowPre and FunctionClassPre are the two permissions under the J03 group
                // key.
                PermissionList_FundFlowPre.PermissionGroup = "J03科目明细账";
                PermissionList_FundFlowPre.Description = "资金往来";
                Buffer.Permission.AddPermissionRow(PermissionList_FundFlowPre);
                Patch0312DataSet.PermissionRow PermissionList_FunctionClassPre = Buffer.Permission.NewPermissionRow();
                PermissionList_FunctionClassPre.Permission = "FunctionClassPre";
                PermissionList_FunctionClassPre.PermissionGroup = "J03科目明细账";
                PermissionList_FunctionClassPre.Description = "功能分类";
                Buffer.Permission.AddPermissionRow(PermissionList_FunctionClassPre);
                Patch0312DataSet.PermissionRow PermissionList_ForB = Buffer.Permission.NewPermissionRow();
                // FunctionClassPermissionForB, ForF, ForL and ForJ differ only in their last
                // letter. A typo in that letter here or in the matching grant would create a
                // permission key that no grant names.
                PermissionList_ForB.Permission = "FunctionClassPermissionForB";
                PermissionList_ForB.PermissionGroup = "J04科目试算平衡";
                // This description begins like a group prefix but is only description text. No row
                // is linked through it.
                PermissionList_ForB.Description = "J18账号";
                Buffer.Permission.AddPermissionRow(PermissionList_ForB);
                Patch0312DataSet.PermissionRow PermissionList_ForF = Buffer.Permission.NewPermissionRow();
                PermissionList_ForF.Permission = "FunctionClassPermissionForF";
                PermissionList_ForF.PermissionGroup = "J04科目试算平衡";
                PermissionList_ForF.Description = "级次";
                Buffer.Permission.AddPermissionRow(PermissionList_ForF);
                Patch0312DataSet.PermissionRow PermissionList_ForL = Buffer.Permission.NewPermissionRow();
                // The stored key is "FunctionClassPermissionForL" whatever the variable is called,
                // and the matching admin grant uses that same string.
                PermissionList_ForL.Permission = "FunctionClassPermissionForL";
                // ForL and ForJ are the two permissions stored under the J05 group key.
                PermissionList_ForL.PermissionGroup = "J05总账";
                PermissionList_ForL.Description = "账标识";
                Buffer.Permission.AddPermissionRow(PermissionList_ForL);
                Patch0312DataSet.PermissionRow PermissionList_ForJ = Buffer.Permission.NewPermissionRow();
                PermissionList_ForJ.Permission = "FunctionClassPermissionForJ";
                PermissionList_ForJ.PermissionGroup = "J05总账";
                PermissionList_ForJ.Description = "数据移动";
                Buffer.Permission.AddPermissionRow(PermissionList_ForJ);
                Patch0312DataSet.PermissionRow PermissionList_J06VoucherAddPre = Buffer.Permission.NewPermissionRow();
                PermissionList_J06VoucherAddPre.Permission = "J06VoucherAddPre";
                // The Pre and Pre2 suffixes make distinct keys. Each numbered group from J06 to
                // J08 gets such a pair with identical group and description, so the key is the
                // only difference between the two rows of a pair.
                PermissionList_J06VoucherAddPre.PermissionGroup = "J06录入凭证";
                PermissionList_J06VoucherAddPre.Description = "录入凭证";
                Buffer.Permission.AddPermissionRow(PermissionList_J06VoucherAddPre);
                Patch0312DataSet.PermissionRow PermissionList_J06VoucherAddPre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J06VoucherAddPre2.Permission = "J06VoucherAddPre2";
                PermissionList_J06VoucherAddPre2.PermissionGroup = "J06录入凭证";
                PermissionList_J06VoucherAddPre2.Description = "录入凭证";
                Buffer.Permission.AddPermissionRow(PermissionList_J06VoucherAddPre2);
                Patch0312DataSet.PermissionRow PermissionList_J07VoucherEditPre = Buffer.Permission.NewPermissionRow();
                PermissionList_J07VoucherEditPre.Permission = "J07VoucherEditPre";
                PermissionList_J07VoucherEditPre.PermissionGroup = "J07修改凭证";
                PermissionList_J07VoucherEditPre.Description = "修改凭证";
                Buffer.Permission.AddPermissionRow(PermissionList_J07VoucherEditPre);
                Patch0312DataSet.PermissionRow PermissionList_J07VoucherEditPre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J07VoucherEditPre2.Permission = "J07VoucherEditPre2";
                PermissionList_J07VoucherEditPre2.PermissionGroup = "J07修改凭证";
                PermissionList_J07VoucherEditPre2.Description = "修改凭证";
                Buffer.Permission.AddPermissionRow(PermissionList_J07VoucherEditPre2);
                Patch0312DataSet.PermissionRow PermissionList_J08NetAssetBalancePre = Buffer.Permission.NewPermissionRow();
                PermissionList_J08NetAssetBalancePre.Permission = "J08NetAssetBalancePre";
                PermissionList_J08NetAssetBalancePre.PermissionGroup = "J08资产负债净财产变动";
                PermissionList_J08NetAssetBalancePre.Description = "资产负债净财产变动";
                Buffer.Permission.AddPermissionRow(PermissionList_J08NetAssetBalancePre);
                Patch0312DataSet.PermissionRow PermissionList_J08NetAssetBalancePre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J08NetAssetBalancePre2.Permission = "J08NetAssetBalancePre2";
                PermissionList_J08NetAssetBalancePre2.PermissionGroup = "J08资产负债净财产变动";
                PermissionList_J08NetAssetBalancePre2.Description = "资产负债净财产变动";
                Buffer.Permission.AddPermissionRow(PermissionList_J08NetAssetBalancePre2);
                Patch0312DataSet.PermissionRow PermissionList_J02SubjectBalancePre = Buffer.Permission.NewPermissionRow();
                PermissionList_J02SubjectBalancePre.Permission = "J02SubjectBalancePre";
                // J02 is one of five groups that end up with three suffixed permissions. Pre and
                // Pre2 are added here, and Pre3 follows after all the Pre2 rows.
                PermissionList_J02SubjectBalancePre.PermissionGroup = "J02科目余额表";
                PermissionList_J02SubjectBalancePre.Description = "科目余额表";
                Buffer.Permission.AddPermissionRow(PermissionList_J02SubjectBalancePre);
                Patch0312DataSet.PermissionRow PermissionList_J02SubjectBalancePre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J02SubjectBalancePre2.Permission = "J02SubjectBalancePre2";
                PermissionList_J02SubjectBalancePre2.PermissionGroup = "J02科目余额表";
                PermissionList_J02SubjectBalancePre2.Description = "科目余额表";
                Buffer.Permission.AddPermissionRow(PermissionList_J02SubjectBalancePre2);
                Patch0312DataSet.PermissionRow PermissionList_J13And08Pre = Buffer.Permission.NewPermissionRow();
                PermissionList_J13And08Pre.Permission = "J13And08Pre";
                PermissionList_J13And08Pre.PermissionGroup = "J13资产负债和08";
                PermissionList_J13And08Pre.Description = "资产负债和08表";
                Buffer.Permission.AddPermissionRow(PermissionList_J13And08Pre);
                Patch0312DataSet.PermissionRow PermissionList_J13And08Pre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J13And08Pre2.Permission = "J13And08Pre2";
                PermissionList_J13And08Pre2.PermissionGroup = "J13资产负债和08";
                PermissionList_J13And08Pre2.Description = "资产负债和08表";
                Buffer.Permission.AddPermissionRow(PermissionList_J13And08Pre2);
                Patch0312DataSet.PermissionRow PermissionList_J14DayZeroPointPre = Buffer.Permission.NewPermissionRow();
                PermissionList_J14DayZeroPointPre.Permission = "J14DayZeroPointPre";
                PermissionList_J14DayZeroPointPre.PermissionGroup = "J14日终零点";
                PermissionList_J14DayZeroPointPre.Description = "日终零点";
                Buffer.Permission.AddPermissionRow(PermissionList_J14DayZeroPointPre);
                Patch0312DataSet.PermissionRow PermissionList_J14DayZeroPointPre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J14DayZeroPointPre2.Permission = "J14DayZeroPointPre2";
                PermissionList_J14DayZeroPointPre2.PermissionGroup = "J14日终零点";
                PermissionList_J14DayZeroPointPre2.Description = "日终零点";
                Buffer.Permission.AddPermissionRow(PermissionList_J14DayZeroPointPre2);
                Patch0312DataSet.PermissionRow PermissionList_SJ15SJ16Pre = Buffer.Permission.NewPermissionRow();
                PermissionList_SJ15SJ16Pre.Permission = "SJ15SJ16Pre";
                // The group named here is SJ15SJ16, the group key with the same text as the
                // Permission key SJ15SJ16 added earlier, which sits in the J11 group.
                PermissionList_SJ15SJ16Pre.PermissionGroup = "SJ15SJ16";
                PermissionList_SJ15SJ16Pre.Description = "缺录数据统计";
                Buffer.Permission.AddPermissionRow(PermissionList_SJ15SJ16Pre);
                Patch0312DataSet.PermissionRow PermissionList_SJ15SJ16Pre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_SJ15SJ16Pre2.Permission = "SJ15SJ16Pre2";
                PermissionList_SJ15SJ16Pre2.PermissionGroup = "SJ15SJ16";
                PermissionList_SJ15SJ16Pre2.Description = "缺录数据统计";
                Buffer.Permission.AddPermissionRow(PermissionList_SJ15SJ16Pre2);
                Patch0312DataSet.PermissionRow PermissionList_J09IncomeStatementPre = Buffer.Permission.NewPermissionRow();
                PermissionList_J09IncomeStatementPre.Permission = "J09IncomeStatementPre";
                // J09IncomeStatementPre and Pre2 are added here and Pre3 comes later. All three
                // point to the same group key.
                PermissionList_J09IncomeStatementPre.PermissionGroup = "J09收入支出表";
                PermissionList_J09IncomeStatementPre.Description = "收入支出表";
                Buffer.Permission.AddPermissionRow(PermissionList_J09IncomeStatementPre);
                Patch0312DataSet.PermissionRow PermissionList_J09IncomeStatementPre2 = Buffer.Permission.NewPermissionRow();
                PermissionList_J09IncomeStatementPre2.Permission = "J09IncomeStatementPre2";
                PermissionList_J09IncomeStatementPre2.PermissionGroup = "J09收入支出表";
                PermissionList_J09IncomeStatementPre2.Description = "收入支出表";
                Buffer.Permission.AddPermissionRow(PermissionList_J09IncomeStatementPre2);
                Patch0312DataSet.PermissionRow PermissionList_J02SubjectBalancePre3 = Buffer.Permission.NewPermissionRow();
                // The Pre3 rows for J02, J13, J14, SJ15SJ16 and J09 are added after all of the
                // Pre2 rows, so they are inserted last, but each one still names its own group.
                PermissionList_J02SubjectBalancePre3.Permission = "J02SubjectBalancePre3";
                PermissionList_J02SubjectBalancePre3.PermissionGroup = "J02科目余额表";
                PermissionList_J02SubjectBalancePre3.Description = "科目余额表";
                Buffer.Permission.AddPermissionRow(PermissionList_J02SubjectBalancePre3);
                Patch0312DataSet.PermissionRow PermissionList_J13And08Pre3 = Buffer.Permission.NewPermissionRow();
                PermissionList_J13And08Pre3.Permission = "J13And08Pre3";
                PermissionList_J13And08Pre3.PermissionGroup = "J13资产负债和08";
                PermissionList_J13And08Pre3.Description = "资产负债和08表";
                Buffer.Permission.AddPermissionRow(PermissionList_J13And08Pre3);
                Patch0312DataSet.PermissionRow PermissionList_J14DayZeroPointPre3 = Buffer.Permission.NewPermissionRow();
                PermissionList_J14DayZeroPointPre3.Permission = "J14DayZeroPointPre3";
                PermissionList_J14DayZeroPointPre3.PermissionGroup = "J14日终零点";
                PermissionList_J14DayZeroPointPre3.Description = "日终零点";
                Buffer.Permission.AddPermissionRow(PermissionList_J14DayZeroPointPre3);
                Patch0312DataSet.PermissionRow PermissionList_SJ15SJ16Pre3 = Buffer.Permission.NewPermissionRow();
                PermissionList_SJ15SJ16Pre3.Permission = "SJ15SJ16Pre3";
                PermissionList_SJ15SJ16Pre3.PermissionGroup = "SJ15SJ16";
                PermissionList_SJ15SJ16Pre3.Description = "缺录数据统计";
                Buffer.Permission.AddPermissionRow(PermissionList_SJ15SJ16Pre3);
                Patch0312DataSet.PermissionRow PermissionList_J09IncomeStatementPre3 = Buffer.Permission.NewPermissionRow();
                PermissionList_J09IncomeStatementPre3.Permission = "J09IncomeStatementPre3";
                PermissionList_J09IncomeStatementPre3.PermissionGroup = "J09收入支出表";
                PermissionList_J09IncomeStatementPre3.Description = "收入支出表";
                // This is the 54th and last permission. Its grant is likewise the last of the
                // grants below.
                Buffer.Permission.AddPermissionRow(PermissionList_J09IncomeStatementPre3);


                // Grants link the admin group to permissions by key. There is one grant per
                // Permission row above, in the same order, 54 of each. A permission added without
                // a matching grant here is not given to admin by this patch.
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_S01 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                // The UserGroup text has to equal the admin group key exactly. Each Permission
                // value has to equal a permission key added above. All 54 Permission values in the
                // grants differ, so no (admin, permission) pair repeats.
                UserGroupPermission_admin_Permission_S01.UserGroup = "admin";
                // Grants are matched to permissions by text alone. Because this grant names
                // AccountBook, admin holds the permission whose key is AccountBook, whatever group
                // that permission belongs to.
                UserGroupPermission_admin_Permission_S01.Permission = "AccountBook";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_S01);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J01 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J01.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J01.Permission = "J01AccountTitle";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J01);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J02SubjectBalance = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J02SubjectBalance.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J02SubjectBalance.Permission = "J02SubjectBalance";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J02SubjectBalance);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J03SubjectLedger = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J03SubjectLedger.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J03SubjectLedger.Permission = "J03SubjectLedger";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J03SubjectLedger);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J04TrialBalance = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J04TrialBalance.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J04TrialBalance.Permission = "J04TrialBalance";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J04TrialBalance);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J05GeneralLedger = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J05GeneralLedger.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J05GeneralLedger.Permission = "J05GeneralLedger";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J05GeneralLedger);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J06VoucherAdd = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J06VoucherAdd.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J06VoucherAdd.Permission = "J06VoucherAdd";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J06VoucherAdd);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J07VoucherEdit = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J07VoucherEdit.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J07VoucherEdit.Permission = "J07VoucherEdit";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J07VoucherEdit);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J08NetAssetBalance = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J08NetAssetBalance.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J08NetAssetBalance.Permission = "J08NetAssetBalance";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J08NetAssetBalance);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J09IncomeStatement = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J09IncomeStatement.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J09IncomeStatement.Permission = "J09IncomeStatement";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J09IncomeStatement);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J10SourceSupplySheet = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J10SourceSupplySheet.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J10SourceSupplySheet.Permission = "J10SourceSupplySheet";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J10SourceSupplySheet);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J11AccountSummary = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J11AccountSummary.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J11AccountSummary.Permission = "J11AccountSummary";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J11AccountSummary);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J12Money = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J12Money.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J12Money.Permission = "J12Money";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J12Money);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J13And08 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J13And08.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J13And08.Permission = "J13And08";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J13And08);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J14DayZeroPoint = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J14DayZeroPoint.UserGroup = "admin";
                UserGroupPermission_admin_Permission_J14DayZeroPoint.Permission = "J14DayZeroPoint";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J14DayZeroPoint);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_SJ15SJ16Permission = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_SJ15SJ16Permission.UserGroup = "admin";
                // This grant names SJ15SJ16 as a permission key, the one placed in the J11 group.
                // The group of the same name is not granted as a whole.
                UserGroupPermission_admin_Permission_SJ15SJ16Permission.Permission = "SJ15SJ16";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_SJ15SJ16Permission);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J12MoneyGroup = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J12MoneyGroup.UserGroup = "admin";
                // This text exists as both a Permission key and a PermissionGroup key. Here it is
                // stored in the Permission column, so it refers to the permission.
                UserGroupPermission_admin_Permission_J12MoneyGroup.Permission = "J12资金比较";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J12MoneyGroup);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_Permission_J17JdssbPermission = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_Permission_J17JdssbPermission.UserGroup = "admin";
                // The permission J17Jdssb is granted here. Members of the J17Jdssb group, such as
                // NaturearealPre, get their own grants further down.
                UserGroupPermission_admin_Permission_J17JdssbPermission.Permission = "J17Jdssb";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_Permission_J17JdssbPermission);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_MoneyPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_MoneyPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_MoneyPre.Permission = "MoneyPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_MoneyPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_NaturearealPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_NaturearealPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_NaturearealPre.Permission = "NaturearealPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_NaturearealPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_CompanyCharacterPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_CompanyCharacterPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_CompanyCharacterPre.Permission = "CompanyCharacterPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_CompanyCharacterPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_CompanyTypePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_CompanyTypePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_CompanyTypePre.Permission = "CompanyTypePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_CompanyTypePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FundSourcePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FundSourcePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FundSourcePre.Permission = "FundSourcePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FundSourcePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FundBigTypePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FundBigTypePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FundBigTypePre.Permission = "FundBigTypePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FundBigTypePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FundMediumTypePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FundMediumTypePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FundMediumTypePre.Permission = "FundMediumTypePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FundMediumTypePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FundTypePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FundTypePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FundTypePre.Permission = "FundTypePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FundTypePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FundTransactPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FundTransactPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FundTransactPre.Permission = "FundTransactPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FundTransactPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FundFlowPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FundFlowPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FundFlowPre.Permission = "FundFlowPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FundFlowPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_FunctionClassPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_FunctionClassPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_FunctionClassPre.Permission = "FunctionClassPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_FunctionClassPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_ForB = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_ForB.UserGroup = "admin";
                // This is the first of four grants for the ForB, ForF, ForL and ForJ permissions.
                // Each repeats its key letter for letter.
                UserGroupPermission_admin_PermissionList_ForB.Permission = "FunctionClassPermissionForB";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_ForB);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_ForF = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_ForF.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_ForF.Permission = "FunctionClassPermissionForF";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_ForF);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_ForL = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_ForL.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_ForL.Permission = "FunctionClassPermissionForL";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_ForL);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_ForJ = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_ForJ.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_ForJ.Permission = "FunctionClassPermissionForJ";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_ForJ);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J06VoucherAddPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J06VoucherAddPre.UserGroup = "admin";
                // For each pair of suffixed permissions, both keys are granted one after the
                // other: Pre here and Pre2 in the next row.
                UserGroupPermission_admin_PermissionList_J06VoucherAddPre.Permission = "J06VoucherAddPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J06VoucherAddPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J06VoucherAddPre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J06VoucherAddPre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J06VoucherAddPre2.Permission = "J06VoucherAddPre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J06VoucherAddPre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J07VoucherEditPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J07VoucherEditPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J07VoucherEditPre.Permission = "J07VoucherEditPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J07VoucherEditPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J07VoucherEditPre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J07VoucherEditPre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J07VoucherEditPre2.Permission = "J07VoucherEditPre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J07VoucherEditPre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre.Permission = "J08NetAssetBalancePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre2.Permission = "J08NetAssetBalancePre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J08NetAssetBalancePre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J02SubjectBalancePre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J02SubjectBalancePre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J02SubjectBalancePre.Permission = "J02SubjectBalancePre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J02SubjectBalancePre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J02SubjectBalancePre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J02SubjectBalancePre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J02SubjectBalancePre2.Permission = "J02SubjectBalancePre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J02SubjectBalancePre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J13And08Pre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J13And08Pre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J13And08Pre.Permission = "J13And08Pre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J13And08Pre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J13And08Pre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J13And08Pre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J13And08Pre2.Permission = "J13And08Pre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J13And08Pre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J14DayZeroPointPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J14DayZeroPointPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J14DayZeroPointPre.Permission = "J14DayZeroPointPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J14DayZeroPointPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J14DayZeroPointPre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J14DayZeroPointPre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J14DayZeroPointPre2.Permission = "J14DayZeroPointPre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J14DayZeroPointPre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_SJ15SJ16Pre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_SJ15SJ16Pre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_SJ15SJ16Pre.Permission = "SJ15SJ16Pre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_SJ15SJ16Pre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_SJ15SJ16Pre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_SJ15SJ16Pre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_SJ15SJ16Pre2.Permission = "SJ15SJ16Pre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_SJ15SJ16Pre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J09IncomeStatementPre = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J09IncomeStatementPre.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J09IncomeStatementPre.Permission = "J09IncomeStatementPre";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J09IncomeStatementPre);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J09IncomeStatementPre2 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J09IncomeStatementPre2.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J09IncomeStatementPre2.Permission = "J09IncomeStatementPre2";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J09IncomeStatementPre2);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J02SubjectBalancePre3 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J02SubjectBalancePre3.UserGroup = "admin";
                // The Pre3 grants come last, in the same order as the Pre3 permission rows: J02,
                // J13, J14, SJ15SJ16, J09.
                UserGroupPermission_admin_PermissionList_J02SubjectBalancePre3.Permission = "J02SubjectBalancePre3";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J02SubjectBalancePre3);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J13And08Pre3 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J13And08Pre3.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J13And08Pre3.Permission = "J13And08Pre3";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J13And08Pre3);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J14DayZeroPointPre3 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J14DayZeroPointPre3.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J14DayZeroPointPre3.Permission = "J14DayZeroPointPre3";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J14DayZeroPointPre3);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_SJ15SJ16Pre3 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_SJ15SJ16Pre3.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_SJ15SJ16Pre3.Permission = "SJ15SJ16Pre3";
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_SJ15SJ16Pre3);
                Patch0312DataSet.UserGroupPermissionRow UserGroupPermission_admin_PermissionList_J09IncomeStatementPre3 = Buffer.UserGroupPermission.NewUserGroupPermissionRow();
                UserGroupPermission_admin_PermissionList_J09IncomeStatementPre3.UserGroup = "admin";
                UserGroupPermission_admin_PermissionList_J09IncomeStatementPre3.Permission = "J09IncomeStatementPre3";
                // This is grant 54, matching the 54th permission. After it, admin holds every
                // permission this patch creates.
                Buffer.UserGroupPermission.AddUserGroupPermissionRow(UserGroupPermission_admin_PermissionList_J09IncomeStatementPre3);



                /*
                 * 4、重置全部用户到新的admin组
                 */
                for (int i = 0; i < Buffer.Users.Rows.Count; i++)
                {
                    // Every user ends up in admin, whatever value the merged row held. An empty
                    // Users table leaves the loop with nothing to do. The assignment marks each
                    // row Modified, and AcceptChanges below clears that state.
                    Buffer.Users[i].UserGroup = "admin";
                }

                /*
                 * 新版本默认提交，确保新版本的数据源在迁移之前处于提交状态
                 */
                Buffer.AcceptChanges();

                // Every row has to reach the adapters in the Added state, because the target is
                // the template copy, which holds none of these rows yet. Update skips Unchanged
                // rows, and it would send a Modified row as an UPDATE that matches nothing. The
                // AcceptChanges call just above turns merged, modified and newly created rows
                // alike into Unchanged, and SetAdded then turns all of them into Added, so the two
                // calls must stay in this order. Example: a user row is loaded Unchanged and
                // becomes Modified when given the admin group. AcceptChanges makes it Unchanged,
                // it leaves here as Added, and it is written as an INSERT.
                SetAdded(Buffer);
                // Runs after SetAdded, and both branches leave the row Added. A merged row already
                // is Added, and changing a value of an Added row keeps that state; a new row
                // enters the table as Added. TradeDayEnd is therefore always inserted with this
                // value.
                Patch0312DataSet.PublicInformationRow row = Buffer.PublicInformation.FindByPublicInformationID("TradeDayEnd");
                // The typed FindBy lookup searches the merged settings by their key. It returns
                // null when the source held no TradeDayEnd row, and the else branch then creates
                // one.
                if (row != null)
                {
                    // The value is stored as text in the form year-month-day hour:minute:second,
                    // here the final second, 23:59:59, of the given day; anything that reads it
                    // has to parse that form.
                    Buffer.PublicInformation.FindByPublicInformationID("TradeDayEnd").PublicInformationValue = "2016-12-31 23:59:59";
                }
                else
                {
                    // The new row is detached until the Add call below. It enters the table, and
                    // becomes Added, only once its ID and value are set.
                    Patch0312DataSet.PublicInformationRow DetailRow = Buffer.PublicInformation.NewPublicInformationRow();
                    DetailRow.PublicInformationID = "TradeDayEnd";
                    // Both branches write the same literal, so the stored value does not depend on
                    // what the source file held.
                    DetailRow.PublicInformationValue = "2016-12-31 23:59:59";
                    Buffer.PublicInformation.AddPublicInformationRow(DetailRow);
                }

            }
            catch (Exception Exp)
            {
                // An exception from the merge or from building the rows ends the method here,
                // before the copy is opened. The copy stays untouched on disk, and the source has
                // only been read.
                throw Exp;
            }
            finally
            {
                // The 3.01 set is released on success and failure alike; only the 3.12 set is used
                // from here on.
                Patch0301EntityBuffer.Dispose();
            }


            /*
             * 将升级版本表架构保存到新数据库
             */
            System.Data.OleDb.OleDbConnection ConnPublicData = new System.Data.OleDb.OleDbConnection(
                string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0}", PublicDataFile));
            // Same setup as for the old file, plus adapters for UserGroup, UserGroupPermission,
            // Permission and PermissionGroup, the four tables the 3.01 load has no adapters for.
            Patch0312DataSetTableAdapters.TableAdapterManager DLPatch0312EntityBufferAdapter = new DatabaseUpdater.Patch0312.Patch0312DataSetTableAdapters.TableAdapterManager();

            // Twenty-three adapters are created for the 3.12 set. Their insert commands follow the
            // 3.12 tables, so rows are written in the new layout rather than the 3.01 one.
            DLPatch0312EntityBufferAdapter.AccountsTableAdapter = new Patch0312DataSetTableAdapters.AccountsTableAdapter();//C
            DLPatch0312EntityBufferAdapter.VoucherTableAdapter = new Patch0312DataSetTableAdapters.VoucherTableAdapter();//C
            DLPatch0312EntityBufferAdapter.AccountTypeTableAdapter = new Patch0312DataSetTableAdapters.AccountTypeTableAdapter();//C
            DLPatch0312EntityBufferAdapter.ActionDetailTypeTableAdapter = new Patch0312DataSetTableAdapters.ActionDetailTypeTableAdapter();//C
            DLPatch0312EntityBufferAdapter.ActionPathTableAdapter = new Patch0312DataSetTableAdapters.ActionPathTableAdapter();//C
            DLPatch0312EntityBufferAdapter.ActionTypeTableAdapter = new Patch0312DataSetTableAdapters.ActionTypeTableAdapter();//C
            DLPatch0312EntityBufferAdapter.CustomerClassTableAdapter = new Patch0312DataSetTableAdapters.CustomerClassTableAdapter();//C
            DLPatch0312EntityBufferAdapter.CustomersTableAdapter = new Patch0312DataSetTableAdapters.CustomersTableAdapter();//C
            DLPatch0312EntityBufferAdapter.EmployeesTableAdapter = new Patch0312DataSetTableAdapters.EmployeesTableAdapter();//C
            DLPatch0312EntityBufferAdapter.ItemTableAdapter = new Patch0312DataSetTableAdapters.ItemTableAdapter();//C
            DLPatch0312EntityBufferAdapter.ProductClassTableAdapter = new Patch0312DataSetTableAdapters.ProductClassTableAdapter();//C
            DLPatch0312EntityBufferAdapter.PublicInformationTableAdapter = new Patch0312DataSetTableAdapters.PublicInformationTableAdapter();//C
            DLPatch0312EntityBufferAdapter.ReportsTableAdapter = new Patch0312DataSetTableAdapters.ReportsTableAdapter();//C
            DLPatch0312EntityBufferAdapter.TransactTableAdapter = new Patch0312DataSetTableAdapters.TransactTableAdapter();//C
            DLPatch0312EntityBufferAdapter.TransactItemTableAdapter = new Patch0312DataSetTableAdapters.TransactItemTableAdapter();//C
            DLPatch0312EntityBufferAdapter.TransactPaymentTableAdapter = new Patch0312DataSetTableAdapters.TransactPaymentTableAdapter();//C
            DLPatch0312EntityBufferAdapter.TransferMoneyTableAdapter = new Patch0312DataSetTableAdapters.TransferMoneyTableAdapter();//C
            DLPatch0312EntityBufferAdapter.UnitTableAdapter = new Patch0312DataSetTableAdapters.UnitTableAdapter();//C
            DLPatch0312EntityBufferAdapter.UsersTableAdapter = new Patch0312DataSetTableAdapters.UsersTableAdapter();//C
            // The UserGroup adapter and the three after it have no counterpart among the 3.01
            // adapters; their rows exist only because this method created them.
            DLPatch0312EntityBufferAdapter.UserGroupTableAdapter = new Patch0312DataSetTableAdapters.UserGroupTableAdapter();//C
            DLPatch0312EntityBufferAdapter.UserGroupPermissionTableAdapter = new Patch0312DataSetTableAdapters.UserGroupPermissionTableAdapter();//C
            // The order in which these adapters are created has no effect on the write order. The
            // write order is set by the sequence of Update calls further down.
            DLPatch0312EntityBufferAdapter.PermissionTableAdapter = new Patch0312DataSetTableAdapters.PermissionTableAdapter();//C
            DLPatch0312EntityBufferAdapter.PermissionGroupTableAdapter = new Patch0312DataSetTableAdapters.PermissionGroupTableAdapter();//C

            // All adapters write through this one connection, which must be the same connection
            // the transaction is begun on.
            DLPatch0312EntityBufferAdapter.Connection = ConnPublicData;//C
            // Every adapter is bound to the copy's connection and none to ConnEz3, so no write
            // from this point on reaches the source file.
            DLPatch0312EntityBufferAdapter.AccountsTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.VoucherTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.AccountTypeTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.ActionDetailTypeTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.ActionPathTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.ActionTypeTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.CustomerClassTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.CustomersTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.EmployeesTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.ItemTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.ProductClassTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.PublicInformationTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.ReportsTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.TransactTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.TransactItemTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.TransactPaymentTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.TransferMoneyTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.UnitTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.UsersTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.UserGroupTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.UserGroupPermissionTableAdapter.Connection = ConnPublicData;//C
            DLPatch0312EntityBufferAdapter.PermissionTableAdapter.Connection = ConnPublicData;//C
            // The last of 23 bindings. Every adapter that gets an Update call below has been bound
            // to ConnPublicData.
            DLPatch0312EntityBufferAdapter.PermissionGroupTableAdapter.Connection = ConnPublicData;//C

            // BeginTransaction needs an open connection. Because the connection is already open,
            // each adapter leaves it open across its Update, so all writes run on one connection
            // and inside one transaction.
            if (ConnPublicData.State != System.Data.ConnectionState.Open) { ConnPublicData.Open(); }

            // OLE DB refuses to run a command on a connection with a pending local transaction
            // unless that command carries the transaction. Every adapter that writes below
            // therefore has to get Trans, or it throws on its first insert. The transaction turns
            // the 23 table writes into one unit: either all rows land in the template copy or none
            // do.
            System.Data.OleDb.OleDbTransaction Trans = ConnPublicData.BeginTransaction();
            // Transaction can only be assigned once BeginTransaction has returned, so none of
            // these assignments can move above that line.
            DLPatch0312EntityBufferAdapter.AccountsTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.VoucherTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.AccountTypeTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.ActionDetailTypeTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.ActionPathTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.ActionTypeTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.CustomerClassTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.CustomersTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.EmployeesTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.ItemTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.ProductClassTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.PublicInformationTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.ReportsTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.TransactTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.TransactItemTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.TransactPaymentTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.TransferMoneyTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.UnitTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.UsersTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.UserGroupTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.UserGroupPermissionTableAdapter.Transaction = Trans;//C
            DLPatch0312EntityBufferAdapter.PermissionTableAdapter.Transaction = Trans;//C
            // This is the 23rd assignment, one for each Update call in the block below.
            DLPatch0312EntityBufferAdapter.PermissionGroupTableAdapter.Transaction = Trans;//C

            // Every row reaches Update in the Added state, so each Update sends only INSERT
            // commands. A table with no rows sends nothing.
            try
            {
                // The tables are written in this order, and each Update inserts every Added row of
                // its table. If the template file enforces relationships between these tables, a
                // child written before its parent fails and the whole write is rolled back, so any
                // reordering has to keep those links.
                DLPatch0312EntityBufferAdapter.AccountTypeTableAdapter.Update(Buffer.AccountType);//没有连同单份的数据
                // Accounts is written right after AccountType, so account rows are inserted after
                // the type rows. As each row is inserted, Update accepts it, so calling Update
                // again on this table would send nothing.
                DLPatch0312EntityBufferAdapter.AccountsTableAdapter.Update(Buffer.Accounts);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.VoucherTableAdapter.Update(Buffer.Voucher);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.ActionDetailTypeTableAdapter.Update(Buffer.ActionDetailType);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.ActionPathTableAdapter.Update(Buffer.ActionPath);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.ActionTypeTableAdapter.Update(Buffer.ActionType);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.CustomerClassTableAdapter.Update(Buffer.CustomerClass);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.CustomersTableAdapter.Update(Buffer.Customers);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.EmployeesTableAdapter.Update(Buffer.Employees);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.ItemTableAdapter.Update(Buffer.Item);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.ProductClassTableAdapter.Update(Buffer.ProductClass);//没有连同单份的数据
                // The settings rows, TradeDayEnd among them, are inserted here, after the eleven
                // tables written before them.
                DLPatch0312EntityBufferAdapter.PublicInformationTableAdapter.Update(Buffer.PublicInformation);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.ReportsTableAdapter.Update(Buffer.Reports);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.TransactTableAdapter.Update(Buffer.Transact);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.TransactItemTableAdapter.Update(Buffer.TransactItem);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.TransactPaymentTableAdapter.Update(Buffer.TransactPayment);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.TransferMoneyTableAdapter.Update(Buffer.TransferMoney);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.UnitTableAdapter.Update(Buffer.Unit);//没有连同单份的数据
                // Users rows reach the copy with UserGroup already set to the admin key. The
                // UserGroup row itself follows on the next line.
                DLPatch0312EntityBufferAdapter.UsersTableAdapter.Update(Buffer.Users);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.UserGroupTableAdapter.Update(Buffer.UserGroup);//没有连同单份的数据
                // Grants are written before the Permission and PermissionGroup rows they name, so
                // they come earlier in the insert sequence.
                DLPatch0312EntityBufferAdapter.UserGroupPermissionTableAdapter.Update(Buffer.UserGroupPermission);//没有连同单份的数据
                DLPatch0312EntityBufferAdapter.PermissionTableAdapter.Update(Buffer.Permission);//没有连同单份的数据
                // PermissionGroup is written last. Its 21 rows are the final inserts before the
                // commit.
                DLPatch0312EntityBufferAdapter.PermissionGroupTableAdapter.Update(Buffer.PermissionGroup);//没有连同单份的数据

                // Commit comes only after all 23 tables are written. On any exception the rollback
                // undoes every insert and the template copy stays in the folder under its GUID
                // name. The source file is untouched in that case, because the swap below is never
                // reached.
                Trans.Commit();
            }
            catch (Exception Exp)
            {
                // Every table written so far went through Trans, so the rollback removes their
                // inserts together and leaves the copy with only what the template held.
                Trans.Rollback();
                // The exception goes up to the caller after the finally block below has closed the
                // copy's connection and disposed Buffer.
                throw Exp;
            }
            finally
            {
                // Runs on success and on failure. The file is moved right after this, so no
                // connection to it may still be open at that point.
                ConnPublicData.Close();
                // Buffer is disposed whether or not the write succeeded. Nothing after this line
                // reads it.
                Buffer.Dispose();
            }


            /*
             * 替换数据。
             */
            try
            {
                // A new GUID name keeps the backup from clashing with the source, with the copy,
                // or with any other file in the folder.
                string TempPath = Path.Combine(FileDirectory, Guid.NewGuid().ToString() + FileExt);
                // The source is moved aside first because File.Move will not overwrite an existing
                // file, and the target name must be free before the upgraded copy can take it. If
                // the next move fails, the old database remains only under TempPath, since the
                // exception also skips the delete.
                File.Move(SourceDataFile, TempPath);//防止正常文件损坏
                // The upgraded copy takes over the original path, so the database is found under
                // the same name as before.
                File.Move(PublicDataFile, SourceDataFile);
                // The old data is deleted only after the new file holds the original name.
                File.Delete(TempPath);
            }
            catch (Exception Exp)
            {
                // A failure here leaves the files in the state of the last step that finished. For
                // example, if only the delete fails, the upgraded file already holds the original
                // name and the old data stays under the backup name.
                throw Exp;
            }
        }

        /// <summary>
        /// 将新版本的数据集设置为Added状态。该方法是处理数据更新的关键。因为不论同步前的数据集是什么状态的数据，都应该将修改操作当作Added操作来处理，才可能将数据提交到新的数据源中
        /// </summary>
        /// <param name="Source"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAdded(System.Data.DataSet Source)
        {
            // Walks every table of the set, including tables that received no rows; an empty table
            // makes the inner loop do nothing.
            for (int i = 0; i < Source.Tables.Count; i++)
            {
                // Rows.Count is read again on each pass, but SetAdded neither adds nor removes
                // rows, so the count stays fixed during the walk.
                for (int j = 0; j < Source.Tables[i].Rows.Count; j++)
                {
                    // DataRow.SetAdded throws on any row whose state is not Unchanged, which is
                    // why the state is checked first. Rows that are already Added keep that state,
                    // and rows in any other state are left as they are.
                    if (Source.Tables[i].Rows[j].RowState == System.Data.DataRowState.Unchanged)
                    {
                        // SetAdded changes only the row state. The current values are kept, and
                        // they are the values the adapter's INSERT sends for that row.
                        Source.Tables[i].Rows[j].SetAdded();
                    }
                }
            }
        }
    }
}
