/*
 * Each method builds SQL text and runs it on the connection string that
 * DbHelperSQL.CreateMyHelpParam gives for DBName. Most of the text comes from StringTable
 * fragments with the caller's values joined in unchanged. Reads return the first result table, and
 * deletes return the affected-row count from DbHelperSQL.ExecuteSql. Only GetEmBaiCusPlanById
 * passes its value as a SqlParameter, through the private QueryTable helper. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Runs two queries for the same billid: the count from the first goes back through sort,
        /// and only the second query's table is returned.
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {

            StringBuilder sql = new StringBuilder()
            .Append("select em_baicus_plan.*,em_etype.name as filterdate2, ");
            // The CASE maps isfulfil 'Y' to one label and every other value, NULL included, to the
            // other label, in the column isfulfil1.
            sql.Append("case em_baicus_plan.isfulfil when 'Y' then '完成' else '未完成' end as isfulfil1,");
            sql.Append("baseword.cname as url3,customer.filterdate1,em_target.target ");
            sql.Append(" from em_baicus_plan left outer join em_etype ");
            sql.Append("on em_baicus_plan.etypeid=em_etype.etypeid ");
            sql.Append("left outer join customer on em_baicus_plan.customerid =customer.customerid ");
            sql.Append("left outer join em_target on em_baicus_plan.targetid = em_target.targetid ");
            sql.Append("left outer join baseword on em_baicus_plan.priority=baseword.id");
            // Because customer is left-joined, "clevel is null" also matches plans whose
            // customerid has no customer row at all, not only customers with an empty clevel.
            sql.Append(" where customer.clevel is null and ");
            sql.Append("em_baicus_plan.status=1 and em_baicus_plan.billid=@billid ");


            // A null billid is sent as DBNull.Value, and "billid = NULL" matches no row, so the
            // count comes out as zero.
            DataTable dt = QueryTable(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString(), new SqlParameter("@billid", (object)billid ?? DBNull.Value));
            // Only the row count of this first table is kept; the table itself is replaced by the
            // next query's result.
            sort = Convert.ToInt32(dt.Rows.Count);
            StringBuilder tempsql = new StringBuilder()
           .Append("select em_baicus_plan.*,em_etype.name as filterdate2, ");
            tempsql.Append("case em_baicus_plan.isfulfil when 'Y' then '完成' else '未完成' end as isfulfil1,");
            tempsql.Append("baseword.cname as url3 ,customer.filterdate1");
            tempsql.Append(" from em_baicus_plan left outer join em_etype ");
            tempsql.Append("on em_baicus_plan.etypeid=em_etype.etypeid ");
            tempsql.Append("left outer join customer on em_baicus_plan.customerid =customer.customerid left outer join baseword on em_baicus_plan.priority=baseword.id");
            // This is the complement of the first filter: customers that have a clevel. This query
            // does not join em_target, so the result has no target column.
            tempsql.Append(" where customer.clevel is not null and ");
            tempsql.Append("em_baicus_plan.status=1 and em_baicus_plan.billid=@billid ");

            dt = QueryTable(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, tempsql.ToString(), new SqlParameter("@billid", (object)billid ?? DBNull.Value));
            return dt;
        }

        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            // The lode and billid strings are placed between fixed fragments exactly as given,
            // with no quoting added here.
            StringBuilder sql = new StringBuilder()
            .Append(string.Concat(StringTable.GetString(971329), lode, StringTable.GetString(152011), billid, StringTable.GetString(97044)));

            // Only Tables[0] is read; any further result sets from the batch are ignored.
            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString()).Tables[0];
        }

        public override string GenerateId()
        {
            // The product starts at 1 so that the first factor sets its value.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                // Each of the 16 GUID bytes adds a factor from 1 to 256. In the default unchecked
                // context the long product wraps instead of throwing.
                i *= ((int)b + 1);
            }
            long time_stamp = DateTime.UtcNow.Ticks;
            // The product minus the current UTC ticks can be negative, which gives an id such as
            // "BE-" followed by digits.
            return string.Format("BE{0}", i - time_stamp);
        }

        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            StringBuilder sql = new StringBuilder()
            .Append(StringTable.GetString(971685) + lode + StringTable.GetString(972043));

            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString()).Tables[0];
        }

        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            // The filters are added in a fixed order: customer, type, begin date, end date. Each
            // one is skipped when null or empty, so with no filters the where text stays empty.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                where = StringTable.GetString(152602) + customerid + StringTable.GetString(3626);
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                where = where + StringTable.GetString(152645) + etypeid + StringTable.GetString(3626);
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                where = where + StringTable.GetString(152682) + begindate + StringTable.GetString(3626);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                where = where + StringTable.GetString(152719) + enddate + StringTable.GetString(3626);
            }
            // The head and tail fragments are always added, so the statement stays whole even when
            // where is empty.
            string sql = StringTable.GetString(972126) + where + StringTable.GetString(154138);

            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql).Tables[0];
        }

        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder sql = new StringBuilder()
            .Append(StringTable.GetString(154197));

            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString()).Tables[0];
        }

        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            // billid is placed twice in one batch, so both statements act on the same bill.
            StringBuilder sql = new StringBuilder()
            .Append(string.Concat(StringTable.GetString(155219), billid, StringTable.GetString(155316), billid, StringTable.GetString(75)));

            return DbHelperSQL.ExecuteSql(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString());
        }

        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder sql = new StringBuilder()
            .Append(StringTable.GetString(973432) + billid + StringTable.GetString(156209));

            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString()).Tables[0];
        }

        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder sql = new StringBuilder()
            .Append(StringTable.GetString(974222) + billid + StringTable.GetString(157180));

            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString()).Tables[0];
        }

        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sql = new StringBuilder()
            .Append(string.Concat(new string[] { StringTable.GetString(149174), billid, StringTable.GetString(149287), customerid, StringTable.GetString(149326), num, StringTable.GetString(3626) }));

            int result = DbHelperSQL.ExecuteSql(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString());
            // The follow-up check runs only when the first delete removed at least one row;
            // otherwise the count is returned with nothing else done.
            if (result > 0)
            {
                StringBuilder tempsql = new StringBuilder()
                .Append(string.Concat(StringTable.GetString(149347), billid, StringTable.GetString(149479), num, StringTable.GetString(149500)));
                tempsql.Append(StringTable.GetString(149505) + billid + StringTable.GetString(75));

                // The check query combines billid with num, then adds a second clause keyed by
                // billid alone.
                DataTable dt = DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, tempsql.ToString()).Tables[0];
                // The last statement, keyed by billid, runs only when the check finds no rows. Its
                // own affected count is discarded, so the method still returns the first delete's
                // count.
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder delsql = new StringBuilder()
                    .Append(StringTable.GetString(149620) + billid + StringTable.GetString(75));

                    DbHelperSQL.ExecuteSql(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, delsql.ToString());
                }
            }
            return result;
        }

        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            // The where argument is placed into the statement as raw SQL text, before billid.
            StringBuilder sql = new StringBuilder()
            .Append(string.Concat(StringTable.GetString(975108), where, StringTable.GetString(975440), billid, StringTable.GetString(466891)));

            return DbHelperSQL.Query(DbHelperSQL.CreateMyHelpParam(DBName).ConnectionString, sql.ToString()).Tables[0];
        }

        /// <summary>
        /// Runs one parameterized SELECT and returns its rows as a new DataTable. The connection
        /// and adapter are disposed when it returns, even if Fill throws.
        /// </summary>
        private static DataTable QueryTable(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                // The parameters must be added before Fill, since they bind when the command runs.
                adapter.SelectCommand.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed.
                adapter.Fill(table);
                return table;
            }
        }
    }
    
}
