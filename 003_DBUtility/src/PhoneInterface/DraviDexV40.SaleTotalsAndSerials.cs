/*
 * Each method assembles a SQL text or stored-procedure call and hands it, with the database chosen
 * from DbName through CommBase.Select_DbNunLib and CommBase.GetCommanDao, to
 * CommBase.QueryHelpSql, returning the table that call produces. The sale-total report sends one
 * multi-statement batch that builds four temporary tables in sequence: per-sale quantities, two
 * sets of per-sale finance sums, and per-SID opening balances. The serial lookups query serial
 * history directly or run a tracking procedure. The split lookup passes its identifiers as bound
 * parameters to a stored procedure rather than splicing them into the text.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Data.SqlClient;


namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// Sends the whole batch in one call, so the temporary tables are created together; each
        /// statement is closed with a semicolon while the batch is built.
        /// </summary>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            DataTable dt = new DataTable();
            StringBuilder sbCreate = new StringBuilder();
            // t_Fin holds one row per distinct combination of sale number and the grouped
            // descriptive columns, with quantities summed across the matching inventory rows.
            sbCreate.Append("Create Temporary Table t_Fin As Select A.SaleNumber,");
            sbCreate.Append("sum(IfNull(A.Qty,0)) As Qty,");
            sbCreate.Append("sum(IfNull(A.Change,0)) As Change,");
            // IfNull on each side keeps a missing value from nulling the total, e.g. Qty 5 and
            // Change null gives QTYP 5, while Qty 5 and Change -1 gives 4.
            sbCreate.Append("sum(IfNull(A.Qty,0)+IfNull(A.Change,0)) As QTYP,");
            sbCreate.Append("A.OTypeID As OTypeID,");
            sbCreate.Append("A.OTypeID2 As OTypeID2,");
            sbCreate.Append("A.SalesID As SalesID,");
            sbCreate.Append("A.AuditId As AuditId,");
            sbCreate.Append("A.AuditDate As AuditDate,");
            sbCreate.Append("A.AuditStatus As AuditStatus,");
            sbCreate.Append("A.EmpID As EmpID,A.DepID As DepID,");
            sbCreate.Append("A.STypePID As STypePID,A.UserName As UserName");

            // BillDate is compared to EndDate as given, with no time suffix, unlike the finance
            // tables below.
            string[] finWhere = new string[5] { " From T_Inventory A   Where  (A.SType ='33' Or A.SType='37') And (A.BillDate >= '", EscapeSql(BeginDate), "') And (A.BillDate <= '", EscapeSql(EndDate), "') " };
            sbCreate.Append(String.Concat(finWhere));
            sbCreate.Append(" Group By A.SaleNumber,A.OTypeID,A.OTypeID2,A.SalesID,A.AuditId,A.AuditDate,A.AuditStatus,A.EmpID,A.DepID,A.STypePID,A.UserName;");
            // t_Fin_SL unions five branches over Inventorydetailcw, each pairing one Otype with
            // SaleSellFinanceAccounts in either the athird or the otype2 column, and puts the
            // summed Price in ActNum_SL.
            sbCreate.Append("Create Temporary Table t_Fin_SL As ");

            // Every finance branch appends " 23:59:59" to EndDate so rows updated at any time on
            // the end day are included, e.g. an EndDate of 2020-01-31 becomes the upper bound
            // 2020-01-31 23:59:59.
            string[] p = new string[5] { "select nObject As SaleNumber,sum(Price) As ActNum_SL,0 As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBill + "' and athird = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(p));
            sbCreate.Append(" Union All ");

            string[] pp = new string[5] { "select nObject As SaleNumber,sum(Price) As ActNum_SL,0 As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBook + "' and otype2 = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(pp));
            sbCreate.Append(" Union All ");

            string[] ppp = new string[5] { "select nObject As SaleNumber,sum(Price) As ActNum_SL,0 As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBN + "' and athird = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(ppp));
            sbCreate.Append(" Union All ");

            string[] sellerBookRentSl = new string[5] { "select nObject As SaleNumber,sum(Price) As ActNum_SL,0 As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBookRent + "' and otype2 = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(sellerBookRentSl));
            sbCreate.Append(" Union All ");

            // This branch repeats the SellerBN type but matches on otype2 instead of athird.
            // Because Union All keeps duplicates, a sale number can appear in several rows of
            // t_Fin_SL.
            string[] sellerBnSl = new string[5] { "select nObject As SaleNumber,sum(Price) As ActNum_SL,0 As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBN + "' and otype2 = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(sellerBnSl));
            sbCreate.Append(";");
            // t_Fin_JE has the same column layout as t_Fin_SL, but the sum goes into ActNum_JE and
            // ActNum_SL is zero. It is built from three branches.
            sbCreate.Append("Create Temporary Table t_Fin_JE As ");

            string[] pppp = new string[5] { "select nObject As SaleNumber,0 As ActNum_SL,sum(Price) As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBill + "' and athird = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(pppp));
            sbCreate.Append(" Union All ");

            string[] ppppp = new string[5] { "select nObject As SaleNumber,0 As ActNum_SL,sum(Price) As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBookRent + "' and otype2 = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')   Group by nObject" };
            sbCreate.Append(String.Concat(ppppp));
            sbCreate.Append(" Union All ");

            string[] pppppp = new string[5] { "select nObject As SaleNumber,0 As ActNum_SL,sum(Price) As ActNum_JE from Inventorydetailcw   Where 1=1 and Otype = '" + OtypCollection.SellerBN + "' and athird = '" + OtypCollection.SaleSellFinanceAccounts + "' and (UpdateTime >= '", EscapeSql(BeginDate), "') And (UpdateTime <= '", EscapeSql(EndDate), " 23:59:59')  Group by nObject" };
            sbCreate.Append(String.Concat(pppppp));

            // QC_YE sums Balance only for rows with AccountTime before BeginDate. Later rows yield
            // null from the Case, which IfNull turns into 0. The remaining columns are fixed
            // zeros, so every SID from t_CompanySale gets a row even if its sum is 0.
            sbCreate.Append(";Create Temporary Table t_Fin_QCYE As Select SID,Sum(IfNull(Case When t_CompanySale.AccountTime < '" + EscapeSql(BeginDate) + "' Then Balance End,0)) As QC_YE,0 As BQ_sale,0 As BQ_Get_Sell,0 As BQ_get_SellWei,0 As BQ_get_Bank,0 As QT_OWE,0 AS Change_YE From  t_CompanySale  Group By SID;");

            return CommBase.QueryHelpSql(CommBase.GetCommanDao(CommBase.Select_DbNunLib(DbName)), sbCreate.ToString(), dt);
        }

        /// <summary>
        /// Counts history rows per serial and description for one KTypeSerial and KTypeID,
        /// excluding rows whose TypeID is '46'. The left join keeps history rows that have no
        /// IOSerialDec match.
        /// </summary>
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            string sqlstr = string.Concat(
" select SNHis.PTypeSerial,IOSerialDec,Count(SNHis.PTypeSerial) as SNumber From Serial_NumberHistory SNHis " +
" LEFT JOIN  IOSerialDec on SNHis.TSerialNumberId = IOSerialDec.ID" +
" where SNHis.KTypeSerial='", EscapeSql(Serial), "' and SNHis.KTypeID = '", EscapeSql(KtypeId), "' and TypeID <> '46'" +
" Group By SNHis.PTypeSerial,IOSerialDec ");
            DataTable dt = new DataTable();
            return CommBase.QueryHelpSql(CommBase.GetCommanDao(CommBase.Select_DbNunLib(DbName)), sqlstr, dt);
        }

        /// <summary>
        /// Passes the serial as a quoted literal to GetSerialTrack and returns whatever that
        /// procedure yields.
        /// </summary>
        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            string sqlstr = string.Concat(
 " Exec GetSerialTrack '", EscapeSql(PTypeSerial), "'");

            DataTable dt = new DataTable();
            return CommBase.QueryHelpSql(CommBase.GetCommanDao(CommBase.Select_DbNunLib(DbName)), sqlstr, dt);

        }

        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId,
                                  string BillIndexType, string jj)
        {

            DataTable dt = new DataTable();
            // The three identifiers travel as named parameters, so they need no EscapeSql
            // handling.
            IDataParameter[] ParaList = new IDataParameter[]{
                                        CommBase.GetParameter("@SDF_UsersId",OperatorId),
                                        CommBase.GetParameter("@SDF_FBillNumberID",BillNumberId),
                                        CommBase.GetParameter("@SDF_BillIndexType",BillIndexType)
                                        } ;
            dt = CommBase.QueryHelpSql(CommBase.GetCommanDao(CommBase.Select_DbNunLib(DbName)), "Exec sp_Full_SplitDetail_Fin", ParaList, dt);

            return dt;
        }
    }

}
