/*
 * Builds one SQL query text from fragments held in StringTable, runs it against the database
 * chosen by DbName, and returns the resulting DataTable. The method first lets the inherited
 * getUserPower refresh the rights values, then escapes the id inputs with QuoteLiteral, picks a
 * sort column from SortID and turns the product and stock ids into filter strings. It then fills
 * seven permission expressions, either fixed or built around the escaped UserId, depending on
 * UserId, PNum and KNum. Finally it appends the fragments in a fixed order, splicing those values
 * in at set points, and hands the text to DbHelperSQL.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportProvider:BusinessBillReport
    {
        /// <summary>
        /// Overrides the BusinessBillReport member. SortID only chooses the trailing sort text,
        /// PTypeID_ and KTypeID_ become filters, j is spliced into the SQL twice as its integer
        /// text, and UserId decides which permission expressions are used and is also embedded in
        /// some of them.
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // Runs before anything reads PNum or KNum, because they are passed by ref and may be
            // replaced here. The branches from the UserId check onward depend on the values left
            // after this call. BNum, ANum, SNum and ENum are members outside this method.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Escaping happens before any comparison, so the checks against StringTable values
            // below see the escaped text. A null PTypeID_, KTypeID_ or UserId stays null and
            // throws at its first Trim or Equals call.
            PTypeID_ = QuoteLiteral(PTypeID_);
            KTypeID_ = QuoteLiteral(KTypeID_);
            UserId = QuoteLiteral(UserId);
            DataTable dtSource = new DataTable();
            StringBuilder sbSql = new StringBuilder();

            // Stays empty when SortID is null, so the last fragment of the query ends with nothing
            // after it.
            string sortColumn = "";

            if (SortID != null)
            {
                // The comparison is on the trimmed value, so surrounding spaces still match. Four
                // values each select their own column, and any other non-null value falls through
                // to the default at the final else.
                if (SortID.ToString().Trim().Equals(StringTable.GetString(12982)))
                {
                    sortColumn = StringTable.GetString(1256633);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(14008)))
                {
                    sortColumn = StringTable.GetString(1256718);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(14197)))
                {
                    sortColumn = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(889)))
                {
                    sortColumn = StringTable.GetString(1256894);
                }
                else
                {
                    sortColumn = StringTable.GetString(1284428);
                }
            }
            // Every path through the branches below assigns all seven expressions and both
            // filters, so these empty starting values never reach the SQL text.
            string stockTypeExpr = "";
            string employeeExpr = "";
            string accountTypeExpr = "";
            string secondEmployeeExpr = "";
            string statusExpr = "";
            string outStatusExpr = "";
            string warehouseExpr = "";
            string productTypeFilter = "";
            string stockTypeFilter = "";


            // When the trimmed product id equals the table value, the filter is the shared suffix
            // alone; otherwise the id is placed in front of that same suffix. For an id "a'b", the
            // filter starts with "a''b" followed by the suffix.
            if (PTypeID_.Trim().Equals(StringTable.GetString(28256)))
            {
                productTypeFilter = StringTable.GetString(1552352);
            }
            else
            {
                productTypeFilter = string.Concat(PTypeID_, StringTable.GetString(1552352));
            }

            // Same rule as the product filter, with the same suffix string, applied to the stock
            // id.
            if (KTypeID_.Trim().Equals(StringTable.GetString(28256)))
            {
                stockTypeFilter = StringTable.GetString(1552352);
            }
            else
            {
                stockTypeFilter = string.Concat(KTypeID_, StringTable.GetString(1552352));
            }



            // When the escaped UserId equals this table value, PNum and KNum are never consulted
            // and all seven expressions get fixed text without UserId. The employee, stock type,
            // account type and warehouse values here reappear in the later branches. The second
            // employee, status and out status values differ from the ones chosen when PNum or KNum
            // match.
            if (UserId.Equals(StringTable.GetString(38804)))
            {
                employeeExpr = StringTable.GetString(1284719);
                stockTypeExpr = StringTable.GetString(1731901);
                accountTypeExpr = StringTable.GetString(1731944);
                secondEmployeeExpr = StringTable.GetString(1731971);
                statusExpr = StringTable.GetString(1732000);
                outStatusExpr = StringTable.GetString(1732029);
                warehouseExpr = StringTable.GetString(1732062);
            }
            else
            {
                // PNum decides only the two employee expressions. If it does not match, both embed
                // the escaped UserId between fixed fragments.
                if (PNum.Equals(StringTable.GetString(12982)))
                {
                    employeeExpr = StringTable.GetString(1284719);
                    secondEmployeeExpr = StringTable.GetString(1732099);
                }
                else
                {

                    secondEmployeeExpr = string.Concat(StringTable.GetString(1732126), UserId, StringTable.GetString(150322));
                    employeeExpr = string.Concat(StringTable.GetString(1649505), UserId, StringTable.GetString(1649677));
                }

                // KNum is tested before PNum, so a matching KNum gives fixed warehouse, status,
                // stock type and account type expressions even when PNum matches too.
                if (KNum.Equals(StringTable.GetString(12982)))
                {
                    warehouseExpr = StringTable.GetString(1732062);
                    statusExpr = StringTable.GetString(1732274);
                    outStatusExpr = StringTable.GetString(1732305);
                    stockTypeExpr = StringTable.GetString(1731901);
                    accountTypeExpr = StringTable.GetString(1731944);
                }
                else if (PNum.Equals(StringTable.GetString(12982)))
                {
                    warehouseExpr = string.Concat(StringTable.GetString(1732336), UserId, StringTable.GetString(150322));
                    outStatusExpr = string.Concat(StringTable.GetString(1732482), UserId, StringTable.GetString(150322));
                    statusExpr = string.Concat(StringTable.GetString(1732630), UserId, StringTable.GetString(150322));
                    accountTypeExpr = string.Concat(StringTable.GetString(1732782), UserId, StringTable.GetString(1732928));
                    stockTypeExpr = string.Concat(StringTable.GetString(1732945), UserId, StringTable.GetString(150322));
                }
                else
                {
                    // With neither KNum nor PNum matching, the warehouse and stock type
                    // expressions each embed UserId twice, separated by a shared fragment. The
                    // account type expression is the same as in the PNum branch above.
                    string[] warehouseParts = new string[5];
                    warehouseParts[0] = StringTable.GetString(1733101);
                    warehouseParts[1] = UserId;
                    warehouseParts[2] = StringTable.GetString(1335565);
                    warehouseParts[3] = UserId;
                    warehouseParts[4] = StringTable.GetString(150322);
                    warehouseExpr = String.Concat(warehouseParts);
                    outStatusExpr = string.Concat(StringTable.GetString(1733333), UserId, StringTable.GetString(150322));
                    statusExpr = string.Concat(StringTable.GetString(1733591), UserId, StringTable.GetString(150322));
                    accountTypeExpr = string.Concat(StringTable.GetString(1732782), UserId, StringTable.GetString(1732928));
                    string[] stockTypeParts = new string[5];
                    stockTypeParts[0] = StringTable.GetString(1733843);
                    stockTypeParts[1] = UserId;
                    stockTypeParts[2] = StringTable.GetString(1335565);
                    stockTypeParts[3] = UserId;
                    stockTypeParts[4] = StringTable.GetString(150322);
                    stockTypeExpr = String.Concat(stockTypeParts);
                }
            }



            // Fragments go in strictly in this order, because together they form one SQL text.
            // Changing the order or dropping a line changes the query itself, not just its layout.
            sbSql.Append(StringTable.GetString(1734087));
            sbSql.Append(StringTable.GetString(1734293));
            sbSql.Append(StringTable.GetString(1734605));
            sbSql.Append(StringTable.GetString(1734658));
            sbSql.Append(StringTable.GetString(1734934));
            sbSql.Append(StringTable.GetString(1735130));
            sbSql.Append(StringTable.GetString(1735412));
            sbSql.Append(StringTable.GetString(1735674));
            sbSql.Append(StringTable.GetString(1735866));
            sbSql.Append(StringTable.GetString(1736122));
            sbSql.Append(StringTable.GetString(1736394));
            // employeeExpr is used only at this point of the query.
            sbSql.Append(string.Concat(StringTable.GetString(1305880), employeeExpr));
            sbSql.Append(StringTable.GetString(1736425));
            sbSql.Append(StringTable.GetString(1736452));
            // j goes into the text as its decimal digits, without quotes. It is inserted here and
            // again near the end.
            sbSql.Append(string.Concat(StringTable.GetString(1736778), j, StringTable.GetString(1736825)));
            sbSql.Append(StringTable.GetString(1737003));
            sbSql.Append(StringTable.GetString(1737249));
            sbSql.Append(StringTable.GetString(1737505));
            sbSql.Append(string.Concat(StringTable.GetString(1291631), stockTypeExpr));
            // This filter block recurs in several sections of the query, each pairing the product
            // and stock filters with accountTypeExpr and secondEmployeeExpr. Changing how a filter
            // is built affects every section.
            sbSql.Append(string.Concat(StringTable.GetString(1652007), productTypeFilter, StringTable.GetString(1737715), stockTypeFilter, StringTable.GetString(97044)));
            sbSql.Append(string.Concat(StringTable.GetString(1737766), accountTypeExpr, StringTable.GetString(45231)));
            sbSql.Append(StringTable.GetString(1737875));
            sbSql.Append(StringTable.GetString(1737912));
            sbSql.Append(string.Concat(StringTable.GetString(1737985), secondEmployeeExpr));
            sbSql.Append(StringTable.GetString(1738094));
            sbSql.Append(StringTable.GetString(1738215));
            sbSql.Append(StringTable.GetString(1738276));
            sbSql.Append(StringTable.GetString(1738448));
            sbSql.Append(StringTable.GetString(1738618));
            sbSql.Append(StringTable.GetString(1738858));
            sbSql.Append(StringTable.GetString(1739080));
            sbSql.Append(string.Concat(StringTable.GetString(1739276), productTypeFilter, StringTable.GetString(1739416), stockTypeFilter, StringTable.GetString(97044)));
            sbSql.Append(StringTable.GetString(1739469));
            sbSql.Append(string.Concat(StringTable.GetString(1739619), accountTypeExpr));
            sbSql.Append(StringTable.GetString(1739680));
            sbSql.Append(StringTable.GetString(1739785));
            sbSql.Append(string.Concat(StringTable.GetString(1739842), secondEmployeeExpr));
            sbSql.Append(StringTable.GetString(1739901));
            sbSql.Append(StringTable.GetString(1740004));
            sbSql.Append(StringTable.GetString(1740107));
            sbSql.Append(StringTable.GetString(1740132));
            sbSql.Append(StringTable.GetString(1740316));
            sbSql.Append(StringTable.GetString(1740492));
            sbSql.Append(StringTable.GetString(1740754));
            sbSql.Append(StringTable.GetString(1740769));
            sbSql.Append(StringTable.GetString(1740989));
            sbSql.Append(string.Concat(StringTable.GetString(1741181), productTypeFilter, StringTable.GetString(1739416), stockTypeFilter, StringTable.GetString(1741323)));
            sbSql.Append(StringTable.GetString(1741366));
            sbSql.Append(string.Concat(StringTable.GetString(1741479), accountTypeExpr));
            sbSql.Append(StringTable.GetString(1741538));
            sbSql.Append(StringTable.GetString(1741577));
            sbSql.Append(StringTable.GetString(1739785));
            sbSql.Append(string.Concat(StringTable.GetString(1739842), secondEmployeeExpr));
            sbSql.Append(StringTable.GetString(1741648));
            sbSql.Append(StringTable.GetString(1647746));
            sbSql.Append(StringTable.GetString(1741850));
            sbSql.Append(StringTable.GetString(1742080));
            sbSql.Append(StringTable.GetString(1742262));
            // statusExpr, outStatusExpr and warehouseExpr are each used in a single section,
            // following this one and the two after it.
            sbSql.Append(string.Concat(StringTable.GetString(1742416), statusExpr));
            sbSql.Append(string.Concat(StringTable.GetString(1742437), stockTypeFilter, StringTable.GetString(1178186)));
            sbSql.Append(string.Concat(StringTable.GetString(1742589), productTypeFilter, StringTable.GetString(1742636)));
            sbSql.Append(string.Concat(StringTable.GetString(1742713), accountTypeExpr));
            sbSql.Append(StringTable.GetString(1742772));
            sbSql.Append(StringTable.GetString(1742883));
            sbSql.Append(string.Concat(StringTable.GetString(1739842), secondEmployeeExpr));
            sbSql.Append(StringTable.GetString(1742944));
            sbSql.Append(StringTable.GetString(1743057));
            sbSql.Append(string.Concat(StringTable.GetString(1743285), outStatusExpr));
            sbSql.Append(string.Concat(StringTable.GetString(1743308), stockTypeFilter, StringTable.GetString(1743419), productTypeFilter, StringTable.GetString(1178186)));
            sbSql.Append(StringTable.GetString(1743468));
            sbSql.Append(string.Concat(StringTable.GetString(1743527), accountTypeExpr));
            sbSql.Append(StringTable.GetString(1743588));
            sbSql.Append(StringTable.GetString(1743701));
            sbSql.Append(string.Concat(StringTable.GetString(1743760), secondEmployeeExpr));
            sbSql.Append(StringTable.GetString(1743817));
            sbSql.Append(StringTable.GetString(1743932));
            sbSql.Append(StringTable.GetString(1744007));
            sbSql.Append(StringTable.GetString(1744171));
            sbSql.Append(StringTable.GetString(1744250));
            sbSql.Append(StringTable.GetString(1744602));
            sbSql.Append(StringTable.GetString(1744705));
            sbSql.Append(StringTable.GetString(1745075));
            // The warehouse section, the only place warehouseExpr is spliced in.
            sbSql.Append(string.Concat(StringTable.GetString(1745207), warehouseExpr));
            sbSql.Append(string.Concat(StringTable.GetString(1745236), stockTypeFilter, StringTable.GetString(1743419), productTypeFilter, StringTable.GetString(1178186)));
            sbSql.Append(StringTable.GetString(1745349));
            sbSql.Append(string.Concat(StringTable.GetString(1745412), accountTypeExpr));
            sbSql.Append(StringTable.GetString(1745473));
            sbSql.Append(string.Concat(StringTable.GetString(1743760), secondEmployeeExpr));
            sbSql.Append(StringTable.GetString(1745631));
            sbSql.Append(StringTable.GetString(1745742));
            // Second insertion of j, matching the one in the opening part of the query.
            sbSql.Append(string.Concat(StringTable.GetString(1745835), j, StringTable.GetString(1745892)));
            // The escaped PTypeID_ appears twice here, and sortColumn is the last text of the
            // query. This is why an empty sortColumn leaves the query ending with this fragment.
            sbSql.Append(string.Concat(StringTable.GetString(1745963), PTypeID_, StringTable.GetString(1627889), PTypeID_, StringTable.GetString(1746000), sortColumn));


            // The empty dtSource is passed along with the SQL text, and whatever QueryDataTable
            // returns becomes the method's result.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSql.ToString(), dtSource);
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal. For
        /// example, "a'b" becomes "a''b", and null is returned unchanged.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
