using System.Collections.Generic;
using System.Data;

namespace DBUtility
{
    public partial class SQLiteHelper
    {
        /// <summary>
        /// A null dictionary binds no parameters, because ToParameters returns an empty array.
        /// </summary>
        public static DataTable GetDataTable(string conn, string sql, IDictionary<string, object> parameters) { return FillTable(conn, sql, ToParameters(parameters)); }
    }
}
