/*
 * Keeps stored transaction payments and account balances in step when payments are rewritten,
 * settled in bulk or deleted. UpdateTransactReceive and UpdateTransactPay reload the stored
 * payments of every transaction in the data set and pass each one's pay-minus-receive amount to
 * TransferMoneyToAccount. They then delete those payments, write the Transact changes, insert the
 * caller's payment rows afresh and apply their amounts. MergeTransact first reloads the view rows
 * and compares them with the caller's copy, then adds one payment per transaction for its
 * outstanding balance, moves the caller's total and resets each transaction's pay type.
 * DeleteTransact reverses and removes a transaction with its items and payments, and each of these
 * four runs all its adapters on the shared ApplicationCommonData.DBConnection inside one
 * OleDbTransaction, commits or rolls back and rethrows, and closes the connection in its finally
 * block.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyRule.Base;


namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : RuleServiceBase
    {
        // The message MergeTransact throws for a changed transaction. An obfuscated member: its
        // text is hidden and is left unwritten.
        private string KpLVLGlIe;

        #region >>> 財務管理 UpdateTransactReceive <<<
        //財務管理 UpdateTransactReceive
        /// <summary>
        /// 更新TransactReceive
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateTransactReceive(EasyMoneyDatabaseDataSet targetDS)
        {
            #region 參數宣告

            // Holds the payment rows currently stored for the transactions being saved. It is
            // filled from the database, not from targetDS, so the reversal below uses what was
            // last committed rather than the caller's edits.
            EasyMoneyDatabaseDataSet.TransactPaymentDataTable deleteTransactPayment = new EasyMoneyDatabaseDataSet.TransactPaymentDataTable();

            // Every adapter is pointed at the one shared connection and, below, at the same
            // transaction, so the reversals, deletes and inserts commit or roll back together.
            TransactTableAdapter transactTableAdapter = new TransactTableAdapter();
            transactTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactPaymentTableAdapter transactPaymentTableAdapter = new TransactPaymentTableAdapter();
            transactPaymentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactItemViewTableAdapter transactItemViewTableAdapter = new TransactItemViewTableAdapter();
            transactItemViewTableAdapter.Connection = ApplicationCommonData.DBConnection;
            AccountsTableAdapter accountsTableAdapter = new AccountsTableAdapter();
            accountsTableAdapter.Connection = ApplicationCommonData.DBConnection;

           
            #endregion

            // The connection is opened only if needed, but the finally block closes it in every
            // case, so a caller cannot rely on it staying open after this method returns.
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // BeginTransaction must follow the Open above. Each adapter is then given this
            // transaction, because OleDb commands on a connection with a pending local transaction
            // must carry that transaction to run.
            OleDbTransaction ODT = ApplicationCommonData.DBConnection.BeginTransaction();
            transactTableAdapter.OleDbTransaction = ODT;
            transactPaymentTableAdapter.OleDbTransaction = ODT;
            transactItemViewTableAdapter.OleDbTransaction = ODT;
            accountsTableAdapter.OleDbTransaction = ODT;
            // From here on, any exception, including the ones thrown for a missing account name,
            // reaches the catch block and undoes every write made so far.
            try
            {
                #region 先填入所有相關TransactPayment資料
                //先填入所有TransactPayment資料 
                for (int i = 0; i < targetDS.Transact.Rows.Count; i++)
                {
                    // Setting this column turns an unchanged Transact row into a modified one, so
                    // the Transact update further down writes the new time even when nothing else
                    // on the row changed.
                    targetDS.Transact[i].LastUpdatedTime = DateTime.Now;
                    // Collects the stored payments of every transaction in targetDS into one
                    // table, so all old amounts are known before any of them is deleted.
                    deleteTransactPayment.Merge(transactPaymentTableAdapter.GetDataByTransactID(targetDS.Transact[i].TransactID));
                }
                #endregion

                #region 先把金額轉出去原本的帳戶
                 //再刪掉這些項目
                for (int i = deleteTransactPayment.Rows.Count - 1; i >= 0; i--)
                {
                    EasyMoneyDatabaseDataSet.TransactPaymentRow row = deleteTransactPayment[i];
                    string oldAccountName = string.Empty;
                    decimal oldPayAmount = 0;
                    decimal oldReceiveAmount = 0;
                    //取得交易前值
                    if (row.IsAccountNameNull()) {
                        // A stored payment without an account name aborts the whole save; the
                        // rollback in the catch block undoes any reversal already passed to the
                        // accounts adapter.
                        throw new Exception(Properties.Resources.Exception_AccoutNameIsNull);
                    } else {
                        oldAccountName = row.AccountName;
                    }
                    if (row.IsPayAmountNull()) { oldPayAmount = 0; } else { oldPayAmount = row.PayAmount; }
                    if (row.IsReceiveAmountNull()) { oldReceiveAmount = 0; } else { oldReceiveAmount = row.ReceiveAmount; }                    
                    // Passes pay minus receive for the old payment, with nulls as zero. A stored
                    // payment that received 100 and paid 0 passes -100; one that paid 40 and
                    // received 0 passes 40.
                    accountsTableAdapter.TransferMoneyToAccount(oldPayAmount - oldReceiveAmount, oldAccountName);
                    // Runs once per stored payment row, not once per transaction, so a transaction
                    // with three stored payments issues this delete three times with the same ID.
                    // The rows stay in deleteTransactPayment, so the loop's indexes remain valid.
                    transactPaymentTableAdapter.DeleteByTransactID(row.TransactID);
                }
                #endregion
                #region 更新Transact相關
                //更新Transact相關
                transactTableAdapter.Update(targetDS);        
                #endregion
                #region 更新TransactPayment相關
                //更新TransactPayment相關
                targetDS.TransactPayment.AcceptChanges();
                // The AcceptChanges just before this loop drops rows the caller marked deleted and
                // makes every other row unchanged, so each surviving row is reinserted in full
                // below. Example: a data set with two edited payments and one deleted payment ends
                // with two inserts.
                for (int i = targetDS.TransactPayment.Rows.Count - 1; i >= 0; i--)
                {
                    EasyMoneyDatabaseDataSet.TransactPaymentRow row = (EasyMoneyDatabaseDataSet.TransactPaymentRow)targetDS.TransactPayment.Rows[i];
                    string newAccountName = string.Empty;
                    decimal newPayAmount = 0;
                    decimal newReceiveAmount = 0;
                    //取得交易後值
                    if (row.IsAccountNameNull()) {
                        throw new Exception(Properties.Resources.Exception_AccoutNameIsNull);
                    } else {
                        newAccountName = row.AccountName;
                    }
                    // Null amounts keep their zero start values, so a payment row with only an
                    // account name passes 0 below.
                    if (row.IsPayAmountNull()) { } else { newPayAmount = row.PayAmount; }
                    if (row.IsReceiveAmountNull()) { } else { newReceiveAmount = row.ReceiveAmount; }                    
                    #region 帳戶資料更新                        
                    // A missing ReceiveAmount counts as zero, as in the reversal above.
                    accountsTableAdapter.TransferMoneyToAccount(newReceiveAmount, newAccountName);
                    #endregion
                    // SetAdded works only on an unchanged row, which the AcceptChanges above
                    // guarantees. It makes Update issue an insert, since the stored copy of this
                    // payment was deleted earlier in this transaction.
                    row.SetAdded();
                    // A failed insert throws into the catch block, which rolls back the account
                    // moves and deletes made so far.
                    transactPaymentTableAdapter.Update(row);
                }
                #endregion                
                #region 更新TransactItem相關
                //更新受款sitem的受款帳號等相關資料
                transactItemViewTableAdapter.Update(targetDS);
                #endregion                
                // Commit comes only after the item view update just above, so a failure in any
                // step, that last update included, leaves balances and payments as they were.
                ODT.Commit();
            }
            catch (Exception ex)
            {
                // Rollback undoes every adapter's writes, since they all share ODT; the exception
                // is then rethrown. In-memory changes to targetDS, such as the new LastUpdatedTime
                // values and the AcceptChanges, are not undone.
                ODT.Rollback();
                throw ex;
            }
            finally
            {
                // Closes the shared connection and disposes the adapters whether the save
                // committed or failed.
                ApplicationCommonData.DBConnection.Close();
                transactTableAdapter.Dispose();                
                transactPaymentTableAdapter.Dispose();                
                transactItemViewTableAdapter.Dispose();
                accountsTableAdapter.Dispose();
            }
        }
        #endregion
        #region >>> 財務管理 UpdateTransactPay <<<
        //財務管理 UpdateTransactPay
        /// <summary>
        /// 更新TransactPay
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateTransactPay(EasyMoneyDatabaseDataSet targetDS)
        {

            #region 參數宣告

            // Follows the same steps as UpdateTransactReceive: reload, reverse and delete the
            // stored payments, update Transact, reinsert the caller's payments and update the item
            // view. Only the account call made for each new payment row differs.
            EasyMoneyDatabaseDataSet.TransactPaymentDataTable deleteTransactPayment = new EasyMoneyDatabaseDataSet.TransactPaymentDataTable();

            TransactTableAdapter transactTableAdapter = new TransactTableAdapter();
            transactTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactPaymentTableAdapter transactPaymentTableAdapter = new TransactPaymentTableAdapter();
            transactPaymentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactItemViewTableAdapter transactItemViewTableAdapter = new TransactItemViewTableAdapter();
            transactItemViewTableAdapter.Connection = ApplicationCommonData.DBConnection;
            AccountsTableAdapter accountsTableAdapter = new AccountsTableAdapter();
            accountsTableAdapter.Connection = ApplicationCommonData.DBConnection;


            #endregion

            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // One transaction covers all four adapters, so reversal and reapplication commit
            // together.
            OleDbTransaction ODT = ApplicationCommonData.DBConnection.BeginTransaction();
            transactTableAdapter.OleDbTransaction = ODT;
            transactPaymentTableAdapter.OleDbTransaction = ODT;
            transactItemViewTableAdapter.OleDbTransaction = ODT;
            accountsTableAdapter.OleDbTransaction = ODT;
            try
            {
                #region 先填入所有相關TransactPayment資料
                //先填入所有TransactPayment資料 
                for (int i = 0; i < targetDS.Transact.Rows.Count; i++)
                {
                    // As in the receive case, setting the time marks each Transact row modified so
                    // the update below writes it.
                    targetDS.Transact[i].LastUpdatedTime = DateTime.Now;
                    deleteTransactPayment.Merge(transactPaymentTableAdapter.GetDataByTransactID(targetDS.Transact[i].TransactID));
                }
                #endregion

                #region 先把金額轉出去原本的帳戶
                //再刪掉這些項目
                for (int i = deleteTransactPayment.Rows.Count - 1; i >= 0; i--)
                {
                    // The reversal reads the stored rows, not targetDS, so it undoes what was last
                    // committed.
                    EasyMoneyDatabaseDataSet.TransactPaymentRow row = deleteTransactPayment[i];
                    string oldAccountName = string.Empty;
                    decimal oldPayAmount = 0;
                    decimal oldReceiveAmount = 0;
                    //取得交易前值
                    if (row.IsAccountNameNull())
                    {
                        throw new Exception(Properties.Resources.Exception_AccoutNameIsNull);
                    }
                    else
                    {
                        oldAccountName = row.AccountName;
                    }
                    if (row.IsPayAmountNull()) { oldPayAmount = 0; } else { oldPayAmount = row.PayAmount; }
                    if (row.IsReceiveAmountNull()) { oldReceiveAmount = 0; } else { oldReceiveAmount = row.ReceiveAmount; }
                    
                    // The reversal is the same as in the receive case: pay minus receive of the
                    // stored payment, nulls as zero, so a stored payment that paid 250 passes 250
                    // to TransferMoneyToAccount.
                    accountsTableAdapter.TransferMoneyToAccount(oldPayAmount - oldReceiveAmount, oldAccountName);
                    // Issued once per stored payment row with that row's transaction ID.
                    transactPaymentTableAdapter.DeleteByTransactID(row.TransactID);
                }
                #endregion
                #region 更新Transact相關
                //更新Transact相關
                transactTableAdapter.Update(targetDS);
                #endregion
                #region 更新TransactPayment相關
                //更新TransactPayment相關
                targetDS.TransactPayment.AcceptChanges();
                // After the AcceptChanges just above, rows the caller deleted are gone and every
                // remaining row is unchanged, ready to be reinserted one by one.
                for (int i = targetDS.TransactPayment.Rows.Count - 1; i >= 0; i--)
                {
                    EasyMoneyDatabaseDataSet.TransactPaymentRow row = (EasyMoneyDatabaseDataSet.TransactPaymentRow)targetDS.TransactPayment.Rows[i];
                    string newAccountName = string.Empty;
                    decimal newPayAmount = 0;
                    decimal newReceiveAmount = 0;
                    //取得交易後值
                    if (row.IsAccountNameNull())
                    {
                        throw new Exception(Properties.Resources.Exception_AccoutNameIsNull);
                    }
                    else
                    {
                        newAccountName = row.AccountName;
                    }
                    if (row.IsPayAmountNull()) { } else { newPayAmount = row.PayAmount; }
                    if (row.IsReceiveAmountNull()) { } else { newReceiveAmount = row.ReceiveAmount; }

                    #region 帳戶資料更新
                    // A missing PayAmount counts as zero, as in the reversal above.
                    accountsTableAdapter.TransferMoneyFromAccount(newPayAmount, newAccountName);
                    #endregion

                    // Marks the row as new so Update inserts it in place of the stored payment
                    // deleted above.
                    row.SetAdded();

                    transactPaymentTableAdapter.Update(row);
                }
                #endregion                
                #region 更新TransactItem相關
                //更新受款sitem的受款帳號等相關資料
                transactItemViewTableAdapter.Update(targetDS);
                #endregion
                // Nothing is committed until the item view update has also succeeded.
                ODT.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back all adapters' writes together and rethrows; changes already made in
                // memory to targetDS remain.
                ODT.Rollback();
                throw ex;
            }
            finally
            {
                // The connection is closed even if it was already open when the method was called.
                ApplicationCommonData.DBConnection.Close();
                transactTableAdapter.Dispose();                
                transactPaymentTableAdapter.Dispose();                
                transactItemViewTableAdapter.Dispose();
                accountsTableAdapter.Dispose();
            }

        }
        #endregion
        #region >>> 指定交易交易群組 MergeTransact<<<

        #region 取得該交易的收款序號最大值
        /// <summary>
        /// 取得該交易的收款序號最大值
        /// 2021.03.31 T1SA0187-Issue-6765
        /// </summary>
        /// <param name="TransactID"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetMaxTransactPaymentSequence(string TransactID) {
            // Returns the next free sequence number, not the maximum itself: a stored maximum of 3
            // gives 4, and a transaction with no payments, where the query yields null, gives 1.
            int returnValue = 0;
            int? max = null;
            #region 參數宣告

            // Uses the shared connection as it is, with no transaction assigned; this method
            // neither opens nor closes the connection, and disposes only its adapter.
            TransactPaymentTableAdapter transactPaymentTableAdapter = new TransactPaymentTableAdapter();
            transactPaymentTableAdapter.Connection = ApplicationCommonData.DBConnection;

            #endregion

            try
            {
                max = transactPaymentTableAdapter.GetMaxTransactPaymentSequence(TransactID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                transactPaymentTableAdapter.Dispose();
            }
            if (max.HasValue) { 
                returnValue = max.Value + 1; 
            } else { 
                returnValue = 1; 
            }
            return returnValue;
        }
        #endregion

        #region 取得該交易的收款筆數
        /// <summary>
        /// 取得該交易的收款筆數
        /// 2021.03.31 T1SA0187-Issue-6765
        /// </summary>
        /// <param name="TransactID"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CountTransactPaymentByTransactID(string TransactID)
        {
            // Returns how many payments are stored for the transaction; a null result from the
            // query is read as 0.
            int returnValue = 0;
            int? count = null;
            #region 參數宣告

            // Like GetMaxTransactPaymentSequence, this runs with a fresh adapter, no transaction
            // and the connection left in whatever state it had.
            TransactPaymentTableAdapter transactPaymentTableAdapter = new TransactPaymentTableAdapter();
            transactPaymentTableAdapter.Connection = ApplicationCommonData.DBConnection;

            #endregion

            try
            {
                count = transactPaymentTableAdapter.CountByTransactID(TransactID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                transactPaymentTableAdapter.Dispose();
            }
            if (count.HasValue)
            {
                returnValue = count.Value;
            }
            else
            {
                returnValue = 0;
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// 指定交易交易群組        
        /// 2021.09.23 T1SA0187-Issue-7747
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]       
        public void MergeTransact(EasyMoneyDatabaseDataSet.TransactViewDataTable targetSourceReferenceDT, string[] TargetTransact, string VoucherNo, string AccountName, decimal FinalAmount, string EmployeeName, string VoucherType, string ActionPathName, string Remarks)
        {

            #region 參數宣告

            // As the code uses them, TargetTransact lists the IDs to reload and is overwritten in
            // place. targetSourceReferenceDT is the caller's copy of those view rows in the same
            // order. AccountName, EmployeeName, VoucherNo, VoucherType, ActionPathName and Remarks
            // are copied onto every new payment, and FinalAmount is moved once against
            // AccountName.
            TransactTableAdapter transactTableAdapter = new TransactTableAdapter();
            transactTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactPaymentTableAdapter transactPaymentTableAdapter = new TransactPaymentTableAdapter();
            transactPaymentTableAdapter.Connection = ApplicationCommonData.DBConnection;            
            AccountsTableAdapter accountsTableAdapter = new AccountsTableAdapter();
            accountsTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactViewTableAdapter transactViewTableAdapter = new TransactViewTableAdapter();
            transactViewTableAdapter.Connection = ApplicationCommonData.DBConnection;
            #endregion
            // Opened if needed and always closed in the finally block.
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // The view adapter shares the transaction too, so the freshness check reads inside the
            // same transaction as the writes that follow it.
            OleDbTransaction ODT = ApplicationCommonData.DBConnection.BeginTransaction();
            transactTableAdapter.OleDbTransaction = ODT;
            transactPaymentTableAdapter.OleDbTransaction = ODT;
            accountsTableAdapter.OleDbTransaction = ODT;
            transactViewTableAdapter.OleDbTransaction = ODT;
            
            try
            {
                #region 重新檢核targetSourceReferenceDT是否與資料庫資料相吻合
                //重新檢核targetSourceReferenceDT是否與資料庫資料相吻合
                EasyMoneyDatabaseDataSet.TransactViewDataTable referenceDT = new  EasyMoneyDatabaseDataSet.TransactViewDataTable();
                // Reloads the current view rows in TargetTransact order into referenceDT.
                // CheckTargetSourceReferenceDT then compares them by position with the caller's
                // rows, so both must list the transactions in that order.
                for(int i = 0 ;i<TargetTransact.Length;i++){
                    referenceDT.Merge(transactViewTableAdapter.GetDataByTransactID(TargetTransact[i]));
                }
                // Any difference, such as a changed amount or LastUpdatedTime, throws with the
                // KpLVLGlIe message before anything is written, and the catch block rolls back.
                if(!CheckTargetSourceReferenceDT(referenceDT,targetSourceReferenceDT)){
                    throw new Exception(this.KpLVLGlIe);
                }
                #endregion

                // Collects the new payment rows in memory; none is written until every row has
                // been built, so the Sequence reads below see only payments already stored.
                EasyMoneyDatabaseDataSet.TransactPaymentDataTable newTransactPaymentDT = new EasyMoneyDatabaseDataSet.TransactPaymentDataTable();
                #region 新增收付款紀錄
                //新增收付款紀錄
                //2021.09.23 T1SA0187-Issue-7747 討論結果不更動整筆款項登記前的狀態 targetSourceReferenceDT.Rows.Count = FinalTargetTransact.Length
                for (int i = 0; i < targetSourceReferenceDT.Rows.Count; i++)
                {
                    // Writes each row's ID back into the caller's TargetTransact array, so the pay
                    // type loop below follows targetSourceReferenceDT's order. The array must be
                    // at least as long as the table, or this index throws.
                    TargetTransact[i] = targetSourceReferenceDT[i].TransactID;
                    // ActionType is matched against the enum member's name ignoring case. A row
                    // with a null ActionType gets neither a receive nor a pay payment, but its
                    // transaction is still reset by the pay type loop below.
                    if (!targetSourceReferenceDT[i].IsActionTypeNull() && targetSourceReferenceDT[i].ActionType.ToLower() == ApplicationEnum.ActionType.收入.ToString().ToLower())
                    {
                        // Null totals and amounts are written back as 0 into the caller's table,
                        // so after this call those rows no longer hold nulls in these columns.
                        if (targetSourceReferenceDT[i].IsTotalReceiveAmountNull()) { targetSourceReferenceDT[i].TotalReceiveAmount = 0; }
                        if (targetSourceReferenceDT[i].IsReceiveAmountNull()) { targetSourceReferenceDT[i].ReceiveAmount = 0; }
                        // A payment is added only for a nonzero outstanding balance: ReceiveAmount
                        // 1000 with TotalReceiveAmount 400 adds a receive of 600, while 1000 with
                        // 1000 adds nothing. A negative difference, such as 400 against 500, still
                        // adds a payment, of -100.
                        if (targetSourceReferenceDT[i].IsTotalReceiveAmountNull() || targetSourceReferenceDT[i].ReceiveAmount - targetSourceReferenceDT[i].TotalReceiveAmount != 0)
                        {
                            //修正T1SA0187-Issue6765-1-6 如果收款金額相同就不再收款(避免ex.同一個受款科目有兩個交易E&SA0190200262)
                            EasyMoneyDatabaseDataSet.TransactPaymentRow newTransactPaymentRow = newTransactPaymentDT.NewTransactPaymentRow();
                            // Each payment gets a new GUID as its ID. Its Sequence is the stored
                            // maximum for the transaction plus one; Convert.ToInt32 turns a null
                            // maximum into 0, so a first payment gets 1, as in
                            // GetMaxTransactPaymentSequence.
                            newTransactPaymentRow.TransactPaymentID = System.Guid.NewGuid().ToString();
                            newTransactPaymentRow.TransactID = targetSourceReferenceDT[i].TransactID;
                            //2021.03.31 T1SA0187-Issue-6765 收款筆數是交易資料內原收款筆數，改為此交易過往數量
                            newTransactPaymentRow.Sequence = Convert.ToInt32(transactPaymentTableAdapter.GetMaxTransactPaymentSequence(targetSourceReferenceDT[i].TransactID)) + 1 ;
                            
                            newTransactPaymentRow.RegisterTime = DateTime.Now;
                            newTransactPaymentRow.AccountName = AccountName;
                            newTransactPaymentRow.EmployeeName = EmployeeName;                            
                            newTransactPaymentRow.VoucherNo = VoucherNo;
                            // A receive payment carries zero on the pay side; its receive side
                            // gets the outstanding difference.
                            newTransactPaymentRow.PayAmount = 0;
                            if (targetSourceReferenceDT[i].IsTotalReceiveAmountNull()) {
                                newTransactPaymentRow.ReceiveAmount = targetSourceReferenceDT[i].ReceiveAmount;
                            }
                            else
                            {
                                newTransactPaymentRow.ReceiveAmount = targetSourceReferenceDT[i].ReceiveAmount - targetSourceReferenceDT[i].TotalReceiveAmount;
                            }
                            newTransactPaymentRow.VoucherType = VoucherType;
                            newTransactPaymentRow.ActionPathName = ActionPathName;
                            newTransactPaymentRow.Remarks = Remarks;
                            newTransactPaymentDT.AddTransactPaymentRow(newTransactPaymentRow);
                        }                       
                    }
                    //支出
                    if (!targetSourceReferenceDT[i].IsActionTypeNull() && targetSourceReferenceDT[i].ActionType.ToLower() == ApplicationEnum.ActionType.支出.ToString().ToLower())
                    {
                        // Expense rows follow the same rule with the pay columns: PayAmount 300
                        // with TotalPayAmount 0 adds a payment of 300, and equal values add none.
                        if (targetSourceReferenceDT[i].IsTotalPayAmountNull()) { targetSourceReferenceDT[i].TotalPayAmount = 0; }
                        if (targetSourceReferenceDT[i].IsPayAmountNull()) { targetSourceReferenceDT[i].PayAmount = 0; }
                        if (targetSourceReferenceDT[i].IsTotalPayAmountNull() || targetSourceReferenceDT[i].PayAmount - targetSourceReferenceDT[i].TotalPayAmount != 0)
                        {
                            //修正T1SA0187-Issue6765-1-6 如果支付金額相同就不再支出(避免ex.同一個受款科目有兩個交易E&SA0190200262)
                            EasyMoneyDatabaseDataSet.TransactPaymentRow newTransactPaymentRow = newTransactPaymentDT.NewTransactPaymentRow();
                            newTransactPaymentRow.TransactPaymentID = System.Guid.NewGuid().ToString();
                            newTransactPaymentRow.TransactID = targetSourceReferenceDT[i].TransactID;
                            newTransactPaymentRow.Sequence = Convert.ToInt32(transactPaymentTableAdapter.GetMaxTransactPaymentSequence(targetSourceReferenceDT[i].TransactID)) + 1;
                            newTransactPaymentRow.RegisterTime = DateTime.Now;
                            newTransactPaymentRow.AccountName = AccountName;
                            newTransactPaymentRow.EmployeeName = EmployeeName;                            
                            newTransactPaymentRow.VoucherNo = VoucherNo;
                            if (targetSourceReferenceDT[i].IsPayAmountNull())
                            {
                                newTransactPaymentRow.PayAmount = targetSourceReferenceDT[i].PayAmount;
                            }
                            else
                            {
                                newTransactPaymentRow.PayAmount = targetSourceReferenceDT[i].PayAmount - targetSourceReferenceDT[i].TotalPayAmount;
                            }
                            // A pay payment carries zero on the receive side.
                            newTransactPaymentRow.ReceiveAmount = 0;
                            newTransactPaymentRow.VoucherType = VoucherType;
                            newTransactPaymentRow.ActionPathName = ActionPathName;
                            newTransactPaymentRow.Remarks = Remarks;
                            newTransactPaymentDT.AddTransactPaymentRow(newTransactPaymentRow);
                        }
                    }
                }
                // Every row here is in the added state, so each Update issues an insert inside the
                // shared transaction.
                for (int i = 0; i < newTransactPaymentDT.Rows.Count; i++)
                {
                    transactPaymentTableAdapter.Update(newTransactPaymentDT[i]);
                }
                #endregion
                #region 整筆金額的撥移
                //整筆金額的撥移
                if (FinalAmount != 0)
                {
                    // FinalAmount is applied once to AccountName, separately from the
                    // per-transaction amounts, and is not checked against their sum. 500 calls
                    // TransferMoneyToAccount with 500, -250 calls TransferMoneyFromAccount with
                    // 250, and 0 moves nothing.
                    if (FinalAmount > 0)
                    {
                        accountsTableAdapter.TransferMoneyToAccount(Math.Abs(FinalAmount), AccountName);
                    }
                    else
                    {
                        accountsTableAdapter.TransferMoneyFromAccount(Math.Abs(FinalAmount), AccountName);
                    }
                }
                #endregion
                #region 重新修改母table的付款紀錄
                //2021.03.31 修正T1SA0187-Issue-6765
                //應：after the operation，if (this transaction has more than 1 transaction payment) update to Budget Allocated；otherwise update to Fully Paid.
                for (int i = 0; i < TargetTransact.Length; i++)
                {
                    // Loops over TargetTransact as rewritten above, including transactions that
                    // got no new payment because their balance was already settled; those still
                    // get their pay type and time reset.
                    int paymentCount = 0;                    
                    int ? count = null;
                    try
                    {
                        // Counts through the adapter that carries ODT, unlike
                        // CountTransactPaymentByTransactID, which builds a fresh adapter with no
                        // transaction assigned.
                        count = transactPaymentTableAdapter.CountByTransactID(TargetTransact[i]);
                        
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // A null count is treated as zero payments, which leads to PayInMany.
                    if (count.HasValue) { 
                        paymentCount = count.Value; 
                    } else { 
                        paymentCount = 0; 
                    }
                    // The count is taken after the inserts above, inside the same transaction.
                    // Exactly one payment gives PayInOne; zero, or two and more, gives
                    // PayInMany. Example: a first settlement leaves one payment and gives
                    // PayInOne; a second settlement of the same transaction gives
                    // PayInMany.
                    if (paymentCount == 1)
                    {
                        transactTableAdapter.UpdatePayTypeByTransactID(ApplicationEnum.PayType.PayInOne.ToString(), TargetTransact[i]);
                    }
                    else
                    {
                        transactTableAdapter.UpdatePayTypeByTransactID(ApplicationEnum.PayType.PayInMany.ToString(), TargetTransact[i]);
                    }
                    // Refreshes each transaction's stored time, so a copy of the view rows loaded
                    // before this call no longer matches on LastUpdatedTime where the view reports
                    // that stored time.
                    transactTableAdapter.UpdateLastUpdatedTimeByTransactID(DateTime.Now, TargetTransact[i]);
                }
                #endregion
                // Payments, account moves and pay type changes commit together. Values written
                // into targetSourceReferenceDT and TargetTransact stay changed even if the catch
                // block rolls back.
                ODT.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back every write, including inserted payments and account moves, then
                // rethrows.
                ODT.Rollback();
                throw ex;
            }
            finally
            {
                // The connection and the four adapters are released on every path.
                ApplicationCommonData.DBConnection.Close();
                transactTableAdapter.Dispose();
                transactPaymentTableAdapter.Dispose();
                accountsTableAdapter.Dispose();
                transactViewTableAdapter.Dispose();
            }

        }

        /// <summary>
        /// 重新檢核targetSourceReferenceDT是否與資料庫資料相吻合
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckTargetSourceReferenceDT(EasyMoneyDatabaseDataSet.TransactViewDataTable referenceDT, EasyMoneyDatabaseDataSet.TransactViewDataTable targetSourceReferenceDT)
        {
            // Starts true and is cleared by any mismatch. After each row the method returns false
            // at once if a mismatch was found, so later rows are not compared.
            bool returnValue = true;
            // The loop bound is referenceDT's row count: extra rows in targetSourceReferenceDT are
            // never compared, and a shorter targetSourceReferenceDT throws when indexed.
            for(int i = 0 ;i< referenceDT.Rows.Count;i++){
                // A differing TransactID does not stop the field checks for this row; the method
                // still returns false at the end of it.
                if (referenceDT[i].TransactID != targetSourceReferenceDT[i].TransactID) {
                    returnValue = false;
                }
                    // Every field uses the same pattern: null on both sides counts as equal, null
                    // on one side only is a mismatch, and otherwise values are compared with !=,
                    // which is ordinal and case-sensitive for strings and exact to the tick for
                    // times. Example: Remarks null in both rows passes, while A against a fails.
                    if((!referenceDT[i].IsRegisterTimeNull() || !targetSourceReferenceDT[i].IsRegisterTimeNull())){
                        if(referenceDT[i].IsRegisterTimeNull() || targetSourceReferenceDT[i].IsRegisterTimeNull()){
                            returnValue = false;
                        }
                        else if(referenceDT[i].RegisterTime != targetSourceReferenceDT[i].RegisterTime){
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsActionTypeNull() || !targetSourceReferenceDT[i].IsActionTypeNull()))
                    {
                        if (referenceDT[i].IsActionTypeNull() || targetSourceReferenceDT[i].IsActionTypeNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].ActionType != targetSourceReferenceDT[i].ActionType)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsActionDetailTypeNull() || !targetSourceReferenceDT[i].IsActionDetailTypeNull()))
                    {
                        if (referenceDT[i].IsActionDetailTypeNull() || targetSourceReferenceDT[i].IsActionDetailTypeNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].ActionDetailType != targetSourceReferenceDT[i].ActionDetailType)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsCustomerNameNull() || !targetSourceReferenceDT[i].IsCustomerNameNull()))
                    {
                        if (referenceDT[i].IsCustomerNameNull() || targetSourceReferenceDT[i].IsCustomerNameNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].CustomerName != targetSourceReferenceDT[i].CustomerName)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsPayAmountNull() || !targetSourceReferenceDT[i].IsPayAmountNull()))
                    {
                        if (referenceDT[i].IsPayAmountNull() || targetSourceReferenceDT[i].IsPayAmountNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].PayAmount != targetSourceReferenceDT[i].PayAmount)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsReceiveAmountNull() || !targetSourceReferenceDT[i].IsReceiveAmountNull()))
                    {
                        if (referenceDT[i].IsReceiveAmountNull() || targetSourceReferenceDT[i].IsReceiveAmountNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].ReceiveAmount != targetSourceReferenceDT[i].ReceiveAmount)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsEmployeeNameNull() || !targetSourceReferenceDT[i].IsEmployeeNameNull()))
                    {
                        if (referenceDT[i].IsEmployeeNameNull() || targetSourceReferenceDT[i].IsEmployeeNameNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].EmployeeName != targetSourceReferenceDT[i].EmployeeName)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsPayTypeNull() || !targetSourceReferenceDT[i].IsPayTypeNull()))
                    {
                        if (referenceDT[i].IsPayTypeNull() || targetSourceReferenceDT[i].IsPayTypeNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].PayType != targetSourceReferenceDT[i].PayType)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsWithItemNull() || !targetSourceReferenceDT[i].IsWithItemNull()))
                    {
                        if (referenceDT[i].IsWithItemNull() || targetSourceReferenceDT[i].IsWithItemNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].WithItem != targetSourceReferenceDT[i].WithItem)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsRemarksNull() || !targetSourceReferenceDT[i].IsRemarksNull()))
                    {
                        if (referenceDT[i].IsRemarksNull() || targetSourceReferenceDT[i].IsRemarksNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].Remarks != targetSourceReferenceDT[i].Remarks)
                        {
                            returnValue = false;
                        }
                    }
                    if ((!referenceDT[i].IsLastUpdatedTimeNull() || !targetSourceReferenceDT[i].IsLastUpdatedTimeNull()))
                    {
                        if (referenceDT[i].IsLastUpdatedTimeNull() || targetSourceReferenceDT[i].IsLastUpdatedTimeNull())
                        {
                            returnValue = false;
                        }
                        else if (referenceDT[i].LastUpdatedTime != targetSourceReferenceDT[i].LastUpdatedTime)
                        {
                            returnValue = false;
                        }
                    }
                    if(returnValue == false){
                        return returnValue;                        
                    }
            }
            // Reached only when every compared row matched, including when referenceDT is empty,
            // for which the check returns true.
            return returnValue;
        }

       
        #endregion
        #region >>> 刪除交易 DeleteTransact <<<
        /// <summary>
        /// 刪除交易
        /// 2021.09.23 T1SA0187-Issue-7747 刪除會叫一括處理
        /// </summary>      
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        
        public void DeleteTransact(string targetTransactID)
        {
            // The payments are read through GetTransactPaymentByTransactID before the transaction
            // below begins, so the reversal uses amounts read outside it.
            EasyMoneyDatabaseDataSet.TransactPaymentDataTable deleteTransactPayment = new EasyMoneyDatabaseDataSet.TransactPaymentDataTable();
            deleteTransactPayment.Merge(GetTransactPaymentByTransactID(targetTransactID));


            #region 參數宣告

            // All adapters use the shared connection and, below, the same transaction.
            TransactTableAdapter transactTableAdapter = new TransactTableAdapter();
            transactTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactPaymentTableAdapter transactPaymentTableAdapter = new TransactPaymentTableAdapter();
            transactPaymentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            TransactItemTableAdapter transactItemTableAdapter = new TransactItemTableAdapter();
            transactItemTableAdapter.Connection = ApplicationCommonData.DBConnection;
            AccountsTableAdapter accountsTableAdapter = new AccountsTableAdapter();
            accountsTableAdapter.Connection = ApplicationCommonData.DBConnection;

            #endregion
                        
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // Begins after the Open above; reversals and deletes commit or roll back as one.
            OleDbTransaction ODT = ApplicationCommonData.DBConnection.BeginTransaction();
            transactTableAdapter.OleDbTransaction = ODT;
            transactPaymentTableAdapter.OleDbTransaction = ODT;
            transactItemTableAdapter.OleDbTransaction = ODT;
            accountsTableAdapter.OleDbTransaction = ODT;            
            try
            {
                #region 先把金額轉出去原本的帳戶
                 //再刪掉這些項目
                for (int i = deleteTransactPayment.Rows.Count - 1; i >= 0; i--)
                {
                    // Each stored payment passes pay minus receive to TransferMoneyToAccount with
                    // nulls as zero, so a payment that received 80 and paid 0 passes -80.
                    EasyMoneyDatabaseDataSet.TransactPaymentRow row = deleteTransactPayment[i];
                    string oldAccountName = string.Empty;
                    decimal oldPayAmount = 0;
                    decimal oldReceiveAmount = 0;
                    //取得交易前值
                    if (!row.IsAccountNameNull())
                    {
                        oldAccountName = row.AccountName;
                    }
                    else {
                        // Unlike the update methods, a payment without an account name throws with
                        // the ItemValue_AlreadyNotAvailable message; the rollback undoes reversals
                        // already made.
                        throw new Exception(Properties.Resources.ItemValue_AlreadyNotAvailable);
                    }
                    if (!row.IsPayAmountNull()) { oldPayAmount = row.PayAmount; } else { oldPayAmount = 0; }
                    if (!row.IsReceiveAmountNull()) { oldReceiveAmount = row.ReceiveAmount; } else { oldReceiveAmount = 0; }
                    accountsTableAdapter.TransferMoneyToAccount(oldPayAmount - oldReceiveAmount, oldAccountName);
                }
                #endregion
                // Items and payments are removed before the Transact row itself, all by the same
                // ID. A transaction with no stored payments skips the reversal loop and still gets
                // these deletes.
                transactItemTableAdapter.DeleteByTransactID(targetTransactID);
                transactPaymentTableAdapter.DeleteByTransactID(targetTransactID);
                transactTableAdapter.DeleteByTransactID(targetTransactID);
                // Commits the reversals and all three deletes together.
                ODT.Commit();
            }
            catch (Exception ex)
            {
                ODT.Rollback();
                throw ex;
            }
            finally
            {
                // Closes the shared connection whether the delete committed or failed.
                ApplicationCommonData.DBConnection.Close();
                transactTableAdapter.Dispose();
                transactPaymentTableAdapter.Dispose();
                transactItemTableAdapter.Dispose();
                accountsTableAdapter.Dispose();                
                // Also disposes the in-memory payment table created at the start of this method.
                deleteTransactPayment.Dispose();
            }
        }
        #endregion
    }
}
