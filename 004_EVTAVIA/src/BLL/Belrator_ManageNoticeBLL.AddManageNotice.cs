using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace BLL
{
    /// <summary>The notices (公告) of the table SFA_HRM_AA_ManageNotice, the one the editions read them from.</summary>
    public partial class Belrator_ManageNoticeBLL
    {
        /// <summary>Adds the notice; the count of rows written.</summary>
        public int AddManageNotice(string dbName, Model.Belrator_ManageNotice m)
        {
            string[] columns = { "Sbak3", "Sbak17", "Sbak19", "Sbak20", "Sbak21", "Sbak22", "Sbak23" };
            object[] values = { m.Sbak3, m.Sbak17, m.Sbak19, m.Sbak20, m.Sbak21, m.Sbak22, m.Sbak23 };
            SqlParameter[] ps = new SqlParameter[columns.Length];
            for (int i = 0; i < columns.Length; i++) ps[i] = new SqlParameter("@" + columns[i], values[i] ?? DBNull.Value);
            return DbHelperSQL.NonQuery(dbName, CommandType.Text, "insert into SFA_HRM_AA_ManageNotice (" + string.Join(",", columns) + ") values (@" + string.Join(",@", columns) + ")", ps);
        }
    }
}
