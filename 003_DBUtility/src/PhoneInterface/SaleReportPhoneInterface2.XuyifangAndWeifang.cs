/*
 * Builds SQL text for two report queries by splicing the SqlText-processed name and date between
 * fixed StringTable fragments, then runs it against the database chosen by DbName and returns a
 * DataTable. GetXuyifang issues one query. GetWeifang first runs a probe query and picks one of
 * three query shapes from its result. In both, a blank trimmed name leaves the name fragments
 * empty, so the query is joined without them.
 */
#region NameSpaces
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Support;

#endregion



namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            edate = SqlText(edate);
            ename = SqlText(ename);
            DataTable dtbl = new DataTable();
            string sql = "";
            string sqlxu = "";
            string sqlwei = "";

            if ((ename.Trim() != "") == true)
            {
                sqlxu = string.Concat(StringTable.GetString(1308763), ename, StringTable.GetString(4546));
                sqlwei = string.Concat(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
            }

            // edate appears twice, each time closed by the same fragment, and sqlxu and sqlwei
            // follow those date parts.
            string[] sqlPara ={ StringTable.GetString(1308835), edate, StringTable.GetString(3626), sqlxu,StringTable.GetString(1309467),edate,StringTable.GetString(3626),sqlwei,StringTable.GetString(1309761) };

            sql = string.Concat(sqlPara);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sql), dtbl);
        }

        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            edate = SqlText(edate);
            ename = SqlText(ename);
            DataTable dtbl = new DataTable();
            string sql = "";
            string sqlxu = "";
            string sqlwei = "";
            string sqlapp = "";

            if ((ename.Trim() != "") == true)
            {
                sqlxu = string.Concat(StringTable.GetString(1310227), ename, StringTable.GetString(3626));
                sqlapp = string.Concat(StringTable.GetString(1310264), ename, StringTable.GetString(3626));
                // sqlwei uses the same fragment pair as in GetXuyifang, while sqlxu here has a
                // different opening and closing fragment.
                sqlwei = string.Concat(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
            }

            string[] sqlPara ={ StringTable.GetString(1310301), edate,StringTable.GetString(4546),sqlapp,StringTable.GetString(1310439)};

            string sqlapptncp = string.Concat(sqlPara);

            // The probe query uses only edate and sqlapp, and its result decides which final query
            // is built.
            DataTable dtblapptncp = DbHelperSQL.getDataBase(DbName).Query(sqlapptncp).Tables[IntConstants.GetIndex(256260)];
            if (dtblapptncp.Rows.Count > IntConstants.GetIndex(256264))
            {
                // When the probe has rows, a non-empty selected cell picks the longer query, which
                // uses sqlxu, sqlwei and edate three times. An empty cell picks a shorter query
                // with only sqlxu and one edate.
                if ((dtblapptncp.Rows[IntConstants.GetIndex(256268)][IntConstants.GetIndex(256272)].ToString() != "") == true)
                {
                    string[] sqlParawei ={ StringTable.GetString(1310476), sqlxu, StringTable.GetString(1310932), edate, StringTable.GetString(1310971), edate,StringTable.GetString(4546),sqlwei,StringTable.GetString(1311165),edate,StringTable.GetString(1311541) };
                    sql = string.Concat(sqlParawei);
                }
                else
                {
                    string[] sqlParaxiao ={ StringTable.GetString(1310476),sqlxu,StringTable.GetString(1311703), edate,StringTable.GetString(1311740) };
                    sql = string.Concat(sqlParaxiao);
                }
            }
            else
            {
                // With no probe rows, different opening and closing fragments wrap sqlxu and
                // edate.
                string[] sqlParaxiao ={ StringTable.GetString(1312068),sqlxu,StringTable.GetString(1311703), edate,StringTable.GetString(1312526) };
                sql = string.Concat(sqlParaxiao);
            }

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sql), dtbl);
        }
    }
}
