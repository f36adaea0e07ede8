/*
 * Data-access methods for the web edition. Each builds SQL text from a template in BLL or a
 * constant, fills it with escaped inputs, and opens a connection for the named database through
 * DbConn.OpenWebConn. Write methods run the text through DbHelperSQL.GetSingle and turn the scalar
 * result into a bool (greater than zero) or an int. Query methods return the first table from
 * DbHelperSQL.Query. The areas covered are promotion types, promotion gifts, punch-list export and
 * dealer client login settings.
 */
using System;
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Fills the template with the quantity and bill id and reports success when the returned
        /// scalar converts to a number above zero; a null scalar converts to 0 and gives false.
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            string sql = string.Format(BLL.dbo_CRM_PROMPTType_ServerSetPtypeqty, pqty, billNumberID);
            return Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql)) > 0;
        }

        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // The field name goes into the SQL as a column identifier rather than an escaped
            // value, so it must pass IsColumnName; otherwise the method returns false before any
            // query runs.
            if (!IsColumnName(fieldName))
            {
                return false;
            }
            string sql = string.Format(BLL.dbo_CRM_PROMPTType_ServerSetPromoptype_List, EscapeSql(typeid), fieldName, EscapeSql(fieldValue));
            // A second update is added to the same batch only when a second value is given. If the
            // second column name is rejected, nothing is executed at all, not even the first
            // update.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                if (!IsColumnName(fieldName2))
                {
                    return false;
                }
                sql += string.Format(BLL.dbo_CRM_PROMPTType_ServerSetPromoptype_List, EscapeSql(typeid), fieldName2, EscapeSql(fieldValue2));
            }
            return Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql)) > 0;
        }

        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            bool bol_one = this.GetPmModePriceType_ID(billnumberId, DBName);
            bool bol_two = this.GetPmModeInstoreypflag(billnumberId, DBName);
            bool bol_three = this.GetPmModeCoupons(billnumberId, DBName);
            bool bol_four = this.GetPmModeDepositflag(billnumberId, DBName);

            string DBDate = check;
            // The check string is a '#'-separated list, and its segment count is stored as well:
            // "a#b#c" gives 3, and an empty string still gives 1 because Split returns one empty
            // element.
            string[] dSplit = DBDate.Split(new[] { '#' });
            string sql = BLL.dbo_CRM_PROMPTGive_BE_ServerAddSavePromoGive;
            object[] isql = new object[15];
            isql[0] = EscapeSql(billnumberId);
            isql[1] = EscapeSql(billNid); //B_NId
            isql[2] = EscapeSql(txtbfullname); // 粘贴内容
            isql[3] = EscapeSql(loginid);  //登录工号
            // The timestamp uses the current culture's format, with DATE_OLD_SEPARATOR replaced by
            // DATE_NEW_SEPARATOR to match what the template expects.
            isql[4] = DateTime.Now.ToString().Replace(DATE_OLD_SEPARATOR, DATE_NEW_SEPARATOR);
            isql[5] = EscapeSql(pmStartDate);
            isql[6] = EscapeSql(pmEndDate);
            isql[7] = dSplit.Length;
            isql[8] = EscapeSql(check);
            isql[9] = EscapeSql(strdatename);
            isql[10] = EscapeSql(enddatename);
            isql[11] = Get_PrivilegeCode(billnumberId, DBName).ToString();
            isql[12] = EscapeSql(rsRemark);
            isql[13] = DateTime.Now;
            isql[14] = DBName;

            // The 15 positional values fill placeholders {0} to {14} of the template, so their
            // order must match it exactly.
            string sql2 = string.Format(sql, isql);

            return Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql2)) > 0;
        }

        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            string sql = string.Format(BLL.BILLLUM_WEB_SERVER_SPECIAL_QUERY, billnumberId);
            int count = Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql));

            bool bol_one = this.GetPmModePriceType_ID(billnumberId, DBName);
            bool bol_two = this.GetPmModeInstoreypflag(billnumberId, DBName);
            bool bol_three = this.GetPmModeCoupons(billnumberId, DBName);
            bool bol_four = this.GetPmModeDepositflag(billnumberId, DBName);

            string DBDate = check;
            // The '#' segment count is derived the same way as in AddSavePromoGive.
            string[] dSplit = DBDate.Split(new[] { '#' });
            string sql2 = BLL.dbo_CRM_PROMPTGive_ServerEditSavePromoGive;
            object[] isql2 = new object[10];
            isql2[0] = EscapeSql(txtbfullname);
            isql2[1] = EscapeSql(check);
            isql2[2] = dSplit.Length;
            isql2[3] = EscapeSql(pmStartDate);
            isql2[4] = EscapeSql(pmEndDate);
            isql2[5] = EscapeSql(strdatename);
            isql2[6] = EscapeSql(enddatename);
            isql2[7] = EscapeSql(rsRemark);
            isql2[8] = Get_PrivilegeCode(billnumberId, DBName).ToString();
            isql2[9] = EscapeSql(billnumberId);
            // Ten values fill {0} to {9}, with the bill number id last.
            string sql1 = string.Format(sql2, isql2);

            return Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql1)) > 0;
        }

        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            // With no start date, the current time is used, and only its year-month ("yyyy-MM") is
            // passed to GETdAY. Convert.ToDateTime throws if the given start date cannot be
            // parsed.
            string dateTime = string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToString() : aStrDate;
            DateTime date = Convert.ToDateTime(dateTime);
            string dates = date.ToString("yyyy-MM");
            string sqlDate = "";
            StringBuilder strSql = new StringBuilder();

            // An empty login id selects the unfiltered select fragment; otherwise the escaped
            // login id is formatted into the filtered one.
            if (string.IsNullOrEmpty(aLoginID))
            {
                strSql.Append(MOBILE_PROMOTION_SELECT);
            }
            else
            {
                strSql.AppendFormat(MOBILE_PROMOTION_SELECT_OTHER, EscapeSql(aLoginID));
            }
            StringBuilder sql1 = new StringBuilder();
            StringBuilder sql2 = new StringBuilder();
            // aType must not be null, because Equals is called on it. A value matching neither
            // constant leaves both filters and the day columns empty.
            if (aType.Equals(BeYappyFishSuccess))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    strSql.Append(MOBILE_PROMOTION_WHERE_TIME);
                    // The start date is split on '-' and its first two parts are parsed as
                    // integers, so a "Y-M-D" value yields the year and month. Fewer than two
                    // parts, or non-numeric ones, throw.
                    string[] strs = aStrDate.Split(new char[] { '-' });
                    int iDate1 = int.Parse(strs[0]);
                    int iDate2 = int.Parse(strs[1]);
                    sql1.AppendFormat(MOBILE_PROMOTION_WHERE_TIMEONE, iDate1, iDate2);
                    sql2.AppendFormat(MOBILE_PROMOTION_WHERE_TIMETWO, iDate1, iDate2);
                }
                sqlDate = SELECTDTYPE;
                // Each cycle-day row adds one fragment, CYCLE_CASE_BEGIN + StrDay +
                // CYCLE_CASE_END, after SELECTDTYPE. For example, two rows give two appended
                // fragments.
                DataTable cycleDatas = GETdAY(CYCLE_TYPE, dates, DBName);
                if (cycleDatas.Rows.Count > 0)
                {
                    for (int i = 0; i < cycleDatas.Rows.Count; i++)
                    {
                        sqlDate += CYCLE_CASE_BEGIN + cycleDatas.Rows[i]["StrDay"].ToString() + CYCLE_CASE_END;
                    }
                }
            }
            else if (aType.Equals(BeyapppyFishFailure))
            {
                // A range filter is used when both dates are present and a start-only filter when
                // only the start is; the same filter goes into both sql1 and sql2.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    sql1.AppendFormat(MOBILE_PROMOTION_WHERE_STRTIMEDATE, EscapeSql(aStrDate), EscapeSql(aEndDate));
                    sql2.AppendFormat(MOBILE_PROMOTION_WHERE_STRTIMEDATE, EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    sql1.AppendFormat(MOBILE_PROMOTION_WHERE_STARDATE, EscapeSql(aStrDate));
                    sql2.AppendFormat(MOBILE_PROMOTION_WHERE_STARDATE, EscapeSql(aStrDate));
                }
            }
            object[] para = new object[4];
            para[0] = sql1;
            para[1] = sql2;
            para[2] = strSql;
            para[3] = sqlDate;
            // The parts map to {0} sql1, {1} sql2, {2} the select fragment and {3} the day
            // columns. string.Format takes the builders' text through ToString.
            string sql = string.Format(MOBILE_PROMOTION_QUERY, para);
            return DbHelperSQL.Query(DbConn.OpenWebConn(DBName), sql).Tables[0];
        }

        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // Returns a new empty table without querying and leaves recordCount as passed.
            return new DataTable();
        }

        /// <summary>
        /// Concatenates the query head, type, month condition, month and ending in that order; the
        /// type and month go in unescaped. Callers read the StrDay column from the result.
        /// </summary>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            DbHelperSQL db = DbConn.OpenWebConn(DBName);
            string[] para = new string[5];

            para[0] = BLL.dbo_CRM_Month_QueryGETdAY;
            para[1] = TYPE;
            para[2] = GETDAY_MONTH_WHERE;
            para[3] = month;
            para[4] = GETDAY_END;

            return DbHelperSQL.Query(db, string.Concat(para)).Tables[0];
        }

        /// <summary>
        /// 是否开启门店权限
        /// </summary>
        public override bool IsOrStopBranch(string EditionName)
        {
            // Returns true whatever edition name is given.
            return true;
        }

        #region 客户端管理模块
        /// <summary>
        /// 客户端管理是否有权限修改登陆和解绑的权限
        /// </summary>
        public override string IsDealerUserPower(string DBName)
        {
            // Returns an empty string for every database.
            return "";
        }
        /// <summary>
        ///客户端设置list
        /// </summary>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(DealerEditionTable);
            // Runs the fixed DealerEditionTable text and returns the first result table.
            return DbHelperSQL.Query(DbConn.OpenWebConn(DBName), sql.ToString()).Tables[0];
        }
        /// <summary>
        /// 单个登陆和解绑修改
        /// </summary>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // loginset must not be null. Values other than the two constants leave the SQL text
            // empty before it is executed.
            if (loginset.Equals(BeYappyFishSuccess))
            {
                sql.Append(string.Format(@" IF EXISTS(SELECT * FROM B_G_AreaKV	WHERE Area = 'Div_CustomerTerminal' AND KEY3 = @DealerLogin AND [KEY4] = '-1') SET @Fcount=1 SET @Fcount=-1", loginid, DEALER_SQL_ARG));
            }
            else if (loginset.Equals(BeyapppyFishFailure))
            {
                sql.Append(string.Format(@" IF EXISTS(SELECT * FROM B_G_AreaKV	WHERE Area = 'Div_CustomerTerminal' AND KEY3 = @DealerLogin AND [KEY4] = '-1') SET @Fcount=1 SET @Fcount=-1", loginid, DEALER_SQL_ARG));
            }
            // The scalar is converted straight to int and returned to the caller without a further
            // check.
            return Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql.ToString()));
        }
        /// <summary>
        /// 单个URI修改
        /// </summary>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            if (isstop.Equals(BeYappyFishSuccess))
            {
                sql.Append(string.Format(@" IF EXISTS(SELECT * FROM B_G_AreaKV	WHERE Area = 'Div_CustomerTerminal' AND KEY3 = @DealerIsStop AND [KEY4] = '-1') SET @Fcount=1 SET @Fcount=-1", loginid, DEALER_SQL_ARG));
            }
            else if (isstop.Equals(BeyapppyFishFailure))
            {
                // This branch differs from the one above only in testing KEY4 against 'noop'
                // instead of '-1'.
                sql.Append(string.Format(@" IF EXISTS(SELECT * FROM B_G_AreaKV	WHERE Area = 'Div_CustomerTerminal' AND KEY3 = @DealerIsStop AND [KEY4] = 'noop') SET @Fcount=1 SET @Fcount=-1", loginid, DEALER_SQL_ARG));
            }
            return Convert.ToInt32(DbHelperSQL.GetSingle(DbConn.OpenWebConn(DBName), sql.ToString()));
        }
        #endregion
    }
}
