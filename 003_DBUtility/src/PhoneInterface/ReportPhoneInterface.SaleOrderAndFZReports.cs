/*
 * Builds SQL text for phone report queries from caller values, escaping each with SqlQuote, and
 * runs it through MsSqlHelper.ExecuteDataTable against the connection ReUrl1 derives from the
 * database name. JsonGetWeifang first probes t_FeeAudit and uses the result to choose which fee
 * totals to return. GetPtypeList reads one system setting and two permission counts, then uses
 * them to decide whether to limit the product list by class permission. The sales summary, stock
 * area and member card overrides throw on every call. The methods share no state, and each call
 * issues its own queries.
 */
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {

        /// <summary>
        /// 工费统计表Json
        /// </summary>
        /// <returns></returns>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable dt = new DataTable();
            var data = "";

            // This probe is used only to pick the fee query. The dates are compared as quoted
            // strings, so both bounds are inclusive.
            string sql = "select top 1 EName from t_FeeAudit where BillDate <= '" + SqlQuote(edate) + "' and BillDate >= '" + SqlQuote(bdate) + "' and EName = '" + SqlQuote(ename) + "'";

            DataTable t2 = MsSqlHelper.ExecuteDataTable(ReUrl1(DbName, sql));

            if (t2.Rows.Count > 0)
            {
                // A missing or NULL EName gives an empty string here. For example, when ename is
                // "", matching rows still exist, but control goes to the detail-only query.
                if (t2.Rows[0][0].ToString() != "")
                {
                    // The union all can return two rows for the same EName, one summed from
                    // t_FeeAudit and one from t_FeeDetail, so callers must add them if they want a
                    // single total. Audit rows also need AuditDate to be no later than edate.
                    data = "select EName, sum(Fee) Fee from t_FeeAudit where EName = '" + SqlQuote(ename)
                        + "' and BillDate <= '" + SqlQuote(edate)
                        + "' and BillDate >= '" + SqlQuote(bdate)
                        + "' and AuditDate <= '" + SqlQuote(edate)
                        + "' and BillDate >= '" + SqlQuote(bdate)
                        + "' group by EName union all select EName, sum(Fee) Fee from t_FeeDetail where EName = '" + SqlQuote(ename)
                        + "' and BillDate <= '" + SqlQuote(edate)
                        + "' and BillDate >= '" + SqlQuote(bdate)
                        + "' group by EName";
                }
                else
                {
                    data = "select EName, sum(Fee) Fee from t_FeeDetail where EName = '" + SqlQuote(ename)
                        + "' and BillDate <= '" + SqlQuote(edate)
                        + "' and BillDate >= '" + SqlQuote(bdate)
                        + "' group by EName";
                }
            }
            else
            {
                // When no audit row exists, only detail fees are summed. Grouping by the single
                // filtered EName yields at most one row, or an empty table.
                data = "select EName, sum(Fee) Fee from t_FeeDetail where EName = '" + SqlQuote(ename)
                    + "' and BillDate <= '" + SqlQuote(edate)
                    + "' and BillDate >= '" + SqlQuote(bdate)
                    + "' group by EName order by EName";
            }
            return MsSqlHelper.ExecuteDataTable(ReUrl1(DbName, data));
        }

        #region 统计报表
        //销售汇总成本
        /// <summary>
        /// 销售汇总成本
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {

            // None of the parameters are read, and callers receive an exception instead of a
            // table.
            throw new Exception();
        }

        /// <summary>
        /// 销售汇总成本
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw new Exception();
        }

        #endregion

        #region 库区统计

        /// <summary>
        /// 库区统计
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw new Exception();
        }

        /// <summary>
        /// 库区统计--详细
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw new Exception();
        }

        #endregion
        #region V13_AC

        /// <summary>
        /// 获取会员卡消费明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillType"></param>
        /// <param name="BillID"></param>
        /// <returns></returns>
        public override DataTable GetFZVipCardConsumptionDetail(string DbName, string LoginID, string BillType, string BillID)
        {
            throw new Exception();
        }
       

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="Parid"></param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // The flags hold "1" or "0". classIDRole and sizeIDRole stay "" when their query
            // returns null or no rows, and "" also counts as not "1" below.
            string classIDRole = "";
            string colorIDRole = "";
            string sizeIDRole = "";

            // This query returns a row only when the setting value is 1.
            string sql = "SELECT 1 IsS FROM t_systemSet WHERE SetType = 'PType_SetFirst' AND SetNo = 'PType_SetFirst' AND value = 1;";
            DataTable dtSystemSet = MsSqlHelper.ExecuteDataTable(ReUrl1(DBName, sql));
            if (dtSystemSet != null)
            {
                if (dtSystemSet.Rows.Count > 0)
                {
                    if (dtSystemSet.Rows[0]["IsS"].ToString() == "1")
                    {
                        classIDRole = "1";

                    }
                    else
                    {
                        classIDRole = "0";

                    }
                }
            }


            //颜色权限
            sql = "SELECT COUNT(*) c FROM [t_gvpermissionarray] WHERE TypeArrayFrom = 'PtypeColor' AND UserID = '" + SqlQuote(loginid) + "'";
            // A colour restriction exists when the user has at least one PtypeColor permission
            // row; a count of 3, for example, gives "1".
            DataTable dtColor = MsSqlHelper.ExecuteDataTable(ReUrl1(DBName, sql));
            // This condition tests the count value held in column c.
            if (dtColor != null && dtColor.Rows.Count > 0 && Convert.ToInt32(dtColor.Rows[0]["c"]) > 0)
            {
                colorIDRole = "1";
            }
            else
            {
                colorIDRole = "0";
            }
            //尺码权限
            sql = "SELECT COUNT(*) c FROM [t_gvpermissionarray] WHERE TypeArrayFrom = 'PtypeSize' AND UserID = '" + SqlQuote(loginid) + "'";
            DataTable dtSize = MsSqlHelper.ExecuteDataTable(ReUrl1(DBName, sql));
            if (dtSize != null)
            {
                if (dtSize.Rows.Count > 0)
                {
                    // Unlike the colour check, this compares the count text exactly. A count of 1
                    // gives "1", but a count of 2 gives "0".
                    if (dtSize.Rows[0]["c"].ToString() == "1")
                    {
                        sizeIDRole = "1";

                    }
                    else
                    {
                        sizeIDRole = "0";

                    }
                }
            }

            // Starting with "1=1" lets each later clause be appended with "and".
            string where = "1=1";
            if (!string.IsNullOrEmpty(Parid))
            {
                where = where + " and (ParID = '" + SqlQuote(Parid) + "' or TypeID = '" + SqlQuote(Parid) + "')";
                // "00000" clears the filter and lists every product. Any other value, such as
                // "00010", matches that type itself and every row whose ParID is "00010".
                if (Parid == "00000")
                {
                    where = "1=1";
                }
            }
            // Only the trimmed UserCode is tested, but the untrimmed value goes into the pattern.
            // A non-empty code replaces any Parid filter with four "contains" matches, and an
            // empty FullName becomes '%%', which matches any non-null name.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                where = "1=1";
                where = where + " and UserCode like '%" + SqlQuote(UserCode)
                    + "%' and FullName like '%" + SqlQuote(FullName)
                    + "%' and Standard like '%" + SqlQuote(Stand)
                    + "%' and Type like '%" + SqlQuote(Type)
                    + "%'";
            }

            // The class restriction applies only when the setting is on and neither the size flag
            // nor the colour flag is "1". For example, with the setting on and a colour count of
            // 3, the unrestricted list is returned.
            if (classIDRole == "1" && sizeIDRole != "1" && colorIDRole != "1")
            {
                sql = "select * from t_ptype where " + where + " and PTypeID in(select TypeArrayValue from [t_gvpermissionarray] WHERE TypeArrayFrom = 'PtypeClass' AND UserID = '" + SqlQuote(loginid) + "') order by UserCode";
            }
            else
            {
                sql = "select * from t_ptype where " + where + " order by UserCode";
            }
            // Both query forms order by UserCode. The query runs against the same database as the
            // permission checks.
            return MsSqlHelper.ExecuteDataTable(ReUrl1(DBName, sql));
        }

        #endregion

    }
}
