/*
 * Builds report queries and runs payable procedures, each against the database chosen by DbName
 * through DbHelperSQL.getDataBase. Query text, procedure names and parameter names all come from
 * StringTable lookups. Caller values are wrapped by SqlText before being concatenated into query
 * text. GetSaleDetaillxReport first lets Fuchsia.Load adjust its count arguments and then picks
 * SQL fragments from them. GetPayableListfz runs two stored procedures, filling the caller's
 * dtTotal from the first and returning the second's rows.
 */
using System.Data;
using System.Text;
using System.Collections.Generic;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Fuchsia.Load takes PNum, BNum and ENum by reference together with the KNum, ANum and
            // SNum members, so it must run before the PNum and BNum checks below, which then see
            // any values it set.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable outTable = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";

            string PNumStr;
            string PnumWidth;

            // When PNum equals table string 12982, fixed column and width fragments are used.
            // Otherwise the column fragment embeds SqlText(UserId) between two fixed pieces, so
            // the query text depends on the calling user.
            if (PNum == StringTable.GetString(12982))
            {
                PNumStr = StringTable.GetString(1284719);
                PnumWidth = StringTable.GetString(45231);
            }
            else
            {
                PNumStr = string.Concat(StringTable.GetString(1284801), SqlText(UserId), StringTable.GetString(75));
                PnumWidth = StringTable.GetString(2129564);
            }

            string BNumStr;
            string BnumWidth;
            // The BNum choice mirrors the PNum one. In the matching case BnumWidth stays empty, so
            // the later width append adds only its fixed prefix.
            if (BNum == StringTable.GetString(12982))
            {
                BNumStr = StringTable.GetString(2129611);
                BnumWidth = "";
            }
            else
            {
                BNumStr = string.Concat(StringTable.GetString(1597850), SqlText(UserId), StringTable.GetString(3626));
                BnumWidth = StringTable.GetString(2129634);
            }

            // The fixed head of the statement is appended piece by piece, and its text depends on
            // this exact order.
            strSql.Append(StringTable.GetString(2129685));
            strSql.Append(StringTable.GetString(2064047));
            strSql.Append(StringTable.GetString(2058538));
            strSql.Append(StringTable.GetString(2058772));
            strSql.Append(StringTable.GetString(2058938));
            strSql.Append(StringTable.GetString(2059542));
            strSql.Append(StringTable.GetString(2059669));
            strSql.Append(StringTable.GetString(2059817));

            // PNumStr and BNumStr are placed side by side inside one fragment, so both choices
            // above reach the query whichever branch was taken.
            strSql.Append(string.Concat(StringTable.GetString(2130023), PNumStr, BNumStr, StringTable.GetString(195092)));
            strSql.Append(StringTable.GetString(2061711));
            strSql.Append(string.Concat(StringTable.GetString(2064318), PnumWidth, StringTable.GetString(2064369)));
            strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2064484), BnumWidth));

            // The date range and the type IDs are each wrapped by SqlText and spliced between
            // fixed pieces. Empty ID arguments are not checked here and go into the text as given.
            strSql.Append(string.Concat(new string[]
            {
                StringTable.GetString(2060866), SqlText(BeginDate), StringTable.GetString(1510496), SqlText(EndDate), StringTable.GetString(3626)
            }));
            strSql.Append(string.Concat(new string[]
            {
                StringTable.GetString(1324306), SqlText(PTypeID_), StringTable.GetString(1324347), SqlText(BTypeID_), StringTable.GetString(1324400)
            }));
            strSql.Append(string.Concat(new string[]
            {
                StringTable.GetString(1959883), SqlText(KTypeID_), StringTable.GetString(1959928), SqlText(ETypeID),
                StringTable.GetString(2130138), SqlText(STypeID_), StringTable.GetString(151464)
            }));
            strSql.Append(StringTable.GetString(2064670));

            // strWhere still holds its empty initial value here, so only the fixed trailing
            // fragment is added.
            strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2130177), strWhere));

            // SingletonHolder116.ToText turns the builder into text, and the query result is
            // filled into outTable and returned.
            outTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), outTable);
            return outTable;
        }

        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // The first parameter set mixes string values added through Holder0542.AddParameter
            // with four integer constants added directly. STypeID_, BTypeID_ and starttime are the
            // only caller values it passes.
            Dictionary<string, object> param = new Dictionary<string, object>();
            Holder0542.AddParameter(param, StringTable.GetString(2064999), StringTable.GetString(1174334));
            Holder0542.AddParameter(param, StringTable.GetString(2065016), StringTable.GetString(2065726));
            Holder0542.AddParameter(param, StringTable.GetString(2065056), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065075), BTypeID_);
            Holder0542.AddParameter(param, StringTable.GetString(2065094), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065113), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065132), starttime);
            Holder0542.AddParameter(param, StringTable.GetString(2065147), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065156), "");
            Holder0542.AddParameter(param, StringTable.GetString(2057256), STypeID_);
            Holder0542.AddParameter(param, StringTable.GetString(2065169), StringTable.GetString(28256));
            param.Add(StringTable.GetString(2065190), (object)IntConstants.GetIndex(210480));
            param.Add(StringTable.GetString(2065203), (object)IntConstants.GetIndex(210484));
            param.Add(StringTable.GetString(2065222), (object)IntConstants.GetIndex(210488));
            param.Add(StringTable.GetString(2129488), (object)IntConstants.GetIndex(210492));
            // The procedure result goes through ProcedureExecutor.Execute and replaces whatever
            // table the caller handed in as dtTotal.
            dtTotal = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2129517), dtTotal, param));

            // A new dictionary is built for the second procedure, so no parameters carry over from
            // the first call. This set passes both starttime and endtime, along with the same
            // STypeID_ and BTypeID_.
            param = new Dictionary<string, object>();
            Holder0542.AddParameter(param, StringTable.GetString(1552303), StringTable.GetString(2065276));
            Holder0542.AddParameter(param, StringTable.GetString(2065281), StringTable.GetString(2065035));
            Holder0542.AddParameter(param, StringTable.GetString(2065300), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065319), BTypeID_);
            Holder0542.AddParameter(param, StringTable.GetString(2065338), "");
            Holder0542.AddParameter(param, StringTable.GetString(1429040), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065357), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065374), starttime);
            Holder0542.AddParameter(param, StringTable.GetString(2065397), endtime);
            Holder0542.AddParameter(param, StringTable.GetString(2065416), StringTable.GetString(39499));
            Holder0542.AddParameter(param, StringTable.GetString(2065425), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065438), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065453), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065466), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065493), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065506), "");
            Holder0542.AddParameter(param, StringTable.GetString(2065523), STypeID_);
            Holder0542.AddParameter(param, StringTable.GetString(2065169), StringTable.GetString(28256));
            Holder0542.AddParameter(param, StringTable.GetString(2065540), StringTable.GetString(12982));
            Holder0542.AddParameter(param, StringTable.GetString(2065563), StringTable.GetString(3519));
            Holder0542.AddParameter(param, StringTable.GetString(2065576), StringTable.GetString(3519));
            DataTable dtDetailTotal = new DataTable();
            dtDetailTotal = DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065687), dtDetailTotal, param);

            // When the detail procedure returns rows, the cell at a constant row and column index
            // is compared with a table string. On a match the method returns a new empty DataTable
            // instead, so the caller gets zero rows. A result with no rows is returned unchanged.
            if (dtDetailTotal.Rows.Count > IntConstants.GetIndex(210496))
            {
                if (dtDetailTotal.Rows[IntConstants.GetIndex(210500)][IntConstants.GetIndex(210504)].ToString() == StringTable.GetString(41090))
                    dtDetailTotal = new DataTable();
            }
            return dtDetailTotal;
        }

        public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            throw Ash.Create();
        }

        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            throw Ash.Create();
        }

        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dtNowTotal = new DataTable();
            string strWheresellz = "";
            string LimitEmpWhere = "";

            // ename must not be null, because Trim is called on it. A blank or whitespace-only
            // name leaves both filters empty, so the query runs without an employee limit.
            // Otherwise the name goes into two separate filters, one for each part of the
            // statement.
            if (ename.Trim() != "")
            {
                LimitEmpWhere = string.Concat(StringTable.GetString(1308763), SqlText(ename), StringTable.GetString(4546));
                strWheresellz = string.Concat(StringTable.GetString(1308796), SqlText(ename), StringTable.GetString(3626));
            }
            // edate appears twice, each time followed by the same closing fragment and then one of
            // the two filters, so both parts of the statement use the same date.
            string strSqlNowTotal = string.Concat(new string[]
            {
                StringTable.GetString(1308835), SqlText(edate), StringTable.GetString(3626), LimitEmpWhere,
                StringTable.GetString(1309467), SqlText(edate), StringTable.GetString(3626), strWheresellz,
                StringTable.GetString(1309761)
            });
            // The combined text is run through SingletonHolder116.ToText and queried into
            // dtNowTotal, which is returned as filled.
            dtNowTotal = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSqlNowTotal), dtNowTotal);
            return dtNowTotal;
        }
    }
}
