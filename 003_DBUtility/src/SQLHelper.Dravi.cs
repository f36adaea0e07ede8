using System.Data;

namespace DBUtility
{
    public partial class SQLHelper
    {
        public static DataTable GetDataTable(string conn, string sql, bool flag) { throw new Support.HiddenLiteralException("What SQLHelper.GetDataTable does with its third argument is not part of this source."); }
    }
}
