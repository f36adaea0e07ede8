/*
 * Builds and runs a supplier purchase statistics query against the database named by DbName. The
 * method first loads the caller's permission flags. It then turns those flags into optional SQL
 * filter fragments. Finally it splices fixed StringTable fragments together with the escaped
 * request values and those filters, and returns the resulting rows. The permission lookup must run
 * first, because every filter branch reads the flags it fills.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using DBUtility;
using Model;
using System.Web;
using System.Data;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region 统计商品供应商采购信息
        /// <summary>
        /// 报表统计商品供应商采购信息数据列表
        /// </summary>
        /// <param name="DbName">当前数据库名</param>
        /// <param name="STypeID_">分类</param>
        /// <param name="BeginDate">起始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="KTypeID_">仓库主键ID</param>
        /// <param name="PTypeID_">品牌主键ID</param>
        /// <param name="ETypeID">配送点主键ID</param>
        /// <param name="BTypeID_">供应商主键ID</param>
        /// <param name="DTypeID_">客户主键ID</param>
        /// <param name="j">0不按客户，1按客户</param>
        /// <param name="UserId">用户账号</param>
        /// <returns>供应商采购统计</returns>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            // Fills PNum, BNum, KNum, ANum, SNum and ENum for this user and database; only PNum,
            // BNum and ENum are read below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Each filter starts empty, so any fragment no branch chooses adds nothing to the
            // query text.
            string BFilter = "";
            string PFilter = "";
            string SqlFilter = "";
            string EFilter = "";
            string EFilterKc = "";
            string FilterKc = "";
            // The stockadmin account skips every flag check: BFilter, EFilter, EFilterKc and
            // FilterKc stay empty, and only PFilter gets a fixed fragment.
            if (UserId == "stockadmin")
            {
                BFilter = "";
                PFilter = StringTable.GetString(1507146);
            }
            else
            {
                if (BNum == "1")
                {
                    BFilter = "";
                }
                else
                {
                    BFilter = StringTable.GetString(1507177);
                    // When the supplier flag is not "1", the user id is also placed in FilterKc,
                    // which is appended at the very end of the query.
                    FilterKc = StringTable.GetString(1332501) + EscapeSql(UserId) + StringTable.GetString(3626);
                }
                // PNum takes precedence over BNum. With PNum "1" the user id is not embedded, with
                // only BNum "1" it appears once, and with neither flag card1 embeds it twice.
                if (PNum == "1")
                {
                    PFilter = StringTable.GetString(1507307);
                }
                else if (BNum == "1")
                {
                    PFilter = StringTable.GetString(1507336) + EscapeSql(UserId) + StringTable.GetString(150322);
                }
                else
                {
                    string[] card1 = { StringTable.GetString(1507482), EscapeSql(UserId), StringTable.GetString(1335565), EscapeSql(UserId), StringTable.GetString(150322) };
                    PFilter = string.Concat(card1);
                }
                if (ENum == "1")
                {
                    EFilter = StringTable.GetString(195092);
                }
                else
                {
                    EFilter = StringTable.GetString(1335602);
                    // This mirrors FilterKc: without the ENum flag, the user id goes into
                    // EFilterKc, which follows PFilter in the query.
                    EFilterKc = StringTable.GetString(1335717) + EscapeSql(UserId) + StringTable.GetString(3626);
                }
            }
            // Order matters here. Each literal ends exactly where the next spliced value or filter
            // belongs, so reordering these Appends or the Concat arguments would break the SQL.
            strSql.Append(StringTable.GetString(1507710));
            strSql.Append(StringTable.GetString(1507856));
            strSql.Append(StringTable.GetString(1507992));
            strSql.Append(StringTable.GetString(1508418));
            strSql.Append(StringTable.GetString(1508866));
            strSql.Append(StringTable.GetString(1509312));
            strSql.Append(StringTable.GetString(1420825));
            // j is an int, so it is written as its digits (0 or 1 per the parameter doc) rather
            // than passed through EscapeSql. BTypeID_ and j recur in later fragments.
            strSql.Append(string.Concat(StringTable.GetString(1509592), BFilter, StringTable.GetString(1509609), EscapeSql(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(1627971)));
            strSql.Append(StringTable.GetString(1628064));
            strSql.Append(string.Concat(StringTable.GetString(1510131), EFilter, StringTable.GetString(1628374), PFilter, StringTable.GetString(1628395), EFilterKc));
            // The dates are escaped but not parsed, so their text goes into the query in whatever
            // format the caller sent.
            strSql.Append(string.Concat(StringTable.GetString(1510465), EscapeSql(BeginDate), StringTable.GetString(1510496), EscapeSql(EndDate), StringTable.GetString(1510527), EscapeSql(PTypeID_), StringTable.GetString(472134)));
            strSql.Append(string.Concat(StringTable.GetString(1319431), EscapeSql(KTypeID_), StringTable.GetString(1510570), EscapeSql(DTypeID_), StringTable.GetString(1416379), EscapeSql(ETypeID), StringTable.GetString(1510623), EscapeSql(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(1510730), EscapeSql(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(1339291)));
            strSql.Append(string.Concat(StringTable.GetString(1510823), EscapeSql(BTypeID_), StringTable.GetString(1340998), EscapeSql(BTypeID_), StringTable.GetString(1510868), FilterKc, SqlFilter));

            // The connection is chosen by DbName, and dt is passed in to receive the rows before
            // being returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        #endregion

    }
}
