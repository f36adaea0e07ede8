/*
 * Builds SQL text for two lists, one filtered by a parent id and optional search fields and one
 * for stock, and runs it against the database chosen by DBName. Both methods first run three probe
 * queries and reduce their results to flags. One flag comes from a column value of the first row,
 * one from whether any row came back, and one from a second column value. The flags choose between
 * a plain query and one that also embeds the login id. Caller text is passed through
 * EscapeSqlValue before it is concatenated into SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the first table of the final query's result. UserCode must not be null, because
        /// Trim is called on it before any null check.
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string cmdText = StringTable.GetString(1486049);
            DataTable table = DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(230856)];
            // If the first probe returns no rows, str stays empty and takes neither of the two
            // table strings.
            if ((table != null) && (table.Rows.Count != 0))
            {
                if (table.Rows[IntConstants.GetIndex(230860)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                {
                    str = StringTable.GetString(12982);
                }
                else
                {
                    str = StringTable.GetString(39499);
                }
            }
            // This flag depends only on whether any row exists for the login, not on any column
            // value.
            cmdText = string.Concat(StringTable.GetString(1486164), EscapeSqlValue(loginid), StringTable.GetString(1486255));
            table = DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(230864)];
            if ((table != null) && (table.Rows.Count != 0))
            {
                str2 = StringTable.GetString(12982);
            }
            else
            {
                str2 = StringTable.GetString(39499);
            }
            cmdText = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
            table = DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(230868)];
            if ((table != null) && (table.Rows.Count != 0))
            {
                if (table.Rows[IntConstants.GetIndex(230872)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                {
                    str3 = StringTable.GetString(12982);
                }
                else
                {
                    str3 = StringTable.GetString(39499);
                }
            }
            string str4 = "";
            string str5 = StringTable.GetString(272482);
            // The parent filter repeats the escaped Parid in two places. One particular Parid
            // value resets the filter to the bare base fragment, so that value means no parent
            // filtering.
            if (!string.IsNullOrEmpty(Parid))
            {
                string[] valueArray = new string[IntConstants.GetIndex(230876)];
                valueArray[IntConstants.GetIndex(230880)] = str5;
                valueArray[IntConstants.GetIndex(230884)] = StringTable.GetString(1486434);
                valueArray[IntConstants.GetIndex(230888)] = EscapeSqlValue(Parid);
                valueArray[IntConstants.GetIndex(230892)] = StringTable.GetString(1486467);
                valueArray[IntConstants.GetIndex(230896)] = EscapeSqlValue(Parid);
                valueArray[IntConstants.GetIndex(230900)] = StringTable.GetString(1486500);
                str5 = string.Concat(valueArray);
                if (Parid == StringTable.GetString(1486543))
                {
                    str5 = StringTable.GetString(272482);
                }
            }
            // A non-blank UserCode first resets str5 to the base fragment, which discards any
            // Parid filter built above. The search then combines code, FullName, Stand and Type
            // instead.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                str5 = StringTable.GetString(272482);
                string[] textArray2 = new string[IntConstants.GetIndex(230904)];
                textArray2[IntConstants.GetIndex(230908)] = str5;
                textArray2[IntConstants.GetIndex(230912)] = StringTable.GetString(2412961);
                textArray2[IntConstants.GetIndex(230916)] = EscapeSqlValue(UserCode);
                textArray2[IntConstants.GetIndex(230920)] = StringTable.GetString(1486597);
                textArray2[IntConstants.GetIndex(230924)] = EscapeSqlValue(FullName);
                textArray2[IntConstants.GetIndex(230928)] = StringTable.GetString(1486646);
                textArray2[IntConstants.GetIndex(230932)] = EscapeSqlValue(Stand);
                textArray2[IntConstants.GetIndex(230936)] = StringTable.GetString(1486695);
                textArray2[IntConstants.GetIndex(230940)] = EscapeSqlValue(Type);
                textArray2[IntConstants.GetIndex(230944)] = StringTable.GetString(1228787);
                str5 = string.Concat(textArray2);
            }
            // The login-restricted query is chosen only when the first flag matches, the third
            // does not, and the second does not. Every other combination falls through to the
            // unrestricted form below.
            if ((str == StringTable.GetString(12982)) && (str3 != StringTable.GetString(12982)) && !(str2 == StringTable.GetString(12982)))
            {
                string[] textArray3 = new string[IntConstants.GetIndex(230948)];
                textArray3[IntConstants.GetIndex(230952)] = StringTable.GetString(1486984);
                textArray3[IntConstants.GetIndex(230956)] = str5;
                textArray3[IntConstants.GetIndex(230960)] = StringTable.GetString(1487320);
                textArray3[IntConstants.GetIndex(230964)] = EscapeSqlValue(loginid);
                textArray3[IntConstants.GetIndex(230968)] = StringTable.GetString(1487353);
                str4 = string.Concat(textArray3);
            }
            else
            {
                str4 = string.Concat(StringTable.GetString(1486736), str5, StringTable.GetString(5350));
            }
            return DbHelperSQL.getDataBase(DBName).Query(str4).Tables[IntConstants.GetIndex(230972)];
        }

        /// <summary>
        /// Unlike GetPtypeList, the second and third probes run only when the first probe returns
        /// rows. With no rows, str2 and str3 stay empty.
        /// </summary>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string cmdText = StringTable.GetString(1486049);
            DataTable table = DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(230976)];
            if ((table != null) && (table.Rows.Count != 0))
            {
                if (table.Rows[IntConstants.GetIndex(230980)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                {
                    str = StringTable.GetString(12982);
                }
                else
                {
                    str = StringTable.GetString(39499);
                }
                cmdText = string.Concat(StringTable.GetString(1487428), EscapeSqlValue(loginid), StringTable.GetString(1487519));
                table = DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(230984)];
                if ((table != null) && (table.Rows.Count != 0))
                {
                    str2 = StringTable.GetString(12982);
                }
                else
                {
                    str2 = StringTable.GetString(39499);
                }
                cmdText = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
                table = DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(230988)];
                if ((table != null) && (table.Rows.Count != 0))
                {
                    if (table.Rows[IntConstants.GetIndex(230992)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        str3 = StringTable.GetString(12982);
                    }
                    else
                    {
                        str3 = StringTable.GetString(39499);
                    }
                }
            }
            // The parent filter is built even when parid is null or empty. A null parid becomes
            // null through EscapeSqlValue, and string.Concat joins it as an empty string.
            string str4 = StringTable.GetString(272482);
            string str5 = "";
            string[] textArray1 = new string[IntConstants.GetIndex(230996)];
            textArray1[IntConstants.GetIndex(231000)] = str4;
            textArray1[IntConstants.GetIndex(231004)] = StringTable.GetString(1686541);
            textArray1[IntConstants.GetIndex(231008)] = EscapeSqlValue(parid);
            textArray1[IntConstants.GetIndex(231012)] = StringTable.GetString(1486467);
            textArray1[IntConstants.GetIndex(231016)] = EscapeSqlValue(parid);
            textArray1[IntConstants.GetIndex(231020)] = StringTable.GetString(1686576);
            str4 = string.Concat(textArray1);
            // Matching the same special value as in GetPtypeList drops the parent filter entirely.
            if (parid == StringTable.GetString(1486543))
            {
                str4 = StringTable.GetString(272482);
            }
            // Inside this branch, a str2 equal to the 12982 string produces the same query as the
            // outer else. Only the inner else, reached when str2 holds anything else, adds the
            // login-restricted clause.
            if (((str == StringTable.GetString(12982)) || (str2 == StringTable.GetString(39499))) && (str3 != StringTable.GetString(12982)))
            {
                if (str2 == StringTable.GetString(12982))
                {
                    str5 = StringConcatenator3.Concat(StringTable.GetString(1686657), str4);
                }
                else
                {
                    string[] textArray2 = new string[IntConstants.GetIndex(231024)];
                    textArray2[IntConstants.GetIndex(231028)] = StringTable.GetString(1686819);
                    textArray2[IntConstants.GetIndex(231032)] = str4;
                    textArray2[IntConstants.GetIndex(231036)] = StringTable.GetString(1488143);
                    textArray2[IntConstants.GetIndex(231040)] = EscapeSqlValue(loginid);
                    textArray2[IntConstants.GetIndex(231044)] = StringTable.GetString(1487353);
                    str5 = string.Concat(textArray2);
                }
            }
            else
            {
                str5 = StringConcatenator3.Concat(StringTable.GetString(1686657), str4);
            }
            return DbHelperSQL.getDataBase(DBName).Query(str5).Tables[IntConstants.GetIndex(231048)];
        }

        /// <summary>
        /// Doubles each single quote so the value cannot close a quoted SQL literal early; for
        /// example, it's becomes it''s. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }
    }
}
