/*
 * Maintains two per-bill promotion working tables in the database named by DBName. Each table is
 * created on demand and filled from a comma-separated list of type entries. GetPromoStock drives
 * the stock path: it makes sure QPWEBPROMOSTOCK exists, seeds rows for the bill through
 * GetNotStock when a type list is given, then returns one page of that bill's rows and the total
 * count. CreatePromoPtype and GetPeriodPromotion do the same for QPWEBPROMOPTYPE, seeding it from
 * a promotion query. Values placed inside quoted SQL literals go through QuoteSqlValue.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class DraviDexV40 : BaseWEBEditionName
	{
		public bool CreatPromoStock(string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string cmdText = "select dstype from apptable where appname='WEBPROMOTION'";
			// When the WEBPROMOTION row in apptable has dstype "0", nothing is created and false
			// is returned. Any other value, including a missing row, falls through to the create
			// step.
			if (Convert.ToString(SQLHelper.ExecuteScalar(DataConn.getConnStr(DBName), cmdText)) == "0")
			{
				return false;
			}
			// The existence guard makes the batch idempotent, so it can run before every read
			// without failing on a second call.
			stringBuilder.Append("if not exists (select * from dbo.sysobjects where id = object_id(N'QPWEBPROMOSTOCK') and OBJECTPROPERTY(id, N'IsUserTable') = 1)  BEGIN CREATE TABLE QPWEBPROMOSTOCK");
			stringBuilder.Append("(BILLNID int IDENTITY(1,1) NOT NULL,");
			stringBuilder.Append("SBILLNID int NOT NULL,");
			stringBuilder.Append("STYPEID int NOT NULL,ANUM numeric(18,8) NULL,");
			stringBuilder.Append("INITEMID int NULL,");
			stringBuilder.Append("FPRICE numeric(18,8) NULL, CONSTRAINT [PK_QPWEBPROMOSTOCK] PRIMARY KEY CLUSTERED ([BILLNID])) END ");
			SQLHelper.ExecuteSql(DataConn.getConnStr(DBName), stringBuilder.ToString());
			return true;
		}

		public bool GetNotStock(string btypeid, string billNid, string DBName)
		{
			bool result;
			try
			{
				string[] types = btypeid.Split(new char[]
				{
					','
				});
				string text = "select * from (";
				for (int i = 0; i < types.Length; i++)
				{
					// Keeps the part before the first underscore, so "101_x" gives "101". An entry
					// with no underscore makes Substring throw, and the catch below turns that
					// into false.
					string text2 = types[i].Substring(0, types[i].IndexOf('_'));
					// Entries whose prefix is 28256 are stored with STYPEID 0 instead of their own
					// prefix.
					if (text2 == "28256")
					{
						text += string.Format("select  '{0}' as STYPEID,1 as ANUM,0 as INITEMID,0 as FPRICE union ", 0);
					}
					else if (i == 0)
					{
						// The first entry opens the derived table and later entries join it with
						// "union all". For example, "101_a,202_b" yields two literal rows with
						// STYPEID '101' and '202'.
						text += string.Format("select  '{0}' as STYPEID,1 as ANUM,0 as INITEMID,0 as FPRICE ", QuoteSqlValue(text2));
					}
					else
					{
						text += string.Format("union all select  '{0}' as STYPEID,1 as ANUM,0 as INITEMID,0 as FPRICE ", QuoteSqlValue(text2));
					}
				}
				DataTable dataTable = SQLHelper.ExecuteDataTable(DataConn.getConnStr(DBName), text);
				string text4 = string.Empty;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow row = dataTable.Rows[i];
					// Each row becomes an insert guarded by a check on SBILLNID plus STYPEID, so a
					// type already stored for this bill is not duplicated when the method is
					// called again.
					text4 += string.Format("if not exists (select billnid from QPWEBPROMOSTOCK where SBILLNID='{0}' and STYPEID='{1}') insert into QPWEBPROMOSTOCK(SBILLNID,STYPEID,ANUM,INITEMID) values('{0}','{1}','{2}','{3}') ", QuoteSqlValue(billNid), QuoteSqlValue(row["STYPEID"]), QuoteSqlValue(row["ANUM"]), QuoteSqlValue(row["INITEMID"]));
				}
				// Returns true only when ExecuteSql reports a count above zero for the whole
				// batch. Any exception along the way yields false.
				result = (SQLHelper.ExecuteSql(DataConn.getConnStr(DBName), text4) > 0);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
		{
			// The return value is ignored, so the page query below still runs when table creation
			// was skipped.
			this.CreatPromoStock(DBName);
			if (!string.IsNullOrEmpty(btypeid))
			{
				if (!this.GetNotStock(btypeid, billNid, DBName))
				{
					// When seeding does not succeed, the caller gets null rather than an empty
					// table.
					return null;
				}
			}
			// Here page is a row offset, not a page number: page=20 and pagesize=10 select Rows 21
			// through 30. Rows are numbered in INITEMID order.
			string text = string.Format("select * from (select  STYPEID,ANUM ,FPRICE ,INITEMID ,(row_number() over (order by INITEMID)) as Rows from QPWEBPROMOSTOCK where SBILLNID='{2}') as t where Rows  between {0} and {1}", page + 1, page + pagesize, QuoteSqlValue(billNid));
			string cmdText = string.Format("select COUNT(*) from QPWEBPROMOSTOCK where SBILLNID='{0}'", QuoteSqlValue(billNid));
			// The count covers every row of the bill, not only the returned page.
			count = Convert.ToInt32(SQLHelper.ExecuteScalar(DataConn.getConnStr(DBName), cmdText));
			return SQLHelper.ExecuteDataTable(DataConn.getConnStr(DBName), text);
		}

		public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
		{
			// Only SBILLNID is placed into the text, so every row of that bill is deleted whatever
			// typeid holds. The result is true when ExecuteSql reports a count above zero.
			string cmdText = string.Format("delete QPWEBPROMOSTOCK where SBILLNID='{1}' ", QuoteSqlValue(typeid), QuoteSqlValue(billNumberID));
			return SQLHelper.ExecuteSql(DataConn.getConnStr(DBName), cmdText) > 0;
		}

		public bool CreatePromoPtype(string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string cmdText = "select dstype from apptable where appname='WEBPROMOTION'";
			// Uses the same WEBPROMOTION gate as CreatPromoStock.
			if (Convert.ToString(SQLHelper.ExecuteScalar(DataConn.getConnStr(DBName), cmdText)) == "0")
			{
				return false;
			}
			stringBuilder.Append("if not exists (select * from dbo.sysobjects where id = object_id(N'QPWEBPROMOPTYPE') and OBJECTPROPERTY(id, N'IsUserTable') = 1)  BEGIN CREATE TABLE QPWEBPROMOPTYPE");
			stringBuilder.Append("(BILLNID int IDENTITY(1,1) NOT NULL,");
			stringBuilder.Append("SBILLNID int NOT NULL,");
			stringBuilder.Append("INITEMID int NULL,");
			stringBuilder.Append("FROMNUM numeric(18,8) NULL,");
			stringBuilder.Append("TONUM numeric(18,8) NULL,");
			stringBuilder.Append("PREMITNUM numeric(18,8) NULL,");
			stringBuilder.Append("ISMORE numeric(18,8) NULL,");
			stringBuilder.Append("BILLTYPE int NULL,");
			stringBuilder.Append("ITEMID int NULL,");
			stringBuilder.Append("FPRICE numeric(18,8) NULL,REFSNUM numeric(18,8) NULL,");
			stringBuilder.Append("STYPEID int NULL,SPROID int NULL, CONSTRAINT [PK_QPWEBPROMOPTYPE] PRIMARY KEY CLUSTERED ([BILLNID])) END ");
			SQLHelper.ExecuteSql(DataConn.getConnStr(DBName), stringBuilder.ToString());
			return true;
		}

		public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
		{
			bool result;
			try
			{
				string[] types = btypeid.Split(new char[]
				{
					','
				});
				string text = string.Empty;
				for (int i = 0; i < types.Length; i++)
				{
					string text3;
					// An entry with no underscore, or one starting with an underscore, is used
					// whole, so this loop does not throw on such entries.
					if (types[i].IndexOf('_') <= 0)
					{
						text3 = types[i];
					}
					else
					{
						text3 = types[i].Substring(0, types[i].IndexOf('_'));
					}
					if (text3 == "28256")
					{
						// Prefix 28256 becomes STYPEID 0. That branch ends in "union all" so the
						// next entry's select follows straight on.
						text += string.Format(" select '{0}' as STYPEID union all", 0);
					}
					else if (i == 0)
					{
						text += string.Format(" select '{0}' as STYPEID ", QuoteSqlValue(text3));
					}
					else
					{
						text += string.Format(" union all select '{0}' as STYPEID ", QuoteSqlValue(text3));
					}
				}
				// The type list is loaded into temp table #A and joined with the promotion set,
				// rule and show tables. The result is ordered and numbered with Rows.
				string cmdText = string.Format("select STYPEID into #A from ({0})A select * from  (select row_number() over(order by b.atime, a.billdate,a.billnumber,c.positionno ) as Rows, b.atype,a.qdate,a.zdate,c.gifttype,c.fromnum,c.tonum,c.premitnum,c.ismore,a.substitute,a.billtype,c.pricelimit,c.itemid,c.memberprice,d.refsnum,c.typeid, typename.backcolor as stypeid from  #A,kc_promotionset  a (nolock) inner join kc_promotionrule  c  (nolock) on c.billid=a.billid and c.atindex=1 inner join kc_promoshow  d  (nolock)  on c.billid=d.billid left join  (select  billid, (SUBSTRING((SELECT ','+SUBSTRING(STYPEID,1,CHARINDEX('_',STYPEID)-1) FROM kc_promotionset (nolock) where billid=T.billid FOR XML PATH('')),2,1000)) as STYPEID,backcolor   from (select distinct a.billid,c.typename as backcolor,a.batchno,b.stypeid  from kc_promotionset a (nolock) left join kc_promotiontype b  (nolock)   on a.billid=b.billid left join (select typeid from basetype (nolock)  group by typeid union all select 28739)d  on d.typeid=charindex(cast(d.typeid as varchar),b.stypeid ,0) left join dic_typeclass c  (nolock)  on b.typeid =c.typeid where ((((A.STYPEID =SUBSTRING(b.STYPEID,1,CHARINDEX('_',b.STYPEID)-1)) or (b.TYPEFLAG=1 and b.TYPEID=A.STYPEID)))))T group by billid ,backcolor  ) as typename  on  typename.billid=typename.billid where a.withvip=0  and  ((a.BATCHNO_BUYFROM=1) or (a.BATCHNO_BUYFROM=0 and getdate() between isnull(a.qdate,'1900-01-01 00:00:00.000') and isnull(a.zdate,'2999-12-01 23:59:59.99'))) and  isnull(c.unitid,0)>=0 and a.substitute in (1,4)  and  (a.billstate=1 and  (((CONVERT(datetime,convert(varchar,getdate(),23)+' '+from_time))<=CONVERT(datetime,',')+CONVERT(datetime,',')+getdate(),23)+' '+to_time)) and  ((CONVERT(datetime,convert(varchar,getdate(),23)+' '+p_from_time)<=CONVERT(datetime,getdate(),23)+' '+p_to_time) or p_from_time is null) )) order by a.BATCHNO_BUYFROM desc,typename.backcolor,a.billdate, a.billnumber,c.positionno)t", text);
				DataTable dataTable = SQLHelper.ExecuteDataTable(DataConn.getConnStr(DBName), cmdText);
				string text4 = string.Empty;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow row = dataTable.Rows[i];
					// SPROID is always written as 5 and FPRICE as 0. A blank stypeid is stored as
					// 0. The guard on SBILLNID, STYPEID and SPROID skips rows already stored.
					text4 += string.Format("if not exists (select billnid from QPWEBPROMOPTYPE where SBILLNID='{0}' and STYPEID='{1}' and SPROID='{4}') insert into QPWEBPROMOPTYPE(SBILLNID,STYPEID,FROMNUM,TONUM,SPROID,ISMORE,BILLTYPE,ITEMID,FPRICE,REFSNUM) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}') ", QuoteSqlValue(billNid), string.IsNullOrEmpty(Convert.ToString(row["stypeid"])) ? "0" : QuoteSqlValue(row["stypeid"]), QuoteSqlValue(row["fromnum"]), QuoteSqlValue(row["tonum"]), "5", QuoteSqlValue(row["ismore"]), QuoteSqlValue(row["billtype"]), QuoteSqlValue(row["itemid"]), "0", QuoteSqlValue(row["refsnum"]));
				}
				// As in GetNotStock, true requires a positive count from ExecuteSql, and any
				// exception gives false.
				result = (SQLHelper.ExecuteSql(DataConn.getConnStr(DBName), text4) > 0);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private static string QuoteSqlValue(object value)
		{
			// Doubling each single quote lets the value sit inside a '...' literal in the SQL
			// text. For example, O'Brien becomes O''Brien.
			return Convert.ToString(value).Replace("'", "''");
		}
	}
}
