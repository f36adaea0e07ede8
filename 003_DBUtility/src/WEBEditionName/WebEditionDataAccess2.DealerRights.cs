/*
 * Persists and copies dealer and branch rights for one web edition, and returns paged notice
 * lists. Bank and branch rights go through one shared stored procedure, with the procedure-name
 * string passed as a parameter. Copy, delete and limit methods join fixed fragments from
 * StringTable with SqlText-wrapped caller values into one SQL batch and run it on the database
 * resolved from DBName. Several list methods return an empty DataTable without touching the
 * database.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 修改银行操作权限【版本名称，银行id，操作功能状态，用户id，dbname】
        /// </summary>
        /// <param name="DBName">数据库</param>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // This value is sent to the shared procedure as an ordinary parameter, so the same
            // procedure serves both this method and UpdateBranchRights.
            string strProName = StringTable.GetString(7942);
            // The array length and every slot index come from IntConstants, so the five
            // assignments below must land on distinct slots within that length or Create's results
            // overwrite each other.
            IDataParameter[] parameter = new IDataParameter[IntConstants.GetIndex(80904)];
            parameter[IntConstants.GetIndex(80908)] = ParameterFactory.Create(StringTable.GetString(39971), strProName);
            parameter[IntConstants.GetIndex(80912)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
            parameter[IntConstants.GetIndex(80916)] = ParameterFactory.Create(StringTable.GetString(40009), atypeid);
            parameter[IntConstants.GetIndex(80920)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
            parameter[IntConstants.GetIndex(80924)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The boolean records whether NonQuery reported a nonzero count, but nothing after
            // this line reads it.
            Boolean blDeviceNo = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), parameter) != 0;
            // The returned number comes from the constant table, not from the procedure's
            // affected-row count, so callers get the same value whatever the update did.
            return IntConstants.GetIndex(80928);
        }

        /// <summary>
        /// 设置支行操作权限[版本名,支行id,操作功能状态,用户id, dbname]
        /// </summary>
        /// <param name="DBName">数据库</param>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Apart from this string, the user id, the branch code and the slot constants, the
            // call matches UpdateBankRights, with the same parameter names and the same executed
            // procedure.
            string strProName = StringTable.GetString(52761);
            IDataParameter[] parameter = new IDataParameter[IntConstants.GetIndex(80932)];
            parameter[IntConstants.GetIndex(80936)] = ParameterFactory.Create(StringTable.GetString(39971), strProName);
            parameter[IntConstants.GetIndex(80940)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
            parameter[IntConstants.GetIndex(80944)] = ParameterFactory.Create(StringTable.GetString(40009), pcode);
            parameter[IntConstants.GetIndex(80948)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
            parameter[IntConstants.GetIndex(80952)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            Boolean blDeviceNo = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), parameter) != 0;
            return IntConstants.GetIndex(80956);
        }

        /// <summary>
        /// 获取代理商权限列表，此版本返回空表
        /// </summary>
        /// <param name="DBName">数据库</param>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            // Callers that enumerate rows get zero rows and zero columns, not null.
            return new DataTable();
        }

        /// <summary>
        /// 删除待复制的权限【LoginId，fromid，DBName】
        /// </summary>
        /// <param name="DBName">数据库</param>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The first statement is keyed only by loginid. The second one below adds fromid, so
            // both run in the same ExecuteSql call as one batch.
            strSql.Append(string.Concat(StringTable.GetString(320555), SqlText(loginid), StringTable.GetString(16124)));
            string[] parts = new string[IntConstants.GetIndex(80960)];
            parts[IntConstants.GetIndex(80964)] = StringTable.GetString(320664);
            parts[IntConstants.GetIndex(80968)] = SqlText(loginid);
            parts[IntConstants.GetIndex(80972)] = StringTable.GetString(320960);
            parts[IntConstants.GetIndex(80976)] = SqlText(fromid);
            parts[IntConstants.GetIndex(80980)] = StringTable.GetString(75);
            strSql.Append(string.Concat(parts));
            // The result is whatever ExecuteSql returns for the whole batch.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 复制基本权限【LoginId，fromid，DBName】
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The parts form three repeating groups after four leading loginid slots. Each group
            // holds a fragment, the loginid, the 321729 fragment, a timestamp, another fragment
            // and the fromid. Changing one group means keeping the slot order of the others
            // intact.
            string[] parts = new string[IntConstants.GetIndex(80984)];
            parts[IntConstants.GetIndex(80988)] = StringTable.GetString(321240);
            parts[IntConstants.GetIndex(80992)] = SqlText(loginid);
            parts[IntConstants.GetIndex(80996)] = StringTable.GetString(321343);
            parts[IntConstants.GetIndex(81000)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81004)] = StringTable.GetString(321452);
            parts[IntConstants.GetIndex(81008)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81012)] = StringTable.GetString(321561);
            parts[IntConstants.GetIndex(81016)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81020)] = StringTable.GetString(321729);
            // Each group formats DateTime.Now on its own, so when the clock ticks between calls
            // the three timestamps in one batch can differ.
            parts[IntConstants.GetIndex(81024)] = DateTime.Now.ToString(StringTable.GetString(21734));
            parts[IntConstants.GetIndex(81028)] = StringTable.GetString(321766);
            parts[IntConstants.GetIndex(81032)] = SqlText(fromid);
            parts[IntConstants.GetIndex(81036)] = StringTable.GetString(321857);
            parts[IntConstants.GetIndex(81040)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81044)] = StringTable.GetString(321729);
            parts[IntConstants.GetIndex(81048)] = DateTime.Now.ToString(StringTable.GetString(21734));
            parts[IntConstants.GetIndex(81052)] = StringTable.GetString(322025);
            parts[IntConstants.GetIndex(81056)] = SqlText(fromid);
            parts[IntConstants.GetIndex(81060)] = StringTable.GetString(322116);
            parts[IntConstants.GetIndex(81064)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81068)] = StringTable.GetString(321729);
            parts[IntConstants.GetIndex(81072)] = DateTime.Now.ToString(StringTable.GetString(21734));
            parts[IntConstants.GetIndex(81076)] = StringTable.GetString(322284);
            parts[IntConstants.GetIndex(81080)] = SqlText(fromid);
            parts[IntConstants.GetIndex(81084)] = StringTable.GetString(16124);
            // All parts are joined with no separator, so each fragment must carry its own spacing
            // and statement breaks.
            strSql.Append(string.Concat(parts));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 复制代理商调价权限sql【LoginId，fromid，DBName】
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The loginid appears twice and the fromid once, in that order, in the single
            // statement handed to ExecuteSql.
            string[] parts = new string[IntConstants.GetIndex(81088)];
            parts[IntConstants.GetIndex(81092)] = StringTable.GetString(322375);
            parts[IntConstants.GetIndex(81096)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81100)] = StringTable.GetString(322484);
            parts[IntConstants.GetIndex(81104)] = SqlText(loginid);
            parts[IntConstants.GetIndex(81108)] = StringTable.GetString(56346);
            parts[IntConstants.GetIndex(81112)] = SqlText(fromid);
            parts[IntConstants.GetIndex(81116)] = StringTable.GetString(16124);
            strSql.Append(string.Concat(parts));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 保存代理商限额设置【代理商编号，限额类型，限额值,DBName】
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The values go in as limitvalue, then userid, then limittype. Swapping two arguments
            // at the call site still yields valid SQL, only with the wrong values.
            string[] parts = new string[IntConstants.GetIndex(81120)];
            parts[IntConstants.GetIndex(81124)] = StringTable.GetString(322640);
            parts[IntConstants.GetIndex(81128)] = SqlText(limitvalue);
            parts[IntConstants.GetIndex(81132)] = StringTable.GetString(37287);
            parts[IntConstants.GetIndex(81136)] = SqlText(userid);
            parts[IntConstants.GetIndex(81140)] = StringTable.GetString(37322);
            parts[IntConstants.GetIndex(81144)] = SqlText(limittype);
            parts[IntConstants.GetIndex(81148)] = StringTable.GetString(16124);
            strSql.Append(string.Concat(parts));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 获取代理商上级终端类型列表，此版本返回空表
        /// </summary>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            // Same empty-table behaviour as GetCopyDealerRightsList.
            return new DataTable();
        }

        /// <summary>
        /// 获取代理商上级商户类型列表，此版本返回空表
        /// </summary>
        public override DataTable GetDealerSerTree(string DBName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 获取公告列表【page，pagesize，count，begindate, enddate, title，DBName】
        /// </summary>
        /// <param name="DBName">数据库</param>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            // Filters are chosen as follows: begin date only, end date only, both (a range), or,
            // with no dates and no title, a fixed fragment from 45231. A title filter is appended
            // after whichever date filter applies.
            StringBuilder strWhere = new StringBuilder();

            // The begin-only and end-only branches use the same 323481 fragment and differ only in
            // which date is inserted.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Concat(StringTable.GetString(323481), SqlText(begindate), StringTable.GetString(75)));
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Concat(StringTable.GetString(323481), SqlText(enddate), StringTable.GetString(75)));
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                string[] parts = new string[IntConstants.GetIndex(81152)];
                parts[IntConstants.GetIndex(81156)] = StringTable.GetString(323564);
                parts[IntConstants.GetIndex(81160)] = SqlText(begindate);
                parts[IntConstants.GetIndex(81164)] = StringTable.GetString(323663);
                parts[IntConstants.GetIndex(81168)] = SqlText(enddate);
                parts[IntConstants.GetIndex(81172)] = StringTable.GetString(75);
                strWhere.Append(string.Concat(parts));
            }
            else if (string.IsNullOrEmpty(title))
            {
                strWhere.Append(StringTable.GetString(45231));
            }
            if (!string.IsNullOrEmpty(title))
            {
                strWhere.Append(string.Concat(StringTable.GetString(323678), SqlText(title), StringTable.GetString(323727)));
            }
            StringBuilder strCount = new StringBuilder();
            // strWhere is formatted into the count template, so both the count and the page query
            // below use identical filter text.
            strCount.Append(string.Format(StringTable.GetString(323732), strWhere));

            // The cast unboxes the scalar, so a null result or one that is not a boxed int throws
            // instead of setting count.
            count = (int)DbHelperSQL.getDataBase(DBName).GetSingle(strCount.ToString());

            StringBuilder strSql = new StringBuilder();
            // In string.Format, pagesize fills placeholder 0, page fills 1 and the filter fills 2.
            // For example, page 3 with pagesize 20 puts 20 at {0} and 3 at {1}.
            strSql.Append(string.Format(StringTable.GetString(323839), pagesize, page, strWhere));

            // Only the result table at the index from IntConstants is returned, and count has
            // already been written through the ref parameter before this query runs.
            return DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(81176)];
        }
    }
}
