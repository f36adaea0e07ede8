/*
 * Implements, on the partial data-access class, a dealer-branch lookup, three rights updates, a
 * copy-rights list query and a copy-rights delete, each run against the database named by DBName
 * through a new DbHelperSQL. No SQL text or parameter name appears literally: each fragment is
 * fetched from DataAccessHelpers.ResourceStrings by key, and each array size and slot index comes
 * from DataAccessHelpers.IntConstants. The query methods build SQL text by joining these fragments
 * with caller values. The update methods instead send five named parameters to one stored
 * procedure. None of these methods keeps state of its own between calls.
 */
using System;
using System.Linq;
using System.Text;
using Model;
using DBUtility;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 版本V1.3接口
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region 经销商查询--经销商视图->相应经销商
        /// <summary>
        /// 经销商查询--经销商视图->相应经销商
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="order"></param>
        /// <param name="parid">当前登陆用户身份ID</param>
        /// <param name="userid">查询用户ID</param>
        /// <param name="DBName">相应数据库</param>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            // Every branch below assigns strsql before the final query runs, so its empty start
            // value never reaches the database.
            string strsql = "";
            string strOBDCompId = "";
            string dealerid = "";
            string dealertype = "";
            string str = "";
            string strhistoryid = "";
            // Two separate checks, not if/else: a null parid fails string.Equals with "" but
            // passes the != test, so null takes this first path together with any non-empty id.
            if (parid != "")
            {
                // A non-empty parid is escaped and wrapped between two fixed fragments, giving a
                // clause that is later embedded in every query variant.
                strOBDCompId = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(38662), EscapeSqlValue(parid), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (string.Equals(parid, ""))
            {
                // An empty parid uses a fixed fragment in place of the id-specific clause, so the
                // query shape stays the same and only this piece changes.
                strOBDCompId = DataAccessHelpers.ResourceStrings.GetString(38691);
            }
            // These four fragments are fetched once and placed in several slots of every query
            // variant below. Changing one of these keys therefore changes all branches at once.
            str = DataAccessHelpers.ResourceStrings.GetString(38728);
            dealerid = DataAccessHelpers.ResourceStrings.GetString(38749);
            dealertype = DataAccessHelpers.ResourceStrings.GetString(38768);
            strhistoryid = DataAccessHelpers.ResourceStrings.GetString(38787);
            // A userid equal to this fixed value builds the query at once, with no database lookup
            // to choose between variants.
            if (string.Equals(userid, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // The array length and each slot come from constant lookups. A slot left
                // unassigned stays null, and string.Concat treats it as empty text, so the slot
                // indices must match the fragments written here.
                string[] tebUserIds = new string[DataAccessHelpers.IntConstants.GetIndex(36808)];
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36812)] = DataAccessHelpers.ResourceStrings.GetString(38815);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36816)] = dealerid;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36820)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36824)] = strhistoryid;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36828)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36832)] = str;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36836)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36840)] = str;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36844)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36848)] = dealertype;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36852)] = DataAccessHelpers.ResourceStrings.GetString(319467);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36856)] = str;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36860)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                // The escaped userid is the only per-user value in this variant. The parid clause
                // and the history fragment follow it at the end.
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36864)] = EscapeSqlValue(userid);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36868)] = DataAccessHelpers.ResourceStrings.GetString(39129);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36872)] = strOBDCompId;
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36876)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36880)] = strhistoryid;
                // The joined text goes through string.Format with an array of null arguments.
                // Placeholders within that array's length therefore render as empty text, and
                // literal braces in the fragments must be doubled to survive.
                strsql = string.Format(string.Concat(tebUserIds), new object[DataAccessHelpers.IntConstants.GetIndex(36884)]);
            }
            else
            {
                // Otherwise a scalar query keyed on the escaped userid runs first, and its single
                // value decides which of three query shapes is built.
                string sqlquery = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(319631), EscapeSqlValue(userid), DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null object into an empty string. An empty result is
                // compared like any other value and, unless it equals one of the two keys below,
                // falls through to the last branch.
                string sqlwhere = Convert.ToString(new DbHelperSQL(DBName).GetSingle(sqlquery, DataAccessHelpers.IntConstants.GetIndex(36888)));
                // The scalar is compared by exact, case-sensitive string equality, so a value with
                // extra spaces or different case will not match here.
                if (string.Equals(sqlwhere, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    // This variant and the next share the same opening and the same shared
                    // fragments, and neither embeds the userid. They differ only in the fragment
                    // placed just before the parid clause.
                    string[] tebUserIds = new string[DataAccessHelpers.IntConstants.GetIndex(36892)];
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36896)] = DataAccessHelpers.ResourceStrings.GetString(39341);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36900)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36904)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36908)] = dealerid;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36912)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36916)] = strhistoryid;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36920)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36924)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36928)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36932)] = dealertype;
                    // This is the one fragment that separates this variant from the next one; the
                    // parid clause and history fragment follow it.
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36936)] = DataAccessHelpers.ResourceStrings.GetString(52391);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36940)] = strOBDCompId;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36944)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36948)] = strhistoryid;
                    strsql = string.Format(string.Concat(tebUserIds), new object[DataAccessHelpers.IntConstants.GetIndex(36952)]);
                }
                else if (string.Equals(sqlwhere, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    // Same layout as the previous branch, with a different fragment in the slot
                    // just before strOBDCompId.
                    string[] tebUserIds = new string[DataAccessHelpers.IntConstants.GetIndex(36956)];
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36960)] = DataAccessHelpers.ResourceStrings.GetString(39341);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36964)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36968)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36972)] = dealerid;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36976)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36980)] = strhistoryid;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36984)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36988)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36992)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(36996)] = dealertype;
                    // This replaces the fragment used in the same position of the previous
                    // variant; every other slot is the same.
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37000)] = DataAccessHelpers.ResourceStrings.GetString(52498);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37004)] = strOBDCompId;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37008)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37012)] = strhistoryid;
                    strsql = string.Format(string.Concat(tebUserIds), new object[DataAccessHelpers.IntConstants.GetIndex(37016)]);
                }
                else
                {
                    // This branch is the fallback for any other scalar value. It uses its own
                    // opening fragment and, like the direct-userid branch, embeds the escaped
                    // userid as well as the parid clause.
                    string[] tebUserIds = new string[DataAccessHelpers.IntConstants.GetIndex(37020)];
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37024)] = DataAccessHelpers.ResourceStrings.GetString(39502);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37028)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37032)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37036)] = dealerid;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37040)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37044)] = strhistoryid;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37048)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37052)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37056)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37060)] = dealertype;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37064)] = DataAccessHelpers.ResourceStrings.GetString(319746);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37068)] = str;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37072)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37076)] = EscapeSqlValue(userid);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37080)] = DataAccessHelpers.ResourceStrings.GetString(39129);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37084)] = strOBDCompId;
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37088)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    tebUserIds[DataAccessHelpers.IntConstants.GetIndex(37092)] = strhistoryid;
                    strsql = string.Format(string.Concat(tebUserIds), new object[DataAccessHelpers.IntConstants.GetIndex(37096)]);
                }
            }
            // A fresh helper runs the chosen text, and the method returns one table from the
            // resulting DataSet, picked by a constant index.
            return new DbHelperSQL(DBName).Query(strsql).Tables[DataAccessHelpers.IntConstants.GetIndex(37100)];
        }
        #endregion

        #region 更新商品权限
        /// <summary>
        /// 更新商品权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="pcode"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <param name="DBName"></param>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // The value read here is sent as the first procedure parameter. It is the only value
            // that differs from the bank and branch updates, apart from the code argument.
            string strSql = DataAccessHelpers.ResourceStrings.GetString(39968);
            // The array size and all five slot indices come from constants. The parameter names
            // are shared with the two sibling methods, so the stored procedure receives the same
            // parameter set from each.
            IDataParameter[] parameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(37104)];
            parameters[DataAccessHelpers.IntConstants.GetIndex(37108)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), strSql);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37112)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), userid);
            // pcode goes into the same parameter name that the bank update fills with atypeid.
            parameters[DataAccessHelpers.IntConstants.GetIndex(37116)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), pcode);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37120)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), zt);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37124)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // The procedure runs through the static NonQuery using the connection string of a new
            // helper for DBName. Its count is turned into a bool that this method does not read.
            bool resultBy = DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(319918), parameters) != 0;
            // The returned int comes from a constant lookup, so callers get the same value however
            // many rows the procedure touched.
            return DataAccessHelpers.IntConstants.GetIndex(37128);
        }
        #endregion

        #region 更新银行权限--更新银行权限--选中银行修改按钮
        /// <summary>
        /// 更新银行权限--更新银行权限--选中银行修改按钮
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="atypeid"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <param name="DBName"></param>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Identical call to the commodity update except for this selector fragment and the
            // atypeid value. All three update methods call the same stored procedure.
            string strSql = DataAccessHelpers.ResourceStrings.GetString(7942);
            IDataParameter[] parameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(37132)];
            parameters[DataAccessHelpers.IntConstants.GetIndex(37136)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), strSql);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37140)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), userid);
            // atypeid fills the parameter slot that the other two updates fill with pcode.
            parameters[DataAccessHelpers.IntConstants.GetIndex(37144)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), atypeid);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37148)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), zt);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37152)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // Same stored procedure and connection route as the other updates, and the bool result
            // is again not used.
            bool resultBy = DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(319918), parameters) != 0;
            // As with the sibling updates, the return value is a fixed constant rather than the
            // procedure's count.
            return DataAccessHelpers.IntConstants.GetIndex(37156);
        }
        #endregion

        #region 更新商品权限
        /// <summary>
        /// 更新商品权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="pcode"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <param name="DBName"></param>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Only this selector fragment separates the branch update from the commodity and bank
            // updates.
            string strSql = DataAccessHelpers.ResourceStrings.GetString(52761);
            IDataParameter[] parameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(37160)];
            parameters[DataAccessHelpers.IntConstants.GetIndex(37164)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), strSql);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37168)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), userid);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37172)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), pcode);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37176)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), zt);
            parameters[DataAccessHelpers.IntConstants.GetIndex(37180)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // The procedure receives the branch selector together with the same userid, code, zt
            // and EditionName parameters as the others.
            bool resultBy = DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(319918), parameters) != 0;
            // The result is a constant lookup, independent of what the procedure did.
            return DataAccessHelpers.IntConstants.GetIndex(37184);
        }
        #endregion

        #region 复制用户权限列表(查询选中重复用户Name和用户的权限
        /// <summary>
        /// 复制用户权限列表
        /// </summary>
        /// <param name="strWhere"></param>
        ///  <param name="DBName"></param>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            // The statement is built in one append, so the builder holds exactly one formatted
            // fragment.
            StringBuilder strSql = new StringBuilder();
            // strWhere is placed between the two fragments as passed, without EscapeSqlValue, so
            // its text becomes part of the SQL itself.
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(319975), strWhere, DataAccessHelpers.ResourceStrings.GetString(53330)));
            // The builder is turned into text by a helper, and the method returns the table at the
            // constant index of the resulting DataSet.
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(strSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(37188)];
        }
        #endregion

        #region 删除复制权限
        /// <summary>
        /// 删除复制权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="fromid"></param>
        /// <param name="DBName"></param>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            // The first statement is formed from a fragment, the escaped loginid and a closing
            // fragment.
            StringBuilder strSql = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(320555), EscapeSqlValue(loginid), DataAccessHelpers.ResourceStrings.GetString(16124)));
            // strSql1 refers to the same builder as strSql, so text appended through it lands
            // after the first statement in strSql.
            StringBuilder strSql1 = strSql;
            // The second statement is assembled from five slots. The escaped loginid and fromid
            // each sit between fixed fragments, and a closing fragment ends it.
            string[] sqlstr = new string[DataAccessHelpers.IntConstants.GetIndex(37192)];
            sqlstr[DataAccessHelpers.IntConstants.GetIndex(37196)] = DataAccessHelpers.ResourceStrings.GetString(320664);
            sqlstr[DataAccessHelpers.IntConstants.GetIndex(37200)] = EscapeSqlValue(loginid);
            sqlstr[DataAccessHelpers.IntConstants.GetIndex(37204)] = DataAccessHelpers.ResourceStrings.GetString(320960);
            sqlstr[DataAccessHelpers.IntConstants.GetIndex(37208)] = EscapeSqlValue(fromid);
            sqlstr[DataAccessHelpers.IntConstants.GetIndex(37212)] = DataAccessHelpers.ResourceStrings.GetString(75);
            DataAccessHelpers.StringBuilderAppender.Append(strSql1, string.Concat(sqlstr));
            // Both statements are sent together in one ExecuteSql call on a new helper, and its
            // integer result is returned unchanged.
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(strSql));
        }
        #endregion
    }
}
