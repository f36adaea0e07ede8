/*
 * Builds report queries by joining SQL text pieces from StringTable with caller values, runs each
 * one against the database named by DbName, and returns the filled DataTable. Each public method
 * follows the same path. First, Fuchsia.Load gets the instance, the database name, the user id and
 * six values passed by reference. Next, the method picks optional fragments by comparing the user
 * id and those values with fixed table entries. Last, it appends fixed and chosen pieces in a set
 * order. Caller strings that enter the text pass through SqlText, and the finished builder goes
 * through SingletonHolder116.ToText before the query runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using System.Data.SqlClient;
using Support;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// PNum, BNum, KNum, ANum, SNum and ENum are not declared in this class. Where a method has no
    /// parameter of the same name, the ref arguments bind to those members. Where it does, they
    /// bind to the caller's parameter, so Fuchsia.Load may replace what the caller passed.
    /// </summary>
    class PhoneReportProvider : ReportPhoneInterface
    {
        /// <summary>
        /// Holds no setup. The state each report depends on is loaded at the start of every call
        /// through Fuchsia.Load, not here.
        /// </summary>
        public PhoneReportProvider()
        { }

        /// <summary>
        /// Doubles every single quote so a value can be embedded in SQL text. For example, O'Neil
        /// becomes O''Neil. A null input comes back as null, and string.Concat later treats that
        /// null as an empty piece.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 往来对账-单据
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is the method's own parameter here, so the ANum test below reads whatever value
            // Load leaves in it. The other five arguments refer to members.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Starts empty and is handed to QueryDataTable to be filled with the result rows.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // Stays empty unless SortID, once trimmed, equals one of two table keys. A null or
            // unrecognised SortID therefore adds nothing at the end of the query.
            string SortSql = "";
            if (SortID != null)
            {
                // Trimming lets a padded key such as " x " match the same entry as "x".
                string sortKey = SingletonHolder116.ToText(SortID).Trim();
                if (sortKey == StringTable.GetString(14197))
                {
                    SortSql = StringTable.GetString(1256803);
                }
                else if (sortKey == StringTable.GetString(889))
                {
                    SortSql = StringTable.GetString(1256894);
                }
            }
            string ATypeIDSql = "";
            string NumSql = "";
            // The branch order matters. The UserID check runs first, and then the ANum check. The
            // first two branches produce the same fragment and leave NumSql empty. Only the final
            // branch places the escaped UserID into NumSql.
            if (UserID == StringTable.GetString(38804))
            {
                ATypeIDSql = StringTable.GetString(1594763);
                NumSql = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                ATypeIDSql = StringTable.GetString(1594763);
                NumSql = "";
            }
            else
            {
                ATypeIDSql = StringTable.GetString(1594788);
                NumSql = string.Concat(StringTable.GetString(1595062), SqlText(UserID), StringTable.GetString(4546));
            }

            // Pieces are appended in a fixed order. ATypeIDSql sits between two fixed pieces in
            // the second append. NumSql and SortSql go in the last append, with SortSql at the
            // very end.
            strSql.Append(StringTable.GetString(1780779));
            strSql.Append(string.Concat(StringTable.GetString(1780975), ATypeIDSql, StringTable.GetString(1780986)));
            strSql.Append(StringTable.GetString(1781194));
            strSql.Append(string.Concat(StringTable.GetString(1781500), NumSql, StringTable.GetString(195092), SortSql));
            // Converts the builder to text and runs it on the database named by DbName, filling
            // dt.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }

        /// <summary>
        /// 购货订单统计/订单统计(返回购货统计表)(返回订单统计表)
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is a parameter here, so Load may change it before the BNum comparison further
            // down. The other refs bind to members.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string ColSql = "";
            string ColSql2 = "";
            // The special user and a BNum equal to entry 12982 take the same path, with two fixed
            // fragments. Any other case embeds the escaped UserId into both ColSql and ColSql2.
            if (UserId == StringTable.GetString(28256))
            {
                ColSql = StringTable.GetString(1325280);
                ColSql2 = StringTable.GetString(389705);
            }

            else if (BNum == StringTable.GetString(12982))
            {
                ColSql = StringTable.GetString(1325280);
                ColSql2 = StringTable.GetString(389705);
            }
            else
            {
                ColSql = string.Concat(StringTable.GetString(1325299), SqlText(UserId), StringTable.GetString(3626));
                ColSql2 = string.Concat(StringTable.GetString(1504745), SqlText(UserId), StringTable.GetString(1325601));
            }

            // These fixed head pieces come before any caller value, so their order must be kept.
            strSql.Append(StringTable.GetString(1504877));
            strSql.Append(StringTable.GetString(1505063));
            strSql.Append(StringTable.GetString(1505447));
            strSql.Append(StringTable.GetString(1505785));
            strSql.Append(StringTable.GetString(1506169));
            strSql.Append(string.Concat(StringTable.GetString(1334322), ColSql, StringTable.GetString(1506505)));

            // The array size and each slot index come from IntConstants lookups, and string.Concat
            // joins the slots in index order. The integer j becomes decimal text, so j = 2 inserts
            // "2". A null BTypeID_ inserts nothing.
            object[] detailParts = new object[IntConstants.GetIndex(182932)];
            detailParts[IntConstants.GetIndex(182936)] = StringTable.GetString(1506534);
            detailParts[IntConstants.GetIndex(182940)] = SqlText(BTypeID_);
            detailParts[IntConstants.GetIndex(182944)] = StringTable.GetString(1287715);
            detailParts[IntConstants.GetIndex(182948)] = j;
            detailParts[IntConstants.GetIndex(182952)] = StringTable.GetString(1506601);
            detailParts[IntConstants.GetIndex(182956)] = ColSql2;
            detailParts[IntConstants.GetIndex(182960)] = StringTable.GetString(1506861);
            strSql.Append(string.Concat(detailParts));

            // Repeats the BTypeID_ and j pair with different surrounding pieces. Any change to how
            // BTypeID_ or j is formatted must be made in every such group.
            object[] levelParts = new object[IntConstants.GetIndex(182964)];
            levelParts[IntConstants.GetIndex(182968)] = StringTable.GetString(1506930);
            levelParts[IntConstants.GetIndex(182972)] = SqlText(BTypeID_);
            levelParts[IntConstants.GetIndex(182976)] = StringTable.GetString(1287715);
            levelParts[IntConstants.GetIndex(182980)] = j;
            levelParts[IntConstants.GetIndex(182984)] = StringTable.GetString(1507001);
            strSql.Append(string.Concat(levelParts));

            // A string[] is used because no integer is placed here. The escaped BTypeID_ appears
            // twice, between three fixed pieces.
            string[] tailParts = new string[IntConstants.GetIndex(182988)];
            tailParts[IntConstants.GetIndex(182992)] = StringTable.GetString(1332178);
            tailParts[IntConstants.GetIndex(182996)] = SqlText(BTypeID_);
            tailParts[IntConstants.GetIndex(183000)] = StringTable.GetString(1507068);
            tailParts[IntConstants.GetIndex(183004)] = SqlText(BTypeID_);
            tailParts[IntConstants.GetIndex(183008)] = StringTable.GetString(1507101);
            strSql.Append(string.Concat(tailParts));
            // Runs the finished text on the selected database and returns the filled table.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }

        /// <summary>
        /// 往来分析-明细
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters here, so Load may overwrite the caller's values
            // before the tests below read them. KNum, ANum and SNum bind to members.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string UserSql = "";
            string PNumSql = "";
            string SortColSql = "";
            // There are six recognised sort keys and no fallback. A null or unknown SortID leaves
            // SortColSql empty, and nothing is added at the end of the query.
            if (SortID != null)
            {
                string sortKey = SingletonHolder116.ToText(SortID).Trim();
                if (sortKey == StringTable.GetString(12982))
                {
                    SortColSql = StringTable.GetString(1256633);
                }
                else if (sortKey == StringTable.GetString(14008))
                {
                    SortColSql = StringTable.GetString(1256718);
                }
                else if (sortKey == StringTable.GetString(14197))
                {
                    SortColSql = StringTable.GetString(1256803);
                }
                else if (sortKey == StringTable.GetString(889))
                {
                    SortColSql = StringTable.GetString(1256894);
                }
                else if (sortKey == StringTable.GetString(1217111))
                {
                    SortColSql = StringTable.GetString(1256983);
                }
                else if (sortKey == StringTable.GetString(677))
                {
                    SortColSql = StringTable.GetString(1257074);
                }
            }
            // These three fragments stay empty on the special-user path, so that path adds no
            // employee or customer restriction text.
            string ENumSql = "";
            string ENumSql2 = "";
            string BNumSql2 = "";
            // The special user gets fixed UserSql and PNumSql and skips every check on BNum, PNum
            // and ENum.
            if (UserId == StringTable.GetString(28256))
            {
                UserSql = StringTable.GetString(1334975);
                PNumSql = StringTable.GetString(1507146);
            }
            else
            {
                //客户编码
                if (BNum == StringTable.GetString(12982))
                {
                    UserSql = StringTable.GetString(1334975);
                }
                else
                {
                    // A restricted customer path switches UserSql to another fragment. It also
                    // builds BNumSql2 around the escaped UserId, which is placed just before
                    // SortColSql at the end of the query.
                    UserSql = StringTable.GetString(1507177);
                    BNumSql2 = string.Concat(StringTable.GetString(1332501), SqlText(UserId), StringTable.GetString(3626));
                }

                //商品编码
                if (PNum == StringTable.GetString(12982))
                {
                    // This is a three-way choice. If PNum matches the marker, the fragment has no
                    // user id. Otherwise, if BNum matches, the user id is embedded once.
                    // Otherwise, the rightParts branch embeds the user id twice.
                    PNumSql = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    PNumSql = string.Concat(StringTable.GetString(1507336), SqlText(UserId), StringTable.GetString(150322));
                }
                else
                {
                    // Alternates fixed pieces with the escaped UserId. For the user id ab'c this
                    // yields piece, ab''c, piece, ab''c, piece.
                    string[] rightParts = new string[IntConstants.GetIndex(183012)];
                    rightParts[IntConstants.GetIndex(183016)] = StringTable.GetString(1507482);
                    rightParts[IntConstants.GetIndex(183020)] = SqlText(UserId);
                    rightParts[IntConstants.GetIndex(183024)] = StringTable.GetString(1335565);
                    rightParts[IntConstants.GetIndex(183028)] = SqlText(UserId);
                    rightParts[IntConstants.GetIndex(183032)] = StringTable.GetString(150322);
                    PNumSql = string.Concat(rightParts);
                }

                //员工编码
                if (ENum == StringTable.GetString(12982))
                {
                    // If ENum matches the marker, ENumSql gets a fixed fragment and ENumSql2 stays
                    // empty. Otherwise, both are set and ENumSql2 carries the escaped UserId.
                    ENumSql = StringTable.GetString(195092);
                }
                else
                {
                    ENumSql = StringTable.GetString(1335602);
                    ENumSql2 = string.Concat(StringTable.GetString(1335717), SqlText(UserId), StringTable.GetString(3626));
                }
            }

            // The fixed head pieces come first. The chosen fragments are inserted further down in
            // set positions.
            strSql.Append(StringTable.GetString(1507710));
            strSql.Append(StringTable.GetString(1507856));
            strSql.Append(StringTable.GetString(1507992));
            strSql.Append(StringTable.GetString(1508418));
            strSql.Append(StringTable.GetString(1508866));
            strSql.Append(StringTable.GetString(1509312));
            strSql.Append(StringTable.GetString(1420825));

            // Places UserSql, then the escaped BTypeID_, then j between fixed pieces. The integer
            // j turns into its decimal text during Concat.
            object[] userParts = new object[IntConstants.GetIndex(183036)];
            userParts[IntConstants.GetIndex(183040)] = StringTable.GetString(1509592);
            userParts[IntConstants.GetIndex(183044)] = UserSql;
            userParts[IntConstants.GetIndex(183048)] = StringTable.GetString(1509609);
            userParts[IntConstants.GetIndex(183052)] = SqlText(BTypeID_);
            userParts[IntConstants.GetIndex(183056)] = StringTable.GetString(1287715);
            userParts[IntConstants.GetIndex(183060)] = j;
            userParts[IntConstants.GetIndex(183064)] = StringTable.GetString(1509706);
            strSql.Append(string.Concat(userParts));
            strSql.Append(StringTable.GetString(1509801));

            // Inserts ENumSql, PNumSql and ENumSql2 in that order between fixed pieces. On the
            // special-user path, ENumSql and ENumSql2 are both empty, so only PNumSql adds
            // restriction text.
            string[] rightsParts = new string[IntConstants.GetIndex(183068)];
            rightsParts[IntConstants.GetIndex(183072)] = StringTable.GetString(1510131);
            rightsParts[IntConstants.GetIndex(183076)] = ENumSql;
            rightsParts[IntConstants.GetIndex(183080)] = StringTable.GetString(1510166);
            rightsParts[IntConstants.GetIndex(183084)] = PNumSql;
            rightsParts[IntConstants.GetIndex(183088)] = StringTable.GetString(1510189);
            rightsParts[IntConstants.GetIndex(183092)] = ENumSql2;
            strSql.Append(string.Concat(rightsParts));

            // BeginDate and EndDate are only escaped and inserted as text, with no parsing. They
            // reach the database exactly as the caller formatted them. PTypeID_ follows in the
            // same group.
            string[] dateParts = new string[IntConstants.GetIndex(183096)];
            dateParts[IntConstants.GetIndex(183100)] = StringTable.GetString(1510465);
            dateParts[IntConstants.GetIndex(183104)] = SqlText(BeginDate);
            dateParts[IntConstants.GetIndex(183108)] = StringTable.GetString(1510496);
            dateParts[IntConstants.GetIndex(183112)] = SqlText(EndDate);
            dateParts[IntConstants.GetIndex(183116)] = StringTable.GetString(1510527);
            dateParts[IntConstants.GetIndex(183120)] = SqlText(PTypeID_);
            dateParts[IntConstants.GetIndex(183124)] = StringTable.GetString(472134);
            strSql.Append(string.Concat(dateParts));

            // Embeds the escaped KTypeID_, DTypeID_ and ETypeID values, then the BTypeID_ and j
            // pair twice. A null ID contributes an empty piece.
            object[] filterParts = new object[IntConstants.GetIndex(183128)];
            filterParts[IntConstants.GetIndex(183132)] = StringTable.GetString(1319431);
            filterParts[IntConstants.GetIndex(183136)] = SqlText(KTypeID_);
            filterParts[IntConstants.GetIndex(183140)] = StringTable.GetString(1510570);
            filterParts[IntConstants.GetIndex(183144)] = SqlText(DTypeID_);
            filterParts[IntConstants.GetIndex(183148)] = StringTable.GetString(1416379);
            filterParts[IntConstants.GetIndex(183152)] = SqlText(ETypeID);
            filterParts[IntConstants.GetIndex(183156)] = StringTable.GetString(1510623);
            filterParts[IntConstants.GetIndex(183160)] = SqlText(BTypeID_);
            filterParts[IntConstants.GetIndex(183164)] = StringTable.GetString(1287715);
            filterParts[IntConstants.GetIndex(183168)] = j;
            filterParts[IntConstants.GetIndex(183172)] = StringTable.GetString(1510730);
            filterParts[IntConstants.GetIndex(183176)] = SqlText(BTypeID_);
            filterParts[IntConstants.GetIndex(183180)] = StringTable.GetString(1287715);
            filterParts[IntConstants.GetIndex(183184)] = j;
            filterParts[IntConstants.GetIndex(183188)] = StringTable.GetString(1339291);
            strSql.Append(string.Concat(filterParts));

            // The final group repeats BTypeID_ and ends with BNumSql2 followed by SortColSql. The
            // sort fragment must stay last because it is always the closing piece of the query.
            string[] orderParts = new string[IntConstants.GetIndex(183192)];
            orderParts[IntConstants.GetIndex(183196)] = StringTable.GetString(1510823);
            orderParts[IntConstants.GetIndex(183200)] = SqlText(BTypeID_);
            orderParts[IntConstants.GetIndex(183204)] = StringTable.GetString(1340998);
            orderParts[IntConstants.GetIndex(183208)] = SqlText(BTypeID_);
            orderParts[IntConstants.GetIndex(183212)] = StringTable.GetString(1510868);
            orderParts[IntConstants.GetIndex(183216)] = BNumSql2;
            orderParts[IntConstants.GetIndex(183220)] = SortColSql;
            strSql.Append(string.Concat(orderParts));
            // Runs the assembled text on the database named by DbName and returns dt.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }

        /// <summary>
        /// 仓库库存(返回仓库库存)
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // This method has no parameter named after any of the six refs, so all of them bind to
            // members. The PNum and KNum tests below read whatever Load left there.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string SortColSql = "";
            // Unlike the other methods, a non-null SortID that matches none of the six keys falls
            // back to entry 1284428. A null SortID still leaves SortColSql empty.
            if (SortID != null)
            {
                string sortKey = SingletonHolder116.ToText(SortID).Trim();
                if (sortKey == StringTable.GetString(12982))
                {
                    SortColSql = StringTable.GetString(1256633);
                }
                else if (sortKey == StringTable.GetString(14008))
                {
                    SortColSql = StringTable.GetString(1256718);
                }
                else if (sortKey == StringTable.GetString(14197))
                {
                    SortColSql = StringTable.GetString(1256803);
                }
                else if (sortKey == StringTable.GetString(889))
                {
                    SortColSql = StringTable.GetString(1256894);
                }
                else if (sortKey == StringTable.GetString(1217111))
                {
                    SortColSql = StringTable.GetString(1256983);
                }
                else if (sortKey == StringTable.GetString(677))
                {
                    SortColSql = StringTable.GetString(1257074);
                }
                else
                {
                    SortColSql = StringTable.GetString(1284428);
                }
            }
            string PNumSql = "";
            string KNumSql = "";
            // Filled only when PTypeID_ equals entry 28256, the same entry the UserId test uses.
            // It is consumed only in typeParts4, just before the PTypeID_ and j filter.
            string PTypeWhereSql = string.Empty;
            if (PTypeID_ == StringTable.GetString(28256))
            {
                PTypeWhereSql = StringTable.GetString(189105);
            }

            // The special user gets fixed PNumSql and KNumSql and skips the PNum and KNum checks.
            if (UserId == StringTable.GetString(28256))
            {
                PNumSql = StringTable.GetString(1284719);
                KNumSql = StringTable.GetString(1781692);
            }
            else
            {
                if (PNum == StringTable.GetString(12982))
                {
                    PNumSql = StringTable.GetString(1284719);
                }
                else
                {
                    // A restricted product path embeds the escaped UserId once between two fixed
                    // pieces.
                    PNumSql = string.Concat(StringTable.GetString(1284801), SqlText(UserId), StringTable.GetString(3626));
                }

                // This is a three-way choice like the one in GetBTypeSaleReport. If KNum matches
                // the marker, the fragment has no user id. Otherwise, if PNum matches, the user id
                // is embedded once. Otherwise, it is embedded twice through rightParts.
                if (KNum == StringTable.GetString(12982))
                {
                    KNumSql = StringTable.GetString(1781692);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    KNumSql = string.Concat(StringTable.GetString(1781737), SqlText(UserId), StringTable.GetString(150322));
                }
                else
                {
                    string[] rightParts = new string[IntConstants.GetIndex(183224)];
                    rightParts[IntConstants.GetIndex(183228)] = StringTable.GetString(1781897);
                    rightParts[IntConstants.GetIndex(183232)] = SqlText(UserId);
                    rightParts[IntConstants.GetIndex(183236)] = StringTable.GetString(1335565);
                    rightParts[IntConstants.GetIndex(183240)] = SqlText(UserId);
                    rightParts[IntConstants.GetIndex(183244)] = StringTable.GetString(150322);
                    KNumSql = string.Concat(rightParts);
                }
            }

            // These fixed head pieces run in sequence before any chosen fragment, so inserting a
            // piece changes everything that follows.
            strSql.Append(StringTable.GetString(1782147));
            strSql.Append(StringTable.GetString(1782487));
            strSql.Append(StringTable.GetString(1782745));
            strSql.Append(StringTable.GetString(1782911));
            strSql.Append(StringTable.GetString(1642600));
            strSql.Append(StringTable.GetString(1642788));
            strSql.Append(StringTable.GetString(1782950));
            strSql.Append(StringTable.GetString(1783226));
            strSql.Append(StringTable.GetString(1783388));
            strSql.Append(StringTable.GetString(1783648));
            strSql.Append(StringTable.GetString(1783940));
            strSql.Append(StringTable.GetString(1784254));
            strSql.Append(StringTable.GetString(1784444));
            strSql.Append(StringTable.GetString(1784732));
            // PNumSql sits between two fixed pieces. Both special paths supply entry 1284719 here.
            strSql.Append(string.Concat(StringTable.GetString(1334322), PNumSql, StringTable.GetString(1784908)));

            // Each typeParts group wraps the escaped PTypeID_ and the integer j in its own fixed
            // pieces. With j = 3, the text "3" is inserted after the PTypeID_ piece.
            object[] typeParts1 = new object[IntConstants.GetIndex(183248)];
            typeParts1[IntConstants.GetIndex(183252)] = StringTable.GetString(1784935);
            typeParts1[IntConstants.GetIndex(183256)] = SqlText(PTypeID_);
            typeParts1[IntConstants.GetIndex(183260)] = StringTable.GetString(1287715);
            typeParts1[IntConstants.GetIndex(183264)] = j;
            typeParts1[IntConstants.GetIndex(183268)] = StringTable.GetString(1784996);
            strSql.Append(string.Concat(typeParts1));

            object[] typeParts2 = new object[IntConstants.GetIndex(183272)];
            typeParts2[IntConstants.GetIndex(183276)] = StringTable.GetString(1785059);
            typeParts2[IntConstants.GetIndex(183280)] = SqlText(PTypeID_);
            typeParts2[IntConstants.GetIndex(183284)] = StringTable.GetString(1287715);
            typeParts2[IntConstants.GetIndex(183288)] = j;
            typeParts2[IntConstants.GetIndex(183292)] = StringTable.GetString(1785130);
            strSql.Append(string.Concat(typeParts2));

            // Fixed middle pieces that separate the second and third PTypeID_ and j groups.
            strSql.Append(StringTable.GetString(1785199));
            strSql.Append(StringTable.GetString(1785252));
            strSql.Append(StringTable.GetString(1785375));

            object[] typeParts3 = new object[IntConstants.GetIndex(183296)];
            typeParts3[IntConstants.GetIndex(183300)] = StringTable.GetString(1785523);
            typeParts3[IntConstants.GetIndex(183304)] = SqlText(PTypeID_);
            typeParts3[IntConstants.GetIndex(183308)] = StringTable.GetString(1287715);
            typeParts3[IntConstants.GetIndex(183312)] = j;
            typeParts3[IntConstants.GetIndex(183316)] = StringTable.GetString(1785586);
            strSql.Append(string.Concat(typeParts3));

            // Adds PTypeWhereSql ahead of the PTypeID_ and j filter. When PTypeID_ is not entry
            // 28256, this slot is empty.
            object[] typeParts4 = new object[IntConstants.GetIndex(183320)];
            typeParts4[IntConstants.GetIndex(183324)] = StringTable.GetString(1785599);
            typeParts4[IntConstants.GetIndex(183328)] = PTypeWhereSql;
            typeParts4[IntConstants.GetIndex(183332)] = StringTable.GetString(1785650);
            typeParts4[IntConstants.GetIndex(183336)] = SqlText(PTypeID_);
            typeParts4[IntConstants.GetIndex(183340)] = StringTable.GetString(1287715);
            typeParts4[IntConstants.GetIndex(183344)] = j;
            typeParts4[IntConstants.GetIndex(183348)] = StringTable.GetString(1785719);
            strSql.Append(string.Concat(typeParts4));

            object[] typeParts5 = new object[IntConstants.GetIndex(183352)];
            typeParts5[IntConstants.GetIndex(183356)] = StringTable.GetString(1785742);
            typeParts5[IntConstants.GetIndex(183360)] = SqlText(PTypeID_);
            typeParts5[IntConstants.GetIndex(183364)] = StringTable.GetString(1287715);
            typeParts5[IntConstants.GetIndex(183368)] = j;
            typeParts5[IntConstants.GetIndex(183372)] = StringTable.GetString(1785819);
            strSql.Append(string.Concat(typeParts5));

            object[] typeParts6 = new object[IntConstants.GetIndex(183376)];
            typeParts6[IntConstants.GetIndex(183380)] = StringTable.GetString(1785844);
            typeParts6[IntConstants.GetIndex(183384)] = SqlText(PTypeID_);
            typeParts6[IntConstants.GetIndex(183388)] = StringTable.GetString(1287715);
            typeParts6[IntConstants.GetIndex(183392)] = j;
            typeParts6[IntConstants.GetIndex(183396)] = StringTable.GetString(1785941);
            strSql.Append(string.Concat(typeParts6));

            // Places KNumSql and the escaped KTypeID_ between fixed pieces. A null KTypeID_ adds
            // nothing.
            string[] stockParts = new string[IntConstants.GetIndex(183400)];
            stockParts[IntConstants.GetIndex(183404)] = StringTable.GetString(1334322);
            stockParts[IntConstants.GetIndex(183408)] = KNumSql;
            stockParts[IntConstants.GetIndex(183412)] = StringTable.GetString(1786030);
            stockParts[IntConstants.GetIndex(183416)] = SqlText(KTypeID_);
            stockParts[IntConstants.GetIndex(183420)] = StringTable.GetString(472134);
            strSql.Append(string.Concat(stockParts));

            object[] typeParts7 = new object[IntConstants.GetIndex(183424)];
            typeParts7[IntConstants.GetIndex(183428)] = StringTable.GetString(1786097);
            typeParts7[IntConstants.GetIndex(183432)] = SqlText(PTypeID_);
            typeParts7[IntConstants.GetIndex(183436)] = StringTable.GetString(1287715);
            typeParts7[IntConstants.GetIndex(183440)] = j;
            typeParts7[IntConstants.GetIndex(183444)] = StringTable.GetString(1786182);
            strSql.Append(string.Concat(typeParts7));

            // Embeds the PTypeID_ and j pair twice in one group, closed by entry 192957.
            object[] typeParts8 = new object[IntConstants.GetIndex(183448)];
            typeParts8[IntConstants.GetIndex(183452)] = StringTable.GetString(1786199);
            typeParts8[IntConstants.GetIndex(183456)] = SqlText(PTypeID_);
            typeParts8[IntConstants.GetIndex(183460)] = StringTable.GetString(1287715);
            typeParts8[IntConstants.GetIndex(183464)] = j;
            typeParts8[IntConstants.GetIndex(183468)] = StringTable.GetString(1786250);
            typeParts8[IntConstants.GetIndex(183472)] = SqlText(PTypeID_);
            typeParts8[IntConstants.GetIndex(183476)] = StringTable.GetString(1287715);
            typeParts8[IntConstants.GetIndex(183480)] = j;
            typeParts8[IntConstants.GetIndex(183484)] = StringTable.GetString(192957);
            strSql.Append(string.Concat(typeParts8));

            // Repeats PTypeID_ twice and places SortColSql last, so the chosen ordering ends the
            // query.
            string[] orderParts = new string[IntConstants.GetIndex(183488)];
            orderParts[IntConstants.GetIndex(183492)] = StringTable.GetString(1786293);
            orderParts[IntConstants.GetIndex(183496)] = SqlText(PTypeID_);
            orderParts[IntConstants.GetIndex(183500)] = StringTable.GetString(1627889);
            orderParts[IntConstants.GetIndex(183504)] = SqlText(PTypeID_);
            orderParts[IntConstants.GetIndex(183508)] = StringTable.GetString(1786374);
            orderParts[IntConstants.GetIndex(183512)] = SortColSql;
            strSql.Append(string.Concat(orderParts));

            // Converts the builder and fills dt from the database named by DbName.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }
    }
}
