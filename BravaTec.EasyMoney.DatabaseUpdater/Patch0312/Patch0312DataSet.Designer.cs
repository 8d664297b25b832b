namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0312 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Patch0312DataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Patch0312DataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::System.Data.DataSet Clone() {
            Patch0312DataSet cln = ((Patch0312DataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3332)] != null)) {
                    base.Tables.Add(new AccountsDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3332)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3352)] != null)) {
                    base.Tables.Add(new VoucherDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3352)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3370)] != null)) {
                    base.Tables.Add(new AccountTypeDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3370)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3396)] != null)) {
                    base.Tables.Add(new ActionDetailTypeDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3396)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3432)] != null)) {
                    base.Tables.Add(new ActionPathDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3432)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3456)] != null)) {
                    base.Tables.Add(new ActionTypeDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3456)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3480)] != null)) {
                    base.Tables.Add(new CustomerClassDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3480)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3510)] != null)) {
                    base.Tables.Add(new CustomersDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3510)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3532)] != null)) {
                    base.Tables.Add(new EmployeesDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3532)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3554)] != null)) {
                    base.Tables.Add(new ItemDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3554)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(53630)] != null)) {
                    base.Tables.Add(new PermissionDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(53630)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62224)] != null)) {
                    base.Tables.Add(new PermissionGroupDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62224)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3566)] != null)) {
                    base.Tables.Add(new ProductClassDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3566)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3594)] != null)) {
                    base.Tables.Add(new PublicInformationDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3594)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3632)] != null)) {
                    base.Tables.Add(new ReportsDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3632)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(2714)] != null)) {
                    base.Tables.Add(new TransactDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(2714)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3650)] != null)) {
                    base.Tables.Add(new TransactItemDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3650)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(2838)] != null)) {
                    base.Tables.Add(new TransactPaymentDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(2838)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3678)] != null)) {
                    base.Tables.Add(new TransferMoneyDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3678)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3708)] != null)) {
                    base.Tables.Add(new UnitDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3708)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62258)] != null)) {
                    base.Tables.Add(new UserGroupDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62258)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62280)] != null)) {
                    base.Tables.Add(new UserGroupPermissionDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62280)]));
                }
                if ((ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3720)] != null)) {
                    base.Tables.Add(new UsersDataTable(ds.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3720)]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitVars(bool initTable) {
            this.tableAccounts = ((AccountsDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3332)]));
            if ((initTable == true)) {
                if ((this.tableAccounts != null)) {
                    this.tableAccounts.InitVars();
                }
            }
            this.tableVoucher = ((VoucherDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3352)]));
            if ((initTable == true)) {
                if ((this.tableVoucher != null)) {
                    this.tableVoucher.InitVars();
                }
            }
            this.tableAccountType = ((AccountTypeDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3370)]));
            if ((initTable == true)) {
                if ((this.tableAccountType != null)) {
                    this.tableAccountType.InitVars();
                }
            }
            this.tableActionDetailType = ((ActionDetailTypeDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3396)]));
            if ((initTable == true)) {
                if ((this.tableActionDetailType != null)) {
                    this.tableActionDetailType.InitVars();
                }
            }
            this.tableActionPath = ((ActionPathDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3432)]));
            if ((initTable == true)) {
                if ((this.tableActionPath != null)) {
                    this.tableActionPath.InitVars();
                }
            }
            this.tableActionType = ((ActionTypeDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3456)]));
            if ((initTable == true)) {
                if ((this.tableActionType != null)) {
                    this.tableActionType.InitVars();
                }
            }
            this.tableCustomerClass = ((CustomerClassDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3480)]));
            if ((initTable == true)) {
                if ((this.tableCustomerClass != null)) {
                    this.tableCustomerClass.InitVars();
                }
            }
            this.tableCustomers = ((CustomersDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3510)]));
            if ((initTable == true)) {
                if ((this.tableCustomers != null)) {
                    this.tableCustomers.InitVars();
                }
            }
            this.tableEmployees = ((EmployeesDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3532)]));
            if ((initTable == true)) {
                if ((this.tableEmployees != null)) {
                    this.tableEmployees.InitVars();
                }
            }
            this.tableItem = ((ItemDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3554)]));
            if ((initTable == true)) {
                if ((this.tableItem != null)) {
                    this.tableItem.InitVars();
                }
            }
            this.tablePermission = ((PermissionDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(53630)]));
            if ((initTable == true)) {
                if ((this.tablePermission != null)) {
                    this.tablePermission.InitVars();
                }
            }
            this.tablePermissionGroup = ((PermissionGroupDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62224)]));
            if ((initTable == true)) {
                if ((this.tablePermissionGroup != null)) {
                    this.tablePermissionGroup.InitVars();
                }
            }
            this.tableProductClass = ((ProductClassDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3566)]));
            if ((initTable == true)) {
                if ((this.tableProductClass != null)) {
                    this.tableProductClass.InitVars();
                }
            }
            this.tablePublicInformation = ((PublicInformationDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3594)]));
            if ((initTable == true)) {
                if ((this.tablePublicInformation != null)) {
                    this.tablePublicInformation.InitVars();
                }
            }
            this.tableReports = ((ReportsDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3632)]));
            if ((initTable == true)) {
                if ((this.tableReports != null)) {
                    this.tableReports.InitVars();
                }
            }
            this.tableTransact = ((TransactDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(2714)]));
            if ((initTable == true)) {
                if ((this.tableTransact != null)) {
                    this.tableTransact.InitVars();
                }
            }
            this.tableTransactItem = ((TransactItemDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3650)]));
            if ((initTable == true)) {
                if ((this.tableTransactItem != null)) {
                    this.tableTransactItem.InitVars();
                }
            }
            this.tableTransactPayment = ((TransactPaymentDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(2838)]));
            if ((initTable == true)) {
                if ((this.tableTransactPayment != null)) {
                    this.tableTransactPayment.InitVars();
                }
            }
            this.tableTransferMoney = ((TransferMoneyDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3678)]));
            if ((initTable == true)) {
                if ((this.tableTransferMoney != null)) {
                    this.tableTransferMoney.InitVars();
                }
            }
            this.tableUnit = ((UnitDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3708)]));
            if ((initTable == true)) {
                if ((this.tableUnit != null)) {
                    this.tableUnit.InitVars();
                }
            }
            this.tableUserGroup = ((UserGroupDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62258)]));
            if ((initTable == true)) {
                if ((this.tableUserGroup != null)) {
                    this.tableUserGroup.InitVars();
                }
            }
            this.tableUserGroupPermission = ((UserGroupPermissionDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62280)]));
            if ((initTable == true)) {
                if ((this.tableUserGroupPermission != null)) {
                    this.tableUserGroupPermission.InitVars();
                }
            }
            this.tableUsers = ((UsersDataTable)(base.Tables[Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(3720)]));
            if ((initTable == true)) {
                if ((this.tableUsers != null)) {
                    this.tableUsers.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitClass() {
            this.DataSetName = Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62322);
            this.Prefix = "";
            this.Namespace = Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(62358);
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAccounts = new AccountsDataTable();
            base.Tables.Add(this.tableAccounts);
            this.tableVoucher = new VoucherDataTable();
            base.Tables.Add(this.tableVoucher);
            this.tableAccountType = new AccountTypeDataTable();
            base.Tables.Add(this.tableAccountType);
            this.tableActionDetailType = new ActionDetailTypeDataTable();
            base.Tables.Add(this.tableActionDetailType);
            this.tableActionPath = new ActionPathDataTable();
            base.Tables.Add(this.tableActionPath);
            this.tableActionType = new ActionTypeDataTable();
            base.Tables.Add(this.tableActionType);
            this.tableCustomerClass = new CustomerClassDataTable();
            base.Tables.Add(this.tableCustomerClass);
            this.tableCustomers = new CustomersDataTable();
            base.Tables.Add(this.tableCustomers);
            this.tableEmployees = new EmployeesDataTable();
            base.Tables.Add(this.tableEmployees);
            this.tableItem = new ItemDataTable();
            base.Tables.Add(this.tableItem);
            this.tablePermission = new PermissionDataTable();
            base.Tables.Add(this.tablePermission);
            this.tablePermissionGroup = new PermissionGroupDataTable();
            base.Tables.Add(this.tablePermissionGroup);
            this.tableProductClass = new ProductClassDataTable();
            base.Tables.Add(this.tableProductClass);
            this.tablePublicInformation = new PublicInformationDataTable();
            base.Tables.Add(this.tablePublicInformation);
            this.tableReports = new ReportsDataTable();
            base.Tables.Add(this.tableReports);
            this.tableTransact = new TransactDataTable();
            base.Tables.Add(this.tableTransact);
            this.tableTransactItem = new TransactItemDataTable();
            base.Tables.Add(this.tableTransactItem);
            this.tableTransactPayment = new TransactPaymentDataTable();
            base.Tables.Add(this.tableTransactPayment);
            this.tableTransferMoney = new TransferMoneyDataTable();
            base.Tables.Add(this.tableTransferMoney);
            this.tableUnit = new UnitDataTable();
            base.Tables.Add(this.tableUnit);
            this.tableUserGroup = new UserGroupDataTable();
            base.Tables.Add(this.tableUserGroup);
            this.tableUserGroupPermission = new UserGroupPermissionDataTable();
            base.Tables.Add(this.tableUserGroupPermission);
            this.tableUsers = new UsersDataTable();
            base.Tables.Add(this.tableUsers);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeAccounts() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeVoucher() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeAccountType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeActionDetailType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeActionPath() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeActionType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeCustomerClass() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeCustomers() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeEmployees() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeItem() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializePermission() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializePermissionGroup() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeProductClass() {
            return false;
        }
    }
}
