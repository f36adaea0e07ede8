/*
 * Builds one SQL query for a stock report and runs it against the database named by DbName,
 * returning the DataTable that the query helper produces. The query text is assembled in a
 * StringBuilder from fixed StringTable fragments, with caller values spliced in between them.
 * Before anything else, Fuchsia.Load runs on this instance; it can rewrite PNum and KNum, and
 * those values then select the user-filter fragments. A sort fragment is chosen from SortID, and
 * product and storage fragments are built from PTypeID_ and KTypeID_. Every fragment must be ready
 * before the long run of Append calls, because each one is reused at several points in that single
 * query string.
 */
using Support;
using System;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // PNum and KNum are passed by ref, so the checks further down on PNum and KNum test
            // the values left by Load, not the ones the caller sent. The fields BNum, ANum, SNum
            // and ENum are passed by ref as well, so Load can change this instance's state before
            // the query is built.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref this.BNum, ref KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            // This empty table goes to QueryDataTable together with the finished SQL, and whatever
            // that call returns is the method's result.
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // This holds the sort fragment, which is appended last. If SortID is null it stays
            // empty, so the final Append adds nothing after the product filter.
            string str = "";
            if (SortID != null)
            {
                // The four known SortID values are compared after Trim, so surrounding spaces
                // still match. Any other non-null value falls through to the default fragment in
                // the else branch.
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    str = StringTable.GetString(1256633);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    str = StringTable.GetString(1256718);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    str = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    str = StringTable.GetString(1256894);
                }
                else
                {
                    str = StringTable.GetString(1284428);
                }
            }
            // These seven fragments (str2, str3, str4, text, text2, text3, text4) hold the
            // user-dependent filters. They start empty and are always assigned in one of the
            // branches below, before the query is assembled.
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string pid_;
            string pid_2;
            // Doubling single quotes keeps an apostrophe in an ID from ending a quoted SQL
            // literal; for example, A'B becomes A''B. Both IDs are dereferenced here, so a null
            // PTypeID_ or KTypeID_ throws NullReferenceException. The escaped values are what the
            // comparisons below use.
            PTypeID_ = PTypeID_.Replace("'", "''");
            KTypeID_ = KTypeID_.Replace("'", "''");
            // When the trimmed product ID equals the StringTable entry 28256, pid_ is only the
            // fixed suffix fragment. Otherwise the escaped ID is placed before that suffix, so
            // A''B gives A''B followed by the suffix.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                pid_ = StringTable.GetString(1552352);
            }
            else
            {
                pid_ = PTypeID_ + StringTable.GetString(1552352);
            }
            // The storage ID goes through the same rule into pid_2, using the same comparison
            // entry and the same suffix as the product ID.
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                pid_2 = StringTable.GetString(1552352);
            }
            else
            {
                pid_2 = KTypeID_ + StringTable.GetString(1552352);
            }
            // A UserId equal to this entry takes one fixed set of all seven fragments. UserId
            // itself is never spliced into the query on this path, which is why it is escaped only
            // in the else branch.
            if (UserId == StringTable.GetString(38804))
            {
                str4 = StringTable.GetString(1284719);
                str2 = StringTable.GetString(1731901);
                str3 = StringTable.GetString(1731944);
                text = StringTable.GetString(1731971);
                text2 = StringTable.GetString(1732000);
                text3 = StringTable.GetString(1732029);
                text4 = StringTable.GetString(1732062);
            }
            else
            {
                // A null UserId becomes empty and quotes are doubled, because UserId is
                // concatenated into several fragments below.
                UserId = (UserId ?? "").Replace("'", "''");
                // PNum decides text and str4. When it matches entry 12982, the same entry SortID's
                // first case is compared with, both get fixed fragments. Otherwise both embed
                // UserId between a prefix and a suffix.
                if (PNum == StringTable.GetString(12982))
                {
                    str4 = StringTable.GetString(1284719);
                    text = StringTable.GetString(1732099);
                }
                else
                {
                    text = StringTable.GetString(1732126) + UserId + StringTable.GetString(150322);
                    str4 = StringTable.GetString(1649505) + UserId + StringTable.GetString(1649677);
                }
                // KNum decides the other five fragments, with three outcomes. If KNum matches
                // entry 12982, all five are fixed. If only PNum matches, each embeds UserId once.
                // If neither matches, text4 and str2 embed UserId twice. str3 is the same in both
                // user-dependent cases.
                if (KNum == StringTable.GetString(12982))
                {
                    text4 = StringTable.GetString(1732062);
                    text2 = StringTable.GetString(1732274);
                    text3 = StringTable.GetString(1732305);
                    str2 = StringTable.GetString(1731901);
                    str3 = StringTable.GetString(1731944);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    text4 = StringTable.GetString(1732336) + UserId + StringTable.GetString(150322);
                    text3 = StringTable.GetString(1732482) + UserId + StringTable.GetString(150322);
                    text2 = StringTable.GetString(1732630) + UserId + StringTable.GetString(150322);
                    str3 = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    str2 = StringTable.GetString(1732945) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    text4 = string.Concat(new string[]
                    {
                        StringTable.GetString(1733101),
                        UserId,
                        StringTable.GetString(1335565),
                        UserId,
                        StringTable.GetString(150322)
                    });
                    text3 = StringTable.GetString(1733333) + UserId + StringTable.GetString(150322);
                    text2 = StringTable.GetString(1733591) + UserId + StringTable.GetString(150322);
                    str3 = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    str2 = string.Concat(new string[]
                    {
                        StringTable.GetString(1733843),
                        UserId,
                        StringTable.GetString(1335565),
                        UserId,
                        StringTable.GetString(150322)
                    });
                }
            }
            // The order of these Append calls is the order of the SQL text, so moving or dropping
            // one changes the meaning of the whole query. Each user fragment is appended right
            // after a fixed lead-in.
            stringBuilder.Append(StringTable.GetString(1734087));
            stringBuilder.Append(StringTable.GetString(1734293));
            stringBuilder.Append(StringTable.GetString(1734605));
            stringBuilder.Append(StringTable.GetString(1734658));
            stringBuilder.Append(StringTable.GetString(1734934));
            stringBuilder.Append(StringTable.GetString(1735130));
            stringBuilder.Append(StringTable.GetString(1735412));
            stringBuilder.Append(StringTable.GetString(1735674));
            stringBuilder.Append(StringTable.GetString(1735866));
            stringBuilder.Append(StringTable.GetString(1736122));
            stringBuilder.Append(StringTable.GetString(1736394));
            stringBuilder.Append(StringTable.GetString(1305880) + str4);
            stringBuilder.Append(StringTable.GetString(1736425));
            stringBuilder.Append(StringTable.GetString(1736452));
            // j is an int, so the concatenation writes its decimal text directly, with no quoting.
            // It appears again further down in the same way.
            stringBuilder.Append(StringTable.GetString(1736778) + j + StringTable.GetString(1736825));
            stringBuilder.Append(StringTable.GetString(1737003));
            stringBuilder.Append(StringTable.GetString(1737249));
            stringBuilder.Append(StringTable.GetString(1737505));
            stringBuilder.Append(StringTable.GetString(1291631) + str2);
            // pid_ and pid_2 are spliced into this block and then into four later blocks. Each
            // spliced copy comes from the same escaped value.
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1652007),
                pid_,
                StringTable.GetString(1737715),
                pid_2,
                StringTable.GetString(97044)
            }));
            // str3 is wrapped here between two fixed fragments; later it is appended after other
            // fixed lead-ins in each block.
            stringBuilder.Append(StringTable.GetString(1737766) + str3 + StringTable.GetString(45231));
            stringBuilder.Append(StringTable.GetString(1737875));
            stringBuilder.Append(StringTable.GetString(1737912));
            stringBuilder.Append(StringTable.GetString(1737985) + text);
            stringBuilder.Append(StringTable.GetString(1738094));
            stringBuilder.Append(StringTable.GetString(1738215));
            stringBuilder.Append(StringTable.GetString(1738276));
            stringBuilder.Append(StringTable.GetString(1738448));
            stringBuilder.Append(StringTable.GetString(1738618));
            stringBuilder.Append(StringTable.GetString(1738858));
            stringBuilder.Append(StringTable.GetString(1739080));
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1739276),
                pid_,
                StringTable.GetString(1739416),
                pid_2,
                StringTable.GetString(97044)
            }));
            stringBuilder.Append(StringTable.GetString(1739469));
            stringBuilder.Append(StringTable.GetString(1739619) + str3);
            stringBuilder.Append(StringTable.GetString(1739680));
            stringBuilder.Append(StringTable.GetString(1739785));
            stringBuilder.Append(StringTable.GetString(1739842) + text);
            stringBuilder.Append(StringTable.GetString(1739901));
            stringBuilder.Append(StringTable.GetString(1740004));
            stringBuilder.Append(StringTable.GetString(1740107));
            stringBuilder.Append(StringTable.GetString(1740132));
            stringBuilder.Append(StringTable.GetString(1740316));
            stringBuilder.Append(StringTable.GetString(1740492));
            stringBuilder.Append(StringTable.GetString(1740754));
            stringBuilder.Append(StringTable.GetString(1740769));
            stringBuilder.Append(StringTable.GetString(1740989));
            // This block uses the same pid_ then pid_2 order as the one before it, but it ends
            // with a different closing fragment.
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1741181),
                pid_,
                StringTable.GetString(1739416),
                pid_2,
                StringTable.GetString(1741323)
            }));
            stringBuilder.Append(StringTable.GetString(1741366));
            stringBuilder.Append(StringTable.GetString(1741479) + str3);
            stringBuilder.Append(StringTable.GetString(1741538));
            stringBuilder.Append(StringTable.GetString(1741577));
            stringBuilder.Append(StringTable.GetString(1739785));
            stringBuilder.Append(StringTable.GetString(1739842) + text);
            stringBuilder.Append(StringTable.GetString(1741648));
            stringBuilder.Append(StringTable.GetString(1647746));
            stringBuilder.Append(StringTable.GetString(1741850));
            stringBuilder.Append(StringTable.GetString(1742080));
            stringBuilder.Append(StringTable.GetString(1742262));
            // From here on the blocks use text2, text3 and text4 from the KNum branch. In each of
            // them pid_2 is placed before pid_, the reverse of the earlier blocks.
            stringBuilder.Append(StringTable.GetString(1742416) + text2);
            stringBuilder.Append(StringTable.GetString(1742437) + pid_2 + StringTable.GetString(1178186));
            stringBuilder.Append(StringTable.GetString(1742589) + pid_ + StringTable.GetString(1742636));
            stringBuilder.Append(StringTable.GetString(1742713) + str3);
            stringBuilder.Append(StringTable.GetString(1742772));
            stringBuilder.Append(StringTable.GetString(1742883));
            stringBuilder.Append(StringTable.GetString(1739842) + text);
            stringBuilder.Append(StringTable.GetString(1742944));
            stringBuilder.Append(StringTable.GetString(1743057));
            stringBuilder.Append(StringTable.GetString(1743285) + text3);
            // The closing fragment after pid_ matches the one used with pid_ at the end of the
            // previous block.
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1743308),
                pid_2,
                StringTable.GetString(1743419),
                pid_,
                StringTable.GetString(1178186)
            }));
            stringBuilder.Append(StringTable.GetString(1743468));
            stringBuilder.Append(StringTable.GetString(1743527) + str3);
            stringBuilder.Append(StringTable.GetString(1743588));
            stringBuilder.Append(StringTable.GetString(1743701));
            stringBuilder.Append(StringTable.GetString(1743760) + text);
            stringBuilder.Append(StringTable.GetString(1743817));
            stringBuilder.Append(StringTable.GetString(1743932));
            stringBuilder.Append(StringTable.GetString(1744007));
            stringBuilder.Append(StringTable.GetString(1744171));
            stringBuilder.Append(StringTable.GetString(1744250));
            stringBuilder.Append(StringTable.GetString(1744602));
            stringBuilder.Append(StringTable.GetString(1744705));
            stringBuilder.Append(StringTable.GetString(1745075));
            stringBuilder.Append(StringTable.GetString(1745207) + text4);
            // This block has the same layout as the text3 block above but a different opening
            // fragment; here the filter comes from text4.
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1745236),
                pid_2,
                StringTable.GetString(1743419),
                pid_,
                StringTable.GetString(1178186)
            }));
            stringBuilder.Append(StringTable.GetString(1745349));
            stringBuilder.Append(StringTable.GetString(1745412) + str3);
            stringBuilder.Append(StringTable.GetString(1745473));
            stringBuilder.Append(StringTable.GetString(1743760) + text);
            stringBuilder.Append(StringTable.GetString(1745631));
            stringBuilder.Append(StringTable.GetString(1745742));
            stringBuilder.Append(StringTable.GetString(1745835) + j + StringTable.GetString(1745892));
            // The escaped PTypeID_ is inserted raw twice here, not through pid_, and then the sort
            // fragment str is appended at the very end.
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1745963),
                PTypeID_,
                StringTable.GetString(1627889),
                PTypeID_,
                StringTable.GetString(1746000),
                str
            }));
            // DbName selects the database both for this query and for the Load call at the start.
            // The DataTable from QueryDataTable is returned unchanged.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
        }
    }
}
