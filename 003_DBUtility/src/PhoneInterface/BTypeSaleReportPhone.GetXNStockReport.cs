/*
 * Builds one long SQL text from numbered StringTable entries, runs it against the database named
 * by DbName and returns the resulting DataTable. It first calls getUserPower, then turns PNum,
 * KNum, UserId and the product and storage ids into seven filter fragments and two type-id
 * fragments. A fixed run of appends then splices those fragments into the fixed entries. The code
 * decides only which entries are joined and in what order. Every fragment must be assigned before
 * the appends begin, because most of them are used in several places.
 */
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // PNum and KNum are passed by ref, so the values the caller supplied can be replaced
            // here before the branches below test them. BNum, ANum, SNum and ENum are class fields
            // passed through the same call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // The table from DStruct.DTStockReport is handed to QueryDataTable at the end,
            // together with the SQL text.
            DataTable dt = DStruct.DTStockReport();
            StringBuilder xnsb = new StringBuilder();
            // XNWhere stays empty when SortID is null, so the final append then adds nothing after
            // its last fixed entry.
            string XNWhere = "";
            if (SortID != null)
            {
                // SortID is matched in turn against four StringTable entries, and the first match
                // picks the column expression. Any other non-null value falls through to
                // i.PNumber. For example, a SortID equal to entry 14197 yields i.KTypeNumber, and
                // one matching none of the four yields i.PNumber.
                if (SortID.ToString().ToNullDB().IsEquals(StringTable.GetString(12982)))
                {
                    XNWhere = "i.BillType_ID";
                }
                else
                    if (SortID.ToString().ToNullDB().IsEquals(StringTable.GetString(14008)))
                    {
                        XNWhere = "i.BTypeNumber";
                    }
                    else
                        if (SortID.ToString().ToNullDB().IsEquals(StringTable.GetString(14197)))
                        {
                            XNWhere = "i.KTypeNumber";
                        }
                        else
                            if (SortID.ToString().ToNullDB().IsEquals(StringTable.GetString(889)))
                            {
                                XNWhere = "i.PKindID";
                            }
                            else
                            {
                                XNWhere = "i.PNumber";
                            }
            }
            // All seven filter fragments start empty, but every branch below assigns each of them,
            // so none keeps this initial value.
            string wsql_tj = "";
            string wsql_del = "";
            string if_sql2_1 = "";
            string if_sql1_1 = "";
            string wsql_add = "";
            string wsql_tj2 = "";
            string wsql_tj3 = "";

            string p_typeid = "";
            string k_typeid = "";

            // When PTypeID_ equals entry 28256, p_typeid is entry 1552352 alone. Otherwise
            // PTypeID_ passes through SqlText and the same entry is appended, so p_typeid always
            // ends with entry 1552352.
            if (PTypeID_.ToNullDB().IsEquals(StringTable.GetString(28256)))
                p_typeid = StringTable.GetString(1552352);
            else
                p_typeid = SqlText(PTypeID_) + StringTable.GetString(1552352);

            // Same rule for KTypeID_, producing k_typeid.
            if (KTypeID_.ToNullDB().IsEquals(StringTable.GetString(28256)))
                k_typeid = StringTable.GetString(1552352);
            else
                k_typeid = SqlText(KTypeID_) + StringTable.GetString(1552352);

            // A UserId equal to entry 38804 gets fragments with no user id embedded. Its wsql_tj,
            // wsql_del and wsql_tj3 match the KNum branch below, and its if_sql2_1 matches the
            // PNum branch. Its wsql_add, wsql_tj2 and if_sql1_1 are different entries.
            if (UserId.IsEquals(StringTable.GetString(38804)))
            {
                if_sql2_1 = StringTable.GetString(1284719);
                wsql_tj = StringTable.GetString(1731901);
                wsql_del = StringTable.GetString(1731944);
                if_sql1_1 = StringTable.GetString(1731971);
                wsql_add = StringTable.GetString(1732000);
                wsql_tj2 = StringTable.GetString(1732029);
                wsql_tj3 = StringTable.GetString(1732062);
            }
            else
            {
                // UserId is overwritten with its SqlText form here, so every later concatenation
                // uses the processed value, not the raw argument.
                UserId = SqlText(UserId);
                // PNum is compared with the same entry 12982 that SortID's first case uses. On a
                // match both product fragments are fixed text. Otherwise each embeds the user id
                // between a prefix entry and a closing entry.
                if (PNum.IsEquals(StringTable.GetString(12982)))
                {
                    if_sql2_1 = StringTable.GetString(1284719);
                    if_sql1_1 = StringTable.GetString(1732099);
                }
                else
                {
                    if_sql1_1 = StringTable.GetString(1732126) + UserId + StringTable.GetString(150322);
                    if_sql2_1 = StringTable.GetString(1649505) + UserId + StringTable.GetString(1649677);
                }
                // KNum decides the five remaining fragments first. Only when KNum does not match
                // does PNum choose between the two user-specific sets below.
                if (KNum.IsEquals(StringTable.GetString(12982)))
                {
                    wsql_tj3 = StringTable.GetString(1732062);
                    wsql_add = StringTable.GetString(1732274);
                    wsql_tj2 = StringTable.GetString(1732305);
                    wsql_tj = StringTable.GetString(1731901);
                    wsql_del = StringTable.GetString(1731944);
                }
                else if (PNum.IsEquals(StringTable.GetString(12982)))
                {
                    // With KNum unmatched but PNum matched, each of the five fragments embeds the
                    // user id once, mostly closed by entry 150322.
                    wsql_tj3 = StringTable.GetString(1732336) + UserId + StringTable.GetString(150322);
                    wsql_tj2 = StringTable.GetString(1732482) + UserId + StringTable.GetString(150322);
                    wsql_add = StringTable.GetString(1732630) + UserId + StringTable.GetString(150322);
                    wsql_del = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    wsql_tj = StringTable.GetString(1732945) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    // With neither matched, wsql_tj3 and wsql_tj embed the user id twice, joined
                    // by entry 1335565. wsql_del is the same text as in the branch above.
                    wsql_tj3 = StringTable.GetString(1733101) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                    wsql_tj2 = StringTable.GetString(1733333) + UserId + StringTable.GetString(150322);
                    wsql_add = StringTable.GetString(1733591) + UserId + StringTable.GetString(150322);
                    wsql_del = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    wsql_tj = StringTable.GetString(1733843) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                }
            }

            // From here the text grows in a fixed order. Each fragment only fits the fixed entries
            // directly around it, so reordering appends changes the query.
            xnsb.Append(StringTable.GetString(1734087));
            xnsb.Append(StringTable.GetString(1734293));
            xnsb.Append(StringTable.GetString(1734605));
            xnsb.Append(StringTable.GetString(1734658));
            xnsb.Append(StringTable.GetString(1734934));
            xnsb.Append(StringTable.GetString(1735130));
            xnsb.Append(StringTable.GetString(1735412));
            xnsb.Append(StringTable.GetString(1735674));
            xnsb.Append(StringTable.GetString(1735866));
            xnsb.Append(StringTable.GetString(1736122));
            xnsb.Append(StringTable.GetString(1736394));
            // if_sql2_1 is spliced in only here.
            xnsb.Append(StringTable.GetString(1305880) + if_sql2_1);
            xnsb.Append(StringTable.GetString(1736425));
            xnsb.Append(StringTable.GetString(1736452));
            // The integer j is concatenated as decimal text here and once more near the end.
            xnsb.Append(StringTable.GetString(1736778) + j + StringTable.GetString(1736825));
            xnsb.Append(StringTable.GetString(1737003));
            xnsb.Append(StringTable.GetString(1737249));
            xnsb.Append(StringTable.GetString(1737505));
            // This opens the first of six blocks, each carrying both type ids, wsql_del and
            // if_sql1_1. Blocks differ in their lead fragment: wsql_tj here, none in the next two,
            // then wsql_add, wsql_tj2 and wsql_tj3. Only this block wraps wsql_del with entry
            // 45231.
            xnsb.Append(StringTable.GetString(1291631) + wsql_tj);
            xnsb.Append(StringTable.GetString(1652007) + p_typeid + StringTable.GetString(1737715) + k_typeid + StringTable.GetString(97044));
            xnsb.Append(StringTable.GetString(1737766) + wsql_del + StringTable.GetString(45231));
            xnsb.Append(StringTable.GetString(1737875));
            xnsb.Append(StringTable.GetString(1737912));
            xnsb.Append(StringTable.GetString(1737985) + if_sql1_1);
            xnsb.Append(StringTable.GetString(1738094));
            xnsb.Append(StringTable.GetString(1738215));
            xnsb.Append(StringTable.GetString(1738276));
            xnsb.Append(StringTable.GetString(1738448));
            xnsb.Append(StringTable.GetString(1738618));
            xnsb.Append(StringTable.GetString(1738858));
            xnsb.Append(StringTable.GetString(1739080));
            // Second block: it has no lead fragment and, like the first, puts p_typeid before
            // k_typeid.
            xnsb.Append(StringTable.GetString(1739276) + p_typeid + StringTable.GetString(1739416) + k_typeid + StringTable.GetString(97044));
            xnsb.Append(StringTable.GetString(1739469));
            xnsb.Append(StringTable.GetString(1739619) + wsql_del);
            xnsb.Append(StringTable.GetString(1739680));
            xnsb.Append(StringTable.GetString(1739785));
            xnsb.Append(StringTable.GetString(1739842) + if_sql1_1);
            xnsb.Append(StringTable.GetString(1739901));
            xnsb.Append(StringTable.GetString(1740004));
            xnsb.Append(StringTable.GetString(1740107));
            xnsb.Append(StringTable.GetString(1740132));
            xnsb.Append(StringTable.GetString(1740316));
            xnsb.Append(StringTable.GetString(1740492));
            xnsb.Append(StringTable.GetString(1740754));
            xnsb.Append(StringTable.GetString(1740769));
            xnsb.Append(StringTable.GetString(1740989));
            // Third block: same type-id order, but closed with entry 1741323 instead of 97044.
            xnsb.Append(StringTable.GetString(1741181) + p_typeid + StringTable.GetString(1739416) + k_typeid + StringTable.GetString(1741323));
            xnsb.Append(StringTable.GetString(1741366));
            xnsb.Append(StringTable.GetString(1741479) + wsql_del);
            xnsb.Append(StringTable.GetString(1741538));
            xnsb.Append(StringTable.GetString(1741577));
            // These two appends repeat the pair that closes the previous block, so both blocks end
            // on the same if_sql1_1 filter.
            xnsb.Append(StringTable.GetString(1739785));
            xnsb.Append(StringTable.GetString(1739842) + if_sql1_1);
            xnsb.Append(StringTable.GetString(1741648));
            xnsb.Append(StringTable.GetString(1647746));
            xnsb.Append(StringTable.GetString(1741850));
            xnsb.Append(StringTable.GetString(1742080));
            xnsb.Append(StringTable.GetString(1742262));
            // Fourth block: wsql_add leads, and from here on k_typeid comes before p_typeid.
            xnsb.Append(StringTable.GetString(1742416) + wsql_add);
            xnsb.Append(StringTable.GetString(1742437) + k_typeid + StringTable.GetString(1178186));
            xnsb.Append(StringTable.GetString(1742589) + p_typeid + StringTable.GetString(1742636));
            xnsb.Append(StringTable.GetString(1742713) + wsql_del);
            xnsb.Append(StringTable.GetString(1742772));
            xnsb.Append(StringTable.GetString(1742883));
            xnsb.Append(StringTable.GetString(1739842) + if_sql1_1);
            xnsb.Append(StringTable.GetString(1742944));
            xnsb.Append(StringTable.GetString(1743057));
            // Fifth block: wsql_tj2 leads, then both type ids in one append.
            xnsb.Append(StringTable.GetString(1743285) + wsql_tj2);
            xnsb.Append(StringTable.GetString(1743308) + k_typeid + StringTable.GetString(1743419) + p_typeid + StringTable.GetString(1178186));
            xnsb.Append(StringTable.GetString(1743468));
            xnsb.Append(StringTable.GetString(1743527) + wsql_del);
            xnsb.Append(StringTable.GetString(1743588));
            xnsb.Append(StringTable.GetString(1743701));
            xnsb.Append(StringTable.GetString(1743760) + if_sql1_1);
            xnsb.Append(StringTable.GetString(1743817));
            xnsb.Append(StringTable.GetString(1743932));
            xnsb.Append(StringTable.GetString(1744007));
            xnsb.Append(StringTable.GetString(1744171));
            xnsb.Append(StringTable.GetString(1744250));
            xnsb.Append(StringTable.GetString(1744602));
            xnsb.Append(StringTable.GetString(1744705));
            xnsb.Append(StringTable.GetString(1745075));
            // Sixth block: wsql_tj3 leads, followed by the same type-id and wsql_del pattern.
            xnsb.Append(StringTable.GetString(1745207) + wsql_tj3);
            xnsb.Append(StringTable.GetString(1745236) + k_typeid + StringTable.GetString(1743419) + p_typeid + StringTable.GetString(1178186));
            xnsb.Append(StringTable.GetString(1745349));
            xnsb.Append(StringTable.GetString(1745412) + wsql_del);
            xnsb.Append(StringTable.GetString(1745473));
            xnsb.Append(StringTable.GetString(1743760) + if_sql1_1);
            xnsb.Append(StringTable.GetString(1745631));
            xnsb.Append(StringTable.GetString(1745742));
            // Second use of j.
            xnsb.Append(StringTable.GetString(1745835) + j + StringTable.GetString(1745892));
            // This piece uses SqlText(PTypeID_) twice directly instead of p_typeid, so the entry
            // 28256 substitution does not apply here. XNWhere is the very last text appended.
            xnsb.Append(StringTable.GetString(1745963) + SqlText(PTypeID_) + StringTable.GetString(1627889) + SqlText(PTypeID_) + StringTable.GetString(1746000) + XNWhere);
            // The finished text and dt go to QueryDataTable on the helper that
            // DbHelperSQL.getDataBase returns for DbName. The DataTable it returns is the method's
            // result.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(xnsb.ToString(), dt);
        }
    }
}
