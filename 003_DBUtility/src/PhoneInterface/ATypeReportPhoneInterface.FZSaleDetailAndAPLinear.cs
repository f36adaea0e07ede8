/*
 * Builds SQL text for two reports and runs each against the database named by DbName, returning
 * the rows in a new DataTable. Both methods first call Fuchsia.Load, which can rewrite the
 * by-reference arguments and the class's KNum, ANum and SNum fields before any of them is tested.
 * The query is then assembled from fixed StringTable fragments, optional clauses chosen by
 * comparing arguments to table strings, and caller values passed through EscapeSqlLiteral. The
 * first method filters on a begin/end date pair and five type identifiers, while the second
 * filters on BTypeID_ and can add one more clause for it.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Load has to run before the PNum and BNum tests below, because it can change both
            // values through ref.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string suffix = "";
            // ENum is replaced by this fixed table string after Load, so any value Load or the
            // caller gave it does not reach this method's later steps.
            ENum = StringTable.GetString(12982);
            string text;
            string text2;
            string filter;
            string filter2;
            string filter3 = "";
            if (PNum == StringTable.GetString(12982))
            {
                text = StringTable.GetString(3600);
                filter = StringTable.GetString(45231);
            }
            else
            {
                text = StringTable.GetString(2057698);
                filter = string.Concat(StringTable.GetString(1335156), EscapeSqlLiteral(UserId), StringTable.GetString(4546));
            }
            if (BNum == StringTable.GetString(12982))
            {
                text2 = StringTable.GetString(3600);
                filter2 = "";
            }
            else
            {
                text2 = StringTable.GetString(2057803);
                filter2 = string.Concat(StringTable.GetString(1396840), EscapeSqlLiteral(UserId), StringTable.GetString(75));
            }
            stringBuilder.Append(StringTable.GetString(2061147));
            stringBuilder.Append(StringTable.GetString(2058507));
            stringBuilder.Append(StringTable.GetString(2058538));
            stringBuilder.Append(StringTable.GetString(2061507));
            stringBuilder.Append(string.Concat(StringTable.GetString(2059993), text, StringTable.GetString(2060123), text2));
            stringBuilder.Append(StringTable.GetString(2061711));
            stringBuilder.Append(string.Concat(StringTable.GetString(2060506), filter, filter2, filter3));
            stringBuilder.Append(StringTable.GetString(2060676));
            // string.Concat joins the slots in index order, not in the order they are assigned
            // below, and treats any slot that is never set as empty. The same holds for array2 and
            // array3.
            string[] array = new string[IntConstants.GetIndex(234880)];
            array[IntConstants.GetIndex(234884)] = StringTable.GetString(2060866);
            // BeginDate and EndDate are escaped and placed between fixed fragments. Their format
            // is not checked here, so whatever text the caller sends becomes part of the query.
            array[IntConstants.GetIndex(234888)] = EscapeSqlLiteral(BeginDate);
            array[IntConstants.GetIndex(234892)] = StringTable.GetString(1510496);
            array[IntConstants.GetIndex(234896)] = EscapeSqlLiteral(EndDate);
            array[IntConstants.GetIndex(234900)] = StringTable.GetString(3626);
            stringBuilder.Append(string.Concat(array));
            string[] array2 = new string[IntConstants.GetIndex(234904)];
            array2[IntConstants.GetIndex(234908)] = StringTable.GetString(1324306);
            array2[IntConstants.GetIndex(234912)] = EscapeSqlLiteral(PTypeID_);
            array2[IntConstants.GetIndex(234916)] = StringTable.GetString(1324347);
            array2[IntConstants.GetIndex(234920)] = EscapeSqlLiteral(BTypeID_);
            array2[IntConstants.GetIndex(234924)] = StringTable.GetString(1324400);
            stringBuilder.Append(string.Concat(array2));
            string[] array3 = new string[IntConstants.GetIndex(234928)];
            array3[IntConstants.GetIndex(234932)] = StringTable.GetString(1959883);
            array3[IntConstants.GetIndex(234936)] = EscapeSqlLiteral(KTypeID_);
            array3[IntConstants.GetIndex(234940)] = StringTable.GetString(1959928);
            array3[IntConstants.GetIndex(234944)] = EscapeSqlLiteral(ETypeID);
            array3[IntConstants.GetIndex(234948)] = StringTable.GetString(1408475);
            stringBuilder.Append(string.Concat(array3));
            stringBuilder.Append(StringTable.GetString(2062071));
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(195092), suffix));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
        }

        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            string text2 = "";
            string text3 = "";
            // j is reset to a constant only when BTypeID_ equals this table string. Otherwise it
            // keeps the caller's value.
            if (BTypeID_ == StringTable.GetString(28256))
            {
                j = IntConstants.GetIndex(234952);
            }
            if (UserId == StringTable.GetString(38804))
            {
                text = StringTable.GetString(1325280);
                text2 = StringTable.GetString(389705);
            }
            if (BNum == StringTable.GetString(12982))
            {
                text = StringTable.GetString(1325280);
                text2 = StringTable.GetString(389705);
            }
            else
            {
                text = string.Concat(StringTable.GetString(1325299), EscapeSqlLiteral(UserId), StringTable.GetString(3626));
                text2 = string.Concat(StringTable.GetString(2127041), EscapeSqlLiteral(UserId), StringTable.GetString(1325601));
            }
            // The extra BTypeID_ clause is built only when the identifier is longer than this
            // constant; otherwise text3 stays empty. If BTypeID_ is null, reading Length throws a
            // NullReferenceException.
            if (BTypeID_.Length > IntConstants.GetIndex(234956))
            {
                text3 = string.Concat(StringTable.GetString(2062284), EscapeSqlLiteral(BTypeID_), StringTable.GetString(3626));
            }
            stringBuilder.Append(StringTable.GetString(2062315));
            stringBuilder.Append(StringTable.GetString(2062705));
            stringBuilder.Append(StringTable.GetString(1326208));
            stringBuilder.Append(StringTable.GetString(2062889));
            stringBuilder.Append(string.Concat(StringTable.GetString(1287592), text, StringTable.GetString(1784908)));
            stringBuilder.Append(StringTable.GetString(2349189));
            stringBuilder.Append(StringTable.GetString(2349262));
            stringBuilder.Append(StringTable.GetString(2418384));
            stringBuilder.Append(StringTable.GetString(2418457));
            stringBuilder.Append(StringTable.GetString(2418528));
            stringBuilder.Append(StringTable.GetString(2349654));
            stringBuilder.Append(StringTable.GetString(2349715));
            stringBuilder.Append(StringTable.GetString(2349871));
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2350025), text2));
            // The escaped BTypeID_ is always spliced here, even when the length test above added
            // no clause.
            stringBuilder.Append(string.Concat(StringTable.GetString(2350213), EscapeSqlLiteral(BTypeID_), StringTable.GetString(2350373)));
            stringBuilder.Append(StringTable.GetString(2350478));
            stringBuilder.Append(StringTable.GetString(2350547));
            stringBuilder.Append(StringTable.GetString(2350584));
            stringBuilder.Append(StringTable.GetString(2350663));
            stringBuilder.Append(StringTable.GetString(2350754));
            stringBuilder.Append(StringTable.GetString(2350795));
            stringBuilder.Append(StringTable.GetString(2350828));
            // text3 is appended here and adds nothing when it is empty.
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2418565), text3));
            stringBuilder.Append(StringTable.GetString(2063532));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
        }
    }
}
