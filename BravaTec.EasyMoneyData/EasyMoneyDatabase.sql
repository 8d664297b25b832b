-- Schema of a clean EasyMoney data file (SQLite DDL; the build runs it through sqlite3 and embeds
-- the result as BravaTec.EasyMoneyData.EasyMoneyDatabase.mdb). Column types use Jet names that the
-- SQLite provider maps to the .NET types of the typed tables: TEXT -> string, DECIMAL -> decimal,
-- INTEGER -> int, YESNO -> bool, DATETIME -> DateTime, OLEOBJECT -> byte[]. Text compares without case
-- (COLLATE NOCASE), as Jet's does.
-- No foreign keys: the rules rename and delete keys without cascading. The "views" (TransactView,
-- TransactItemView, ActiveUsersID) are SELECTs in their adapters, not stored here.

CREATE TABLE [AccountType] ([AccountType] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [Accounts] ([AccountName] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [CurrentAmount] DECIMAL(11,2),
    [AccountType] TEXT(50) COLLATE NOCASE, [AccountNo] TEXT(50) COLLATE NOCASE, [BankAddress] TEXT(255) COLLATE NOCASE, [Remarks] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [ActionDetailType] ([ActionDetailType] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [ActionType] TEXT(50) COLLATE NOCASE,
    [Description] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [ActionPath] ([ActionPath] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [ActionType] ([ActionType] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [CustomerClass] ([CustomerClass] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [Customers] ([CustomerName] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [CustomerClass] TEXT(50) COLLATE NOCASE,
    [Address] TEXT(255) COLLATE NOCASE, [Telephone] TEXT(50) COLLATE NOCASE, [Mobile] TEXT(50) COLLATE NOCASE, [BankAccount] TEXT(50) COLLATE NOCASE, [Bank] TEXT(100) COLLATE NOCASE,
    [Remarks] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [Employees] ([EmployeeName] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Remarks] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [Item] ([ItemKey] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [ItemName] TEXT(100) COLLATE NOCASE, [Description] TEXT(255) COLLATE NOCASE,
    [ProductClass] TEXT(50) COLLATE NOCASE, [Unit] TEXT(50) COLLATE NOCASE, [Price] DECIMAL(11,2), [BarCode] TEXT(50) COLLATE NOCASE, [QuickCode] TEXT(50) COLLATE NOCASE,
    [CustomItemKey] TEXT(50) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [Permission] ([Permission] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [PermissionGroup] TEXT(50) COLLATE NOCASE, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [PermissionGroup] ([PermissionGroup] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [ProductClass] ([ProductClass] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [PublicInformation] ([PublicInformationID] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [PublicInformationValue] TEXT(255) COLLATE NOCASE);
CREATE TABLE [Reports] ([ReportKey] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Sequence] INTEGER, [ReportName] TEXT(100) COLLATE NOCASE,
    [ReportSeriesName] TEXT(100) COLLATE NOCASE, [Description] TEXT(255) COLLATE NOCASE, [ReportData] OLEOBJECT, [DefaultReport] YESNO,
    [SystemReport] YESNO, [ReportTemplete] YESNO);
CREATE TABLE [Transact] ([TransactID] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [RegisterTime] DATETIME, [ActionType] TEXT(50) COLLATE NOCASE,
    [ActionDetailType] TEXT(50) COLLATE NOCASE, [CustomerName] TEXT(50) COLLATE NOCASE, [PayAmount] DECIMAL(11,2), [ReceiveAmount] DECIMAL(11,2),
    [EmployeeName] TEXT(50) COLLATE NOCASE, [PayType] TEXT(20) COLLATE NOCASE, [WithItem] YESNO, [Remarks] TEXT(255) COLLATE NOCASE, [LastUpdatedTime] DATETIME);
CREATE TABLE [TransactItem] ([TransactItemID] TEXT(38) COLLATE NOCASE NOT NULL PRIMARY KEY, [TransactID] TEXT(50) COLLATE NOCASE, [Sequence] INTEGER,
    [ItemKey] TEXT(50) COLLATE NOCASE, [Quantity] DECIMAL(11,2), [Price] DECIMAL(11,2), [Remarks] TEXT(255) COLLATE NOCASE);
CREATE INDEX [TransactItem_TransactID] ON [TransactItem] ([TransactID]);
CREATE TABLE [TransactPayment] ([TransactPaymentID] TEXT(38) COLLATE NOCASE NOT NULL PRIMARY KEY, [TransactID] TEXT(50) COLLATE NOCASE, [Sequence] INTEGER,
    [RegisterTime] DATETIME, [AccountName] TEXT(50) COLLATE NOCASE, [EmployeeName] TEXT(50) COLLATE NOCASE, [VoucherNo] TEXT(50) COLLATE NOCASE,
    [PayAmount] DECIMAL(11,2), [ReceiveAmount] DECIMAL(11,2), [VoucherType] TEXT(50) COLLATE NOCASE, [ActionPathName] TEXT(50) COLLATE NOCASE,
    [Remarks] TEXT(255) COLLATE NOCASE);
CREATE INDEX [TransactPayment_TransactID] ON [TransactPayment] ([TransactID]);
CREATE TABLE [TransferMoney] ([TransferID] TEXT(38) COLLATE NOCASE NOT NULL PRIMARY KEY, [TransferDate] DATETIME,
    [FromAccountName] TEXT(50) COLLATE NOCASE, [ToAccountName] TEXT(50) COLLATE NOCASE, [Amount] DECIMAL(11,2), [EmployeeName] TEXT(50) COLLATE NOCASE, [Remarks] TEXT(255) COLLATE NOCASE);
CREATE TABLE [Unit] ([Unit] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE);
CREATE TABLE [UserGroup] ([UserGroup] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE, [SystemGroup] YESNO);
CREATE TABLE [UserGroupPermission] ([UserGroup] TEXT(50) COLLATE NOCASE NOT NULL, [Permission] TEXT(50) COLLATE NOCASE NOT NULL,
    PRIMARY KEY ([UserGroup], [Permission]));
CREATE TABLE [Users] ([UserID] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [UserName] TEXT(50) COLLATE NOCASE, [UserPassword] TEXT(50) COLLATE NOCASE,
    [UserGroup] TEXT(50) COLLATE NOCASE, [Remarks] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [Voucher] ([Voucher] TEXT(50) COLLATE NOCASE NOT NULL PRIMARY KEY, [Description] TEXT(255) COLLATE NOCASE, [Closed] YESNO);
CREATE TABLE [system_DBVersion] ([Version] TEXT(20) COLLATE NOCASE);

-- Seed rows the data-file checks look for (values of ApplicationCommonConst).
INSERT INTO [PublicInformation] VALUES ('ProductName', '易用流水账');
INSERT INTO [PublicInformation] VALUES ('SystemLanguage', '简体中文');
INSERT INTO [PublicInformation] VALUES ('DataBaseVersion', '3.29');
INSERT INTO [system_DBVersion] VALUES ('3.29');
