/*
 * Builds a SQL query text around the values of PTypeID_ and KTypeID_, with their single quotes
 * doubled, and runs it on the connection resolved from DbName, returning the resulting DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum,string LoginID)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");

            // The five pieces are joined in index order, so the two escaped IDs land between the
            // fixed fragments; string.Concat treats a null element as empty, so a null ID adds
            // nothing.
            string[] SqlParams = new string[5];
            SqlParams[0] = "";
            SqlParams[1] = EscapeSqlLiteral(PTypeID_);
            SqlParams[2] = "";
            SqlParams[3] = EscapeSqlLiteral(KTypeID_);
            SqlParams[4] = "";
            strSql.Append(string.Concat(SqlParams));

            DataTable DtRecord = new DataTable();
            DataTable ret = BasePhoneInterface.ReturnDataTableBySql_CmdTimeOut_DbName(SqlTools.GetConnection(DbName), strSql.ToString(), DtRecord);
            return ret;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one T-SQL string literal, e.g. ab'c
        /// becomes ab''c; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
