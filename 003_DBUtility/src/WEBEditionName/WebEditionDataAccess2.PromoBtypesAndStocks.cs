/*
 * Runs the SQL behind promotion bills that pick product types (postbtype) and stock entries
 * (posktype). The paged readers GetPromoBtype and GetPromoStock first call GetNoClient or
 * GetNotStock whenever btypeid is non-empty. Those checks find matching ktypeids that are not yet
 * attached and write one ptemp row for each. The reader returns null and a zero count when the
 * check writes nothing. Each query is built by splicing text and runs on a fresh connection from
 * NewConnecttion(DBName). The billNid argument is spliced in as raw SQL text, not as a quoted
 * value.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class WebEditionDataAccess2 : BaseWEBEditionName
	{
		public bool GetNoClient(string btypeid, string billNid, string DBName)
		{
			bool result;
			try
			{
				string[] array = btypeid.Split(new char[]
				{
					','
				});
				string strSql = "SELECT * FROM (";
				for (int i = 0; i < array.Length; i++)
				{
					// Only the first 7 characters of each comma-separated entry are used, so
					// "BT12003-x" becomes "BT12003". An entry shorter than 7 characters makes
					// Substring throw, and the catch turns that into false.
					string item = array[i].Substring(0, 7);
					// The BT12003 code expands through Ltype to every linked Kztype with
					// useflag=0. Any other code is matched directly against Kztype.ktypeid.
					if (item == "BT12003")
					{
						strSql = string.Concat(new object[]
						{
							strSql,
							(i > 0) ? " UNION ALL" : string.Empty,
							" SELECT ktypeid FROM Kztype WHERE ktypeid IN (SELECT ltypeid FROM Ltype WHERE btypeid in ('",
							item,
							"') AND useflag=0 )"
						});
					}
					else if (i == 0)
					{
						strSql = strSql + " SELECT ktypeid FROM Kztype WHERE ktypeid IN ('" + SqlText(item) + "')";
					}
					else
					{
						strSql = strSql + " UNION ALL SELECT ktypeid FROM Kztype WHERE ktypeid IN ('" + SqlText(item) + "')";
					}
				}
				// Drops ktypeids that already appear in posktype under the billNid condition. It
				// also drops any ktypeid that matches the first ktypeid1 of a MUpdate row with
				// hasbill=0.
				strSql = strSql + ") k WHERE K.ktypeid NOT IN(SELECT ktypeid FROM posktype WHERE " + billNid + " UNION SELECT TOP 1 ktypeid1 FROM MUpdate WHERE hasbill=0  AND ktypeid=k.ktypeid)";
				DataTable dataTable = SqlHelper.GetTable(this.NewConnecttion(DBName), strSql);
				if (dataTable == null || dataTable.Rows.Count < 1)
				{
					result = false;
				}
				else
				{
					string str = string.Empty;
					for (int j = 0; j < dataTable.Rows.Count; j++)
					{
						// All inserts go into one batch. billNid fills billid, and the ktypeid is
						// repeated into f1, f2 and f3.
						str = str + string.Format("INSERT INTO ptemp(billid,f1,f2,f3) SELECT {0},'{1}','{1}','{1}' ;", new object[]
						{
							billNid,
							dataTable.Rows[j]["ktypeid"]
						});
					}
					// Returns true only if the batch reports at least one affected row.
					result = (SqlHelper.ExecuteNonQuery(this.NewConnecttion(DBName), str) > 0);
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
		{
			bool flag = base.DBTableExists(DBName);
			// A non-empty btypeid acts as a filter. If the check adds nothing to ptemp, the page
			// is skipped and count is reset to 0.
			if (!string.IsNullOrEmpty(btypeid) && !this.GetNoClient(btypeid, billNid, DBName))
			{
				count = 0;
				return null;
			}
			// Placeholder {2} is prefixed with "p.", so billNid must begin with a postbtype
			// column. Both unit columns show AllType.producetype when alltypecntzt is 1 and the
			// unit name otherwise. Rows are numbered by xh. With pagesize 20 and page 3 the window
			// is 41..60.
			string strSql = "SELECT * FROM(SELECT ROW_NUMBER() OVER(order by p.xh) as RowNumber,p.btypeid,b.fullnumber,b.fullname,p.unitid,\r\n             case at.alltypecntzt when 1 then at.producetype else u1.name end 'unitname',\r\n             case at.alltypecntzt when 1 then at.producetype else u1.name end 'unitname1',\r\n             p.xh,p.hascase,p.caseqty,p.bzqty   FROM postbtype p LEFT JOIN btype b ON p.btypeid=b.btypeid LEFT JOIN unit u1 ON p.unitid=u1.unitid\r\n             LEFT JOIN AllType at ON at.alltypeid=b.alltypeid WHERE p.{2}) k WHERE RowNumber BETWEEN {0}*({1}-1)+1 AND {0}*{1} ORDER BY RowNumber ASC";
			string strSql2 = string.Format("SELECT count(*) FROM postbtype  p  WHERE {0}", new object[]
			{
				billNid
			});
			// The total is counted over postbtype alone with the same condition, and it ignores
			// paging.
			count = Convert.ToInt32(SqlHelper.GetRowValue(this.NewConnecttion(DBName), strSql2));
			return SqlHelper.GetTable(this.NewConnecttion(DBName), string.Format(strSql, new object[]
			{
				pagesize,
				page,
				billNid
			}));
		}

		public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
		{
			// btypeid is spliced in unquoted, and billnumberId is appended as an extra AND
			// condition.
			string strSql = string.Format("DELETE FROM postbtype WHERE btypeid={0} and {1}", new object[]
			{
				btypeid,
				billnumberId
			});
			return SqlHelper.ExecuteNonQuery(this.NewConnecttion(DBName), strSql) > 0;
		}

		public bool CreatPromoStock(string DBName)
		{
			bool result;
			// Skips the work when the first billid, upper-cased, equals 'POS' with its quotes, and
			// returns false.
			if ((base.GetRowValue("posktype", "top 1 billid", DBName) + string.Empty).ToUpper() == "'POS'".ToUpper())
			{
				result = false;
			}
			else
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Adds every kzType ktypeid missing from posktype.dbo.posktype under billid 'pos'
				// with hascase 0. It then refreshes the user, card and mobile columns of every
				// posktype row from ktype.
				stringBuilder.Append("INSERT INTO posktype(billid, ktypeid,hascase) SELECT 'pos' ,ktypeid,0 from kzType WHERE ktypeid not in (\r\n                    select ktypeid from posktype.dbo.posktype \r\n                    )\r\n                    UPDATE posktype SET ");
				stringBuilder.Append("usertypeid=t.usertypeid, usercardid=t.usertypeid,mobile=t.mobile,isintegralk=0,isintegralp=0 FROM   posktype p LEFT JOIN ktype t ON t.ktypeid=p.ktypeid");
				int num = SqlHelper.ExecuteNonQuery(this.NewConnecttion(DBName), stringBuilder.ToString());
				result = (num > 0);
			}
			return result;
		}

		public bool GetNotStock(string btypeid, string billNid, string DBName)
		{
			bool result;
			try
			{
				string[] array = btypeid.Split(new char[]
				{
					','
				});
				string strSql = "SELECT * FROM(";
				for (int i = 0; i < array.Length; i++)
				{
					// Uses the same 7-character truncation as GetNoClient, so short entries end up
					// returning false through the catch.
					string item = array[i].Substring(0, 7);
					if (item == "BT12003")
					{
						// The BT12003 code is matched against Kztype.btypeid, while other codes
						// are matched against Ktype.btypeid.
						strSql = strSql + ((i > 0) ? " UNION ALL " : string.Empty) + "SELECT ktypeid FROM  Kztype WHERE btypeid in('" + item + "')";
					}
					else if (i == 0)
					{
						strSql = strSql + "SELECT ktypeid FROM Ktype WHERE btypeid IN ('" + SqlText(item) + "')";
					}
					else
					{
						strSql = strSql + " UNION ALL SELECT ktypeid FROM Ktype WHERE btypeid IN ('" + SqlText(item) + "')";
					}
				}
				// Only posktype rows under billNid are excluded here. MUpdate is not consulted.
				strSql = strSql + ") k WHERE K.ktypeid NOT IN(SELECT ktypeid FROM posktype WHERE " + billNid + ")";
				DataTable dataTable = SqlHelper.GetTable(this.NewConnecttion(DBName), strSql);
				if (dataTable == null || dataTable.Rows.Count < 1)
				{
					result = false;
				}
				else
				{
					string str = string.Empty;
					for (int j = 0; j < dataTable.Rows.Count; j++)
					{
						str = str + string.Format("INSERT INTO ptemp(billid,f1,f2,f3) SELECT {0},'{1}','{1}','{1}' ;", new object[]
						{
							billNid,
							dataTable.Rows[j]["ktypeid"]
						});
					}
					result = (SqlHelper.ExecuteNonQuery(this.NewConnecttion(DBName), str) > 0);
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
		{
			bool flag = base.DBTableExists(DBName);
			if (!string.IsNullOrEmpty(btypeid) && !this.GetNotStock(btypeid, billNid, DBName))
			{
				count = 0;
				return null;
			}
			// Rows are numbered by ktypeid and paged with the same pagesize*(page-1)+1 to
			// pagesize*page window. The "k." prefix means billNid must name a posktype column.
			string strSql = "SELECT * FROM(SELECT ROW_NUMBER() over( order by k.ktypeid) as RowNumber,k.ktypeid,kt.btypeid,b.fullnumber,b.fullname,kt.fullnumber as ksfullnumber,kt.fullname as ksfullname, \r\n                         u1.name as unitname,u2.name as unitname1,k.hascase,k.caseqty,k.bzqty,k.sales,k.istop,k.isnew FROM posktype k LEFT JOIN   Kztype kt ON kt.ktypeid=k.ktypeid \r\n                         LEFT JOIN btype b ON kt.btypeid=b.btypeid LEFT JOIN unit u1 ON kt.unitid=u1.unitid LEFT JOIN unit u2 ON kt.unitid1=u2.unitid WHERE k.{2}) m WHERE RowNumber BETWEEN {0}*({1}-1)+1 AND {0}*{1} ORDER BY RowNumber ASC";
			// The count query repeats the page query's left joins and filter, so it counts the
			// same row set before paging.
			string strSql2 = string.Format("SELECT count(*) FROM  posktype k LEFT JOIN   Kztype kt ON kt.ktypeid=k.ktypeid \r\n                         LEFT JOIN btype b ON kt.btypeid=b.btypeid LEFT JOIN unit u1 ON kt.unitid=u1.unitid LEFT JOIN unit u2 ON kt.unitid1=u2.unitid WHERE k.{0}", new object[]
			{
				billNid
			});
			count = Convert.ToInt32(SqlHelper.GetRowValue(this.NewConnecttion(DBName), strSql2));
			return SqlHelper.GetTable(this.NewConnecttion(DBName), string.Format(strSql, new object[]
			{
				pagesize,
				page,
				billNid
			}));
		}

		public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
		{
			// Removes posktype rows whose ktypeid equals typeid and that also satisfy
			// billNumberID. Returns true if any row went.
			string strSql = string.Format("DELETE FROM posktype WHERE ktypeid={0} and {1}", new object[]
			{
				typeid,
				billNumberID
			});
			return SqlHelper.ExecuteNonQuery(this.NewConnecttion(DBName), strSql) > 0;
		}

		public bool CreatePromoPtype(string DBName)
		{
			bool result;
			// Uses the same 'POS' guard as CreatPromoStock, but reads the first ptypeid from
			// posptype.
			if ((base.GetRowValue("posptype", "top 1 ptypeid", DBName) + string.Empty).ToUpper() == "'POS'".ToUpper())
			{
				result = false;
			}
			else
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Copies ptype ids missing from posptype.dbo.posptype under billid 'pos'. It then
				// updates every posptype row from ptype.
				stringBuilder.Append("INSERT INTO posptype(billid, ptypeid) SELECT 'pos' ,ptypeid from ptype WHERE ptypeid not in (\r\n                    select ptypeid from posptype.dbo.posptype \r\n                    )\r\n                    UPDATE posptype SET ");
				stringBuilder.Append("usertypeid=t.usertypeid,usercardid=t.usertypeid,mobile=t.mobile,isintegralk=0,isintegralp=0 FROM   posptype p LEFT JOIN ptype t ON t.ptypeid=p.ptypeid\r\n                        ");
				int num = SqlHelper.ExecuteNonQuery(this.NewConnecttion(DBName), stringBuilder.ToString());
				result = (num > 0);
			}
			return result;
		}
	}
}
