/*
 * Builds and runs SQL queries that return stock rows and customer rows as DataTables from the
 * database selected by DBName. Both public methods first read the caller's LAB_USERDWDM row by
 * LOGINID up to three times to set three string flags from its SFGYS column. They then build a
 * WHERE clause from the parent id and search text, and append a filter on the login id unless the
 * flags lift it. Every caller-supplied value goes through SqlEscape before it is joined into the
 * SQL text.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        // 获取货主档案库存信息
		public override DataTable GetStockList(string DBName, string loginid, string parid)
		{
			// The three flags start empty. If no LAB_USERDWDM row matches the login, sqlIsit stays
			// "", so the later check picks the query without the login filter.
			string sqlIsit = "";
			string sqlIsp = "";
			string cmdtext = "";
			string lab_userdwdm = @"Select LAB_USERDWDM.* From LAB_USERDWDM Where LOGINID='" + SqlEscape(loginid) + "'";
			DataTable dt_userdwdm = SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), lab_userdwdm.ToString());
			if (dt_userdwdm != null && dt_userdwdm.Rows.Count != 0)
			{
				// sqlIsit becomes "1" only when SFGYS holds exactly "F"; any other value,
				// including an empty field, gives "0".
				if (dt_userdwdm.Rows[0]["SFGYS"].ToString() == "F")
				{
					sqlIsit = "1";
				}
				else
				{
					sqlIsit = "0";
				}
				lab_userdwdm = @"Select LAB_USERDWDM.SFGYS From LAB_USERDWDM Where LOGINID='" + SqlEscape(loginid) + "'";
				dt_userdwdm = SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), lab_userdwdm.ToString());
				// sqlIsp becomes "1" whenever this query for the same login returns any row,
				// whatever SFGYS holds.
				if (dt_userdwdm != null && dt_userdwdm.Rows.Count != 0)
				{
					sqlIsp = "1";
				}
				else
				{
					sqlIsp = "0";
				}
				lab_userdwdm = "Select * From LAB_USERDWDM Where LOGINID='" + SqlEscape(loginid) + "'";
				dt_userdwdm = SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), lab_userdwdm.ToString());
				if (dt_userdwdm != null && dt_userdwdm.Rows.Count != 0)
				{
					// cmdtext becomes "1" only when SFGYS holds exactly "1".
					if (dt_userdwdm.Rows[0]["SFGYS"].ToString() == "1")
					{
						cmdtext = "1";
					}
					else
					{
						cmdtext = "0";
					}
				}
			}
			string sql = "1=1 ";
			string a2 = "";
			sql = sql + " and T1559958377 in (select T1559958377 from T1559958376 where T1559958463 = '" + SqlEscape(parid) + "' and T1572386429 != '" + SqlEscape(parid) + "')";
			// A parid of "0" drops the parent subquery and resets the clause to "1=1 ", so no
			// parent restriction applies.
			if (parid == "0")
			{
				sql = "1=1 ";
			}
			//ProductId 产品编号 
			//ProductName 产品名称 
			//Specification 产品规格 
			//ProductModel 产品型号
			//PackageId 包装件数 
			//StockCount 产品数量
			//Unit 计量单位'
			if (sqlIsit != "1" || cmdtext == "1" || sqlIsp == "1")
			{
				// The inner join keeps only stock rows that have a matching product. The two left
				// joins add the package code and unit name, and give null where no dictionary or
				// unit row matches.
				a2 = @"Select SYS_DICTIONARY.DiCODE PackageId,T1559958303.Id 
                            ProductId,T1559958303.T1559958304 ProductName,T1559958303.T1559958305 Specification,T1559958303.T1559958306 ProductModel,T_BF0106.T1572376420 StockCount,T1559959075.T1559959075 Unit
                            From T_BF0106 
                            INNER Join T1559958303 On (T_BF0106.T1572386429=T1559958303.T1559958308) 
                            LEFT JOIN SYS_DICTIONARY ON SYS_DICTIONARY.DiTYPE = 'UNITS' AND T1559958303.T1692519268 = SYS_DICTIONARY.DiKEYID 
                            LEFT JOIN T1559959075 ON T1559958303.T1559958311 = T1559959075.T1559959078  Where " + sql;
			}
			else
			{
				a2 = @"Select SYS_DICTIONARY.DiCODE PackageId,T1559958303.Id 
                            ProductId,T1559958303.T1559958304 ProductName,T1559958303.T1559958305 Specification,T1559958303.T1559958306 ProductModel,T_BF0106.T1572376420 StockCount,T1559959075.T1559959075 Unit
                            From T_BF0106 
                            INNER Join T1559958303 On (T_BF0106.T1572386429=T1559958303.T1559958308) 
                            LEFT JOIN SYS_DICTIONARY ON SYS_DICTIONARY.DiTYPE = 'UNITS' AND T1559958303.T1692519268 = SYS_DICTIONARY.DiKEYID 
                            LEFT JOIN T1559959075 ON T1559958303.T1559958311 = T1559959075.T1559959078  Where " + sql + " and T1559958463 = '" + SqlEscape(loginid) + "'";
			}
			return SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), a2);
		}

        // 获取客户档案信息
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            string sqlIsit = "";
            string sqlIsp = "";
            string cmdtext = "";
            string lab_userdwdm = @"Select LAB_USERDWDM.* From LAB_USERDWDM Where LOGINID='" + SqlEscape(loginid) + "'";
            DataTable dt_userdwdm = SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), lab_userdwdm.ToString());
            if (dt_userdwdm != null && dt_userdwdm.Rows.Count != 0)
            {
                if (dt_userdwdm.Rows[0]["SFGYS"].ToString() == "F")
                {
                    sqlIsit = "1";
                }
                else
                {
                    sqlIsit = "0";
                }
            }
            lab_userdwdm = @"Select LAB_USERDWDM.SFGYS From LAB_USERDWDM Where LOGINID='" + SqlEscape(loginid) + "'";
            dt_userdwdm = SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), lab_userdwdm.ToString());
            if (dt_userdwdm != null && dt_userdwdm.Rows.Count != 0)
            {
                sqlIsp = "1";
            }
            else
            {
                sqlIsp = "0";
            }
			lab_userdwdm = "Select * From LAB_USERDWDM Where LOGINID='" + SqlEscape(loginid) + "'";
			dt_userdwdm = SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), lab_userdwdm.ToString());
			if (dt_userdwdm != null && dt_userdwdm.Rows.Count != 0)
			{
				if (dt_userdwdm.Rows[0]["SFGYS"].ToString() == "1")
				{
					cmdtext = "1";
				}
				else
				{
					cmdtext = "0";
				}
			}
			string x = "";
			string startup = "1=1 ";
			// Here a null or empty parid skips the parent filter entirely, and "0" clears it as
			// well.
			if (!string.IsNullOrEmpty(parid))
			{
				startup = startup + @" and T1559958377 in (select T1559958377 from T1559958376 where T1559958463 = '" + SqlEscape(parid) + "' and T1559958377 != '" + SqlEscape(parid) + "')";
				if (parid == "0")
				{
					startup = "1=1 ";
				}
			}
			// A non-empty usercode replaces any parent filter with four LIKE conditions. usercode,
			// fullname, tel and py are all trimmed, so none may be null. An empty one yields '%%',
			// which matches any non-null value.
			if (!string.IsNullOrEmpty(usercode.Trim()))
			{
				startup = "1=1 ";
				startup = startup + @" and T1559958376.T1559958380 LIKE '%" + SqlEscape(usercode.Trim())
					+ "%' and T1559958376.T1559958381 LIKE '%" + SqlEscape(fullname.Trim())
					+ "%' and T1559958376.T1559958387 LIKE '%" + SqlEscape(tel.Trim())
					+ "%' and T1559958376.T1559958391 LIKE '%" + SqlEscape(py.Trim()) + "%'";
			}
			if (sqlIsit != "1" || cmdtext == "1" || sqlIsp == "1")
			{
				// Ordering by Id returns customers in a stable order.
				x = @"Select T1559958376.Id CustomerId,T1559958376.T1559958380 CustomerNo,T1559958376.T1559958381 CustomerName,
                                    T1559958376.T1559958380 ContactPerson,T1559958376.T1559958382 Address,T1559958376.T1559958387 Tel,
                                    T1559958376.T1559958388 Phone,T1559958376.T1559958389 Email From T1559958376 Where " + startup + " order by T1559958376.Id";
			}
			else
			{
				x = @"Select T1559958376.Id CustomerId,T1559958376.T1559958380 CustomerNo,T1559958376.T1559958381 CustomerName,
                                    T1559958376.T1559958380 ContactPerson,T1559958376.T1559958382 Address,T1559958376.T1559958387 Tel,
                                    T1559958376.T1559958388 Phone,T1559958376.T1559958389 Email From T1559958376 Where " + startup + " and T1559958376.T1559958463 = '" + SqlEscape(loginid) + "' order by T1559958376.Id";
			}
			return SqlHelper.ExecuteDataTable(SQLConn.GetDataSource(DBName), x);
		}

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example,
        /// "O'Neil" becomes "O''Neil". A null value stays null and concatenates as an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
