namespace DBUtility
{
    public partial class PubConstant
    {
        public static string Selectstr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>The empty table of the structure; its columns are not part of this source.</summary>
        public static System.Data.DataTable GetTableStruct() { throw new Support.HiddenLiteralException("The columns of PubConstant.GetTableStruct are not part of this source."); }
        public static readonly PubConstantAccess dbAccess = new PubConstantAccess();

        public class PubConstantAccess
        {
            public System.Data.DataTable GetListO(string conn, string sql, System.Data.DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        }

        /// <summary>A query condition on the field for the value; its form is not part of this source.</summary>
        public static string GetQueryContactString(string field, string value, string tail)
        {
            throw new Support.HiddenLiteralException("The condition that PubConstant.GetQueryContactString builds is not part of this source.");
        }
    }
}
