/*
 * Builds two report queries as SQL text on a StringBuilder and runs each against the database
 * named by DbName, returning the rows in a new DataTable. Both methods first call Fuchsia.Load,
 * which receives PNum, BNum, ENum and the KNum, ANum and SNum fields by reference, so the later
 * branch checks see whatever values it leaves. Each branch picks either fixed fragments or
 * fragments that embed the escaped UserId. Caller values pass through EscapeSqlValue before they
 * are spliced between fixed fragments read from StringTable. The order of appends is the order of
 * the final query text.
 */
using System.Linq;
using System.Text;
using System.Data;
using Model;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Must run before the branches below, because PNum and BNum are passed by reference
            // and the branch checks read their values after this call.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable table = new DataTable();
            StringBuilder str = new StringBuilder();

            string jTypeName = "";
            ENum = StringTable.GetString(12982);
            string thisBTypeSP_ID = "";

            string PType_SP1 = "";
            string PType_SP2 = "";
            // When PNum equals the StringTable 12982 string, both product fragments are fixed;
            // otherwise the second fragment embeds the escaped UserId, so the query text then
            // depends on the caller's user.
            if (PNum == StringTable.GetString(12982))
            {
                PType_SP1 = StringTable.GetString(3600);
                PType_SP2 = StringTable.GetString(45231);
            }
            else
            {
                PType_SP1 = StringTable.GetString(2057698);
                PType_SP2 = string.Concat(StringTable.GetString(1335156), EscapeSqlValue(UserId), StringTable.GetString(4546));
            }

            string BType_SP1 = "";
            string BType_SP2 = "";
            // This follows the same pattern for BNum, except that the fixed branch leaves
            // BType_SP2 empty, so nothing extra follows PType_SP2 in the later Concat.
            if (BNum == StringTable.GetString(12982))
            {
                BType_SP1 = StringTable.GetString(3600);
                BType_SP2 = "";
            }
            else
            {
                BType_SP1 = StringTable.GetString(2057803);
                BType_SP2 = string.Concat(StringTable.GetString(1396840), EscapeSqlValue(UserId), StringTable.GetString(75));
            }

            str.Append(StringTable.GetString(2061147));
            str.Append(StringTable.GetString(2058507));
            str.Append(StringTable.GetString(2058538));
            str.Append(StringTable.GetString(2061507));
            // The first fragment of each pair is placed here and the second fragment two appends
            // later, so both branches must be settled before this point.
            str.Append(string.Concat(StringTable.GetString(2059993), PType_SP1, StringTable.GetString(2060123), BType_SP1));
            str.Append(StringTable.GetString(2061711));
            str.Append(string.Concat(StringTable.GetString(2060506), PType_SP2, BType_SP2, thisBTypeSP_ID));
            str.Append(StringTable.GetString(2060676));

            // string.Concat joins the array in index order, so the GetIndex values decide where
            // each fragment lands; any slot left unassigned is null, which Concat treats as empty.
            string[] dateRange = new string[IntConstants.GetIndex(205160)];
            dateRange[IntConstants.GetIndex(205164)] = StringTable.GetString(2060866);
            dateRange[IntConstants.GetIndex(205168)] = EscapeSqlValue(BeginDate);
            dateRange[IntConstants.GetIndex(205172)] = StringTable.GetString(1510496);
            dateRange[IntConstants.GetIndex(205176)] = EscapeSqlValue(EndDate);
            dateRange[IntConstants.GetIndex(205180)] = StringTable.GetString(3626);
            str.Append(string.Concat(dateRange));

            // The escaped PTypeID_ and BTypeID_ sit between three fixed fragments, using the same
            // array pattern.
            string[] typeFilter = new string[IntConstants.GetIndex(205184)];
            typeFilter[IntConstants.GetIndex(205188)] = StringTable.GetString(1324306);
            typeFilter[IntConstants.GetIndex(205192)] = EscapeSqlValue(PTypeID_);
            typeFilter[IntConstants.GetIndex(205196)] = StringTable.GetString(1324347);
            typeFilter[IntConstants.GetIndex(205200)] = EscapeSqlValue(BTypeID_);
            typeFilter[IntConstants.GetIndex(205204)] = StringTable.GetString(1324400);
            str.Append(string.Concat(typeFilter));

            // KTypeID_ and ETypeID are escaped and interleaved with fixed text in the same way.
            string[] stockFilter = new string[IntConstants.GetIndex(205208)];
            stockFilter[IntConstants.GetIndex(205212)] = StringTable.GetString(1959883);
            stockFilter[IntConstants.GetIndex(205216)] = EscapeSqlValue(KTypeID_);
            stockFilter[IntConstants.GetIndex(205220)] = StringTable.GetString(1959928);
            stockFilter[IntConstants.GetIndex(205224)] = EscapeSqlValue(ETypeID);
            stockFilter[IntConstants.GetIndex(205228)] = StringTable.GetString(1408475);
            str.Append(string.Concat(stockFilter));

            str.Append(StringTable.GetString(2062071));
            str.Append(StringConcatenator3.Concat(StringTable.GetString(195092), jTypeName));

            // The built text goes through SingletonHolder116.ToText and runs on the database
            // chosen by DbName; the new DataTable is passed in to receive the rows.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(str), table);
        }

        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum may be reassigned by reference here before the branch below reads it; the other
            // five reference arguments are class fields.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable table = new DataTable();
            StringBuilder str = new StringBuilder();

            string PTypeID_SP1 = "";
            string BType_SP1 = "";
            string BType_SP2 = "";
            string BType_SP3 = "";

            // Chooses between fixed fragments and user-scoped ones built from the escaped UserId;
            // in the fixed case BType_SP2 stays empty.
            if (BNum == StringTable.GetString(12982))
            {
                PTypeID_SP1 = StringTable.GetString(1325280);
                BType_SP1 = StringTable.GetString(195092);
            }
            else
            {
                PTypeID_SP1 = string.Concat(StringTable.GetString(1325299), EscapeSqlValue(UserId), StringTable.GetString(3626));
                BType_SP1 = StringTable.GetString(2062162);
                BType_SP2 = string.Concat(StringTable.GetString(2062209), EscapeSqlValue(UserId), StringTable.GetString(1325601));
            }
            // The BTypeID_ condition is added only when its length exceeds the GetIndex(205236)
            // value; otherwise BType_SP3 stays empty. A null BTypeID_ throws here because Length
            // is read directly.
            if (BTypeID_.Length > IntConstants.GetIndex(205236))
            {
                BType_SP3 = string.Concat(StringTable.GetString(2062284), EscapeSqlValue(BTypeID_), StringTable.GetString(3626));
            }

            str.Append(StringTable.GetString(2062315));
            str.Append(StringTable.GetString(2062705));
            str.Append(StringTable.GetString(1326208));
            str.Append(StringTable.GetString(2062889));
            str.Append(string.Concat(StringTable.GetString(1287592), PTypeID_SP1, StringTable.GetString(2063071)));

            // Five assignments make BType_SP1 and BType_SP2 alternate with fixed text once Concat
            // joins the slots in index order.
            string[] partnerFilter = new string[IntConstants.GetIndex(205240)];
            partnerFilter[IntConstants.GetIndex(205244)] = StringTable.GetString(2063136);
            partnerFilter[IntConstants.GetIndex(205248)] = BType_SP1;
            partnerFilter[IntConstants.GetIndex(205252)] = StringTable.GetString(2063300);
            partnerFilter[IntConstants.GetIndex(205256)] = BType_SP2;
            partnerFilter[IntConstants.GetIndex(205260)] = StringTable.GetString(2063319);
            str.Append(string.Concat(partnerFilter));

            str.Append(StringTable.GetString(2063388));
            // BType_SP3 follows its fixed prefix and adds nothing when the length check above was
            // not met.
            str.Append(StringConcatenator3.Concat(StringTable.GetString(2063487), BType_SP3));
            str.Append(StringTable.GetString(2063532));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(str), table);
        }
    }
}
