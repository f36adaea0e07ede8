/*
 * Builds one query text for a bill-list report by joining fragments looked up from StringTable,
 * then runs it against the database chosen by DbName and returns the resulting DataTable. The
 * method first derives shared pieces: a trailing fragment from SortID, a linking fragment from
 * BillTypeID, and an escaped BillNumberID. IsBusiness then picks one of four query shapes, and
 * inside the first two, BillTypeID chooses the variant. Every fragment goes onto one StringBuilder
 * in turn, so the order of the appends is the order of the final text. Nothing is sent to the
 * database until the last statement.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// 获取单据列表报表
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Null becomes empty, and each single quote is doubled (A'B becomes A''B), the SQL
            // convention for a quote inside a quoted literal. Every later use of BillNumberID is
            // spliced straight into the query text, so this must run before any of them.
            BillNumberID = (BillNumberID ?? "").Replace("'", "''");
            // Sb collects the query text piece by piece; each branch below appends to it in the
            // order the fragments must appear.
            StringBuilder Sb = new StringBuilder();
            // Dt is handed to QueryDataTable at the end together with the text; nothing here fills
            // it.
            DataTable Dt = new DataTable();

            // Child stays empty unless SortID matches one of six looked-up keys. It is appended
            // last in most query shapes, so an empty value simply ends the text at the preceding
            // fragment.
            string Child = "";
            // A null SortID skips the matching and leaves Child empty.
            if (SortID != null)
            {
                // Trimming lets a SortID with surrounding spaces still equal a key; string ==
                // compares ordinally and case-sensitively, so case differences do not match.
                string sortKey = SortID.ToString().Trim();
                // The chain stops at the first key that matches, so if two lookups returned equal
                // text the earlier one would decide Child.
                if (sortKey == StringTable.GetString(12982))
                {
                    Child = StringTable.GetString(1341086);
                }
                else if (sortKey == StringTable.GetString(14008))
                {
                    Child = StringTable.GetString(1341179);
                }
                else if (sortKey == StringTable.GetString(14197))
                {
                    Child = StringTable.GetString(1256803);
                }
                else if (sortKey == StringTable.GetString(889))
                {
                    Child = StringTable.GetString(1256894);
                }
                else if (sortKey == StringTable.GetString(1217111))
                {
                    Child = StringTable.GetString(1256983);
                }
                else if (sortKey == StringTable.GetString(677))
                {
                    // A SortID that matches none of the six keys leaves Child empty rather than
                    // failing.
                    Child = StringTable.GetString(1257074);
                }
            }
            // billSecondId is always assigned below, from one of three sources depending on
            // BillTypeID, and is later joined into several of the query shapes.
            string billSecondId = "";//表体关联的单据ID
            // dtZstoreSecondId is filled only for the first pair of bill types checked below; for
            // every other BillTypeID it is joined into the query as empty text.
            string dtZstoreSecondId = "";
            // A null BillTypeID compares unequal to every lookup here and in the chains below, so
            // it falls through to the final else branches.
            if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(665))
            {
                billSecondId = StringTable.GetString(1961550);
                dtZstoreSecondId = StringTable.GetString(1341532);
            }
            else if (BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985))
            {
                // For these four bill types the linking fragment embeds the escaped BillNumberID
                // twice, between three fixed pieces, so unlike the other two cases it depends on
                // the bill number.
                string[] sqlstrs_search = new string[5];
                sqlstrs_search[0] = StringTable.GetString(1341625);
                sqlstrs_search[1] = BillNumberID;
                sqlstrs_search[2] = StringTable.GetString(1961850);
                sqlstrs_search[3] = BillNumberID;
                sqlstrs_search[4] = StringTable.GetString(1962046);
                // string.Concat joins the five array entries in index order with no separator, so
                // the array positions fix the order of the text.
                billSecondId = string.Concat(sqlstrs_search);
            }
            else
            {
                // Any other bill type gets a single fixed fragment that does not depend on the
                // bill number.
                billSecondId = StringTable.GetString(1342064);
            }

            // Two IsBusiness values share this shape; a third value, a fourth, and anything else
            // (null included) take the later branches.
            if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198805))
            {
                // strOrderByBill11 is filled only for one bill type in the chain below and
                // otherwise joins the query as empty text.
                string strOrderByBill11 = "";
                string strGoodsSource = "";
                // This check and the next are separate if statements, outside the else-if chain
                // that follows. A BillTypeID that matches none of these checks leaves
                // strGoodsSource empty, and it is then concatenated as empty text.
                if (BillTypeID == StringTable.GetString(601))
                {
                    strGoodsSource = StringTable.GetString(1342313);
                }
                if (BillTypeID == StringTable.GetString(677))
                {
                    strGoodsSource = StringTable.GetString(1198569);
                }
                if (BillTypeID == StringTable.GetString(695))
                {
                    strGoodsSource = StringTable.GetString(1198592);
                }
                else if (BillTypeID == StringTable.GetString(665))
                {
                    strGoodsSource = StringTable.GetString(1198617);
                }
                else if (BillTypeID == StringTable.GetString(921))
                {
                    strGoodsSource = StringTable.GetString(926);
                }
                else if (BillTypeID == StringTable.GetString(889))
                {
                    strGoodsSource = StringTable.GetString(1342330);
                }
                else if (BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(941))
                {
                    strGoodsSource = StringTable.GetString(2236);
                }
                else if (BillTypeID == StringTable.GetString(2351))
                {
                    strGoodsSource = StringTable.GetString(1198659);
                }
                else if (BillTypeID == StringTable.GetString(2262) || BillTypeID == StringTable.GetString(2269))
                {
                    strGoodsSource = StringTable.GetString(1198676);
                }
                else if (BillTypeID == StringTable.GetString(2229))
                {
                    // This bill type is the only one that also sets strOrderByBill11, which only
                    // the final else shape below uses.
                    strGoodsSource = StringTable.GetString(1962137);
                    strOrderByBill11 = StringTable.GetString(1962182);
                }
                else if (BillTypeID == StringTable.GetString(2426))
                {
                    strGoodsSource = StringTable.GetString(1198705);
                }
                else if (BillTypeID == StringTable.GetString(2276))
                {
                    // This goods-source case exists only in this IsBusiness shape; the chain for
                    // the single IsBusiness value further down has no case for this bill type.
                    strGoodsSource = StringTable.GetString(1342357);
                }

                // BillTypeID picks the query shape: one type, a group of six, a pair, a single
                // type, another pair, and a final else for everything else.
                if (BillTypeID == StringTable.GetString(753))
                {
                    // The opening fragment carries billSecondId in its middle. BillNumberID is
                    // spliced in twice further on, and Child closes the text.
                    Sb.Append(StringTable.GetString(1962301) + billSecondId + StringTable.GetString(1962799));
                    Sb.Append(StringTable.GetString(1376107));
                    Sb.Append(StringTable.GetString(1513283));
                    Sb.Append(StringTable.GetString(1513681));
                    Sb.Append(StringTable.GetString(1344048));
                    Sb.Append(StringTable.GetString(1963085));
                    Sb.Append(StringTable.GetString(1963497));
                    Sb.Append(StringTable.GetString(1344795));
                    Sb.Append(StringTable.GetString(1344836));
                    Sb.Append(StringTable.GetString(1344937) + BillNumberID + StringTable.GetString(1963969));
                    // Child is appended after the last fixed fragment, so the piece chosen from
                    // SortID, when present, ends the query.
                    Sb.Append(StringTable.GetString(1208016) + BillNumberID + StringTable.GetString(1346089) + Child);
                }
                else if (BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(2276) || BillTypeID == StringTable.GetString(941))
                {
                    // Two of the six types in this group are not among those that build
                    // billSecondId from BillNumberID above, so for them billSecondId holds the
                    // fixed fallback fragment.
                    Sb.Append(StringTable.GetString(1964421) + billSecondId + StringTable.GetString(1346360));
                    Sb.Append(StringTable.GetString(1511411));
                    Sb.Append(StringTable.GetString(1964627));
                    // Six pieces joined in index order: a leading fragment, the goods source, a
                    // fragment, the bill number, a fragment, and Child last.
                    string[] sqlstrs11 = new string[6];
                    sqlstrs11[0] = StringTable.GetString(45231);
                    sqlstrs11[1] = strGoodsSource;
                    sqlstrs11[2] = StringTable.GetString(1347068);
                    sqlstrs11[3] = BillNumberID;
                    sqlstrs11[4] = StringTable.GetString(1964923);
                    sqlstrs11[5] = Child;
                    Sb.Append(string.Concat(sqlstrs11));
                }
                else if (BillTypeID == StringTable.GetString(2262) || BillTypeID == StringTable.GetString(2269))
                {
                    // This pair of bill types builds the query from fixed fragments, with
                    // strGoodsSource, dtZstoreSecondId and BillNumberID spliced in near the end.
                    Sb.Append(StringTable.GetString(1964976));
                    Sb.Append(StringTable.GetString(1366396));
                    Sb.Append(StringTable.GetString(1965550));
                    Sb.Append(StringTable.GetString(1965788));
                    Sb.Append(StringTable.GetString(1966020));
                    Sb.Append(StringTable.GetString(1966238));
                    Sb.Append(StringTable.GetString(1966512));
                    Sb.Append(StringTable.GetString(1966768));
                    Sb.Append(StringTable.GetString(1967004));
                    Sb.Append(StringTable.GetString(1967228));
                    Sb.Append(StringTable.GetString(1349565));
                    Sb.Append(StringTable.GetString(1967470));
                    Sb.Append(StringTable.GetString(1967638));
                    Sb.Append(StringTable.GetString(1350096) + strGoodsSource + StringTable.GetString(1967856));
                    Sb.Append(StringTable.GetString(1350355));
                    // dtZstoreSecondId, which is set only for the first pair of bill types tested
                    // near the top, appears twice around BillNumberID.
                    string[] sqlstrs12 = new string[7];
                    sqlstrs12[0] = StringTable.GetString(1350603);
                    sqlstrs12[1] = dtZstoreSecondId;
                    sqlstrs12[2] = StringTable.GetString(1350708);
                    sqlstrs12[3] = BillNumberID;
                    sqlstrs12[4] = StringTable.GetString(1967969);
                    sqlstrs12[5] = dtZstoreSecondId;
                    sqlstrs12[6] = StringTable.GetString(192957);
                    Sb.Append(string.Concat(sqlstrs12));
                    // BillNumberID is spliced in a second time here, followed by Child.
                    Sb.Append(StringTable.GetString(1368543) + BillNumberID + StringTable.GetString(1346089) + Child);
                }
                else if (BillTypeID == StringTable.GetString(2351))
                {
                    // This layout resembles the pair branch above. It shares several fragments and
                    // its own splice points for strGoodsSource, dtZstoreSecondId and BillNumberID.
                    Sb.Append(StringTable.GetString(1968028));
                    Sb.Append(StringTable.GetString(1369594));
                    Sb.Append(StringTable.GetString(1968712));
                    Sb.Append(StringTable.GetString(1968940));
                    Sb.Append(StringTable.GetString(1969182));
                    Sb.Append(StringTable.GetString(1969398));
                    Sb.Append(StringTable.GetString(1352782));
                    Sb.Append(StringTable.GetString(1969580));
                    Sb.Append(StringTable.GetString(1969748));
                    Sb.Append(StringTable.GetString(1969944));
                    Sb.Append(StringTable.GetString(1970170));
                    Sb.Append(StringTable.GetString(1353587));
                    Sb.Append(StringTable.GetString(1353688) + strGoodsSource + StringTable.GetString(1353838));
                    Sb.Append(StringTable.GetString(1354014));
                    // Five pieces: dtZstoreSecondId and BillNumberID between fixed fragments,
                    // closed by the same fragment the pair branch uses.
                    string[] sqlstrs13 = new string[5];
                    sqlstrs13[0] = StringTable.GetString(1354240);
                    sqlstrs13[1] = dtZstoreSecondId;
                    sqlstrs13[2] = StringTable.GetString(1350708);
                    sqlstrs13[3] = BillNumberID;
                    sqlstrs13[4] = StringTable.GetString(192957);
                    Sb.Append(string.Concat(sqlstrs13));
                    // dtZstoreSecondId is joined in once more before the final filter append.
                    Sb.Append(StringTable.GetString(1354394) + dtZstoreSecondId + StringTable.GetString(1370571));
                    // The closing fragment here differs from the one the pair branch uses; Child
                    // then ends the text.
                    Sb.Append(StringTable.GetString(1354815) + BillNumberID + StringTable.GetString(1358843) + Child);
                }
                else if (BillTypeID == StringTable.GetString(2222) || BillTypeID == StringTable.GetString(2215))
                {
                    // This pair of types uses an all-fixed layout until BillNumberID is spliced
                    // into the last two appends; neither strGoodsSource nor billSecondId is used.
                    Sb.Append(StringTable.GetString(1970384));
                    Sb.Append(StringTable.GetString(1376107));
                    Sb.Append(StringTable.GetString(1371962));
                    Sb.Append(StringTable.GetString(1513681));
                    Sb.Append(StringTable.GetString(1372902));
                    Sb.Append(StringTable.GetString(1373326));
                    Sb.Append(StringTable.GetString(1376933));
                    Sb.Append(StringTable.GetString(1971214));
                    Sb.Append(StringTable.GetString(1972194));
                    Sb.Append(StringTable.GetString(1972614));
                    Sb.Append(StringTable.GetString(1379301));
                    Sb.Append(StringTable.GetString(1974462) + BillNumberID + StringTable.GetString(1975036));
                    Sb.Append(StringTable.GetString(1380464) + BillNumberID + StringTable.GetString(1975266) + Child);
                }
                else
                {
                    // strDepartId depends only on whether BillTypeID matches one of two lookups;
                    // every other type reaching this fallback shape gets the second fragment.
                    string strDepartId = "";
                    if (BillTypeID == StringTable.GetString(695) || BillTypeID == StringTable.GetString(677))
                    {
                        strDepartId = StringTable.GetString(1358900);
                    }
                    else
                    {
                        strDepartId = StringTable.GetString(1358933);
                    }
                    string dType = "";
                    string modelId = "";
                    // dType and modelId are set together: one bill type gets both, and all others
                    // get a fixed dType and an empty modelId.
                    if (BillTypeID == StringTable.GetString(2229))
                    {
                        dType = StringTable.GetString(1358976);
                        modelId = StringTable.GetString(1359071);
                    }
                    else
                    {
                        dType = StringTable.GetString(1359160);
                        modelId = "";
                    }
                    // Eight pieces joined in index order. strOrderByBill11 follows dType directly
                    // and is empty text except for the one type that set it above.
                    string[] sqlstrs = new string[8];
                    sqlstrs[0] = StringTable.GetString(858963);
                    sqlstrs[1] = strDepartId;
                    sqlstrs[2] = StringTable.GetString(1975381);
                    sqlstrs[3] = dType;
                    sqlstrs[4] = strOrderByBill11;
                    sqlstrs[5] = StringTable.GetString(1975426);
                    sqlstrs[6] = billSecondId;
                    sqlstrs[7] = StringTable.GetString(1342872);
                    Sb.Append(string.Concat(sqlstrs));
                    Sb.Append(StringTable.GetString(1371576));
                    Sb.Append(StringTable.GetString(1371962));
                    Sb.Append(StringTable.GetString(1372400));
                    Sb.Append(StringTable.GetString(1372902));
                    Sb.Append(StringTable.GetString(1373326));
                    Sb.Append(StringTable.GetString(1373810));
                    Sb.Append(StringTable.GetString(1344795));
                    Sb.Append(StringTable.GetString(1344836));
                    // Eleven pieces: goods source, modelId, and dtZstoreSecondId twice around
                    // BillNumberID, each separated by fixed fragments.
                    string[] sqlstrs9 = new string[11];
                    sqlstrs9[0] = StringTable.GetString(45231);
                    sqlstrs9[1] = strGoodsSource;
                    sqlstrs9[2] = StringTable.GetString(1975744);
                    sqlstrs9[3] = modelId;
                    sqlstrs9[4] = StringTable.GetString(1975837);
                    sqlstrs9[5] = dtZstoreSecondId;
                    sqlstrs9[6] = StringTable.GetString(1358369);
                    sqlstrs9[7] = BillNumberID;
                    sqlstrs9[8] = StringTable.GetString(1967969);
                    sqlstrs9[9] = dtZstoreSecondId;
                    sqlstrs9[10] = StringTable.GetString(1358444);
                    Sb.Append(string.Concat(sqlstrs9));
                    // BillNumberID is spliced in again in the last append, with Child at the very
                    // end.
                    Sb.Append(StringTable.GetString(1358802) + BillNumberID + StringTable.GetString(1368941) + Child);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                // This IsBusiness value repeats the goods-source selection with two differences.
                // The bill type that sets strOrderByBill11 takes other lookups, and the type
                // handled last in the earlier chain has no case.
                string strOrderByBill11 = "";
                string strGoodsSource = "";
                if (BillTypeID == StringTable.GetString(601))
                {
                    strGoodsSource = StringTable.GetString(1342313);
                }
                // As in the first shape, this and the previous check stand apart from the else-if
                // chain below.
                if (BillTypeID == StringTable.GetString(677))
                {
                    strGoodsSource = StringTable.GetString(1198569);
                }
                if (BillTypeID == StringTable.GetString(695))
                {
                    strGoodsSource = StringTable.GetString(1198592);
                }
                else if (BillTypeID == StringTable.GetString(665))
                {
                    strGoodsSource = StringTable.GetString(1198617);
                }
                else if (BillTypeID == StringTable.GetString(921))
                {
                    strGoodsSource = StringTable.GetString(926);
                }
                else if (BillTypeID == StringTable.GetString(889))
                {
                    strGoodsSource = StringTable.GetString(1342330);
                }
                else if (BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(941))
                {
                    strGoodsSource = StringTable.GetString(2236);
                }
                else if (BillTypeID == StringTable.GetString(2351))
                {
                    strGoodsSource = StringTable.GetString(1198659);
                }
                else if (BillTypeID == StringTable.GetString(2262) || BillTypeID == StringTable.GetString(2269))
                {
                    strGoodsSource = StringTable.GetString(1198676);
                }
                else if (BillTypeID == StringTable.GetString(2229))
                {
                    // Both the goods source and strOrderByBill11 come from different lookups than
                    // in the first shape's case for this bill type.
                    strGoodsSource = StringTable.GetString(1342151);
                    strOrderByBill11 = StringTable.GetString(1342194);
                }
                else if (BillTypeID == StringTable.GetString(2426))
                {
                    strGoodsSource = StringTable.GetString(1198705);
                }

                // BillTypeID picks among five shapes here. The group below drops the type the
                // first shape added to it, and the pair that earlier had its own all-fixed layout
                // has no branch, so those types fall through to the final else.
                if (BillTypeID == StringTable.GetString(753))
                {
                    // Unlike the first shape's branch for this type, the opening carries no
                    // billSecondId. BillNumberID still appears twice, and Child closes the text.
                    Sb.Append(StringTable.GetString(1976203));
                    Sb.Append(StringTable.GetString(1376107));
                    Sb.Append(StringTable.GetString(1976887));
                    Sb.Append(StringTable.GetString(1513681));
                    Sb.Append(StringTable.GetString(1344048));
                    Sb.Append(StringTable.GetString(1977381));
                    Sb.Append(StringTable.GetString(1977893));
                    Sb.Append(StringTable.GetString(1344795));
                    Sb.Append(StringTable.GetString(1344836));
                    Sb.Append(StringTable.GetString(1344937) + BillNumberID + StringTable.GetString(1364771));
                    Sb.Append(StringTable.GetString(1208016) + BillNumberID + StringTable.GetString(1365223) + Child);
                }
                else if (BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
                {
                    // This is the same six-piece join as in the first shape, but the opening has
                    // no billSecondId and the piece after BillNumberID is a different fragment.
                    Sb.Append(StringTable.GetString(1978317));
                    Sb.Append(StringTable.GetString(1511411));
                    Sb.Append(StringTable.GetString(1964627));
                    string[] sqlstrs11 = new string[6];
                    sqlstrs11[0] = StringTable.GetString(45231);
                    sqlstrs11[1] = strGoodsSource;
                    sqlstrs11[2] = StringTable.GetString(1347068);
                    sqlstrs11[3] = BillNumberID;
                    sqlstrs11[4] = StringTable.GetString(1347151);
                    sqlstrs11[5] = Child;
                    Sb.Append(string.Concat(sqlstrs11));
                }
                else if (BillTypeID == StringTable.GetString(2262) || BillTypeID == StringTable.GetString(2269))
                {
                    // This opening is longer than the first shape's version, but the goods-source
                    // and dtZstoreSecondId splices at the end follow the same pattern.
                    Sb.Append(StringTable.GetString(1978791));
                    Sb.Append(StringTable.GetString(1366396));
                    Sb.Append(StringTable.GetString(1965550));
                    Sb.Append(StringTable.GetString(1979305));
                    Sb.Append(StringTable.GetString(1979519));
                    Sb.Append(StringTable.GetString(1979701));
                    Sb.Append(StringTable.GetString(1979939));
                    Sb.Append(StringTable.GetString(1980159));
                    Sb.Append(StringTable.GetString(1980409));
                    Sb.Append(StringTable.GetString(1980603));
                    Sb.Append(StringTable.GetString(1980781));
                    Sb.Append(StringTable.GetString(1980951));
                    Sb.Append(StringTable.GetString(1368086));
                    Sb.Append(StringTable.GetString(1981175));
                    Sb.Append(StringTable.GetString(1981325));
                    Sb.Append(StringTable.GetString(1350096) + strGoodsSource + StringTable.GetString(1967856));
                    Sb.Append(StringTable.GetString(1350355));
                    string[] sqlstrs12 = new string[7];
                    sqlstrs12[0] = StringTable.GetString(1350603);
                    sqlstrs12[1] = dtZstoreSecondId;
                    sqlstrs12[2] = StringTable.GetString(1350708);
                    sqlstrs12[3] = BillNumberID;
                    sqlstrs12[4] = StringTable.GetString(1967969);
                    sqlstrs12[5] = dtZstoreSecondId;
                    sqlstrs12[6] = StringTable.GetString(192957);
                    Sb.Append(string.Concat(sqlstrs12));
                    Sb.Append(StringTable.GetString(1368543) + BillNumberID + StringTable.GetString(1346089) + Child);
                }
                else if (BillTypeID == StringTable.GetString(2351))
                {
                    // This matches the first shape's version except for the opening fragment and
                    // the closing fragment before Child.
                    Sb.Append(StringTable.GetString(1981525));
                    Sb.Append(StringTable.GetString(1369594));
                    Sb.Append(StringTable.GetString(1968712));
                    Sb.Append(StringTable.GetString(1968940));
                    Sb.Append(StringTable.GetString(1969182));
                    Sb.Append(StringTable.GetString(1969398));
                    Sb.Append(StringTable.GetString(1352782));
                    Sb.Append(StringTable.GetString(1969580));
                    Sb.Append(StringTable.GetString(1969748));
                    Sb.Append(StringTable.GetString(1969944));
                    Sb.Append(StringTable.GetString(1970170));
                    Sb.Append(StringTable.GetString(1353587));
                    Sb.Append(StringTable.GetString(1353688) + strGoodsSource + StringTable.GetString(1353838));
                    Sb.Append(StringTable.GetString(1354014));
                    string[] sqlstrs13 = new string[5];
                    sqlstrs13[0] = StringTable.GetString(1354240);
                    sqlstrs13[1] = dtZstoreSecondId;
                    sqlstrs13[2] = StringTable.GetString(1350708);
                    sqlstrs13[3] = BillNumberID;
                    sqlstrs13[4] = StringTable.GetString(192957);
                    Sb.Append(string.Concat(sqlstrs13));
                    Sb.Append(StringTable.GetString(1354394) + dtZstoreSecondId + StringTable.GetString(1370571));
                    Sb.Append(StringTable.GetString(1354815) + BillNumberID + StringTable.GetString(1346089) + Child);
                }
                else
                {
                    // This shape has no strDepartId and no billSecondId; the opening takes only
                    // dType and strOrderByBill11.
                    string dType = "";
                    string modelId = "";
                    if (BillTypeID == StringTable.GetString(2229))
                    {
                        dType = StringTable.GetString(1358976);
                        modelId = StringTable.GetString(1359071);
                    }
                    else
                    {
                        dType = StringTable.GetString(1359160);
                        modelId = "";
                    }
                    string[] sqlstrs = new string[5];
                    sqlstrs[0] = StringTable.GetString(1359221);
                    sqlstrs[1] = dType;
                    sqlstrs[2] = StringTable.GetString(1982139);
                    sqlstrs[3] = strOrderByBill11;
                    sqlstrs[4] = StringTable.GetString(1982184);
                    Sb.Append(string.Concat(sqlstrs));
                    Sb.Append(StringTable.GetString(1371576));
                    Sb.Append(StringTable.GetString(1371962));
                    Sb.Append(StringTable.GetString(1372400));
                    Sb.Append(StringTable.GetString(1372902));
                    Sb.Append(StringTable.GetString(1373326));
                    Sb.Append(StringTable.GetString(1373810));
                    Sb.Append(StringTable.GetString(1344795));
                    Sb.Append(StringTable.GetString(1344836));
                    // Seven pieces: goods source, modelId and BillNumberID between fixed
                    // fragments; dtZstoreSecondId is not used in this shape.
                    string[] sqlstrs9 = new string[7];
                    sqlstrs9[0] = StringTable.GetString(45231);
                    sqlstrs9[1] = strGoodsSource;
                    sqlstrs9[2] = StringTable.GetString(1361897);
                    sqlstrs9[3] = modelId;
                    sqlstrs9[4] = StringTable.GetString(1374459);
                    sqlstrs9[5] = BillNumberID;
                    sqlstrs9[6] = StringTable.GetString(1374917);
                    Sb.Append(string.Concat(sqlstrs9));
                    // BillNumberID appears again in the final append, followed by Child.
                    Sb.Append(StringTable.GetString(1358802) + BillNumberID + StringTable.GetString(1982640) + Child);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // This IsBusiness value ignores BillTypeID, strGoodsSource and billSecondId. The
                // text is fixed apart from BillNumberID, spliced into the last two appends, and
                // the trailing Child.
                Sb.Append(StringTable.GetString(1375331));
                Sb.Append(StringTable.GetString(1376107));
                Sb.Append(StringTable.GetString(1371962));
                Sb.Append(StringTable.GetString(1376495));
                Sb.Append(StringTable.GetString(1372902));
                Sb.Append(StringTable.GetString(1373326));
                Sb.Append(StringTable.GetString(1376933));
                Sb.Append(StringTable.GetString(1377477));
                Sb.Append(StringTable.GetString(1378455));
                Sb.Append(StringTable.GetString(1378801));
                Sb.Append(StringTable.GetString(1379039));
                Sb.Append(StringTable.GetString(1379301));
                Sb.Append(StringTable.GetString(1379322));
                Sb.Append(StringTable.GetString(1379632) + BillNumberID + StringTable.GetString(1380298));
                Sb.Append(StringTable.GetString(1380464) + BillNumberID + StringTable.GetString(1380503) + Child);
            }
            else
            {
                // An IsBusiness matching none of the four looked-up values, null included, sends
                // this single fragment alone as the whole query, with no parameter spliced in.
                Sb.Append(StringTable.GetString(45231));
            }
            // DbName selects the database, and the joined text and Dt go to QueryDataTable, whose
            // DataTable is returned as is. Nothing here catches an exception raised by the lookup
            // or the query, so it reaches the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Sb.ToString(), Dt);
        }
    }
}
