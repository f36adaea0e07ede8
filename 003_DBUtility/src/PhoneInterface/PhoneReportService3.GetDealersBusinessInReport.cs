/*
 * Builds one SQL query as text and runs it against the database named by DbName, returning the
 * rows as a DataTable. Each fixed piece of SQL comes from StringTable by number, and the caller's
 * filter values are run through EscapeSql and spliced in between those pieces. The method first
 * loads permission values through getUserPower into shared fields, then picks a trailing fragment
 * from SortID. It then chooses one of two query shapes by IsBusiness: a single block, or three
 * similar blocks that repeat the same filters and end with the SortID fragment.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        /// <summary>
        /// 获取往来业务单据
        /// </summary>
        /// <param name="SortID">类型</param>
        /// <param name="STypeID_">发货门店编码</param>
        /// <param name="IsBusiness">业务方式</param>
        /// <param name="BTypeID_">往来编码</param>
        /// <param name="ETypeID_">仓管员</param>
        /// <param name="ETypeID2_">业务员</param>
        /// <param name="KTypeID_">仓库</param>
        /// <param name="DTypeID_">配送员</param>
        /// <param name="BillCode">单据编号</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="Comment">仓管备注</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="JHBeginDate">交货日期（开始）</param>
        /// <param name="JHEndDate">交货日期（结束）</param>
        /// <param name="ZT">状态</param>
        /// <param name="DJTQ">单据提前</param>
        /// <param name="UserID">查询人员和权限的对应门店编码</param>
        /// <param name="PTypeID_">商品名称</param>
        /// <returns></returns>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Loads the user's permission values into the class's PNum, BNum, KNum, ANum, SNum and
            // ENum through ref, so later checks read them from shared state rather than from
            // locals.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Only the values that are spliced into the SQL text are escaped here, and each is
            // reassigned in place, so every later use sees the escaped form.
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            ETypeID2_ = EscapeSql(ETypeID2_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            BillCode = EscapeSql(BillCode);
            BillType = EscapeSql(BillType);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            // These assignments replace whatever getUserPower wrote into BNum, KNum and ENum, so
            // the BNum and KNum checks further down compare against this same table string.
            BNum = StringTable.GetString(12982);
            KNum = StringTable.GetString(12982);
            ENum = StringTable.GetString(12982);
            StringBuilder sqlcmd = new StringBuilder();
            // Starts empty and is appended only at the very end of the three-block query, so a
            // null SortID, or one that matches none of the three values, adds nothing there.
            string sqlcmd_cz = "";
            if (SortID != null)
            {
                // SortID is trimmed before each comparison, so a padded value still matches; the
                // first match wins and the later branches are skipped.
                if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    sqlcmd_cz = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    sqlcmd_cz = StringTable.GetString(1256894);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    sqlcmd_cz = StringTable.GetString(1395881);
                }
            }
            // Both start empty and nothing below reassigns them, so wherever they are concatenated
            // they add no text.
            string EBSqlCmd_h = "";
            string EBSqlCmd_b = "";
            DataTable dt;
            // This comparison uses IsBusiness untrimmed, unlike the trimmed checks in the other
            // branch, so a padded value falls through to the three-block query.
            if (IsBusiness == StringTable.GetString(1198847))
            {
                string BNum_h = "";
                string BNum_b = "";
                // When BNum equals the table string, the extra fragment goes into the header part
                // of this query; otherwise BNum_h stays empty.
                if (BNum == StringTable.GetString(12982))
                {
                    BNum_h = StringTable.GetString(195092);
                }
                sqlcmd.Append(StringTable.GetString(2076760));
                sqlcmd.Append(StringTable.GetString(2077010));
                sqlcmd.Append(StringTable.GetString(2077198));
                sqlcmd.Append(StringTable.GetString(2077422));
                sqlcmd.Append(StringTable.GetString(2077664));
                sqlcmd.Append(StringTable.GetString(2077717));
                sqlcmd.Append(StringTable.GetString(2077971));
                sqlcmd.Append(StringTable.GetString(2078072));
                sqlcmd.Append(StringTable.GetString(2078312) + EBSqlCmd_h + StringTable.GetString(2078435) + BNum_h + StringTable.GetString(2078609));
                sqlcmd.Append(StringTable.GetString(2078749));
                sqlcmd.Append(StringTable.GetString(2078806));
                // From here the single-block query filters on the escaped BTypeID_, KTypeID_,
                // ETypeID_, DTypeID_, BillCode and Comment, each placed between fixed fragments.
                sqlcmd.Append(StringTable.GetString(2078998) + BTypeID_ + StringTable.GetString(1324400) + EBSqlCmd_b + BNum_b);
                sqlcmd.Append(StringTable.GetString(2079015) + KTypeID_ + StringTable.GetString(2079060) + ETypeID_ + StringTable.GetString(1986988) + DTypeID_ + StringTable.GetString(1324400));
                sqlcmd.Append(StringTable.GetString(2079109) + BillCode + StringTable.GetString(2079154) + Comment + StringTable.GetString(1324400));
            }
            else
            {
                // Each optional fragment starts empty and is filled only when its condition holds,
                // so a filter that is not chosen adds no text to any of the three blocks.
                string ZTSql;
                string DJTQSql = "";
                string BillTypeSql = "";
                string KTypeSql = "";
                string BBTypeSql = "";
                string BBTypeSql_cz = "";
                string KTypeSql_cz = "";
                // An empty BillType adds no bill-type condition; any other value, escaped above,
                // is wrapped between two fixed fragments.
                if (BillType != "")
                {
                    BillTypeSql = StringTable.GetString(1543058) + BillType + StringTable.GetString(75);
                }
                // A null IsBusiness reaches this point, because the first comparison failed, and
                // Trim then throws NullReferenceException. The trimmed value picks one of three
                // status fragments, with the last used for anything else.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    ZTSql = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    ZTSql = StringTable.GetString(12982);
                }
                else
                {
                    ZTSql = StringTable.GetString(1401934);
                }
                // The ETypeID2_ condition is added only when DJTQ matches this exact value, with
                // no trimming.
                if (DJTQ == StringTable.GetString(39499))
                {
                    DJTQSql = StringTable.GetString(1549464) + ETypeID2_ + StringTable.GetString(3626);
                }
                if (BNum == StringTable.GetString(12982))
                {
                    BBTypeSql = StringTable.GetString(2017261);
                }
                if (KNum == StringTable.GetString(12982))
                {
                    KTypeSql = StringTable.GetString(1398681);
                }
                // First of three blocks; it and the third use the same header fragments and both
                // apply BBTypeSql and BBTypeSql_cz.
                sqlcmd.Append(StringTable.GetString(1407331));
                sqlcmd.Append(StringTable.GetString(2079207));
                sqlcmd.Append(StringTable.GetString(2079573));
                sqlcmd.Append(StringTable.GetString(2079881));
                sqlcmd.Append(StringTable.GetString(2079990));
                sqlcmd.Append(StringTable.GetString(2080340) + KTypeSql + StringTable.GetString(2080373));
                sqlcmd.Append(StringTable.GetString(1408155));
                sqlcmd.Append(StringTable.GetString(2080464) + EBSqlCmd_h + StringTable.GetString(2080535));
                sqlcmd.Append(StringTable.GetString(2080953));
                sqlcmd.Append(StringTable.GetString(2081008));
                // BBTypeSql is non-empty only when BNum matched above, and it follows this
                // fragment directly.
                sqlcmd.Append(StringTable.GetString(2081172) + BBTypeSql);
                sqlcmd.Append(StringTable.GetString(1408348) + ZTSql + StringTable.GetString(2021223) + BTypeID_ + StringTable.GetString(1324400) + BBTypeSql_cz + KTypeSql_cz + EBSqlCmd_b);
                sqlcmd.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + DJTQSql + StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1324400));
                sqlcmd.Append(StringTable.GetString(2230836) + BillCode + StringTable.GetString(102952) + BillTypeSql + StringTable.GetString(1408533) + Comment + StringTable.GetString(102952));
                // The escaped BeginDate and EndDate bound this block; the closing fragment after
                // EndDate differs in each block.
                sqlcmd.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(2081371));
                // Second block; unlike the first and third, it appends neither BBTypeSql nor
                // BBTypeSql_cz, so the BNum check does not narrow it.
                sqlcmd.Append(StringTable.GetString(2079207));
                sqlcmd.Append(StringTable.GetString(2081649));
                sqlcmd.Append(StringTable.GetString(2079881));
                sqlcmd.Append(StringTable.GetString(2079990));
                sqlcmd.Append(StringTable.GetString(2080340) + KTypeSql + StringTable.GetString(2080373));
                sqlcmd.Append(StringTable.GetString(1408155));
                sqlcmd.Append(StringTable.GetString(2081923) + EBSqlCmd_h + StringTable.GetString(2081996));
                sqlcmd.Append(StringTable.GetString(2082508));
                sqlcmd.Append(StringTable.GetString(2082567));
                sqlcmd.Append(StringTable.GetString(2082735));
                sqlcmd.Append(StringTable.GetString(1408348) + ZTSql + StringTable.GetString(2021223) + BTypeID_ + StringTable.GetString(1324400) + KTypeSql_cz + EBSqlCmd_b);
                sqlcmd.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + DJTQSql + StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1324400));
                sqlcmd.Append(StringTable.GetString(2230836) + BillCode + StringTable.GetString(102952) + BillTypeSql + StringTable.GetString(1408533) + Comment + StringTable.GetString(102952));
                sqlcmd.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(2082798));
                // Third block; it repeats the first block's filter lines, with its own fragments
                // around EBSqlCmd_h and after EndDate.
                sqlcmd.Append(StringTable.GetString(2083034));
                sqlcmd.Append(StringTable.GetString(2083420));
                sqlcmd.Append(StringTable.GetString(2079881));
                sqlcmd.Append(StringTable.GetString(2079990));
                sqlcmd.Append(StringTable.GetString(2080340) + KTypeSql + StringTable.GetString(2080373));
                sqlcmd.Append(StringTable.GetString(1408155));
                sqlcmd.Append(StringTable.GetString(2080464) + EBSqlCmd_h + StringTable.GetString(2083728));
                sqlcmd.Append(StringTable.GetString(2080953));
                sqlcmd.Append(StringTable.GetString(2081008));
                sqlcmd.Append(StringTable.GetString(2081172) + BBTypeSql);
                sqlcmd.Append(StringTable.GetString(1408348) + ZTSql + StringTable.GetString(2021223) + BTypeID_ + StringTable.GetString(1324400) + BBTypeSql_cz + KTypeSql_cz + EBSqlCmd_b);
                sqlcmd.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + DJTQSql + StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1324400));
                sqlcmd.Append(StringTable.GetString(2230836) + BillCode + StringTable.GetString(102952) + BillTypeSql + StringTable.GetString(1408533) + Comment + StringTable.GetString(102952));
                sqlcmd.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(2084146));
                // The fragment chosen from SortID goes last, after all three blocks, wrapped
                // between two fixed pieces.
                sqlcmd.Append(StringTable.GetString(1993363) + sqlcmd_cz + StringTable.GetString(195092));
            }
            // The new table and the finished query text go to the helper picked by DbName, and the
            // helper's return value is what the caller receives.
            dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sqlcmd.ToString(), dt);
        }
    }
}
