/*
 * Builds one SQL query text from stored fragments and the caller's filter values, runs it against
 * the database named by DbName and returns the rows as a DataTable. Fuchsia.Load runs first and
 * may rewrite PNum, BNum and ENum by ref. Those values, with UserId, decide whether each filter
 * slot gets a broad fragment or one scoped to the escaped UserId. SortID picks an ordering
 * fragment that is appended last. Caller text values pass through EscapeSql before being spliced
 * in, while j is inserted as a number.
 */
namespace DBUtility.PhoneInterface {
    #region Using Directives

    using System;
    using System.Data;
    using System.Text;
    using Support;

    #endregion
    internal partial class BusinessTypeWriter : BTypeSaleReportProvider {
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo) {
            // This must run before any flag test, because PNum, BNum and ENum are passed by ref
            // and the branches below compare their values after this call; the fields KNum, ANum
            // and SNum are passed the same way.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // dt is passed to QueryDataTable at the end, and that call's return value is what the
            // caller receives.
            DataTable dt = new DataTable();
            StringBuilder SqlStr = new StringBuilder();
            // These filter slots start empty, so a slot that no branch assigns adds nothing to the
            // query text.
            string BTypeWhere = "";
            string kWhere = "";
            string Order = "";
            // SortID is trimmed and tested against each candidate in turn, and the first match
            // wins; a null or unmatched SortID leaves Order empty, so nothing follows TempWhere at
            // the end of the query.
            if (SortID != null) {
                if (SortID.ToString().Trim() == StringTable.GetString(12982)) {
                    Order = StringTable.GetString(1256633);
                } else if (SortID.ToString().Trim() == StringTable.GetString(14008)) {
                    Order = StringTable.GetString(1256718);
                } else if (SortID.ToString().Trim() == StringTable.GetString(14197)) {
                    Order = StringTable.GetString(1256803);
                } else if (SortID.ToString().Trim() == StringTable.GetString(889)) {
                    Order = StringTable.GetString(1256894);
                } else if (SortID.ToString().Trim() == StringTable.GetString(1217111)) {
                    Order = StringTable.GetString(1256983);
                } else if (SortID.ToString().Trim() == StringTable.GetString(677)) {
                    Order = StringTable.GetString(1257074);
                }
            }
            string STypeWhere = "";
            string SUserWhere = "";
            string TempWhere = "";
            // One UserId value takes the broad BTypeWhere and kWhere directly and skips the ENum
            // test, so STypeWhere, SUserWhere and TempWhere stay empty.
            if (UserId == StringTable.GetString(28256)) {
                BTypeWhere = StringTable.GetString(1334975);
                kWhere = StringTable.GetString(1507146);
            } else {
                // BNum, PNum and ENum are each compared with the same stored string that SortID's
                // first case uses; a match gives the broad fragment, and otherwise the fragment
                // embeds the escaped UserId.
                if (BNum == StringTable.GetString(12982)) {
                    BTypeWhere = StringTable.GetString(1334975);
                } else {
                    BTypeWhere = StringTable.GetString(1507177);
                    TempWhere = string.Concat(StringTable.GetString(1332501), EscapeSql(UserId), StringTable.GetString(3626));
                }
                // PNum is tested first, so BNum only affects kWhere when PNum does not match; when
                // neither matches, UserId appears twice in kWhere.
                if (PNum == StringTable.GetString(12982)) {
                    kWhere = StringTable.GetString(1507307);
                } else if (BNum == StringTable.GetString(12982)) {
                    kWhere = string.Concat(StringTable.GetString(1507336), EscapeSql(UserId), StringTable.GetString(150322));
                } else {
                    string[] ArySqlParameters = new string[5];
                    ArySqlParameters[0] = StringTable.GetString(1507482);
                    ArySqlParameters[1] = EscapeSql(UserId);
                    ArySqlParameters[2] = StringTable.GetString(1335565);
                    ArySqlParameters[3] = EscapeSql(UserId);
                    ArySqlParameters[4] = StringTable.GetString(150322);
                    kWhere = String.Concat(ArySqlParameters);
                }
                if (ENum == StringTable.GetString(12982)) {
                    STypeWhere = StringTable.GetString(195092);
                } else {
                    STypeWhere = StringTable.GetString(1335602);
                    SUserWhere = string.Concat(StringTable.GetString(1335717), EscapeSql(UserId), StringTable.GetString(3626));
                }
            }
            // These fixed fragments form the start of the query, and the query text follows the
            // order in which pieces are appended.
            SqlStr.Append(StringTable.GetString(1507710));
            SqlStr.Append(StringTable.GetString(1507856));
            SqlStr.Append(StringTable.GetString(1507992));
            SqlStr.Append(StringTable.GetString(1508418));
            SqlStr.Append(StringTable.GetString(1508866));
            SqlStr.Append(StringTable.GetString(1509312));
            SqlStr.Append(StringTable.GetString(1420825));
            // An object array is used because j is an int; String.Concat converts it with
            // ToString, so j = 3 becomes "3" between the escaped BTypeID_ and the next fragment.
            object[] BTypeParts = new object[7];
            BTypeParts[0] = StringTable.GetString(1509592);
            BTypeParts[1] = BTypeWhere;
            BTypeParts[2] = StringTable.GetString(1509609);
            BTypeParts[3] = EscapeSql(BTypeID_);
            BTypeParts[4] = StringTable.GetString(1287715);
            BTypeParts[5] = j;
            BTypeParts[6] = StringTable.GetString(1509706);
            SqlStr.Append(String.Concat(BTypeParts));
            SqlStr.Append(StringTable.GetString(1509801));
            // Any of STypeWhere, kWhere or SUserWhere may be empty, in which case the neighbouring
            // fixed fragments are joined directly.
            string[] UserParts = new string[6];
            UserParts[0] = StringTable.GetString(1510131);
            UserParts[1] = STypeWhere;
            UserParts[2] = StringTable.GetString(1510166);
            UserParts[3] = kWhere;
            UserParts[4] = StringTable.GetString(1510189);
            UserParts[5] = SUserWhere;
            SqlStr.Append(String.Concat(UserParts));
            // BeginDate and EndDate are inserted as escaped text without being parsed here, so
            // their format must be one the database accepts.
            string[] DateParts = new string[7];
            DateParts[0] = StringTable.GetString(1510465);
            DateParts[1] = EscapeSql(BeginDate);
            DateParts[2] = StringTable.GetString(1510496);
            DateParts[3] = EscapeSql(EndDate);
            DateParts[4] = StringTable.GetString(1510527);
            DateParts[5] = EscapeSql(PTypeID_);
            DateParts[6] = StringTable.GetString(472134);
            SqlStr.Append(String.Concat(DateParts));
            // BTypeID_ and j appear twice here and once more in BTypeParts, so this one pair fills
            // three places in the query.
            object[] TypeParts = new object[15];
            TypeParts[0] = StringTable.GetString(1319431);
            TypeParts[1] = EscapeSql(KTypeID_);
            TypeParts[2] = StringTable.GetString(1510570);
            TypeParts[3] = EscapeSql(DTypeID_);
            TypeParts[4] = StringTable.GetString(1416379);
            TypeParts[5] = EscapeSql(ETypeID);
            TypeParts[6] = StringTable.GetString(1510623);
            TypeParts[7] = EscapeSql(BTypeID_);
            TypeParts[8] = StringTable.GetString(1287715);
            TypeParts[9] = j;
            TypeParts[10] = StringTable.GetString(1510730);
            TypeParts[11] = EscapeSql(BTypeID_);
            TypeParts[12] = StringTable.GetString(1287715);
            TypeParts[13] = j;
            TypeParts[14] = StringTable.GetString(1339291);
            SqlStr.Append(String.Concat(TypeParts));
            // TempWhere and Order close the query; each is empty unless its branch above set it.
            string[] OrderParts = new string[7];
            OrderParts[0] = StringTable.GetString(1510823);
            OrderParts[1] = EscapeSql(BTypeID_);
            OrderParts[2] = StringTable.GetString(1340998);
            OrderParts[3] = EscapeSql(BTypeID_);
            OrderParts[4] = StringTable.GetString(1510868);
            OrderParts[5] = TempWhere;
            OrderParts[6] = Order;
            SqlStr.Append(String.Concat(OrderParts));
            // DbName chooses the database here as well as in the earlier Load call.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SqlStr.ToString(), dt);
        }
    }
}
