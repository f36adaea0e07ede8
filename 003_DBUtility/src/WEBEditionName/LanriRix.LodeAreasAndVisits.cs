/*
 * Builds and runs SQL text for the lode line records, customer track deletion and a paged visit
 * list against the database chosen by DBName. Each method gets its connection string from
 * GetDBConnection(DBName) and sends plain concatenated SQL through the shared Open or ExecuteSQL
 * helpers. GetAreaSelectoneByLode runs one insert and, when that returns more than 50 rows,
 * inserts the extra rows one by one with rising status values. GetViewCusBaiFangList runs a count
 * query first, fills the ref count, then runs a second query for one page of rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string loginstrSql = "";
            // strWhere must not be null because Trim is called on it. "100030" selects login ids
            // with no kind filter, other non-empty text filters LodeKindType with LIKE, and empty
            // text leaves loginstrSql blank.
            if ("100030".Equals(strWhere.Trim()))
            {
                loginstrSql = "SELECT top 50 loginid FROM ic_loginid where isgrant='1'";
            }
            else if (!"".Equals(strWhere.Trim()))
            {
                loginstrSql = string.Format("select top 50 loginid from ic_loginid (nolock) where isgrant='1' and LodeKindType like '%{0}{1}", strWhere, "%'");
            }
            // The built select text is stored as the literal linetype value of the inserted row;
            // it is not run as a subquery.
            strSql.Append(string.Concat(new string[] {
                "insert into ic_linelode(isgrant,loginid,linetype,LodeKindType,lineteltype)values ('1','[loginid]','",
                loginstrSql,
                "','",
                BtypeLode,
                "','1')"
            }));
            DataTable dataTable = Open(GetDBConnection(DBName).ConnectionString(), strSql.ToString());
            // Stays 1 unless the extra-row loop runs, in which case the last ExecuteSQL result is
            // returned.
            int result = 1;
            if (dataTable.Rows.Count > 50)
            {
                int status = 2;
                StringBuilder strSqladd = new StringBuilder();
                strSqladd.Append(string.Format("select top 50 loginid from ic_loginid (nolock) where isgrant='1' and LodeKindType = '{0}{1}", BtypeLode, "'"));
                DataTable dataTableadd = Open(GetDBConnection(DBName).ConnectionString(), strSqladd.ToString());
                // If the exact-kind lookup returns more than 50 rows, numbering starts from that
                // row count instead of 2.
                if (dataTableadd.Rows.Count > 50)
                {
                    status = dataTableadd.Rows.Count;
                }
                // Rows from index 50 onward are inserted, each with status raised by 50 first.
                // With 53 rows and a starting status of 2, rows 50, 51 and 52 get 52, 102 and 152.
                for (int i = 50; i < dataTable.Rows.Count; i++)
                {
                    status = status + 50;
                    object[] objects = { "insert into ic_linelode values ('", dataTable.Rows[i][0].ToString(), "','", BtypeLode, "','", loginid, "','", DateTime.Now.ToString(), "','", status, "','1')" };
                    string stradd = string.Concat(objects);
                    result = ExecuteSQL(GetDBConnection(DBName).ConnectionString(), stradd);
                }
            }
            return result;
        }

        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Sends two deletes in one batch; num names the table ic_{num}_TrackList and is also
            // the LogID. lodeid goes in unquoted. For num "7" and lodeid "12" the text reads:
            // delete from ic_7_TrackList where lodeid = 12 delete from ic_user where LogID = '7'.
            strSql.Append(string.Concat(new string[] {
                "delete from ic_",
                num,
                "_TrackList where lodeid = ",
                lodeid,
                " delete from ic_user where LogID = '",
                num,
                "'"
            }));
            return ExecuteSQL(GetDBConnection(DBName).ConnectionString(), strSql.ToString());
        }

        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            string strWhere = string.Empty;
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            // userid is placed inside IN(...), so it is expected as a comma-separated id list.
            if (!"".Equals(userid))
            {
                strWhere = string.Concat(strWhere, " and di.sellid in(", userid, ")");
            }
            // strWhere fills {2} three times. The dates should be date-only text, since a start
            // and end time are appended.
            string sqlCount = string.Format(" select count(*) from\r\n                 (select\r\n                 [ID]\r\n                \r\n                  from (select *\r\n\t                from [_List] di where (1=1) {2}\r\n\r\n\t                and for_MateYear >= '{0} 00:00:00' and for_MateYear <= '{1} 23:59:59' {2}\r\n\r\n\t\r\n\r\n                ) as di (nolock) where 1=1 {2}\r\n                )di\r\n                ", begindate, enddate, strWhere);
            // The ref count comes from the first cell of this query, which filters only by
            // For_MateYear and seller, while the page query also requires state other than '2' and
            // visittime in range.
            count = Convert.ToInt32(Open(GetDBConnection(DBName).ConnectionString(), sqlCount).Rows[0][0]);
            // Rows are numbered by ID descending. The page bounds are (page-1)*pagesize+1 to
            // page*pagesize, so page 3 with size 20 returns rows 41 to 60.
            object[] objects = {
                "declare @pageSize int,\r\n                @firstRow int, @lastRow int,@pageIndex int ,@qtime datetime,@zzqtime datetime, @fwtime datetime,@fwzztime datetime,@loginwhere nvarchar(2000)\r\n                      set @pageSize =",
                pagesize,
                "\r\n                      select @qtime = max(di.inputtime) from [ic__List] di where (1=1) and For_MateYear >= '",
                begindate,
                " 00:00:00' and For_MateYear <= '",
                enddate,
                " 23:59:59' and (di.state !='2' and   (di.visittime between '",
                begindate,
                " 00:00:00' and '",
                enddate,
                " 23:59:59')) and For_MateYear >= '",
                begindate,
                " 00:00:00' and For_MateYear <= '",
                enddate,
                " 23:59:59' ",
                strWhere,
                "\r\n                      set @pageIndex=",
                page,
                "\r\n                      set @firstRow = (@pageIndex - 1) * @pageSize+1\r\n                      set @lastRow = @pageIndex * @pageSize\r\n                      select * from (select ROW_NUMBER()over(order by di.ID desc)as num,\r\n                      [ID],\r\n                      [inputtime],\r\n                      [state],\r\n                      [statetxt],\r\n\t                  [lastupdatetime],\r\n                      [lastupdateuser],\r\n                      [createuser],\r\n                      [createdate]\r\n                       from (select *\r\n                                         from [ic__List] di where (1=1) and For_MateYear >= '",
                begindate,
                " 00:00:00' and For_MateYear <= '",
                enddate,
                " 23:59:59' and (di.state !='2' and   (di.visittime between '",
                begindate,
                " 00:00:00' and '",
                enddate,
                " 23:59:59')) and For_MateYear >= '",
                begindate,
                " 00:00:00' and For_MateYear <= '",
                enddate,
                " 23:59:59' ",
                strWhere,
                "\r\n                      )\r\n                      as di (nolock) where 1=1 \r\n                      )as di where num between @firstRow and @lastRow "
            };
            // With no arguments, Format returns the text unchanged only if it has no braces. A
            // brace coming from the dates or userid makes it throw FormatException.
            string sqllist = string.Format(string.Concat(objects), new object[0]);
            return Open(GetDBConnection(DBName).ConnectionString(), sqllist);
        }
    }
}
