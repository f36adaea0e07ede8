using System.Data;

namespace DBUtility
{
    public partial class SqlHelper
    {
        /// <summary>Runs the procedure inside the transaction; the value of its output parameter of that name.</summary>
        public static object RunProcedureReturn(System.Data.SqlClient.SqlTransaction trans, string proc, IDataParameter[] parameters, string returnName)
        {
            using (var cmd = new System.Data.SqlClient.SqlCommand(proc, trans.Connection, trans) { CommandType = CommandType.StoredProcedure })
            {
                if (parameters != null) foreach (IDataParameter p in parameters) cmd.Parameters.Add(p);
                var ret = new System.Data.SqlClient.SqlParameter(returnName, SqlDbType.Int) { Direction = ParameterDirection.ReturnValue };
                cmd.Parameters.Add(ret);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return ret.Value;
            }
        }

        /// <summary>Rows of a table or view by the given columns and condition; how the query is put together is not part of this source.</summary>
        public static DataTable GetSsDataTable(string table, string columns, System.Text.StringBuilder where)
        {
            throw new Support.HiddenLiteralException("How SqlHelper.GetSsDataTable puts its query together is not part of this source.");
        }
    }
}
