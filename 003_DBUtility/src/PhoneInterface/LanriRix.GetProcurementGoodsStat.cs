/*
 * Builds one SQL query from fixed StringTable text, user-dependent filter fragments and the
 * caller's arguments. It runs the query against the database named by DbName and returns the
 * result as a DataTable. Flags loaded for the user decide which fragments are filled, and the
 * fragments are then spliced between fixed pieces in a set order.
 */
using System.Data;
using System.Linq;
using System.Text;
using Model;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Web;
using Support;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 获取商品信息查询时间统计
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="BeginDate">查询开始时间</param>
        /// <param name="EndDate">查询截至时间</param>
        /// <param name="PTypeID_">门店类别ID</param>
        /// <param name="BTypeID_">汇总部门</param>
        /// <param name="ETypeID">职员ID</param>
        /// <param name="KTypeID_">仓库ID </param>
        /// <param name="STypeID_">供应商类别</param>
        /// <param name="DTypeID_">厂商类别</param>
        /// <param name="j">计算位小数</param>
        /// <returns></returns>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            // This must run first. It fills PNum, BNum and ENum (among others) by reference for
            // this database and user, and the branches below compare those fields to decide which
            // fragments apply.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();
            string strWhere1 = "";
            string strWhere2 = "";
            string strWhere3 = "";
            string strWhere4 = "";
            string strWhere5 = "";
            // Each fragment starts empty, so any fragment a branch leaves unassigned adds nothing
            // when it is concatenated into the query below.
            string strWhere6 = "";


            // When UserId equals this table string, only strWhere1 and strWhere2 get fixed
            // fragments, and neither contains the user id. strWhere3, strWhere5 and strWhere6 stay
            // empty.
            if (UserId == StringTable.GetString(28256))
            {
                strWhere1 = StringTable.GetString(1284719);
                strWhere2 = StringTable.GetString(389705);
            }
            else
            {
                if (PNum == StringTable.GetString(12982))
                {
                    strWhere1 = StringTable.GetString(1284719);
                }
                else
                {
                    // In this case the first and fifth fragments both embed the user id through
                    // SqlText, so user-specific text lands in two separate places of the query.
                    strWhere1 = string.Concat(StringTable.GetString(2584138), SqlText(UserId), StringTable.GetString(75));
                    strWhere5 = string.Concat(StringTable.GetString(1332501), SqlText(UserId), StringTable.GetString(3626));
                }

                // The tests run in order. A BNum match wins even when PNum also matches, and PNum
                // is checked only when BNum does not match. The final case puts the user id into
                // the fragment twice.
                if (BNum == StringTable.GetString(12982))
                {
                    strWhere2 = StringTable.GetString(389705);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    strWhere2 = string.Concat(StringTable.GetString(1418852), SqlText(UserId), StringTable.GetString(150322));
                }
                else
                {
                    string[] sb = new string[] { StringTable.GetString(1418975), SqlText(UserId), StringTable.GetString(1335565), SqlText(UserId), StringTable.GetString(1325601) };
                    strWhere2 = string.Concat(sb);
                }

                // ENum chooses strWhere3. When it does not match, strWhere6 also gets a
                // user-specific fragment, which is appended right after strWhere2.
                if (ENum == StringTable.GetString(12982))
                {
                    strWhere3 = StringTable.GetString(195092);
                }
                else
                {
                    strWhere3 = StringTable.GetString(1335602);
                    strWhere6 = string.Concat(StringTable.GetString(1335717), SqlText(UserId), StringTable.GetString(3626));
                }
            }

            strSql.Append(StringTable.GetString(2584290));
            strSql.Append(StringTable.GetString(2584640));
            strSql.Append(StringTable.GetString(1419949));
            strSql.Append(StringTable.GetString(2585060));
            strSql.Append(StringTable.GetString(1509312));
            strSql.Append(StringTable.GetString(1420825));
            strSql.Append(string.Concat(StringTable.GetString(1334322), strWhere1, StringTable.GetString(2585506)));

            // j is concatenated as a number right after PTypeID_. The stock and amount parts
            // repeat this pattern, so all three sections receive the same j.
            object[] o = { StringTable.GetString(2585688), SqlText(PTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(2585761) };
            strSql.Append(string.Concat(o));
            strSql.Append(StringTable.GetString(2585834));

            string[] oo = new string[] { StringTable.GetString(2586036), strWhere3, StringTable.GetString(2586236), strWhere2, StringTable.GetString(2586261), strWhere6 };
            strSql.Append(string.Concat(oo));

            // BeginDate, EndDate and BTypeID_ enter the text as strings through SqlText. No
            // parsing or date check happens in this method.
            string[] dates = new string[] { StringTable.GetString(2586507), SqlText(BeginDate), StringTable.GetString(1510496), SqlText(EndDate), StringTable.GetString(1627505), SqlText(BTypeID_), StringTable.GetString(102952) };
            strSql.Append(string.Concat(dates));

            string[] types = new string[] { StringTable.GetString(1416336), SqlText(KTypeID_), StringTable.GetString(1416379), SqlText(ETypeID), StringTable.GetString(2516049), SqlText(DTypeID_), StringTable.GetString(166666) };
            strSql.Append(string.Concat(types));

            object[] stockPart = { StringTable.GetString(1421947), SqlText(PTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(192957) };
            strSql.Append(string.Concat(stockPart));

            object[] amountPart = { StringTable.GetString(2586586), SqlText(PTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(2586659) };
            strSql.Append(string.Concat(amountPart));
            strSql.Append(StringTable.GetString(2214443));

            // PTypeID_ appears twice in the tail. strWhere5 is appended near the very end, so the
            // user-specific text set alongside strWhere1 also closes the query when present.
            string[] tail = new string[] { StringTable.GetString(2002429), SqlText(PTypeID_), StringTable.GetString(2586712), SqlText(PTypeID_), StringTable.GetString(2586747), strWhere5, strWhere4 };
            strSql.Append(string.Concat(tail));

            // The builder text is converted by SingletonHolder116.ToText and run through the
            // helper for DbName, with dt passed as the table to fill. The DataTable that call
            // returns goes straight back to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }
    }
}
