/*
 * Assembles one query text from StringTable fragments and the caller's filter values, runs it on
 * the database chosen by DbName and returns the DataTable it gets back. Fuchsia.Load first fills
 * six values by ref for the user, and every filter argument is converted with ToSqlLiteral before
 * it is spliced between fixed fragments. The trimmed IsBusiness value picks one of two query
 * shapes. Within each shape, comparisons of UserID, BNum, KNum, PNum and ENum against table
 * entries decide which column fragments and which UserID clauses are inserted. SortID adds a
 * closing tail, and the finished StringBuilder text goes to DbHelperSQL.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class CmbNetBusinessReport : ReportPhoneInterface
    {
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Fuchsia.Load fills PNum, BNum, KNum, ANum, SNum and ENum by ref for this DbName and
            // UserID. It runs before UserID is converted, so it receives the raw argument. The
            // branches below read BNum, KNum, PNum and ENum.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every text argument that is spliced into the query goes through ToSqlLiteral first.
            // Later comparisons of UserID, BillType and PTypeID_ are made on the converted values,
            // so a StringTable entry compared with them must match the converted form, not the
            // caller's raw input. SortID, IsBusiness, ZT and DJTQ are compared unconverted.
            UserID = ToSqlLiteral(UserID);
            ETypeID2_ = ToSqlLiteral(ETypeID2_);
            PTypeID_ = ToSqlLiteral(PTypeID_);
            ETypeID_ = ToSqlLiteral(ETypeID_);
            DTypeID_ = ToSqlLiteral(DTypeID_);
            BTypeID_ = ToSqlLiteral(BTypeID_);
            KTypeID_ = ToSqlLiteral(KTypeID_);
            BillCode = ToSqlLiteral(BillCode);
            Comment = ToSqlLiteral(Comment);
            BeginDate = ToSqlLiteral(BeginDate);
            EndDate = ToSqlLiteral(EndDate);
            BillType = ToSqlLiteral(BillType);
            JHBeginDate = ToSqlLiteral(JHBeginDate);
            JHEndDate = ToSqlLiteral(JHEndDate);
            StringBuilder strBuilder = new StringBuilder();
            // wherestr1 is the tail appended at the very end of either query shape. It stays empty
            // when SortID is null or when its trimmed text matches none of the three entries. Only
            // the first entry that matches is used.
            string wherestr1 = "";
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                    wherestr1 = StringTable.GetString(1256803);
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                    wherestr1 = StringTable.GetString(1256894);
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                    wherestr1 = StringTable.GetString(1395881);
            }
            string STypeID = "";
            string BTypeID = "";
            string ETypeID = "";
            string STName = "";
            string BalanceType = string.Empty;
            string billtypestr = "";
            // billtypestr wraps BillType between two fixed fragments only when the converted
            // BillType is non-empty. Both query shapes insert it next to the Comment filter, so an
            // empty BillType contributes nothing there.
            if (BillType != "")
            {
                billtypestr = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }
            if (BillType == StringTable.GetString(2338))
            {
                BillType = StringTable.GetString(615);
            }
            if (BillType == StringTable.GetString(2341))
            {
                BillType = StringTable.GetString(639);
            }
            // storewhere holds an extra restriction block that is inserted after the date range.
            // It stays empty unless the converted PTypeID_ is non-empty. In the second shape it
            // also needs IsBusiness to match one of two entries.
            string storewhere = "";
            // When the trimmed IsBusiness equals this entry, the first query shape is built inside
            // this block. Any other value goes to the else branch, where two further entries
            // choose wtype and storewhere.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string FeeTypeID = "";
                string Str = "";
                string StoreName = "";
                string Str1;
                // The storewhere block is built here only when there is a product filter. A UserID
                // equal to entry 38804 takes fixed fragments and adds no user clauses. Otherwise,
                // each of BNum, PNum and ENum that differs from entry 12982 switches a column
                // fragment and adds a clause that embeds UserID.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    if (UserID == StringTable.GetString(38804))
                    {
                        Str = StringTable.GetString(195092);
                        StoreName = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            Str = StringTable.GetString(195092);
                        }
                        else
                        {
                            Str = StringTable.GetString(1543095);
                            FeeTypeID = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            // When KNum also differs, Str switches to another fragment while
                            // FeeTypeID keeps the same single-UserID clause.
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                Str = StringTable.GetString(1543208);
                                FeeTypeID = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            StoreName = StringTable.GetString(195092);
                        }
                        else
                        {
                            StoreName = StringTable.GetString(1543426);
                            // FeeTypeID is extended, not replaced. With both BNum and PNum
                            // differing from entry 12982 it carries two UserID clauses in
                            // sequence; with only PNum differing it holds just this second clause.
                            FeeTypeID = string.Concat(FeeTypeID, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }

                        if (ENum == StringTable.GetString(12982))
                        {
                            STypeID = "";
                        }
                        else
                        {
                            STypeID = StringTable.GetString(1397058);
                            BTypeID = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            STypeID = "";
                        }
                        else
                        {
                            STypeID = StringTable.GetString(1397058);
                            BTypeID = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    string extraWhere = "";
                    // The block repeats PTypeID_, ETypeID_, DTypeID_, BillCode, BTypeID_,
                    // KTypeID_, Comment and the BeginDate to EndDate range inside its own
                    // fragments, followed by FeeTypeID and BTypeID. The inserted block therefore
                    // filters on the same values as the outer text.
                    storewhere = string.Concat(new string[]{
                        StringTable.GetString(1543539), StoreName, StringTable.GetString(1543658), STypeID, Str,
                        StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                        StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1543892), BillCode,
                        StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                        StringTable.GetString(1408475), FeeTypeID, BTypeID, StringTable.GetString(1544032), Comment,
                        StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate,
                        StringTable.GetString(3626), extraWhere, StringTable.GetString(1544141)});
                }
                // Str1 is a column fragment that only the PNum check below fills. It is spliced
                // right after StoreName in the select fragment.
                Str1 = "";
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                        STName = StringTable.GetString(1544186);
                    else if (ZT == StringTable.GetString(12982))
                        STName = StringTable.GetString(1544186);
                }
                // STName depends only on ZT and stays empty when ZT is empty or matches neither
                // entry. When ZT matches, the value assigned in this second check is the one left
                // in STName. It is appended after storewhere in the date-range fragment.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                        STName = StringTable.GetString(1544221);
                    else if (ZT == StringTable.GetString(12982))
                        STName = StringTable.GetString(1544302);
                }
                // The storewhere block above has already used STypeID, Str, FeeTypeID and
                // StoreName, so they are cleared and rebuilt for the main query. Without this
                // reset, a value set only on the product-filter path would carry into the main
                // text whenever a check below leaves that variable untouched. BTypeID is not
                // cleared, but the ENum checks recompute it under the same condition as before.
                STypeID = "";
                Str = "";
                FeeTypeID = "";
                StoreName = "";
                if (UserID == StringTable.GetString(38804))
                {
                    Str = StringTable.GetString(195092);
                    StoreName = StringTable.GetString(3600);
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        Str = StringTable.GetString(195092);
                    }
                    else
                    {
                        Str = StringTable.GetString(1543095);
                        FeeTypeID = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                        if (!(KNum == StringTable.GetString(12982)))
                        {
                            Str = StringTable.GetString(1543208);
                            // With KNum also differing, FeeTypeID here embeds UserID twice around
                            // entry 1544385, unlike the single-UserID form used inside storewhere.
                            FeeTypeID = string.Concat(new string[]{
                                StringTable.GetString(1396840), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(3626)});
                        }
                    }
                    if (PNum == StringTable.GetString(12982))
                    {
                        StoreName = StringTable.GetString(195092);
                    }
                    else
                    {
                        StoreName = StringTable.GetString(1544420);
                        // Here PNum puts its UserID clause into Str1, next to StoreName, instead
                        // of appending it to FeeTypeID as the storewhere path does.
                        Str1 = string.Concat(StringTable.GetString(1397023), UserID, StringTable.GetString(1544473));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        STypeID = "";
                    }
                    else
                    {
                        STypeID = StringTable.GetString(1397058);
                        BTypeID = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        STypeID = "";
                    }
                    else
                    {
                        STypeID = StringTable.GetString(1397058);
                        BTypeID = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                // The first shape is appended in a fixed order, and each Concat alternates table
                // fragments with the values computed above. Moving a value to another slot or
                // reordering the Append calls therefore changes the query itself. Trace: for a
                // UserID not equal to entry 38804, with BNum equal to entry 12982 and PNum and
                // ENum different, Str is entry 195092 and FeeTypeID is empty. StoreName is entry
                // 1544420, Str1 holds the UserID clause, and STypeID and BTypeID hold the ENum
                // fragments.
                strBuilder.Append(StringTable.GetString(1544534));
                strBuilder.Append(StringTable.GetString(1544960));
                strBuilder.Append(StringTable.GetString(1545556));
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1545912), StoreName, StringTable.GetString(184831), Str1,
                    StringTable.GetString(1546046), STypeID, Str, StringTable.GetString(1546123)}));
                strBuilder.Append(StringTable.GetString(1546397));
                strBuilder.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952)));
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952)}));
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(1546736), BillCode,
                    StringTable.GetString(102952), BTypeID, billtypestr, StringTable.GetString(1544032), Comment,
                    StringTable.GetString(1408475)}));
                // storewhere, ETypeID, STName and FeeTypeID follow the date range back to back, so
                // any of them that is empty simply drops out of the text.
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate,
                    StringTable.GetString(1546812), storewhere, ETypeID, STName, FeeTypeID}));
                strBuilder.Append(StringTable.GetString(1546942));
                strBuilder.Append(StringTable.GetString(1547104));
                // The closing fragment and wherestr1 go through StringConcatenator3.Concat and are
                // appended last in this shape.
                strBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1547302), wherestr1));
            }
            else
            {
                // wtype starts at a default entry and is inserted before KTypeID_ in both query
                // parts. Only IsBusiness values matching entry 1198824 or 1198805 replace it.
                string wtype = StringTable.GetString(1547421);
                string productStr = "";
                string customerStr = "";
                string storeStr = "";
                string handlerStr = "";
                string handlerWhere = "";
                string storeWhereStr = "";
                // As in the first shape, storewhere is built only when the converted PTypeID_ is
                // non-empty. rightWhere embeds UserID once when BNum differs from entry 12982 and
                // twice when KNum differs too. A further UserID clause is appended when PNum
                // differs.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    string rightWhere = "";
                    if (UserID == StringTable.GetString(38804))
                    {
                        customerStr = StringTable.GetString(195092);
                        productStr = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            customerStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            customerStr = StringTable.GetString(1547438);
                            rightWhere = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(4546));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                customerStr = StringTable.GetString(1547553);
                                rightWhere = string.Concat(new string[]{
                                    StringTable.GetString(1396577), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(21808)});
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            productStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            productStr = StringTable.GetString(1543426);
                            rightWhere = string.Concat(rightWhere, StringTable.GetString(1547777), UserID, StringTable.GetString(151464));
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            STypeID = "";
                        }
                        else
                        {
                            STypeID = StringTable.GetString(1397058);
                            BTypeID = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    // For this IsBusiness value the filter set is repeated three times, each time
                    // with a different leading fragment and each ending with rightWhere and
                    // BTypeID. An IsBusiness that matches neither entry leaves storewhere empty
                    // even when there is a product filter.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        wtype = StringTable.GetString(14008);
                        storewhere = string.Concat(new string[]{
                            StringTable.GetString(1547814), productStr, StringTable.GetString(1547923), STypeID, customerStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1547944), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), rightWhere, BTypeID,
                            StringTable.GetString(1548141), productStr, StringTable.GetString(1547923), STypeID, customerStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548285), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), rightWhere, BTypeID,
                            StringTable.GetString(1548465), productStr, StringTable.GetString(1547923), STypeID, customerStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548611), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), rightWhere, BTypeID,
                            StringTable.GetString(1548787)});
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        // This IsBusiness value builds a single copy of the filter set, with its
                        // own leading and closing fragments.
                        wtype = StringTable.GetString(12982);
                        storewhere = string.Concat(new string[]{
                            StringTable.GetString(1548842), productStr, StringTable.GetString(1547923), STypeID, customerStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548951), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), rightWhere, BTypeID,
                            StringTable.GetString(1549377)});
                    }
                }
                // wtype is set again outside the PTypeID_ block, so it also changes when there is
                // no product filter and the storewhere block above was skipped.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    wtype = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    wtype = StringTable.GetString(12982);
                }
                // BalanceType adds an ETypeID2_ clause only when DJTQ matches entry 39499. For any
                // other DJTQ it stays empty and drops out of both query parts.
                if (DJTQ == StringTable.GetString(39499))
                {
                    BalanceType = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // handlerStr and storeStr choose column fragments, and handlerWhere and
                // storeWhereStr hold the matching UserID clauses. Unlike the storewhere block, the
                // KNum check here does not depend on BNum. For example, with BNum equal to entry
                // 12982 and KNum different, handlerWhere is empty while storeWhereStr carries
                // UserID.
                if (UserID == StringTable.GetString(38804))
                {
                    handlerStr = StringTable.GetString(1450117);
                    handlerWhere = "";
                    storeStr = StringTable.GetString(1549497);
                    storeWhereStr = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        handlerStr = StringTable.GetString(1450117);
                        handlerWhere = "";
                    }
                    else
                    {
                        handlerStr = StringTable.GetString(1549582);
                        handlerWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(151464));
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        storeStr = StringTable.GetString(1549497);
                        storeWhereStr = "";
                    }
                    else
                    {
                        storeStr = StringTable.GetString(1549778);
                        storeWhereStr = string.Concat(StringTable.GetString(1399160), UserID, StringTable.GetString(4546));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        STypeID = "";
                    }
                    else
                    {
                        STypeID = StringTable.GetString(1397058);
                        BTypeID = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                // The first query part is appended in a fixed order. BTypeID follows directly
                // after the BTypeID_ filter, and handlerWhere and storeWhereStr end the filter
                // Concat, so when they are empty the surrounding fragments sit next to each other.
                strBuilder.Append(StringTable.GetString(1407331));
                strBuilder.Append(StringTable.GetString(1549966));
                strBuilder.Append(StringTable.GetString(1544960));
                strBuilder.Append(StringTable.GetString(1545556));
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1550270), STypeID, StringTable.GetString(1550345), handlerStr, storeStr,
                    StringTable.GetString(1550438)}));
                strBuilder.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), BTypeID));
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1550539), wtype, StringTable.GetString(1550564), KTypeID_,
                    StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952)}));
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), BalanceType,
                    StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), billtypestr,
                    StringTable.GetString(1544032), Comment, StringTable.GetString(102952), handlerWhere, storeWhereStr}));
                // storewhere sits between the date range and a fixed closing fragment. It is empty
                // when PTypeID_ is empty or when IsBusiness matched neither entry.
                strBuilder.Append(string.Concat(new string[]{
                    StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate,
                    StringTable.GetString(1550701), storewhere, StringTable.GetString(3600)}));
                // Without a product filter, a second query part is appended. It repeats STypeID,
                // handlerStr, storeStr, wtype, KTypeID_, DTypeID_, BalanceType, BillCode,
                // billtypestr, Comment and the user clauses with different fixed fragments. With a
                // product filter, the text carries the storewhere block appended above and skips
                // this part.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    strBuilder.Append(StringTable.GetString(1551051));
                    strBuilder.Append(StringTable.GetString(1551381));
                    strBuilder.Append(StringTable.GetString(1545556));
                    strBuilder.Append(string.Concat(new string[]{
                        StringTable.GetString(1551903), STypeID, StringTable.GetString(1551980), handlerStr, storeStr,
                        StringTable.GetString(1550438)}));
                    strBuilder.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), BTypeID));
                    strBuilder.Append(string.Concat(new string[]{
                        StringTable.GetString(1550539), wtype, StringTable.GetString(1550564), KTypeID_,
                        StringTable.GetString(1552071), DTypeID_, StringTable.GetString(472134)}));
                    strBuilder.Append(string.Concat(new string[]{
                        StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), BalanceType,
                        StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), billtypestr,
                        StringTable.GetString(1544032), Comment, StringTable.GetString(102952), handlerWhere, storeWhereStr}));
                    strBuilder.Append(string.Concat(new string[]{
                        StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate,
                        StringTable.GetString(1552124)}));
                }
                // This shape also ends with the SortID-dependent tail, but it uses a different
                // fixed fragment from the first shape.
                strBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1552288), wherestr1));
            }
            // QueryDataTable receives the accumulated text and an empty DataTable for the database
            // chosen by DbName. Its result is returned as is.
            DataTable table = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strBuilder), table);
        }

    }
}
