/*
 * Builds SQL text for promotion records from templates fetched through StringTable and runs it on
 * the database that DBName selects through DbHelperSQL.getDataBase. The insert methods write
 * either a short rule row or a full row, depending on whether the id they are given is empty or
 * equal to a sentinel string. GetPromoBtype calls GetNoClient first to copy customer mappings for
 * a bill, then pages through that bill's rows. Query methods return the first table of the result
 * and report a total through a ref count. Boolean results come from comparing affected-row counts,
 * or fixed lookups, against zero.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Text;
using System.Data.SqlClient;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 销售管理--专用版本 类
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 促销管理

       # region 促销单

        /// <summary>
        /// 插入促销单据
        /// </summary>
        public int InsertPromotionStock(string billNumberID, string ktypeid, string DBName)
        {
            string insertSql = string.Empty;
            DateTime now;

            // A null or empty ktypeid, or one equal to the sentinel string 28256, takes the rule
            // branch. GetNoClient checks the same sentinel on each split entry.
            if (string.IsNullOrEmpty(ktypeid) || (ktypeid == StringTable.GetString(28256)))
            {
                string ruleFormat = StringTable.GetString(238012);
                string billType = billNumberID;
                // The flag is a char built from a looked-up integer and boxed, so it fills a
                // format slot like the other values.
                object isWash = (char)IntConstants.GetIndex(51156);
                now = DateTime.Now;
                // Only the bill id, the flag and the current time go into the rule format. ktypeid
                // does not appear in this branch.
                insertSql = SqlFormatter.Format(ruleFormat, billType, isWash, DateFormatter.Format(ref now));
                // Returns the affected-row count from ExecuteSql, not a success flag.
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(insertSql);
            }
            else
            {
                string insertFormat = StringTable.GetString(238348);
                // The array length and every slot position come from IntConstants, so each value's
                // placeholder in template 238348 depends on those lookups matching the template.
                object[] paraValues = new object[IntConstants.GetIndex(51160)];
                paraValues[IntConstants.GetIndex(51164)] = billNumberID;
                paraValues[IntConstants.GetIndex(51168)] = ktypeid;
                paraValues[IntConstants.GetIndex(51172)] = (char)IntConstants.GetIndex(51176);
                int dateIndex = IntConstants.GetIndex(51180);
                now = DateTime.Now;
                paraValues[dateIndex] = DateFormatter.Format(ref now);

                // Unlike SqlFormatter in the other branch, this fills the template with plain
                // string.Format over the whole array.
                insertSql = string.Format(insertFormat, paraValues);
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(insertSql);
            }
        }
        /// <summary>
        /// 插入销售促销单据
        /// </summary>
        public int InsertPromotionEtype(string billNumberID, string etypeid, string DBName)
        {
            string insertSql = string.Empty;
            DateTime now;
            // Same structure as InsertPromotionStock, keyed on etypeid, with its own templates and
            // constants.
            if (string.IsNullOrEmpty(etypeid) || (etypeid == StringTable.GetString(28256)))
            {
                string ruleFormat = StringTable.GetString(238630);
                string billType = billNumberID;
                object isWash = (char)IntConstants.GetIndex(51184);
                now = DateTime.Now;
                insertSql = SqlFormatter.Format(ruleFormat, billType, isWash, DateFormatter.Format(ref now));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(insertSql);
            }
            else
            {
                string insertFormat = StringTable.GetString(238972);
                object[] paraValues = new object[IntConstants.GetIndex(51188)];
                paraValues[IntConstants.GetIndex(51192)] = billNumberID;
                paraValues[IntConstants.GetIndex(51196)] = etypeid;
                paraValues[IntConstants.GetIndex(51200)] = (char)IntConstants.GetIndex(51204);
                int dateIndex = IntConstants.GetIndex(51208);
                now = DateTime.Now;
                paraValues[dateIndex] = DateFormatter.Format(ref now);

                insertSql = string.Format(insertFormat, paraValues);
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(insertSql);
            }
        }
    #endregion
        /// <summary>
        /// 查询客户对照关系
        /// </summary>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                char[] separators = new char[IntConstants.GetIndex(51268)];
                separators[IntConstants.GetIndex(51272)] = (char)IntConstants.GetIndex(51276);
                // btypeid must not be null. Otherwise Split throws, and the catch below returns
                // the fallback value.
                string[] sArray = btypeid.Split(separators);
                string strSql = StringTable.GetString(248738);
                for (int index = IntConstants.GetIndex(51280); index < sArray.Length; index += IntConstants.GetIndex(51296))
                {
                    // Each entry is cut at the first occurrence of a looked-up character. If an
                    // entry lacks it, IndexOf returns -1, Substring throws, and the whole method
                    // falls to the catch.
                    string s = sArray[index].Substring(IntConstants.GetIndex(51284), sArray[index].IndexOf((char)IntConstants.GetIndex(51288)));
                    // A sentinel entry adds a numeric clause. Otherwise the first entry uses
                    // template 61372 and later entries use 61451, so the first id gets a different
                    // lead-in than the ones appended after it.
                    if (s == StringTable.GetString(28256))
                    {
                        strSql = StringConcatenator3.Concat(strSql, string.Format(StringTable.GetString(61341), (object)IntConstants.GetIndex(51292)));
                    }
                    else if (index == 0)
                    {
                        strSql = StringConcatenator3.Concat(strSql, SharedSlot088.FormatParam(StringTable.GetString(61372), EscapeSqlText(s)));
                    }
                    else
                    {
                        strSql = StringConcatenator3.Concat(strSql, SharedSlot088.FormatParam(StringTable.GetString(61451), EscapeSqlText(s)));
                    }
                }
                DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(51300)];
                string shopNos = string.Empty;
                // Each row of the lookup yields one insert statement. It combines the escaped bill
                // id with three columns of that row, and all the statements are joined into a
                // single batch.
                for (int i = IntConstants.GetIndex(51304); i < dt.Rows.Count; i += IntConstants.GetIndex(51328))
                {
                    string insertFormat = StringTable.GetString(248821);
                    object[] paraValues = new object[IntConstants.GetIndex(51308)];
                    paraValues[IntConstants.GetIndex(51312)] = EscapeSqlText(billNid);
                    paraValues[IntConstants.GetIndex(51316)] = dt.Rows[i][StringTable.GetString(29112)];
                    paraValues[IntConstants.GetIndex(51320)] = dt.Rows[i][StringTable.GetString(29095)];
                    paraValues[IntConstants.GetIndex(51324)] = dt.Rows[i][StringTable.GetString(248932)];
                    shopNos = StringConcatenator3.Concat(shopNos, string.Format(insertFormat, paraValues));
                }
                // True only when the batch affects more rows than the looked-up threshold.
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(shopNos) > IntConstants.GetIndex(51332);
            }
            catch
            {
                // Any exception from splitting, cutting, querying or inserting is swallowed and
                // mapped to this fixed result.
                return IntConstants.GetIndex(51336) != 0;
            }
        }

        #region 促销类型

        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder insertSql = new StringBuilder();
            string tableExist = StringTable.GetString(239254);
            // The scalar from the existence check is compared as text with string 12982. On a
            // match the method returns early and no DDL runs.
            if (DbHelperSQL.getDataBase(DBName).GetSingle(tableExist).ToString() == StringTable.GetString(12982))
            {
                return IntConstants.GetIndex(51212) != 0;
            }
            // Six fragments are appended in order and run as one command, so they execute as a
            // single batch.
            insertSql = new StringBuilder();
            insertSql.Append(StringTable.GetString(239365));
            insertSql.Append(StringTable.GetString(239420));
            insertSql.Append(StringTable.GetString(239507));
            insertSql.Append(StringTable.GetString(239602));
            insertSql.Append(StringTable.GetString(239691));
            insertSql.Append(StringTable.GetString(239778));
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(insertSql));
            // The result is a fixed lookup whatever ExecuteNonQuery reports. Errors from that call
            // propagate to the caller.
            return IntConstants.GetIndex(51216) != 0;
        }

    #endregion

        /// <summary>
        /// 查询促销内容
        /// </summary>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize,int page, ref int counts,string DBName)
        {
            string strWhere = string.Empty;
            // Each non-empty filter adds one escaped clause in a fixed order. Both the count query
            // and the page query reuse the resulting where text.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(239865), EscapeSqlText(ptypeId)));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(239908), EscapeSqlText(strDateLD)));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(239993), EscapeSqlText(endDateLD)));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(240078), EscapeSqlText(strDateCX)));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(240131), EscapeSqlText(endDateCX)));
            }
            // page is used as a starting row offset, not a page number. The range runs from page
            // plus a looked-up offset up to page + pageSize; for example, page 20 with pageSize 10
            // gives an upper bound of 30.
            string strSql = SqlFormatter.Format(StringTable.GetString(240184), strWhere, (object)(page + IntConstants.GetIndex(51220)), (object)(page + pageSize));
            string strSql2 = SharedSlot088.FormatParam(StringTable.GetString(244116), strWhere);
            // The scalar is cast straight to int, so the count query must return an int value or
            // the cast throws.
            counts = (int)DbHelperSQL.getDataBase(DBName).GetSingle(strSql2);
            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(51224)];
        }

        /// <summary>
        /// 删除促销内容
        /// </summary>
        public override bool DelPrmnotionData(string Id,string DBName)
        {
            // Id is escaped once here and reused in all six statements of the batch.
            Id = EscapeSqlText(Id);
            string[] sqlParts = new string[IntConstants.GetIndex(51228)];
            sqlParts[IntConstants.GetIndex(51232)] = StringTable.GetString(247802);
            int dateIndex = IntConstants.GetIndex(51236);
            DateTime now = DateTime.Now;
            // The first statement embeds the current time, formatted with pattern 21734 by
            // ScopedHolder101.
            sqlParts[dateIndex] = ScopedHolder101.Format(ref now, StringTable.GetString(21734));
            sqlParts[IntConstants.GetIndex(51240)] = StringTable.GetString(247915);
            sqlParts[IntConstants.GetIndex(51244)] = Id;
            sqlParts[IntConstants.GetIndex(51248)] = StringTable.GetString(22679);
            string sqlRuleStr = string.Concat(sqlParts);
            // Each of the next five templates is followed by Id and the terminator 22679. Together
            // with the first statement they form one batch sent in a single call.
            sqlRuleStr = string.Concat(sqlRuleStr, StringTable.GetString(247962), Id, StringTable.GetString(22679));
            sqlRuleStr = string.Concat(sqlRuleStr, StringTable.GetString(248079), Id, StringTable.GetString(22679));
            sqlRuleStr = string.Concat(sqlRuleStr, StringTable.GetString(248186), Id, StringTable.GetString(22679));
            sqlRuleStr = string.Concat(sqlRuleStr, StringTable.GetString(248293), Id, StringTable.GetString(22679));
            sqlRuleStr = string.Concat(sqlRuleStr, StringTable.GetString(248402), Id, StringTable.GetString(22679));
            // The count compared here is the total across the whole batch, not per statement.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlRuleStr) <= IntConstants.GetIndex(51252))
            {
                return IntConstants.GetIndex(51256) != 0;
            }
            return IntConstants.GetIndex(51260) != 0;
        }
        /// <summary>
        /// 获取单据最大单据
        /// </summary>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // The escaped type sits between a leading and a trailing fragment to form the query.
            string strSql = string.Concat(StringTable.GetString(248511), EscapeSqlText(type), StringTable.GetString(248657));

            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(51264)];

        }

        #region 删除版
        /// <summary>
        /// 根据类型与单据编号查询
        /// </summary>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count,string DBName)
        {
            // The column check runs before any filtering or querying, on every call.
            SentinelHolder084.CheckColumn(this, DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // When btypeid is given, the customer mappings must be copied successfully first.
                // Otherwise this returns null and leaves count unchanged, so callers must handle
                // null.
                if (!this.GetNoClient(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Paging follows the same page-offset scheme as GetPromoRule, restricted to billNid.
            string strSql = SqlFormatter.Format(StringTable.GetString(248945), (object)(page + IntConstants.GetIndex(51340)), (object)(page + pagesize), billNid);
            string billSql = SharedSlot088.FormatParam(StringTable.GetString(250307), billNid);
            // count is set from the bill's total before the page itself is fetched.
            count = (int)DbHelperSQL.getDataBase(DBName).GetSingle(billSql);
            //获取单据信息
            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(51344)];
        }

        /// <summary>
        /// 根据单据与单据类型删除
        /// </summary>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // Both ids are escaped and combined by InstanceHolder012.FormatCommand into one delete
            // command.
            string delPromoBtype = InstanceHolder012.FormatCommand(StringTable.GetString(251057), EscapeSqlText(btypeid), EscapeSqlText(billnumberId));

            // Success means more rows were deleted than the looked-up threshold.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(delPromoBtype) <= IntConstants.GetIndex(51348))
            {
                return IntConstants.GetIndex(51352) != 0;
            }
            return IntConstants.GetIndex(51356) != 0;
        }

        #endregion

        #endregion
    }
}
