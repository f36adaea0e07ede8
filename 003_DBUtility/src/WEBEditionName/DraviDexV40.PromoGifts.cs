/*
 * Records promotion gifts against sales bills. The bool SavePromoGive splits a packed type-id
 * string and builds one lookup query from the ids. It then turns each returned row into a
 * formatted statement and runs them all as one batch; the paged SavePromoGive override calls it
 * first, then reads a page of rows and a total count. The other methods read a filtered, paged
 * gift list, update single fields or quantities, and insert or rewrite a gift record keyed by
 * billnumberId. Every statement comes from string.Format over stored templates, caller text passes
 * through EscapeSql, and each step uses its own DbHelperSQL instance for DBName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Model;
using System.Drawing.Imaging;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region  销售单商品详情购买赠送

        /// <summary>
        /// 销售单商品详情购买赠送
        /// </summary>
        /// <param name="btypeid">商品类型</param>
        /// <param name="billNid">单据id</param>
        /// <param name="DBName">库名</param>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            // Any exception from the parsing, the lookup or the batch below lands in the catch,
            // which returns its own constant result instead of propagating, so callers only ever
            // see a bool.
            try
            {
                // A one-character separator array is built from constants; Split then yields n + 1
                // entries for n separators, and an empty entry wherever two separators are
                // adjacent.
                char[] separator = new char[DataAccessHelpers.IntConstants.GetIndex(126616)];
                separator[DataAccessHelpers.IntConstants.GetIndex(126620)] = (char)DataAccessHelpers.IntConstants.GetIndex(126624);
                string[] btypeidTemp = btypeid.Split(separator);
                #region 二层      

                // Collects one SQL fragment per parsed entry; the whole fragment is spliced into a
                // single query template after the loop.
                string strPromoBillNumbers = string.Empty;

                // Both the start index and the step come from constants, so with a step above 1
                // some split entries are passed over rather than read.
                for (int i = DataAccessHelpers.IntConstants.GetIndex(126628); i < btypeidTemp.Length; i += DataAccessHelpers.IntConstants.GetIndex(126644))
                {
                    // The length argument is the position of a marker character, so the id is the
                    // text before that marker (marker at index 4 with start 0 gives the first four
                    // characters). An entry without the marker makes IndexOf return -1, Substring
                    // throws, and the catch turns the whole call into its failure result.
                    string temptypeid = btypeidTemp[i].Substring(DataAccessHelpers.IntConstants.GetIndex(126632), btypeidTemp[i].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(126636)));
                    // An id equal to a stored sentinel string adds a fragment carrying a constant
                    // number instead of the id text.
                    if (string.Equals(temptypeid, DataAccessHelpers.ResourceStrings.GetString(28256)))
                    {
                        strPromoBillNumbers += string.Format(DataAccessHelpers.ResourceStrings.GetString(227301), DataAccessHelpers.IntConstants.GetIndex(126640));
                    }
                    else if (i == 0)
                    {
                        // This branch compares i with a literal 0, so the leading fragment
                        // template is only chosen when the loop really starts at entry 0; later
                        // entries use the joining template below.
                        strPromoBillNumbers += string.Format(DataAccessHelpers.ResourceStrings.GetString(227336), EscapeSql(temptypeid));
                    }
                    else
                    {
                        strPromoBillNumbers += string.Format(DataAccessHelpers.ResourceStrings.GetString(227421), EscapeSql(temptypeid));
                    }
                }
                string sql1 = string.Format(DataAccessHelpers.ResourceStrings.GetString(614409), strPromoBillNumbers);
                // Only the first result table is read.
                DataTable dt1 = new DbHelperSQL(DBName).Query(sql1).Tables[DataAccessHelpers.IntConstants.GetIndex(126648)];
                // With no matching rows nothing is written, and the method still reaches the same
                // return as the success path.
                if (dt1.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(126652) && dt1 != null)
                {
                    // One statement per returned row is appended here and all of them run together
                    // in a single ExecuteSql call.
                    string strWhere1 = string.Empty;
                    foreach (DataRow dr in dt1.Rows)
                    {
                        object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(126656)];
                        // billNid is escaped, while the remaining arguments are passed as the row
                        // values returned by the lookup query.
                        args[DataAccessHelpers.IntConstants.GetIndex(126660)] = EscapeSql(billNid);
                        // An empty value in this column is replaced by a stored default string
                        // before formatting.
                        args[DataAccessHelpers.IntConstants.GetIndex(126664)] = string.IsNullOrEmpty(dr[DataAccessHelpers.ResourceStrings.GetString(3666)].ToString()) ? DataAccessHelpers.ResourceStrings.GetString(255738) : dr[DataAccessHelpers.ResourceStrings.GetString(3666)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126668)] = dr[DataAccessHelpers.ResourceStrings.GetString(255747)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126672)] = dr[DataAccessHelpers.ResourceStrings.GetString(236889)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126676)] = dr[DataAccessHelpers.ResourceStrings.GetString(281703)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126680)] = dr[DataAccessHelpers.ResourceStrings.GetString(255777)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126684)] = dr[DataAccessHelpers.ResourceStrings.GetString(29095)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126688)] = dr[DataAccessHelpers.ResourceStrings.GetString(255796)];
                        args[DataAccessHelpers.IntConstants.GetIndex(126692)] = dr[DataAccessHelpers.ResourceStrings.GetString(228740)];
                        strWhere1 += string.Format(DataAccessHelpers.ResourceStrings.GetString(281441), args);
                    }
                    // The affected-row count is ignored; only an exception changes the outcome.
                    new DbHelperSQL(DBName).ExecuteSql(strWhere1);
                }
                return DataAccessHelpers.IntConstants.GetIndex(126696) != 0;
                #endregion
            }
            catch
            {
                return DataAccessHelpers.IntConstants.GetIndex(126700) != 0;
            }
        }
        #endregion

        #region  销售单商品详情购买赠送

        /// <summary>
        /// 销售单商品详情购买赠送
        /// </summary>
        /// <param name="btypeid">商品类型</param>
        /// <param name="billNid">单据id</param>
        /// <param name="pagesize">每页显示记录数</param>
        /// <param name="page">当前页</param>
        /// <param name="count">返回总记录数</param>
        /// <param name="DBName">库名</param>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // This check runs with this instance and DBName before any insert or read.
            DataAccessHelpers.SentinelHolder046.Check(this, DBName);
            //添加促销赠送
            if (!string.IsNullOrEmpty(btypeid))
            {
                // A failed insert returns null, not an empty table, so callers must test for null
                // before using the result.
                if (!this.SavePromoGive(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            //获取添加的促销赠送            
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(281718), page + DataAccessHelpers.IntConstants.GetIndex(126704), page + pagesize);//分页显示商品

            // The count query takes no arguments, so the total does not depend on btypeid, billNid
            // or the window; it is set through the ref parameter before the page is read.
            count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(DataAccessHelpers.ResourceStrings.GetString(282468)));
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(126708)];
        }

        #endregion

        #region  促销赠送—删除促销赠送【按单删除】

        /// <summary>
        /// 促销赠送—删除促销赠送【按单删除】
        /// </summary>
        /// <param name="typeid">T_PROMO_PTYPE_LIST的主键值 typeid</param>
        /// <param name="billnumberid">T_PROMO_GIVE BILLNUMBERID 赠送码</param>
        /// <param name="DBName">库名</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Both keys are escaped and placed in one delete template.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(282726), EscapeSql(typeid), EscapeSql(billnumberid));
            // Success means the affected-row count exceeds a constant threshold, so a delete
            // matching no rows can report failure.
            return new DbHelperSQL(DBName).ExecuteSql(sql) > DataAccessHelpers.IntConstants.GetIndex(126712);
        }

        #endregion

        #region 商品详情的购买赠送

        /// <summary>
        /// 商品详情的购买赠送
        /// </summary>
        /// <param name="ptypeId">商品类型</param>
        /// <param name="strDateLD">赠送开始日期</param>
        /// <param name="endDateLD">赠送结束日期</param>
        /// <param name="strDateCX">促销开始日期</param>
        /// <param name="endDateCX">促销结束日期</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="page">当前页</param>
        /// <param name="counts">返回总记录数</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Starts empty so that each supplied filter appends its own condition fragment; with
            // every argument empty the templates below receive an empty string.
            string strSql = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                // Each non-empty argument adds its own fragment, in this fixed order: product
                // type, gift start and end dates, then promotion start and end dates.
                strSql += string.Format(DataAccessHelpers.ResourceStrings.GetString(239865), EscapeSql(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                strSql += string.Format(DataAccessHelpers.ResourceStrings.GetString(239908), EscapeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strSql += string.Format(DataAccessHelpers.ResourceStrings.GetString(239993), EscapeSql(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                strSql += string.Format(DataAccessHelpers.ResourceStrings.GetString(240078), EscapeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strSql += string.Format(DataAccessHelpers.ResourceStrings.GetString(240131), EscapeSql(endDateCX));
            }

            // The same filter fragment goes into both the page query and the count query, so
            // counts always describe the same filtered set; the window bounds follow the same
            // page-offset rule as the paged SavePromoGive.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(282868), strSql, page + DataAccessHelpers.IntConstants.GetIndex(126716), page + pageSize);//分页显示商品

            string sql1 = string.Format(DataAccessHelpers.ResourceStrings.GetString(286920), strSql);
            // GetSingle's result goes through Convert.ToInt32, and counts is written before the
            // page query runs.
            counts = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(sql1));

            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(126720)];
        }

        #endregion

        #region  修改T_PROMO_GIVE PTYPEQTY (T_PROMO_PTYPE_LIST的总数PTYPEQTY)

        /// <summary>
        /// 修改T_PROMO_GIVE PTYPEQTY (T_PROMO_PTYPE_LIST的总数PTYPEQTY)
        /// </summary>
        /// <param name="pqty">总数</param>
        /// <param name="billNumberID">促销单赠券码</param>
        /// <param name="DBName">库名</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Both values are escaped and formatted into one update template; the quantity travels
            // as text.
            string strSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(290719), EscapeSql(pqty), EscapeSql(billNumberID));
            // Returns true only when the affected-row count is above a constant threshold.
            return new DbHelperSQL(DBName).ExecuteSql(strSql) > DataAccessHelpers.IntConstants.GetIndex(126724);
        }

        #endregion

        #region  修改库存数量 (系统参数表T_SYS_PARAM FIELDVALUE)

        /// <summary>
        ///  修改库存数量 (系统参数表T_SYS_PARAM FIELDVALUE)
        /// </summary>
        /// <param name="qty">库存数量</param>
        /// <param name="DBName">库名</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool SetQty(string qty, string DBName)
        {
            // Single-argument update template; nothing here narrows it by bill or product.
            string strSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(290644), EscapeSql(qty));
            return new DbHelperSQL(DBName).ExecuteSql(strSql) > DataAccessHelpers.IntConstants.GetIndex(126728);
        }

        #endregion

        #region   修改[T_PROMO_PTYPE_LIST]

        /// <summary>
        /// 修改[T_PROMO_PTYPE_LIST]
        /// </summary>
        /// <param name="typeid">typeid</param>
        /// <param name="fieldValue">fieldValue</param>
        /// <param name="fieldName">fieldName</param>
        /// <param name="fieldValue2">fieldValue2</param>
        /// <param name="fieldName2">fieldName2</param>
        /// <param name="DBName">库名</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // fieldName is placed in the SQL as an identifier and cannot be escaped like a value,
            // so IsColumnName gates it; a rejected name returns false before any SQL is built.
            if (!IsColumnName(fieldName))
            {
                return false;
            }
            // typeid and fieldValue are escaped; fieldName is inserted as given after passing the
            // check above.
            string strSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(290834), EscapeSql(typeid), fieldName, EscapeSql(fieldValue));
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                // The second column name is checked only when fieldValue2 is non-empty; a rejected
                // name returns false before anything has been executed.
                if (!IsColumnName(fieldName2))
                {
                    return false;
                }
                // The same template is appended a second time, so both updates go to the server in
                // one ExecuteSql call.
                strSql = strSql + string.Format(DataAccessHelpers.ResourceStrings.GetString(290834), EscapeSql(typeid), fieldName2, EscapeSql(fieldValue2));
            }
            // With two statements batched, the compared count is whatever ExecuteSql reports for
            // the whole batch.
            return new DbHelperSQL(DBName).ExecuteSql(strSql) > DataAccessHelpers.IntConstants.GetIndex(126732);
        }

        #endregion

        #region 添加促销赠送

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="check">被选中的商品id</param>
        /// <param name="pmStartDate">促销开始日期</param>
        /// <param name="pmEndDate">促销截止日期</param>
        /// <param name="strdatename">赠送开始日期txtLeDaStratDate</param>
        /// <param name="enddatename">赠送截止日期txtLeDaEndDate</param>
        /// <param name="txtbfullname">经办人</param>
        /// <param name="rsRemark">备注</param>
        /// <param name="billNid">单据编号</param>
        /// <param name="billnumberId">赠送单号</param>
        /// <param name="loginid">操作人员编号</param>
        /// <param name="DBName">库名</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {

            // These four checks run against billnumberId and DBName in this order before the
            // insert statement is built.
            bool E_Merch_Cat1 = DataAccessHelpers.PmStartChecker.Check(this, billnumberId, DBName);
            bool E_Merch_Cat2 = DataAccessHelpers.Holder121.Check(this, billnumberId, DBName);
            bool BillType1 = DataAccessHelpers.Holder0343.Check(this, billnumberId, DBName);
            bool A_MEMBER = DataAccessHelpers.Nasturtium.Check(this, billnumberId, DBName);

            char[] separator = new char[DataAccessHelpers.IntConstants.GetIndex(126736)];
            separator[DataAccessHelpers.IntConstants.GetIndex(126740)] = (char)DataAccessHelpers.IntConstants.GetIndex(126744);
            // The number of split entries becomes the item count stored with the record; an empty
            // check string still yields a length of 1.
            string[] strArray = check.Split(separator);
            string format = DataAccessHelpers.ResourceStrings.GetString(290951);
            object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(126748)];
            args[DataAccessHelpers.IntConstants.GetIndex(126752)] = EscapeSql(billnumberId);
            args[DataAccessHelpers.IntConstants.GetIndex(126756)] = EscapeSql(billNid);
            args[DataAccessHelpers.IntConstants.GetIndex(126760)] = EscapeSql(txtbfullname);
            args[DataAccessHelpers.IntConstants.GetIndex(126764)] = EscapeSql(loginid);
            // The date slot's position comes from a constant, the same as every other argument
            // slot.
            int dateIndex = DataAccessHelpers.IntConstants.GetIndex(126768);
            DateTime now = DateTime.Now;
            // The current time is formatted by ScopedHolder015, then one stored substring in the
            // result is replaced by another before insertion.
            args[dateIndex] = DataAccessHelpers.ScopedHolder015.Format(ref now).Replace(DataAccessHelpers.ResourceStrings.GetString(313), DataAccessHelpers.ResourceStrings.GetString(88886));
            args[DataAccessHelpers.IntConstants.GetIndex(126772)] = EscapeSql(pmStartDate);
            args[DataAccessHelpers.IntConstants.GetIndex(126776)] = EscapeSql(pmEndDate);
            args[DataAccessHelpers.IntConstants.GetIndex(126780)] = strArray.Length;
            // The full check string is stored escaped, alongside its entry count.
            args[DataAccessHelpers.IntConstants.GetIndex(126784)] = EscapeSql(check);
            args[DataAccessHelpers.IntConstants.GetIndex(126788)] = EscapeSql(strdatename);
            args[DataAccessHelpers.IntConstants.GetIndex(126792)] = EscapeSql(enddatename);
            int seqIndex = DataAccessHelpers.IntConstants.GetIndex(126796);
            // The sequence value is computed from billnumberId when the call runs, before the
            // insert executes.
            int pseq = DataAccessHelpers.EmployeeCounter.Count(this, billnumberId, DBName);
            args[seqIndex] = pseq.ToString();
            args[DataAccessHelpers.IntConstants.GetIndex(126800)] = EscapeSql(rsRemark);
            // This argument is a raw DateTime, so string.Format renders it with the current
            // culture's default format, unlike the preformatted time above.
            args[DataAccessHelpers.IntConstants.GetIndex(126804)] = DateTime.Now;
            args[DataAccessHelpers.IntConstants.GetIndex(126808)] = DBName;
            // All arguments are applied to one insert template in a single Format call; a template
            // placeholder beyond the array size throws FormatException.
            string strWhere8 = string.Format(format, args);

            // Insert success is judged by the affected-row count exceeding a constant.
            return new DbHelperSQL(DBName).ExecuteSql(strWhere8) > DataAccessHelpers.IntConstants.GetIndex(126812);
        }

        #endregion

        #region 修改促销赠送

        /// <summary>
        /// 修改时，赠送门新添记录
        /// </summary>
        /// <param name="check">被选中的商品id</param>
        /// <param name="pmStartDate">促销开始日期</param>
        /// <param name="pmEndDate">促销截止日期</param>
        /// <param name="strdatename">赠送开始日期txtLeDaStratDate</param>
        /// <param name="enddatename">赠送截止日期txtLeDaEndDate</param>
        /// <param name="txtbfullname">经办人</param>
        /// <param name="rsRemark">备注</param>
        /// <param name="billNid">单据编号</param>
        /// <param name="billnumberId">赠送单号</param>
        /// <param name="loginid">操作人员编号</param>
        /// <param name="DBName">库名</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {

            // A statement keyed by billnumberId runs first and its result is ignored, so it takes
            // effect before the checks and the sequence count below read the database.
            string strWhere5 = string.Format(DataAccessHelpers.ResourceStrings.GetString(291579), EscapeSql(billnumberId));
            new DbHelperSQL(DBName).ExecuteSql(strWhere5);
            // The same four checks as in AddSavePromoGive, in the same order, but run after the
            // statement above.
            bool E_Merch_Cat1 = DataAccessHelpers.PmStartChecker.Check(this, billnumberId, DBName);
            bool E_Merch_Cat2 = DataAccessHelpers.Holder121.Check(this, billnumberId, DBName);
            bool BillType1 = DataAccessHelpers.Holder0343.Check(this, billnumberId, DBName);
            bool A_MEMBER = DataAccessHelpers.Nasturtium.Check(this, billnumberId, DBName);

            char[] separator = new char[DataAccessHelpers.IntConstants.GetIndex(126816)];
            separator[DataAccessHelpers.IntConstants.GetIndex(126820)] = (char)DataAccessHelpers.IntConstants.GetIndex(126824);
            // As on add, the entry count stored comes from splitting check, and an empty string
            // counts as 1.
            string[] strArray = check.Split(separator);
            string format = DataAccessHelpers.ResourceStrings.GetString(265296);
            object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(126828)];
            args[DataAccessHelpers.IntConstants.GetIndex(126832)] = EscapeSql(txtbfullname);
            args[DataAccessHelpers.IntConstants.GetIndex(126836)] = EscapeSql(check);
            args[DataAccessHelpers.IntConstants.GetIndex(126840)] = strArray.Length;
            args[DataAccessHelpers.IntConstants.GetIndex(126844)] = EscapeSql(pmStartDate);
            args[DataAccessHelpers.IntConstants.GetIndex(126848)] = EscapeSql(pmEndDate);
            args[DataAccessHelpers.IntConstants.GetIndex(126852)] = EscapeSql(strdatename);
            args[DataAccessHelpers.IntConstants.GetIndex(126856)] = EscapeSql(enddatename);
            args[DataAccessHelpers.IntConstants.GetIndex(126860)] = EscapeSql(rsRemark);
            int seqIndex = DataAccessHelpers.IntConstants.GetIndex(126864);
            // The sequence value is recomputed here after the earlier statement has run, so it
            // reflects the database after that step.
            int pseq = DataAccessHelpers.EmployeeCounter.Count(this, billnumberId, DBName);
            args[seqIndex] = pseq.ToString();
            args[DataAccessHelpers.IntConstants.GetIndex(126868)] = EscapeSql(billnumberId);
            // billnumberId is the final argument, used by the update template to pick the record.
            string strWhere8 = string.Format(format, args);
            // Returns true when the update's affected-row count exceeds a constant, regardless of
            // what the first statement changed.
            return new DbHelperSQL(DBName).ExecuteSql(strWhere8) > DataAccessHelpers.IntConstants.GetIndex(126872);

        }

        #endregion
    }
}
