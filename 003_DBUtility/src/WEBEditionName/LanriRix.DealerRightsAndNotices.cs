/*
 * Builds SQL text by hand for dealer permissions and notices, runs it through DbHelperSQL on the
 * named database, and returns either its integer result or the first result table. The rights
 * methods copy or clear one login's rows using another login (fromid) as the source. The notice
 * list builds one shared FROM/WHERE fragment, uses it first for a count and then for a ROW_NUMBER
 * page, so both queries always see the same filter. Each caller-supplied text value is passed
 * through EscapeSql and quoted, except the SET list in UpdateDealerRights.
 */
namespace DBUtility.WEBEditionName
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;

	public partial class LanriRix : BaseWEBEditionName
	{
		public override int DeleteCopyRights(string loginid, string fromid, string DBName)
		{
			StringBuilder strSql7 = new StringBuilder();
			// The extra literal comparison makes the delete conditional: for loginid "a" and
			// fromid "a" the test 'a' <> 'a' is false, so no rows of that login are removed.
			strSql7.Append(string.Concat(" DELETE FROM BasicRight WHERE loginid='", EscapeSql(loginid), "'"));
			strSql7.Append(string.Concat(" AND '", EscapeSql(loginid), "' <> '", EscapeSql(fromid), "' "));
			return DbHelperSQL.ExecuteSql(DBName, strSql7.ToString());
		}

		public override int CopyBasicRights(string loginid, string fromid, string DBName)
		{
			StringBuilder strSql5 = new StringBuilder();
			// The three DELETEs split the login's BasicRight rows into non-BaseInfo module forms,
			// BaseInfo forms, and BasicIDs absent from SysModuleForm, so together they clear every
			// group. The three INSERTs then copy fromid's rows group by group with loginid and a
			// current writetime. Because the deletes run first, passing the same id for both
			// arguments empties that login's rights and copies nothing back.
			string[] str = new string[] {
				" DELETE FROM BasicRight WHERE loginid='", EscapeSql(loginid),
				"' AND BasicID NOT IN (SELECT BasicID FROM SysModuleForm WHERE OperationType = 'BaseInfo') AND BasicID IN (SELECT BasicID FROM SysModuleForm); DELETE FROM BasicRight WHERE loginid='", EscapeSql(loginid),
				"' AND BasicID IN (SELECT BasicID FROM SysModuleForm WHERE OperationType = 'BaseInfo'); DELETE FROM BasicRight WHERE loginid='", EscapeSql(loginid),
				"' AND BasicID NOT IN (SELECT BasicID FROM SysModuleForm); INSERT INTO BasicRight (BasicID,loginid,Type,vieworder,rights,writetime) SELECT BasicID,'", EscapeSql(loginid),
				"',Type,vieworder,rights,'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				"' FROM BasicRight WHERE BasicID NOT IN (SELECT BasicID FROM SysModuleForm WHERE OperationType = 'BaseInfo') AND BasicID IN (SELECT BasicID FROM SysModuleForm) AND loginid='", EscapeSql(fromid),
				"'; INSERT INTO BasicRight (BasicID,loginid,Type,vieworder,rights,writetime) SELECT BasicID,'", EscapeSql(loginid),
				"',Type,vieworder,rights,'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				"' FROM BasicRight WHERE BasicID IN (SELECT BasicID FROM SysModuleForm WHERE OperationType = 'BaseInfo') AND loginid='", EscapeSql(fromid),
				"'; INSERT INTO BasicRight (BasicID,loginid,Type,vieworder,rights,writetime) SELECT BasicID,'", EscapeSql(loginid),
				"',Type,vieworder,rights,'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				"' FROM BasicRight WHERE BasicID NOT IN (SELECT BasicID FROM SysModuleForm) AND loginid='", EscapeSql(fromid),
				"'" };
			strSql5.Append(string.Concat(str));
			return DbHelperSQL.ExecuteSql(DBName, strSql5.ToString());
		}

		public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
		{
			StringBuilder strSql3 = new StringBuilder();
			// Copies each priceid held by fromid to loginid, with loginid also recorded as
			// writeloginid and the database clock as writetime; rows already held by loginid are
			// not removed first.
			string[] str = new string[] { "INSERT INTO DealerPriceRights (priceid,dealerid,writeloginid,writetime) SELECT priceid,'", EscapeSql(loginid), "','", EscapeSql(loginid), "',getdate() FROM DealerPriceRights WHERE dealerid='", EscapeSql(fromid), "'" };
			strSql3.Append(string.Concat(str));
			return DbHelperSQL.ExecuteSql(DBName, strSql3.ToString());
		}

		public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
		{
			StringBuilder strSql3 = new StringBuilder();
			// limitvalue is inserted as is as the whole SET list, so callers must pass ready SQL
			// assignments such as column=value; only userid and limittype are escaped.
			string[] str = new string[] { "UPDATE Dealers SET ", limitvalue, " WHERE userid='", EscapeSql(userid), "'  AND fieldtype='", EscapeSql(limittype), "'" };
			strSql3.Append(string.Concat(str));
			return DbHelperSQL.ExecuteSql(DBName, strSql3.ToString());
		}

		public override DataTable GetDealerMobileTree(string DBName)
		{
			// Lists only dealers that have at least one row in ware, newest writedate first, with
			// loginid repeated under the alias Text.
			string sql = " SELECT dealers.UserID, dealers.loginid AS Text,  dealers.loginid,dealers.[UserName] FROM dealers WHERE dealers.UserID IN (SELECT dealerid FROM ware) ORDER BY writedate DESC";
			StringBuilder strSql = new StringBuilder();
			strSql.Append(sql);
			return DbHelperSQL.GetDataSet(DBName, strSql.ToString()).Tables[0];
		}

		public override DataTable GetDealerSerTree(string DBName)
		{
			// Same dealer filter and order as the mobile tree, adding UserID as id and the
			// lower/upper limit, free and auth columns for RPC1 to RPC4 and JFC6.
			string sql = " SELECT dealers.UserID, dealers.loginid AS Text, dealers.UserID as id,dealers.loginid,dealers.[UserName],dealers.[RPC1LowerLimit],dealers.[RPC1UpperLimit],dealers.[RPC1IsFree],dealers.[RPC2LowerLimit],dealers.[RPC2UpperLimit],dealers.[RPC2IsFree],dealers.[RPC3LowerLimit],dealers.[RPC3UpperLimit],dealers.[RPC3IsFree],dealers.[RPC4LowerLimit],dealers.[RPC4UpperLimit],dealers.[RPC4IsFree],dealers.[JFC6LowerLimit],dealers.[JFC6UpperLimit],dealers.[JFC6IsFree],dealers.[RPC1IsAuth],dealers.[RPC2IsAuth],dealers.[RPC3IsAuth],dealers.[RPC4IsAuth],dealers.[JFC6IsAuth] FROM dealers WHERE dealers.UserID IN (SELECT dealerid FROM ware) ORDER BY writedate DESC";
			StringBuilder strSql = new StringBuilder();
			strSql.Append(sql);
			return DbHelperSQL.GetDataSet(DBName, strSql.ToString()).Tables[0];
		}

		public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// The branches choose the WHERE clause from the STRequ results for the two dates;
			// style 120 turns stored dates into yyyy-mm-dd text, so the inputs are compared as
			// strings and must use that form.
			if (!Globals.STRequ(begindate) && Globals.STRequ(enddate))
			{
				strSql.Append(string.Concat("FROM Notice WHERE convert(varchar(10), begindate, 120 )>='", EscapeSql(begindate), "' "));
			}
			else
			{
				if (Globals.STRequ(begindate) && !Globals.STRequ(enddate))
				{
					strSql.Append(string.Concat("FROM Notice WHERE convert(varchar(10), enddate, 120 )<='", EscapeSql(enddate), "' "));
				}
				else
				{
					if (!Globals.STRequ(begindate) && !Globals.STRequ(enddate))
					{
						string[] str = new string[] { "FROM Notice WHERE convert(varchar(10), begindate, 120 )>='", EscapeSql(begindate), "' AND convert(varchar(10), enddate, 120 )<='", EscapeSql(enddate), "' " };
						strSql.Append(string.Concat(str));
					}
					else
					{
						// Title is only handled here when STRequ holds for both dates; in the
						// other branches it is appended below with AND.
						if (!Globals.STRequ(title))
						{
							strSql.Append(string.Concat("FROM Notice WHERE title = '", EscapeSql(title), "' "));
						}
						else
						{
							strSql.Append("FROM Notice");
						}
					}
				}
			}
			if (!Globals.STRequ(title) && !(Globals.STRequ(begindate) && Globals.STRequ(enddate)))
			{
				strSql.Append(string.Concat("AND title = '", EscapeSql(title), "' "));
			}
			// The count reuses the same fragment, so count reflects all matching notices, not just
			// the returned page.
			string sql2 = " SELECT COUNT(*) " + strSql.ToString();
			count = Convert.ToInt32(DbHelperSQL.GetCount(DBName, sql2));
			// Rows are kept when RowNumber is above pagesize*(page-1) and at most pagesize*page;
			// page 3 with pagesize 10 gives rows 21 to 30, newest AutoID first.
			string sql = string.Format(" SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY AutoID desc) AS RowNumber,AutoID,begindate,enddate,isnull(content,'') as content,title,attfile {2}) AS T WHERE RowNumber > {0} * ({1} - 1) AND RowNumber <= {0} * {1}", pagesize, page, strSql);
			return DbHelperSQL.GetDataSet(DBName, sql).Tables[0];
		}

		public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// Every value is escaped and quoted as text, imageBytes is stored in attfile, and
			// writedate comes from the application clock, not the database.
			string[] str = new string[] { " INSERT INTO Notice(noticeid,writeloginid,createtime,begindate,enddate,title,content,attfile,writedate) VALUES ('", EscapeSql(noticeid), "','", EscapeSql(loginid), "','", EscapeSql(createtime), "','", EscapeSql(begindate), "','", EscapeSql(enddate), "','", EscapeSql(title), "','", EscapeSql(content), "','", EscapeSql(imageBytes), "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "')" };
			strSql.Append(string.Concat(str));
			return DbHelperSQL.ExecuteSql(DBName, strSql.ToString());
		}
	}
}
