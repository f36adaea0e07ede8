/*
 * Supplies user-rights, batch department import and phone-binding data access for a named
 * database; every public method builds a SQL string and runs it through the DbHelperSQL handle
 * chosen by DBName. Caller text placed inside quoted SQL literals goes through EscapeSqlText
 * first. Paged readers fill the ref count argument from one query, then select a ROW_NUMBER window
 * running from page plus an IntConstants value up to page plus pagesize. The import method filters
 * departments, appends names to its ref argument, and then sends one statement built across all
 * matched rows.
 */
using System;
using System.Data;
using System.Data.OleDb;//Table,Datacolumn
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Data.SQLite;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
       

        /// <summary>
        /// 批量导入时，查询单位所属的单位层级
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="fullName"></param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            // strWhere stays empty when etypeid is null or empty, so the department query is then
            // filtered only by del and is_stop_jssh.
            string strWhere = string.Empty;
            string strSql1;
            DataTable dt1;

            int result;
            if (!string.IsNullOrEmpty(etypeid))
            {
                // The separator array's size and character come from IntConstants, and etypeid is
                // split into entries on it.
                char[] separators = new char[IntConstants.GetIndex(115652)];
                separators[IntConstants.GetIndex(115656)] = (char)IntConstants.GetIndex(115660);
                string[] arrField1 = etypeid.Split(separators);
                for (int i = IntConstants.GetIndex(115664); i < arrField1.Length; i += IntConstants.GetIndex(115680))
                {
                    string s = arrField1[i];
                    // Each entry's type id is the text before the first marker character taken
                    // from IntConstants; an entry without that marker makes IndexOf return -1, and
                    // Substring then throws.
                    string typeid = s.Substring(IntConstants.GetIndex(115668), s.IndexOf((char)IntConstants.GetIndex(115672)));
                    // This fixed id adds a prefix match on an IntConstants value rather than on
                    // the id itself, and its clause ends in " or " so the next clause joins onto
                    // it.
                    if (typeid == "1129010710")
                    {
                        strWhere = strWhere + string.Format("e_typeid like '{0}%' or ", IntConstants.GetIndex(115676));
                    }
                    else if (i == 0)
                    {
                        // Only index 0 gets a clause without a leading " or "; later entries are
                        // prefixed with it so the clauses chain into one disjunction.
                        strWhere = strWhere + string.Format("e_typeid like '{0}%'", EscapeSqlText(typeid));
                    }
                    else
                    {
                        strWhere = strWhere + string.Format(" or e_typeid like '{0}%'", EscapeSqlText(typeid));
                    }
                }
            }
            // If the loop visits ids 0001 and 0002 at indexes 0 and 1, the filter becomes " and
            // (e_typeid like '0001%' or e_typeid like '0002%')".
            strSql1 = string.Format("select * from yh_department where del=0 and is_stop_jssh=0 {0}", strWhere == string.Empty ? string.Empty : " and (" + strWhere + ")");
            dt1 = DbHelperSQL.getDataBase(DBName).Query(strSql1).Tables[IntConstants.GetIndex(115684)];
            // result keeps this IntConstants default when no department matches; otherwise it
            // becomes the matched row count.
            result = IntConstants.GetIndex(115688);

            if (dt1.Rows.Count > IntConstants.GetIndex(115692))
            {
                DataTable dtResult = new DataTable();
                string result3 = string.Empty;
                string where2 = string.Empty;
                for (int j = IntConstants.GetIndex(115696); j < dt1.Rows.Count; j += IntConstants.GetIndex(115780))
                {
                    // The escaped eid goes into the SQL, but the raw eid is what gets appended to
                    // fullName.
                    string eidText = EscapeSqlText(dt1.Rows[j]["eid"].ToString());
                    string sql = "select e_typeid,e_fullname from yh_department where e_typeid ='" + eidText + "'";
                    DataTable dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(115700)];
                    // When some department uses this eid as its e_typeid, the eid and a
                    // StringTable separator are added to fullName, and where2 gets a StringTable
                    // suffix; otherwise where2 is the bare eid.
                    if (dt.Rows.Count > IntConstants.GetIndex(115704))
                    {
                        fullName = fullName + dt1.Rows[j]["eid"].ToString() + StringTable.GetString(64);
                        where2 = eidText + StringTable.GetString(29129);
                    }
                    else
                    {
                        where2 = eidText;
                    }
                    // Each pass puts the previous result3 in front and appends new fragments, so
                    // the finished text holds statements for every matched row. The order of the
                    // pieces is set by the IntConstants indexes, so changing those reorders the
                    // SQL.
                    string[] arrfield = new string[IntConstants.GetIndex(115708)];
                    arrfield[IntConstants.GetIndex(115712)] = result3;
                    arrfield[IntConstants.GetIndex(115716)] = "select eid,e_fullname from yh_department  where e_typeid like '";
                    arrfield[IntConstants.GetIndex(115720)] = where2;
                    arrfield[IntConstants.GetIndex(115724)] = StringTable.GetString(13738);
                    arrfield[IntConstants.GetIndex(115728)] = eidText;
                    arrfield[IntConstants.GetIndex(115732)] = " union all select eid,e_fullname from yh_department  where e_parent='";
                    arrfield[IntConstants.GetIndex(115736)] = eidText;
                    arrfield[IntConstants.GetIndex(115740)] = "' and del =0 and is_stop_jssh=0 union all ";
                    arrfield[IntConstants.GetIndex(115744)] = where2;
                    arrfield[IntConstants.GetIndex(115748)] = " union all select eid,e_fullname from yh_department  where eid='";
                    result3 = string.Concat(arrfield);
                    string[] arrfield2 = new string[IntConstants.GetIndex(115752)];
                    arrfield2[IntConstants.GetIndex(115756)] = result3;
                    arrfield2[IntConstants.GetIndex(115760)] = "'";
                    arrfield2[IntConstants.GetIndex(115764)] = where2;
                    arrfield2[IntConstants.GetIndex(115768)] = StringTable.GetString(13738);
                    // The current local time, formatted with a StringTable pattern, is written
                    // into the SQL text.
                    arrfield2[IntConstants.GetIndex(115772)] = DateTime.Now.ToString(StringTable.GetString(21734));
                    arrfield2[IntConstants.GetIndex(115776)] = StringTable.GetString(29924);
                    result3 = string.Concat(arrfield2);
                }
                if (!string.IsNullOrEmpty(fullName))
                {
                    // The length of the removed tail comes from IntConstants. fullName may already
                    // hold caller text, since it is appended to rather than reset.
                    fullName = fullName.Remove(fullName.Length - IntConstants.GetIndex(115784), IntConstants.GetIndex(115788));
                }
                // One ExecuteSql call carries the statements for all rows. If it throws, fullName
                // has already been changed through ref.
                DbHelperSQL.getDataBase(DBName).ExecuteSql(result3);
                result = dt1.Rows.Count;
            }
            return result;
        }

        public override string IsUserPower(string DBName)
        {
            // isnull turns a null column into an empty string, and Convert.ToString also returns
            // an empty string for a null scalar.
            string strsql = @"select isnull(t_f_quanxianliebiao, '') as power_limit_research  from yh_users WHERE eid = '";
            return Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strsql, IntConstants.GetIndex(115792)));
            
        }

        /// <summary>
        /// 权限图表加载
        /// </summary>
        /// <param name="loginid">用户ID</param>
        /// <returns></returns>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns an empty table, not null, when no user has this eid.
            string sql = "select err_limit,OrgIDArr,etypeid,t_f_quanxianliebiao from yh_users WHERE eid ='" + EscapeSqlText(loginid) + "' ";
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(115796)];
        }

        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // Counts users whose state is not 2 or is null.
            string sql = "select count(*) from yh_users where state<>2 or state is null ";
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sql));
            StringBuilder Where = new StringBuilder();
            // isuser adds isuser and expert_type with nulls taken as 0. The window is in rows, so
            // page works as an offset: page 20 with pagesize 10 ends at row 30.
            Where.AppendFormat(@"     select t1.eid as eid,t1.yhmc as yhmc,isnull(t1.isuser,0)+isnull(expert_type,0) as isuser,isnull(t1.isuser,0) as isuser1,is_r as isr,is_baoliu from(SELECT *, ROW_NUMBER() OVER(ORDER by eid) AS rownumber FROM(select * from  yh_users where state<>2 or state is null and err_limit not in(6)) t) t1 where t1.rownumber
 between {0} and {1}  order by eid", page + IntConstants.GetIndex(115800), (page + pagesize));
            return DbHelperSQL.getDataBase(DBName).Query(Where.ToString()).Tables[IntConstants.GetIndex(115804)];
        }

        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {

            string ErrLimit = "";//用户身份

            if (!string.IsNullOrEmpty(VirualName))
            {
                // The user type name is resolved to err_limit through a subquery on
                // yh_saas_xtsz_users_type. An empty name uses 1=1, so no type filter is applied.
                ErrLimit = "err_limit = (select ID from yh_saas_xtsz_users_type where UserTypeName = '" + EscapeSqlText(VirualName) + "')";
            }
            else
            {
                ErrLimit = "1=1";
            }

            // After a StringTable opening fragment, typeid appears twice: once before "|%' " as a
            // like prefix and once as an exact literal. The ErrLimit condition and validate='是'
            // follow.
            string[] arrayCmsTemp = new string[IntConstants.GetIndex(115808)];
            arrayCmsTemp[IntConstants.GetIndex(115812)] = StringTable.GetString(31676);
            arrayCmsTemp[IntConstants.GetIndex(115816)] = EscapeSqlText(typeid);
            arrayCmsTemp[IntConstants.GetIndex(115820)] = "|%' ";
            arrayCmsTemp[IntConstants.GetIndex(115824)] = EscapeSqlText(typeid);
            arrayCmsTemp[IntConstants.GetIndex(115828)] = "' ";
            arrayCmsTemp[IntConstants.GetIndex(115832)] = ErrLimit;
            arrayCmsTemp[IntConstants.GetIndex(115836)] = " and validate='是' ";
            string sqlcount = string.Concat(arrayCmsTemp);
            return DbHelperSQL.getDataBase(DBName).Query(sqlcount).Tables[IntConstants.GetIndex(115840)];

        }

        /// <summary>
        /// 更新手机端绑定设备识别码
        /// 达成不同账号不能使用同一设备登录手机端，避免给用户共享账户的便利
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="guid"></param>
        /// <returns>true 成功 false 失败</returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Looks for valid users already bound to this guid whose applyIds contains loginid
            // followed by a comma at a position after the first character.
            string[] arrfield33 = new string[IntConstants.GetIndex(115844)];
            arrfield33[IntConstants.GetIndex(115848)] = " select eid as checkid from yh_users where Valid=1 and bindingPnoneMode='";
            arrfield33[IntConstants.GetIndex(115852)] = EscapeSqlText(guid);
            arrfield33[IntConstants.GetIndex(115856)] = "' and  charindex('";
            arrfield33[IntConstants.GetIndex(115860)] = EscapeSqlText(loginid);
            arrfield33[IntConstants.GetIndex(115864)] = ",',applyIds)>1";
            string sqlcmd = string.Concat(arrfield33);
            // The returned bool comes from comparing ExecuteSql's result with an IntConstants
            // threshold; both branch values are IntConstants-derived.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlcmd) <= IntConstants.GetIndex(115868))
            {
                return IntConstants.GetIndex(115872) != 0;
            }
            return IntConstants.GetIndex(115876) != 0;

        }

        /// <summary>
        /// 取消绑定识别码
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns>true 成功 false 失败</returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears the binding only for a valid user with this eid; when no row matches, zero
            // rows are affected and the threshold comparison decides the result.
            string sqlcmdF = string.Format(" UPDATE yh_users SET bindingPnoneMode='' WHERE Valid=1 AND eid = '{0}' ", EscapeSqlText(loginid));
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlcmdF) <= IntConstants.GetIndex(115880))
            {
                return IntConstants.GetIndex(115884) != 0;
            }
            return IntConstants.GetIndex(115888) != 0;

        }
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Rows are ordered by eid and windowed from page plus an IntConstants value to page
            // plus pagesize.
            string where = string.Format("select * from(select ROW_NUMBER() OVER(order by eid) AS rowid, * from yh_jssz_wltjsz ) as t where rowid between {0} and {1}", (page + IntConstants.GetIndex(115892)), (page + pagesize));
            string sql = string.Format("select * from yh_jssz_wltjsz  order by sortid desc", new object[IntConstants.GetIndex(115896)]);
            // count is set from GetSingle on the full, sortid-ordered select of the group table.
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sql));
            return DbHelperSQL.getDataBase(DBName).Query(where).Tables[IntConstants.GetIndex(115900)];

        }

        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted unescaped into both queries, so callers must pass an empty
            // string or a complete clause that starts with its own where keyword.
            string sqlcount = "select count(*) from yh_jssz_wltjsz " + strWhere;
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlcount));
            StringBuilder Where = new StringBuilder();
            // Groups with a null or empty UserType show '其它'; otherwise top 1 picks one matching
            // type name.
            Where.Append(string.Format(@"select * from (select ROW_NUMBER() OVER(order by sortid desc) AS rowid, *,case isnull(UserType,'') when '' then '其它' else (select top 1 UserTypeName from yh_saas_xtsz_users_type where yh_saas_xtsz_users_type.ID=yh_jssz_wltjsz.UserType ) end UserTypeName from yh_jssz_wltjsz " + strWhere + " ) t where rowid between {0} and {1}  ", page + IntConstants.GetIndex(115904), (page + pagesize)));
            return DbHelperSQL.getDataBase(DBName).Query(Where.ToString()).Tables[IntConstants.GetIndex(115908)];
        }

        /// <summary>
        /// 检测数据库中是否存在用户组名称
        /// </summary>
        /// <param name="limitCode">用户组代码</param>
        /// <param name="limitName">用户组名称</param>
        /// <returns></returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // A match on either the group code or the group name counts. The result is true when
            // the GetSingle value converts to an int above an IntConstants threshold.
            string sql = string.Format("select * from yh_jssz_wltjsz where group_code='{0}' or group_name='{1}'", EscapeSqlText(limitCode), EscapeSqlText(limitName));
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sql)) > IntConstants.GetIndex(115912);
        }

        private static string EscapeSqlText(string value)
        {
            // Only single quotes are doubled: O'Neil becomes O''Neil. A null value is passed
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
