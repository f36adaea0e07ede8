/*
 * Builds and runs two report queries for a phone interface, each against the database named by
 * DbName, and returns the result as a DataTable. Each method first turns its optional text
 * parameters into a filter string, passing every value through QuoteSqlValue before it goes inside
 * a quoted SQL literal. The first method places its filters straight after WHERE in one fixed
 * query. The second picks one of two query texts by State and splices its filters into that text.
 * Both methods then hand the finished SQL to DbHelperSQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using System.Web;
using Model;

namespace DBUtility.PhoneInterface
{
    partial class BusinessBillReport2 : SolnoRenPhoneInterface
    {
        /// <summary>
        /// 会员消费统计
        /// </summary>
        public override System.Data.DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            DataTable dt = new DataTable();
            string sql = string.Empty;
            // Where collects optional filter fragments that each end with "and ", so the fixed
            // conditions in the query can follow directly; with no filters it stays empty and
            // WHERE is followed by those conditions alone.
            string Where = "";

            if (!string.IsNullOrEmpty(VipCardCode))
            {
                // The card code is matched as a substring of E.TypeName with LIKE, so a code of 80
                // also matches any card text that contains 80.
                Where = string.Concat(Where, "(E.TypeName like '%", QuoteSqlValue(VipCardCode), "%') and ");
            }

            if (!string.IsNullOrEmpty(VipCardName))
            {
                Where = string.Concat(Where, "E.Name like '%", QuoteSqlValue(VipCardName), "%' and ");
            }

            if (!string.IsNullOrEmpty(VipCardPhone))
            {
                Where = string.Concat(Where, "E.Phone like '%", QuoteSqlValue(VipCardPhone), "%' and ");
            }

            if (!string.IsNullOrEmpty(CardType))
            {
                Where = string.Concat(Where, "T.Name like '%", QuoteSqlValue(CardType), "%' and ");
            }

            #region 指定时间段
            // The time range is added only when both dates are non-empty; a start date without an
            // end date, or an end date alone, adds no time condition.
            if (!string.IsNullOrEmpty(StratDate))
            {
                if (!string.IsNullOrEmpty(EndDate))
                {
                    // This fragment ends with "and", like the card filters above.
                    string[] Arrtime = new string[] { Where, "U.Time between'", QuoteSqlValue(StratDate), "' and '", QuoteSqlValue(EndDate), "' and " };
                    Where = string.Concat(Arrtime);
                }

            }
            #endregion

            // The query sums MStock*Price per member over detail rows with negative MStock and
            // Type 2, and keeps only stores tied to LoginId through T_UserType and bills whose log
            // note equals the fixed text. Inside the subquery, U refers to T_UserType, not to the
            // outer log alias.
            string[] List = new string[] { "SELECT B.Typeid,E.Typename '卡号',E.Name '姓名', T.name '卡类型',E.Phone '手机',SUM(M.MStock*M.Price) '消费金额'  FROM T_Bill A left join T_BillMaster M on A.Billid =M.Billid left join T_Payment P on P.Billid = A.Billid  left join T_Type B ON A.EtypeID = B.TypeId left join T_Emp E on A.VipCodeID = E.EmpId  left join T_UserLog U on A.Billid = U.Billid LEFT JOIN T_VipCardType T ON T.id = E.VipCardTypeID WHERE ", Where, "M.MStock<0 and  M.Type = 2 and B.TypeID in (SELECT StypeID FROM T_UserType U  WHERE U.UserId ='", QuoteSqlValue(LoginId), "') AND U.Note = ", "'手机消费上传单据'GROUP BY B.Typeid,E.Typename,E.Name,T.name,E.Phone ORDER BY E.Typename" };
            sql = string.Concat(List);
            // The empty table made above is passed in, and the returned table replaces dt.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);
            return dt;

        }
        /// <summary>
        /// 发展分销商提成表
        /// </summary>
        public override System.Data.DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable dt = new DataTable();
            StringBuilder Sql = new StringBuilder();

            string Where = "";

            #region 指定时间段
            // Each filter is added only when the value is non-blank after trimming. Trim is called
            // on every filter parameter, so each must be non-null, and an empty string skips the
            // filter.
            if (Convert.ToInt32(BeginDate.Trim().Length) != 0)
            {
                // The first fragment gets no leading " AND " and later ones do, so Where is a bare
                // AND-joined list. For example, begin a and end b give "B.Date>='a' AND
                // B.Date<='b'".
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "B.Date>='", QuoteSqlValue(BeginDate), "'");
            }

            if (Convert.ToInt32(EndDate.Trim().Length) != 0)
            {
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "B.Date<='", QuoteSqlValue(EndDate), "'");
            }

            if (Convert.ToInt32(SaveBeginDate.Trim().Length) != 0)
            {
                // The save-time bounds filter the log time U.Time, separately from the bill-date
                // bounds on B.Date, and both pairs may be applied together.
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "U.Time>='", QuoteSqlValue(SaveBeginDate), "'");
            }
            if (Convert.ToInt32(SaveEnddate.Trim().Length) != 0)
            {
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "U.Time<='", QuoteSqlValue(SaveEnddate), "'");
            }
            #endregion

            #region 指定编码
            //会员编码
            if (Convert.ToInt32(EtypeID_.Trim().Length) != 0)
            {
                // These code filters use exact equality, unlike the LIKE matching in
                // GetVipCardConsumption.
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "M.VipCodeID='", QuoteSqlValue(EtypeID_), "'");
            }

            //单据编码
            if (Convert.ToInt32(BillCode.Trim().Length) != 0)
            {
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "B.BillCode='", QuoteSqlValue(BillCode), "'");
            }

            //部门编码      
            if (Convert.ToInt32(KtypeID_.Trim().Length) != 0)
            {
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "B.KtypeID='", QuoteSqlValue(KtypeID_), "'");
            }

            //部门编码      
            if (Convert.ToInt32(KtypeID2_.Trim().Length) != 0)
            {
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "B.KtypeID2='", QuoteSqlValue(KtypeID2_), "'");
            }

            if (Convert.ToInt32(StypeID_.Trim().Length) != 0)
            {
                Where = string.Concat(Where, Where.Length == 0 ? "" : " AND ", "B.StypeID='", QuoteSqlValue(StypeID_), "'");
            }
            #endregion

            #region 指定经营范围
            // State must equal one of the two literals exactly. Any other value leaves Sql empty,
            // and that empty text is what gets passed to the query below.
            if (State == "折优服饰用品")
            {
                // Append returns the same builder, so every sql_WHERE local refers to Sql. Only
                // the order of the calls shapes the text, and each fragment carries its own
                // spacing to keep words apart from the next one.
                StringBuilder sql_WHERE1 = Sql.Append("WHERE E.TypeGroup <> 12 AND B.BTypeId = 0	AND B.Type = 2  ");
                StringBuilder sql_WHERE2 = Sql.Append("AND (B.Number < 0 OR (E.TypeGroup = -4 AND B.Number = 0 AND B.Money <> 0 AND B.Money <> B.DisMoney ) ) ");
                StringBuilder sql_WHERE3 = Sql.Append("AND B.Type = 2 AND B.KTypeID2 = 0 AND B.InureDate = 2000-1-1 AND B.BTypeID <> 2 AND B.Number < 0  ");
                StringBuilder sql_WHERE4 = Sql.Append("AND K.TypeGroup = 99  ");
                StringBuilder sql_WHERE5 = Sql.Append("AND E.TypeGroup <> 12  AND P.BalaMoney >= 0  ");
                StringBuilder sql_WHERE6 = Sql.Append("AND B.VipCodeHM = E.Name  ");
                StringBuilder sql_WHERE7 = Sql.Append("AND B.Number <> 0 AND B.Memo = '腾讯商城' AND Print = 'ziti'   ");
                StringBuilder sql_WHERE8 = Sql.Append(" AND B.MTTypeId <> 9  ");
                StringBuilder sql_WHERE9 = Sql.Append(" And S1.TypeGroup = 3 ");
                StringBuilder sql_WHERE10 = Sql.Append("  AND B.Type = 2 AND B.Number < 0 AND ((B.Number < 0 AND E.TypeGroup <> 99  ) OR  (E.TypeGroup = 99 AND B.Number = 0  AND B.Money <> 0 AND B.Money <> B.DisMoney)) ");
                StringBuilder sql_WHERE11 = Sql.Append(Support.StringTable.GetString(2292403));
                // In this branch the filters built above are placed between two string-table
                // pieces, so they land inside the query text rather than at its end.
                StringBuilder sql_WHERE12 = Sql.Append(string.Concat(Support.StringTable.GetString(2115848), Where, Support.StringTable.GetString(45231)));
                StringBuilder sql_WHERE13 = Sql.Append(Support.StringTable.GetString(2115994));
            }
            else if (State == "折优服饰鞋包")
            {
                StringBuilder sql_WHERE1 = Sql.Append("WHERE E.TypeGroup <> 12  AND T.NUMBER < 0  AND T.BTypeId = 0	AND B.Type = 2  ");
                StringBuilder sql_WHERE2 = Sql.Append("AND (B.Number <> 0 OR (E.TypeGroup = -4 AND B.Number = 0 AND B.Money <> 0 AND B.Money <> B.DisMoney) ) ");
                StringBuilder sql_WHERE3 = Sql.Append("AND B.Type = 2 AND B.KTypeID2 = 0 AND B.InureDate = 2000-1-1 AND B.BTypeID <> 2 and B.Number < 0 ");
                StringBuilder sql_WHERE4 = Sql.Append("AND K.TypeGroup = 99 ");
                StringBuilder sql_WHERE5 = Sql.Append("AND E.TypeGroup <> 12 AND P.BalaMoney >= 0 ");
                StringBuilder sql_WHERE6 = Sql.Append("AND B.VipCodeHM = E.Name ");
                StringBuilder sql_WHERE7 = Sql.Append("AND B.Number <> 0 AND B.Memo = '腾讯商城' AND Print = 'ziti'  ");
                StringBuilder sql_WHERE8 = Sql.Append("AND B.MTTypeId <> 9 ");
                // This fragment has no trailing space; the next one starts with a space, which
                // keeps the two conditions apart.
                StringBuilder sql_WHERE9 = Sql.Append("AND S1.TypeGroup = 3");
                StringBuilder sql_WHERE10 = Sql.Append(" AND B.Type = 2 AND B.Number < 0 AND ((B.Number < 0 AND E.TypeGroup <> 99) OR (E.TypeGroup = 99 AND B.Number = 0  AND B.Money <> 0 AND B.Money <> B.DisMoney )) ");
                StringBuilder sql_WHERE11 = Sql.Append(Support.StringTable.GetString(2295509));
                StringBuilder sql_WHERE12 = Sql.Append(Support.StringTable.GetString(2295783));
                StringBuilder sql_WHERE13 = Sql.Append(Support.StringTable.GetString(2296077));
                StringBuilder sql_WHERE14 = Sql.Append(Support.StringTable.GetString(2296351));
                StringBuilder sql_WHERE15 = Sql.Append(Support.StringTable.GetString(2296639));
                StringBuilder sql_WHERE16 = Sql.Append(Support.StringTable.GetString(2296799));
                // In this branch Where is spliced in at this point, with string-table text both
                // before and after it.
                StringBuilder sql_WHERE17 = Sql.Append(string.Concat(Support.StringTable.GetString(2297067), Where, Support.StringTable.GetString(2297170)));
                StringBuilder sql_WHERE18 = Sql.Append(Support.StringTable.GetString(2297231));
                StringBuilder sql_WHERE19 = Sql.Append(Support.StringTable.GetString(2297383));

            }

            #endregion
            // The whole builder is run as one command text against the database chosen by DbName.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(Sql.ToString(), dt);
            return dt;

        }

        private static string QuoteSqlValue(string value)
        {
            // Every single quote is doubled so the value stays inside a '...' literal, e.g. O'Neil
            // becomes O''Neil. A null input is returned unchanged, and string.Concat treats it as
            // empty.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
