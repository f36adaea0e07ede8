/*
 * Reads and updates call-plan customer data in the CM_Customer, CM_CustomerPlanDT and
 * CM_CustomerPlanMT tables of the database named by DBName. Each method builds SQL text, runs it
 * on a fresh DbHelperSQL and returns the affected-row count or the first result table. The methods
 * share no state, so they can be called in any order. DelCallPlanningCustomer and GetCusByLode run
 * follow-up statements depending on what their first statement returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
       /// <summary>
       /// Returns the delete's affected-row count; when that is 0, nothing else runs and 0 is
       /// returned.
       /// </summary>
       public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
       {
             StringBuilder strSql = new StringBuilder();
             strSql.Append(@"Delete  CM_CustomerPlanDT where BillID in ('" + billid + DataAccessHelpers.ResourceStrings.GetString(149287) + customerid + "' and  IsCheck='" + num + DataAccessHelpers.ResourceStrings.GetString(3626));
             int a = new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());

           if (a > 0)
           {
               StringBuilder strSql2 = new StringBuilder();
               strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(149347) + billid + DataAccessHelpers.ResourceStrings.GetString(149479) + num + DataAccessHelpers.ResourceStrings.GetString(149500));
               strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(149505) + billid + DataAccessHelpers.ResourceStrings.GetString(75));
               // The third statement runs only when the check query returns no rows, and its count
               // then replaces the delete's count as the result.
               if (new DbHelperSQL(DBName).Query(strSql2.ToString()).Tables[0].Rows.Count <= 0)
               {
                   StringBuilder strSql3 = new StringBuilder();
                   strSql3.Append(DataAccessHelpers.ResourceStrings.GetString(149620) + billid + DataAccessHelpers.ResourceStrings.GetString(75));
                   a = new DbHelperSQL(DBName).ExecuteSql(strSql3.ToString());
               }
           }
           return a;
        }

        /// <summary>
        /// Swaps two customers' positions within one bill; both updates go to the server as one
        /// batch. For example, with sort=3, "sort" sets customerid to 2 and newcustomerid to 3,
        /// while "sort2" sets customerid to 4 and newcustomerid to 3. Any other operation leaves
        /// the builder empty, so an empty string is executed.
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
       {
           StringBuilder strSql = new StringBuilder();
           if (operation == "sort")
           {
               strSql.Append(@"update CM_CustomerPlanDT set Sort=" + (sort - 1) + " where customerid ='" + EscapeSql(customerid) + "' and Billid='" + EscapeSql(billid) + "'");
               strSql.Append(@" update CM_CustomerPlanDT set Sort=" + (sort) + " where customerid ='" + EscapeSql(newcustomerid) + "' and Billid='" + EscapeSql(billid) + "'");

           }
           else if (operation == "sort2")
           {
               strSql.Append(@" update CM_CustomerPlanDT set Sort=" + (sort + 1) + " where customerid ='" + EscapeSql(customerid) + "' and Billid='" + EscapeSql(billid) + "'");
               strSql.Append(@" update CM_CustomerPlanDT set Sort=" + (sort) + " where customerid ='" + EscapeSql(newcustomerid) + "' and Billid='" + EscapeSql(billid) + "'");
           }

           return new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
       }

        /// <summary>
        /// strWhere is appended verbatim, so it must carry its own WHERE keyword or be empty. If
        /// the first returned row has an empty FaxNumber, Sort is renumbered before CustomerID and
        /// Abbrname are returned.
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select * from CM_Customer " + strWhere + "");
            DataTable _dtCustomer = new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
            
            if (_dtCustomer.Rows.Count > 0)
            {
                StringBuilder strSqlSort = new StringBuilder();
                // Only the first row's FaxNumber decides whether every row is renumbered.
                if (string.IsNullOrEmpty(_dtCustomer.Rows[0]["FaxNumber"].ToString()))
                {
                    int i = 0;
                    int j = 0;
                    while (j < _dtCustomer.Rows.Count)
                    {
                        i = i + 1;
                        // Numbers follow the order the select returned the rows; three rows get
                        // Sort 1, 2 and 3, all sent in a single batch.
                        strSqlSort.Append("Update CM_Customer Set Sort=" + i + "  Where CustomerID='" + _dtCustomer.Rows[j][DataAccessHelpers.ResourceStrings.GetString(145433)].ToString() + DataAccessHelpers.ResourceStrings.GetString(150322) + strWhere + " ");
                        j = j + 1;
                    }
                    int k = new DbHelperSQL(DBName).ExecuteSql(strSqlSort.ToString());
                }
            }
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(@"select CustomerID,Abbrname from CM_Customer " + strWhere + "");
            return new DbHelperSQL(DBName).Query(strSql1.ToString()).Tables[0];

        }

        /// <summary>
        /// Executes the caller's SQL exactly as given and returns its affected-row count.
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return new DbHelperSQL(DBName).ExecuteSql(sql);
        }

        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // date is compared with the server's current date in style 112 (yyyymmdd), not with
            // any column, so it matches only when it is today's date in that form.
            strSql.Append(@"select ETypeID from CM_CustomerPlanMT where ETypeID='" + EscapeSql(etypeid) + "' and  CONVERT(nvarchar(50),GETDATE(),112)='" + EscapeSql(date) + "'");
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Runs two queries with the same trailing text; the first only supplies the row count
        /// written to sort, and the second query's table is returned.
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(145187) + billid + DataAccessHelpers.ResourceStrings.GetString(151473));

            DataTable _datatableEmBai = new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
            sort = _datatableEmBai.Rows.Count;//通过获取拜访数量来判断排序从哪开始

            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(DataAccessHelpers.ResourceStrings.GetString(151510) + billid + DataAccessHelpers.ResourceStrings.GetString(151473));
            _datatableEmBai = new DbHelperSQL(DBName).Query(strSql1.ToString()).Tables[0];
            return _datatableEmBai;
        }

        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Grouping by CustomerID yields one row per distinct customer, each with only an empty
            // note column, so the row count is what matters.
            strSql.Append(@"select '' note from CM_CustomerPlanDT where State='" + EscapeSql(lode) + "'  and BillID='" + EscapeSql(billid) + "' group by CustomerID");
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Multiplies (byte + 1) over the GUID's 16 bytes, so each factor lies between 1 and 256.
        /// The long product wraps on overflow unless the build checks arithmetic. Subtracting the
        /// current ticks can make the formatted value negative.
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= (b + 1);
            }
            return string.Format(DataAccessHelpers.ResourceStrings.GetString(152197), (i - DateTime.Now.Ticks));
        }
        public override DataTable GetLodeCusList(string lode, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // Selects customers that have no CM_CustomerPlanDT row for the given LoginID.
            strSql.Append(@"select CustomerID, Abbrname from CM_Customer a where not exists (select 1 from CM_CustomerPlanDT where CustomerID = a.CustomerID and LoginID = '" + lode + DataAccessHelpers.ResourceStrings.GetString(3626));
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }
    }
}
