/*
 * Builds SQL text by joining fragments from StringTable with caller values passed through
 * EscapeSql. It runs that SQL with DbHelperSQL against the connection string that
 * DbConnectionFactory returns for DBName. Two methods run a single statement and return what
 * ExecuteSql reports. The other two first run queries. The row counts of those queries decide
 * whether further statements run, and set the counter value written into them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Text;
using Support;
namespace DBUtility.WEBEditionName
{
	public partial class ERPV3IISolrarel : BaseWEBEditionName
	{
        
        /// <summary>
        /// Compares operation with one StringTable entry to pick a template. Any other value,
        /// including null, takes the second template. Both templates insert sort, lodeid and num in
        /// the same order, and differ only in three fragments.
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid,string sort,string num, String operation, String DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if ((operation == StringTable.GetString(114915)))
            {
                strSql.Append(StringTable.GetString(114920)).Append(EscapeSql(sort)).Append(StringTable.GetString(115110)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(115137)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(115172)).Append(EscapeSql(num)).Append(StringTable.GetString(115193)).Append(EscapeSql(sort)).Append(StringTable.GetString(115276)).Append(EscapeSql(sort)).Append(StringTable.GetString(115422)).Append(EscapeSql(num)).Append(StringTable.GetString(115449)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(75));
            }
            else
            {
                strSql.Append(StringTable.GetString(115480)).Append(EscapeSql(sort)).Append(StringTable.GetString(115110)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(115137)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(115670)).Append(EscapeSql(num)).Append(StringTable.GetString(115193)).Append(EscapeSql(sort)).Append(StringTable.GetString(115695)).Append(EscapeSql(sort)).Append(StringTable.GetString(115422)).Append(EscapeSql(num)).Append(StringTable.GetString(115449)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(75));
            }
            return DbHelperSQL.ExecuteSql(DbConnectionFactory.ConnectionString(DBName), strSql.ToString());
        }
         /// <summary>
         /// Returns 0 when nothing is executed.
         /// </summary>
         public override int GetOneAreaSelectByLode( string strWhere,  string loginid, string BtypeLode, string DBName)
        {
            // The counter starts at 1.
            int totalCount = Convert.ToInt32(1);
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(StringTable.GetString(115841) + EscapeSql(BtypeLode) + StringTable.GetString(75));
            DataTable dataTable4 = DbHelperSQL.Query(DbConnectionFactory.ConnectionString(DBName), strSql1.ToString()).Tables[0];
            // A count of 15 or less leaves the counter at 1. For example, 20 rows set it to 20 and
            // 10 rows leave it at 1.
            if (Convert.ToInt32(dataTable4.Rows.Count) > 15)
            {
                totalCount = Convert.ToInt32(dataTable4.Rows.Count);
            }
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(StringTable.GetString(115944)).Append(EscapeSql(strWhere)).Append(StringTable.GetString(116047)).Append(EscapeSql(BtypeLode)).Append(StringTable.GetString(75));
            DataTable data = DbHelperSQL.Query(DbConnectionFactory.ConnectionString(DBName), strSql2.ToString()).Tables[0];
            int temp = 0;
            // The final statement runs only when this second query returns 15 or fewer rows.
            if (data.Rows.Count <= 15)
            {
                // After this step, 20 rows from the first query give 50 and 10 rows give 31.
                totalCount += 30;

                StringBuilder strSql = new StringBuilder();
                // DateTime.Now.ToString() uses the current culture's format, so the text written
                // depends on the server's settings. totalCount is an int and is appended as it is.
                strSql.Append(StringTable.GetString(116076) + EscapeSql(strWhere) + StringTable.GetString(13738) + EscapeSql(BtypeLode) + StringTable.GetString(13738) + EscapeSql(loginid) + StringTable.GetString(13738) + DateTime.Now.ToString() + StringTable.GetString(13738) + totalCount + StringTable.GetString(116246));
                temp = DbHelperSQL.ExecuteSql(DbConnectionFactory.ConnectionString(DBName), strSql.ToString());
            }
            return temp;
        }

        /// <summary>
        /// Calling ToString on a null strWhere throws NullReferenceException before any query runs.
        /// </summary>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string condition = "";
            // A trimmed value that matches this entry uses a fixed condition. Other non-empty
            // values are escaped and wrapped. Blank input leaves the condition empty.
            if (strWhere.ToString().Trim() == StringTable.GetString(28256))
            {
                condition = StringTable.GetString(116257);
            }
            else if (strWhere.ToString().Trim() != "")
            {
                condition = StringTable.GetString(116302) + EscapeSql(strWhere) + StringTable.GetString(116347);
            }
            strSql.Append(StringTable.GetString(116396)).Append(condition).Append(StringTable.GetString(575357)).Append(EscapeSql(BtypeLode)).Append(StringTable.GetString(97044));
            DataTable data = DbHelperSQL.Query(DbConnectionFactory.ConnectionString(DBName), strSql.ToString()).Tables[0];
            // This value is returned unchanged when the row-count check below fails.
            int result = IntConstants.GetIndex(46164);
            if (data.Rows.Count > IntConstants.GetIndex(46168))
            {
                // As in GetOneAreaSelectByLode, the row count of the same lookup replaces the
                // starting counter only when it passes a threshold.
                int totalCount = IntConstants.GetIndex(46172);
                StringBuilder strSql1 = new StringBuilder();
                strSql1.Append(StringTable.GetString(115841) + EscapeSql(BtypeLode) + StringTable.GetString(75));
                DataTable fieldTable = DbHelperSQL.Query(DbConnectionFactory.ConnectionString(DBName), strSql1.ToString()).Tables[0];
                if (fieldTable.Rows.Count > IntConstants.GetIndex(46180))
                {
                    totalCount = fieldTable.Rows.Count;
                }
                // Each row gets its own statement, with the counter raised by a fixed step before
                // use, so the rows receive increasing values. result keeps only the last
                // ExecuteSql value, not a sum.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    totalCount += IntConstants.GetIndex(46188);
                    string insertSql = StringTable.GetString(116729) + data.Rows[i][IntConstants.GetIndex(46204)].ToString() + StringTable.GetString(13738) + EscapeSql(BtypeLode) + StringTable.GetString(13738) + EscapeSql(loginid) + StringTable.GetString(13738) + DateTime.Now.ToString() + StringTable.GetString(13738) + totalCount + StringTable.GetString(116246);
                    result = DbHelperSQL.ExecuteSql(DbConnectionFactory.ConnectionString(DBName), insertSql);
                }
            }
            return result;
        }

        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // num is inserted twice and lodeid once, then the statement runs as a single call
            // whose ExecuteSql result is returned.
            strSql.Append(StringTable.GetString(116897)).Append(EscapeSql(num)).Append(StringTable.GetString(116992)).Append(EscapeSql(lodeid)).Append(StringTable.GetString(117117)).Append(EscapeSql(num)).Append(StringTable.GetString(75));
            return DbHelperSQL.ExecuteSql(DbConnectionFactory.ConnectionString(DBName), strSql.ToString());
        }
	}
}
