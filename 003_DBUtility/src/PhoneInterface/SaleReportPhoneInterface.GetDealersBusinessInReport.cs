/*
 * Builds and runs one SQL query over stock bill masters (t_STO_BillMaster) for the chosen database
 * and returns the result as a DataTable. When IsBusiness is "1", the query is a single SELECT that
 * also sums each bill's detail costs. Otherwise it is a UNION ALL of three SELECTs, split by
 * whether the bill has a buy-type row and by the sign of Amount, and filtered by voucher type,
 * bill-type list and optional extra employees. The caller's filter strings are spliced into the
 * SQL text after EscapeSql or ToSqlInList, and getUserPower runs before the shared BNum/KNum/ENum
 * fields are overwritten.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using System.Web;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the rows of whichever SQL branch IsBusiness selects. STypeID_, JHBeginDate,
        /// JHEndDate and ZT do not appear in the query, and ETypeID2_ only matters when DJTQ is
        /// "1". Every ID filter is an exact string equality, BillCode and Comment are substring
        /// LIKE matches, and the date range includes both ends.
        /// </summary>
        public override DataTable GetDealersBusinessInReport(
          string DbName,
          string SortID,
          string STypeID_,
          string IsBusiness,
          string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            StringBuilder sb = new StringBuilder();
            // Trimmed SortID values map as follows: "0" is newest date first, "1" is bill code and
            // "2" is bill type. A null or any other value leaves this empty, and then no Order By
            // is added.
            string orderBy = "";

            if (SortID != null)
            {
                if (SortID.ToString().Trim().Equals("0"))
                {
                    orderBy = " gds.BillDate desc";
                }
                else if (SortID.ToString().Trim().Equals("1"))
                {
                    orderBy = " gds.BillCode";
                }
                else if (SortID.ToString().Trim().Equals("2"))
                {
                    orderBy = " gds.BillType";
                }
            }

            // Both strings stay empty in this method, so splicing them into the joins and WHERE
            // clauses below adds no text.
            string joinCashACSQL = "";
            string joinCashPCSQL = "";
            // getUserPower fills the permission fields by reference, but the next three lines
            // force BNum, KNum and ENum to "0". Because of that, the "0" branches below always
            // run.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            this.BNum = "0";
            this.KNum = "0";
            this.ENum = "0";
            // Only these values go through EscapeSql before being quoted into the SQL. BillType
            // and ETypeID2_ are escaped item by item later by ToSqlInList.
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            BillCode = EscapeSql(BillCode);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            // The exact string "1" picks the single-query branch. Any other value, such as "1,2",
            // goes to the else branch.
            if (IsBusiness.ToString().Equals("1"))
            {
                string strBTypeID = "";
                string strBTypeIDKH = "";
                if (this.BNum.Equals("0"))
                {
                    // This widens the buy-type join condition so that rows with a NULL bb.BTypeID
                    // also satisfy the ON clause.
                    strBTypeID = " Or bb.BTypeID IS NULL";
                }
                #region SQL
                sb.Append(" Select gds.BillID,gds.BillCode,gds.BillType,gds.BillDate,gds.KTypeID,gds.BillContact,gds.DTypeID ");
                sb.Append("     ,COALESCE(bb.BTypeID,0) as BTypeID,COALESCE(ee.ETypeID,0) as ETypeID,COALESCE(ee.ETypeName,'') as ETypeName ");
                sb.Append("     ,gds.Discount,gds.FastDiscount,gds.RateAmount,gds.Comment,dd.DTypeName ");
                // This is a correlated subquery that sums the detail rows sharing both BillType
                // and BillID. A bill with no detail rows gets NULL here, not 0.
                sb.Append("     ,(select SUM(CostTotal) from t_STO_BillDetail where BillType=gds.BillType and BillID=gds.BillID) CostTotal ");
                // For the listed allocation, requisition and consignment bill types, the buyer
                // name is blanked. For all other types it falls back to an empty string when no
                // buyer row joined.
                sb.Append(" ,CASE WHEN gds.BillType='STO_AllocationOut' OR  gds.BillType='STO_AllocationIn' OR  gds.BillType='STO_RequisitionOut' OR  gds.BillType='STO_ContiGoodsOut' OR gds.BillType='STO_ContiGoodsIn' OR gds.BillType='STO_ContiGoodsApply'  THEN '' ELSE COALESCE(bb.BTypeName,'') END  BTypeName ");
                // For those same bill types, the warehouse name gets a label prefix, and
                // STO_AllotApply gets a different one. ISNULL keeps the concatenation from turning
                // NULL when no warehouse row joined.
                sb.Append(" ,CASE WHEN gds.BillType='STO_AllocationOut' OR  gds.BillType='STO_AllocationIn' OR  gds.BillType='STO_RequisitionOut' OR  gds.BillType='STO_ContiGoodsOut' OR gds.BillType='STO_ContiGoodsIn' OR gds.BillType='STO_ContiGoodsApply' THEN '仓库: '+ISNULL(kk.KTypeName,'') WHEN gds.BillType='STO_AllotApply' THEN '调出调入仓: '+ISNULL(kk.KTypeName,'') ELSE COALESCE(kk.KTypeName,'') END  KTypeName ");
                sb.Append("     ,ee.TelPhone,bb.MTel,'' TrueName,gds.LogTime ");
                sb.Append(" From t_STO_BillMaster gds ");
                sb.Append(" inner join t_Base_Department dd on gds.DTypeID=dd.DTypeID " + joinCashACSQL + " Left Join t_Base_BuyType bb On (gds.BTypeID = bb.BTypeID" + strBTypeID + ") ");
                sb.Append(" Left Join t_Base_Warehouse kk On gds.KTypeID = kk.KTypeID ");
                sb.Append(" Left Join t_Base_Employee ee On gds.ETypeID = ee.ETypeID ");
                // strBTypeIDKH is always empty in this branch, so the first condition is just the
                // exact buy-type match.
                sb.Append(" Where ((gds.BTypeID = '" + BTypeID_ + "') " + joinCashPCSQL + strBTypeIDKH);
                sb.Append(") And (gds.KTypeID = '" + KTypeID_ + "') And (gds.ETypeID = '" + ETypeID_ + "') And (gds.DTypeID='" + DTypeID_ + "') ");
                sb.Append(" And (gds.BillCode LIKE '%" + BillCode + "%') And (gds.Comment LIKE '%" + Comment + "%') ");
                sb.Append(" And (gds.BillDate >= '" + BeginDate + "' And gds.BillDate <= '" + EndDate + "') ");
                #endregion
            }
            else
            {
                string vchType = "";
                string strETypeID2 = "";
                string strBill = "";
                string strBTypeIDKH = "";
                string strBTypeID = "";
                string strBTypeIDWhere = "";
                string strKTypeIDWhere = "";
                // Only a non-empty BillType adds the IN filter. For example, "a,b" becomes And
                // gds.BillType In ('a','b').
                if (BillType != "")
                {
                    strBill = " And gds.BillType In (" + ToSqlInList(BillType) + ")";
                }
                // This maps the trimmed IsBusiness code to the VchType IN list: "1,2" selects 1,
                // "1,3" selects 0, and anything else selects both 0 and 1.
                if (IsBusiness.ToString().Trim().Equals("1,2"))
                {
                    vchType = "1";
                }
                else if (IsBusiness.ToString().Trim().Equals("1,3"))
                {
                    vchType = "0";
                }
                else
                {
                    vchType = "0,1";
                }
                // When DJTQ is "1", bills whose employee is in the ETypeID2_ list also pass the
                // employee filter, in addition to the exact ETypeID_ match.
                if (DJTQ == "1")
                {
                    strETypeID2 = " Or gds.ETypeID In (" + ToSqlInList(ETypeID2_) + ")";
                }
                if (this.BNum.Equals("0"))
                {
                    strBTypeID = " Or bb.BTypeID IS NULL";
                    strBTypeIDWhere = "";
                }
                // A NULL kk.KTypeID is added to the warehouse join condition in all three SELECTs.
                if (this.KNum.Equals("0"))
                {
                    strBTypeIDKH = " Or kk.KTypeID IS NULL";
                    strKTypeIDWhere = "";
                }
                #region SQL
                // The outer SELECT wraps the union as gds, so the gds.* columns in orderBy resolve
                // against the combined rows.
                sb.Append(" Select * From ( ");
                sb.Append(" Select gds.BillID,gds.BillCode,gds.BillType,gds.Amount,gds.BillDate,gds.LogTime ");
                sb.Append("     ,COALESCE(bb.BTypeID,0) as BTypeID,COALESCE(bb.BTypeName,'') as BTypeName,bb.MTel ");
                sb.Append("     ,gds.KTypeID,COALESCE(kk.KTypeName,'') as KTypeName,COALESCE(ee.ETypeID,0) as ETypeID,COALESCE(ee.ETypeName,'') as ETypeName,ee.TelPhone,'' TrueName ");
                sb.Append("     ,gds.BillContact,gds.DTypeID,aaaa.DTypeName,gds.Discount,gds.FastDiscount,gds.RateAmount,gds.Comment ");
                sb.Append(" From t_STO_BillMaster gds Left Join t_Base_Warehouse kk On (gds.KTypeID = kk.KTypeID" + strBTypeIDKH + ") ");
                sb.Append(" Left Join t_Base_Employee ee On gds.ETypeID = ee.ETypeID ");
                sb.Append(" inner join t_Base_Department aaaa on gds.DTypeID=aaaa.DTypeID " + joinCashACSQL + " ");
                sb.Append(" Left Join t_Base_BuyType bb ");
                sb.Append(" On gds.BTypeID = bb.BTypeID ");
                // With strBTypeID appended, this reads (bb.BTypeID Is Not Null) Or bb.BTypeID IS
                // NULL, so this part does not narrow on whether a buyer row joined. Only Amount >=
                // 0 separates it from the third part.
                sb.Append(" Where ((bb.BTypeID Is Not Null)" + strBTypeID);
                sb.Append(") And (gds.VchType In (" + vchType + ")) And ((gds.BTypeID = '" + BTypeID_ + "') " + strBTypeIDWhere + strKTypeIDWhere + joinCashPCSQL);
                sb.Append(") And ((gds.ETypeID = '" + ETypeID_ + "') " + strETypeID2 + ") And ((gds.KTypeID = '" + KTypeID_ + "') ");
                sb.Append(") And ((gds.BillCode LIKE '%" + BillCode + "%') " + strBill + ") And ((gds.Comment LIKE '%" + Comment + "%') ");
                sb.Append(") And (gds.BillDate >= '" + BeginDate + "' And gds.BillDate <= '" + EndDate + "') And gds.Amount >= 0 Union All ");

                // The second part takes bills with no joined buyer row and reports them as BTypeID
                // 0 with empty name and phone. It left-joins the department, so a bill with no
                // department row is kept, and it has no Amount condition.
                sb.Append(" Select gds.BillID,gds.BillCode,gds.BillType,gds.Amount,gds.BillDate,gds.LogTime ");
                sb.Append("     ,0 as BTypeID,'' as BTypeName,'' as MTel ");
                sb.Append("     ,gds.KTypeID,COALESCE(kk.KTypeName,'') as KTypeName,COALESCE(ee.ETypeID,0) as ETypeID,COALESCE(ee.ETypeName,'') as ETypeName,ee.TelPhone,'' TrueName ");
                sb.Append("     ,gds.BillContact,gds.DTypeID,aaaa.DTypeName,gds.Discount,gds.FastDiscount,gds.RateAmount,gds.Comment ");
                sb.Append(" From t_STO_BillMaster gds Left Join t_Base_Warehouse kk On (gds.KTypeID = kk.KTypeID" + strBTypeIDKH + ") ");
                sb.Append(" Left Join t_Base_Employee ee On gds.ETypeID = ee.ETypeID ");
                sb.Append(" Left Join t_Base_Department aaaa on gds.DTypeID=aaaa.DTypeID " + joinCashACSQL + " ");
                sb.Append(" Left Join t_Base_BuyType bb ");
                sb.Append(" On gds.BTypeID = bb.BTypeID ");
                sb.Append(" Where (bb.BTypeID Is Null");
                sb.Append(") And (gds.VchType In (" + vchType + ")) And ((gds.BTypeID = '" + BTypeID_ + "') " + strKTypeIDWhere + joinCashPCSQL);
                sb.Append(") And ((gds.ETypeID = '" + ETypeID_ + "') " + strETypeID2 + ") And ((gds.KTypeID = '" + KTypeID_ + "') ");
                sb.Append(") And ((gds.BillCode LIKE '%" + BillCode + "%') " + strBill + ") And ((gds.Comment LIKE '%" + Comment + "%') ");
                sb.Append(") And (gds.BillDate >= '" + BeginDate + "' And gds.BillDate <= '" + EndDate + "') Union All ");

                // The third part repeats the first part's joins and filters but keeps only rows
                // with Amount < 0. Together with the first part, it covers every amount except
                // NULL.
                sb.Append(" Select gds.BillID,gds.BillCode,gds.BillType,gds.Amount,gds.BillDate,gds.LogTime ");
                sb.Append("     ,COALESCE(bb.BTypeID,0) as BTypeID,COALESCE(bb.BTypeName,'') as BTypeName,bb.MTel ");
                sb.Append("     ,gds.KTypeID,COALESCE(kk.KTypeName,'') as KTypeName,COALESCE(ee.ETypeID,0) as ETypeID,COALESCE(ee.ETypeName,'') as ETypeName,ee.TelPhone,'' TrueName ");
                sb.Append("     ,gds.BillContact,gds.DTypeID,aaaa.DTypeName,gds.Discount,gds.FastDiscount,gds.RateAmount,gds.Comment ");
                sb.Append(" From t_STO_BillMaster gds Left Join t_Base_Warehouse kk On (gds.KTypeID = kk.KTypeID" + strBTypeIDKH + ") ");
                sb.Append(" Left Join t_Base_Employee ee On gds.ETypeID = ee.ETypeID ");
                sb.Append(" inner join t_Base_Department aaaa on gds.DTypeID=aaaa.DTypeID " + joinCashACSQL + " ");
                sb.Append(" Left Join t_Base_BuyType bb ");
                sb.Append(" On gds.BTypeID = bb.BTypeID ");
                sb.Append(" Where ((bb.BTypeID Is Not Null)" + strBTypeID);
                sb.Append(") And (gds.VchType In (" + vchType + ")) And ((gds.BTypeID = '" + BTypeID_ + "') " + strBTypeIDWhere + strKTypeIDWhere + joinCashPCSQL);
                sb.Append(") And ((gds.ETypeID = '" + ETypeID_ + "') " + strETypeID2 + ") And ((gds.KTypeID = '" + KTypeID_ + "') ");
                sb.Append(") And ((gds.BillCode LIKE '%" + BillCode + "%') " + strBill + ") And ((gds.Comment LIKE '%" + Comment + "%') ");
                sb.Append(") And (gds.BillDate >= '" + BeginDate + "' And gds.BillDate <= '" + EndDate + "') And gds.Amount < 0 ) gds ");
                // Ordering is applied only in this branch. The IsBusiness "1" query is returned in
                // whatever order the server produces.
                if (orderBy != "")
                {
                    sb.Append(" Order By " + orderBy + " ");
                }
                #endregion
            }
            // An empty table is passed to DBHelperSQLP.WriteDataEmpty, together with the
            // connection string looked up for DbName and the built SQL, and the method returns
            // that call's result.
            DataTable dtTemp = new DataTable();
            return DBHelperSQLP.WriteDataEmpty(DBHelperSQLP.GetConnectionString(DbName), sb.ToString(), dtTemp);
        }

        /// <summary>
        /// Turns a comma-separated string into a quoted SQL IN-list body. A null input returns
        /// null.
        /// </summary>
        private static string ToSqlInList(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Splitting on commas keeps empty items. "a,,b" gives three items, and the middle one
            // becomes an empty quoted literal.
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                // Each item is trimmed of spaces and then of surrounding single quotes before
                // escaping and re-quoting. For example, " 'x' " becomes 'x', and no item ends up
                // double-quoted.
                items[i] = "'" + EscapeSql(items[i].Trim().Trim('\'')) + "'";
            }
            // The quoted items are rejoined with commas only. For items that EscapeSql leaves
            // unchanged, "A, B" becomes 'A','B'.
            return string.Join(",", items);
        }
	}
}
