/*
 * Builds and runs one SQL query that returns a product stock-movement detail table. First
 * getUserPower may adjust the product and stock permission flags for the user. Then the sort
 * choice, the product and stock ids and the permission outcome are turned into text fragments
 * taken from StringTable. Those fragments, the escaped ids and the integer j are joined in a fixed
 * order with the constant query text, and the finished string is executed against the database
 * named by DbName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// 获取商品进销存明细
        /// </summary>
        /// <param name="DbName"></param> 
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="KNum"></param>
        /// <returns>DataTable</returns>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j , string UserId, string PNum, string KNum)
        {
            //设置产品数据权限
            string BNum = null, ANum = null, SNum = null, ENum = null;
            // getUserPower takes PNum and KNum by reference and may replace the caller's values,
            // so it must run before the branches below read them. The four other locals start as
            // null only because ref arguments must be definitely assigned.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // This empty table is handed to QueryDataTable together with the SQL text, and the
            // method returns whatever that call returns.
            DataTable all_dt = new DataTable();
            StringBuilder myString = new StringBuilder();
            // sortType stays empty only when SortID is null. Any non-null SortID that matches none
            // of the four compared strings still gets the fallback fragment from the final else.
            // The value is appended at the very end of the query.
            string sortType = "";
            if (SortID != null)
            {
                // SortID is trimmed before each comparison, so leading or trailing spaces do not
                // stop a match. The comparisons are exact, case-sensitive string equality.
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    sortType = StringTable.GetString(1256633);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    sortType = StringTable.GetString(1256718);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    sortType = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    sortType = StringTable.GetString(1256894);
                }
                else
                {
                    sortType = StringTable.GetString(1284428);
                }
            }
            // Every path through the branches below assigns all seven filter fragments, so none of
            // them reaches the query as its empty starting value.
            string stockWhere = "";
            string stockFilter = "";
            string productWhere = "";
            string productFilter = "";
            string stockFilterA = "";
            string stockFilterB = "";
            string stockFilterC = "";
            string Ptypeiscas = "";
            string Ktypeiscas = "";
            // PTypeID_ and KTypeID_ are trimmed without a null check, so both must be non-null.
            // When the trimmed id equals the compared table string, the fragment is the suffix
            // alone. Otherwise the escaped, untrimmed id is put in front of the same suffix.
            // Example: " X " does not match, so the fragment is EscapeSql(" X ") plus the suffix,
            // and the spaces are kept.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                Ptypeiscas = StringTable.GetString(1552352);
            }
            else
            {
                Ptypeiscas = EscapeSql(PTypeID_) + StringTable.GetString(1552352);
            }
            // The stock id follows the same rule as the product id, with the same compared string
            // and the same suffix.
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                Ktypeiscas = StringTable.GetString(1552352);
            }
            else
            {
                Ktypeiscas = EscapeSql(KTypeID_) + StringTable.GetString(1552352);
            }
            // When UserId equals this table string, every fragment is fixed text and the user id
            // is never put into the query. Otherwise the fragments depend on PNum and KNum as left
            // by getUserPower.
            if (UserId == StringTable.GetString(38804))
            {
                productWhere = StringTable.GetString(1284719);
                stockWhere = StringTable.GetString(1731901);
                stockFilter = StringTable.GetString(1731944);
                productFilter = StringTable.GetString(1731971);
                stockFilterA = StringTable.GetString(1732000);
                stockFilterB = StringTable.GetString(1732029);
                stockFilterC = StringTable.GetString(1732062);
            }
            else
            {
                // UserId is escaped once here, and every later concatenation reuses the escaped
                // value, so no line below escapes it again.
                UserId = EscapeSql(UserId);
                // The product fragments depend only on PNum. A match gives the same productWhere
                // as the first branch but a different fixed productFilter. Any other value makes
                // both fragments embed the user id.
                if (PNum == StringTable.GetString(12982))
                {
                    productWhere = StringTable.GetString(1284719);
                    productFilter = StringTable.GetString(1732099);
                }
                else
                {
                    productFilter = StringTable.GetString(1732126) + UserId + StringTable.GetString(150322);
                    productWhere = StringTable.GetString(1649505) + UserId + StringTable.GetString(1649677);
                }

                // The stock fragments are chosen in priority order. A matching KNum wins whatever
                // PNum holds. Otherwise a matching PNum selects one set of user-scoped fragments,
                // and anything else selects the other. The KNum case reuses the first branch's
                // stockWhere, stockFilter and stockFilterC but has its own stockFilterA and
                // stockFilterB.
                if (KNum == StringTable.GetString(12982))
                {
                    stockFilterC = StringTable.GetString(1732062);
                    stockFilterA = StringTable.GetString(1732274);
                    stockFilterB = StringTable.GetString(1732305);
                    stockWhere = StringTable.GetString(1731901);
                    stockFilter = StringTable.GetString(1731944);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    // Each fragment here embeds the escaped user id once. stockFilter uses the
                    // same text as in the final else branch.
                    stockFilterC = StringTable.GetString(1732336) + UserId + StringTable.GetString(150322);
                    stockFilterB = StringTable.GetString(1732482) + UserId + StringTable.GetString(150322);
                    stockFilterA = StringTable.GetString(1732630) + UserId + StringTable.GetString(150322);
                    stockFilter = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    stockWhere = StringTable.GetString(1732945) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    // stockFilterC and stockWhere each embed the escaped user id twice, between
                    // separate pieces of table text. stockFilterA and stockFilterB embed it once.
                    stockFilterC = StringTable.GetString(1733101) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                    stockFilterB = StringTable.GetString(1733333) + UserId + StringTable.GetString(150322);
                    stockFilterA = StringTable.GetString(1733591) + UserId + StringTable.GetString(150322);
                    stockFilter = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    stockWhere = StringTable.GetString(1733843) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                }
            }
            // The query text is built strictly in append order, so each fragment must keep its
            // position. productWhere, stockWhere, stockFilterA, stockFilterB and stockFilterC each
            // appear once. stockFilter and productFilter are repeated across several blocks, next
            // to the recurring product and stock id fragments. j is written into the text twice in
            // decimal form, and the escaped PTypeID_ appears twice at the end, just before
            // sortType closes the statement.
            myString
                .Append(StringTable.GetString(1734087)).Append(StringTable.GetString(1760295)).Append(StringTable.GetString(1734605)).Append(StringTable.GetString(1734658))
                .Append(StringTable.GetString(1734934)).Append(StringTable.GetString(1735130)).Append(StringTable.GetString(1735412)).Append(StringTable.GetString(1735674))
                .Append(StringTable.GetString(1735866)).Append(StringTable.GetString(1736122)).Append(StringTable.GetString(1736394))
                .Append(StringTable.GetString(1305880) + productWhere)
                .Append(StringTable.GetString(1736425)).Append(StringTable.GetString(1736452))
                .Append(StringTable.GetString(1736778) + j + StringTable.GetString(1736825))
                .Append(StringTable.GetString(1737003)).Append(StringTable.GetString(1737249)).Append(StringTable.GetString(1737505))
                .Append(StringTable.GetString(1291631) + stockWhere)
                .Append(StringTable.GetString(1652007) + Ptypeiscas + StringTable.GetString(1737715) + Ktypeiscas + StringTable.GetString(97044))
                .Append(StringTable.GetString(1737766) + stockFilter + StringTable.GetString(45231))
                .Append(StringTable.GetString(1737875)).Append(StringTable.GetString(1737912))
                .Append(StringTable.GetString(1737985) + productFilter)
                .Append(StringTable.GetString(1738094)).Append(StringTable.GetString(1738215)).Append(StringTable.GetString(1738276)).Append(StringTable.GetString(1738448))
                .Append(StringTable.GetString(1738618)).Append(StringTable.GetString(1738858)).Append(StringTable.GetString(1739080))
                .Append(StringTable.GetString(1739276) + Ptypeiscas + StringTable.GetString(1739416) + Ktypeiscas + StringTable.GetString(97044))
                .Append(StringTable.GetString(1739469))
                .Append(StringTable.GetString(1739619) + stockFilter)
                .Append(StringTable.GetString(1739680)).Append(StringTable.GetString(1739785))
                .Append(StringTable.GetString(1739842) + productFilter)
                .Append(StringTable.GetString(1739901)).Append(StringTable.GetString(1740004)).Append(StringTable.GetString(1740107)).Append(StringTable.GetString(1740132))
                .Append(StringTable.GetString(1740316)).Append(StringTable.GetString(1740492)).Append(StringTable.GetString(1740754)).Append(StringTable.GetString(1740769))
                .Append(StringTable.GetString(1740989))
                .Append(StringTable.GetString(1741181) + Ptypeiscas + StringTable.GetString(1739416) + Ktypeiscas + StringTable.GetString(1741323))
                .Append(StringTable.GetString(1741366))
                .Append(StringTable.GetString(1741479) + stockFilter)
                .Append(StringTable.GetString(1741538)).Append(StringTable.GetString(1741577)).Append(StringTable.GetString(1739785))
                .Append(StringTable.GetString(1739842) + productFilter)
                .Append(StringTable.GetString(1741648)).Append(StringTable.GetString(1647746)).Append(StringTable.GetString(1741850)).Append(StringTable.GetString(1742080))
                .Append(StringTable.GetString(1742262))
                .Append(StringTable.GetString(1742416) + stockFilterA)
                .Append(StringTable.GetString(1742437) + Ktypeiscas + StringTable.GetString(1178186))
                .Append(StringTable.GetString(1742589) + Ptypeiscas + StringTable.GetString(1742636))
                .Append(StringTable.GetString(1742713) + stockFilter)
                .Append(StringTable.GetString(1742772)).Append(StringTable.GetString(1742883))
                .Append(StringTable.GetString(1739842) + productFilter)
                .Append(StringTable.GetString(1742944)).Append(StringTable.GetString(1743057))
                .Append(StringTable.GetString(1743285) + stockFilterB)
                .Append(StringTable.GetString(1743308) + Ktypeiscas + StringTable.GetString(1743419) + Ptypeiscas + StringTable.GetString(1178186))
                .Append(StringTable.GetString(1743468))
                .Append(StringTable.GetString(1743527) + stockFilter)
                .Append(StringTable.GetString(1743588)).Append(StringTable.GetString(1743701))
                .Append(StringTable.GetString(1743760) + productFilter)
                .Append(StringTable.GetString(1743817)).Append(StringTable.GetString(1743932)).Append(StringTable.GetString(1744007)).Append(StringTable.GetString(1744171))
                .Append(StringTable.GetString(1744250)).Append(StringTable.GetString(1744602)).Append(StringTable.GetString(1744705)).Append(StringTable.GetString(1745075))
                .Append(StringTable.GetString(1745207) + stockFilterC)
                .Append(StringTable.GetString(1745236) + Ktypeiscas + StringTable.GetString(1743419) + Ptypeiscas + StringTable.GetString(1178186))
                .Append(StringTable.GetString(1745349))
                .Append(StringTable.GetString(1745412) + stockFilter)
                .Append(StringTable.GetString(1745473))
                .Append(StringTable.GetString(1743760) + productFilter)
                .Append(StringTable.GetString(1745631)).Append(StringTable.GetString(1745742))
                .Append(StringTable.GetString(1745835) + j + StringTable.GetString(1745892))
                .Append(StringTable.GetString(1745963) + EscapeSql(PTypeID_) + StringTable.GetString(1627889) + EscapeSql(PTypeID_) + StringTable.GetString(1746000) + sortType);
            // The SQL runs through the object DbHelperSQL.getDataBase returns for DbName, and the
            // result of its QueryDataTable call is returned as is.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(myString.ToString(), all_dt);
        }
    }
}
