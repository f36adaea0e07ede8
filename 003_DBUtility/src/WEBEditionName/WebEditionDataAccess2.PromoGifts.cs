/*
 * Builds SQL command text from resource-string templates plus caller values and runs it against
 * the named database through DbHelperSQL, covering a login lookup, user and device updates, and
 * promotional gift records. Each method that touches the database creates its own DbHelperSQL from
 * the database name, and no instance state is shared between calls. The paged SavePromoGive
 * overload drives the promotion flow: it first calls SentinelHolder133.Run with this object and
 * the database name, then, if a btypeid list is supplied, the three-argument SavePromoGive stores
 * matching promotion rows for the bill, and finally it runs a count query and a page query. Write
 * methods report success as a bool taken from the affected-row count, and read methods return one
 * table from the query's result set.
 */
using System;
using System.Data;
using Support;
using System.Text;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : WEBEditionName.BaseWEBEditionName
    {
        #region 登陆
        /// <summary>
        /// Builds one query from fixed resource text around an optional filter clause and returns
        /// the table at the IntConstants index from the result set.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string WhereSql = "";
            string TofenSql = "";
            // Each non-empty argument is trimmed and wrapped in its own prefix and a shared
            // suffix, and the clauses are added in the order name, type, tel, imie; when all four
            // are null or empty, WhereSql stays "" and the query carries no filter.
            if (!string.IsNullOrEmpty(name))
            {
                WhereSql = DataAccessHelpers.SqlClauseBuilder.Append(WhereSql, DataAccessHelpers.ResourceStrings.GetString(272308), name.Trim(), DataAccessHelpers.ResourceStrings.GetString(166666));
            }
            if (!string.IsNullOrEmpty(type))
            {
                WhereSql = DataAccessHelpers.SqlClauseBuilder.Append(WhereSql, DataAccessHelpers.ResourceStrings.GetString(272353), type.Trim(), DataAccessHelpers.ResourceStrings.GetString(166666));
            }
            if (!string.IsNullOrEmpty(tel))
            {
                WhereSql = DataAccessHelpers.SqlClauseBuilder.Append(WhereSql, DataAccessHelpers.ResourceStrings.GetString(272400), tel.Trim(), DataAccessHelpers.ResourceStrings.GetString(166666));
            }
            if (!string.IsNullOrEmpty(imie))
            {
                WhereSql = DataAccessHelpers.SqlClauseBuilder.Append(WhereSql, DataAccessHelpers.ResourceStrings.GetString(272445), imie.Trim(), DataAccessHelpers.ResourceStrings.GetString(166666));
            }
            TofenSql = DataAccessHelpers.ResourceStrings.GetString(882523);
            // The array size and slot positions come from IntConstants, and string.Concat joins
            // the slots in index order, so the fixed head, TofenSql, middle text, WhereSql and
            // tail must keep these positions; a slot left null adds nothing.
            string[] aq = new string[DataAccessHelpers.IntConstants.GetIndex(80176)];
            aq[DataAccessHelpers.IntConstants.GetIndex(80180)] = DataAccessHelpers.ResourceStrings.GetString(272493);
            aq[DataAccessHelpers.IntConstants.GetIndex(80184)] = TofenSql;
            aq[DataAccessHelpers.IntConstants.GetIndex(80188)] = DataAccessHelpers.ResourceStrings.GetString(192957);
            aq[DataAccessHelpers.IntConstants.GetIndex(80192)] = WhereSql;
            aq[DataAccessHelpers.IntConstants.GetIndex(80196)] = DataAccessHelpers.ResourceStrings.GetString(272861);
            string Lo = string.Concat(aq);
            return new DbHelperSQL(DbName).Query(Lo).Tables[DataAccessHelpers.IntConstants.GetIndex(80200)];
        }
        #endregion

        #region 商 店 信 息
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            string[] aq = new string[DataAccessHelpers.IntConstants.GetIndex(80204)];
            // The escaped upid and escaped Guid are set between three fixed fragments; the result
            // is true only when ExecuteSql reports more than zero affected rows, so a Guid
            // matching nothing gives false.
            aq[DataAccessHelpers.IntConstants.GetIndex(80208)] = DataAccessHelpers.ResourceStrings.GetString(272890);
            aq[DataAccessHelpers.IntConstants.GetIndex(80212)] = EscapeSql(upid);
            aq[DataAccessHelpers.IntConstants.GetIndex(80216)] = DataAccessHelpers.ResourceStrings.GetString(195397);
            aq[DataAccessHelpers.IntConstants.GetIndex(80220)] = EscapeSql(Guid);
            aq[DataAccessHelpers.IntConstants.GetIndex(80224)] = DataAccessHelpers.ResourceStrings.GetString(272971);
            string strSql = string.Concat(aq);
            if (new DbHelperSQL(DbName).ExecuteSql(strSql) > 0)
                return true;
            else
                return false;
        }
        #endregion



        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {

            // Two statements are built into one string, both using the escaped imie: the first
            // through TextFormatter.Format and the second appended through SqlClauseBuilder; they
            // run in a single ExecuteSql call.
            string strSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(273056), EscapeSql(imie), DataAccessHelpers.ResourceStrings.GetString(75));
            strSql = DataAccessHelpers.SqlClauseBuilder.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(273151), EscapeSql(imie), DataAccessHelpers.ResourceStrings.GetString(75));
            if (new DbHelperSQL(DbName).ExecuteSql(strSql) > 0)
                return true;
            else
                return false;

        }

        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // No query runs here, so callers get false for every input.
            return false;
        }

        #region 创建促销方式执行(无条件)
        /// <summary>
        /// 创建促销方式执行(无条件) zw_PromoPtype_List
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder strSql = new StringBuilder(100);
            string ssql = DataAccessHelpers.ResourceStrings.GetString(280111);
            // The scalar result is compared as text with a resource value; a match skips the build
            // and returns false, so false here means nothing was run, not that an error occurred.
            if (string.Equals(new DbHelperSQL(DBName).GetSingle(ssql).ToString(), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                return false;
            }
            else
            {
                // The capacity-100 builder above is replaced, and twelve fragments are appended in
                // order and sent as one command text.
                strSql = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(280232));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(239420));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(239507));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(253581));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(253662));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(253745));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(253832));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(253917));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(254004));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(254091));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(254172));
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(254249));
                // The count in i is not checked: true is returned whenever ExecuteNonQuery
                // completes without throwing.
                int i = new DbHelperSQL(DBName).ExecuteNonQuery(Support2.SingletonHolder116.ToText(strSql));
                return true;
            }
        }
        #endregion

        #region 创建促销方式执行(有条件)
        /// <summary>
        /// 创建促销方式执行(有条件) zw_PromoPtype_List
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            // Any exception in parsing, querying or executing is caught and turned into false,
            // which the paged overload then turns into a null table.
            try
            {
                string[] Data = btypeid.Split(new char[] { '|' });
                string btypeids = string.Empty;
                for (int i = 0; i < Data.Length; i++)
                {
                    // Each item keeps the text before its first 'B', so "12B34" gives "12"; an
                    // item with no 'B' makes IndexOf return -1, Substring throws, and the catch
                    // returns false.
                    string temp = Data[i].Substring(0, Data[i].IndexOf('B'));
                    // A prefix equal to this resource value adds a fixed fragment built from an
                    // IntConstants number in place of an escaped id.
                    if (string.Equals(temp, DataAccessHelpers.ResourceStrings.GetString(28256)))
                    {
                        btypeids += string.Format(DataAccessHelpers.ResourceStrings.GetString(227301), (object)DataAccessHelpers.IntConstants.GetIndex(80288));
                    }
                    else
                    {
                        // Index 0 uses a leading template and later items a continuation template,
                        // so "5B|7B" gives the leading form for "5" and the continuation form for
                        // "7"; if item 0 takes the branch above, no item uses the leading
                        // template.
                        if (i == 0)
                            btypeids += Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227336), EscapeSql(temp));
                        else
                            btypeids += Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227421), EscapeSql(temp));
                    }
                }
                // The joined id fragments and the escaped bill id fill one query template that
                // selects the promotion rows to store.
                string strsql = Support2.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(882532), btypeids, EscapeSql(billNid));
                DataTable dtPromoPtypes = new DbHelperSQL(DBName).Query(strsql).Tables[DataAccessHelpers.IntConstants.GetIndex(80296)];
                if (dtPromoPtypes.Rows.Count > 0 && dtPromoPtypes != null)
                {
                    string sql = string.Empty;
                    // One formatted statement per row is concatenated into sql, each taking the
                    // escaped bill id and then eight row values; the first value falls back to a
                    // fixed resource value when its text is empty.
                    foreach (DataRow dr in dtPromoPtypes.Rows)
                    {
                        sql += string.Format(DataAccessHelpers.ResourceStrings.GetString(281441), new object[] {
                            EscapeSql(billNid), string.IsNullOrEmpty(dr[DataAccessHelpers.ResourceStrings.GetString(3666)].ToString()) ? DataAccessHelpers.ResourceStrings.GetString(255738) : dr[DataAccessHelpers.ResourceStrings.GetString(3666)], dr[DataAccessHelpers.ResourceStrings.GetString(255747)], dr[DataAccessHelpers.ResourceStrings.GetString(236889)], dr[DataAccessHelpers.ResourceStrings.GetString(281703)], dr[DataAccessHelpers.ResourceStrings.GetString(255777)], dr[DataAccessHelpers.ResourceStrings.GetString(29095)], dr[DataAccessHelpers.ResourceStrings.GetString(255796)], dr[DataAccessHelpers.ResourceStrings.GetString(228740)] });
                    }
                    // The whole batch runs in one ExecuteSql call and k is not checked; true is
                    // also returned when no rows matched and nothing ran.
                    int k = new DbHelperSQL(DBName).ExecuteSql(sql);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
        #endregion

        #region 获取符合促销方式
        /// <summary>
        /// 获取符合促销方式
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {

            // This call runs before any save or read on every request, and its result in created
            // is not used further.
            bool created = Support2.SentinelHolder133.Run(this, DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // The save runs only when btypeid is non-empty; its false result becomes a null
                // return, so callers must test for null before reading the table.
                if (!this.SavePromoGive(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // pagesize and page fill the template's first two placeholders, for example 20 and 3;
            // the template decides how they select rows.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(883882), (object)pagesize, (object)page);
            // The total comes from a separate scalar query and is cast straight to int, so the
            // scalar must be a boxed Int32; any other type throws InvalidCastException.
            count = (int)new DbHelperSQL(DBName).GetSingle(DataAccessHelpers.ResourceStrings.GetString(884588));
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(80352)];
        }
        #endregion

        #region 促销执行删除
        /// <summary>
        /// 促销执行删除
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Both ids are escaped into one command, and the result is true only when the affected
            // count exceeds the IntConstants threshold.
            string sql = Support2.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(282726), EscapeSql(typeid), EscapeSql(billnumberid));
            return new DbHelperSQL(DBName).ExecuteSql(sql) > DataAccessHelpers.IntConstants.GetIndex(80356);
        }
        #endregion

        #region 查询该单方式活动赠送商品
        /// <summary>
        /// 查询该单方式活动赠送商品
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty filter adds an escaped fragment in the fixed order ptype, LD start,
            // LD end, CX start, CX end; with none set, both queries run unfiltered.
            string wheresql = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
                wheresql = Support2.StringConcatenator3.Concat(wheresql, Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(239865), EscapeSql(ptypeId)));
            if (!string.IsNullOrEmpty(strDateLD))
                wheresql = Support2.StringConcatenator3.Concat(wheresql, Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(239908), EscapeSql(strDateLD)));
            if (!string.IsNullOrEmpty(endDateLD))
                wheresql = Support2.StringConcatenator3.Concat(wheresql, Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(239993), EscapeSql(endDateLD)));
            if (!string.IsNullOrEmpty(strDateCX))
                wheresql = Support2.StringConcatenator3.Concat(wheresql, Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(240078), EscapeSql(strDateCX)));
            if (!string.IsNullOrEmpty(endDateCX))
                wheresql = Support2.StringConcatenator3.Concat(wheresql, Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(240131), EscapeSql(endDateCX)));
            // The same wheresql feeds the page query and the count query, so the total and the
            // page always use the same filters.
            string strSql = Support2.SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(761619), wheresql, (object)pageSize, (object)page);
            string sqlcount = Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(286920), wheresql);
            // The scalar is cast directly to int, so the count query must return a boxed Int32.
            counts = (int)new DbHelperSQL(DBName).GetSingle(sqlcount);
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(80360)];

        }
        #endregion

        #region 打印份数
        /// <summary>
        /// 打印份数
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool SetQty(string qty, string DBName)
        {
            // qty is escaped and placed as text, with no numeric check here; true means the
            // affected count exceeded the IntConstants threshold.
            string sql = Support2.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(290644), EscapeSql(qty));
            return new DbHelperSQL(DBName).ExecuteSql(sql) > DataAccessHelpers.IntConstants.GetIndex(80364);
        }
        #endregion

    }
}
