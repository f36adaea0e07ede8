/*
 * Builds one SQL query that lists sale detail rows with their serial codes for a date range and a
 * set of type IDs, then runs it through GetSaleReport on the MySQL context for DbName.
 * getUserPower runs first and may rewrite PNum, BNum and ENum. Those values decide which power
 * filter fragments get spliced into the WHERE clause. SortID chooses the optional ORDER BY column.
 * The detail table name is assembled from BTypeID_ and j, and that same name is reused in the join
 * and in both NOT IN subqueries.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // This call must come first, because PNum, BNum and ENum are passed by ref and every
            // power branch below reads them afterwards.
            base.getUserPower(DbName, UserId, ref PNum, ref BNum, ref base.KNum, ref base.ANum, ref base.SNum, ref ENum);
            DataTable result = new DataTable();
            StringBuilder builder = new StringBuilder();
            string bTypeFilter = "";
            string pTypeFilter = "";
            // sortField stays empty when SortID is null or matches none of the six keys, and then
            // no ORDER BY is appended at the end.
            string sortField = "";
            if (SortID != null)
            {
                // SortID is compared in upper case, so "bdept" and "BDept" both select BD.BDept,
                // while "0" selects BT.BType.
                if (SortID.ToString().ToUpper() == "0")
                {
                    sortField = "BT.BType";
                }
                else if (SortID.ToString().ToUpper() == "BDEPT")
                {
                    sortField = "BD.BDept";
                }
                else if (SortID.ToString().ToUpper() == "SDEPT")
                {
                    sortField = "SD.SDept";
                }
                else if (SortID.ToString().ToUpper() == "PBR")
                {
                    sortField = "PR.PBR";
                }
                else if (SortID.ToString().ToUpper() == "ABR")
                {
                    sortField = "AR.ABR";
                }
                else if (SortID.ToString().ToUpper() == "CONTRACT")
                {
                    sortField = "CT.CTNo";
                }
            }
            string eTypeFilter = "";
            string eTypePower = "";
            string bTypePower = "";
            // For UserId "1", BT and PT get the same sort-list filter, and eTypeFilter, eTypePower
            // and bTypePower all stay empty.
            if (UserId == "1")
            {
                bTypeFilter = " and BT.SortNo in(select BTypeSort from [MIS.左点ERP_2].dbo.KU_PRISE2010 order by BTypeSort) ";
                pTypeFilter = " and BT.SortNo in(select BTypeSort from [MIS.左点ERP_2].dbo.KU_PRISE2010 order by BTypeSort) ";
            }
            else
            {
                // From here on, UserId is spliced unquoted into IN lists and power fragments, so
                // it first goes through SqlNumber.
                UserId = SqlNumber(UserId);
                if (BNum == "0")
                {
                    bTypeFilter = " and BT.SortNo in(select BTypeSort from [MIS.左点ERP_2].dbo.KU_PRISE2010 order by BTypeSort) ";
                }
                else
                {
                    // A non-zero BNum limits BT to SortNo 0 and keeps the UserId text in
                    // bTypePower, which is appended near the end just before ORDER BY.
                    bTypeFilter = " and BT.SortNo=0 ";
                    bTypePower = " " + UserId + " ";
                }
                if (PNum == "0")
                {
                    pTypeFilter = " and PT.SortNo in(select BTypeSort from [MIS.左点ERP_2].dbo.KU_PRISE2010 order by BTypeSort) ";
                }
                else if (BNum == "0")
                {
                    // In this branch pTypeFilter holds only the UserId text padded with spaces.
                    pTypeFilter = " " + UserId + " ";
                }
                else
                {
                    // With UserId "5" the pieces join to " and BT.SortNo IN (5) AND PT.SortNo IN
                    // (SELECT BTypeSort FROM ... where BTypeSort IN (5) ORDER BY BTypeSort)".
                    string[] powerParts = new string[5];
                    powerParts[0] = " and BT.SortNo IN (";
                    powerParts[1] = UserId;
                    powerParts[2] = ") AND PT.SortNo IN (SELECT BTypeSort FROM [MIS.左点ERP_2].dbo.KU_PRISE2010 where BTypeSort IN (";
                    powerParts[3] = UserId;
                    powerParts[4] = ") ORDER BY BTypeSort)";
                    pTypeFilter = string.Concat(powerParts);
                }
                // ENum "0" keeps only rows whose ET has SortNo 0 or a null FullName. Otherwise ET
                // is limited to the sort list and eTypePower follows "SM.Checked>0".
                if (ENum == "0")
                {
                    eTypeFilter = " and (ET.SortNo=0 or ET.FullName is null) ";
                }
                else
                {
                    eTypeFilter = " and ET.SortNo in(select BTypeSort from [MIS.左点ERP_2].dbo.KU_PRISE2010 order by BTypeSort) ";
                    eTypePower = " " + UserId + " ";
                }
            }
            builder.Append("SELECT AM.IMEI AS 串码,MN.UserContractsNo AS 合同号,MN.MNo AS 单号,SM.MiniTime AS 单据时间,");
            // When MN.nckccode is null or empty, the partner name comes from BT and the product
            // name from K1, falling back to KQ. Otherwise SC and KC supply them.
            builder.Append("(CASE WHEN ISNULL(MN.nckccode,'')='' THEN BT.FullName ELSE SC.FullName END) AS 往来单位1,");
            builder.Append("(CASE WHEN ISNULL(MN.nckccode,'')='' THEN IFNULL(K1.wlname,KQ.wlname) ELSE KC.wlname END) AS 商品名称,");
            builder.Append("ROUND(MN.DNum,0) AS 数量,MN.Price AS 含税单价,ROUND(MN.DPrice,2) AS 含税结算价,");
            // Both amounts multiply a per-unit price by MN.DNum: DNetPrice gives the amount
            // without tax, DPrice the amount with tax.
            builder.Append("MN.DNetPrice*MN.DNum AS 不含税结算金额,MN.DPrice*MN.DNum AS 含税结算金额,");
            builder.Append("SM.Remark AS 表头备注,MN.Remark AS 表行备注,");
            builder.Append("SM.Maker AS 制单人,SM.OddNumbers AS 内部单号 ");
            builder.Append(" FROM IdentifyCode_PriceTypeZreo.[IdentifyCode_KU_PRICE] AS AM INNER JOIN [MIS.左点ERP_2].dbo.KU_MISTYPE2010 AS BT ON BT.MISCODE=SM.BTypeID " + bTypeFilter + " ");
            // If SqlNumber yields "12" and j is 3, the joined table becomes [KU_12DetailTail3].
            object[] detailParts = new object[5];
            detailParts[0] = " INNER JOIN [MIS.左点ERP_2].[dbo].[KU_";
            detailParts[1] = SqlNumber(BTypeID_);
            detailParts[2] = "DetailTail";
            detailParts[3] = j;
            detailParts[4] = "] AS MN ON MN.MNo=AM.MNo AND MN.MType=AM.MType and MN.MID=AM.MID AND MN.ID=AM.ID ";
            builder.Append(string.Concat(detailParts));
            builder.Append(" LEFT JOIN [MIS.左点ERP_2].dbo.KU_MISTYPE2010 AS CT ON CT.MISCODE=SM.CostTypeID");
            builder.Append(" LEFT JOIN [MIS.左点ERP_2].[dbo].[KU_MISTYPE2010] AS PT ON PT.MISCODE=SM.PTypeID ");
            string[] whereParts = new string[5];
            // "1=1" lets every later fragment begin with "and", so empty filters still leave a
            // valid WHERE clause.
            whereParts[0] = " WHERE  1=1 ";
            whereParts[1] = eTypeFilter;
            whereParts[2] = " ";
            whereParts[3] = pTypeFilter;
            whereParts[4] = " ";
            builder.Append(string.Concat(whereParts));
            builder.Append(" AND SM.Checked>0 " + eTypePower);
            string[] dateParts = new string[7];
            // These values are quoted as string literals after EscapeSqlAndBackslash. Both date
            // bounds are inclusive.
            dateParts[0] = " AND SM.BillDate>='";
            dateParts[1] = EscapeSqlAndBackslash(BeginDate);
            dateParts[2] = "' AND SM.BillDate<='";
            dateParts[3] = EscapeSqlAndBackslash(EndDate);
            dateParts[4] = "' AND SM.PTypeID='";
            dateParts[5] = EscapeSqlAndBackslash(PTypeID_);
            dateParts[6] = "' ";
            builder.Append(string.Concat(dateParts));
            string[] typeParts = new string[7];
            typeParts[0] = " AND SM.KTypeID='";
            typeParts[1] = EscapeSqlAndBackslash(KTypeID_);
            typeParts[2] = "' AND SM.DTypeID='";
            typeParts[3] = EscapeSqlAndBackslash(DTypeID_);
            typeParts[4] = "' AND SM.ETypeID='";
            typeParts[5] = EscapeSqlAndBackslash(ETypeID);
            typeParts[6] = "' ";
            builder.Append(string.Concat(typeParts));
            object[] firstSourceParts = new object[5];
            // This subquery and the next one reuse the detail table name from the join, matched
            // against MN.ID and MN.SourceID respectively.
            firstSourceParts[0] = " AND MN.ID NOT IN (SELECT NC1.ID FROM [MIS.左点ERP_2].[dbo].[KU_";
            firstSourceParts[1] = SqlNumber(BTypeID_);
            firstSourceParts[2] = "DetailTail";
            firstSourceParts[3] = j;
            firstSourceParts[4] = "] AS NC1) ";
            builder.Append(string.Concat(firstSourceParts));
            object[] secondSourceParts = new object[5];
            secondSourceParts[0] = " AND MN.SourceID NOT IN (SELECT NC2.ID FROM [MIS.左点ERP_2].[dbo].[KU_";
            secondSourceParts[1] = SqlNumber(BTypeID_);
            secondSourceParts[2] = "DetailTail";
            secondSourceParts[3] = j;
            secondSourceParts[4] = "] AS NC2) ";
            builder.Append(string.Concat(secondSourceParts));
            string[] bTypeParts = new string[7];
            bTypeParts[0] = " and ORDERT.BType=";
            bTypeParts[1] = SqlNumber(BTypeID_);
            bTypeParts[2] = " and PR.BType=";
            bTypeParts[3] = SqlNumber(BTypeID_);
            bTypeParts[4] = " ";
            bTypeParts[5] = bTypePower;
            // The ORDER BY is added last, after bTypePower, and only when SortID selected a
            // column.
            bTypeParts[6] = sortField == "" ? "" : " ORDER BY " + sortField;
            builder.Append(string.Concat(bTypeParts));
            // The finished query text and the empty DataTable are handed to GetSaleReport, and its
            // result is returned unchanged.
            return GetSaleReport(DBMySql.ContextDSNMySql(DbName), builder.ToString(), result);
        }
    }
}
