/*
 * Builds SQL text by joining fragments fetched from StringTable by numeric id with caller input
 * passed through EscapeSqlText, and runs it through SqlHelper. Each method resolves its own
 * connection string from DBName on every call, so the methods share no state and need no
 * particular call order. Queries return the first table of the result set, and commands return the
 * integer that SqlHelper.NewExecuteSql yields.
 */
using Support;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // nub is escaped before being formatted into the fragment, so a quote inside it cannot
            // end the string literal early.
            string sql = string.Format(StringTable.GetString(103497), EscapeSqlText(nub));
            return SqlHelper.NewExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
        }

        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = "";
            string strWhere1 = "";
            string strWhere2 = "";
            // The first branch ignores strWhere1 and strWhere2, so only strWhere filters by
            // btypeid there. An empty btypeid is first replaced by a string-table default.
            if (ifs == StringTable.GetString(12982))
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    btypeid = StringTable.GetString(38804);
                }
                strWhere = string.Format(StringTable.GetString(103610), btypeid, StringTable.GetString(103643));
            }
            else if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = string.Format(StringTable.GetString(103706), EscapeSqlText(btypeid), StringTable.GetString(103737));
                strWhere1 = string.Format(StringTable.GetString(103776), EscapeSqlText(btypeid), StringTable.GetString(3626));
                strWhere2 = string.Format(StringTable.GetString(103805), EscapeSqlText(btypeid), StringTable.GetString(3626));
            }
            string brandFilter = "";
            // brandFilter stays empty when btypeid equals that string-table value, including when
            // that value is the default assigned just above. Any other btypeid is escaped and
            // spliced into several fragments below.
            if (btypeid == StringTable.GetString(28256))
            {
                brandFilter = "";
            }
            else
            {
                brandFilter = EscapeSqlText(btypeid);
            }
            // Each date bound is added to both strWhere1 and strWhere2 only when it is non-empty,
            // so either bound can be left open.
            if (!string.IsNullOrEmpty(starttime))
            {
                strWhere1 += StringTable.GetString(103838) + EscapeSqlText(starttime) + StringTable.GetString(3626);
                strWhere2 += StringTable.GetString(572095) + EscapeSqlText(starttime) + StringTable.GetString(3626);
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                strWhere1 += StringTable.GetString(103966) + EscapeSqlText(endtime) + StringTable.GetString(3626);
                // The end bound for strWhere2 is closed with a different fragment than the others.
                strWhere2 += StringTable.GetString(572164) + EscapeSqlText(endtime) + StringTable.GetString(4546);
            }
            // chk1 and chk2 each pick one of two fragments, giving four possible endings for the
            // query. S_Q is appended last, after every filter.
            string S_Q = string.Empty;
            if (chk1 == StringTable.GetString(104094))
            {
                S_Q += StringTable.GetString(104097);
            }
            else
            {
                S_Q += StringTable.GetString(104134);
            }

            if (chk2 == StringTable.GetString(104175))
            {
                S_Q += StringTable.GetString(104178);
            }
            else
            {
                S_Q += StringTable.GetString(104217);
            }
            // The order of the appends is the order of the SQL text, so strWhere, strWhere1,
            // strWhere2 and brandFilter must stay at these positions.
            sb.Append(StringTable.GetString(104260));
            sb.Append(StringTable.GetString(104698));
            sb.Append(StringTable.GetString(104962));
            sb.Append(StringTable.GetString(434051));
            sb.Append(string.Format(StringTable.GetString(105329), strWhere, StringTable.GetString(105511)));
            sb.Append(StringTable.GetString(105526));
            sb.Append(StringTable.GetString(105676));
            sb.Append(string.Format(StringTable.GetString(105697), brandFilter, StringTable.GetString(105833)));
            sb.Append(StringTable.GetString(105910));
            sb.Append(StringTable.GetString(3600) + strWhere1);
            sb.Append(string.Format(StringTable.GetString(105995), brandFilter, StringTable.GetString(106072)));
            sb.Append(StringTable.GetString(106087));
            sb.Append(string.Format(StringTable.GetString(106154), brandFilter, StringTable.GetString(106251)));
            sb.Append(StringTable.GetString(106308));
            sb.Append(string.Format(StringTable.GetString(106315), brandFilter, StringTable.GetString(106388)));
            sb.Append(StringTable.GetString(106586) + strWhere2);
            sb.Append(StringTable.GetString(106627) + brandFilter + StringTable.GetString(106708) + brandFilter + StringTable.GetString(106827) + S_Q);
            return SqlHelper.OpenTable(SqlHelper.ConnectionStringLocalTransaction(DBName), sb.ToString()).Tables[0];
        }

        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strbuilder = new StringBuilder();
            // date is written into two places of the statement. The current local time, formatted
            // with a string-table pattern, is also embedded as a literal.
            strbuilder.Append(StringTable.GetString(106870) + EscapeSqlText(billid) + StringTable.GetString(107232) + EscapeSqlText(etypeid)
                + StringTable.GetString(13738) + EscapeSqlText(name) + StringTable.GetString(13738) + EscapeSqlText(date)
                + StringTable.GetString(13738) + EscapeSqlText(date) + StringTable.GetString(107245)
                + DateTime.Now.ToString(StringTable.GetString(21734)) + StringTable.GetString(107314));
            return SqlHelper.NewExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), strbuilder.ToString());
        }

        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strbuilder = new StringBuilder();
            // billid selects the row to change, while etypeid, name and date supply the new
            // values, with date written twice.
            strbuilder.Append(StringTable.GetString(107323) + EscapeSqlText(etypeid) + StringTable.GetString(107408) + EscapeSqlText(name)
                + StringTable.GetString(107435) + EscapeSqlText(date) + StringTable.GetString(107460) + EscapeSqlText(date)
                + StringTable.GetString(107483) + EscapeSqlText(billid) + StringTable.GetString(22679));
            return SqlHelper.NewExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), strbuilder.ToString());
        }
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strbuilder = new StringBuilder();
            // Only rows that match both billid and customerid are returned.
            strbuilder.Append(StringTable.GetString(107516) + EscapeSqlText(billid) + StringTable.GetString(107627) + EscapeSqlText(customerid) + StringTable.GetString(75));
            return SqlHelper.OpenTable(SqlHelper.ConnectionStringLocalTransaction(DBName), strbuilder.ToString()).Tables[0];
        }

        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string sqlStr = StringTable.GetString(107664);
            // count receives the total from a separate scalar query before the page is read. It is
            // assigned even if the page query that follows throws.
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction(DBName), sqlStr));
            StringBuilder strSql = new StringBuilder();
            // page acts as a zero-based row offset, not a page number. For example, page 20 with
            // pagesize 10 gives bounds 21 and 30.
            strSql.Append(string.Format(StringTable.GetString(107882), page + 1, page + pagesize));
            return SqlHelper.OpenTable(SqlHelper.ConnectionStringLocalTransaction(DBName), strSql.ToString()).Tables[0];
        }

        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            // The result is the number of rows matching lodeName and etypeid, so 0 means no match.
            string str = StringTable.GetString(108440) + EscapeSqlText(lodeName) + StringTable.GetString(108541) + EscapeSqlText(etypeid) + StringTable.GetString(3626);
            return SqlHelper.OpenTable(SqlHelper.ConnectionStringLocalTransaction(DBName), str).Tables[0].Rows.Count;
        }
    }
}
