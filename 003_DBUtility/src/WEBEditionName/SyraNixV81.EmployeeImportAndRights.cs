/*
 * Runs the employee import and the user, group and rights queries against the database named by
 * DBName. Each method builds its SQL text from resource templates or inline strings and passes
 * caller values through EscapeSqlLiteral. It then runs the text on a DbHelperSQLP obtained from
 * CreateForLook(DBName) for that call. The methods hold no shared state, so they can be called in
 * any order. Counts for paged lists come from a separate scalar query run before the page query.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 批量导入员工
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            // Collects one filter fragment per '|'-separated entry of etypeid; when etypeid is
            // null or empty the fragment stays empty and the template at 37 receives nothing.
            string DEIDposit = string.Empty;
            if (!string.IsNullOrEmpty(etypeid))
            {
                string[] arrID = etypeid.Split('|');
                for (int i = 0; i < arrID.Length; i++)
                {
                    // Keeps the text before the first separator character of each entry; an entry
                    // without that character makes IndexOf return -1 and Substring throws
                    // ArgumentOutOfRangeException.
                    string ID = arrID[i].Substring(0, arrID[i].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(57980)));
                    if (ID == "stk_fixasset")
                    {
                        // The "stk_fixasset" entry adds a fragment built from a fixed constant
                        // instead of the entry's own ID.
                        DEIDposit = DEIDposit + string.Format(DataAccessHelpers.ResourceStrings.GetString(28267), (object)DataAccessHelpers.IntConstants.GetIndex(57984));
                    }
                    else if (i == 0)
                    {
                        // Only the first entry uses this template; every later entry uses the one
                        // below, so the fragment's shape depends on position.
                        DEIDposit = DEIDposit + string.Format(DataAccessHelpers.ResourceStrings.GetString(28302), EscapeSqlLiteral(ID));
                    }
                    else
                    {
                        DEIDposit = DEIDposit + string.Format(DataAccessHelpers.ResourceStrings.GetString(28385), EscapeSqlLiteral(ID));
                    }
                }
            }

            // The combined fragment is placed into the source query, whose rows drive the import
            // loop.
            string strSQL = string.Format(DataAccessHelpers.ResourceStrings.GetString(655415), DEIDposit);
            DataTable dap = DbHelperSQLP.CreateForLook(DBName).GetDataTable(strSQL);
            int result = 0;
            if (dap.Rows.Count > 0)
            {
                strSQL = string.Empty;
                string strName = string.Empty;
                for (int i = 0; i < dap.Rows.Count; i++)
                {
                    // For each source row, a lookup query is built from that row's value and run;
                    // finding any row marks the value as already present.
                    string SQLdirectory = string.Concat(DataAccessHelpers.ResourceStrings.GetString(28980), EscapeSqlLiteral(dap.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29095)].ToString()), DataAccessHelpers.ResourceStrings.GetString(75));
                    if (DbHelperSQLP.CreateForLook(DBName).GetDataTable(SQLdirectory).Tables[0].Rows.Count > 0)
                    {
                        // An existing value has the row's name appended to fullName together with
                        // a trailing piece, and strName gets a suffix so the inserted value
                        // differs from the existing one.
                        fullName = string.Concat(fullName, dap.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29112)].ToString(), DataAccessHelpers.ResourceStrings.GetString(64));
                        strName = dap.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29095)].ToString() + DataAccessHelpers.ResourceStrings.GetString(29129);
                    }
                    else
                    {
                        strName = dap.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29095)].ToString();
                    }

                    // Both inserts for a row are appended onto strSQL, so all rows build one batch
                    // executed once after the loop.
                    string[] strTableInser = new string[]{strSQL,
                    DataAccessHelpers.ResourceStrings.GetString(29134), EscapeSqlLiteral(strName),
                    DataAccessHelpers.ResourceStrings.GetString(13738), EscapeSqlLiteral(dap.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29112)].ToString()),
                    DataAccessHelpers.ResourceStrings.GetString(29360), EscapeSqlLiteral(dap.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29375)].ToString()),
                    DataAccessHelpers.ResourceStrings.GetString(29390), EscapeSqlLiteral(strName),
                    DataAccessHelpers.ResourceStrings.GetString(29602)};
                    strSQL = string.Concat(strTableInser);

                    string[] strLoginInser = new string[]{strSQL,
                    DataAccessHelpers.ResourceStrings.GetString(655921), EscapeSqlLiteral(strName),
                    DataAccessHelpers.ResourceStrings.GetString(13738), DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734)),
                    DataAccessHelpers.ResourceStrings.GetString(29924)};
                    strSQL = string.Concat(strLoginInser);
                }
                // Drops the last character, the trailing piece left after the final appended name;
                // fullName stays empty when no value was found.
                if (!string.IsNullOrEmpty(fullName))
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                DbHelperSQLP.CreateForLook(DBName).ExecuteNonQuery(strSQL);
                // Returns the number of source rows read, not the rows the batch affected; 0 when
                // the source query returns nothing.
                result = dap.Rows.Count;
            }
            return result;
        }

        /// <summary>
        /// 是否存在权限
        /// </summary>
        /// <param name="DBName"></param>
        public override string IsUserPower(string DBName)
        {
            string itemsql = "select MAX(CTITEMID) from csta_parameter";
            // Convert.ToString yields an empty string when the scalar is null or DBNull, for
            // example when csta_parameter has no rows.
            return Convert.ToString(DbHelperSQLP.CreateForLook(DBName).GetSingle(itemsql));
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            string strSql = "select limitID from stk_UserLoginName where loginID='" + EscapeSqlLiteral(loginid) + "'";
            return DbHelperSQLP.CreateForLook(DBName).GetDataTable(strSql);
        }


        /// <summary>
        /// 获取权限列表
        /// </summary>
        public override DataTable GetRALMEVELUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // The total is counted over the whole table, independent of page and pagesize.
            string strSql = "select count(*) from stk_UsersAA";
            count = Convert.ToInt32(DbHelperSQLP.CreateForLook(DBName).GetSingle(strSql));
            string viewStr = string.Format(DataAccessHelpers.ResourceStrings.GetString(656385), pagesize, page, DataAccessHelpers.ResourceStrings.GetString(657799));
            return DbHelperSQLP.CreateForLook(DBName).GetDataTable(viewStr);
        }

        /// <summary>
        /// 获取禁用、正常的职员
        /// </summary>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string ConditionSQL = "";
            // A non-empty VirualName matches any VirtualName containing it, while an empty one
            // matches only rows whose VirtualName is exactly the empty string, not all rows.
            if (!string.IsNullOrEmpty(VirualName))
            {
                ConditionSQL = " and VirtualName like '%" + EscapeSqlLiteral(VirualName) + "%'";
            }
            else
            {
                ConditionSQL = " and VirtualName=''";
            }
            // typeid is inserted into the query at two places.
            string[] strSelect = new string[]{DataAccessHelpers.ResourceStrings.GetString(31676), EscapeSqlLiteral(typeid),
            DataAccessHelpers.ResourceStrings.GetString(31830), EscapeSqlLiteral(typeid),
            DataAccessHelpers.ResourceStrings.GetString(32050), ConditionSQL,
            DataAccessHelpers.ResourceStrings.GetString(657848)};
            string ws_sql = string.Concat(strSelect);
            return DbHelperSQLP.CreateForLook(DBName).GetDataTable(ws_sql);
        }

        /// <summary>
        /// 更新员工信息的二步验证
        /// </summary>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            string[] strSql = new string[]{DataAccessHelpers.ResourceStrings.GetString(32235), EscapeSqlLiteral(guid),
            DataAccessHelpers.ResourceStrings.GetString(32431), EscapeSqlLiteral(loginid),
            DataAccessHelpers.ResourceStrings.GetString(75)};
            // Returns true when at least one row was updated, false when the login matched
            // nothing.
            if (DbHelperSQLP.CreateForLook(DBName).ExecuteNonQuery(string.Concat(strSql)) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // loginid is compared against ETypeID, and only rows with CountryRegionCode=0 are
            // cleared.
            string strSql = "update stk_employee set bindingPnoneMode=0 where ETypeID='" + EscapeSqlLiteral(loginid) + "' and CountryRegionCode=0 ";
            if (DbHelperSQLP.CreateForLook(DBName).ExecuteNonQuery(strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取组权限
        /// </summary>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            string viewStr = string.Format(DataAccessHelpers.ResourceStrings.GetString(657883), pagesize, page);
            // The count template is formatted with no arguments, so it takes none of the paging
            // values.
            string strSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(33401), new object[0]);
            count = Convert.ToInt32(DbHelperSQLP.CreateForLook(DBName).GetSingle(strSql));
            return DbHelperSQLP.CreateForLook(DBName).GetDataTable(viewStr);
        }

        /// <summary>
        /// 读取权限设置具体
        /// </summary>
        public override DataTable GetRALMEVELRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended verbatim after "where 1=1", so it must be empty or begin with a
            // connector such as " and"; the same clause also filters the page query below.
            string strSql = "select count(*) from stk_UsersLimit where 1=1 " + strWhere;
            count = Convert.ToInt32(DbHelperSQLP.CreateForLook(DBName).GetSingle(strSql));
            StringBuilder ws_sql = new StringBuilder();
            ws_sql.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(658829), strWhere, pagesize, page));
            return DbHelperSQLP.CreateForLook(DBName).GetDataTable(ws_sql.ToString());
        }

        /// <summary>
        /// 根据组编号、名称判断是否存在
        /// </summary>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // A group counts as found when either the code or the name matches.
            string strSql = string.Format("select c.limitID from csta_limit as c where c.limitCode='{0}' OR c.limitName='{1}'", EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName));
            // GetSingle gives the limitID of the first matching row, so the check is whether that
            // ID is above zero; with no match the scalar is null and Convert.ToInt32 returns 0,
            // giving false.
            int count = Convert.ToInt32(DbHelperSQLP.CreateForLook(DBName).GetSingle(strSql));
            return count > 0 ? true : false;
        }
    }
}
