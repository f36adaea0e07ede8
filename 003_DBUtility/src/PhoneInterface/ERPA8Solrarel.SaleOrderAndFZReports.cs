/*
 * Builds SQL text by joining StringTable fragments with SqlText-wrapped arguments, runs it through
 * DbHelperSQL against the database named by the caller, and returns the first result table.
 * JsonGetWeifang first runs a probe query over the name and date range. It then picks one of three
 * report queries based on whether the probe returned rows and whether its first cell is empty.
 * GetPtypeList runs three setting queries in sequence to set three flags and builds a filter from
 * either the parent id or the search fields. Those flags then choose between two final query
 * templates.
 */
using System;
using System.Text;
using System.Data;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            string re = "";

            // The probe inserts edate before bdate, then ename. Later code reads only the probe's
            // row count and first cell.
            string condition = StringTable.GetString(1459468) + SqlText(edate)
                + StringTable.GetString(1459608) + SqlText(bdate)
                + StringTable.GetString(1459671) + SqlText(ename)
                + StringTable.GetString(1459712);

            DataTable MyDt = DbHelperSQL.getDataBase(DbName).Query(condition).Tables[0];
            if (MyDt.Rows.Count > 0)
            {
                // An empty first cell sends control to the shorter template instead of the long
                // one. DBNull counts as empty here, because its ToString returns an empty string.
                // The long template repeats ename, edate and bdate three times.
                if (MyDt.Rows[0][0].ToString() != "")
                {
                    re = StringTable.GetString(1480506) + SqlText(ename)
                        + StringTable.GetString(1481282) + SqlText(edate)
                        + StringTable.GetString(1481321) + SqlText(bdate)
                        + StringTable.GetString(1481362) + SqlText(edate)
                        + StringTable.GetString(1459608) + SqlText(bdate)
                        + StringTable.GetString(1481558) + SqlText(ename)
                        + StringTable.GetString(1481631) + SqlText(edate)
                        + StringTable.GetString(1462393) + SqlText(bdate)
                        + StringTable.GetString(1482711);
                }
                else
                {
                    // This branch and the no-row branch below share the same opening fragments and
                    // arguments and differ only in their closing fragment.
                    re = StringTable.GetString(1483023) + SqlText(ename)
                        + StringTable.GetString(1481282) + SqlText(edate)
                        + StringTable.GetString(1481321) + SqlText(bdate)
                        + StringTable.GetString(1483797);
                }
            }
            else
            {
                re = StringTable.GetString(1483023) + SqlText(ename)
                    + StringTable.GetString(1481282) + SqlText(edate)
                    + StringTable.GetString(1481321) + SqlText(bdate)
                    + StringTable.GetString(1484919);
            }

            // The database is looked up by name again, and only the first result set of the chosen
            // query is returned.
            return DbHelperSQL.getDataBase(DbName).Query(re).Tables[0];
        }

        #region V8.2I2
        /// <summary>
        /// 销售统计报表-商品销售统计表
        /// </summary>
        public override DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw new NotHandleExecption();
        }
        /// <summary>
        /// 销售统计报表-商品销售统计表 明细查询
        /// </summary>
        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw new NotHandleExecption();
        }

        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw new NotHandleExecption();
        }

        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw new NotHandleExecption();
        }

        /// <summary>
        /// 销售会员消费记录
        /// </summary>
        public override DataTable GetFZVipCardConsumptionDetail(string DbName, string LoginID, string BillType, string BillID)
        {
            throw new NotHandleExecption();
        }

        #endregion

        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // com, ReceviceKTypeQty and SendKTypeQty each end up holding the value at id 12982 or
            // id 39499. com and SendKTypeQty stay empty when their query returns no row. Later
            // code only compares them against the 12982 value.
            string com = "";
            string ReceviceKTypeQty = "";
            string SendKTypeQty = "";

            string fields = StringTable.GetString(1486049);

            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(fields).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    // com becomes the 12982 value only when the named column of the first row
                    // matches the expected text. Otherwise it becomes the 39499 value.
                    if (dt.Rows[0][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        com = StringTable.GetString(12982);
                    }
                    else
                    {
                        com = StringTable.GetString(39499);
                    }
                }
            }

            fields = StringTable.GetString(1486164) + SqlText(loginid) + StringTable.GetString(1486255);

            dt = DbHelperSQL.getDataBase(DBName).Query(fields).Tables[0];
            // Only the existence of a row matters here, not any column value, so ReceviceKTypeQty
            // is set on every path.
            if (dt != null && dt.Rows.Count != 0)
            {
                ReceviceKTypeQty = StringTable.GetString(12982);
            }
            else
            {
                ReceviceKTypeQty = StringTable.GetString(39499);
            }

            fields = StringTable.GetString(1486332) + SqlText(loginid) + StringTable.GetString(16124);
            dt = DbHelperSQL.getDataBase(DBName).Query(fields).Tables[0];

            // If this query returns no row, SendKTypeQty stays empty. The final test treats that
            // the same as the 39499 value, because it only checks for inequality with 12982.
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    if (dt.Rows[0][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        SendKTypeQty = StringTable.GetString(12982);
                    }
                    else
                    {
                        SendKTypeQty = StringTable.GetString(39499);
                    }
                }
            }

            string py = "";
            // wheres starts from a base fragment. It is then either extended with Parid or
            // replaced by the search-field filter.
            string wheres = StringTable.GetString(272482);
            if (!string.IsNullOrEmpty(Parid))
            {
                wheres = wheres + StringTable.GetString(1486434) + SqlText(Parid)
                    + StringTable.GetString(1486467) + SqlText(Parid)
                    + StringTable.GetString(1486500);
                // One specific Parid value discards the parent filter and falls back to the base
                // fragment.
                if (Parid == StringTable.GetString(1486543))
                {
                    wheres = StringTable.GetString(272482);
                }
            }
            // Trim is called on UserCode directly, so UserCode must not be null. A non-blank
            // UserCode replaces any Parid filter, and FullName, Stand and Type are added alongside
            // it.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                wheres = StringTable.GetString(272482);
                wheres = wheres + StringTable.GetString(1486550) + SqlText(UserCode)
                    + StringTable.GetString(1486597) + SqlText(FullName)
                    + StringTable.GetString(1486646) + SqlText(Stand)
                    + StringTable.GetString(1486695) + SqlText(Type)
                    + StringTable.GetString(1228787);
            }

            // The login-specific template is used only when com equals the 12982 value and neither
            // stock flag does. For example, com=12982 with SendKTypeQty empty and
            // ReceviceKTypeQty=39499 picks it. Any other combination falls to the generic
            // template.
            if (com == StringTable.GetString(12982)
                && (SendKTypeQty != StringTable.GetString(12982))
                && ReceviceKTypeQty != StringTable.GetString(12982))
            {
                // The login-specific template places wheres before a fragment that adds loginid.
                py = StringTable.GetString(1486984) + wheres + StringTable.GetString(1487320) + SqlText(loginid) + StringTable.GetString(1487353);
            }
            else
            {
                // The generic template places wheres between its two fragments and ignores
                // loginid.
                py = StringTable.GetString(1486736) + wheres + StringTable.GetString(5350);
            }

            return DbHelperSQL.getDataBase(DBName).Query(py).Tables[0];

        }
    }
}
