/*
 * Builds one SQL text for a sales total report over a date range and runs it against the account
 * set that DbName selects. Fixed fragments are read from StringTable and appended in a set order.
 * The escaped begin and end dates are spliced into several of those fragments. The finished text,
 * the account set and an empty DataTable are then handed to InstanceHolder099.Build, whose result
 * is returned as is.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Maticsoft.DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 销售总量统计
        /// </summary>
        /// <param name="DbName">账套Id</param>
        /// <param name="stypeid">账套类型</param>
        /// <returns></returns>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            // Starts empty and is only passed into Build on the last line; this method never fills
            // it itself.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Both dates are escaped once here and reused in every fragment below. They are
            // concatenated straight into the SQL text rather than passed as parameters, so this
            // must run before any Append that uses them.
            string beginDate = EscapeSqlValue(BeginDate);
            string endDate = EscapeSqlValue(EndDate);
            // The fragments form one statement only in this exact order, so moving, dropping or
            // adding an Append changes the SQL that runs.
            strSql.Append(StringTable.GetString(1429305));
            strSql.Append(StringTable.GetString(1429487));
            strSql.Append(StringTable.GetString(1429631));
            strSql.Append(StringTable.GetString(1429801));
            strSql.Append(StringTable.GetString(1429943));
            strSql.Append(StringTable.GetString(1430115));
            strSql.Append(StringTable.GetString(1430305));
            strSql.Append(StringTable.GetString(1430593));
            strSql.Append(StringTable.GetString(1430723));
            strSql.Append(StringTable.GetString(1430913));
            strSql.Append(StringTable.GetString(1431209));
            strSql.Append(StringTable.GetString(1431334));
            strSql.Append(StringTable.GetString(1421814) + beginDate + StringTable.GetString(1416180) + endDate + StringTable.GetString(1431415));
            strSql.Append(StringTable.GetString(1431474));
            strSql.Append(StringTable.GetString(1431507));
            // The same beginDate and endDate pair is spliced between a leading and a trailing
            // fragment here and again on each later line that takes them.
            strSql.Append(StringTable.GetString(1431606) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(151464));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(StringTable.GetString(1431871) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(4546));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(StringTable.GetString(1432105) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(151464));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(StringTable.GetString(1432343) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(151464));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(StringTable.GetString(1432575) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(4546));
            strSql.Append(StringTable.GetString(1432809));
            strSql.Append(StringTable.GetString(1432840));
            strSql.Append(StringTable.GetString(1432919) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(4546));
            strSql.Append(StringTable.GetString(1433153));
            strSql.Append(StringTable.GetString(1433182) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(4546));
            strSql.Append(StringTable.GetString(1433153));
            strSql.Append(StringTable.GetString(1433418) + beginDate + StringTable.GetString(1232531) + endDate + StringTable.GetString(4546));
            strSql.Append(StringTable.GetString(1433650));

            // DbName picks which account set the query runs against.
            BaseAccountSet set = DbHelperSQL.getDataBase(DbName);
            return InstanceHolder099.Build(set, strSql.ToString(), dt);
        }
    }
}
