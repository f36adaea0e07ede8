/*
 * Builds one report query from the filter arguments and runs it against the database named by
 * DbName. Each filter group becomes a text fragment put together from StringTable entries, and the
 * fragments are spliced between fixed StringTable pieces in a StringBuilder. Which fragment a
 * group gets depends on comparing arguments with StringTable entries. The finished text goes to
 * DbHelperSQL, and its DataTable result is returned unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DBUtility;
using Support;


namespace DBUtility.PhoneInterface 
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 业务统计表报
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, 
            string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId,
            string PNum, string BNum, string DTypeID_,string ENum,int NotZreo)
        {
            // Runs first so that it can replace PNum, BNum and ENum, and the members KNum, ANum
            // and SNum, through ref before any of them is read below.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every text argument that is later spliced into the query is passed through SqlText
            // here, except SortID, PNum, BNum and ENum, which are only compared with table
            // entries.
            KTypeID_ = SqlText(KTypeID_);
            STypeID_ = SqlText(STypeID_);
            UserId = SqlText(UserId);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            BTypeID_ = SqlText(BTypeID_);
            DTypeID_ = SqlText(DTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            ETypeID = SqlText(ETypeID);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // These filter fragments start empty, and any branch that does not assign one leaves
            // it empty, so its slot in the query adds nothing.
            string BNumWhere = "", PNumWhere = "";
            string STypeIDRelation = "";
            // A null SortID, or one that matches none of the six entries, leaves STypeIDRelation
            // empty. The checks run in order, so the first match wins.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    STypeIDRelation = StringTable.GetString(1256633);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    STypeIDRelation = StringTable.GetString(1256718);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    STypeIDRelation = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    STypeIDRelation = StringTable.GetString(1256894);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    STypeIDRelation = StringTable.GetString(1256983);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    STypeIDRelation = StringTable.GetString(1257074);
                }
            }

            // Both stay empty when UserId matches entry 38804, because that branch never assigns
            // them.
            string ENumWhere = "", ENumRelation = "";

            //类别
            string KTypeIDRelation = "";
            // An empty KTypeID_ still produces a fragment: the one prefix/suffix pair with the
            // empty value between them.
            if (KTypeID_.Trim() == "")
                KTypeIDRelation = string.Concat(StringTable.GetString(1334897), KTypeID_, StringTable.GetString(472134));
            else
            {
                // Pieces are joined by position. For pieces A, B and C, A gets prefix 1319527 and
                // suffix 102952, B gets prefix 1319576 and suffix 472134, and C gets prefix
                // 1319576 and suffix 1228787.
                string[] ArrKTypeID = KTypeID_.Split(new char[] { (char)IntConstants.GetIndex(140188) });
                for (int i = 0; i < ArrKTypeID.Length; i++)
                {
                    // With a single piece only the i == 0 branch runs, so the closing suffix
                    // 1228787 is never added.
                    if (i == 0)
                        KTypeIDRelation = string.Concat(KTypeIDRelation, StringTable.GetString(1319527), ArrKTypeID[i], StringTable.GetString(102952));
                    else if (i == ArrKTypeID.Length - 1)
                        KTypeIDRelation = string.Concat(KTypeIDRelation, StringTable.GetString(1319576), ArrKTypeID[i], StringTable.GetString(1228787));
                    else
                        KTypeIDRelation = string.Concat(KTypeIDRelation, StringTable.GetString(1319576), ArrKTypeID[i], StringTable.GetString(472134));
                }
            }

            //属性
            string ATypeIDRelation = "";
            // An empty STypeID_, or one that does not contain entry 64, is wrapped whole in the
            // same prefix/suffix pair. Only otherwise is it split.
            if (STypeID_.Trim() == "")
                ATypeIDRelation = string.Concat(StringTable.GetString(1319478), STypeID_, StringTable.GetString(472134));
            else if (!STypeID_.Contains(StringTable.GetString(64)))
                ATypeIDRelation = string.Concat(StringTable.GetString(1319478), STypeID_, StringTable.GetString(472134));
            else
            {
                // The same first, middle and last rule as the KTypeID_ loop applies here. A single
                // piece gets only the first pair, whose suffix is 472134 here rather than the
                // closing 1228787.
                string[] ArrATypeID = STypeID_.Split(new char[] { (char)IntConstants.GetIndex(140212) });
                for (int i = 0; i < ArrATypeID.Length; i++)
                {
                    if (i == 0)
                        ATypeIDRelation = string.Concat(ATypeIDRelation, StringTable.GetString(1319619), ArrATypeID[i], StringTable.GetString(472134));
                    else if (i == ArrATypeID.Length - 1)
                        ATypeIDRelation = string.Concat(ATypeIDRelation, StringTable.GetString(1319668), ArrATypeID[i], StringTable.GetString(1228787));
                    else
                        ATypeIDRelation = string.Concat(ATypeIDRelation, StringTable.GetString(1319668), ArrATypeID[i], StringTable.GetString(472134));
                }
            }

            string BNumRelation = "";
            // When BTypeID_ equals entry 28256, j is forced to 0. That value is then spliced into
            // three places in the query.
            if (BTypeID_ == StringTable.GetString(28256))
                j = 0;

            //经手人或客户
            if (UserId == StringTable.GetString(38804))
            {
                // When UserId matches entry 38804, BNumWhere and PNumWhere get fixed fragments. No
                // fragment here includes the user, and ENumWhere, BNumRelation and ENumRelation
                // stay empty.
                BNumWhere = StringTable.GetString(1334975);
                PNumWhere = StringTable.GetString(1334996);
            }
            else
            {
                // BNum, PNum and ENum are each compared with entry 12982, the same entry SortID is
                // tested against first.
                if (BNum == StringTable.GetString(12982))
                    BNumWhere = StringTable.GetString(1334975);
                else
                {
                    BNumWhere = StringTable.GetString(1335029);
                    BNumRelation = string.Concat(StringTable.GetString(1335156), UserId, StringTable.GetString(4546));
                }

                // PNumWhere depends on both PNum and BNum. If PNum matches, a fixed fragment is
                // used. If only BNum matches, UserId appears once. If neither matches, UserId
                // appears twice.
                if (PNum == StringTable.GetString(12982))
                {
                    PNumWhere = StringTable.GetString(1334996);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    PNumWhere = string.Concat(StringTable.GetString(1335189), UserId, StringTable.GetString(150322));
                }
                else
                {
                    PNumWhere = string.Concat(new string[] { StringTable.GetString(1335335), UserId, StringTable.GetString(1335565), UserId, StringTable.GetString(150322) });
                }

                if (ENum == StringTable.GetString(12982))
                    ENumWhere = StringTable.GetString(195092);
                else
                {
                    // When ENum does not match, two fragments are set: ENumWhere for the filter
                    // slot and ENumRelation, which carries UserId and is appended on its own
                    // later.
                    ENumWhere = StringTable.GetString(1335602);
                    ENumRelation = string.Concat(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
                }
            }

            // The query is assembled strictly in order, so inserting or moving an Append changes
            // where later fragments land in the text.
            sb.Append(StringTable.GetString(1335752));
            sb.Append(StringTable.GetString(1335898));
            sb.Append(StringTable.GetString(1336028));
            sb.Append(StringTable.GetString(1336428));
            sb.Append(StringTable.GetString(1336848));
            sb.Append(StringTable.GetString(1337268));
            sb.Append(StringTable.GetString(1337542));
            sb.Append(StringTable.GetString(1337718));
            sb.Append(StringTable.GetString(1337980));
            // BNumWhere is used here and again in the later block. BTypeID_ and j appear together
            // here and twice more.
            sb.Append(string.Concat(new object[] { StringTable.GetString(1334322), BNumWhere, StringTable.GetString(1338164), BTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(1338259) }));
            sb.Append(StringTable.GetString(1338352));
            sb.Append(string.Concat(new string[] { StringTable.GetString(1338650), ENumWhere, StringTable.GetString(1338691), PNumWhere, StringTable.GetString(195092) }));
            sb.Append(string.Concat(StringTable.GetString(1338728), ENumRelation));
            sb.Append(StringTable.GetString(1338922));
            // The date range, DTypeID_, PTypeID_ and both category fragments share this one
            // segment. KTypeIDRelation and ATypeIDRelation are appended back to back with no
            // separator between them.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1339045), BeginDate, StringTable.GetString(1324267), EndDate, StringTable.GetString(1339084), DTypeID_, StringTable.GetString(1339131), PTypeID_, StringTable.GetString(1324400), KTypeIDRelation, ATypeIDRelation }));
            sb.Append(string.Concat(new object[] { StringTable.GetString(1324411), ETypeID, StringTable.GetString(1339180), BTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(1339291) }));
            sb.Append(string.Concat(new object[] { StringTable.GetString(1339300), BTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(192957) }));
            sb.Append(StringTable.GetString(1339393));
            sb.Append(string.Concat(StringTable.GetString(1328378), BNumWhere, StringTable.GetString(1339645)));
            sb.Append(StringTable.GetString(1339674));
            sb.Append(StringTable.GetString(1339836));
            sb.Append(StringTable.GetString(1340112));
            sb.Append(StringTable.GetString(1340244));
            // The same BeginDate and EndDate appear a second time here, for the later part of the
            // query.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1340371), BeginDate, StringTable.GetString(1340456), EndDate, StringTable.GetString(3626) }));
            sb.Append(StringTable.GetString(1340499));
            sb.Append(StringTable.GetString(1340552));
            // BTypeID_ is inserted twice in this segment and twice more in the final one.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1340677), BTypeID_, StringTable.GetString(1340740), BTypeID_, StringTable.GetString(97044) }));
            sb.Append(StringTable.GetString(1340773));
            sb.Append(StringTable.GetString(1340872));
            // BNumRelation and STypeIDRelation close the text. Either can be empty, and then the
            // query ends with the fixed piece before them.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1340955), BTypeID_, StringTable.GetString(1340998), BTypeID_, StringTable.GetString(1341033), BNumRelation, STypeIDRelation }));

            // The empty dt is passed with the text to the connection chosen by DbName. Whatever
            // QueryDataTable returns is returned as is.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }
        #endregion
    }
}
