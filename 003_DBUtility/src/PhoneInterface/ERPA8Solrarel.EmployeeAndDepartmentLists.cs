/*
 * Builds SQL text from stored fragments and runs it against the named database to list employees,
 * sub-departments and STypes under a parent department. GetEmployeeList and GetSTypeList share one
 * pattern: three lookups set string flags to "1" or "0" (boss, mobile-disabled, manager), a
 * department filter is built with the parent ID quoted by SqlValue, and the flags choose one of
 * two base queries. Each query opens its own read connection from DBHelper.CreateDBReadConnection.
 * The two list methods therefore run four queries per call, and GetDepartmentList runs one.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;

    /// <summary>
    /// A8top90系统接口
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 获得下部门员工列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">当前用户code</param>
        /// <param name="parid">部门ID</param>
        /// <returns>员工列表</returns>
        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            //部门老总
            string isBossFlag = string.Empty;

            //是否禁用移动端权限
            string isDisable = string.Empty;

            //是否经理级
            string isManager = string.Empty;

            // Only the first row's DJ field is checked. If the result is null or has no rows,
            // isBossFlag stays empty, which later counts the same as "0".
            string strSql = LogIDClassSql.SelLogHumidSql;
            DataTable dt = AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
            if (dt != null)
            {
                if (dt.Rows.Count > ConstInfo.Zero)
                {
                    if (Convert.ToString(dt.Rows[ConstInfo.Zero][ConstInfo.TableFieldDJ]) == ConstInfo.TableFieldDJ_BM)
                    {
                        //是部门老总
                        isBossFlag = ConstInfo.OneStr;
                    }
                    else
                    {
                        //不是部门老总
                        isBossFlag = ConstInfo.ZeroStr;
                    }
                }
            }

            //获得是否禁用移动端权限
            strSql = string.Format(LogIDClassSql.SelHumanDisable, SqlValue(loginid), ConstInfo.TableNameBArchive);

            // Any returned row marks the user as disabled, and the row contents are not read. A
            // null or empty result counts as enabled.
            dt = AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
            if ((dt != null) && (dt.Rows.Count > ConstInfo.Zero))
            {
                //禁用标记为1
                isDisable = ConstInfo.OneStr;
            }
            else
            {
                //启用标记不为1
                isDisable = ConstInfo.ZeroStr;
            }

            //获得是否经理级别判断
            strSql = string.Format(LogIDClassSql.SelHuman, SqlValue(loginid), ConstInfo.TableNameBJob);

            // Manager level means the first row's grade field equals "1". With no rows, isManager
            // stays empty and the restricted query below cannot be chosen.
            dt = AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
            if (dt != null)
            {
                if (dt.Rows.Count > ConstInfo.Zero)
                {
                    if (Convert.ToString(dt.Rows[ConstInfo.Zero][ConstInfo.TableFieldGrade]) == ConstInfo.OneStr)
                    {
                        //经理级
                        isManager = ConstInfo.OneStr;
                    }
                    else
                    {
                        //非经理级
                        isManager = ConstInfo.ZeroStr;
                    }
                }
            }

            string strWhere = ConstInfo.Space;
            string strSql1 = string.Empty;

            // The filter starts from a space and places the parent ID, quoted by SqlValue, in two
            // spots in the fragment sequence.
            string[] strArry = { strWhere, LogIDClassSql.SelDeptListSon, ConstInfo.TableField_Deptid, ConstInfo.Space, ConstInfo.Greater, ConstInfo.Space, ConstInfo.IN1, ConstInfo.TableNameBDept, ConstInfo.Where2, ConstInfo.TableField_Deptid, ConstInfo.EqualPar, SqlValue(parid), ConstInfo.Comma, ConstInfo.TableField_Deptid, ConstInfo.EqualPar, SqlValue(parid), ConstInfo.Big };
            strWhere = StringHelp.AppendStr(strArry);
            // For the root parent ID the built filter is discarded and replaced by a single space,
            // so the base query runs with no department restriction.
            if (Comparison.IsEquals(parid, ConstInfo.RootPID))
            {
                strWhere = ConstInfo.Space;
            }

            // All three must hold: boss "1", manager "1" and disabled not "1". Example: a boss who
            // is a manager but has a row in the disable lookup gets the batch query instead.
            if (Comparison.IsEquals(isBossFlag, ConstInfo.OneStr) && string.Equals(isManager, ConstInfo.OneStr) && !Comparison.IsEquals(isDisable, ConstInfo.OneStr))
            {
                // The quoted login ID goes after the department filter, and the fragment list ends
                // with CloseParentheses.
                string[] condArry = { LogIDClassSql.SelEmployeeOwn, strWhere, LogIDClassSql.AndLoginID, SqlValue(loginid), ConstInfo.CloseParentheses };
                strSql1 = StringHelp.AppendStr(condArry);
            }
            else
            {
                strSql1 = LogIDClassSql.SelEmployeeBatch + strWhere;
            }

            // Whatever ExecuteDataTable returns for the chosen query is passed to the caller
            // unchanged.
            return AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql1);
        }

        /// <summary>
        /// 获得下级部门列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">当前用户loginid</param>
        /// <param name="Parid">部门ID</param>
        /// <returns>下级部门列表表</returns>
        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // The parent ID appears twice, each time quoted by SqlValue. The loginid parameter is
            // accepted but not used in this query.
            string[] cStrArry = { LogIDClassSql.SelDeptSecond, ConstInfo.TableField_Deptid, ConstInfo.ConIN, ConstInfo.CommI, SqlValue(Parid), ConstInfo.Comma, ConstInfo.TableField_Deptid, ConstInfo.EqualPar, SqlValue(Parid), LogIDClassSql.SelDeptSecondThird };
            string strSql = StringHelp.AppendStr(cStrArry);
            return AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
        }

        /// <summary>
        /// 获得下部门员工列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">当前用户code</param>
        /// <param name="parid">部门ID</param>
        /// <returns>员工列表</returns>
        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            //部门老总
            string isBossFlag = string.Empty;

            //是否禁用移动端权限
            string isDisable = string.Empty;

            //是否经理级
            string isManager = string.Empty;

            // The boss lookup is the same as in GetEmployeeList. This method differs only in the
            // disable query, its table, the filter fragments and the two base queries.
            string strSql = LogIDClassSql.SelLogHumidSql;
            DataTable dt = AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
            if (dt != null)
            {
                if (dt.Rows.Count > ConstInfo.Zero)
                {
                    if (Convert.ToString(dt.Rows[ConstInfo.Zero][ConstInfo.TableFieldDJ]) == ConstInfo.TableFieldDJ_BM)
                    {
                        //是部门老总
                        isBossFlag = ConstInfo.OneStr;
                    }
                    else
                    {
                        //不是部门老总
                        isBossFlag = ConstInfo.ZeroStr;
                    }
                }
            }

            //获得是否禁用移动端权限
            strSql = string.Format(LogIDClassSql.SelHumanSTypeDisable, SqlValue(loginid), ConstInfo.TableNameBSArchive);

            // Unlike GetEmployeeList, the disable check here uses the SType disable query and the
            // SType archive table. Any row still marks the user as disabled.
            dt = AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
            if ((dt != null) && (dt.Rows.Count > ConstInfo.Zero))
            {
                //禁用标记为1
                isDisable = ConstInfo.OneStr;
            }
            else
            {
                //启用标记不为1
                isDisable = ConstInfo.ZeroStr;
            }

            //获得是否经理级别判断
            strSql = string.Format(LogIDClassSql.SelHuman, SqlValue(loginid), ConstInfo.TableNameBJob);

            // The manager check reuses the same query and job table as GetEmployeeList, so both
            // methods judge manager level the same way.
            dt = AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql);
            if (dt != null)
            {
                if (dt.Rows.Count > ConstInfo.Zero)
                {
                    if (Convert.ToString(dt.Rows[ConstInfo.Zero][ConstInfo.TableFieldGrade]) == ConstInfo.OneStr)
                    {
                        //经理级
                        isManager = ConstInfo.OneStr;
                    }
                    else
                    {
                        //非经理级
                        isManager = ConstInfo.ZeroStr;
                    }
                }
            }

            string strWhere = ConstInfo.Space;
            string strSql1 = string.Empty;

            // The SType filter wraps the parent ID, inserted twice, between its own start, or and
            // end fragments.
            string[] strArry = { strWhere, LogIDClassSql.SelSTypeListSon, SqlValue(parid), LogIDClassSql.SelSTypeListOr, SqlValue(parid), LogIDClassSql.SelSTypeListEnd };
            strWhere = StringHelp.AppendStr(strArry);
            // The root parent ID again removes the filter entirely, leaving a single space.
            if (Comparison.IsEquals(parid, ConstInfo.RootPID))
            {
                strWhere = ConstInfo.Space;
            }

            // This is the same three-flag test as GetEmployeeList. It selects SelEmployeeOwns with
            // the login ID appended, or SelEmployeeBatchs with only the filter.
            if (Comparison.IsEquals(isBossFlag, ConstInfo.OneStr) && string.Equals(isManager, ConstInfo.OneStr) && !Comparison.IsEquals(isDisable, ConstInfo.OneStr))
            {
                string[] condArry = { LogIDClassSql.SelEmployeeOwns, strWhere, LogIDClassSql.AndLoginID, SqlValue(loginid), ConstInfo.CloseParentheses };
                strSql1 = StringHelp.AppendStr(condArry);
            }
            else
            {
                strSql1 = LogIDClassSql.SelEmployeeBatchs + strWhere;
            }

            // The chosen SQL runs on a fresh read connection, and its result is returned as is.
            return AccessDataBase.ExecuteDataTable(DBHelper.CreateDBReadConnection(DBName), strSql1);
        }
    }
}
