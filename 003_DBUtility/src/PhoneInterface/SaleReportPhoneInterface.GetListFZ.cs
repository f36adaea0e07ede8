/*
 * Builds three SQL query texts from StringTable entries and runs each against the database named
 * by DbName. The first two results go back through the ref tables atypeDt and dts, and the third
 * is the return value. Before any query text is assembled, three shared fragments are built: PT,
 * SHWT and EveryDay. They come from the values Fuchsia.Load supplies, the escaped login and time
 * bounds, and the optional stypeid. Every query splices those same fragments into fixed text, so
 * they must be final before the first StringBuilder is filled.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// atypeDt and dts are passed by ref and also handed to QueryDataTable, and the tables it
        /// returns replace the caller's references. The third query's table is returned instead.
        /// </summary>
        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
            // Must run first because PNum and KNum, compared below, are passed by ref here and may
            // be set by this call. LoginID is still unescaped when it is handed to Load.
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Only this escaped LoginID is spliced into EveryDay, so the escaping must stay ahead
            // of both branches below.
            LoginID = EscapeSql(LoginID);
            string PT = "";
            // EveryDay stays empty only when both the PNum and KNum comparisons below match, and
            // the queries then carry no login-based fragment.
            string EveryDay = "";
            string SHWT = "";
            // On a match, PT takes one fixed fragment and EveryDay stays empty. Otherwise PT takes
            // a different fragment and EveryDay wraps the escaped LoginID between two fixed
            // pieces.
            if (PNum == StringTable.GetString(12982))
            {
                PT = StringTable.GetString(195092);
            }
            else
            {
                PT = StringTable.GetString(2345726);
                EveryDay = string.Concat(StringTable.GetString(1396840), LoginID, StringTable.GetString(151464));
            }
            // Independent of the PNum branch. When KNum differs from the compared entry, PT and
            // EveryDay each get another fragment appended, the EveryDay one again embedding
            // LoginID, so EveryDay can hold zero, one or two login fragments.
            if (!(KNum == StringTable.GetString(12982)))
            {
                PT = StringConcatenator3.Concat(PT, StringTable.GetString(2345845));
                EveryDay = string.Concat(EveryDay, StringTable.GetString(2345962), LoginID, StringTable.GetString(4546));
            }
            // Both time bounds are escaped before they are placed between fixed text in SHWT.
            StartTime = EscapeSql(StartTime);
            EndTime = EscapeSql(EndTime);
            // Both branches fill a five-slot array in the same order: fixed text, StartTime, fixed
            // text, EndTime, fixed text. They use identical string entries and differ only in the
            // index constants that give the array size and positions.
            if (type == StringTable.GetString(12982))
            {
                string[] sqlarrstr = new string[IntConstants.GetIndex(224652)];
                sqlarrstr[IntConstants.GetIndex(224656)] = StringTable.GetString(2087949);
                sqlarrstr[IntConstants.GetIndex(224660)] = StartTime;
                sqlarrstr[IntConstants.GetIndex(224664)] = StringTable.GetString(2087978);
                sqlarrstr[IntConstants.GetIndex(224668)] = EndTime;
                sqlarrstr[IntConstants.GetIndex(224672)] = StringTable.GetString(75);
                SHWT = string.Concat(sqlarrstr);
            }
            else
            {
                string[] sqlarrstr = new string[IntConstants.GetIndex(224676)];
                sqlarrstr[IntConstants.GetIndex(224680)] = StringTable.GetString(2087949);
                sqlarrstr[IntConstants.GetIndex(224684)] = StartTime;
                sqlarrstr[IntConstants.GetIndex(224688)] = StringTable.GetString(2087978);
                sqlarrstr[IntConstants.GetIndex(224692)] = EndTime;
                sqlarrstr[IntConstants.GetIndex(224696)] = StringTable.GetString(75);
                SHWT = string.Concat(sqlarrstr);
            }
            // Only an empty string skips this step. A null stypeid passes the test, and
            // string.Concat then adds nothing in its place between the two fixed pieces.
            if (stypeid != "")
            {
                SHWT = string.Concat(SHWT, StringTable.GetString(2088009), stypeid, StringTable.GetString(192957));
            }
            // First query. Fixed text is appended in a set order, and the shared fragments are
            // inserted partway through.
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(2088048));
            strWhere.Append(StringTable.GetString(2088119));
            strWhere.Append(StringTable.GetString(2088224));
            strWhere.Append(StringTable.GetString(2088644));
            strWhere.Append(StringTable.GetString(2089068));
            strWhere.Append(StringTable.GetString(2089228));
            strWhere.Append(StringTable.GetString(2089388));
            strWhere.Append(StringTable.GetString(2089696));
            strWhere.Append(StringTable.GetString(2089994));
            strWhere.Append(StringTable.GetString(2090428));
            strWhere.Append(StringTable.GetString(2090864));
            strWhere.Append(StringTable.GetString(2091164));
            strWhere.Append(StringTable.GetString(2091456));
            strWhere.Append(StringTable.GetString(2091896));
            strWhere.Append(StringConcatenator3.Concat(StringTable.GetString(2092332), PT));
            // SHWT is appended before EveryDay here, and the same order is used in the second
            // query.
            strWhere.Append(string.Concat(StringTable.GetString(2345999), SHWT, EveryDay));
            strWhere.Append(StringTable.GetString(2092480));
            strWhere.Append(StringTable.GetString(2092654));
            strWhere.Append(StringTable.GetString(2092844));
            strWhere.Append(StringTable.GetString(2092984));
            strWhere.Append(StringTable.GetString(2093190));
            strWhere.Append(StringTable.GetString(2093460));
            // SingletonHolder116.ToText turns the builder into the query text, and the returned
            // table replaces the caller's atypeDt.
            atypeDt = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strWhere), atypeDt);

            // Second query, built in a fresh builder. It reuses a long run of the same entries as
            // the first query but has different leading pieces, different keys before PT and SHWT,
            // and a different tail.
            strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(2093523));
            strWhere.Append(StringTable.GetString(2093759));
            strWhere.Append(StringTable.GetString(2093891));
            strWhere.Append(StringTable.GetString(2094031));
            strWhere.Append(StringTable.GetString(2094171));
            strWhere.Append(StringTable.GetString(2094309));
            strWhere.Append(StringTable.GetString(2094469));
            strWhere.Append(StringTable.GetString(2094590));
            strWhere.Append(StringTable.GetString(2094874));
            strWhere.Append(StringTable.GetString(2088644));
            strWhere.Append(StringTable.GetString(2089068));
            strWhere.Append(StringTable.GetString(2089228));
            strWhere.Append(StringTable.GetString(2089388));
            strWhere.Append(StringTable.GetString(2089696));
            strWhere.Append(StringTable.GetString(2089994));
            strWhere.Append(StringTable.GetString(2090428));
            strWhere.Append(StringTable.GetString(2090864));
            strWhere.Append(StringTable.GetString(2091164));
            strWhere.Append(StringTable.GetString(2091456));
            strWhere.Append(StringTable.GetString(2091896));
            strWhere.Append(StringConcatenator3.Concat(StringTable.GetString(2095028), PT));
            strWhere.Append(string.Concat(StringTable.GetString(2346066), SHWT, EveryDay));
            strWhere.Append(StringTable.GetString(2092480));
            strWhere.Append(StringTable.GetString(2095172));
            strWhere.Append(StringTable.GetString(2092844));
            strWhere.Append(StringTable.GetString(2092984));
            strWhere.Append(StringTable.GetString(2093190));
            strWhere.Append(StringTable.GetString(2095364));
            // The returned table replaces the caller's dts.
            dts = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strWhere), dts);

            // Third query. It has an opening section and then four blocks, and each block splices
            // the shared fragments through a five-slot array followed by fixed closing text.
            strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(2095467));
            strWhere.Append(StringTable.GetString(2095737));
            strWhere.Append(StringTable.GetString(2096019));
            strWhere.Append(StringTable.GetString(2096185));
            strWhere.Append(StringTable.GetString(1327464));
            strWhere.Append(StringTable.GetString(1234000));
            strWhere.Append(StringTable.GetString(2096304));
            // Slot order is fixed text, PT, fixed text, SHWT, EveryDay. Changing a position index
            // changes where each fragment lands in the query.
            string[] partSql1 = new string[IntConstants.GetIndex(224700)];
            partSql1[IntConstants.GetIndex(224704)] = StringTable.GetString(2096620);
            partSql1[IntConstants.GetIndex(224708)] = PT;
            partSql1[IntConstants.GetIndex(224712)] = StringTable.GetString(2096645);
            partSql1[IntConstants.GetIndex(224716)] = SHWT;
            partSql1[IntConstants.GetIndex(224720)] = EveryDay;
            strWhere.Append(string.Concat(partSql1));
            strWhere.Append(StringTable.GetString(2096777));
            strWhere.Append(StringTable.GetString(2096826));
            strWhere.Append(StringTable.GetString(2346129));
            // Same layout as the first block, but it uses different fixed text around PT.
            string[] partSql2 = new string[IntConstants.GetIndex(224724)];
            partSql2[IntConstants.GetIndex(224728)] = StringTable.GetString(2097145);
            partSql2[IntConstants.GetIndex(224732)] = PT;
            partSql2[IntConstants.GetIndex(224736)] = StringTable.GetString(2097178);
            partSql2[IntConstants.GetIndex(224740)] = SHWT;
            partSql2[IntConstants.GetIndex(224744)] = EveryDay;
            strWhere.Append(string.Concat(partSql2));
            strWhere.Append(StringTable.GetString(2096777));
            strWhere.Append(StringTable.GetString(2096826));
            strWhere.Append(StringTable.GetString(2097372));
            // Unlike the other three blocks, this one places EveryDay before SHWT.
            string[] partSql3 = new string[IntConstants.GetIndex(224748)];
            partSql3[IntConstants.GetIndex(224752)] = StringTable.GetString(2097145);
            partSql3[IntConstants.GetIndex(224756)] = PT;
            partSql3[IntConstants.GetIndex(224760)] = StringTable.GetString(2097682);
            partSql3[IntConstants.GetIndex(224764)] = EveryDay;
            partSql3[IntConstants.GetIndex(224768)] = SHWT;
            strWhere.Append(string.Concat(partSql3));
            strWhere.Append(StringTable.GetString(2096777));
            strWhere.Append(StringTable.GetString(2096826));
            strWhere.Append(StringTable.GetString(2097838));
            // The last block returns to the SHWT-then-EveryDay order. It is followed by closing
            // text that ends the whole statement.
            string[] partSql4 = new string[IntConstants.GetIndex(224772)];
            partSql4[IntConstants.GetIndex(224776)] = StringTable.GetString(2097145);
            partSql4[IntConstants.GetIndex(224780)] = PT;
            partSql4[IntConstants.GetIndex(224784)] = StringTable.GetString(2098148);
            partSql4[IntConstants.GetIndex(224788)] = SHWT;
            partSql4[IntConstants.GetIndex(224792)] = EveryDay;
            strWhere.Append(string.Concat(partSql4));
            strWhere.Append(StringTable.GetString(2096777));
            strWhere.Append(StringTable.GetString(2098197));
            // A fresh table is passed, so this query never writes into a caller-supplied table,
            // and QueryDataTable's return value replaces it.
            DataTable result = new DataTable();
            result = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strWhere), result);
            return result;
        }

    }
}
