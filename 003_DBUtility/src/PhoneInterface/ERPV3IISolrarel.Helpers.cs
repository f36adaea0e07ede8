using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of ERPV3IISolrarel call on the class by these names.
    public partial class ERPV3IISolrarel
    {
        protected PhoneSqlRunner DBHelerInstance(string dbName) { return new PhoneSqlRunner(dbName); }
        protected static PhoneSqlRunner GetDalService(string dbName) { return new PhoneSqlRunner(dbName); }
        protected string GetDBIP(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        protected static string SelectDate(ref DateTime time, string format) { return time.ToString(format); }

        protected static DataTable RunProcedure(DbHelperSQL db, string procName, SqlParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(db, procName, parameters, table); }
        /// <summary>Runs the procedure; true when it ran.</summary>
        protected bool RunProcedure(string conn, string procName, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, procName, parameters); return true; }

        /// <summary>The user's date-range rights as a condition on the field; the query behind it is not part of this source.</summary>
        protected static string GetANDDate(string field, string userId, string kind) { throw new Support.HiddenLiteralException("The condition that GetANDDate builds is not part of this source."); }
        /// <summary>Adds an age-band condition; its SQL is not part of this source.</summary>
        protected void AddWhereList(System.Text.StringBuilder sql, string table, string maxDate, string currDate, string bCount, string monthCount, string cjCount, string band, string index) { throw new Support.HiddenLiteralException("The SQL that AddWhereList adds is not part of this source."); }
        /// <summary>Sale rows of one kind; the query behind it is not part of this source.</summary>
        protected DataTable GetSaleinfo(string dbName, string stypeId, string cmode, string operatorId, string column) { throw new Support.HiddenLiteralException("The query behind GetSaleinfo is not part of this source."); }
        /// <summary>Goods detail rows of one kind; the query behind it is not part of this source.</summary>
        protected DataTable WaresMxInfo(string dbName, string stypeId, string cmode, string operatorId, string kind) { throw new Support.HiddenLiteralException("The query behind WaresMxInfo is not part of this source."); }

        protected static class Table
        {
            /// <summary>The table with the report's added columns; which they are is not part of this source.</summary>
            public static DataTable AddColumns(DataTable table) { throw new Support.HiddenLiteralException("The columns that Table.AddColumns adds are not part of this source."); }
        }
    }
}
