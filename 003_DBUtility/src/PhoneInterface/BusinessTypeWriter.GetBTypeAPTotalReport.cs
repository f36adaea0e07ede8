/*
 * Builds and runs one SQL query for a business-type report against the database named by DbName.
 * Fuchsia.Load first updates the shared numbering fields. The user ID and business-type ID are
 * then quote-escaped, and two filter fragments are chosen from the user ID and BNum. StringTable
 * fragments are appended to one builder in a fixed order, and the text is passed through
 * SingletonHolder116.ToText and executed into a new DataTable.
 */
using Support;
using DBUtility;
using Model;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessTypeWriter : BTypeSaleReportProvider
    {
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is passed by ref, so the comparison below uses whatever value Load leaves in
            // it, not necessarily the caller's argument.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Each ID is escaped once here and reused in every fragment that embeds it, so every
            // insertion carries doubled quotes.
            string userIdSql = EscapeSql(UserId);
            string bTypeIdSql = EscapeSql(BTypeID_);
            string s = "";
            string t = "";
            // Both special cases give s and t the same fixed fragments. Only the else branch
            // embeds the escaped user ID.
            if (UserId == StringTable.GetString(28256))
            {
                s = StringTable.GetString(1325280);
                t = StringTable.GetString(389705);
            }
            else if (BNum == StringTable.GetString(12982))
            {
                s = StringTable.GetString(1325280);
                t = StringTable.GetString(389705);
            }
            else
            {
                s = string.Concat(StringTable.GetString(1325299), userIdSql, StringTable.GetString(3626));
                t = string.Concat(StringTable.GetString(1504745), userIdSql, StringTable.GetString(1325601));
            }
            strSql.Append(StringTable.GetString(1504877));
            strSql.Append(StringTable.GetString(1505063));
            strSql.Append(StringTable.GetString(1505447));
            strSql.Append(StringTable.GetString(1505785));
            strSql.Append(StringTable.GetString(1506169));
            strSql.Append(string.Concat(StringTable.GetString(1334322), s, StringTable.GetString(1506505)));
            // strSql1, strSql2 and strSql3 all refer to the same builder, so every append lands in
            // one query in source order.
            StringBuilder strSql1 = strSql;
            object[] args1 = new object[IntConstants.GetIndex(173936)];
            args1[IntConstants.GetIndex(173940)] = StringTable.GetString(1506534);
            args1[IntConstants.GetIndex(173944)] = bTypeIdSql;
            args1[IntConstants.GetIndex(173948)] = StringTable.GetString(1287715);
            // string.Concat turns j into its decimal text inside the query.
            args1[IntConstants.GetIndex(173952)] = j;
            args1[IntConstants.GetIndex(173956)] = StringTable.GetString(1506601);
            args1[IntConstants.GetIndex(173960)] = t;
            args1[IntConstants.GetIndex(173964)] = StringTable.GetString(1506861);
            strSql1.Append(string.Concat(args1));
            StringBuilder strSql2 = strSql;
            object[] args2 = new object[IntConstants.GetIndex(173968)];
            args2[IntConstants.GetIndex(173972)] = StringTable.GetString(1506930);
            args2[IntConstants.GetIndex(173976)] = bTypeIdSql;
            args2[IntConstants.GetIndex(173980)] = StringTable.GetString(1287715);
            args2[IntConstants.GetIndex(173984)] = j;
            args2[IntConstants.GetIndex(173988)] = StringTable.GetString(1507001);
            strSql2.Append(string.Concat(args2));
            StringBuilder strSql3 = strSql;
            string[] parts = new string[IntConstants.GetIndex(173992)];
            parts[IntConstants.GetIndex(173996)] = StringTable.GetString(1332178);
            parts[IntConstants.GetIndex(174000)] = bTypeIdSql;
            parts[IntConstants.GetIndex(174004)] = StringTable.GetString(1507068);
            parts[IntConstants.GetIndex(174008)] = bTypeIdSql;
            parts[IntConstants.GetIndex(174012)] = StringTable.GetString(1507101);
            strSql3.Append(string.Concat(parts));
            // dt is handed to QueryDataTable, and its result is returned directly to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value stays within a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil, and null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
