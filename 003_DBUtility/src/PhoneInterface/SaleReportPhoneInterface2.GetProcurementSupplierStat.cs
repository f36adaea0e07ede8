/*
 * Builds one SQL query text for a procurement statistic and returns the rows the database gives
 * back as a DataTable. Permission state is loaded onto the instance first. Branches on the
 * caller's identity and on that state then pick three text pieces: a filter, an ordering piece and
 * an extra grouping piece. The query is assembled by appending string-table fragments to a
 * StringBuilder, with those pieces and the caller's dates and type IDs spliced in between them as
 * plain text. The finished text is run against the database named by DbName.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Model;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 获取采购商品统计
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            // Fills the inherited PNum, BNum, KNum, ANum, SNum and ENum fields by reference for
            // this database and user. The branches below read PNum, BNum and ENum, so this call
            // must come before them.
            Support.Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder Sql = new StringBuilder();
            string HasWhere = "";
            string OrderByStr = "";
            string StrGroup = "";
            string sup = "";
            // When BTypeID_ equals this table entry, j is replaced by a fixed constant. Every
            // later use of j sees the replaced value, because j is spliced into the text in three
            // places.
            if (BTypeID_ == Support.StringTable.GetString(28256))
            {
                j = Support.IntConstants.GetIndex(258740);
            }

            // When UserId equals the same entry, the filter and ordering pieces are fixed values
            // and the permission fields are not read. In that case sup keeps its empty start
            // value, so the grouping block at the end gets nothing extra from it.
            if (UserId == Support.StringTable.GetString(28256))
            {
                HasWhere = Support.StringTable.GetString(1334975);
                OrderByStr = Support.StringTable.GetString(2002511);
            }
            else
            {
                // The filter depends on BNum alone. On a match it is the same fixed text as above.
                // Otherwise UserId is spliced between two fragments, and sup gets a second
                // user-specific piece.
                if (BNum == Support.StringTable.GetString(12982))
                {
                    HasWhere = Support.StringTable.GetString(1334975);
                }
                else
                {
                    HasWhere = string.Concat(Support.StringTable.GetString(2757640), UserId, Support.StringTable.GetString(3626));
                    sup = string.Concat(Support.StringTable.GetString(1332501), UserId, Support.StringTable.GetString(3626));
                }

                // The ordering piece is chosen by the first match among PNum, BNum and ENum. BNum
                // is tested again here, separately from the filter choice above.
                if (PNum == Support.StringTable.GetString(12982))
                {
                    OrderByStr = Support.StringTable.GetString(1507146);
                }
                else if (BNum == Support.StringTable.GetString(12982))
                {
                    OrderByStr = string.Concat(Support.StringTable.GetString(2002733), UserId, Support.StringTable.GetString(1325601));
                }
                else if (ENum == Support.StringTable.GetString(12982))
                {
                    // string.Concat joins the array in index order, so the order of the pieces
                    // comes from the GetIndex values. UserId appears in two slots.
                    string[] FieldArrTxt = new string[Support.IntConstants.GetIndex(258744)];
                    FieldArrTxt[Support.IntConstants.GetIndex(258748)] = Support.StringTable.GetString(2757794);
                    FieldArrTxt[Support.IntConstants.GetIndex(258752)] = UserId;
                    FieldArrTxt[Support.IntConstants.GetIndex(258756)] = Support.StringTable.GetString(1335565);
                    FieldArrTxt[Support.IntConstants.GetIndex(258760)] = UserId;
                    FieldArrTxt[Support.IntConstants.GetIndex(258764)] = Support.StringTable.GetString(150322);
                    OrderByStr = string.Concat(FieldArrTxt);
                }
                else
                {
                    // Same layout as the ENum branch, but the first fragment differs. Only the
                    // opening text changes between these two orderings.
                    string[] FieldArrTxt = new string[Support.IntConstants.GetIndex(258768)];
                    FieldArrTxt[Support.IntConstants.GetIndex(258772)] = Support.StringTable.GetString(2758020);
                    FieldArrTxt[Support.IntConstants.GetIndex(258776)] = UserId;
                    FieldArrTxt[Support.IntConstants.GetIndex(258780)] = Support.StringTable.GetString(1335565);
                    FieldArrTxt[Support.IntConstants.GetIndex(258784)] = UserId;
                    FieldArrTxt[Support.IntConstants.GetIndex(258788)] = Support.StringTable.GetString(150322);
                    OrderByStr = string.Concat(FieldArrTxt);
                }
            }
            // These three fragments open the query. The appends run in sequence, so moving any
            // block changes the SQL text.
            Sql.Append(Support.StringTable.GetString(1335752));
            Sql.Append(Support.StringTable.GetString(2003101));
            Sql.Append(Support.StringTable.GetString(2758381));

            // This block carries the chosen filter and BTypeID_. j is stored as an object, and
            // Concat adds it as its string form.
            object[] SelectArr = new object[Support.IntConstants.GetIndex(258792)];
            SelectArr[Support.IntConstants.GetIndex(258796)] = Support.StringTable.GetString(1334322);
            SelectArr[Support.IntConstants.GetIndex(258800)] = HasWhere;
            SelectArr[Support.IntConstants.GetIndex(258804)] = Support.StringTable.GetString(2758785);
            SelectArr[Support.IntConstants.GetIndex(258808)] = BTypeID_;
            SelectArr[Support.IntConstants.GetIndex(258812)] = Support.StringTable.GetString(1287715);
            SelectArr[Support.IntConstants.GetIndex(258816)] = j;
            SelectArr[Support.IntConstants.GetIndex(258820)] = Support.StringTable.GetString(2801969);
            Sql.Append(string.Concat(SelectArr));

            Sql.Append(Support.StringTable.GetString(2802107));
            // The ordering piece is joined to its leading fragment before it is appended.
            Sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2759576), OrderByStr));
            Sql.Append(Support.StringTable.GetString(2802479));
            Sql.Append(Support.StringTable.GetString(2760026));

            // BeginDate, EndDate and PTypeID_ are inserted as given, with no parsing. Their text
            // must already fit the surrounding fragments.
            string[] DateArrTxt = new string[Support.IntConstants.GetIndex(258824)];
            DateArrTxt[Support.IntConstants.GetIndex(258828)] = Support.StringTable.GetString(1339045);
            DateArrTxt[Support.IntConstants.GetIndex(258832)] = BeginDate;
            DateArrTxt[Support.IntConstants.GetIndex(258836)] = Support.StringTable.GetString(1324267);
            DateArrTxt[Support.IntConstants.GetIndex(258840)] = EndDate;
            DateArrTxt[Support.IntConstants.GetIndex(258844)] = Support.StringTable.GetString(2004355);
            DateArrTxt[Support.IntConstants.GetIndex(258848)] = PTypeID_;
            DateArrTxt[Support.IntConstants.GetIndex(258852)] = Support.StringTable.GetString(1324400);
            Sql.Append(string.Concat(DateArrTxt));

            // KTypeID_, DTypeID_, ETypeID, BTypeID_ and j are spliced in the same way, each one
            // between its own fragment.
            object[] FilterArr = new object[Support.IntConstants.GetIndex(258856)];
            FilterArr[Support.IntConstants.GetIndex(258860)] = Support.StringTable.GetString(2760250);
            FilterArr[Support.IntConstants.GetIndex(258864)] = KTypeID_;
            FilterArr[Support.IntConstants.GetIndex(258868)] = Support.StringTable.GetString(2760295);
            FilterArr[Support.IntConstants.GetIndex(258872)] = DTypeID_;
            FilterArr[Support.IntConstants.GetIndex(258876)] = Support.StringTable.GetString(2754822);
            FilterArr[Support.IntConstants.GetIndex(258880)] = ETypeID;
            FilterArr[Support.IntConstants.GetIndex(258884)] = Support.StringTable.GetString(2760352);
            FilterArr[Support.IntConstants.GetIndex(258888)] = BTypeID_;
            FilterArr[Support.IntConstants.GetIndex(258892)] = Support.StringTable.GetString(1287715);
            FilterArr[Support.IntConstants.GetIndex(258896)] = j;
            FilterArr[Support.IntConstants.GetIndex(258900)] = Support.StringTable.GetString(1339291);
            Sql.Append(string.Concat(FilterArr));

            // BTypeID_ appears three times in this final block. The block also closes with sup and
            // StrGroup, both added as is.
            object[] GroupArr = new object[Support.IntConstants.GetIndex(258904)];
            GroupArr[Support.IntConstants.GetIndex(258908)] = Support.StringTable.GetString(2760461);
            GroupArr[Support.IntConstants.GetIndex(258912)] = BTypeID_;
            GroupArr[Support.IntConstants.GetIndex(258916)] = Support.StringTable.GetString(1287715);
            GroupArr[Support.IntConstants.GetIndex(258920)] = j;
            GroupArr[Support.IntConstants.GetIndex(258924)] = Support.StringTable.GetString(2760554);
            GroupArr[Support.IntConstants.GetIndex(258928)] = BTypeID_;
            GroupArr[Support.IntConstants.GetIndex(258932)] = Support.StringTable.GetString(1340998);
            GroupArr[Support.IntConstants.GetIndex(258936)] = BTypeID_;
            GroupArr[Support.IntConstants.GetIndex(258940)] = Support.StringTable.GetString(1341033);
            GroupArr[Support.IntConstants.GetIndex(258944)] = sup;
            GroupArr[Support.IntConstants.GetIndex(258948)] = StrGroup;
            Sql.Append(string.Concat(GroupArr));

            // The builder is turned into text and run on the database picked by DbName. The new
            // empty DataTable is passed along with it.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(Sql), dt);
        }
    }
}
