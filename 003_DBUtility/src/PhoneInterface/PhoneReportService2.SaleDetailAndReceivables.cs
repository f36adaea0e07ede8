/*
 * Builds and runs the SQL behind two sales report queries against the database named by DbName.
 * GetSaleDetaillxReport assembles one SQL text from StringTable fragments. It picks its begin and
 * end fragments from PNum and BNum, splices in the escaped date range and type IDs, and runs the
 * text through QueryDataTable. GetReceivableListfz calls two stored procedures: the first fills
 * the caller's dtTotal through the ref parameter, and the second yields the returned detail table,
 * which a check on one of its cells can replace with an empty table. The only other state the code
 * touches is the KNum, ANum and SNum members it passes by ref to Fuchsia.Load.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by ref along with the KNum, ANum and SNum members, so
            // Load can replace them before PNum and BNum are compared below; this call must come
            // first.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            var tempTable = new DataTable();
            var tempStr = new System.Text.StringBuilder();

            string beginDate, beginDateString;
            // When PNum equals StringTable entry 12982, a fixed pair of begin fragments is used.
            // Any other value gets a fragment that embeds the escaped UserId, plus a different
            // display fragment.
            if (PNum == StringTable.GetString(12982))
            {
                beginDate = StringTable.GetString(2063573);
                beginDateString = StringTable.GetString(45231);
            }
            else
            {
                beginDate = StringTable.GetString(1284801) + EscapeSql(UserId) + StringTable.GetString(75);
                beginDateString = StringTable.GetString(2063592);
            }

            string endDate;
            string endDateString;
            // BNum picks the end fragments the same way. In the matching case endDateString stays
            // empty, so the later append that uses it adds only its surrounding fragments.
            if (BNum == StringTable.GetString(12982))
            {
                endDate = StringTable.GetString(2063637);
                endDateString = "";
            }
            else
            {
                endDate = StringTable.GetString(1597850) + EscapeSql(UserId) + StringTable.GetString(3626);
                endDateString = StringTable.GetString(2063660);
            }

            // The statement is a fixed sequence of fragments whose append order is the SQL order,
            // so moving or dropping an Append changes the statement text.
            tempStr.Append(StringTable.GetString(2063713));
            tempStr.Append(StringTable.GetString(2064047));
            tempStr.Append(StringTable.GetString(2058538));
            tempStr.Append(StringTable.GetString(2058772));
            tempStr.Append(StringTable.GetString(2058938));
            tempStr.Append(StringTable.GetString(2059542));
            tempStr.Append(StringTable.GetString(2059669));
            tempStr.Append(StringTable.GetString(2059817));

            // beginDate and endDate are joined directly inside one fragment pair, and their
            // display counterparts go into two further pairs.
            tempStr.Append(StringTable.GetString(2064205) + beginDate + endDate + StringTable.GetString(195092));
            tempStr.Append(StringTable.GetString(2061711));
            tempStr.Append(StringTable.GetString(2064318) + beginDateString + StringTable.GetString(2064369));
            tempStr.Append(StringTable.GetString(2064484) + endDateString + StringTable.GetString(195092));

            // Each caller value (BeginDate, EndDate, PTypeID_, BTypeID_, KTypeID_, ETypeID) is
            // passed through EscapeSql before it is placed between fixed fragments.
            tempStr.Append(StringTable.GetString(2060866) + EscapeSql(BeginDate) + StringTable.GetString(1510496) + EscapeSql(EndDate) + StringTable.GetString(3626));
            tempStr.Append(StringTable.GetString(1324306) + EscapeSql(PTypeID_) + StringTable.GetString(1324347) + EscapeSql(BTypeID_) + StringTable.GetString(1324400));
            tempStr.Append(StringTable.GetString(1959883) + EscapeSql(KTypeID_) + StringTable.GetString(1959928) + EscapeSql(ETypeID) + StringTable.GetString(1408475));

            tempStr.Append(StringTable.GetString(2064670));
            tempStr.Append(StringTable.GetString(2064757));
            // QueryDataTable receives the empty tempTable, and its return value replaces it, so
            // the caller gets whatever table the helper hands back.
            tempTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(tempStr.ToString(), tempTable);
            return tempTable;
        }

        /// <summary>
        /// dtTotal is an in/out parameter: it is handed to the first procedure and overwritten with
        /// that result. The method's return value comes from a second, separate procedure call.
        /// </summary>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Keys and most fixed values come from StringTable or IntConstants. BTypeID_,
            // starttime and STypeID_ are the only caller values here; endtime appears only in the
            // second list.
            var paramList = new Dictionary<string, object>
            {
                { StringTable.GetString(2064999), StringTable.GetString(1174334) },
                { StringTable.GetString(2065016), StringTable.GetString(2065035) },
                { StringTable.GetString(2065056), "" },
                { StringTable.GetString(2065075), BTypeID_ },
                { StringTable.GetString(2065094), "" },
                { StringTable.GetString(2065113), "" },
                { StringTable.GetString(2065132), starttime },
                { StringTable.GetString(2065147), "" },
                { StringTable.GetString(2065156), "" },
                { StringTable.GetString(2057256), STypeID_ },
                { StringTable.GetString(2065169), StringTable.GetString(28256) },
                { StringTable.GetString(2065190), IntConstants.GetIndex(205336) },
                { StringTable.GetString(2065203), IntConstants.GetIndex(205340) },
                { StringTable.GetString(2065222), IntConstants.GetIndex(205344) },
                { StringTable.GetString(5405), IntConstants.GetIndex(205348) }
            };

            // The raw procedure result is passed through ProcedureExecutor.Execute before it is
            // stored in dtTotal.
            dtTotal = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065241), dtTotal, paramList));

            var dataTable = new DataTable();
            // The detail procedure takes a longer list that adds endtime. The keys from entries
            // 2065169 and 5405 appear in both lists; the first has the same value in both, and the
            // second has different values.
            var paramList_ = new Dictionary<string, object>
            {
                { StringTable.GetString(1552303), StringTable.GetString(2065276) },
                { StringTable.GetString(2065281), StringTable.GetString(2065035) },
                { StringTable.GetString(2065300), "" },
                { StringTable.GetString(2065319), BTypeID_ },
                { StringTable.GetString(2065338), "" },
                { StringTable.GetString(1429040), "" },
                { StringTable.GetString(2065357), "" },
                { StringTable.GetString(2065374), starttime },
                { StringTable.GetString(2065397), endtime },
                { StringTable.GetString(2065416), StringTable.GetString(39499) },
                { StringTable.GetString(2065425), "" },
                { StringTable.GetString(2065438), "" },
                { StringTable.GetString(2065453), "" },
                { StringTable.GetString(2065466), "" },
                { StringTable.GetString(2065493), "" },
                { StringTable.GetString(2065506), "" },
                { StringTable.GetString(2065523), STypeID_ },
                { StringTable.GetString(2065169), StringTable.GetString(28256) },
                { StringTable.GetString(2065540), StringTable.GetString(12982) },
                { StringTable.GetString(2065563), StringTable.GetString(3519) },
                { StringTable.GetString(2065576), StringTable.GetString(3519) },
                { StringTable.GetString(2065601), StringTable.GetString(39499) },
                { StringTable.GetString(2065622), "" },
                { StringTable.GetString(2065643), "" },
                { StringTable.GetString(5405), StringTable.GetString(2065672) }
            };

            dataTable = DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065687), dataTable, paramList_);

            // The row count is compared to a threshold from IntConstants before a cell is read
            // from Rows. If that cell's text equals StringTable entry 41090, the procedure's table
            // is discarded, and an empty DataTable with no columns is returned.
            if (dataTable.Rows.Count > IntConstants.GetIndex(205352))
            {
                if (dataTable.Rows[IntConstants.GetIndex(205356)][IntConstants.GetIndex(205360)].ToString() == StringTable.GetString(41090))
                    dataTable = new DataTable();
            }

            return dataTable;
        }
    }
}
