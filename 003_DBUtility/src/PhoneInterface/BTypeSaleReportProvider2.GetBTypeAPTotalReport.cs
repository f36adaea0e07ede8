/*
 * Builds one SQL query for a building's income and expense summary by joining fixed string-table
 * fragments with the caller's ids, runs it against the database named by DbName, and returns the
 * resulting table. The Load call runs first and fills this instance's fields and BNum by
 * reference. The BNum value after that call, together with UserId, picks which pair of filter
 * fragments goes into the query.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// 楼栋收支明细汇总接口
        /// </summary>
        /// <param name="STypeID_">社区ID</param>
        /// <param name="BTypeID_">楼栋ID</param>
        /// <param name="j">时间倒序</param>
        /// <param name="CountNub">条数</param>
        /// <param name="UserId"></param>
        /// <param name="BNum">楼栋号</param>
        /// <returns>返回数据集</returns>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // Must come before the branch below, since BNum is passed by ref and may change here
            // before it is compared.
            Support.Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string BankType = "";
            string BankBalanceType = "";
            string safeUserId = EscapeSql(UserId);
            string safeBTypeID = EscapeSql(BTypeID_);
            // A matching UserId or a matching BNum gives the same pair of fragments; any other
            // user gets filters with the escaped user id placed between fixed fragments.
            if (UserId == Support.StringTable.GetString(28256))
            {
                BankType = Support.StringTable.GetString(1325280);
                BankBalanceType = Support.StringTable.GetString(389705);
            }
            else if (BNum == Support.StringTable.GetString(12982))
            {
                BankType = Support.StringTable.GetString(1325280);
                BankBalanceType = Support.StringTable.GetString(389705);
            }
            else
            {
                BankType = Support.StringTable.GetString(1325299) + safeUserId + Support.StringTable.GetString(3626);
                BankBalanceType = Support.StringTable.GetString(1504745) + safeUserId + Support.StringTable.GetString(1325601);
            }
            // The order of these appends is the query's text order: BankType appears once,
            // BankBalanceType once, the escaped building id four times, and j twice as its integer
            // text, so 3 becomes "3".
            strSql.Append(Support.StringTable.GetString(1504877));
            strSql.Append(Support.StringTable.GetString(1505063));
            strSql.Append(Support.StringTable.GetString(1505447));
            strSql.Append(Support.StringTable.GetString(1505785));
            strSql.Append(Support.StringTable.GetString(1506169));
            strSql.Append(Support.StringTable.GetString(1334322) + BankType + Support.StringTable.GetString(1506505));
            strSql.Append(Support.StringTable.GetString(1506534) + safeBTypeID + Support.StringTable.GetString(1287715) + j + Support.StringTable.GetString(1506601) + BankBalanceType + Support.StringTable.GetString(1506861));
            strSql.Append(Support.StringTable.GetString(1506930) + safeBTypeID + Support.StringTable.GetString(1287715) + j + Support.StringTable.GetString(1507001));
            strSql.Append(Support.StringTable.GetString(1332178) + safeBTypeID + Support.StringTable.GetString(1507068) + safeBTypeID + Support.StringTable.GetString(1507101));

            // The empty dt and the finished SQL text go to the database chosen by DbName, and that
            // call's result is returned as is.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil; a null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
