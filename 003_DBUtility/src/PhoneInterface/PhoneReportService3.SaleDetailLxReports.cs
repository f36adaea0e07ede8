/*
 * Builds and runs two sale detail report queries, each made as one SQL text from StringTable
 * fragments. Both methods first call Fuchsia.Load. It can rewrite PNum, BNum and ENum by reference
 * and also receives KNum, ANum and SNum, which are members of this class rather than parameters.
 * PNum and BNum then pick which sort and join fragments go in. The caller's dates and type IDs
 * pass through EscapeSql before they are concatenated. The finished text runs against the database
 * named by DbName and returns as a DataTable.
 */
using System.Linq;
using System.Text;
using System.Data;
using Support;


namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        /// <summary>
        /// Fragments are joined with no separators, so each StringTable entry has to carry its own
        /// spacing and punctuation, and the append order below is the order of the query.
        /// </summary>
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string strSortB = "";
            // ENum is overwritten with entry 12982 right after Load, so the value the caller or
            // Load gave it is dropped in this method.
            ENum = StringTable.GetString(12982);
            string strSort, strSortB2, strBusSort, strBusSortB;
            string strPerID = string.Empty;

            // When PNum equals entry 12982, both fragments are fixed. Otherwise the escaped UserId
            // is embedded in strBusSort, so the rows depend on the calling user.
            if (PNum == StringTable.GetString(12982))
            {
                strSort = StringTable.GetString(3600);
                strBusSort = StringTable.GetString(45231);
            }
            else
            {
                strSort = StringTable.GetString(2057698);
                strBusSort = StringTable.GetString(1335156) + EscapeSql(UserId) + StringTable.GetString(4546);
            }

            // BNum makes the same choice for the second pair. In the 12982 case strBusSortB is
            // empty and adds nothing.
            if (BNum == StringTable.GetString(12982))
            {
                strSortB2 = StringTable.GetString(3600);
                strBusSortB = "";
            }
            else
            {
                strSortB2 = StringTable.GetString(2057803);
                strBusSortB = StringTable.GetString(1396840) + EscapeSql(UserId) + StringTable.GetString(75);
            }

            strSql.Append(StringTable.GetString(2061147));
            strSql.Append(StringTable.GetString(2058507));
            strSql.Append(StringTable.GetString(2058538));
            strSql.Append(StringTable.GetString(2061507));
            strSql.Append(StringTable.GetString(2059993) + strSort + StringTable.GetString(2060123) + strSortB2);
            strSql.Append(StringTable.GetString(2061711));
            // strPerID is never set, so it adds nothing here, and only the two business sort
            // fragments are inserted.
            strSql.Append(StringTable.GetString(2060506) + strBusSort + strBusSortB + strPerID);
            strSql.Append(StringTable.GetString(2060676));
            // Each caller value is escaped and placed between fixed fragments, giving the
            // BeginDate to EndDate range and then the PTypeID_, BTypeID_, KTypeID_ and ETypeID
            // filters.
            strSql.Append(StringTable.GetString(2060866) + EscapeSql(BeginDate) + StringTable.GetString(1510496) + EscapeSql(EndDate) + StringTable.GetString(3626));
            strSql.Append(StringTable.GetString(1324306) + EscapeSql(PTypeID_) + StringTable.GetString(1324347) + EscapeSql(BTypeID_) + StringTable.GetString(1324400));
            strSql.Append(StringTable.GetString(1959883) + EscapeSql(KTypeID_) + StringTable.GetString(1959928) + EscapeSql(ETypeID) + StringTable.GetString(1408475));
            strSql.Append(StringTable.GetString(2062071));
            // strSortB stays empty, so only entry 195092 ends the text.
            strSql.Append(StringTable.GetString(195092) + strSortB);

            // dt starts empty and is passed to QueryDataTable. That call's return value is what
            // the caller receives.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }


        /// <summary>
        /// Follows the same flow as GetFZSaleDetaillxReport with its own fragments. Unlike that
        /// method, ENum keeps whatever Load left in it.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string strSort, strSortB, strBusSort;

            if (PNum == StringTable.GetString(12982))
            {
                strSort = StringTable.GetString(2063573);
                strBusSort = StringTable.GetString(45231);
            }
            else
            {
                // Here the escaped UserId goes into the sort fragments, while the business
                // fragments come unchanged from the table.
                strSort = StringTable.GetString(1284801) + EscapeSql(UserId) + StringTable.GetString(75);
                strBusSort = StringTable.GetString(2063592);
            }
            string strBusSortB;
            if (BNum == StringTable.GetString(12982))
            {
                strSortB = StringTable.GetString(2063637);
                strBusSortB = "";
            }
            else
            {
                strSortB = StringTable.GetString(1597850) + EscapeSql(UserId) + StringTable.GetString(3626);
                strBusSortB = StringTable.GetString(2063660);
            }

            strSql.Append(StringTable.GetString(2063713));
            strSql.Append(StringTable.GetString(2064047));
            strSql.Append(StringTable.GetString(2058538));
            strSql.Append(StringTable.GetString(2058772));
            strSql.Append(StringTable.GetString(2058938));
            strSql.Append(StringTable.GetString(2059542));
            strSql.Append(StringTable.GetString(2059669));
            strSql.Append(StringTable.GetString(2059817));
            // Both sort choices are spliced in back to back before entry 195092. If both flags
            // equal 12982, only the two fixed fragments appear.
            strSql.Append(StringTable.GetString(2064205) + strSort + strSortB + StringTable.GetString(195092));
            strSql.Append(StringTable.GetString(2061711));
            strSql.Append(StringTable.GetString(2064318) + strBusSort + StringTable.GetString(2064369));
            strSql.Append(StringTable.GetString(2064484) + strBusSortB + StringTable.GetString(195092));
            strSql.Append(StringTable.GetString(2060866) + EscapeSql(BeginDate) + StringTable.GetString(1510496) + EscapeSql(EndDate) + StringTable.GetString(3626));
            strSql.Append(StringTable.GetString(1324306) + EscapeSql(PTypeID_) + StringTable.GetString(1324347) + EscapeSql(BTypeID_) + StringTable.GetString(1324400));
            strSql.Append(StringTable.GetString(1959883) + EscapeSql(KTypeID_) + StringTable.GetString(1959928) + EscapeSql(ETypeID) + StringTable.GetString(1408475));
            // These two closing fragments end the query after the filters, with no caller values
            // in them.
            strSql.Append(StringTable.GetString(2064670));
            strSql.Append(StringTable.GetString(2064757));

            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
            return dt;
        }
    }
}
