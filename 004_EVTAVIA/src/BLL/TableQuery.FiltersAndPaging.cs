using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DBUtility;

namespace BLL
{
    /// <summary>A select on a table of the business database with the filters that are given; empty ones are left out.</summary>
    internal sealed partial class TableQuery
    {
        private readonly StringBuilder where = new StringBuilder(" where 1=1");
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        /// <summary>Adds "and <paramref name="condition"/>" with @p = value, when the value is not empty.</summary>
        public TableQuery And(string condition, string name, object value)
        {
            return value == null || value as string == "" ? this : Must(condition, name, value);
        }

        /// <summary>Adds "and <paramref name="condition"/>" with @p = value (null: "").</summary>
        public TableQuery Must(string condition, string name, object value)
        {
            where.Append(" and ").Append(condition);
            parameters.Add(new SqlParameter(name, value ?? ""));
            return this;
        }

        /// <summary>Adds "and <paramref name="condition"/>", a condition without values.</summary>
        public TableQuery Also(string condition)
        {
            where.Append(" and ").Append(condition);
            return this;
        }

        /// <summary>Adds "and <paramref name="column"/> &gt;= begin and &lt; the day after end" for the dates given.</summary>
        public TableQuery Between(string column, string begin, string end)
        {
            DateTime day;
            And(column + ">=@Begin", "@Begin", begin);
            return And(column + "<@End", "@End", DateTime.TryParse(end, out day) ? day.Date.AddDays(1).ToString("yyyy-MM-dd") : end);
        }

        public DataTable Select(string dbName, string head, string tail)
        {
            return DbHelperSQL.FillTable(dbName, CommandType.Text, head + where + " " + tail, parameters, null);
        }

        /// <summary>The rows of page <paramref name="pageIndex"/> (from 1; none or unreadable: 1) of <paramref name="pageSize"/> rows.</summary>
        public static DataTable Page(DataTable dt, string pageIndex, int pageSize)
        {
            int page;
            if (!int.TryParse(pageIndex, out page) || page < 1) page = 1;
            DataTable result = dt.Clone();
            foreach (DataRow r in dt.Rows.Cast<DataRow>().Skip((page - 1) * pageSize).Take(pageSize)) result.ImportRow(r);
            return result;
        }
    }
}
