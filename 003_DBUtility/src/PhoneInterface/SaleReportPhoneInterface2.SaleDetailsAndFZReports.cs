/*
 * Builds SQL text for a sale-detail report and an account-type total-detail list, then runs it
 * against the database named by DbName and returns the rows as a DataTable. Each of the two
 * querying methods first calls Fuchsia.Load, which can change the per-user number values. It then
 * branches on those values to pick query fragments, and appends fixed fragments, the chosen ones
 * and the caller's IDs and dates to a StringBuilder in a fixed order. The finished text goes to
 * DbHelperSQL.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by reference, so the values the caller sent may be
            // replaced before the checks below read them. KNum, ANum and SNum are not parameters
            // here and resolve to members of this class.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            var dtResult = new DataTable();
            var strSql = new StringBuilder();
            string strGoodsID, strClientID, strInvPNum, strGoodsNum;
            var inventoryLimit = string.Empty;
            // When PNum matches the lookup value, the goods filter and both inventory fragments
            // are fixed text. Otherwise the goods filter embeds UserId between two fragments, and
            // the other two use a different fixed text.
            if (PNum == StringTable.GetString(12982))
            {
                strGoodsID = StringTable.GetString(1319711);
                strInvPNum = StringTable.GetString(1319730);
                inventoryLimit = StringTable.GetString(1319769);
            }
            else
            {
                strGoodsID = string.Concat(StringTable.GetString(1284801), UserId, StringTable.GetString(75));
                strInvPNum = StringTable.GetString(1319806);
                inventoryLimit = StringTable.GetString(1319847);
            }
            // The client filter follows the same pattern on BNum. In the matching branch
            // strGoodsNum is empty, so nothing extra goes before the closing fragment in the
            // second-to-last append.
            if (BNum == StringTable.GetString(12982))
            {
                strClientID = StringTable.GetString(195092);
                strGoodsNum = "";
            }
            else
            {
                strClientID = string.Concat(StringTable.GetString(1319884), UserId, StringTable.GetString(3626));
                strGoodsNum = StringTable.GetString(1957212);
            }
            // The statement is built only by appending, so its meaning depends on each fragment
            // following the one before it. Reordering these appends changes the SQL that runs.
            strSql.Append(StringTable.GetString(2752377));
            strSql.Append(StringTable.GetString(2752625));
            // This is the first place a branch result enters the text: the goods filter chosen
            // from PNum is joined onto a fixed fragment.
            strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2752779), strGoodsID));
            strSql.Append(StringTable.GetString(2752896));
            strSql.Append(StringTable.GetString(2753254));
            strSql.Append(StringTable.GetString(1322236));
            strSql.Append(StringTable.GetString(2753442));
            strSql.Append(StringTable.GetString(2753796));
            strSql.Append(StringTable.GetString(2754154));
            strSql.Append(StringTable.GetString(2754306));
            strSql.Append(StringTable.GetString(2754476));
            strSql.Append(StringTable.GetString(2754597));

            // The date range is built in an array whose length and slot positions come from
            // IntConstants. BeginDate and EndDate each pass through SqlText and sit between fixed
            // fragments. string.Concat joins the slots in index order, so a wrong index would
            // reorder or drop a piece.
            string[] values = new string[IntConstants.GetIndex(256836)];
            values[IntConstants.GetIndex(256840)] = StringTable.GetString(1324228);
            values[IntConstants.GetIndex(256844)] = SqlText(BeginDate);
            values[IntConstants.GetIndex(256848)] = StringTable.GetString(1324267);
            values[IntConstants.GetIndex(256852)] = SqlText(EndDate);
            values[IntConstants.GetIndex(256856)] = StringTable.GetString(3626);
            strSql.Append(string.Concat(values));

            // PTypeID_ and BTypeID_ are placed the same way, with each caller value in a slot
            // between fixed fragments.
            string[] typeValues = new string[IntConstants.GetIndex(256860)];
            typeValues[IntConstants.GetIndex(256864)] = StringTable.GetString(1324306);
            typeValues[IntConstants.GetIndex(256868)] = SqlText(PTypeID_);
            typeValues[IntConstants.GetIndex(256872)] = StringTable.GetString(1324347);
            typeValues[IntConstants.GetIndex(256876)] = SqlText(BTypeID_);
            typeValues[IntConstants.GetIndex(256880)] = StringTable.GetString(1324400);
            strSql.Append(string.Concat(typeValues));

            // KTypeID_ and ETypeID follow the same slot layout. The closing fragment is the same
            // one used to end the previous block.
            string[] storeValues = new string[IntConstants.GetIndex(256884)];
            storeValues[IntConstants.GetIndex(256888)] = StringTable.GetString(2754779);
            storeValues[IntConstants.GetIndex(256892)] = SqlText(KTypeID_);
            storeValues[IntConstants.GetIndex(256896)] = StringTable.GetString(2754822);
            storeValues[IntConstants.GetIndex(256900)] = SqlText(ETypeID);
            storeValues[IntConstants.GetIndex(256904)] = StringTable.GetString(1324400);
            strSql.Append(string.Concat(storeValues));

            // The per-user inventory and client fragments chosen in the two branches are appended
            // here. The inventory limit and the optional goods-number fragment follow, and then
            // the final fixed fragment.
            strSql.Append(string.Concat(StringTable.GetString(1324531), strInvPNum, strClientID));
            strSql.Append(string.Concat(StringTable.GetString(389705), inventoryLimit, strGoodsNum, StringTable.GetString(2754869)));
            // The empty dtResult is handed to QueryDataTable, and the table it returns becomes the
            // method's result.
            dtResult = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dtResult);
            return dtResult;
        }
        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            throw Ash.Create();
        }

        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            // Here PNum, BNum, ANum and the others are all class members, so Fuchsia.Load fills
            // fields, and the ANum check below reads the value it leaves.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            var strSql = new StringBuilder();
            string strGoodsID = "";
            string strInvGoodsID = "";
            // A UserID that matches the lookup value takes the first branch, and so does an ANum
            // that matches its lookup value. Both use the same goods fragment and leave the
            // inventory filter empty. Only the last branch embeds UserID into the inventory
            // filter.
            if (UserID == StringTable.GetString(28256))
            {
                strGoodsID = StringTable.GetString(2754926);
                strInvGoodsID = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                strGoodsID = StringTable.GetString(2754926);
                strInvGoodsID = "";
            }
            else
            {
                strGoodsID = StringTable.GetString(2754949);
                strInvGoodsID = string.Concat(StringTable.GetString(1595062), UserID, StringTable.GetString(4546));
            }
            strSql.Append(StringTable.GetString(2755223));
            strSql.Append(StringTable.GetString(2755821));
            strSql.Append(StringTable.GetString(2756263));
            strSql.Append(StringTable.GetString(2756417));
            strSql.Append(string.Concat(StringTable.GetString(2756635), strGoodsID, StringTable.GetString(2756809)));

            // ATypeID_, BeginDate and EndDate are each wrapped by SqlText and placed between fixed
            // fragments. They are joined in slot order, as in the sale report.
            string[] values = new string[IntConstants.GetIndex(256908)];
            values[IntConstants.GetIndex(256912)] = StringTable.GetString(2756914);
            values[IntConstants.GetIndex(256916)] = SqlText(ATypeID_);
            values[IntConstants.GetIndex(256920)] = StringTable.GetString(2756937);
            values[IntConstants.GetIndex(256924)] = SqlText(BeginDate);
            values[IntConstants.GetIndex(256928)] = StringTable.GetString(1984625);
            values[IntConstants.GetIndex(256932)] = SqlText(EndDate);
            values[IntConstants.GetIndex(256936)] = StringTable.GetString(1732928);
            strSql.Append(string.Concat(values));

            // In the first two branches strInvGoodsID is empty, so only the fixed fragment adds
            // text at this point.
            strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2757012), strInvGoodsID));
            strSql.Append(StringTable.GetString(2757158));
            strSql.Append(StringTable.GetString(2757474));
            var dt = new DataTable();
            // A fresh empty table is passed to QueryDataTable, and the table it returns is the
            // result. The ref parameter dtTotal is not assigned here.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }
    }
}
