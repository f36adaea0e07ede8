/*
 * Builds one SQL statement as text from fragments looked up in StringTable plus the caller's
 * escaped filter values, runs it on the database named by DbName, and returns the rows as a
 * DataTable. Fuchsia.Load first fills six per-user strings, and comparing four of them with one
 * fixed fragment decides whether each user-keyed filter is added. IsBusiness picks one of two
 * query shapes. The first is one statement with an optional subquery that exists only when
 * PTypeID_ is non-empty. The second is three appended parts, and the middle part is added only
 * when PTypeID_ is empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// IsBusiness must not be null, because both branch tests call Trim on it, and a null value
        /// throws NullReferenceException before any query runs.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_,
                            string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType,
                            string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            string PNum = "", BNum = "", KNum = "", ANum = "", SNum = "", ENum = "";
            // Load fills the six strings by ref, so it must run before the BNum, KNum, PNum and
            // ENum comparisons further down, which read the values it returns.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every value that is later concatenated into the SQL text is escaped here, before any
            // fragment is built, so each copy of it below holds the escaped form. UserID is
            // escaped too, so the later comparisons against fixed fragments test the escaped
            // value. SortID, IsBusiness and DJTQ are only compared and never placed into the text,
            // so they are not escaped.
            BTypeID_ = EscapeSql(BTypeID_); ETypeID_ = EscapeSql(ETypeID_); ETypeID2_ = EscapeSql(ETypeID2_); KTypeID_ = EscapeSql(KTypeID_); DTypeID_ = EscapeSql(DTypeID_); PTypeID_ = EscapeSql(PTypeID_);
            BillCode = EscapeSql(BillCode); BillType = EscapeSql(BillType); Comment = EscapeSql(Comment); ZT = EscapeSql(ZT); UserID = EscapeSql(UserID);
            BeginDate = EscapeSql(BeginDate); EndDate = EscapeSql(EndDate); JHBeginDate = EscapeSql(JHBeginDate); JHEndDate = EscapeSql(JHEndDate);

            // Collects the whole statement across both branches, and it is executed once at the
            // end of the method.
            StringBuilder str = new StringBuilder();
            string STypMsg = "";

            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197)) STypMsg = StringTable.GetString(1256803);
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889)) STypMsg = StringTable.GetString(1256894);
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111)) STypMsg = StringTable.GetString(1395881);
            }

            string Date = "";
            string Date1 = "";
            string JHDateMsg = "";
            string ZTMsg = "";
            string BrandMsg = string.Empty;
            string BillTypeMsg = "";
            string KColumn = "";
            string EColumn = "";
            string YWYMsg = "";
            string YWYMsg1 = "";

            // Only a non-empty BillType gets a filter fragment. Two values are remapped before
            // BillTypeMsg is built, and that message keeps the value as it stood at this point.
            if (BillType != "")
            {
                if (BillType == StringTable.GetString(646)) BillType = StringTable.GetString(2222);
                else if (BillType == StringTable.GetString(622)) BillType = StringTable.GetString(2215);

                BillTypeMsg = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
            }
            // These remappings run after BillTypeMsg is built, so the first branch keeps the
            // earlier message. The second branch rebuilds BillTypeMsg after them, so its message
            // carries the remapped value.
            if (BillType == StringTable.GetString(2338)) BillType = StringTable.GetString(2215);
            if (BillType == StringTable.GetString(2341)) BillType = StringTable.GetString(2222);
            if (BillType == StringTable.GetString(805)) BillType = StringTable.GetString(2255);

            DataTable dt;
            // A single IsBusiness value selects the single-statement shape. Every other value,
            // including ones that match neither test in the other branch, falls to the three-part
            // form.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string YWY1 = "";
                string PWY1 = "";
                string SubQuery = "";
                // The JH date filter needs both bounds. If only JHBeginDate or only JHEndDate is
                // given, JHDateMsg stays empty and adds nothing to the query.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        string[] JHDateMsgArr = new string[]
                        {
                            StringTable.GetString(1396310), JHBeginDate, StringTable.GetString(1396349), JHEndDate, StringTable.GetString(75)
                        };
                        JHDateMsg = string.Concat(JHDateMsgArr);
                    }
                }

                if (ZT != "")
                {
                    ZTMsg = string.Concat(StringTable.GetString(1396390), ZT, StringTable.GetString(3626));
                }

                // BrandMsg is added only when DJTQ equals this one fragment, and it carries
                // ETypeID2_ rather than ETypeID_.
                if (DJTQ == StringTable.GetString(39499))
                {
                    BrandMsg = string.Concat(StringTable.GetString(1396425), ETypeID2_, StringTable.GetString(3626));
                }

                string SubYWYMsg = "";
                // The subquery is built only when PTypeID_, read through ToText, is non-empty.
                // Otherwise SubQuery stays empty and nothing is appended in its place at the end
                // of the statement.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // For this one UserID value the user-keyed filters are skipped entirely. Fixed
                    // fragments go into YWY1 and PWY1, and SubYWYMsg, Date and Date1 are left as
                    // they are.
                    if (UserID == StringTable.GetString(38804))
                    {
                        YWY1 = StringTable.GetString(195092);
                        PWY1 = StringTable.GetString(3600);
                    }
                    else
                    {
                        // Each per-user flag works the same way: if it equals the fragment from
                        // 12982, no restriction is added, and any other value adds a clause keyed
                        // on UserID.
                        if (BNum == StringTable.GetString(12982))
                        {
                            YWY1 = StringTable.GetString(195092);
                        }
                        else
                        {
                            YWY1 = StringTable.GetString(1547438);
                            SubYWYMsg = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                            // KNum is tested only when BNum did not match. In that case the single
                            // UserID clause built just above is replaced by a five-part one that
                            // names UserID twice.
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                YWY1 = StringTable.GetString(2902162);
                                string[] YWYMsgArr = new string[]
                                {
                                    StringTable.GetString(1396577), UserID, StringTable.GetString(1396875), UserID, StringTable.GetString(4546)
                                };
                                SubYWYMsg = string.Concat(YWYMsgArr);
                            }
                        }
                        // The PNum clause is appended after any BNum or KNum clause. For example,
                        // if all three flags differ from the fixed fragment, SubYWYMsg ends up
                        // holding three UserID references in total.
                        if (PNum == StringTable.GetString(12982))
                        {
                            PWY1 = StringTable.GetString(195092);
                        }
                        else
                        {
                            PWY1 = StringTable.GetString(1543426);
                            SubYWYMsg = string.Concat(SubYWYMsg, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            Date = "";
                        }
                        else
                        {
                            Date = StringTable.GetString(1397058);
                            Date1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    // BeginDate and EndDate each appear twice in the subquery. The optional
                    // fragments JHDateMsg, ZTMsg, Date1, BrandMsg and SubYWYMsg drop out cleanly
                    // because they are empty strings when unused.
                    string[] SubQueryArr = new string[]
                    {
                        StringTable.GetString(1397204), Date, YWY1, StringTable.GetString(1397344), PWY1,
                        StringTable.GetString(1397379), PTypeID_, StringTable.GetString(1397496), ETypeID_, StringTable.GetString(472134),
                        JHDateMsg, ZTMsg, Date1, BrandMsg, SubYWYMsg,
                        StringTable.GetString(1397551), DTypeID_, StringTable.GetString(1397596), BillCode, StringTable.GetString(1449586),
                        BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1397850), Comment,
                        StringTable.GetString(1397905), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(2016803),
                        BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1984664)
                    };
                    SubQuery = string.Concat(SubQueryArr);
                }

                // Sets the column fragments and the outer user filters for the main statement. The
                // Date and Date1 assignments repeat the ones in the subquery block exactly, so
                // their values are the same whether or not PTypeID_ was given.
                if (UserID == StringTable.GetString(38804))
                {
                    EColumn = StringTable.GetString(2017261);
                    YWYMsg = "";
                    KColumn = StringTable.GetString(1398681);
                    YWYMsg1 = "";
                }
                else
                {
                    // Here the KNum test is not nested under the BNum test, so each flag
                    // independently adds its own UserID clause to YWYMsg or YWYMsg1.
                    if (BNum == StringTable.GetString(12982))
                    {
                        EColumn = StringTable.GetString(2017261);
                        YWYMsg = "";
                    }
                    else
                    {
                        EColumn = StringTable.GetString(2902384);
                        YWYMsg = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        KColumn = StringTable.GetString(1398681);
                        YWYMsg1 = "";
                    }
                    else
                    {
                        KColumn = StringTable.GetString(1985026);
                        YWYMsg1 = string.Concat(StringTable.GetString(1407247), UserID, StringTable.GetString(151464));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        Date = "";
                    }
                    else
                    {
                        Date = StringTable.GetString(1397058);
                        Date1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }

                str.Append(StringTable.GetString(2902582));
                str.Append(StringTable.GetString(2782022));
                str.Append(StringTable.GetString(1399859));
                str.Append(StringTable.GetString(1450524));
                // Date and Date1 are inserted here. For the special UserID, and when ENum matches
                // the fixed fragment, Date is empty. Date1 is set only in the branches where Date
                // is given a value.
                str.Append(StringConcatenator3.Concat(StringTable.GetString(2902938), Date));
                str.Append(string.Concat(StringTable.GetString(45231), EColumn, StringTable.GetString(2903528), Date1));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401002), BrandMsg, StringTable.GetString(2782948), BTypeID_, StringTable.GetString(472134)
                }));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2782989), ETypeID_, StringTable.GetString(2783030), KTypeID_, StringTable.GetString(1324400)
                }));
                // BillTypeMsg is placed both here and in the date fragment below, so a BillType
                // filter appears twice in this statement.
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401214), BillCode, StringTable.GetString(102952), BillTypeMsg,
                    StringTable.GetString(1401259), Comment, StringTable.GetString(102952)
                }));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626),
                    JHDateMsg, ZTMsg, StringTable.GetString(2903623), BillTypeMsg, StringTable.GetString(2903648)
                }));
                str.Append(StringTable.GetString(1987084));
                // The outer user filters and the optional subquery close the statement. When all
                // three are empty, only the two fixed fragments remain.
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1451415), YWYMsg, YWYMsg1, SubQuery, StringTable.GetString(2903711)
                }));
            }
            else
            {
                // Rebuilt after the remapping earlier in the method, so in this shape the filter
                // carries the remapped BillType.
                if (BillType != "")
                {
                    BillTypeMsg = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
                }
                string Colum1 = "";
                string Colum2 = "";
                // Colum defaults to one fragment, and two IsBusiness values each swap in a
                // different one. Colum is later inserted into every part of the three-part query.
                string Colum = StringTable.GetString(1401925);
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    Colum = StringTable.GetString(39499);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    Colum = StringTable.GetString(12982);
                }

                if (DJTQ == StringTable.GetString(39499))
                {
                    BrandMsg = string.Concat(StringTable.GetString(1396425), ETypeID2_, StringTable.GetString(3626));
                }

                if (UserID == StringTable.GetString(38804))
                {
                    EColumn = StringTable.GetString(2017261);
                    YWYMsg = "";
                    KColumn = StringTable.GetString(1398681);
                    YWYMsg1 = "";
                }
                else
                {
                    // The same per-user flag tests as in the first shape, but with different
                    // fragments for EColumn and for the YWYMsg prefix. KNum is again tested
                    // independently of BNum.
                    if (BNum == StringTable.GetString(12982))
                    {
                        EColumn = StringTable.GetString(2017261);
                        YWYMsg = "";
                    }
                    else
                    {
                        EColumn = StringTable.GetString(2903772);
                        YWYMsg = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        KColumn = StringTable.GetString(1398681);
                        YWYMsg1 = "";
                    }
                    else
                    {
                        KColumn = StringTable.GetString(1985026);
                        YWYMsg1 = string.Concat(StringTable.GetString(1399160), UserID, StringTable.GetString(3626));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        Date = "";
                    }
                    else
                    {
                        Date = StringTable.GetString(1397058);
                        Date1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }

                // The closing fragment depends only on IsBusiness. Any SortID-based value set
                // earlier is replaced here, and this one is appended at the very end of the
                // statement.
                if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    STypMsg = StringTable.GetString(2903968);
                }
                else
                {
                    STypMsg = StringTable.GetString(2904047);
                }

                // First part: this is the only part that gets the extra leading fragment from
                // 1407331. Each part then starts with the fragment from 2904140.
                str.Append(StringTable.GetString(1407331));
                str.Append(StringTable.GetString(2904140));
                str.Append(StringTable.GetString(1985654));
                str.Append(StringTable.GetString(1985872));
                str.Append(StringTable.GetString(1454532));
                str.Append(string.Concat(StringTable.GetString(1991229), Date, KColumn, StringTable.GetString(1400646)));
                str.Append(string.Concat(StringTable.GetString(45231), EColumn, StringTable.GetString(1991268)));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1408348), Colum, StringTable.GetString(2021223), BTypeID_,
                    StringTable.GetString(1986988), DTypeID_, StringTable.GetString(102952)
                }));
                // In this first part Date1 and BillTypeMsg are inserted, but BrandMsg is not.
                // BrandMsg reaches only the second and third parts.
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(472134), Date1, BillTypeMsg,
                    StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1987037), DTypeID_, StringTable.GetString(472134)
                }));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), BillTypeMsg,
                    StringTable.GetString(1401259), Comment, StringTable.GetString(102952)
                }));
                // The first part closes with both user filters, YWYMsg and YWYMsg1.
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate,
                    StringTable.GetString(1991513), YWYMsg, YWYMsg1, Colum1, StringTable.GetString(1408826)
                }));

                // The middle part is added only when PTypeID_ is empty, so with a product given
                // the statement has two parts instead of three.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    str.Append(StringTable.GetString(2904140));
                    str.Append(StringTable.GetString(1991801));
                    str.Append(StringTable.GetString(1992003));
                    str.Append(StringTable.GetString(1454532));
                    str.Append(string.Concat(StringTable.GetString(1407944), Date, StringTable.GetString(1992229)));
                    str.Append(string.Concat(StringTable.GetString(45231), EColumn, StringTable.GetString(1991268)));
                    str.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(1408348), Colum, StringTable.GetString(2021223), BTypeID_,
                        StringTable.GetString(1986988), DTypeID_, StringTable.GetString(102952)
                    }));
                    str.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(1401128), ETypeID_, StringTable.GetString(472134), BrandMsg, Date1,
                        StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1987037), DTypeID_, StringTable.GetString(472134)
                    }));
                    str.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), BillTypeMsg,
                        StringTable.GetString(1401259), Comment, StringTable.GetString(102952)
                    }));
                    // The middle part closes with only the YWYMsg user filter.
                    str.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate,
                        StringTable.GetString(2904480), YWYMsg, StringTable.GetString(1408826)
                    }));
                }

                // The third part is always appended. Its KColumn and Date placement repeats the
                // first part's, but it uses different fixed fragments for the BTypeID_ and
                // DTypeID_ section.
                str.Append(StringTable.GetString(2904140));
                str.Append(StringTable.GetString(2021438));
                str.Append(StringTable.GetString(1985872));
                str.Append(StringTable.GetString(1454532));
                str.Append(string.Concat(StringTable.GetString(1991229), Date, KColumn, StringTable.GetString(1400646)));
                str.Append(StringTable.GetString(1991268));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1408348), Colum, StringTable.GetString(1993075), DTypeID_, StringTable.GetString(102952)
                }));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(472134), BrandMsg, Date1,
                    StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1993126), DTypeID_, StringTable.GetString(102952)
                }));
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), BillTypeMsg,
                    StringTable.GetString(1401259), Comment, StringTable.GetString(102952)
                }));
                // The third part ends with only the YWYMsg1 user filter. The STypMsg fragment
                // appended next then closes the whole statement.
                str.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate,
                    StringTable.GetString(2904688), Colum2, YWYMsg1
                }));
                str.Append(StringConcatenator3.Concat(StringTable.GetString(2904908), STypMsg));
            }
            dt = new DataTable();
            // ToText turns the builder into the SQL text. The query runs on the database looked up
            // by DbName, and whatever QueryDataTable returns for the fresh DataTable is passed
            // straight to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(str), dt);
        }

    }
}
