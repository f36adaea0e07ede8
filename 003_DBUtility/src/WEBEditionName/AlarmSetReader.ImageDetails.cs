/*
 * Each method builds query text by joining fixed fragments looked up in StringTable with values
 * passed in by the caller, runs it against the database named by DbName through DbHelperSQL, and
 * returns a result. Most methods return one DataTable from the set that Query gives back, with the
 * table index taken from IntConstants; DeleteImage returns what ExecuteSql returns, and
 * isHighModle returns a flag read from one row. The five image and photo detail methods share one
 * step: a caller string compared with entry 344673 picks fragment 344684 on a match and fragment
 * 344759 otherwise. No state is kept between calls, so the methods can be called in any order.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Joins five pieces with no separator: fixed fragment 351057, the fragment chosen from
        /// choosetype, fixed fragment 351209, BTYPEID as given, and closing fragment 352554. For
        /// example, a choosetype equal to entry 344673 puts 344684 in the second slot. Any other
        /// value, including null or empty, puts 344759 there, because == on strings simply returns
        /// false for null.
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            string choosetypeName = string.Empty;
            if (choosetype == StringTable.GetString(344673))
            {
                choosetypeName = StringTable.GetString(344684);
            }
            else
            {
                choosetypeName = StringTable.GetString(344759);
            }

            // The array length and each slot index come from IntConstants, so the order of the
            // joined pieces depends on those values, not on the order of these assignments.
            string[] strsUrl = new string[IntConstants.GetIndex(114088)];
            strsUrl[IntConstants.GetIndex(114092)] = StringTable.GetString(351057);
            strsUrl[IntConstants.GetIndex(114096)] = choosetypeName;
            strsUrl[IntConstants.GetIndex(114100)] = StringTable.GetString(351209);
            strsUrl[IntConstants.GetIndex(114104)] = BTYPEID;
            strsUrl[IntConstants.GetIndex(114108)] = StringTable.GetString(352554);
            string par = string.Concat(strsUrl);

            return DbHelperSQL.getDataBase(DbName).Query(par).Tables[IntConstants.GetIndex(114112)];
        }

        /// <summary>
        /// Same shape as the customer method, but it opens with fragment 351842 and uses 351998
        /// before ETYPEID. It ends with the same closing fragment 352554.
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string choosetypeName = string.Empty;
            if (choosetype == StringTable.GetString(344673))
            {
                choosetypeName = StringTable.GetString(344684);
            }
            else
            {
                choosetypeName = StringTable.GetString(344759);
            }

            string[] strsUrl = new string[IntConstants.GetIndex(114116)];
            strsUrl[IntConstants.GetIndex(114120)] = StringTable.GetString(351842);
            strsUrl[IntConstants.GetIndex(114124)] = choosetypeName;
            strsUrl[IntConstants.GetIndex(114128)] = StringTable.GetString(351998);
            strsUrl[IntConstants.GetIndex(114132)] = ETYPEID;
            strsUrl[IntConstants.GetIndex(114136)] = StringTable.GetString(352554);
            string par = string.Concat(strsUrl);

            return DbHelperSQL.getDataBase(DbName).Query(par).Tables[IntConstants.GetIndex(114140)];
        }

        /// <summary>
        /// Shares its opening fragment 351842 with the employee method. TYPEID sits between
        /// fragment 352627 and closing fragment 353195.
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string choosetypeName = string.Empty;
            if (choosetype == StringTable.GetString(344673))
            {
                choosetypeName = StringTable.GetString(344684);
            }
            else
            {
                choosetypeName = StringTable.GetString(344759);
            }

            string[] strsUrl = new string[IntConstants.GetIndex(114144)];
            strsUrl[IntConstants.GetIndex(114148)] = StringTable.GetString(351842);
            strsUrl[IntConstants.GetIndex(114152)] = choosetypeName;
            strsUrl[IntConstants.GetIndex(114156)] = StringTable.GetString(352627);
            strsUrl[IntConstants.GetIndex(114160)] = TYPEID;
            strsUrl[IntConstants.GetIndex(114164)] = StringTable.GetString(353195);
            string par = string.Concat(strsUrl);

            return DbHelperSQL.getDataBase(DbName).Query(par).Tables[IntConstants.GetIndex(114168)];
        }

        /// <summary>
        /// Date is spliced in as text without parsing or reformatting, between fragment 353266 and
        /// closing fragment 353860. Its format therefore passes straight into the query.
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string choosetypeName = string.Empty;
            if (choosetype == StringTable.GetString(344673))
            {
                choosetypeName = StringTable.GetString(344684);
            }
            else
            {
                choosetypeName = StringTable.GetString(344759);
            }

            string[] strsUrl = new string[IntConstants.GetIndex(114172)];
            strsUrl[IntConstants.GetIndex(114176)] = StringTable.GetString(351842);
            strsUrl[IntConstants.GetIndex(114180)] = choosetypeName;
            strsUrl[IntConstants.GetIndex(114184)] = StringTable.GetString(353266);
            strsUrl[IntConstants.GetIndex(114188)] = Date;
            strsUrl[IntConstants.GetIndex(114192)] = StringTable.GetString(353860);
            string par = string.Concat(strsUrl);

            return DbHelperSQL.getDataBase(DbName).Query(par).Tables[IntConstants.GetIndex(114196)];
        }

        /// <summary>
        /// pagetype picks one of four fragment sets, matched against entries 96283, 354092, 354113
        /// and 354132. Each branch repeats the same dateType choice and places id in the fourth
        /// slot.
        /// </summary>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            // There is no final else branch. A pagetype that matches none of the four entries
            // leaves par as string.Empty, and that empty text is still passed to Query below.
            string par = string.Empty;
            if (pagetype == StringTable.GetString(96283))
            {
                string choosetypeName = "";
                if (dateType == StringTable.GetString(344673))
                {
                    choosetypeName = StringTable.GetString(344684);
                }
                else
                {
                    choosetypeName = StringTable.GetString(344759);
                }
                string[] strsUrl = new string[IntConstants.GetIndex(114200)];
                strsUrl[IntConstants.GetIndex(114204)] = StringTable.GetString(344834);
                strsUrl[IntConstants.GetIndex(114208)] = choosetypeName;
                strsUrl[IntConstants.GetIndex(114212)] = StringTable.GetString(344968);
                strsUrl[IntConstants.GetIndex(114216)] = id;
                strsUrl[IntConstants.GetIndex(114220)] = StringTable.GetString(345668);
                par = string.Concat(strsUrl);
            }
            else if (pagetype == StringTable.GetString(354092))
            {
                string choosetypeName = "";
                if (dateType == StringTable.GetString(344673))
                {
                    choosetypeName = StringTable.GetString(344684);
                }
                else
                {
                    choosetypeName = StringTable.GetString(344759);
                }
                string[] strsUrl = new string[IntConstants.GetIndex(114224)];
                // This branch and the next both open with fragment 347210. They differ in the
                // fragments around id: 347366 and 347946 here, 348401 and 348991 there.
                strsUrl[IntConstants.GetIndex(114228)] = StringTable.GetString(347210);
                strsUrl[IntConstants.GetIndex(114232)] = choosetypeName;
                strsUrl[IntConstants.GetIndex(114236)] = StringTable.GetString(347366);
                strsUrl[IntConstants.GetIndex(114240)] = id;
                strsUrl[IntConstants.GetIndex(114244)] = StringTable.GetString(347946);
                par = string.Concat(strsUrl);
            }
            else if (pagetype == StringTable.GetString(354113))
            {
                string choosetypeName = "";
                if (dateType == StringTable.GetString(344673))
                {
                    choosetypeName = StringTable.GetString(344684);
                }
                else
                {
                    choosetypeName = StringTable.GetString(344759);
                }
                string[] strsUrl = new string[IntConstants.GetIndex(114248)];
                strsUrl[IntConstants.GetIndex(114252)] = StringTable.GetString(347210);
                strsUrl[IntConstants.GetIndex(114256)] = choosetypeName;
                strsUrl[IntConstants.GetIndex(114260)] = StringTable.GetString(348401);
                strsUrl[IntConstants.GetIndex(114264)] = id;
                strsUrl[IntConstants.GetIndex(114268)] = StringTable.GetString(348991);
                par = string.Concat(strsUrl);
            }
            else if (pagetype == StringTable.GetString(354132))
            {
                string choosetypeName = "";
                if (dateType == StringTable.GetString(344673))
                {
                    choosetypeName = StringTable.GetString(344684);
                }
                else
                {
                    choosetypeName = StringTable.GetString(344759);
                }
                string[] strsUrl = new string[IntConstants.GetIndex(114272)];
                strsUrl[IntConstants.GetIndex(114276)] = StringTable.GetString(349647);
                strsUrl[IntConstants.GetIndex(114280)] = choosetypeName;
                strsUrl[IntConstants.GetIndex(114284)] = StringTable.GetString(349801);
                strsUrl[IntConstants.GetIndex(114288)] = id;
                strsUrl[IntConstants.GetIndex(114292)] = StringTable.GetString(350485);
                par = string.Concat(strsUrl);
            }
            return DbHelperSQL.getDataBase(DbName).Query(par).Tables[IntConstants.GetIndex(114296)];

        }

        /// <summary>
        /// Takes no filter. The whole query is the single fragment 354151, run against DbName.
        /// </summary>
        public override DataTable RefreshImage(string DbName)
        {
            string par = StringTable.GetString(354151);

            return DbHelperSQL.getDataBase(DbName).Query(par).Tables[IntConstants.GetIndex(114300)];
        }

        /// <summary>
        /// Builds an optional filter from num, then typeid. Each value is wrapped by its own
        /// leading fragment (354377 or 354398) and followed by entry 75. When both values are
        /// non-empty, the typeid clause is appended after the num clause. When both are null or
        /// empty, parameter stays empty and base fragment 354437 runs with nothing after it.
        /// </summary>
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            string parameter = string.Empty;
            if (!string.IsNullOrEmpty(num))
            {
                parameter = string.Concat(StringTable.GetString(354377), num, StringTable.GetString(75));
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                parameter = string.Concat(parameter, StringTable.GetString(354398), typeid, StringTable.GetString(75));
            }
            string par = StringConcatenator3.Concat(StringTable.GetString(354437), parameter);

            // Returns the integer from ExecuteSql for the combined text, unchanged.
            return DbHelperSQL.getDataBase(DbName).ExecuteSql(par);
        }

        /// <summary>
        /// Reads column 354677 of the row at index 114308 in the first result and compares it with
        /// entry 354698. There are three exits: a match, a mismatch, and a null or row-less table.
        /// Each exit returns whether its own IntConstants value is non-zero, so the actual true or
        /// false comes from those constants.
        /// </summary>
        public override bool isHighModle(string DbName)
        {
            string getSysInfosql = StringTable.GetString(354556);

            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(getSysInfosql).Tables[IntConstants.GetIndex(114304)];
            if (dt != null)
            {
                // With zero rows, the row lookup below is skipped and control falls through to the
                // final return.
                if (dt.Rows.Count != 0)
                {
                    if (dt.Rows[IntConstants.GetIndex(114308)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        return IntConstants.GetIndex(114312) != 0;
                    }
                    return IntConstants.GetIndex(114316) != 0;
                }
            }
            return IntConstants.GetIndex(114320) != 0;
        }

        /// <summary>
        /// Runs the fixed fragment 185236 against DBName with no parameters and returns the
        /// selected table.
        /// </summary>
        public override DataTable GetUserDataTable(string DBName)
        {
            string sql = StringTable.GetString(185236);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(114324)];
        }
    }
}
