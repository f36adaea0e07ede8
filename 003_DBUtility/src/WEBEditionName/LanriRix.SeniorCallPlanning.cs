/*
 * Builds SQL text by joining fixed fragments from StringTable with caller values and runs it on
 * the connection that _bll.strconn returns for DBName. Text values go through EscapeSql, or
 * through QuoteInList for IN lists, before they are joined. Query methods return a DataTable from
 * _ds.Return_dataTable, and the insert and update methods return the int from _bll.intSql. No
 * state is kept between calls; each method creates and fills its own StringBuilder.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Web.Caching;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix: BaseWEBEditionName
    {
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string gsxqxzb = "";
            string gsxqxzb1 = "";
            string gsxqxzb2 = "";
            // When ifs compares to "true" through tool.bdzt, an empty btypeid becomes "0" so the
            // IN list always has an item. The filter ends with "provider" and is completed by the
            // fragment after it. gsxqxzb1 and gsxqxzb2 stay empty in this branch, so the signin
            // and signout parts get no provider filter.
            if (tool.bdzt(ifs, "true"))
            {
                if (btypeid == null || btypeid == "")
                {
                    btypeid = "0";
                }
                gsxqxzb = string.Format("providerId in ({0}) and provider", QuoteInList(btypeid));
            }
            else if (btypeid != null && btypeid != "")
            {
                gsxqxzb = string.Format("BillId in ({0}) and ", QuoteInList(btypeid));
                gsxqxzb1 = string.Format("signin.ProviderId in ({0}) and ", QuoteInList(btypeid));
                gsxqxzb2 = string.Format("signout.ProviderId in ({0}) and ", QuoteInList(btypeid));
            }
            string s = "";
            // s is empty when the trimmed btypeid is "0" and otherwise holds the escaped btypeid.
            // For example, with ifs "true" and btypeid "", btypeid becomes "0" and s stays "".
            if (_util.ToStringTrim(btypeid).Equals("0"))
            {
                s = "";
            }
            else
            {
                s = EscapeSql(btypeid);
            }
            // When btypeid is not empty and ifs is not "true", gsxqxzb takes this "billId ... and
            // provider" form in place of the value set above. The values for gsxqxzb1 and gsxqxzb2
            // match the earlier ones.
            if (!_util.ToStringTrim(btypeid).Equals(""))
            {
                if (!tool.bdzt(ifs, "true"))
                {
                    gsxqxzb = string.Format("billId in ({0}) and provider", QuoteInList(btypeid));
                    gsxqxzb1 = string.Format("signin.ProviderId in ({0}) and ", QuoteInList(btypeid));
                    gsxqxzb2 = string.Format("signout.ProviderId in ({0}) and ", QuoteInList(btypeid));
                }
            }
            // chk1 decides whether userdefine1 must be filled or empty, and chk2 adds the
            // userdefine2 test with "or" or with "and". For example, chk1 "on" and chk2 off give
            // "userdefine1<>'' and userdefine2=''". ss is appended last, at the end of the query.
            string ss = string.Empty;
            if (tool.bdzt(chk1, "on"))
            {
                ss = string.Concat(ss, "userdefine1<>''");
            }
            else
            {
                ss = string.Concat(ss, "userdefine1=''");
            }
            if (tool.bdzt(chk2, "on"))
            {
                ss = string.Concat(ss, " or userdefine2<>''");
            }
            else
            {
                ss = string.Concat(ss, " and userdefine2=''");
            }
            // Append returns the same builder, so every fragment through the final append lands in
            // strSql in this order. Moving a line changes the SQL.
            StringBuilder strSqlt = strSql.Append("select *  from (");
            StringBuilder strSql2 = strSql.Append("select eTypeId,Status,eName,'' cKind,'0' sortID, '' userdefine1,");
            StringBuilder strSql1 = strSql.Append("''SigninTime");
            StringBuilder strSql42 = strSql.Append("'0' providerID,'0' wtotal,'0' ytotal,'' userdefine2 ");
            StringBuilder strSql6 = strSql.Append(string.Concat(StringTable.GetString(105329), gsxqxzb, StringTable.GetString(105511)));
            StringBuilder strSql22 = strSql.Append(StringTable.GetString(941603));
            StringBuilder strSql11 = strSql.Append(StringTable.GetString(941628));
            StringBuilder strSql41 = strSql.Append(StringTable.GetString(105676));
            StringBuilder strSql31 = strSql.Append(string.Concat(StringTable.GetString(105697), s, StringTable.GetString(105833)));
            StringBuilder strSql5 = strSql.Append(string.Concat(StringTable.GetString(941755), EscapeSql(starttime), StringTable.GetString(4546)));
            StringBuilder strSql7 = strSql.Append(string.Concat(StringTable.GetString(941891), EscapeSql(endtime), StringTable.GetString(4546), gsxqxzb1));
            StringBuilder strSql8 = strSql.Append(string.Concat(StringTable.GetString(105995), s, StringTable.GetString(106072)));
            StringBuilder strSql9 = strSql.Append(StringTable.GetString(106087));
            StringBuilder strSql10 = strSql.Append(string.Concat(StringTable.GetString(106154), s, StringTable.GetString(106251)));
            StringBuilder strSql12 = strSql.Append(StringTable.GetString(106308));
            StringBuilder strSql13 = strSql.Append(string.Concat(StringTable.GetString(106315), s, StringTable.GetString(106388)));
            // The escaped start and end times frame the sign-out range, and gsxqxzb2 is joined
            // after them.
            string[] strSql3 = _str.AddStr(StringTable.GetString(941950), EscapeSql(starttime), StringTable.GetString(942057), EscapeSql(endtime), StringTable.GetString(3626), gsxqxzb2);
            var xcnstr3 = strSql.Append(_str.Add(strSql3));
            string[] strSql4 = _str.AddStr(StringTable.GetString(106627), s, StringTable.GetString(106708), s, StringTable.GetString(106827), ss);
            var xcnstr4 = strSql.Append(_str.Add(strSql4));
            return _ds.Return_dataTable(_bll.strconn(DBName), strSql.ToString());
        }

	    /// <summary>
	    /// date is escaped and placed twice. The current time is formatted with a StringTable
	    /// format string and joined as text.
	    /// </summary>
	    public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] strSql1 = _str.AddStr(StringTable.GetString(106870), EscapeSql(billid), StringTable.GetString(107232), EscapeSql(etypeid), StringTable.GetString(13738), EscapeSql(name), StringTable.GetString(13738), EscapeSql(date), StringTable.GetString(13738), EscapeSql(date), StringTable.GetString(107245), DateTime.Now.ToString(StringTable.GetString(21734)), StringTable.GetString(107314));
            var xcnstr1 = strSql.Append(_str.Add(strSql1));
            return _bll.intSql(_bll.strconn(DBName), strSql.ToString());
        }

	    /// <summary>
	    /// billid is joined after the escaped etypeid, name and the two copies of date.
	    /// </summary>
	    public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] strSql1 = _str.AddStr(StringTable.GetString(107323), EscapeSql(etypeid), StringTable.GetString(107408), EscapeSql(name), StringTable.GetString(107435), EscapeSql(date), StringTable.GetString(107460), EscapeSql(date), StringTable.GetString(107483), EscapeSql(billid), StringTable.GetString(22679));
            var xcnstr1 = strSql.Append(_str.Add(strSql1));
            return _bll.intSql(_bll.strconn(DBName), strSql.ToString());
        }

	    /// <summary>
	    /// Only rows that match both the escaped billid and the escaped customerid are returned.
	    /// </summary>
	    public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] strSql2 = _str.AddStr(StringTable.GetString(107516), EscapeSql(billid), StringTable.GetString(107627), EscapeSql(customerid), StringTable.GetString(75));
            var xcnstr2 = strSql.Append(_str.Add(strSql2));
            return _ds.Return_dataTable(_bll.strconn(DBName), strSql.ToString());
        }

	    /// <summary>
	    /// count is set through ref by a separate single-value query before the page is read, so
	    /// callers get the total even when the page is empty.
	    /// </summary>
	    public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string strlsh = StringTable.GetString(107664);
            count = Convert.ToInt32(_ds.ReturnSingleQuery(_bll.strconn(DBName), strlsh.ToString()));
            StringBuilder strSql = new StringBuilder();
            // page and pagesize are ints and are joined as numbers without escaping. Because the
            // joined text then passes through string.Format with no arguments, any braces in it
            // are read as format syntax.
            object[] strSql3 = new object[] { StringTable.GetString(696991), pagesize, StringTable.GetString(697014), page, StringTable.GetString(942128) };
            var xcnstr3 = strSql.Append(string.Format(string.Concat(strSql3)));
            return _ds.Return_dataTable(_bll.strconn(DBName), strSql.ToString());
        }
    }
}
