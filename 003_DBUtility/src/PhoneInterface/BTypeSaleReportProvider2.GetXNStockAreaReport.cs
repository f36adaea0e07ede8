/*
 * Builds one SQL query from numbered text fragments in StringTable and runs it on the database
 * named by DbName, returning the resulting DataTable. Fuchsia.Load runs first and can rewrite PNum
 * and KNum by ref. The product and stock type ids are then inserted into several fixed slots of
 * the query, and SortID chooses an ending fragment. AppendTexts and AppendJoined add the fixed
 * text around those values in a strict order.
 */
using Support;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable list = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strKSNum = "";
            // A null SortID, or one matching none of the six cases, leaves strKSNum empty, so no
            // ending fragment is added. The first matching case wins.
            if (SortID != null)
            {
                if (MatchesText(SingletonHolder116.ToText(SortID), 12982))
                {
                    strKSNum = StringTable.GetString(1256633);
                }
                else if (MatchesText(SingletonHolder116.ToText(SortID), 14008))
                {
                    strKSNum = StringTable.GetString(1256718);
                }
                else if (MatchesText(SingletonHolder116.ToText(SortID), 14197))
                {
                    strKSNum = StringTable.GetString(1256803);
                }
                else if (MatchesText(SingletonHolder116.ToText(SortID), 889))
                {
                    strKSNum = StringTable.GetString(1256894);
                }
                else if (MatchesText(SingletonHolder116.ToText(SortID), 1217111))
                {
                    strKSNum = StringTable.GetString(1256983);
                }
                else if (MatchesText(SingletonHolder116.ToText(SortID), 677))
                {
                    strKSNum = StringTable.GetString(1257074);
                }
            }

            string strType = "";
            string strKType = "";
            string strWType = "";
            // Single quotes are doubled, the way SQL escapes a quote inside a quoted literal. For
            // example, A'1 becomes A''1. A null id stays null here.
            string pTypeValue = PTypeID_ == null ? PTypeID_ : PTypeID_.Replace("'", "''");
            string kTypeValue = KTypeID_ == null ? KTypeID_ : KTypeID_.Replace("'", "''");
            // PTypeID_ and KTypeID_ must not be null, because MatchesText and the checks below
            // call Trim on them. If PTypeID_ matches text 28256, only text 1552352 is used.
            // Otherwise the escaped id comes first, for example A''1 followed by text 1552352.
            if (MatchesText(PTypeID_, 28256))
            { 
                strType = StringTable.GetString(1552352);
            }
            else
            {
                strType = StringConcatenator3.Concat(pTypeValue, StringTable.GetString(1552352));
            }
            if (MatchesText(KTypeID_, 28256))
            {
                strKType = StringTable.GetString(1552352);
            }
            else
            {
                strKType = StringConcatenator3.Concat(kTypeValue, StringTable.GetString(1552352));
            }
            // The filter clause only grows for ids that are not blank, so with both ids blank
            // strWType stays empty.
            if (PTypeID_.Trim() != "")
            {
                strWType = string.Concat(strWType, StringTable.GetString(1720167), pTypeValue, StringTable.GetString(75));
            }
            if (KTypeID_.Trim() != "")
            {
                strWType = string.Concat(strWType, StringTable.GetString(1720202), kTypeValue, StringTable.GetString(75));
            }

            // The fragments must be appended in exactly this order. strType and strKType fill
            // several slots, and in some calls strKType comes before strType.
            AppendTexts(strSql, 1720237, 1720695, 1720975, 1721032, 1721164, 1721356, 1721558, 1721641, 1721660, 1721838);
            AppendJoined(strSql, 1722064, strType, 1722117, strKType, 1722170);
            AppendTexts(strSql, 1722279, 1722479, 1722667, 1722696, 1722908, 1723102, 1723298, 1723357, 1723575);
            AppendJoined(strSql, 1723813, strType, 1723957, strKType, 1648636);
            AppendTexts(strSql, 1724012, 1724212, 1724418, 1724614, 1724758, 1724785, 1724880, 1725068, 1725260, 1725458, 1725539, 1725773);
            AppendJoined(strSql, 1725981, strType, 1723957, strKType, 1726054);
            AppendTexts(strSql, 1726103, 1726307, 1726475, 1726669, 1726813, 1726838, 1726929, 1727133, 1727273, 1727392);
            AppendJoined(strSql, 1727620, strKType, 1727659, strType, 1727716);
            AppendTexts(strSql, 1727801, 1727999, 1728187, 1722667, 1728335, 1728402);
            AppendJoined(strSql, 1728632, strKType, 1728677, strType, 1728728);
            AppendTexts(strSql, 1728803, 1729001, 1729187, 1729335, 1729362, 1729447, 1729579, 1729670, 1729874, 1730084, 1730248, 1730452);
            strSql.Append(string.Concat(StringTable.GetString(1730656), strKType, StringTable.GetString(1730800)));
            strSql.Append(string.Concat(StringTable.GetString(1730821), strType, StringTable.GetString(1730858)));
            AppendTexts(strSql, 1730996, 1731186, 1731384, 1731471, 1731474, 1731543);
            // strWType goes between its two wrapping fragments, and strKSNum is always the last
            // text in the query.
            strSql.Append(string.Concat(StringTable.GetString(1731614), strWType, StringTable.GetString(1731647), strKSNum));
            // The query runs on the connection picked by DbName, and the empty list table is
            // passed in.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), list);
        }

        private static bool MatchesText(string value, int textId)
        {
            // Compares after trimming only the value, so leading or trailing spaces in the input
            // are ignored. A null value throws.
            return value.Trim() == StringTable.GetString(textId);
        }

        /// <summary>
        /// Appends the text for each id in the order given.
        /// </summary>
        private static void AppendTexts(StringBuilder sql, params int[] textIds)
        {
            foreach (int textId in textIds)
            {
                sql.Append(StringTable.GetString(textId));
            }
        }

        /// <summary>
        /// Appends the fixed text, the first value, the fixed text, the second value and the fixed
        /// text in that order. A null value adds nothing.
        /// </summary>
        private static void AppendJoined(StringBuilder sql, int beforeId, string first, int middleId, string second, int afterId)
        {
            string[] parts = new string[] { StringTable.GetString(beforeId), first, StringTable.GetString(middleId), second, StringTable.GetString(afterId) };
            sql.Append(string.Concat(parts));
        }
    }
}
