/*
 * Builds and runs one SQL query that returns a business report as a DataTable, filtered by the ID,
 * bill, comment and date arguments. The SQL is assembled in a StringBuilder from fragments fetched
 * by number from StringTable, with the caller's escaped values spliced between them. Fuchsia.Load
 * first fills the PNum, BNum, KNum and ENum flags, and these flags plus the caller's UserID decide
 * which restricting fragments and user clauses are inserted. IsBusiness selects one of two query
 * shapes, PTypeID_ decides whether an inner sqls string is built, and SortID chooses the closing
 * ordering fragment.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.SessionState;
using System.IO;
using System.Data.SQLite;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// All filter values reach the database as literal text inside the SQL string, not as bound
        /// parameters, so the escaping at the top of the method is the only treatment they get
        /// before concatenation.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID,string PTypeID_)
        {
            // Load receives the six flag fields by ref, and the permission branches below compare
            // PNum, BNum, KNum and ENum, so this call has to come before any of them.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every argument that is later spliced into the SQL text passes through EscapeSql on
            // these two lines, before any concatenation; SortID, IsBusiness, ZT and DJTQ are only
            // compared against looked-up strings and are never spliced.
            BillCode = EscapeSql(BillCode); Comment = EscapeSql(Comment); BeginDate = EscapeSql(BeginDate); EndDate = EscapeSql(EndDate);
            UserID = EscapeSql(UserID); BillType = EscapeSql(BillType); PTypeID_ = EscapeSql(PTypeID_); BTypeID_ = EscapeSql(BTypeID_); ETypeID_ = EscapeSql(ETypeID_); ETypeID2_ = EscapeSql(ETypeID2_); KTypeID_ = EscapeSql(KTypeID_); DTypeID_ = EscapeSql(DTypeID_);
            StringBuilder sbSql = new StringBuilder();
            string KRQ_ = "";
            // KRQ_ is the ordering fragment appended at the very end. Each of three recognised
            // SortID values, compared after trimming, maps to its own fragment; a non-empty SortID
            // that matches none of them leaves KRQ_ empty, so the query ends with only the fixed
            // text joined to it.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                    KRQ_ = StringTable.GetString(1256803);
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                    KRQ_ = StringTable.GetString(1256894);
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                    KRQ_ = StringTable.GetString(1395881);
            }
            // A blank SortID, or any exception thrown while converting or trimming it, falls back
            // to the same default ordering fragment.
            try
            {
                if (SingletonHolder116.ToText(SortID).Trim() == "")
                    KRQ_ = StringTable.GetString(1395936);
            }
            catch
            {
                KRQ_ = StringTable.GetString(1395936);
            }
            string zt = "";
            string DJCode = "";
            string KTypes = "";
            string ztStr = "";
            string deptStr = string.Empty;
            string sLeftTable = "";
            // sLeftTable wraps the BillType value exactly as received and stays empty when
            // BillType is empty; it is spliced next to the Comment filter in both query shapes.
            if (BillType != "")
            {
                sLeftTable = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }

            if (BillType == StringTable.GetString(2338))
            {
                BillType = StringTable.GetString(615);
            }
            if (BillType == StringTable.GetString(2341))
            {
                BillType = StringTable.GetString(639);
            }
            string sqls = "";
            DataTable parameters;

            // IsBusiness picks between two query shapes. This branch puts zt and BNumStr into the
            // select and appends the sqls text, ztStr and UserIDStr after the date range; the else
            // branch uses BTypeStr, KNumStr and a businessType value instead.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string UserIDStr = "";
                string BNumStr = "";
                string PNumStr = "";

                // With a product ID given, permission fragments are computed here for the sqls
                // text, then reset and computed again below for the outer query.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // The UserID that matches this looked-up value gets fixed fragments and no
                    // user clause, so UserIDStr stays empty and no per-user restriction is added.
                    if (UserID == StringTable.GetString(38804))
                    {
                        BNumStr = StringTable.GetString(195092);
                        PNumStr = StringTable.GetString(3600);
                    }
                    else
                    {
                        // Each flag equal to the shared looked-up value means no restriction for
                        // that dimension; any other value swaps in a restricting fragment and a
                        // clause containing UserID. When KNum is restricted as well, a second
                        // BNumStr replaces the first, while UserIDStr gets the same text either
                        // way.
                        if (BNum == StringTable.GetString(12982))
                        {
                            BNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            BNumStr = StringTable.GetString(1543095);
                            UserIDStr = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                BNumStr = StringTable.GetString(1543208);
                                UserIDStr = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            }
                        }
                        // A restricted PNum appends a second clause to whatever UserIDStr already
                        // holds, so with both BNum and PNum restricted the sqls text carries two
                        // clauses for the same UserID.
                        if (PNum == StringTable.GetString(12982))
                        {
                            PNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            PNumStr = StringTable.GetString(1543426);
                            UserIDStr = string.Concat(UserIDStr, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }
                        // A restricted ENum sets zt, which is spliced just before BNumStr, and
                        // DJCode, a UserID clause that follows UserIDStr.
                        if (ENum == StringTable.GetString(12982))
                        {
                            zt = "";
                        }
                        else
                        {
                            zt = StringTable.GetString(1397058);
                            DJCode = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            zt = "";
                        }
                        else
                        {
                            zt = StringTable.GetString(1397058);
                            DJCode = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    string emptyStr = "";
                    // This text is stored in sqls and reaches the final SQL only through the
                    // append after the outer date range; it carries PNumStr, zt, BNumStr and every
                    // escaped filter, ending with its own date range.
                    sqls = string.Concat(new string[] {
                        StringTable.GetString(1543539), PNumStr, StringTable.GetString(1543658), zt, BNumStr,
                        StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                        StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1543892), BillCode,
                        StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                        StringTable.GetString(1408475), UserIDStr, DJCode, StringTable.GetString(1544032), Comment,
                        StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate,
                        StringTable.GetString(3626), emptyStr, StringTable.GetString(1544141) });
                }
                // Two different ZT values give the same ztStr fragment; any other ZT, including
                // empty, leaves ztStr empty and adds no condition.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        ztStr = StringTable.GetString(1544186);
                    }
                    else if (ZT == StringTable.GetString(12982))
                    {
                        ztStr = StringTable.GetString(1544186);
                    }
                }
                // These resets keep the fragments built for sqls from leaking into the outer
                // query; DJCode and sqls are not reset, so values set above carry through.
                zt = "";
                BNumStr = "";
                UserIDStr = "";
                PNumStr = "";
                if (UserID == StringTable.GetString(38804))
                {
                    BNumStr = StringTable.GetString(195092);
                    PNumStr = StringTable.GetString(3600);
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        BNumStr = StringTable.GetString(195092);
                    }
                    else
                    {
                        BNumStr = StringTable.GetString(1543095);
                        UserIDStr = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                        // When KNum is also restricted, the outer user clause embeds UserID twice,
                        // joined by a separate fragment, unlike the single-UserID clause used
                        // inside sqls.
                        if (!(KNum == StringTable.GetString(12982)))
                        {
                            BNumStr = StringTable.GetString(1543208);
                            UserIDStr = string.Concat(new string[] {
                                StringTable.GetString(1396840), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(3626) });
                        }
                    }
                    if (PNum == StringTable.GetString(12982))
                    {
                        PNumStr = StringTable.GetString(195092);
                    }
                    else
                    {
                        PNumStr = StringTable.GetString(1544420);
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        zt = "";
                    }
                    else
                    {
                        zt = StringTable.GetString(1397058);
                        DJCode = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        zt = "";
                    }
                    else
                    {
                        zt = StringTable.GetString(1397058);
                        DJCode = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                // The outer query is the plain concatenation of these appends, in this order:
                // opening fragments, the column list carrying zt and BNumStr, filters on BTypeID_,
                // KTypeID_ and DTypeID_, then ETypeID_, BillCode, DJCode, sLeftTable and Comment,
                // and finally the date range.
                sbSql.Append(StringTable.GetString(1544534));
                sbSql.Append(StringTable.GetString(1544960));
                sbSql.Append(StringTable.GetString(1618387));
                sbSql.Append(string.Concat(StringTable.GetString(1618739), zt, BNumStr, StringTable.GetString(1546123)));
                sbSql.Append(StringTable.GetString(1546397));
                sbSql.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952)));
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952) }));
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(1546736), BillCode, StringTable.GetString(102952),
                    DJCode, sLeftTable, StringTable.GetString(1544032), Comment, StringTable.GetString(1408475) }));
                // After the date range come sqls (empty when PTypeID_ is empty), KTypes, ztStr and
                // the outer UserIDStr, joined with no separators added here.
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1546812),
                    sqls, KTypes, ztStr, UserIDStr }));
                // Both branches end the same way: a fixed fragment followed by KRQ_, joined
                // through StringConcatenator3.
                sbSql.Append(StringConcatenator3.Concat(StringTable.GetString(5762), KRQ_));
            }
            else
            {
                // businessType starts at a default fragment and keeps it when IsBusiness matches
                // neither of the two values checked below.
                string businessType = StringTable.GetString(1547421);
                string PNumStr = "";
                string BNumStr = "";
                string KNumStr = "";
                string BTypeStr = "";
                string BTypeUserStr = "";
                string KTypeUserStr = "";
                // The UserIDStr declared in this block is local to it, so the user clauses built
                // here appear only inside sqls and never in the outer select.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    string UserIDStr = "";
                    if (UserID == StringTable.GetString(38804))
                    {
                        BNumStr = StringTable.GetString(195092);
                        PNumStr = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            BNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            BNumStr = StringTable.GetString(1547438);
                            UserIDStr = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(4546));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                BNumStr = StringTable.GetString(1547553);
                                UserIDStr = string.Concat(new string[] {
                                    StringTable.GetString(1396577), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(21808) });
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            PNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            PNumStr = StringTable.GetString(1543426);
                            UserIDStr = string.Concat(UserIDStr, StringTable.GetString(1547777), UserID, StringTable.GetString(151464));
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            zt = "";
                        }
                        else
                        {
                            zt = StringTable.GetString(1397058);
                            DJCode = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    // For the first IsBusiness value, sqls repeats one block of filters three
                    // times, each with the full set of escaped values, UserIDStr and DJCode,
                    // separated by different looked-up fragments. For the second value it holds
                    // one such block, and any other IsBusiness leaves sqls empty.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        businessType = StringTable.GetString(14008);
                        sqls = string.Concat(new string[] {
                            StringTable.GetString(1547814), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1547944), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1548141), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548285), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1548465), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548611), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1548787) });
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        businessType = StringTable.GetString(12982);
                        sqls = string.Concat(new string[] {
                            StringTable.GetString(1548842), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548951), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1549377) });
                    }
                }
                // businessType is set again outside the PTypeID_ check, so it also applies when no
                // product ID is given and the block above was skipped.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    businessType = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    businessType = StringTable.GetString(12982);
                }
                // deptStr adds a condition on ETypeID2_ only when DJTQ equals this looked-up
                // value; otherwise it stays empty and nothing is spliced after the ETypeID_
                // filter.
                if (DJTQ == StringTable.GetString(39499))
                {
                    deptStr = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // Outer permission fragments for this shape: BTypeStr and KNumStr go into the
                // column list, while BTypeUserStr and KTypeUserStr are UserID clauses appended
                // after the Comment filter. The special UserID, and each flag equal to the shared
                // looked-up value, get the unrestricted fragment and an empty clause.
                if (UserID == StringTable.GetString(38804))
                {
                    BTypeStr = StringTable.GetString(1450117);
                    BTypeUserStr = "";
                    KNumStr = StringTable.GetString(1549497);
                    KTypeUserStr = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        BTypeStr = StringTable.GetString(1450117);
                        BTypeUserStr = "";
                    }
                    else
                    {
                        BTypeStr = StringTable.GetString(1549582);
                        BTypeUserStr = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(151464));
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        KNumStr = StringTable.GetString(1549497);
                        KTypeUserStr = "";
                    }
                    else
                    {
                        KNumStr = StringTable.GetString(1549778);
                        KTypeUserStr = string.Concat(StringTable.GetString(1399160), UserID, StringTable.GetString(4546));
                    }
                    // zt and DJCode are assigned here again from ENum because both are spliced
                    // into the outer select below, including when the PTypeID_ block did not run.
                    if (ENum == StringTable.GetString(12982))
                    {
                        zt = "";
                    }
                    else
                    {
                        zt = StringTable.GetString(1397058);
                        DJCode = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                // The main select carries zt, BTypeStr and KNumStr in its column fragments,
                // businessType just before the KTypeID_ filter, and deptStr right after the
                // ETypeID_ filter.
                sbSql.Append(StringTable.GetString(1407331));
                sbSql.Append(StringTable.GetString(1549966));
                sbSql.Append(StringTable.GetString(1544960));
                sbSql.Append(StringTable.GetString(1618830));
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1550270), zt, StringTable.GetString(1550345), BTypeStr, KNumStr, StringTable.GetString(1550438) }));
                sbSql.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), DJCode));
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1550539), businessType, StringTable.GetString(1550564), KTypeID_,
                    StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952) }));
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), deptStr,
                    StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), sLeftTable,
                    StringTable.GetString(1544032), Comment, StringTable.GetString(102952), BTypeUserStr, KTypeUserStr }));
                // sqls follows the date range; it is empty when PTypeID_ is empty, and in that
                // case the block below appends a second select in its place.
                sbSql.Append(string.Concat(new string[] {
                    StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate,
                    StringTable.GetString(1550701), sqls, StringTable.GetString(3600) }));
                // Without a product ID, a second select is appended that repeats the same filters
                // and permission fragments around different looked-up fragments, so both parts
                // share every escaped value.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    sbSql.Append(StringTable.GetString(1551051));
                    sbSql.Append(StringTable.GetString(1551381));
                    sbSql.Append(StringTable.GetString(1545556));
                    sbSql.Append(string.Concat(new string[] {
                        StringTable.GetString(1551903), zt, StringTable.GetString(1551980), BTypeStr, KNumStr, StringTable.GetString(1550438) }));
                    sbSql.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), DJCode));
                    sbSql.Append(string.Concat(new string[] {
                        StringTable.GetString(1550539), businessType, StringTable.GetString(1550564), KTypeID_,
                        StringTable.GetString(1552071), DTypeID_, StringTable.GetString(472134) }));
                    sbSql.Append(string.Concat(new string[] {
                        StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), deptStr,
                        StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), sLeftTable,
                        StringTable.GetString(1544032), Comment, StringTable.GetString(102952), BTypeUserStr, KTypeUserStr }));
                    sbSql.Append(string.Concat(new string[] {
                        StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1619184) }));
                }
                // Closing fragment plus the ordering fragment chosen from SortID at the top.
                sbSql.Append(StringConcatenator3.Concat(StringTable.GetString(1552288), KRQ_));
            }
            // The SQL text already carries every value inline, so an empty DataTable is passed as
            // the parameter set.
            parameters = new DataTable();
            // ToText turns the StringBuilder into the SQL string, and the DataTable that
            // QueryDataTable returns for the database named by DbName goes straight back to the
            // caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sbSql), parameters);
        }
    }
}
