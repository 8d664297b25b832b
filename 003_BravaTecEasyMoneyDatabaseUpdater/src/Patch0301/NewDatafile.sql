-- The empty data file of version 3.1 that the 3.1 step copies a 3.0 file's rows into.
-- Every table stays empty: all rows come from the old file and the step.
CREATE TABLE AccountType (AccountType TEXT(50) PRIMARY KEY, Description TEXT(255));
CREATE TABLE Accounts (AccountName TEXT(50) PRIMARY KEY, CurrentAmount DECIMAL(11,2), AccountType TEXT(50), AccountNo TEXT(50), BankAddress TEXT(255), Remarks TEXT(255), Closed YESNO);
CREATE TABLE ActionDetailType (ActionDetailType TEXT(50) PRIMARY KEY, ActionType TEXT(50), Description TEXT(255), Closed YESNO);
CREATE TABLE ActionPath (ActionPath TEXT(50) PRIMARY KEY, Description TEXT(255), Closed YESNO);
CREATE TABLE ActionType (ActionType TEXT(50) PRIMARY KEY, Description TEXT(255));
CREATE TABLE CustomerClass (CustomerClass TEXT(50) PRIMARY KEY, Description TEXT(255));
CREATE TABLE Customers (CustomerName TEXT(50) PRIMARY KEY, CustomerClass TEXT(50), Address TEXT(255), Telephone TEXT(50), Mobile TEXT(50), BankAccount TEXT(50), Bank TEXT(100), Remarks TEXT(255), Closed YESNO);
CREATE TABLE Employees (EmployeeName TEXT(50) PRIMARY KEY, Remarks TEXT(255), Closed YESNO);
CREATE TABLE Item (ItemKey TEXT(50) PRIMARY KEY, ItemName TEXT(100), Description TEXT(255), ProductClass TEXT(50), Unit TEXT(50), Price DECIMAL(11,2), BarCode TEXT(50), QuickCode TEXT(50), CustomItemKey TEXT(50), Closed YESNO);
CREATE TABLE ProductClass (ProductClass TEXT(50) PRIMARY KEY, Description TEXT(255));
CREATE TABLE PublicInformation (PublicInformationID TEXT(50) PRIMARY KEY, PublicInformationValue TEXT(255));
CREATE TABLE Reports (ReportKey TEXT(50) PRIMARY KEY, Sequence INT, ReportName TEXT(100), ReportSeriesName TEXT(100), Description TEXT(255), ReportData OLEOBJECT, DefaultReport YESNO, SystemReport YESNO, ReportTemplete YESNO);
CREATE TABLE Transact (TransactID TEXT(50) PRIMARY KEY, RegisterTime DATETIME, ActionType TEXT(50), ActionDetailType TEXT(50), CustomerName TEXT(50), PayAmount DECIMAL(11,2), ReceiveAmount DECIMAL(11,2), EmployeeName TEXT(50), PayType TEXT(20), WithItem YESNO, Remarks TEXT(255), LastUpdatedTime DATETIME);
CREATE TABLE TransactItem (TransactItemID TEXT(38) PRIMARY KEY, TransactID TEXT(50), Sequence INT, ItemKey TEXT(50), Quantity DECIMAL(11,2), Price DECIMAL(11,2), Remarks TEXT(255));
CREATE TABLE TransactPayment (TransactPaymentID TEXT(38) PRIMARY KEY, TransactID TEXT(50), Sequence INT, RegisterTime DATETIME, AccountName TEXT(50), EmployeeName TEXT(50), VoucherNo TEXT(50), PayAmount DECIMAL(11,2), ReceiveAmount DECIMAL(11,2), VoucherType TEXT(50), ActionPathName TEXT(50), Remarks TEXT(255));
CREATE TABLE TransferMoney (TransferID TEXT(38) PRIMARY KEY, TransferDate DATETIME, FromAccountName TEXT(50), ToAccountName TEXT(50), Amount DECIMAL(11,2), EmployeeName TEXT(50), Remarks TEXT(255));
CREATE TABLE Unit (Unit TEXT(50) PRIMARY KEY, Description TEXT(255));
CREATE TABLE Users (UserID TEXT(50) PRIMARY KEY, UserName TEXT(50), UserPassword TEXT(50), Remarks TEXT(255), Closed YESNO);
CREATE TABLE Voucher (Voucher TEXT(50) PRIMARY KEY, Description TEXT(255), Closed YESNO);
