/*
 * Builds ledger summary reports as SQL text and runs them through
 * BaseDALLocalTodaySearchTao.ExecuteDataTable on the database name that ClsPAndB.GetDbNameOne
 * returns. It also fetches the attachment column for one bill. Both report methods first call
 * getUserPower to fill the shared permission fields, then choose permission fragments that are
 * spliced into WHERE clauses, then concatenate one statement in a fixed order. That statement
 * unions movement tables with a per-year opening-balance table, aggregates the union per SCNum and
 * ATypeID, and left-joins item-level rows whose debits and credits are summed and counted.
 * Caller-supplied identifiers pass through SqlText before they enter the text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Returns grouped rows for one ATypeID_: summed item debits and credits, a bill count, and
        /// the MAX of each derived opening column. SortID "1" or "2" narrows which bills count; any
        /// other value, or null, adds no bill filter.
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            DataTable dt = new DataTable();
            // Fills the permission fields through ref, including this call's ANum parameter,
            // before any SQL is assembled.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder StrSql = new StringBuilder();
            string StrSqlTable = "";
            // StrSqlTable is appended to the final WHERE clause and still holds the #ATypeID_#
            // token, so the Replace at the return resolves it too. With "2", a bill counts if it
            // appears in AccountItem or CashAndAccrualAccountCheckInitial for the account; with
            // "1", only AccountItem is searched. Both exclude the two listed bill types. SortID is
            // trimmed first, so " 2 " also selects the wider filter.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "2")
                {
                    StrSqlTable = @" AND TreeBenef.BillNumberID IN 
                                           (SELECT BillNumberID FROM AccountItem WHERE  BillType <> 'PYEBegin' AND BillType <> 'RYEBegin' AND ATypeID = '#ATypeID_#' 
                                           UNION ALL SELECT BillNumberID FROM CashAndAccrualAccountCheckInitial WHERE BillType <> 'PYEBegin' AND BillType <> 'RYEBegin' AND ATypeID = '#ATypeID_#' 
                                           )";
                }
                else if (SortID.ToString().Trim() == "1")
                {
                    StrSqlTable = @" AND TreeBenef.BillNumberID IN 
                                           (SELECT BillNumberID FROM AccountItem WHERE  BillType <> 'PYEBegin' AND BillType <> 'RYEBegin' AND ATypeID = '#ATypeID_#' 
                                           )";
                }
            }
            #region  权限
            string YQXSQL = ""; string YQXSQLKTypeNumber = ""; string YQXSQLSTypeNumber = "";
            string YQXSQLBTypeNumber = "";
            if (UserID == "813")
            {
                YQXSQL = "";
                YQXSQLKTypeNumber = "";
                YQXSQLSTypeNumber = "";
                YQXSQLBTypeNumber = "";
            }
            // ANum is recomputed by passing the quoted user id, the resolved database name and
            // mode 3 to StringHelper.GetSqlSaftyString, and only this result decides the branch
            // below.
            string SQLQuanXian = SqlText(UserID);
            ANum = StringHelper.GetSqlSaftyString(ClsPAndB.GetDbNameOne(DbName), SQLQuanXian, 3);

            // An empty ANum fills the fragments spliced after the CashAndAccrualAccount,
            // check-initial and final WHERE conditions. Any other value clears all four, so those
            // clauses keep only their fixed conditions. YQXSQLSTypeNumber is empty either way.
            if (ANum == "")
            {
                YQXSQL = "ANum";
                YQXSQLKTypeNumber = SqlText(UserID);
                YQXSQLSTypeNumber = "";
                YQXSQLBTypeNumber = SqlText(UserID);
            }
            else
            {
                YQXSQL = "";
                YQXSQLKTypeNumber = "";
                YQXSQLSTypeNumber = "";
                YQXSQLBTypeNumber = "";
            }
            #endregion
            // Summed item debits and credits are multiplied by the sign columns computed in
            // TreeKAPBeginOne1. Example: an opening BegBalanceCreditAccount of 500 and
            // BegBalanceDebitAccount of 0 give DebitAmountPos 1 and CreditAmountPos -1, so debits
            // of 200 and credits of 50 report AllDebitAmount 200 and AllCreditAmount -50. When
            // both opening account sums are 0, both totals are multiplied by 0. BillCount also
            // counts the zero-amount balance rows merged into TreeBenef.
            StrSql.Append(@" SELECT TreeBenef.BegBalanceCredit AS BegBalanceCredit,TreeKAPBeginOne.SCNum AS SCNum,
TreeKAPBeginOne.BegBalanceDebit as BegBalanceDebit,TreeKAPBeginOne.BegBalanceDebitAccount,TreeKAPBeginOne.BegBalanceCreditAccount,
SUM(TreeBenef.DebitAmount)*TreeKAPBeginOne.DebitAmountPos AS AllDebitAmount,SUM(TreeBenef.CreditAmount)*TreeKAPBeginOne.CreditAmountPos AS AllCreditAmount,COUNT(TreeBenef.ATypeID) AS BillCount,MAX(TreeKAPBeginOne.BegBalanceDebitAccount) AS MaxBegBalanceDebitAccount,
MAX(TreeKAPBeginOne.BegBalanceCreditAccount) AS MaxBegBalanceCreditAccount,
MAX(TreeKAPBeginOne.BegBalanceCreditFor) AS MaxBegBalanceCreditFor,
MAX(TreeKAPBeginOne.AccountDetails) AS MaxAccountDetails,
MAX(TreeKAPBeginOne.ExchangeRate) AS MaxExchangeRate,
MAX(TreeKAPBeginOne.BegBalanceDebit) AS MaxBegBalanceDebit ");
            // TreeKAPBeginOne1 fills each opening column that sums to 0 from the movement sums.
            // Account-currency values are DebitAmountM or CreditAmountM divided by the summed
            // ExchangeRate. A zero ExchangeRate becomes DebitAmountM/BegBalanceCreditAccount, else
            // CreditAmountM/BegBalanceDebitAccount, else 1; for example, rate 0, DebitAmountM 700
            // and BegBalanceCreditAccount 100 give 7. The two sign columns test the raw summed
            // BegBalanceCreditAccount and BegBalanceDebitAccount, not the filled-in values.
            StrSql.Append(@" FROM (
                          SELECT TreeKAPBeginOne0.SCNum,TreeKAPBeginOne0.ATypeID,TreeKAPBeginOne0.BegBalanceCreditAccount,TreeKAPBeginOne0.BegBalanceCreditFor,TreeKAPBeginOne0.AccountDetails,TreeKAPBeginOne0.BegBalanceDebitAccount,TreeKAPBeginOne0.ExchangeRate,TreeKAPBeginOne0.BegBalanceDebit,TreeKAPBeginOne0.BegBalanceCredit,TreeKAPBeginOne0.CreditAmountPos,TreeKAPBeginOne0.DebitAmountPos
                          FROM
                          (SELECT TreeKAPBeginOne1.SCNum,TreeKAPBeginOne1.ATypeID,
CASE WHEN (TreeKAPBeginOne1.BegBalanceCreditAccount=0) THEN TreeKAPBeginOne1.DebitAmountM/TreeKAPBeginOne1.ExchangeRate ELSE TreeKAPBeginOne1.BegBalanceCreditAccount END AS BegBalanceCreditAccount,
CASE WHEN (TreeKAPBeginOne1.BegBalanceCreditFor=0) THEN TreeKAPBeginOne1.DebitAmountM ELSE TreeKAPBeginOne1.BegBalanceCreditFor END AS BegBalanceCreditFor,
CASE WHEN (TreeKAPBeginOne1.AccountDetails=0) THEN TreeKAPBeginOne1.BegBalanceCreditAccount ELSE TreeKAPBeginOne1.AccountDetails END AS AccountDetails,
CASE WHEN (TreeKAPBeginOne1.BegBalanceDebitAccount=0) THEN TreeKAPBeginOne1.CreditAmountM/TreeKAPBeginOne1.ExchangeRate ELSE TreeKAPBeginOne1.BegBalanceDebitAccount END AS BegBalanceDebitAccount,
CASE WHEN (TreeKAPBeginOne1.ExchangeRate=0) THEN (CASE WHEN (TreeKAPBeginOne1.DebitAmountM != 0 AND TreeKAPBeginOne1.BegBalanceCreditAccount!=0) THEN TreeKAPBeginOne1.DebitAmountM/TreeKAPBeginOne1.BegBalanceCreditAccount ELSE (CASE WHEN (TreeKAPBeginOne1.CreditAmountM != 0 AND TreeKAPBeginOne1.BegBalanceDebitAccount!=0) THEN TreeKAPBeginOne1.CreditAmountM/TreeKAPBeginOne1.BegBalanceDebitAccount ELSE 1 END) END )ELSE TreeKAPBeginOne1.ExchangeRate END AS ExchangeRate,
CASE WHEN (TreeKAPBeginOne1.BegBalanceDebit=0) THEN TreeKAPBeginOne1.CreditAmountM/TreeKAPBeginOne1.ExchangeRate ELSE TreeKAPBeginOne1.BegBalanceDebit END AS BegBalanceDebit,
CASE WHEN (TreeKAPBeginOne1.BegBalanceCredit=0) THEN TreeKAPBeginOne1.DebitAmountM/TreeKAPBeginOne1.ExchangeRate ELSE TreeKAPBeginOne1.BegBalanceCredit END AS BegBalanceCredit,
CASE WHEN (TreeKAPBeginOne1.BegBalanceDebitAccount=0 AND TreeKAPBeginOne1.BegBalanceCreditAccount=0) THEN 0 ELSE (CASE WHEN (TreeKAPBeginOne1.BegBalanceCreditAccount!=0) THEN -1 ELSE 1 END) END AS CreditAmountPos,
CASE WHEN (TreeKAPBeginOne1.BegBalanceDebitAccount=0 AND TreeKAPBeginOne1.BegBalanceCreditAccount=0) THEN 0 ELSE (CASE WHEN (TreeKAPBeginOne1.BegBalanceCreditAccount!=0) THEN 1 ELSE -1 END) END AS DebitAmountPos

FROM
(SELECT TreeKAPBegin.SCNum,TreeKAPBegin.ATypeID,
SUM(TreeKAPBegin.BegBalanceDebitAccountM) as BegBalanceDebitAccount,
SUM(TreeKAPBegin.BegBalanceCreditAccountM) as BegBalanceCreditAccount,
SUM(TreeKAPBegin.BegBalanceCreditForM) as BegBalanceCreditFor,
SUM(TreeKAPBegin.AccountDetailsM) as AccountDetails,
SUM(TreeKAPBegin.ExchangeRateM) as ExchangeRate,
SUM(TreeKAPBegin.BegBalanceDebit) as BegBalanceDebit,
SUM(TreeKAPBegin.BegBalanceCredit) as BegBalanceCredit,
SUM(TreeKAPBegin.DebitAmountM) as DebitAmountM,
SUM(TreeKAPBegin.CreditAmountM) as CreditAmountM
FROM
(
SELECT CashAndAccrualAccount.SCNum,CashAndAccrualAccount.ATypeID,0 AS BegBalanceDebitAccountM, 0 AS BegBalanceCreditAccountM,
 0 AS BegBalanceCreditForM, 0 AS AccountDetailsM, 0 AS ExchangeRateM, 0 AS BegBalanceDebit, 0 AS BegBalanceCredit, 
Sum(CashAndAccrualAccount.AmountFor) as DebitAmountM, 
Sum(CashAndAccrualAccount.AmountFor2) as CreditAmountM
FROM CashAndAccrualAccount
");
            // Movement rows per SCNum and ATypeID put AmountFor sums into DebitAmountM and
            // AmountFor2 sums into CreditAmountM. Every opening column is 0, so the outer SUMs add
            // only movement here. YQXSQL is concatenated directly after the ATypeID condition.
            StrSql.Append(@"WHERE  CashAndAccrualAccount.ATypeID='#ATypeID_#'  " + YQXSQL + @"

Group By CashAndAccrualAccount.SCNum,CashAndAccrualAccount.ATypeID
UNION ALL
");
            // Rows from CashAndAccrualAccountCheckInitial have the same shape, but rows with the
            // two listed bill types are skipped, and the YQXSQLKTypeNumber fragment follows.
            StrSql.Append(@"Select CashAndAccrualAccountCheckInitial.SCNum,CashAndAccrualAccountCheckInitial.ATypeID, 
0 AS BegBalanceDebitAccountM, 0 AS BegBalanceCreditAccountM,
 0 AS BegBalanceCreditForM, 0 AS AccountDetailsM, 0 AS ExchangeRateM, 0 AS BegBalanceDebit, 0 AS BegBalanceCredit,  
Sum(CashAndAccrualAccountCheckInitial.AmountFor) as DebitAmountM, 
Sum(CashAndAccrualAccountCheckInitial.AmountFor2) as CreditAmountM
From CashAndAccrualAccountCheckInitial
WHERE CashAndAccrualAccountCheckInitial.ATypeID='#ATypeID_#' AND BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'  " + YQXSQLKTypeNumber);
            StrSql.Append(@"

Group By CashAndAccrualAccountCheckInitial.SCNum,CashAndAccrualAccountCheckInitial.ATypeID
UNION ALL
");
            // Cash_FBalance rows for @Year supply the opening columns with NULL movement, and SUM
            // ignores those NULLs when the union is grouped.
            StrSql.Append(@"Select Cash_FBalance.SCNum,Cash_FBalance.ATypeID, Cash_FBalance.BegBalanceDebitAccount AS BegBalanceDebitAccountM, Cash_FBalance.BegBalanceCreditAccount AS BegBalanceCreditAccountM,
Cash_FBalance.BegBalanceCreditFor AS BegBalanceCreditForM, Cash_FBalance.AccountDetails AS AccountDetailsM, Cash_FBalance.ExchangeRate AS ExchangeRateM, Cash_FBalance.BegBalanceDebit AS BegBalanceDebit, Cash_FBalance.BegBalanceCredit AS BegBalanceCredit,
null AS DebitAmountM, null AS CreditAmountM
From Cash_FBalance
");
            StrSql.Append(@"WHERE
Cash_FBalance.ATypeID='#ATypeID_#' AND  Cash_FBalance.FYear = @Year

) TreeKAPBegin
GROUP BY TreeKAPBegin.SCNum,TreeKAPBegin.ATypeID
) TreeKAPBeginOne1
) TreeKAPBeginOne0
)TreeKAPBeginOne


left outer join 
(
");
            // TreeBenef gathers item rows. AccountItem with DCSign 1 gives ABS(AmountFor) as debit
            // and 0 as credit. DCSign -1 gives debit ABS(AmountFor/ExchangeRate) and credit
            // ABS(AmountFor) only when DC is 0; otherwise both are NULL. Check-initial rows take
            // AmountFor/AccountRate as debit and AmountFor2 as credit when DebitCredit is 1, and
            // swap the two amounts otherwise. Cash_FBalance rows for @Year add zero amounts with
            // BillNumberID 0 plus their opening values.
            StrSql.Append(@"SELECT * FROM (
SELECT AccountItem.BillNumberID,AccountItem.DebitCredit,ABS(AccountItem.AmountFor) AS DebitAmount,0 AS CreditAmount,AccountItem.ATypeID
, 0 AS BegBalanceCredit, 0 AS BegBalanceCreditAccount, 0 AS AccountDetails, 0 AS BegBalanceDebitAccount, 0 AS ExchangeRate
FROM AccountItem
WHERE AccountItem.DCSign = 1 AND BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'
 
UNION ALL
SELECT AccountItem.BillNumberID,AccountItem.DebitCredit,
CASE WHEN AccountItem.DC=0 THEN ABS(AccountItem.AmountFor/AccountItem.ExchangeRate) ELSE NULL END AS DebitAmount,
CASE WHEN AccountItem.DC=0 THEN ABS(AccountItem.AmountFor) ELSE NULL END AS CreditAmount,AccountItem.ATypeID
, 0 AS BegBalanceCredit, 0 AS BegBalanceCreditAccount, 0 AS AccountDetails, 0 AS BegBalanceDebitAccount, 0 AS ExchangeRate
FROM AccountItem
WHERE AccountItem.DCSign = -1 AND BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'

UNION ALL 
SELECT BillNumberID,DebitCredit,(CASE WHEN DebitCredit=1 THEN CashAndAccrualAccountCheckInitial.AmountFor ELSE CashAndAccrualAccountCheckInitial.AmountFor2 END)/AccountRate AS DebitAmount,(CASE WHEN DebitCredit=1 THEN CashAndAccrualAccountCheckInitial.AmountFor2 ELSE CashAndAccrualAccountCheckInitial.AmountFor END) AS CreditAmount
,ATypeID
, 0 AS BegBalanceCredit, 0 AS BegBalanceCreditAccount, 0 AS AccountDetails, 0 AS BegBalanceDebitAccount, 0 AS ExchangeRate
FROM CashAndAccrualAccountCheckInitial
WHERE BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'
 

UNION ALL
SELECT 0 AS BillNumberID,null AS DebitCredit,0 AS DebitAmount,0 AS CreditAmount,ATypeID,Cash_FBalance.BegBalanceCredit AS BegBalanceCredit, Cash_FBalance.BegBalanceCreditAccount AS BegBalanceCreditAccount, Cash_FBalance.AccountDetails AS AccountDetails,Cash_FBalance.BegBalanceDebitAccount AS BegBalanceDebitAccount,Cash_FBalance.ExchangeRate AS ExchangeRate
FROM Cash_FBalance WHERE Cash_FBalance.FYear = @Year) EE
");
            // The item union is narrowed to the single account before the join.
            StrSql.Append(@" WHERE ATypeID='#ATypeID_#'
" + YQXSQLSTypeNumber + @"

)  TreeBenef
ON TreeKAPBeginOne.ATypeID=TreeBenef.ATypeID
");
            // The join matches on ATypeID only, so every opening group for the account pairs with
            // every item row. Testing TreeBenef.ATypeID in this WHERE also drops opening groups
            // that have no item row, because a NULL never equals the account id. Grouping by
            // TreeBenef.BegBalanceCredit splits the output when balance rows carry a
            // BegBalanceCredit other than the items' 0.
            StrSql.Append(@"WHERE 
TreeBenef.ATypeID='#ATypeID_#'
" + YQXSQLBTypeNumber + " " + StrSqlTable + @"
GROUP BY TreeKAPBeginOne.SCNum,TreeBenef.BegBalanceCredit,TreeKAPBeginOne.BegBalanceDebit,TreeKAPBeginOne.BegBalanceDebitAccount,TreeKAPBeginOne.BegBalanceCreditAccount,TreeKAPBeginOne.DebitAmountPos,TreeKAPBeginOne.CreditAmountPos");

            // Every #ATypeID_# token, including the ones inside StrSqlTable, is replaced with the
            // quoted ATypeID_ in one pass just before execution.
            return BaseDALLocalTodaySearchTao.ExecuteDataTable(ClsPAndB.GetDbNameOne(DbName), StrSql.ToString().Replace("#ATypeID_#", SqlText(ATypeID_)), dt);
        }
        /// <summary>
        /// Returns the Attachment column of PettyCashInfo rows whose BillNumberID equals the quoted
        /// argument.
        /// </summary>
        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            string strSqlBank = " SELECT Attachment FROM PettyCashInfo WHERE BillNumberID='" + SqlText(BillNumberID) + "' ";
            DataTable dtTemp = new DataTable();
            return BaseDALLocalTodaySearchTao.ExecuteDataTable(ClsPAndB.GetDbNameOne(DbName), strSqlBank.ToString(), dtTemp);
        }
        /// <summary>
        /// Nets opening and movement amounts into a single debit or credit balance per SCNum and
        /// ATypeID for one BTypeID, and drops groups whose net balance is zero. It then joins item
        /// rows for the same BTypeID to sum debits, credits and counts, ordered by SCNum. Unlike
        /// GetATypeTotalReport, item totals are not multiplied by a sign.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)//往来科目
        {
            // BNum is passed by ref, so getUserPower overwrites the caller's value, and that
            // result decides the branch below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            string YQXSQLBill = ""; string SQLQuanXianBTypeNumber = "";
            if (UserId == "813")
            {
                YQXSQLBill = "";
                SQLQuanXianBTypeNumber = "";
            }
            // An empty BNum leaves both fragments empty. Otherwise both hold the quoted user id,
            // which is spliced into the BasicAccountsReceivable WHERE clause.
            if (BNum == "")
            {
                YQXSQLBill = "";
                SQLQuanXianBTypeNumber = "";
            }
            else
            {
                YQXSQLBill = SqlText(UserId);
                SQLQuanXianBTypeNumber = SqlText(UserId);
            }

            StrSql.Append(@" SELECT TreeBenef.BegBalanceCredit AS BegBalanceCredit,TreeKAPBeginOne.SCNum AS SCNum,
TreeKAPBeginOne.BegBalanceDebit AS BegBalanceDebit,TreeKAPBeginOne.BegBalanceDebitAccount,TreeKAPBeginOne.BegBalanceCreditAccount,
SUM(TreeBenef.DebitAmount) AS AllDebitAmount,SUM(TreeBenef.CreditAmount) AS AllCreditAmount,COUNT(TreeBenef.ATypeID) AS BillCount,MAX(TreeKAPBeginOne.BegBalanceDebitAccount) AS MaxBegBalanceDebitAccount,
MAX(TreeKAPBeginOne.BegBalanceCreditAccount) AS MaxBegBalanceCreditAccount,
MAX(TreeKAPBeginOne.BegBalanceCreditFor) AS MaxBegBalanceCreditFor,
MAX(TreeKAPBeginOne.AccountDetails) AS MaxAccountDetails,
MAX(TreeKAPBeginOne.ExchangeRate) AS MaxExchangeRate,
MAX(TreeKAPBeginOne.BegBalanceDebit) AS MaxBegBalanceDebit
FROM 
");
            StrSql.Append(@"(SELECT TreeKAPBeginOneA.SCNum,TreeKAPBeginOneA.ATypeID,TreeKAPBeginOneA.BegBalanceCreditAccount,TreeKAPBeginOneA.BegBalanceCreditFor,TreeKAPBeginOneA.AccountDetails,TreeKAPBeginOneA.BegBalanceDebitAccount,TreeKAPBeginOneA.ExchangeRate,TreeKAPBeginOneA.BegBalanceDebit,TreeKAPBeginOneA.BegBalanceCredit
 FROM 
 (SELECT TreeKAPBegin.SCNum,TreeKAPBegin.ATypeID,
");
            // Netting applies only when movement sums are non-zero. Example: opening debit 100
            // plus movement debit 50 is 150, against opening credit 30 plus credit 20, which is
            // 50. That gives BegBalanceDebitAccount 100 and BegBalanceCreditAccount 0; equal sides
            // give 0 on both. With no movement rows, the movement SUMs are NULL from the balance
            // rows, the test is not true, and the opening sums are kept.
            StrSql.Append(@"CASE WHEN (SUM(TreeKAPBegin.DebitAmountM) != 0 OR SUM(TreeKAPBegin.CreditAmountM) != 0) THEN (CASE WHEN (SUM(TreeKAPBegin.BegBalanceDebitAccountM)+SUM(TreeKAPBegin.DebitAmountM) >= SUM(TreeKAPBegin.BegBalanceCreditAccountM)+SUM(TreeKAPBegin.CreditAmountM)) THEN SUM(TreeKAPBegin.BegBalanceDebitAccountM)+SUM(TreeKAPBegin.DebitAmountM) -SUM(TreeKAPBegin.BegBalanceCreditAccountM)-SUM(TreeKAPBegin.CreditAmountM) ELSE 0 END) 
ELSE SUM(TreeKAPBegin.BegBalanceDebitAccountM) END AS BegBalanceDebitAccount,
");
            // This mirrors the debit column: it keeps the excess of credits over debits, or 0 when
            // debits are larger.
            StrSql.Append(@"CASE WHEN (SUM(TreeKAPBegin.DebitAmountM) != 0 OR SUM(TreeKAPBegin.CreditAmountM) != 0) THEN (CASE WHEN (SUM(TreeKAPBegin.BegBalanceDebitAccountM)+SUM(TreeKAPBegin.DebitAmountM) <= SUM(TreeKAPBegin.BegBalanceCreditAccountM)+SUM(TreeKAPBegin.CreditAmountM)) THEN SUM(TreeKAPBegin.BegBalanceCreditAccountM)+SUM(TreeKAPBegin.CreditAmountM) -SUM(TreeKAPBegin.BegBalanceDebitAccountM)-SUM(TreeKAPBegin.DebitAmountM) ELSE 0 END) 
ELSE SUM(TreeKAPBegin.BegBalanceCreditAccountM) END AS BegBalanceCreditAccount,
");
            // The foreign-currency and rate columns are summed without netting. BegBalanceDebit
            // and BegBalanceCredit reuse the netted account figures and fall back to their own
            // opening sums when there is no movement.
            StrSql.Append(@"SUM(TreeKAPBegin.BegBalanceCreditForM) AS BegBalanceCreditFor,
SUM(TreeKAPBegin.AccountDetailsM) AS AccountDetails,
SUM(TreeKAPBegin.ExchangeRateM) AS ExchangeRate,
CASE WHEN (SUM(TreeKAPBegin.DebitAmountM) != 0 OR SUM(TreeKAPBegin.CreditAmountM) != 0) THEN (CASE WHEN (SUM(TreeKAPBegin.BegBalanceDebitAccountM)+SUM(TreeKAPBegin.DebitAmountM) >= SUM(TreeKAPBegin.BegBalanceCreditAccountM)+SUM(TreeKAPBegin.CreditAmountM)) THEN SUM(TreeKAPBegin.BegBalanceDebitAccountM)+SUM(TreeKAPBegin.DebitAmountM) -SUM(TreeKAPBegin.BegBalanceCreditAccountM)-SUM(TreeKAPBegin.CreditAmountM) ELSE 0 END) 
ELSE SUM(TreeKAPBegin.BegBalanceDebit) END AS BegBalanceDebit,
");
            StrSql.Append(@"CASE WHEN (SUM(TreeKAPBegin.DebitAmountM) != 0 OR SUM(TreeKAPBegin.CreditAmountM) != 0) THEN (CASE WHEN (SUM(TreeKAPBegin.BegBalanceDebitAccountM)+SUM(TreeKAPBegin.DebitAmountM) <= SUM(TreeKAPBegin.BegBalanceCreditAccountM)+SUM(TreeKAPBegin.CreditAmountM)) THEN SUM(TreeKAPBegin.BegBalanceCreditAccountM)+SUM(TreeKAPBegin.CreditAmountM) -SUM(TreeKAPBegin.BegBalanceDebitAccountM)-SUM(TreeKAPBegin.DebitAmountM) ELSE 0 END) 
ELSE SUM(TreeKAPBegin.BegBalanceCredit) END AS BegBalanceCredit

FROM (
");
            // Movement rows from BasicAccountsReceivable carry 0 or NULL opening columns, so only
            // the balance rows contribute openings.
            StrSql.Append(@"SELECT BasicAccountsReceivable.SCNum,BasicAccountsReceivable.ATypeID,BasicAccountsReceivable.BTypeID, 0 AS BegBalanceDebitAccountM, 0 AS BegBalanceCreditAccountM,
 0 AS BegBalanceCreditForM,null AS AccountDetailsM, 0 AS ExchangeRateM, null AS BegBalanceDebit,null AS BegBalanceCredit, 
");
            StrSql.Append(@"Sum(BasicAccountsReceivable.AmountFor) as DebitAmountM, 
Sum(BasicAccountsReceivable.AmountFor2) as CreditAmountM
FROM BasicAccountsReceivable
");
            StrSql.Append(@"WHERE BasicAccountsReceivable.ATypeID='#ATypeID_#' " + YQXSQLBill + @"  AND  BasicAccountsReceivable.BillType <> 'PYEBegin' AND BasicAccountsReceivable.BillType <> 'RYEBegin'
");
            // The BTypeID filter is quoted through SqlText, and the permission fragment is
            // appended directly after it.
            StrSql.Append(" AND  BasicAccountsReceivable.BTypeID = '" + SqlText(BTypeID_) + "' " + j + " " + SQLQuanXianBTypeNumber + @"

  Group By BasicAccountsReceivable.SCNum,BasicAccountsReceivable.BTypeID,BasicAccountsReceivable.ATypeID

 UNION ALL 
SELECT BasicAccountsReceivableCheckInitial.SCNum,BasicAccountsReceivableCheckInitial.ATypeID,BasicAccountsReceivableCheckInitial.BTypeID,0 AS BegBalanceDebitAccountM, 0 AS BegBalanceCreditAccountM,
 0 AS BegBalanceCreditForM,null AS AccountDetailsM, 0 AS ExchangeRateM,null AS BegBalanceDebit,null AS BegBalanceCredit, 
Sum(BasicAccountsReceivableCheckInitial.AmountFor) as DebitAmountM, 
Sum(BasicAccountsReceivableCheckInitial.AmountFor2) as CreditAmountM
From BasicAccountsReceivableCheckInitial
WHERE BasicAccountsReceivableCheckInitial.ATypeID='#ATypeID_#' 
 AND  BasicAccountsReceivableCheckInitial.BillType <> 'PYEBegin' AND BasicAccountsReceivableCheckInitial.BillType <> 'RYEBegin'
");
            StrSql.Append(" AND  BasicAccountsReceivableCheckInitial.BTypeID = '" + SqlText(BTypeID_) + "' " + j + @"

Group By BasicAccountsReceivableCheckInitial.SCNum,BasicAccountsReceivableCheckInitial.BTypeID,BasicAccountsReceivableCheckInitial.ATypeID

UNION ALL 
Select AccountsReceivable_FBalanceILocal.SCNum AS SCNum,AccountsReceivable_FBalanceILocal.ATypeID,AccountsReceivable_FBalanceILocal.BTypeID,AccountsReceivable_FBalanceILocal.BegBalanceDebitAccount AS BegBalanceDebitAccountM, AccountsReceivable_FBalanceILocal.BegBalanceCreditAccount AS BegBalanceCreditAccountM,
AccountsReceivable_FBalanceILocal.BegBalanceCreditFor AS BegBalanceCreditForM, AccountsReceivable_FBalanceILocal.AccountDetails AS AccountDetailsM, AccountsReceivable_FBalanceILocal.ExchangeRate AS ExchangeRateM, AccountsReceivable_FBalanceILocal.BegBalanceDebit AS BegBalanceDebit, AccountsReceivable_FBalanceILocal.BegBalanceCredit AS BegBalanceCredit,
Null AS DebitAmountM, Null AS CreditAmountM
From AccountsReceivable_FBalanceILocal
WHERE AccountsReceivable_FBalanceILocal.ATypeID='#ATypeID_#' ");
            // Groups whose netted BegBalanceDebitAccount and BegBalanceCreditAccount are both 0 or
            // NULL are removed, so a settled balance returns no row. Item rows then join on
            // ATypeID and on SCNum against the item's BTypeID. ISNULL maps an unmatched item's
            // ATypeID to '1' before the LIKE tests.
            StrSql.Append(" AND  AccountsReceivable_FBalanceILocal.BTypeID = '" + SqlText(BTypeID_) + @"' 
AND  AccountsReceivable_FBalanceILocal.FYear = @Year

 ) TreeKAPBegin
 GROUP BY TreeKAPBegin.SCNum,TreeKAPBegin.ATypeID 
 )  TreeKAPBeginOneA
 WHERE ISNULL(TreeKAPBeginOneA.BegBalanceDebitAccount,0) != 0 OR ISNULL(TreeKAPBeginOneA.BegBalanceCreditAccount,0) != 0
 )TreeKAPBeginOne
 LEFT OUTER JOIN 
(SELECT * FROM
(SELECT AccountItem.ItemIndex,AccountItem.BillNumberID,AccountItem.DebitCredit,ABS(AccountItem.AmountFor) AS DebitAmount,0 AS CreditAmount,AccountItem.ATypeID,AccountItem.BTypeID
, 0 AS BegBalanceCredit, 0 AS BegBalanceCreditAccount, 0 AS AccountDetails, 0 AS BegBalanceDebitAccount, 0 AS ExchangeRate
FROM AccountItem
WHERE AccountItem.DCSign = 1 AND BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'

UNION ALL
SELECT AccountItem.ItemIndex,AccountItem.BillNumberID,AccountItem.DebitCredit,
CASE WHEN AccountItem.DC=0 THEN ABS(AccountItem.AmountFor/AccountItem.ExchangeRate) ELSE NULL END AS DebitAmount,
CASE WHEN AccountItem.DC=0 THEN ABS(AccountItem.AmountFor) ELSE NULL END AS CreditAmount,AccountItem.ATypeID,AccountItem.BTypeID
, 0 AS BegBalanceCredit, 0 AS BegBalanceCreditAccount, 0 AS AccountDetails, 0 AS BegBalanceDebitAccount, 0 AS ExchangeRate
FROM AccountItem
WHERE AccountItem.DCSign = -1 AND BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'

UNION ALL 
SELECT 0,BillNumberID,DebitCredit,(CASE WHEN DebitCredit=1 THEN CashAndAccrualAccountCheckInitial.AmountFor ELSE CashAndAccrualAccountCheckInitial.AmountFor2 END)/AccountRate AS DebitAmount,(CASE WHEN DebitCredit=1 THEN CashAndAccrualAccountCheckInitial.AmountFor2 ELSE CashAndAccrualAccountCheckInitial.AmountFor END) AS CreditAmount
,ATypeID,BTypeID
, 0 AS BegBalanceCredit, 0 AS BegBalanceCreditAccount, 0 AS AccountDetails, 0 AS BegBalanceDebitAccount, 0 AS ExchangeRate
FROM CashAndAccrualAccountCheckInitial
WHERE BillType <> 'PYEBegin' AND BillType <> 'RYEBegin'

UNION ALL
SELECT 0 AS ItemIndex,0 AS BillNumberID,null AS DebitCredit,0 AS DebitAmount,0 AS CreditAmount,ATypeID,BTypeID,AccountsReceivable_FBalanceILocal.BegBalanceCredit AS BegBalanceCredit, AccountsReceivable_FBalanceILocal.BegBalanceCreditAccount AS BegBalanceCreditAccount, AccountsReceivable_FBalanceILocal.AccountDetails AS AccountDetails,AccountsReceivable_FBalanceILocal.BegBalanceDebitAccount AS BegBalanceDebitAccount,AccountsReceivable_FBalanceILocal.ExchangeRate AS ExchangeRate
FROM AccountsReceivable_FBalanceILocal
WHERE AccountsReceivable_FBalanceILocal.FYear = @Year) EE
 WHERE EE.ATypeID='#ATypeID_#' AND  EE.BTypeID = '" + SqlText(BTypeID_) + @"'

)  TreeBenef
ON TreeKAPBeginOne.ATypeID=TreeBenef.ATypeID AND TreeKAPBeginOne.SCNum=TreeBenef.BTypeID
WHERE (ISNULL(TreeBenef.ATypeID,'1') LIKE '#ATypeID_#' OR ISNULL(TreeBenef.ATypeID,'1') LIKE '#AddATypeID_#')
GROUP BY TreeKAPBeginOne.SCNum,TreeBenef.BegBalanceCredit,TreeKAPBeginOne.BegBalanceDebit,TreeKAPBeginOne.BegBalanceDebitAccount,TreeKAPBeginOne.BegBalanceCreditAccount
ORDER BY TreeKAPBeginOne.SCNum");

            return BaseDALLocalTodaySearchTao.ExecuteDataTable(ClsPAndB.GetDbNameOne(DbName), StrSql.ToString(), dt);
        }
    }
}
