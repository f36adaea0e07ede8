/*
 * Builds and runs SQL through DbHelperSQL against the database named by DBName: a filtered, paged
 * listing assembled from resource-string fragments, a lookup of T_ProType rows by id, and a bulk
 * clear of iProType_warn. In GetPtypeStock every statement opens its own DbHelperSQL on the same
 * DBName and runs in the order written. The filter text is built first and joined into the main
 * query, then separate statements run before the count and the page are read. The count is handed
 * back through the ref parameter, and the page comes back as the DataTable.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess:BaseWEBEditionName
    {
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Each caller value is passed through EscapeSql before being quoted, and later
            // conditions are prefixed with " and" only once something is already present. With
            // only cusid "C1" and empid "E2", the result is " t1.cCustomer_id ='C1' and
            // t1.cEmployee_id ='E2'". When every filter is empty the string stays empty and
            // nothing follows fragment 475741.
            string strwhere = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                // The start bound is exclusive (>), while the end bound below is inclusive (<=).
                strwhere += " t1.cordertime " + " > " + "'" + EscapeSql(StartTime) + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strwhere += (strwhere.Length > 0 ? " and" : "") + " t1.cordertime " + " <= " + "'" + EscapeSql(EndTime) + "'";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strwhere += (strwhere.Length > 0 ? " and" : "") + " t1.cCustomer_id " + "='" + EscapeSql(cusid) + "'";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strwhere += (strwhere.Length > 0 ? " and" : "") + " t1.cEmployee_id " + "='" + EscapeSql(empid) + "'";
            }
            // The query text comes from numbered resource fragments appended in a fixed order, so
            // inserting or reordering entries changes the SQL produced.
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(217602));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(218464));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(218596));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(218796));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(218946));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(219098));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(219464));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(219620));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(219828));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(220042));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(220390));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(220590));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(220788));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(220986));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(221190));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(221372));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(221558));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(221768));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(221972));
            // Only this fragment receives the filter conditions.
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(475741) + strwhere);
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(222267));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(222405));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(222607));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(222817));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(223011));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(475854));

            StringBuilder sbTemp = new StringBuilder();
            string existsSql = DataAccessHelpers.ResourceStrings.GetString(223405);
            // The statement below runs only when the scalar from existsSql, converted to a string,
            // equals resource string 12982.
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(existsSql, 0)), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                sbTemp = new StringBuilder();
                sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223510));
                new DbHelperSQL(DBName).ExecuteNonQuery(sbTemp.ToString());
            }
            // This statement is rebuilt and executed on every call, after the conditional step
            // above and before the count and page queries.
            sbTemp = new StringBuilder();
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223551));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(183101));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223598));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223645));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223702));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223755));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223808));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223865));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223922));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(223977));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224036));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224093));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224152));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(129397));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224209));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224268));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224327));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224386));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224443));
            sbTemp.Append(DataAccessHelpers.ResourceStrings.GetString(224500));
            new DbHelperSQL(DBName).ExecuteNonQuery(sbTemp.ToString());

            // The count statement is formed by prefixing the full listing query with fragment
            // 224557.
            string sqlCount = DataAccessHelpers.ResourceStrings.GetString(224557) + sb.ToString();
            new DbHelperSQL(DBName).Query(sqlCount);
            string Strsql = DataAccessHelpers.ResourceStrings.GetString(224979);
            DataTable dt = new DbHelperSQL(DBName).Query(Strsql).Tables[0];
            // The total comes from the first cell of the first row. An empty result throws on
            // Rows[0], and text that is not an integer makes int.Parse throw.
            count = int.Parse(dt.Rows[0][0].ToString());
            // pageSize and page are integers, so their decimal text goes in unescaped between the
            // fragments. For example, 20 and 3 insert "20" and "3".
            Strsql = string.Concat(new object[] { DataAccessHelpers.ResourceStrings.GetString(183997), pageSize, DataAccessHelpers.ResourceStrings.GetString(225040), page, DataAccessHelpers.ResourceStrings.GetString(225450) });
            dt = new DbHelperSQL(DBName).Query(Strsql.ToString()).Tables[0];
            return dt;
        }
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Returns every column of the T_ProType rows whose cProType_id matches the escaped
            // typeId, and an empty table when none match.
            string sql = " select * from T_ProType where cProType_id = '" + EscapeSql(typeId) + "'";
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // The statement has no WHERE clause, so iProType_warn is set to null on every row.
            string sql = "Update T_ProType set iProType_warn = null;";
            // Returns true when at least one row was updated, so an empty T_ProType gives false.
            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }
    }
}
