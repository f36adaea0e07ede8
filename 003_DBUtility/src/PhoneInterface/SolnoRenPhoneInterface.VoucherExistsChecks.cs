/*
 * Answers three yes/no existence checks for a voucher by querying a row source through
 * SqlHelper.GetSsDataTable. Each check builds a filter fragment in a StringBuilder and fetches the
 * top BasePhone.phperformance rows when that value is positive. The result then depends on the row
 * count, the last row's jbid and BasePhone.CheckDidExists. When phperformance is zero or negative,
 * no query runs and CheckDidExists alone decides. The BasePhone settings are strings parsed with
 * int.Parse on every call, so a non-numeric value throws FormatException.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 厂家：飞展网络
    /// 接入方式：存储过程
    /// 读取类型：泓进视讯盒子II/III(66键无网络)
    /// </summary>
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Wraps the name in square brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]"; null is treated as empty.
        /// </summary>
        private static string QuoteDbName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        #region 方法重写
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            // For bill types 10 and 13 only, adds a NOT IN subquery against DbName's sellsa for
            // this vchcode, with single quotes doubled; other bill types pass an empty filter. A
            // null billtypeid throws NullReferenceException here.
            if (billtypeid.Equals("10") || billtypeid.Equals("13"))
            { strSql.Append(" not in (select *  from " + QuoteDbName(DbName) + ".dbo.sellsa where vchcode='" + (vchcode ?? "").Replace("'", "''") + "') "); }
            bool ifexists = false;
            if (int.Parse(BasePhone.phperformance) > 0)
            {
                DataTable dt = SqlHelper.GetSsDataTable("pos_t_swsb", " top " + BasePhone.phperformance + " * ", strSql);
                // The row count must strictly exceed miniphperformance, and then the last row's
                // jbid must be non-empty. For example, with phperformance 50 and miniphperformance
                // 0, a single returned row passes the count test.
                if (dt.Rows.Count > int.Parse(BasePhone.miniphperformance))
                {
                    if (!PubConstant.StrConversionNull(dt.Rows[dt.Rows.Count - 1]["jbid"]).Equals(""))
                    {
                        // True only when CheckDidExists parses to a number greater than zero.
                        ifexists = (int.Parse(BasePhone.CheckDidExists) > 0)?true:false;
                    }
                }
            }
            else
            {
                ifexists = (int.Parse(BasePhone.CheckDidExists) > 0)?true:false;
            }
            return ifexists;
        }
        /// <summary>
        /// Runs the same steps and the same filter against pos_t_swsb as ifoverExists.
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            if (billtypeid.Equals("10") || billtypeid.Equals("13"))
            { strSql.Append(" not in (select *  from " + QuoteDbName(DbName) + ".dbo.sellsa where vchcode='" + (vchcode ?? "").Replace("'", "''") + "') "); }
            bool ifexists = false;
            if (int.Parse(BasePhone.phperformance) > 0)
            {
                DataTable dt = SqlHelper.GetSsDataTable("pos_t_swsb", " top " + BasePhone.phperformance + " * ", strSql);
                if (dt.Rows.Count > int.Parse(BasePhone.miniphperformance))
                {
                    if (!PubConstant.StrConversionNull(dt.Rows[dt.Rows.Count - 1]["jbid"]).Equals(""))
                    {
                        ifexists = (int.Parse(BasePhone.CheckDidExists) > 0)?true:false;
                    }
                }
            }
            else
            {
                ifexists = (int.Parse(BasePhone.CheckDidExists) > 0)?true:false;
            }
            return ifexists;
        }

        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            // Both branches add the same status<>'3' and vchcode conditions and differ only by a
            // trailing space, so the bill type does not change this query.
            if (billtypeid.Equals("10") || billtypeid.Equals("13"))
            {
                strSql.Append(" and  status<>'3'");
                strSql.Append(" and  vchcode='" + (vchcode ?? "").Replace("'", "''") + "'");
            }
            else
            {
                strSql.Append(" and  status<>'3' ");
                strSql.Append(" and  vchcode='" + (vchcode ?? "").Replace("'", "''") + "' ");
            }
            bool ifexists = false;
            if (int.Parse(BasePhone.phperformance) > 0)
            {
                // Queries pos_select2 instead of pos_t_swsb; the row-count and jbid checks match
                // ifoverExists.
                DataTable dt = SqlHelper.GetSsDataTable("pos_select2", " top " + BasePhone.phperformance + " * ", strSql);
                if (dt.Rows.Count > int.Parse(BasePhone.miniphperformance))
                {
                    if (!PubConstant.StrConversionNull(dt.Rows[dt.Rows.Count - 1]["jbid"]).Equals("")){
                        ifexists = (int.Parse(BasePhone.CheckDidExists) > 0)?true:false;
                    }
                }
            }
            else
            {
                ifexists = (int.Parse(BasePhone.CheckDidExists) > 0)?true:false;
            }
            return ifexists;

        }

        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Not supported for this interface; callers receive KeyNotFoundException.
            throw new KeyNotFoundException();
        }

        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Also unsupported here and throws KeyNotFoundException.
            throw new KeyNotFoundException();
        }
        #endregion
       
    }

}
