/*
 * Builds SQL text for one setup routine and four report queries, runs it against the database that
 * DbHelperSQL.getDataBase returns for DbName, and hands back either a success flag or a filled
 * DataTable. The fixed SQL text comes from StringTable by numeric id. It is joined either through
 * AppendText or through string.Concat over arrays whose sizes and slot positions are also looked
 * up with IntConstants.GetIndex. Caller values go through EscapeSql before they are spliced in.
 * Each report method calls Fuchsia.Load first, so any PNum, BNum, KNum, ANum, SNum or ENum values
 * it assigns by ref are in place before the branches that test them. The setup routine runs its
 * statements in a fixed order and stops at the first one that fails its check.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using System.Data.Common;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Keeps no state of its own. Every method reads the inherited PNum, BNum, KNum, ANum, SNum and
    /// ENum fields, or parameters of the same name, only through the ref arguments passed to
    /// Fuchsia.Load.
    /// </summary>
    internal class PhoneReportService4 : PhoneReportProvider
    {
        public PhoneReportService4()
        {
        }

        /// <summary>
        /// Runs a fixed chain of statements, then hands a series of table names to
        /// DbTable.ISunTable, and returns at the first step that fails. Because later steps are
        /// skipped after a failure, the tables already touched by earlier steps stay as they are.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // The early-return value used whenever an ExecuteNonQuery count is below its
            // threshold. It is only overwritten later, by ExistsObjectId and the ISunTable calls.
            bool res = IntConstants.GetIndex(183516) != 0;
            StringBuilder Sql_ = new StringBuilder();
            AppendText(Sql_, 1259847);
            // Four edition names pick a shorter first statement. The same four comparisons are
            // repeated further down, so a change to this list must be made in both places.
            if ((EditionName == StringTable.GetString(460)) ||
              (EditionName == StringTable.GetString(475)) ||
              (EditionName == StringTable.GetString(490)) ||
              (EditionName == StringTable.GetString(505)))
            {
                AppendText(Sql_, 1687951, 1688099, 1688313, 1688631);
            }
            else
            {
                // Statements for every other edition are built from alternating fragments, with
                // the fragment 1259919 repeated before each of the seven that follow it.
                AppendText(Sql_, 1259919, 1688829, 1259919, 1688918, 1259919, 1689007, 1259919, 1689096,
                    1259919, 1689185, 1259919, 1689274, 1259919, 1585947);
            }

            // ExecuteNonQuery returns an affected-row count. If it is below the looked-up
            // threshold, the method leaves before any later statement runs.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sql_)) < IntConstants.GetIndex(183520))
            {
                return res;
            }
            // Setting Length truncates the builder in place, so the next statement is appended
            // after whatever prefix remains rather than after the whole previous statement.
            Sql_.Length = IntConstants.GetIndex(183524);
            AppendText(Sql_, 1260810);
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sql_)) < IntConstants.GetIndex(183528))
            {
                return res;
            }
            // This second statement runs only for the same four editions tested above.
            if ((EditionName == StringTable.GetString(460)) ||
              (EditionName == StringTable.GetString(475)) ||
              (EditionName == StringTable.GetString(490)) ||
              (EditionName == StringTable.GetString(505)))
            {
                Sql_.Length = IntConstants.GetIndex(183532);
                AppendText(Sql_, 1689365);
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sql_)) < IntConstants.GetIndex(183536))
                {
                    return res;
                }
            }

            // A fresh builder is used here instead of truncating the old one.
            Sql_ = new StringBuilder();
            AppendText(Sql_, 1586121, 1261288, 1261426);
            // The returned count is not tested, so this statement can never stop the method.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sql_));

            Sql_ = new StringBuilder();
            AppendText(Sql_, 1261606);
            DateTime now = DateTime.Now;
            // DateTime.Now is local time. The formatted date is placed between two fixed
            // fragments, so the statement text differs on every call.
            Sql_.Append(string.Concat(StringTable.GetString(1689759), ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1689919)));
            AppendText(Sql_, 1689968, 1262231, 1690093);
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sql_)) < IntConstants.GetIndex(183540))
            {
                return res;
            }
            // From here on res carries a real result. If ExistsObjectId reports false for this
            // name with the type code "U", the method returns false at once and no table names are
            // chosen.
            res = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
            if (!res)
            {
                return res;
            }

            string tablename1 = "";
            string tablename2 = "";
            string sql_3 = StringTable.GetString(399676);
            // The first table in the query's result set decides which pair of table names the
            // first two ISunTable calls receive.
            DataTable dt_boxCount = DbHelperSQL.getDataBase(DbName).Query(sql_3).Tables[IntConstants.GetIndex(183544)];

            // With no rows there is no cell to read, so the pair at the else branch is used. This
            // guard also keeps ReadCell from indexing a row that does not exist.
            if (dt_boxCount.Rows.Count > IntConstants.GetIndex(183548))
            {
                // ReadCell uses ToString, so a DBNull cell also compares equal to "" and takes
                // this branch. Only the first matching branch below is taken, and an unmatched
                // value falls to the final else.
                if (ReadCell(dt_boxCount, 183552, 183556) == "")
                {
                    tablename1 = StringTable.GetString(1690160);
                    tablename2 = StringTable.GetString(1691086);
                }
                else if (ReadCell(dt_boxCount, 183560, 183564) == StringTable.GetString(399816))
                {
                    tablename1 = StringTable.GetString(1691844);
                    tablename2 = StringTable.GetString(1692824);
                }
                else if (ReadCell(dt_boxCount, 183568, 183572) == StringTable.GetString(400288))
                {
                    tablename1 = StringTable.GetString(1693506);
                    tablename2 = StringTable.GetString(1694558);
                }
                else if (ReadCell(dt_boxCount, 183576, 183580) == StringTable.GetString(1596459))
                {
                    tablename1 = StringTable.GetString(1698421);
                    tablename2 = StringTable.GetString(1699447);
                }
                else
                {
                    tablename1 = StringTable.GetString(1700375);
                    tablename2 = StringTable.GetString(1701371);
                }
            }
            else
            {
                tablename1 = StringTable.GetString(1702067);
                tablename2 = StringTable.GetString(1702991);
            }
            // Each ISunTable call receives the database, a table name, a second table-string
            // argument, the connection string and the edition name. A false result ends the method
            // with the matching looked-up return value, and the calls after it are skipped.
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1264526), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183584) != 0;
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename2, StringTable.GetString(1263465), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183588) != 0;
            // From here on tablename1 is reused for each fixed name, so only the first two calls
            // depend on the branch above.
            tablename1 = StringTable.GetString(1704859);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1270053), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183592) != 0;
            tablename1 = StringTable.GetString(1589330);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1271557), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183596) != 0;
            tablename1 = StringTable.GetString(1705995);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1274282), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183600) != 0;
            tablename1 = StringTable.GetString(1706593);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1279363), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183604) != 0;
            tablename1 = StringTable.GetString(1591516);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1280682), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183608) != 0;
            tablename1 = StringTable.GetString(1592008);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1281475), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183612) != 0;
            tablename1 = StringTable.GetString(1592360);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1282286), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183616) != 0;
            tablename1 = StringTable.GetString(1592722);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1593066), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183620) != 0;
            tablename1 = StringTable.GetString(1708581);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1283966), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183624) != 0;
            tablename1 = StringTable.GetString(1593935);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), tablename1, StringTable.GetString(1284395), connectstr, EditionName);
            if (!res) return IntConstants.GetIndex(183628) != 0;
            // Reached only when every ISunTable call returned true.
            return IntConstants.GetIndex(183632) != 0;
        }

        /// <summary>
        /// 分类统计表
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is a parameter here, so the ref argument refers to the parameter rather than
            // the field. Any value Load assigns replaces the caller's ANum before it is compared
            // below.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable res = new DataTable();
            StringBuilder Sql_ = new StringBuilder();
            string Groupby = "";

            // A null SortID, or one matching neither value, leaves Groupby empty, so nothing
            // follows the final fixed fragment.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    Groupby = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    Groupby = StringTable.GetString(1256894);
                }
            }

            string Controlstr = "";
            string Where = "";
            // Two cases drop the user filter and leave Where empty: a UserID equal to the first
            // table string, or an ANum equal to the second. Otherwise the escaped UserID is
            // wrapped in fixed text to build the filter.
            if (UserID == StringTable.GetString(38804))
            {
                Controlstr = StringTable.GetString(1594763);
                Where = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                Controlstr = StringTable.GetString(1594763);
                Where = "";
            }
            else
            {
                Controlstr = StringTable.GetString(1594788);
                Where = string.Concat(StringTable.GetString(1595062), EscapeSql(UserID), StringTable.GetString(4546));
            }
            // The query is assembled in order: fixed head, Controlstr, more fixed text, then
            // Where, a fixed fragment and Groupby as the tail.
            AppendText(Sql_, 1780779);
            Sql_.Append(string.Concat(StringTable.GetString(1780975), Controlstr, StringTable.GetString(1780986)));
            AppendText(Sql_, 1781194);
            Sql_.Append(string.Concat(StringTable.GetString(1781500), Where, StringTable.GetString(195092), Groupby));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_), res);
        }

        /// <summary>
        /// 商品进销存统计表
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is both a parameter and a ref argument, so Load may rewrite the value the
            // branch below tests.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable res = new DataTable();
            StringBuilder Sql_ = new StringBuilder();
            string s_bTemp = "", Controlstr = "";
            // Two cases share the same unfiltered pair of fragments: a UserId equal to the first
            // table string, or a BNum equal to the second. Any other user gets two fragments that
            // each embed the escaped UserId.
            if (UserId == StringTable.GetString(28256))
            {
                s_bTemp = StringTable.GetString(1325280);
                Controlstr = StringTable.GetString(389705);
            }
            else if (BNum == StringTable.GetString(12982))
            {
                s_bTemp = StringTable.GetString(1325280);
                Controlstr = StringTable.GetString(389705);
            }
            else
            {
                s_bTemp = string.Concat(StringTable.GetString(1325299), EscapeSql(UserId), StringTable.GetString(3626));
                Controlstr = string.Concat(StringTable.GetString(1504745), EscapeSql(UserId), StringTable.GetString(1325601));
            }

            AppendText(Sql_, 1504877, 1505063, 1505447, 1505785, 1506169);
            Sql_.Append(string.Concat(StringTable.GetString(1334322), s_bTemp, StringTable.GetString(1506505)));

            // string.Concat over object[] calls ToString on each slot and treats null slots as
            // empty. So j = 3 is written as "3", and a null BTypeID_, which EscapeSql passes
            // through as null, adds nothing.
            object[] wherePart = new object[IntConstants.GetIndex(183636)];
            wherePart[IntConstants.GetIndex(183640)] = StringTable.GetString(1506534);
            wherePart[IntConstants.GetIndex(183644)] = EscapeSql(BTypeID_);
            wherePart[IntConstants.GetIndex(183648)] = StringTable.GetString(1287715);
            wherePart[IntConstants.GetIndex(183652)] = j;
            wherePart[IntConstants.GetIndex(183656)] = StringTable.GetString(1506601);
            wherePart[IntConstants.GetIndex(183660)] = Controlstr;
            wherePart[IntConstants.GetIndex(183664)] = StringTable.GetString(1506861);
            Sql_.Append(string.Concat(wherePart));

            // The same BTypeID_ and j pair appears in the where part and again here, so both parts
            // must stay in step if either changes.
            object[] goodsPart = new object[IntConstants.GetIndex(183668)];
            goodsPart[IntConstants.GetIndex(183672)] = StringTable.GetString(1506930);
            goodsPart[IntConstants.GetIndex(183676)] = EscapeSql(BTypeID_);
            goodsPart[IntConstants.GetIndex(183680)] = StringTable.GetString(1287715);
            goodsPart[IntConstants.GetIndex(183684)] = j;
            goodsPart[IntConstants.GetIndex(183688)] = StringTable.GetString(1507001);
            Sql_.Append(string.Concat(goodsPart));

            // BTypeID_ is written twice into the grouping text, each time escaped.
            string[] groupPart = new string[IntConstants.GetIndex(183692)];
            groupPart[IntConstants.GetIndex(183696)] = StringTable.GetString(1332178);
            groupPart[IntConstants.GetIndex(183700)] = EscapeSql(BTypeID_);
            groupPart[IntConstants.GetIndex(183704)] = StringTable.GetString(1507068);
            groupPart[IntConstants.GetIndex(183708)] = EscapeSql(BTypeID_);
            groupPart[IntConstants.GetIndex(183712)] = StringTable.GetString(1507101);
            Sql_.Append(string.Concat(groupPart));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_), res);
        }

        /// <summary>
        /// 商品进销存明细报表(制单日期)
        /// </summary>
        /// <param name="SortID">排序字段</param>
        /// <param name="BeginDate">制单日期开始</param>
        /// <param name="EndDate">制单日期结束</param>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters here. Load's ref arguments therefore target them,
            // and the branches below test the values after Load.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable res = new DataTable();
            StringBuilder Sql_ = new StringBuilder();
            string s_bTemp = "", s_pTemp = "", Sort = "";
            // Six SortID values map to six sort fragments, compared after trimming. Any other
            // value, or null, leaves Sort empty, so the query ends without it.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
                {
                    Sort = StringTable.GetString(1256633);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
                {
                    Sort = StringTable.GetString(1256718);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    Sort = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    Sort = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    Sort = StringTable.GetString(1256983);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677))
                {
                    Sort = StringTable.GetString(1257074);
                }
            }

            string s_sTemp = "", PNoControlstr = "", Controlstr = "";
            // For a UserId equal to this table string, only s_bTemp and s_pTemp are set.
            // Controlstr, s_sTemp and PNoControlstr stay empty.
            if (UserId == StringTable.GetString(28256))
            {
                s_bTemp = StringTable.GetString(1334975);
                s_pTemp = StringTable.GetString(1507146);
            }
            else
            {
                if (BNum == StringTable.GetString(12982))
                {
                    s_bTemp = StringTable.GetString(1334975);
                }
                else
                {
                    s_bTemp = StringTable.GetString(1507177);
                    Controlstr = string.Concat(StringTable.GetString(1332501), EscapeSql(UserId), StringTable.GetString(3626));
                }
                // s_pTemp has three outcomes. A PNum match gives a fixed fragment. Otherwise a
                // BNum match gives one fragment with the escaped UserId. Otherwise the result is a
                // five-part string that contains the escaped UserId twice. For example, PNum
                // different and BNum equal to the table string takes the second branch.
                if (PNum == StringTable.GetString(12982))
                {
                    s_pTemp = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    s_pTemp = string.Concat(StringTable.GetString(1507336), EscapeSql(UserId), StringTable.GetString(150322));
                }
                else
                {
                    string[] goodsControl = new string[IntConstants.GetIndex(183716)];
                    goodsControl[IntConstants.GetIndex(183720)] = StringTable.GetString(1507482);
                    goodsControl[IntConstants.GetIndex(183724)] = EscapeSql(UserId);
                    goodsControl[IntConstants.GetIndex(183728)] = StringTable.GetString(1335565);
                    goodsControl[IntConstants.GetIndex(183732)] = EscapeSql(UserId);
                    goodsControl[IntConstants.GetIndex(183736)] = StringTable.GetString(150322);
                    s_pTemp = string.Concat(goodsControl);
                }
                // An ENum match leaves PNoControlstr empty. Otherwise the escaped UserId is
                // embedded in it.
                if (ENum == StringTable.GetString(12982))
                {
                    s_sTemp = StringTable.GetString(195092);
                }
                else
                {
                    s_sTemp = StringTable.GetString(1335602);
                    PNoControlstr = string.Concat(StringTable.GetString(1335717), EscapeSql(UserId), StringTable.GetString(3626));
                }
            }

            AppendText(Sql_, 1507710, 1507856, 1507992, 1508418, 1508866, 1509312, 1420825);

            // s_bTemp is placed before the BTypeID_ and j pair, so the branch above decides the
            // text that opens this part.
            object[] storePart = new object[IntConstants.GetIndex(183740)];
            storePart[IntConstants.GetIndex(183744)] = StringTable.GetString(1509592);
            storePart[IntConstants.GetIndex(183748)] = s_bTemp;
            storePart[IntConstants.GetIndex(183752)] = StringTable.GetString(1509609);
            storePart[IntConstants.GetIndex(183756)] = EscapeSql(BTypeID_);
            storePart[IntConstants.GetIndex(183760)] = StringTable.GetString(1287715);
            storePart[IntConstants.GetIndex(183764)] = j;
            storePart[IntConstants.GetIndex(183768)] = StringTable.GetString(1509706);
            Sql_.Append(string.Concat(storePart));
            AppendText(Sql_, 1509801);

            // s_sTemp, s_pTemp and PNoControlstr are inserted here in that order, each after its
            // own fixed fragment.
            string[] rightPart = new string[IntConstants.GetIndex(183772)];
            rightPart[IntConstants.GetIndex(183776)] = StringTable.GetString(1510131);
            rightPart[IntConstants.GetIndex(183780)] = s_sTemp;
            rightPart[IntConstants.GetIndex(183784)] = StringTable.GetString(1510166);
            rightPart[IntConstants.GetIndex(183788)] = s_pTemp;
            rightPart[IntConstants.GetIndex(183792)] = StringTable.GetString(1510189);
            rightPart[IntConstants.GetIndex(183796)] = PNoControlstr;
            Sql_.Append(string.Concat(rightPart));

            // BeginDate and EndDate are escaped and inserted as given, with no date parsing, so
            // their format must already match what the SQL text expects.
            string[] datePart = new string[IntConstants.GetIndex(183800)];
            datePart[IntConstants.GetIndex(183804)] = StringTable.GetString(1510465);
            datePart[IntConstants.GetIndex(183808)] = EscapeSql(BeginDate);
            datePart[IntConstants.GetIndex(183812)] = StringTable.GetString(1510496);
            datePart[IntConstants.GetIndex(183816)] = EscapeSql(EndDate);
            datePart[IntConstants.GetIndex(183820)] = StringTable.GetString(1510527);
            datePart[IntConstants.GetIndex(183824)] = EscapeSql(PTypeID_);
            datePart[IntConstants.GetIndex(183828)] = StringTable.GetString(472134);
            Sql_.Append(string.Concat(datePart));

            // The KTypeID_, DTypeID_ and ETypeID filters are followed by the BTypeID_ and j pair,
            // written twice.
            object[] filterPart = new object[IntConstants.GetIndex(183832)];
            filterPart[IntConstants.GetIndex(183836)] = StringTable.GetString(1319431);
            filterPart[IntConstants.GetIndex(183840)] = EscapeSql(KTypeID_);
            filterPart[IntConstants.GetIndex(183844)] = StringTable.GetString(1510570);
            filterPart[IntConstants.GetIndex(183848)] = EscapeSql(DTypeID_);
            filterPart[IntConstants.GetIndex(183852)] = StringTable.GetString(1416379);
            filterPart[IntConstants.GetIndex(183856)] = EscapeSql(ETypeID);
            filterPart[IntConstants.GetIndex(183860)] = StringTable.GetString(1510623);
            filterPart[IntConstants.GetIndex(183864)] = EscapeSql(BTypeID_);
            filterPart[IntConstants.GetIndex(183868)] = StringTable.GetString(1287715);
            filterPart[IntConstants.GetIndex(183872)] = j;
            filterPart[IntConstants.GetIndex(183876)] = StringTable.GetString(1510730);
            filterPart[IntConstants.GetIndex(183880)] = EscapeSql(BTypeID_);
            filterPart[IntConstants.GetIndex(183884)] = StringTable.GetString(1287715);
            filterPart[IntConstants.GetIndex(183888)] = j;
            filterPart[IntConstants.GetIndex(183892)] = StringTable.GetString(1339291);
            Sql_.Append(string.Concat(filterPart));

            // Controlstr is empty for the unfiltered cases above, so the grouping text then goes
            // straight to Sort.
            string[] groupPart = new string[IntConstants.GetIndex(183896)];
            groupPart[IntConstants.GetIndex(183900)] = StringTable.GetString(1510823);
            groupPart[IntConstants.GetIndex(183904)] = EscapeSql(BTypeID_);
            groupPart[IntConstants.GetIndex(183908)] = StringTable.GetString(1340998);
            groupPart[IntConstants.GetIndex(183912)] = EscapeSql(BTypeID_);
            groupPart[IntConstants.GetIndex(183916)] = StringTable.GetString(1510868);
            groupPart[IntConstants.GetIndex(183920)] = Controlstr;
            groupPart[IntConstants.GetIndex(183924)] = Sort;
            Sql_.Append(string.Concat(groupPart));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_), res);
        }

        /// <summary>
        /// 取得新鲜度按区域汇总
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="SortID">排序编号</param>
        /// <param name="STypeID_">仓库</param>
        /// <param name="KTypeID_">具体仓库</param>
        /// <param name="PTypeID_">具体商品</param>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // KNum and PNum are parameters, so Load may overwrite them. Neither is read later in
            // this method.
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable res = new DataTable();
            StringBuilder Sql_ = new StringBuilder();
            string Sort = "";
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
                {
                    Sort = StringTable.GetString(1256633);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
                {
                    Sort = StringTable.GetString(1256718);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    Sort = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    Sort = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    Sort = StringTable.GetString(1256983);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677))
                {
                    Sort = StringTable.GetString(1257074);
                }
            }
            string Sql_1 = "", Goods = "", Store = "";
            // Trim is called directly, so a null PTypeID_ or KTypeID_ throws
            // NullReferenceException. Goods and Store compare against a table string, while Sql_1
            // below compares against "", so the two tests can disagree for the same input.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                Goods = StringTable.GetString(1552352);
            }
            else
            {
                // The escaped id is joined with the same suffix used when no specific id is given.
                Goods = StringConcatenator3.Concat(EscapeSql(PTypeID_), StringTable.GetString(1552352));
            }
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                Store = StringTable.GetString(1552352);
            }
            else
            {
                Store = StringConcatenator3.Concat(EscapeSql(KTypeID_), StringTable.GetString(1552352));
            }
            // Each non-empty id adds its own filter to Sql_1. With both ids blank, Sql_1 stays
            // empty and only Sort follows the final fixed fragment.
            if (PTypeID_.Trim() != "")
            {
                Sql_1 = string.Concat(Sql_1, StringTable.GetString(1720167), EscapeSql(PTypeID_), StringTable.GetString(75));
            }
            if (KTypeID_.Trim() != "")
            {
                Sql_1 = string.Concat(Sql_1, StringTable.GetString(1720202), EscapeSql(KTypeID_), StringTable.GetString(75));
            }

            // Long runs of fixed fragments are appended in id order, and the five parts between
            // them each insert Goods and Store.
            AppendText(Sql_, 1720237, 1720695, 1720975, 1721032, 1721164, 1721356, 1721558, 1721641, 1721660, 1721838);

            string[] part1 = new string[IntConstants.GetIndex(183928)];
            part1[IntConstants.GetIndex(183932)] = StringTable.GetString(1722064);
            part1[IntConstants.GetIndex(183936)] = Goods;
            part1[IntConstants.GetIndex(183940)] = StringTable.GetString(1722117);
            part1[IntConstants.GetIndex(183944)] = Store;
            part1[IntConstants.GetIndex(183948)] = StringTable.GetString(1722170);
            Sql_.Append(string.Concat(part1));

            AppendText(Sql_, 1722279, 1722479, 1722667, 1722696, 1722908, 1723102, 1723298, 1723357, 1723575);

            string[] part2 = new string[IntConstants.GetIndex(183952)];
            part2[IntConstants.GetIndex(183956)] = StringTable.GetString(1723813);
            part2[IntConstants.GetIndex(183960)] = Goods;
            part2[IntConstants.GetIndex(183964)] = StringTable.GetString(1723957);
            part2[IntConstants.GetIndex(183968)] = Store;
            part2[IntConstants.GetIndex(183972)] = StringTable.GetString(1648636);
            Sql_.Append(string.Concat(part2));

            AppendText(Sql_, 1724012, 1724212, 1724418, 1724614, 1724758, 1724785, 1724880, 1725068, 1725260, 1725458, 1725539, 1725773);

            string[] part3 = new string[IntConstants.GetIndex(183976)];
            part3[IntConstants.GetIndex(183980)] = StringTable.GetString(1725981);
            part3[IntConstants.GetIndex(183984)] = Goods;
            part3[IntConstants.GetIndex(183988)] = StringTable.GetString(1723957);
            part3[IntConstants.GetIndex(183992)] = Store;
            part3[IntConstants.GetIndex(183996)] = StringTable.GetString(1726054);
            Sql_.Append(string.Concat(part3));

            AppendText(Sql_, 1726103, 1726307, 1726475, 1726669, 1726813, 1726838, 1726929, 1727133, 1727273, 1727392);

            // Here and in part5 Store comes before Goods, the reverse of parts one to three.
            string[] part4 = new string[IntConstants.GetIndex(184000)];
            part4[IntConstants.GetIndex(184004)] = StringTable.GetString(1727620);
            part4[IntConstants.GetIndex(184008)] = Store;
            part4[IntConstants.GetIndex(184012)] = StringTable.GetString(1727659);
            part4[IntConstants.GetIndex(184016)] = Goods;
            part4[IntConstants.GetIndex(184020)] = StringTable.GetString(1727716);
            Sql_.Append(string.Concat(part4));

            AppendText(Sql_, 1727801, 1727999, 1728187, 1722667, 1728335, 1728402);

            string[] part5 = new string[IntConstants.GetIndex(184024)];
            part5[IntConstants.GetIndex(184028)] = StringTable.GetString(1728632);
            part5[IntConstants.GetIndex(184032)] = Store;
            part5[IntConstants.GetIndex(184036)] = StringTable.GetString(1728677);
            part5[IntConstants.GetIndex(184040)] = Goods;
            part5[IntConstants.GetIndex(184044)] = StringTable.GetString(1728728);
            Sql_.Append(string.Concat(part5));

            AppendText(Sql_, 1728803, 1729001, 1729187, 1729335, 1729362, 1729447, 1729579, 1729670, 1729874, 1730084, 1730248, 1730452);
            Sql_.Append(string.Concat(StringTable.GetString(1730656), Store, StringTable.GetString(1730800)));
            Sql_.Append(string.Concat(StringTable.GetString(1730821), Goods, StringTable.GetString(1730858)));
            AppendText(Sql_, 1730996, 1731186, 1731384, 1731471, 1731474, 1731543);
            // Sql_1 and Sort end the query, so every filter from the id tests comes before any
            // sort text.
            Sql_.Append(string.Concat(StringTable.GetString(1731614), Sql_1, StringTable.GetString(1731647), Sort));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_), res);
        }

        /// <summary>
        /// Appends the table string for each id in the given order. An empty id list leaves the
        /// builder unchanged.
        /// </summary>
        private static void AppendText(StringBuilder sql, params int[] textIds)
        {
            foreach (int textId in textIds)
            {
                sql.Append(StringTable.GetString(textId));
            }
        }

        /// <summary>
        /// Both the row and the column index come from IntConstants.GetIndex rather than being used
        /// directly. The caller must make sure the row exists first.
        /// </summary>
        private static string ReadCell(DataTable table, int rowKey, int columnKey)
        {
            return table.Rows[IntConstants.GetIndex(rowKey)][IntConstants.GetIndex(columnKey)].ToString();
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil. A null input stays null, and
        /// string.Concat then treats it as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
