/*
 * Builds one SQL statement from stored text fragments and runs it against a chosen database,
 * returning the rows as a DataTable. GetBusinessBillListReport escapes the bill number, picks an
 * ordering fragment from SortID and a filter and link fragment from BillTypeID, then uses
 * IsBusiness to choose a sales helper, a purchase helper, an inline query or a single fallback
 * fragment. All SQL text is looked up by numeric id through Text, which reads StringTable. The
 * helpers only append to the shared StringBuilder, so the final statement is the fragments joined
 * in call order, with the order fragment always last.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using DBUtility;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Web;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 获取业务单据列表
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable ret = new DataTable();
            // Doubling each single quote lets the bill number sit inside a single-quoted SQL
            // literal; for example AB'12 becomes AB''12. A null bill number stays null and is
            // joined in as empty text by the concatenations below.
            if (BillNumberID != null)
            {
                BillNumberID = BillNumberID.Replace("'", "''");
            }

            // Stays empty when SortID is null or matches none of the six keys, so nothing is added
            // where strOrder closes each query.
            string strOrder = "";
            if (SortID != null)
            {
                // Trimming lets a key with surrounding spaces still match; the comparisons that
                // follow are exact and case-sensitive.
                string sortKey = SortID.ToString().Trim();
                if (sortKey == Text(12982))
                {
                    strOrder = Text(1341086);
                }
                else if (sortKey == Text(14008))
                {
                    strOrder = Text(1341179);
                }
                else if (sortKey == Text(14197))
                {
                    strOrder = Text(1256803);
                }
                else if (sortKey == Text(889))
                {
                    strOrder = Text(1256894);
                }
                else if (sortKey == Text(1217111))
                {
                    strOrder = Text(1256983);
                }
                else if (sortKey == Text(677))
                {
                    strOrder = Text(1257074);
                }
            }

            // strFilter is always assigned one of three forms below. strLink stays empty except
            // for the first pair of bill types, so the templates that embed it add nothing there
            // for other types.
            string strFilter = "";
            string strLink = "";
            if (BillTypeID == Text(601) || BillTypeID == Text(665))
            {
                strFilter = Text(1341272);
                strLink = Text(1341532);
            }
            else if (BillTypeID == Text(889) || BillTypeID == Text(921) || BillTypeID == Text(2255) || BillTypeID == Text(985))
            {
                // For these four types the filter has to wrap the escaped bill number twice, so it
                // is assembled here rather than read whole from the table.
                string[] strs = { Text(1341625), BillNumberID, Text(1341819), BillNumberID, Text(1342007) };
                strFilter = string.Concat(strs);
            }
            else
            {
                strFilter = Text(1342064);
            }

            // Two values share the sales builder, one goes to the purchase builder and one to the
            // inline query; any other value, null included, makes the statement just the single
            // fragment Text(45231).
            if (IsBusiness == Text(1198786) || IsBusiness == Text(1198805))
            {
                AppendSalesQuery(strSql, BillTypeID, BillNumberID, strOrder, strFilter, strLink);
            }
            else if (IsBusiness == Text(1198824))
            {
                AppendPurchaseQuery(strSql, BillTypeID, BillNumberID, strOrder, strLink);
            }
            else if (IsBusiness == Text(1198847))
            {
                // The inline query embeds the bill number twice and ends with the order fragment;
                // it uses neither strFilter nor strLink.
                AppendTexts(strSql, 1375331, 1376107, 1371962, 1376495, 1372902, 1373326, 1376933, 1377477, 1378455, 1378801, 1379039, 1379301, 1379322);
                strSql.Append(Text(1379632) + BillNumberID + Text(1380298));
                strSql.Append(Text(1380464) + BillNumberID + Text(1380503) + strOrder);
            }
            else
            {
                strSql.Append(Text(45231));
            }

            // The finished text and the empty ret table go to the helper for the database named by
            // DbName, and the table it returns is passed back unchanged.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), ret);
        }

        /// <summary>
        /// Sets a type-specific fragment strUsedType, and strUsedType1 only for Text(2229), then
        /// appends one of six templates chosen by BillTypeID, each ending with strOrder.
        /// </summary>
        private static void AppendSalesQuery(StringBuilder strSql, string BillTypeID, string BillNumberID, string strOrder, string strFilter, string strLink)
        {
            string strUsedType1 = "";
            string strUsedType = "";
            // The Text(2229), Text(601) and Text(677) checks are separate ifs, while the chain
            // starting at Text(695) is one else-if sequence. A type matching none of them leaves
            // strUsedType empty, and strUsedType1 stays empty for every type but Text(2229).
            if (BillTypeID == Text(2229))
            {
                strUsedType = Text(1342151);
                strUsedType1 = Text(1342194);
            }
            if (BillTypeID == Text(601))
            {
                strUsedType = Text(1342313);
            }
            if (BillTypeID == Text(677))
            {
                strUsedType = Text(1198569);
            }
            if (BillTypeID == Text(695))
            {
                strUsedType = Text(1198592);
            }
            else if (BillTypeID == Text(665))
            {
                strUsedType = Text(1198617);
            }
            else if (BillTypeID == Text(921))
            {
                strUsedType = Text(926);
            }
            else if (BillTypeID == Text(889))
            {
                strUsedType = Text(1342330);
            }
            else if (BillTypeID == Text(985) || BillTypeID == Text(2255) || BillTypeID == Text(941))
            {
                strUsedType = Text(2236);
            }
            else if (BillTypeID == Text(2351))
            {
                strUsedType = Text(1198659);
            }
            else if (BillTypeID == Text(2262) || BillTypeID == Text(2269))
            {
                strUsedType = Text(1198676);
            }
            else if (BillTypeID == Text(2426))
            {
                strUsedType = Text(1198705);
            }
            else if (BillTypeID == Text(2276))
            {
                strUsedType = Text(1342357);
            }

            // Only this sales builder lists Text(2276) with the single-lookup types; the purchase
            // builder sends it to its final else. Any type not matched by the conditions here
            // reaches the final else, which alone tells Text(2229) apart.
            if (BillTypeID == Text(753))
            {
                strSql.Append(Text(1342372) + strFilter + Text(1342872));
                AppendTexts(strSql, 1343120, 1343424, 1343736, 1344048, 1344085, 1344409, 1344795, 1344836);
                strSql.Append(Text(1344937) + BillNumberID + Text(1345645));
                strSql.Append(Text(1208016) + BillNumberID + Text(1346089) + strOrder);
            }
            else if (BillTypeID == Text(889) || BillTypeID == Text(921) || BillTypeID == Text(2255) || BillTypeID == Text(941) || BillTypeID == Text(985) || BillTypeID == Text(2276))
            {
                // Takes the caller's filter, the type fragment and the bill number once; strLink
                // is not used in this template.
                strSql.Append(Text(1346148) + strFilter + Text(1346360));
                AppendTexts(strSql, 1346664, 1346806);
                strSql.Append(Text(45231) + strUsedType + Text(1347068) + BillNumberID + Text(1347151) + strOrder);
            }
            else if (BillTypeID == Text(2262) || BillTypeID == Text(2269))
            {
                // strLink appears on both sides of the bill number in this template, so it changes
                // the text only when the caller matched Text(601) or Text(665).
                AppendTexts(strSql, 1347202, 1347780, 1348004, 1348200, 1348390, 1348564, 1348796, 1349006, 1349166, 1349205, 1349401, 1349565, 1349799, 1349922);
                strSql.Append(Text(1350096) + strUsedType + Text(1350244));
                AppendTexts(strSql, 1350355);
                strSql.Append(Text(1350603) + strLink + Text(1350708) + BillNumberID + Text(1350785) + strLink + Text(192957));
                strSql.Append(Text(1350842) + BillNumberID + Text(1346089) + strOrder);
            }
            else if (BillTypeID == Text(2351))
            {
                // The bill number is embedded twice and strLink twice, once in each of the two
                // joins appended below.
                AppendTexts(strSql, 1351240, 1351928, 1352088, 1352274, 1352472, 1352644, 1352782, 1352962, 1353083, 1353233, 1353417, 1353587);
                strSql.Append(Text(1353688) + strUsedType + Text(1353838));
                AppendTexts(strSql, 1354014);
                strSql.Append(Text(1354240) + strLink + Text(1350708) + BillNumberID + Text(192957));
                strSql.Append(Text(1354394) + strLink + Text(1354457));
                strSql.Append(Text(1354815) + BillNumberID + Text(1354860) + strOrder);
            }
            else if (BillTypeID == Text(677) || BillTypeID == Text(695))
            {
                // This template is the only sales one, apart from the final else, that places
                // strUsedType1, strFilter, strUsedType and strLink in a single statement.
                strSql.Append(Text(1354923) + strUsedType1 + Text(1355143) + strFilter + Text(1355393));
                AppendTexts(strSql, 1355641, 1355941, 1356293, 1356705, 1357043, 1357443, 1344795, 1344836);
                strSql.Append(Text(45231) + strUsedType + Text(1357915) + strLink + Text(1358369) + BillNumberID + Text(1350785) + strLink + Text(1358444));
                strSql.Append(Text(1358802) + BillNumberID + Text(1358843) + strOrder);
            }
            else
            {
                // The final template differs only in two field fragments: Text(2229) gets its own
                // pair, and every other type gets Text(1359160) with Text(6021).
                string strPrefix = Text(1358933);
                string strField = "";
                string strField2 = "";
                if (BillTypeID == Text(2229))
                {
                    strField = Text(1358976);
                    strField2 = Text(1359071);
                }
                else
                {
                    strField = Text(1359160);
                    strField2 = Text(6021);
                }
                strSql.Append(Text(1359221) + strField + strPrefix + Text(1359320) + strUsedType1 + Text(1359425) + strFilter + Text(1355393));
                AppendTexts(strSql, 1359641, 1359943, 1360285, 1360693, 1361029, 1361425, 1344795, 1344836);
                strSql.Append(Text(45231) + strUsedType + Text(1361897) + strField2 + Text(1361986) + strLink + Text(1358369) + BillNumberID + Text(1350785) + strLink + Text(1358444));
                strSql.Append(Text(1358802) + BillNumberID + Text(1358843) + strOrder);
            }
        }

        /// <summary>
        /// Mirrors the sales builder without a filter. Its Text(2229) check comes last and so
        /// replaces any earlier strUsedType, it reads strUsedType1 from a different id, and it has
        /// no Text(2276) case.
        /// </summary>
        private static void AppendPurchaseQuery(StringBuilder strSql, string BillTypeID, string BillNumberID, string strOrder, string strLink)
        {
            string strUsedType1 = "";
            string strUsedType = "";
            if (BillTypeID == Text(601))
            {
                strUsedType = Text(1342313);
            }
            if (BillTypeID == Text(677))
            {
                strUsedType = Text(1198569);
            }
            if (BillTypeID == Text(695))
            {
                strUsedType = Text(1198592);
            }
            else if (BillTypeID == Text(665))
            {
                strUsedType = Text(1198617);
            }
            else if (BillTypeID == Text(921))
            {
                strUsedType = Text(926);
            }
            else if (BillTypeID == Text(889))
            {
                strUsedType = Text(1342330);
            }
            else if (BillTypeID == Text(985) || BillTypeID == Text(2255) || BillTypeID == Text(941))
            {
                strUsedType = Text(2236);
            }
            else if (BillTypeID == Text(2351))
            {
                strUsedType = Text(1198659);
            }
            else if (BillTypeID == Text(2262) || BillTypeID == Text(2269))
            {
                strUsedType = Text(1198676);
            }
            else if (BillTypeID == Text(2426))
            {
                strUsedType = Text(1198705);
            }
            if (BillTypeID == Text(2229))
            {
                strUsedType = Text(1342151);
                strUsedType1 = Text(1362354);
            }

            if (BillTypeID == Text(753))
            {
                // Unlike the sales version, no filter fragment opens this template; the bill
                // number is still embedded twice before the order fragment.
                AppendTexts(strSql, 1362475, 1363139, 1363435, 1363743, 1344048, 1364057, 1364385, 1344795, 1344836);
                strSql.Append(Text(1344937) + BillNumberID + Text(1364771));
                strSql.Append(Text(1208016) + BillNumberID + Text(1365223) + strOrder);
            }
            else if (BillTypeID == Text(889) || BillTypeID == Text(921) || BillTypeID == Text(2255) || BillTypeID == Text(985) || BillTypeID == Text(941))
            {
                // Same tail as the sales single-lookup template, with a different opening and no
                // filter.
                AppendTexts(strSql, 1365282, 1365758, 1346806);
                strSql.Append(Text(45231) + strUsedType + Text(1347068) + BillNumberID + Text(1347151) + strOrder);
            }
            else if (BillTypeID == Text(2262) || BillTypeID == Text(2269))
            {
                // The middle three appends match the sales 2262/2269 template exactly; only the
                // leading column fragments and the closing fragment before strOrder differ.
                AppendTexts(strSql, 1365898, 1366396, 1348004, 1366622, 1366788, 1366926, 1367120, 1367294, 1367498, 1367648, 1367780, 1367942, 1368086, 1368284, 1368389);
                strSql.Append(Text(1350096) + strUsedType + Text(1350244));
                AppendTexts(strSql, 1350355);
                strSql.Append(Text(1350603) + strLink + Text(1350708) + BillNumberID + Text(1350785) + strLink + Text(192957));
                strSql.Append(Text(1368543) + BillNumberID + Text(1368941) + strOrder);
            }
            else if (BillTypeID == Text(2351))
            {
                // Shares several fragment ids with the sales 2351 template but swaps some column
                // ids and the join closing fragment.
                AppendTexts(strSql, 1368996, 1369594, 1369756, 1369940, 1352472, 1352644, 1352782, 1370138, 1370257, 1353233, 1370405, 1353587);
                strSql.Append(Text(1353688) + strUsedType + Text(1353838));
                AppendTexts(strSql, 1354014);
                strSql.Append(Text(1354240) + strLink + Text(1350708) + BillNumberID + Text(192957));
                strSql.Append(Text(1354394) + strLink + Text(1370571));
                strSql.Append(Text(1354815) + BillNumberID + Text(1370931) + strOrder);
            }
            else
            {
                string strField = "";
                string strField2 = "";
                if (BillTypeID == Text(2229))
                {
                    strField = Text(1358976);
                    strField2 = Text(1359071);
                }
                else
                {
                    strField = Text(1359160);
                    // Unlike the sales builder, types other than Text(2229) get an empty second
                    // field here instead of Text(6021).
                    strField2 = "";
                }
                // strUsedType1 is non-empty only for Text(2229), so this opening has extra text
                // only for that type.
                strSql.Append(Text(1370992) + strField + Text(1371093) + strUsedType1 + Text(1371136));
                AppendTexts(strSql, 1371576, 1371962, 1372400, 1372902, 1373326, 1373810, 1344795, 1344836);
                strSql.Append(Text(45231) + strUsedType + Text(1374370) + strField2 + Text(1374459) + BillNumberID + Text(1374917));
                strSql.Append(Text(1358802) + BillNumberID + Text(1365223) + strOrder);
            }
        }

        /// <summary>
        /// Appends fragments in the order given, so the argument order is the order of the SQL
        /// text; an empty list appends nothing.
        /// </summary>
        private static void AppendTexts(StringBuilder strSql, params int[] textIds)
        {
            foreach (int textId in textIds)
            {
                strSql.Append(Text(textId));
            }
        }

        /// <summary>
        /// Every SQL fragment in this class comes through this lookup, so changing a query means
        /// changing the table entry or the id passed here.
        /// </summary>
        private static string Text(int textId)
        {
            return StringTable.GetString(textId);
        }
    }
}
