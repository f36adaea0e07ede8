/*
 * Each method builds SQL text by joining resource-string fragments with caller arguments, then
 * runs it through a new DbHelperSQL bound to the database named by DBName. UpOrDownCustomersByLode
 * chooses between two statement templates depending on operation. GetOneAreaSelectByLode and
 * GetAreaSelectoneByLode both count the existing rows for BtypeLode, then insert rows numbered
 * after that count. DelCusLode runs a single statement. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.WEBEditionName.DataAccessHelpers;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 领客户
        /// </summary>
        /// <param name="lodeid">要领客户标识</param>
        /// <param name="sort">排序号</param>
        /// <param name="num">领出的客户数量</param>
        /// <param name="operation">操作</param>
        /// <param name="DBName">模块库名</param>
        /// <returns>返回执行的行数</returns>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num,
            string operation,string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // The static String.Equals does an exact, case-sensitive comparison and accepts null,
            // so any other operation value, including null, takes the else branch.
            if (String.Equals(operation, ResourceStrings.GetString(114915)))
            {
                // sort and lodeid each appear three times and num twice, every one passed through
                // EscapeSqlText. Both templates share most fragments and differ only in the
                // opening one and two middle ones.
                strSql.Append(String.Concat(
                ResourceStrings.GetString(114920), EscapeSqlText(sort), ResourceStrings.GetString(115110), EscapeSqlText(lodeid),
                ResourceStrings.GetString(115137), EscapeSqlText(lodeid), ResourceStrings.GetString(115172), EscapeSqlText(num),
                ResourceStrings.GetString(115193), EscapeSqlText(sort), ResourceStrings.GetString(115276), EscapeSqlText(sort),
                ResourceStrings.GetString(115422), EscapeSqlText(num), ResourceStrings.GetString(115449), EscapeSqlText(lodeid),
                ResourceStrings.GetString(75)));
            }
            else
            {
                strSql.Append(String.Concat(
                ResourceStrings.GetString(115480), EscapeSqlText(sort), ResourceStrings.GetString(115110), EscapeSqlText(lodeid),
                ResourceStrings.GetString(115137),EscapeSqlText(lodeid),ResourceStrings.GetString(115670), EscapeSqlText(num),
                ResourceStrings.GetString(115193), EscapeSqlText(sort), ResourceStrings.GetString(115695), EscapeSqlText(sort),
                ResourceStrings.GetString(115422), EscapeSqlText(num),ResourceStrings.GetString(115449), EscapeSqlText(lodeid),
                ResourceStrings.GetString(75)));
            }

            // The return value is whatever affected-row count ExecuteSql reports for the whole
            // batch.
            return new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 获取一个领客户用户领区域
        /// </summary>
        /// <param name="strWhere">过滤查询的语句</param>
        /// <param name="loginid">要领区域的用户标识</param>
        /// <param name="BtypeLode">领区域的标识</param>
        /// <param name="DBName">模块库名</param>
        /// <returns>返回执行的行数</returns>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode,
            string DBName)
        {
            // AreaNum starts at a constant and is replaced by the row count for BtypeLode only
            // when that count exceeds the threshold checked below.
            int AreaNum = IntConstants.GetIndex(120240);
            StringBuilder striSql = new StringBuilder(); 
            striSql.Append(String.Concat(ResourceStrings.GetString(115841), BtypeLode, ResourceStrings.GetString(75)));
            // Only the table at the constant index of the returned DataSet is read.
            DataTable iDt = new DbHelperSQL(DBName).Query(striSql.ToString()).Tables[IntConstants.GetIndex(120244)];
            if (iDt.Rows.Count > IntConstants.GetIndex(120248))
            {
                AreaNum = iDt.Rows.Count;
            }
            StringBuilder jSql = new StringBuilder();
            jSql.Append(String.Concat(ResourceStrings.GetString(115944), strWhere, ResourceStrings.GetString(116047),
                        BtypeLode, ResourceStrings.GetString(75)));
            // This second query decides whether the insert below runs at all.
            DataTable jDt = new DbHelperSQL(DBName).Query(jSql.ToString()).Tables[IntConstants.GetIndex(120276)];
            int result = IntConstants.GetIndex(120280);
            // When the check query returns more rows than the threshold, nothing is written and
            // result keeps its initial constant.
            if (jDt.Rows.Count <= IntConstants.GetIndex(120284))
            {
                // The new row's number follows the existing count. For example, with 4 existing
                // rows the stored number is 4 plus this constant.
                AreaNum += IntConstants.GetIndex(120288);
                StringBuilder pSql = new StringBuilder();
                // The values are joined by the same separator fragment. DateTime.Now.ToString()
                // formats the time with the current culture, so the stored text depends on server
                // settings.
                pSql.Append(String.Concat(
                    ResourceStrings.GetString(116076), strWhere, ResourceStrings.GetString(13738),
                    BtypeLode, ResourceStrings.GetString(13738), loginid, ResourceStrings.GetString(13738),
                    DateTime.Now.ToString(), ResourceStrings.GetString(13738), AreaNum,
                    ResourceStrings.GetString(116246)));
                result = new DbHelperSQL(DBName).ExecuteSql(pSql.ToString());
            }
            return result;
        }

        /// <summary>
        /// 获取一个领客户的用户领区域
        /// </summary>
        /// <param name="strWhere">过滤查询的语句</param>
        /// <param name="loginid">要领区域的用户标识</param>
        /// <param name="BtypeLode">领区域的标识</param>
        /// <param name="DBName">模块库名</param>
        /// <returns>返回执行的行数</returns>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode,
            string DBName)
        {
            StringBuilder iSql = new StringBuilder();
            string strFindW = "";
            // There are three cases: a trimmed value equal to one resource string selects a fixed
            // filter, any other non-empty value is wrapped by two fragments, and an empty value
            // leaves strFindW empty. A null strWhere throws NullReferenceException at ToString().
            if (strWhere.ToString().Trim() == ResourceStrings.GetString(28256)) {
                    strFindW = ResourceStrings.GetString(116257);
                } else if (strWhere.ToString().Trim() != "") {
                    strFindW = String.Concat(ResourceStrings.GetString(116302), strWhere, ResourceStrings.GetString(116347));
                }
                iSql.Append(String.Concat(ResourceStrings.GetString(116396), strFindW,
                ResourceStrings.GetString(575357), BtypeLode, ResourceStrings.GetString(97044)));
                DataTable iDt = new DbHelperSQL(DBName).Query(iSql.ToString()).Tables[IntConstants.GetIndex(120364)];
                int AreaNum = IntConstants.GetIndex(120368);
                if (iDt.Rows.Count > IntConstants.GetIndex(120372))
                {
                    // F5 is derived the same way as AreaNum in GetOneAreaSelectByLode: a constant,
                    // or the existing row count for BtypeLode when that count passes the
                    // threshold.
                    int F5 = IntConstants.GetIndex(120376);
                    StringBuilder pSql = new StringBuilder();
                    pSql.Append(String.Concat(ResourceStrings.GetString(115841), BtypeLode, ResourceStrings.GetString(75)));
                    DataTable jDt = new DbHelperSQL(DBName).Query(pSql.ToString()).Tables[IntConstants.GetIndex(120380)];
                    if (jDt.Rows.Count > IntConstants.GetIndex(120384)) {
                        F5 = jDt.Rows.Count;
                    }
                    // One insert runs per row found. F5 grows before each insert, so the rows get
                    // consecutive numbers after the existing count. For example, with 3 existing
                    // rows and increment k, two found rows become 3+k and 3+2k.
                    for (int i = IntConstants.GetIndex(120388); i < iDt.Rows.Count; i += IntConstants.GetIndex(120448)) {
                        F5 += IntConstants.GetIndex(120392);
                        // The value inserted comes from the column at a constant index of the
                        // current row.
                        string kSql = String.Concat(
                            ResourceStrings.GetString(116729), iDt.Rows[i][IntConstants.GetIndex(120408)].ToString(),
                            ResourceStrings.GetString(13738), BtypeLode, ResourceStrings.GetString(13738), loginid,
                            ResourceStrings.GetString(13738), DateTime.Now.ToString(), ResourceStrings.GetString(13738),
                            F5, ResourceStrings.GetString(116246));
                        // AreaNum is overwritten on each pass, so the method returns the count
                        // from the last insert only, not a total. If nothing was found, it returns
                        // its initial constant.
                        AreaNum = new DbHelperSQL(DBName).ExecuteSql(kSql);
                    }
                }
                return AreaNum;
            }

        /// <summary>
        /// 领取一个领客户用户领取的客户
        /// </summary>
        /// <param name="num">领出的客户数量</param>
        /// <param name="lodeid">要领客户标识</param>
        /// <param name="DBName">模块库名</param>
        /// <returns>返回执行的行数</returns>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // num appears twice and lodeid once, all escaped. The statement runs as one batch, and
            // its affected-row count is returned.
            strSql.Append(String.Concat(ResourceStrings.GetString(116897), EscapeSqlText(num), ResourceStrings.GetString(116992), EscapeSqlText(lodeid),
            ResourceStrings.GetString(117117), EscapeSqlText(num), ResourceStrings.GetString(75)));
            return new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
        }
    }
}
