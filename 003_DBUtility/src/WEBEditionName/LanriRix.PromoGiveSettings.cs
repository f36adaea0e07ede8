/*
 * Builds SQL text for promotion-gift settings from caller strings and runs it against the database
 * that DBName selects through DbHelperSQL.getDataBase. Values other than column names pass through
 * EscapeSql and are formatted into templates fetched from StringTable, and each write method
 * returns true when the affected row count exceeds a threshold read from IntConstants.
 * GetPromoGive pairs a count query and a paged list query that share one filter string, returning
 * the total through counts. The add and edit methods both split the check string to count its
 * pieces, ask Holder0732 for a count tied to the bill number, and fill an object array that
 * string.Format merges into one statement.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 营销活动功能
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 营销活动 查询赠送什么产品活动

        /// <summary>
        /// 得到后台管理中添加的赠送权限
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <param name="DBName"></param>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX,
            int pageSize, int page, ref int counts, string DBName)
        {

            // The filter starts empty and gains one fragment for each non-empty argument, in a
            // fixed order: product type, then the two LD dates, then the two CX dates. With every
            // argument empty, both queries receive an empty filter string.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(239865), EscapeSql(ptypeId)));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(1015040), EscapeSql(strDateLD)));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(1015133), EscapeSql(endDateLD)));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(240078), EscapeSql(strDateCX)));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(240131), EscapeSql(endDateCX)));
            }

            // The same where string feeds this paged list query and the count query below.
            // pageSize and page are formatted in as numbers, without escaping.
            string sqlList = SqlFormatter.Format(StringTable.GetString(761619), where, (object)pageSize, (object)page);

            string sql = SharedSlot088.FormatParam(StringTable.GetString(286920), where);
            // GetSingle's result is cast straight to int, so the count query must produce a boxed
            // int. A null or another numeric type would throw here.
            counts = (int)DbHelperSQL.getDataBase(DBName).GetSingle(sql);
            // Only one table of the returned DataSet is handed back, the one picked by the
            // IntConstants index.
            return DbHelperSQL.getDataBase(DBName).Query(sqlList).Tables[IntConstants.GetIndex(95208)];
        }

        #endregion

        #region 设置或修改WinFormQty配送量

        /// <summary>
        /// 设置或修改WinFormQty配送量
        /// </summary>
        /// <param name="qty"></param>
        /// <param name="DBName"></param>
        public override bool SetQty(string qty, string DBName)
        {
            // qty is escaped and placed in a single statement. The result is true only if the
            // affected row count exceeds the IntConstants threshold.
            string sql = SharedSlot088.FormatParam(StringTable.GetString(290644), EscapeSql(qty));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > IntConstants.GetIndex(95212);
        }

        #endregion

        #region 满减金额 满赠数量 首购礼金额   都存在Int值里面
        
        /// <summary>
        ///  设置或修改满减金额 满赠数量 首购礼金额   都存在Int值里面
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="fieldName2"></param>
        /// <param name="DBName"></param>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName,
            string fieldValue2, string fieldName2, string DBName)
        {
            // fieldName goes into the SQL as a column name without escaping, so it is checked with
            // IsColumnName first. If it fails, the method returns false before anything is sent to
            // the database.
            if (!IsColumnName(fieldName))
            {
                return false;
            }
            string sql = SqlFormatter.Format(StringTable.GetString(290834), EscapeSql(typeid), fieldName, EscapeSql(fieldValue));
            // The second column is optional. If fieldValue2 is empty, fieldName2 is never checked,
            // so fieldValue2 = "" with an invalid fieldName2 still runs the first update. If
            // fieldValue2 = "5" and fieldName2 is invalid, the method returns false and nothing
            // runs.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                if (!IsColumnName(fieldName2))
                {
                    return false;
                }
                // A second statement from the same template is appended, so both updates go out in
                // one ExecuteSql call.
                sql = StringConcatenator3.Concat(sql, SqlFormatter.Format(StringTable.GetString(290834), EscapeSql(typeid), fieldName2, EscapeSql(fieldValue2)));
            }
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > IntConstants.GetIndex(95216);
        }

        #endregion

        #region 添加修改赠出的礼品主表

        /// <summary>
        /// 添加修改礼品主表
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname,
           string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            #region 前台增加的判断是否已经存在相同的时间

             // Four checks run against this instance, the bill number and the database before the
             // statement is built.
             bool isTrue = Clover.IsSamePGive(this, billnumberId, DBName);
             bool isTrue2 = SentinelHolder033.IsSamePPay(this, billnumberId, DBName);
             bool isTrue3 = ScopedHolder065.IsSameVIP(this, billnumberId, DBName);
             bool isTrue4 = InstanceHolder080.IsSameSecond(this, billnumberId, DBName);

            #endregion

            #region 条件赠送

            // The separator array is sized and filled from IntConstants. Split never returns an
            // empty array, so an empty check still gives checkArr.Length = 1, while a null check
            // throws.
            char[] separators = new char[IntConstants.GetIndex(95220)];
            separators[IntConstants.GetIndex(95224)] = (char)IntConstants.GetIndex(95228);
            string[] checkArr = check.Split(separators);
            string spCall = StringTable.GetString(290951);
            // Each slot of objs8 is set by an IntConstants index, so the order of the assignments
            // below does not matter. Each index has to match a placeholder in the spCall template.
            object[] objs8 = new object[IntConstants.GetIndex(95232)];
            objs8[IntConstants.GetIndex(95236)] = EscapeSql(billnumberId);
            objs8[IntConstants.GetIndex(95240)] = EscapeSql(billNid);
            objs8[IntConstants.GetIndex(95244)] = EscapeSql(txtbfullname);
            objs8[IntConstants.GetIndex(95248)] = EscapeSql(loginid);
            DateTime now = DateTime.Now;
            // now is passed by ref to ScopedHolder015.ToText, and one substring of the text is
            // replaced. DateTime.Now is read again further down, so the two time values can differ
            // slightly.
            objs8[IntConstants.GetIndex(95252)] = ScopedHolder015.ToText(ref now).Replace(StringTable.GetString(313), StringTable.GetString(88886));
            objs8[IntConstants.GetIndex(95256)] = EscapeSql(pmStartDate);
            objs8[IntConstants.GetIndex(95260)] = EscapeSql(pmEndDate);
            objs8[IntConstants.GetIndex(95264)] = (int)checkArr.Length;
            objs8[IntConstants.GetIndex(95268)] = EscapeSql(check);
            objs8[IntConstants.GetIndex(95272)] = EscapeSql(strdatename);
            objs8[IntConstants.GetIndex(95276)] = EscapeSql(enddatename);
            // sameCount comes from Holder0732, keyed on the bill number, and is stored as text
            // through SingletonHolder100.
            int sameCount = Holder0732.Count(this, billnumberId, DBName);
            objs8[IntConstants.GetIndex(95280)] = SingletonHolder100.ToText(ref sameCount);
            objs8[IntConstants.GetIndex(95284)] = EscapeSql(rsRemark);
            objs8[IntConstants.GetIndex(95288)] = DateTime.Now;
            // DBName serves both as a template value and as the connection selector.
            objs8[IntConstants.GetIndex(95292)] = DBName;
            // string.Format throws FormatException if the template names a slot index at or beyond
            // the array length.
            string sql8 = string.Format(spCall, objs8);

            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql8) > IntConstants.GetIndex(95296);

            #endregion
        }

        /// <summary>
        ///  编辑礼品表
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename,
            string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // Edit first runs a separate statement keyed on the escaped bill number, before the
            // checks and the main update. Its affected count is kept in Counts.
            string sql2 = SharedSlot088.FormatParam(StringTable.GetString(291579), EscapeSql(billnumberId));
            int Counts = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql2);

            #region 前台增加的判断是否已经存在相同的时间

            bool isTrue = Clover.IsSamePGive(this, billnumberId, DBName);
            bool isTrue2 = SentinelHolder033.IsSamePPay(this, billnumberId, DBName);
            bool isTrue3 = ScopedHolder065.IsSameVIP(this, billnumberId, DBName);
            bool isTrue4 = InstanceHolder080.IsSameSecond(this, billnumberId, DBName);

            #endregion

            #region 条件赠送
            char[] separators = new char[IntConstants.GetIndex(95300)];
            separators[IntConstants.GetIndex(95304)] = (char)IntConstants.GetIndex(95308);
            string[] checkArr = check.Split(separators);
            // Edit uses a different template and a smaller set of fields than add. It has no bill
            // Nid, login, timestamps or DBName, and billnumberId is assigned last.
            string spCall = StringTable.GetString(265296);
            object[] objs8 = new object[IntConstants.GetIndex(95312)];
            objs8[IntConstants.GetIndex(95316)] = EscapeSql(txtbfullname);
            objs8[IntConstants.GetIndex(95320)] = EscapeSql(check);
            objs8[IntConstants.GetIndex(95324)] = (int)checkArr.Length;
            objs8[IntConstants.GetIndex(95328)] = EscapeSql(pmStartDate);
            objs8[IntConstants.GetIndex(95332)] = EscapeSql(pmEndDate);
            objs8[IntConstants.GetIndex(95336)] = EscapeSql(strdatename);
            objs8[IntConstants.GetIndex(95340)] = EscapeSql(enddatename);
            objs8[IntConstants.GetIndex(95344)] = EscapeSql(rsRemark);
            int sameCount = Holder0732.Count(this, billnumberId, DBName);
            objs8[IntConstants.GetIndex(95348)] = SingletonHolder100.ToText(ref sameCount);
            objs8[IntConstants.GetIndex(95352)] = EscapeSql(billnumberId);
            string sql8 = string.Format(spCall, objs8);
            // Success again means the affected rows exceed an IntConstants threshold. The earlier
            // statement's count plays no part in it.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql8) > IntConstants.GetIndex(95356);

            #endregion
        }
        #endregion

    }
}
