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

            if (Holder028.IsEqual(StaticHolder010.Normalize(ename), "") == true)
            {
                sqlxu = SentinelHolder013.Format(StringTable.GetString(1308763), ename, StringTable.GetString(4546));
                sqlwei = SentinelHolder013.Format(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
            }

            string[] sqlPara ={ StringTable.GetString(1308835), edate, StringTable.GetString(3626), sqlxu,StringTable.GetString(1309467),edate,StringTable.GetString(3626),sqlwei,StringTable.GetString(1309761) };

            sql = StringJoiner.Join(sqlPara);

            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(sql), dtbl);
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

            if (Holder028.IsEqual(StaticHolder010.Normalize(ename), "") == true)
            {
                sqlxu = SentinelHolder013.Format(StringTable.GetString(1310227), ename, StringTable.GetString(3626));
                sqlapp = SentinelHolder013.Format(StringTable.GetString(1310264), ename, StringTable.GetString(3626));
                sqlwei = SentinelHolder013.Format(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
            }

            string[] sqlPara ={ StringTable.GetString(1310301), edate,StringTable.GetString(4546),sqlapp,StringTable.GetString(1310439)};

            string sqlapptncp = StringJoiner.Join(sqlPara);

            DataTable dtblapptncp = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), sqlapptncp)), IntConstants.GetIndex(256260));
            if (RowCounter.CountOf(Holder1342.GetRows(dtblapptncp)) > IntConstants.GetIndex(256264))
            {
                if (Holder028.IsEqual(SingletonHolder116.ToText(ColumnAccessor.ReadValue(SharedSlot141.GetColumnValue(Holder1342.GetRows(dtblapptncp), IntConstants.GetIndex(256268)), IntConstants.GetIndex(256272))), "") == true)
                {
                    string[] sqlParawei ={ StringTable.GetString(1310476), sqlxu, StringTable.GetString(1310932), edate, StringTable.GetString(1310971), edate,StringTable.GetString(4546),sqlwei,StringTable.GetString(1311165),edate,StringTable.GetString(1311541) };
                    sql = StringJoiner.Join(sqlParawei);
                }
                else
                {
                    string[] sqlParaxiao ={ StringTable.GetString(1310476),sqlxu,StringTable.GetString(1311703), edate,StringTable.GetString(1311740) };
                    sql = StringJoiner.Join(sqlParaxiao);
                }
            }
            else
            {
                string[] sqlParaxiao ={ StringTable.GetString(1312068),sqlxu,StringTable.GetString(1311703), edate,StringTable.GetString(1312526) };
                sql = StringJoiner.Join(sqlParaxiao);
            }

            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(sql), dtbl);
        }
    }
}
