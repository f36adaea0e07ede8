/*
 * Builds one SQL query from string-table fragments, runs it against the database chosen by DbName
 * and returns the rows as a DataTable. The permission lookup runs first because its result,
 * together with the user id, decides which filter fragments go into the query. The user and type
 * ids are escaped before they are spliced in.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        #region 财务管理mTypeID = 13
        /// <summary>
        /// 取业务类型资金汇总如果传入BTypeID则是显示该业务类型下所有业务子类型资金汇总
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="BTypeID_">业务类型</param>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is passed by ref, so this call may replace the caller's BNum before the
            // comparison below reads it.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);//财务菜单权限：
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string con = "";
            string cou = "";
            // Doubling single quotes lets a value sit inside a quoted SQL literal, so O'Neil
            // becomes O''Neil; null stays null.
            string userId = EscapeSql(UserId);
            string bTypeId = EscapeSql(BTypeID_);

            // The first two branches set identical fragments. Any other user gets filters that
            // embed the escaped user id.
            if (UserId == StringTable.GetString(28256))
            {
                con = StringTable.GetString(1325280);
                cou = StringTable.GetString(389705);
            }
            else if (BNum == StringTable.GetString(12982))
            {
                con = StringTable.GetString(1325280);
                cou = StringTable.GetString(389705);
            }
            else
            {
                con = string.Format(StringTable.GetString(1325299), userId, StringTable.GetString(3626));
                cou = string.Format(StringTable.GetString(1504745), userId, StringTable.GetString(1325601));
            }
            sb.Append(StringTable.GetString(1504877));
            sb.Append(StringTable.GetString(1505063));
            sb.Append(StringTable.GetString(1505447));
            sb.Append(StringTable.GetString(1505785));
            sb.Append(StringTable.GetString(1506169));
            sb.Append(string.Format(StringTable.GetString(1334322), con, StringTable.GetString(1506505)));
            // j is an int and is concatenated as a number, so it is not escaped.
            sb.Append(string.Concat(new object[]
            {
                StringTable.GetString(1506534), bTypeId, StringTable.GetString(1287715), j,
                StringTable.GetString(1506601), cou, StringTable.GetString(1506861)
            }));
            sb.Append(string.Concat(new object[]
            {
                StringTable.GetString(1506930), bTypeId, StringTable.GetString(1287715), j,
                StringTable.GetString(1507001)
            }));
            // The type id appears twice in this fragment.
            sb.Append(string.Concat(new string[]
            {
                StringTable.GetString(1332178), bTypeId, StringTable.GetString(1507068), bTypeId,
                StringTable.GetString(1507101)
            }));

            // The empty dt is handed in to be filled and is then returned.
            dt = DBCompressionHelper.SqliteHelp.GetDatableDBEx(CMBV_DB.GetCRMDBEx(DbName), sb.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Only quotes are handled. Other characters pass through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
