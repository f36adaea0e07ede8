/*
 * Builds and runs dealer-rights SQL for the V4.0 edition against a per-dealer client database.
 * Every method first resolves that database by formatting GetDealerClientDBName with DBName,
 * running it on the common database, prefixing StringSplitSemicolon to the scalar result and using
 * the joined string as the target of the final call. The branch selector assembles its query from
 * ServerDBSql fragments. The fragments it uses depend on whether the user is admin and, otherwise,
 * on a menu value read from the client database. The three rights updates bind parameters to one
 * shared update statement, and the copy-rights methods splice escaped values into fixed fragments.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 高级复盘模式V4.0
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取二级代理商
        /// </summary>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            // Returns the second-level dealer rows for userid. The query is a concatenation of
            // ServerDBSql fragments in which strsqla to strsqld recur at several positions, so
            // editing one shared fragment changes every spot it is spliced into.
            string strSql = "";
            string OfficeID = "";
            string strsqla = "";
            string strsqlb = "";
            string strsqlc = "";
            string strsqld = "";

            //主站
            if (!string.Equals(parid, ""))
            {
                // A non-empty parid is escaped and placed between the OfficeID prefix and an "@"
                // suffix; for example parid "17" yields the prefix followed by 17@. An empty parid
                // takes the fixed second OfficeID instead.
                OfficeID = StringUtil.StringJoin(ServerDBSql.DraviDex.GetDealerBranchSelectorOfficeID, EscapeSql(parid), "@");
            }

            //分站
            if (string.Equals(parid, ""))
            {
                OfficeID = ServerDBSql.DraviDex.GetDealerBranchSelectorOfficeID2;
            }

            // These four fragments are loaded once and reused; their position within each array
            // below decides the resulting SQL, so arrays must be edited position by position.
            strsqla = ServerDBSql.DraviDex.QueryDealerBranchStrSqla;
            strsqlb = ServerDBSql.DraviDex.QueryDealerBranchStrSqlb;
            strsqlc = ServerDBSql.DraviDex.QueryDealerBranchStrSqlc;
            strsqld = ServerDBSql.DraviDex.QueryDealerBranchStrSqld;

            string[] strsqls;
            //超级管理员
            if (string.Equals(userid, "admin"))
            {
                // Only the exact, case-sensitive userid "admin" reaches this layout; it starts
                // with fragment e and places the escaped userid after fragment k and OfficeID
                // after fragment l.
                strsqls = new string[] {
                    ServerDBSql.DraviDex.QueryDealerBranchStrSqle
                    , strsqlb
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlf
                    , strsqld
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlg
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlh
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqli
                    , strsqlc
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlj
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlk
                    , EscapeSql(userid)
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqll
                    , OfficeID
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlm
                    , strsqld
                };

                // StringJoin concatenates the array in order, and the joined text then passes
                // through string.Format with no arguments, so any doubled braces in the fragments
                // collapse to single ones.
                strSql = string.Format(StringUtil.StringJoin(strsqls));
            }
            else
            {
                // For other users a menu value is read from the client database, with the escaped
                // userid spliced between the Amenu query fragments; NullToEmpty turns a null
                // scalar into an empty string, so the comparisons below never see null.
                string amenu = NullToEmpty(ExecuteScalar<string>(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), StringUtil.StringJoin(ServerDBSql.DraviDex.GetDealerBranchSelectorAmenu, EscapeSql(userid), ServerDBSql.DraviDex.GetDealerBranchSelectorAmenuTxt)));
                // The two known menu values select the first two layouts, which differ only in
                // using fragment o or p before OfficeID and do not splice the userid; any other
                // value falls to the last layout.
                if (string.Equals(amenu, ServerDBSql.DraviDex.GetDealerBranchSelectorWhereUserName1))
                {
                    strsqls = new string[] {
                    ServerDBSql.DraviDex.QueryDealerBranchStrSqln
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqli
                    , strsqlb
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlf
                    , strsqld
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlg
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlh
                    , strsqlc
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlo
                    , OfficeID
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlm
                    , strsqld
                    };
                    strSql = string.Format(StringUtil.StringJoin(strsqls));
                }
                else if (string.Equals(amenu, ServerDBSql.DraviDex.GetDealerBranchSelectorWhereUserName2))
                {
                    strsqls = new string[] {
                    ServerDBSql.DraviDex.QueryDealerBranchStrSqln
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqli
                    , strsqlb
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlf
                    , strsqld
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlg
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlh
                    , strsqlc
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlp
                    , OfficeID
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlm
                    , strsqld
                    };
                    strSql = string.Format(StringUtil.StringJoin(strsqls));
                }
                else
                {
                    // The fallback layout starts with fragment q and, like the admin layout,
                    // appends the escaped userid after fragment k and OfficeID after fragment l.
                    strsqls = new string[] {
                    ServerDBSql.DraviDex.QueryDealerBranchStrSqlq
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqli
                    , strsqlb
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlf
                    , strsqld
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlg
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlh
                    , strsqlc
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlr
                    , strsqla
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlk
                    , EscapeSql(userid)
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqll
                    , OfficeID
                    , ServerDBSql.DraviDex.QueryDealerBranchStrSqlm
                    , strsqld
                    };
                    strSql = string.Format(StringUtil.StringJoin(strsqls));
                }
            }

            // The client database name is resolved again here, so non-admin calls query the common
            // database twice before the assembled SQL runs.
            return ExecuteDataTable(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), strSql);
        }

        /// <summary>
        /// 分配子用户品种权限
        /// </summary>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // The three rights updates share one pattern: each binds its own ServerDBSql constant
            // as the @eidtionname value, along with the login id, target id, status and edition.
            // Each then runs the same UpdateRightsSql with these parameters instead of spliced
            // text.
            string sql = ServerDBSql.DraviDex.AddAtCmdtyTypesByAMenuIDSql;

            IDataParameter[] parameters ={
                                new SQLiteParameter("@eidtionname",sql),
                                new SQLiteParameter("@loginid",userid),
                                new SQLiteParameter("@id",pcode),
                                new SQLiteParameter("@zt",zt)
                                 ,new SQLiteParameter("@EditionName",EditionName)
                            };

            bool upadd = ExecuteNonQuery(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), ServerDBSql.DraviDex.UpdateRightsSql, parameters);
            return 1;
        }

        /// <summary>
        /// 分配子用户银行权限
        /// </summary>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Same as the commodity update except that atypeid is bound as @id and a different
            // constant is bound as @eidtionname.
            string sql = ServerDBSql.DraviDex.UpdateSendedClientPurviewForPIDIDsql;

            IDataParameter[] parameters ={
                                new SQLiteParameter("@eidtionname",sql),
                                new SQLiteParameter("@loginid",userid),
                                new SQLiteParameter("@id",atypeid),
                                new SQLiteParameter("@zt",zt)
                                 ,new SQLiteParameter("@EditionName",EditionName)
                            };

            bool upadd = ExecuteNonQuery(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), ServerDBSql.DraviDex.UpdateRightsSql, parameters);
            return 1;
        }

        /// <summary>
        /// 4.增加或取消二级代理商可访问菜单
        /// </summary>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Differs from the other two updates only in the constant bound as @eidtionname; pcode
            // is bound as @id.
            string sql = ServerDBSql.DraviDex.DealerBranchRightsSql;

            IDataParameter[] parameters ={
                                new SQLiteParameter("@eidtionname",sql),
                                new SQLiteParameter("@loginid",userid),
                                new SQLiteParameter("@id",pcode),
                                new SQLiteParameter("@zt",zt)
                                 ,new SQLiteParameter("@EditionName",EditionName)
                            };

            bool upadd = ExecuteNonQuery(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), ServerDBSql.DraviDex.UpdateRightsSql, parameters);
            return 1;
        }

        /// <summary>
        /// 查询拷贝权限信息表
        /// </summary>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is placed as given between the two fixed fragments, so it must form valid
            // SQL at that position.
            strSql.Append(StringUtil.StringJoin(ServerDBSql.DraviDex.QueryDealerRightsSql, strWhere, ServerDBSql.DraviDex.QueryDealerRightsSql2));
            return ExecuteDataTable(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), strSql.ToString());
        }

        /// <summary>
        /// 删除拷贝权限信息
        /// </summary>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Two statements are appended into one batch: the first is built from the escaped
            // loginid alone, the second from loginid and fromid. Both run, in this order, in the
            // single ExecuteNonQuery call below.
            strSql.Append(StringUtil.StringJoin(ServerDBSql.DraviDex.DeleteCopyRightsByLoginSql, EscapeSql(loginid), ServerDBSql.DraviDex.DeleteCopyRightsByLoginTxt));
            strSql.Append(StringUtil.StringJoin(ServerDBSql.DraviDex.DeleteCopyRightsSql, EscapeSql(loginid), ServerDBSql.DraviDex.DeleteCopyRightsWherepropertyid, EscapeSql(fromid), ServerDBSql.DraviDex.DeleteCopyRightsTxt));

            // Returns what ExecuteNonQuery reports for the whole batch against the resolved client
            // database.
            return ExecuteNonQuery(StringUtil.StringJoin(ServerDBSql.DraviDex.StringSplitSemicolon, ExecuteScalar<string>(DbHelper.MySqlCommDBName, string.Format(ServerDBSql.DraviDex.GetDealerClientDBName, DBName))), strSql.ToString());
        }
    }
}
