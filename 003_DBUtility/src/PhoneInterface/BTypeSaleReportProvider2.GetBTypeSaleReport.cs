/*
 * Builds one SQL text from StringTable entries and escaped parameters, runs it on the database
 * named by DbName and returns the resulting DataTable. Fuchsia.Load first gets a chance to replace
 * PNum, BNum and ENum by ref. A sort fragment is then picked from SortID, and access fragments are
 * picked from UserId and those three values. The method escapes the string filters, then appends
 * fixed pieces and the chosen fragments to one StringBuilder in a fixed order before running the
 * query.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// j is an int and goes into the query as its decimal text, each time next to BTypeID_.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are passed by ref, so the branches below test whatever values
            // Fuchsia.Load leaves, which may differ from what the caller passed.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // dt goes in empty to QueryDataTable at the end, and that call's return value is the
            // method's result.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // Item, Item1 and Item3 to Item5 hold optional access fragments; any left empty add
            // nothing to the concatenations below.
            string Item = "";
            string Item1 = "";
            string Item2 = "";
            // Item2 is the trailing sort fragment; a null SortID, or one matching none of the six
            // entries, leaves it empty.
            if (SortID != null)
            {
                // SortID is converted and trimmed before each comparison, so surrounding spaces do
                // not prevent a match, but the == comparison is ordinal and case-sensitive.
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
                {
                    Item2 = StringTable.GetString(1256633);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
                {
                    Item2 = StringTable.GetString(1256718);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    Item2 = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    Item2 = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    Item2 = StringTable.GetString(1256983);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677))
                {
                    Item2 = StringTable.GetString(1257074);
                }
            }
            string Item3 = "";
            string Item4 = "";
            string Item5 = "";
            // When UserId equals this one entry, Item and Item1 get fixed fragments containing no
            // UserId, and Item3, Item4 and Item5 stay empty.
            if (UserId == StringTable.GetString(28256))
            {
                Item = StringTable.GetString(1334975);
                Item1 = StringTable.GetString(1507146);
            }
            else
            {
                // UserId is escaped only on this path, the only one where it is spliced into
                // fragments.
                UserId = EscapeSql(UserId);
                // A BNum matching the 12982 entry gives the same Item as the special user; any
                // other value also builds Item5 around UserId for the tail.
                if (BNum == StringTable.GetString(12982))
                {
                    Item = StringTable.GetString(1334975);
                }
                else
                {
                    Item = StringTable.GetString(1507177);
                    Item5 = string.Concat(StringTable.GetString(1332501), UserId, StringTable.GetString(3626));
                }
                // PNum is tested first, so when it matches, BNum is ignored for Item1; e.g. a
                // non-matching PNum with a matching BNum takes the middle branch, which embeds
                // UserId once.
                if (PNum == StringTable.GetString(12982))
                {
                    Item1 = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    Item1 = string.Concat(StringTable.GetString(1507336), UserId, StringTable.GetString(150322));
                }
                else
                {
                    // This branch embeds UserId twice between three table strings; the array size
                    // and slot positions come from IntConstants, so they must change together if a
                    // part is added.
                    string[] Array = new string[IntConstants.GetIndex(177108)];
                    Array[IntConstants.GetIndex(177112)] = StringTable.GetString(1507482);
                    Array[IntConstants.GetIndex(177116)] = UserId;
                    Array[IntConstants.GetIndex(177120)] = StringTable.GetString(1335565);
                    Array[IntConstants.GetIndex(177124)] = UserId;
                    Array[IntConstants.GetIndex(177128)] = StringTable.GetString(150322);
                    Item1 = string.Concat(Array);
                }
                // ENum picks Item3 and decides whether Item4, which also embeds UserId, is
                // non-empty.
                if (ENum == StringTable.GetString(12982))
                {
                    Item3 = StringTable.GetString(195092);
                }
                else
                {
                    Item3 = StringTable.GetString(1335602);
                    Item4 = string.Concat(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
                }
            }
            sb.Append(StringTable.GetString(1507710));
            sb.Append(StringTable.GetString(1507856));
            sb.Append(StringTable.GetString(1507992));
            sb.Append(StringTable.GetString(1508418));
            sb.Append(StringTable.GetString(1508866));
            sb.Append(StringTable.GetString(1509312));
            sb.Append(StringTable.GetString(1420825));
            // Every string filter is escaped and the parameter is overwritten, so each later use
            // below sees only the escaped text.
            BTypeID_ = EscapeSql(BTypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            PTypeID_ = EscapeSql(PTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            ETypeID = EscapeSql(ETypeID);

            // An object array is used because j is an int; string.Concat converts it to text.
            object[] deptParts = new object[IntConstants.GetIndex(177132)];
            deptParts[IntConstants.GetIndex(177136)] = StringTable.GetString(1509592);
            deptParts[IntConstants.GetIndex(177140)] = Item;
            deptParts[IntConstants.GetIndex(177144)] = StringTable.GetString(1509609);
            deptParts[IntConstants.GetIndex(177148)] = BTypeID_;
            deptParts[IntConstants.GetIndex(177152)] = StringTable.GetString(1287715);
            deptParts[IntConstants.GetIndex(177156)] = j;
            deptParts[IntConstants.GetIndex(177160)] = StringTable.GetString(1509706);
            sb.Append(string.Concat(deptParts));
            sb.Append(StringTable.GetString(1509801));

            // Item3 comes before Item1, and Item4 closes this piece; this order fixes where the
            // access fragments land in the SQL.
            string[] empParts = new string[IntConstants.GetIndex(177164)];
            empParts[IntConstants.GetIndex(177168)] = StringTable.GetString(1510131);
            empParts[IntConstants.GetIndex(177172)] = Item3;
            empParts[IntConstants.GetIndex(177176)] = StringTable.GetString(1510166);
            empParts[IntConstants.GetIndex(177180)] = Item1;
            empParts[IntConstants.GetIndex(177184)] = StringTable.GetString(1510189);
            empParts[IntConstants.GetIndex(177188)] = Item4;
            sb.Append(string.Concat(empParts));

            // BeginDate and EndDate are inserted as the escaped strings the caller passed, with no
            // date parsing here.
            string[] dateParts = new string[IntConstants.GetIndex(177192)];
            dateParts[IntConstants.GetIndex(177196)] = StringTable.GetString(1510465);
            dateParts[IntConstants.GetIndex(177200)] = BeginDate;
            dateParts[IntConstants.GetIndex(177204)] = StringTable.GetString(1510496);
            dateParts[IntConstants.GetIndex(177208)] = EndDate;
            dateParts[IntConstants.GetIndex(177212)] = StringTable.GetString(1510527);
            dateParts[IntConstants.GetIndex(177216)] = PTypeID_;
            dateParts[IntConstants.GetIndex(177220)] = StringTable.GetString(472134);
            sb.Append(string.Concat(dateParts));

            // The BTypeID_ and j pair appears twice more here, each time after the same 1287715
            // entry as in deptParts, so a change to how that pair is written must be repeated at
            // each place.
            object[] filterParts = new object[IntConstants.GetIndex(177224)];
            filterParts[IntConstants.GetIndex(177228)] = StringTable.GetString(1319431);
            filterParts[IntConstants.GetIndex(177232)] = KTypeID_;
            filterParts[IntConstants.GetIndex(177236)] = StringTable.GetString(1510570);
            filterParts[IntConstants.GetIndex(177240)] = DTypeID_;
            filterParts[IntConstants.GetIndex(177244)] = StringTable.GetString(1416379);
            filterParts[IntConstants.GetIndex(177248)] = ETypeID;
            filterParts[IntConstants.GetIndex(177252)] = StringTable.GetString(1510623);
            filterParts[IntConstants.GetIndex(177256)] = BTypeID_;
            filterParts[IntConstants.GetIndex(177260)] = StringTable.GetString(1287715);
            filterParts[IntConstants.GetIndex(177264)] = j;
            filterParts[IntConstants.GetIndex(177268)] = StringTable.GetString(1510730);
            filterParts[IntConstants.GetIndex(177272)] = BTypeID_;
            filterParts[IntConstants.GetIndex(177276)] = StringTable.GetString(1287715);
            filterParts[IntConstants.GetIndex(177280)] = j;
            filterParts[IntConstants.GetIndex(177284)] = StringTable.GetString(1339291);
            sb.Append(string.Concat(filterParts));

            // Item5 and then Item2 end the query, so the sort fragment is always last, after any
            // user restriction.
            string[] tailParts = new string[IntConstants.GetIndex(177288)];
            tailParts[IntConstants.GetIndex(177292)] = StringTable.GetString(1510823);
            tailParts[IntConstants.GetIndex(177296)] = BTypeID_;
            tailParts[IntConstants.GetIndex(177300)] = StringTable.GetString(1340998);
            tailParts[IntConstants.GetIndex(177304)] = BTypeID_;
            tailParts[IntConstants.GetIndex(177308)] = StringTable.GetString(1510868);
            tailParts[IntConstants.GetIndex(177312)] = Item5;
            tailParts[IntConstants.GetIndex(177316)] = Item2;
            sb.Append(string.Concat(tailParts));

            // sb is turned into text through SingletonHolder116.ToText and run on the database
            // object DbHelperSQL returns for DbName.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sb), dt);
        }
    }
}
