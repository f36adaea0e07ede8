/*
 * Builds one SQL query text from StringTable fragments and the caller's values, then runs it
 * against the database named by DbName and returns the rows as a DataTable. The sort name picks a
 * closing fragment. The user and the BNum, PNum and ENum flags pick two filter fragments and an
 * optional extra clause. The date, type and level arguments are spliced into a fixed body. Each
 * caller value is passed through SqlText before concatenation, and the Append calls build the
 * statement in a fixed order.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // Every path through the UserId test below assigns both TypeID and TypeID_2, but
            // TempTable can stay empty.
            string TypeID = "";
            string TypeID_2 = "";
            string TempTable = "";

            // A null SortID, or a trimmed SortID that matches none of the six names, leaves
            // TempTable empty; the names are tested in order, so the first equal one wins.
            if (SortID != null)
            {
                string sortName = SortID.Trim();
                if (sortName == StringTable.GetString(12982))
                    TempTable = StringTable.GetString(1256633);
                else if (sortName == StringTable.GetString(14008))
                    TempTable = StringTable.GetString(1256718);
                else if (sortName == StringTable.GetString(14197))
                    TempTable = StringTable.GetString(1256803);
                else if (sortName == StringTable.GetString(889))
                    TempTable = StringTable.GetString(1256894);
                else if (sortName == StringTable.GetString(1217111))
                    TempTable = StringTable.GetString(1256983);
                else if (sortName == StringTable.GetString(677))
                    TempTable = StringTable.GetString(1257074);
            }

            string tempSql = "";
            // When BTypeID_ equals this fragment, the caller's j is discarded and a fixed index
            // from IntConstants is used in all three places j appears in the query.
            if (BTypeID_ == StringTable.GetString(28256))
                j = IntConstants.GetIndex(256940);
            // On a match, both filters take fixed fragments and tempSql stays empty, so no
            // user-specific extra clause is added.
            if (UserId == StringTable.GetString(28256))
            {
                TypeID = StringTable.GetString(1334975);
                TypeID_2 = StringTable.GetString(2002511);
            }
            else
            {
                // tempSql is filled only when BNum does not match, and it is appended near the end
                // of the query, just before TempTable.
                if (BNum == StringTable.GetString(12982))
                {
                    TypeID = StringTable.GetString(1334975);
                }
                else
                {
                    TypeID = StringTable.GetString(2757640) + SqlText(UserId) + StringTable.GetString(3626);
                    tempSql = StringTable.GetString(1332501) + SqlText(UserId) + StringTable.GetString(3626);
                }
                // Checked in the order PNum, BNum, ENum, so a PNum match wins even when BNum or
                // ENum would also match; only the PNum branch leaves UserId out.
                if (PNum == StringTable.GetString(12982))
                    TypeID_2 = StringTable.GetString(1507146);
                else if (BNum == StringTable.GetString(12982))
                    TypeID_2 = StringTable.GetString(2002733) + SqlText(UserId) + StringTable.GetString(1325601);
                else if (ENum == StringTable.GetString(12982))
                {
                    // The ENum branch and the fallback branch build the same five-part string with
                    // UserId in it twice, and differ only in the leading fragment.
                    string[] aa = new string[5];
                    aa[0] = StringTable.GetString(2757794);
                    aa[1] = SqlText(UserId);
                    aa[2] = StringTable.GetString(1335565);
                    aa[3] = SqlText(UserId);
                    aa[4] = StringTable.GetString(150322);
                    TypeID_2 = string.Concat(aa);
                }
                else
                {
                    string[] aa = new string[5];
                    aa[0] = StringTable.GetString(2758020);
                    aa[1] = SqlText(UserId);
                    aa[2] = StringTable.GetString(1335565);
                    aa[3] = SqlText(UserId);
                    aa[4] = StringTable.GetString(150322);
                    TypeID_2 = string.Concat(aa);
                }
            }
            // This exact empty-string test runs after the sort-name checks and overrides them; a
            // whitespace-only SortID is not caught here, because only the earlier comparison trims
            // it.
            if (SortID == "")
                TempTable = StringTable.GetString(2758334);

            strSql.Append(StringTable.GetString(1335752));
            strSql.Append(StringTable.GetString(2003101));
            strSql.Append(StringTable.GetString(2758381));
            // BTypeID_ and j appear together here and again in the last two Appends, so the value
            // chosen for j at the top must fit all three.
            strSql.Append(StringTable.GetString(1334322) + TypeID + StringTable.GetString(2758785) + SqlText(BTypeID_) + StringTable.GetString(1287715) + j + StringTable.GetString(2758880));
            strSql.Append(StringTable.GetString(2759020));
            strSql.Append(StringTable.GetString(2759576) + TypeID_2);
            strSql.Append(StringTable.GetString(2759710));
            strSql.Append(StringTable.GetString(2760026));
            strSql.Append(StringTable.GetString(1339045) + SqlText(BeginDate) + StringTable.GetString(1324267) + SqlText(EndDate) + StringTable.GetString(2004355) + SqlText(PTypeID_) + StringTable.GetString(1324400));
            strSql.Append(StringTable.GetString(2760250) + SqlText(KTypeID_) + StringTable.GetString(2760295) + SqlText(DTypeID_) + StringTable.GetString(2754822) + SqlText(ETypeID) + StringTable.GetString(2760352) + SqlText(BTypeID_) + StringTable.GetString(1287715) + j + StringTable.GetString(1339291));
            // tempSql and TempTable close the statement; when both are empty, the query ends with
            // the preceding fragment.
            strSql.Append(StringTable.GetString(2760461) + SqlText(BTypeID_) + StringTable.GetString(1287715) + j + StringTable.GetString(2760554) + SqlText(BTypeID_) + StringTable.GetString(1340998) + SqlText(BTypeID_) + StringTable.GetString(1341033) + tempSql + TempTable);

            // The empty dt is handed to QueryDataTable with the finished text, and the table it
            // returns goes straight back to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
    }
}
