/*
 * Runs permission checks, a login check and seal-image writes against a database picked by code.
 * Each method builds SQL text by joining fixed fragments from Common with caller values passed
 * through EscapeSqlValue, resolves the target via DALCommon.GetDataBaseName and runs it through
 * CommonDataQueryDB. Read methods compare the first cell of the first row with
 * Common.TheBarringPermissions, while write methods return what ExecuteNonQuery returns. No state
 * is kept between calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class DraviDexV40 : BaseWEBEditionName
	{
		/// <param name="limit">权限代码</param>
		/// <param name="loginid">当前登录ID</param>
		/// <param name="DBname">财务代码</param>
		/// <returns>0 失败 1 有权限 2 无权限</returns>
		public override int Permissions(string limit, string loginid,string DBname)
		{
			int flag = 0;
			StringBuilder strSql = new StringBuilder();
			// limit and loginid are joined with nothing between them, and a single quote is
			// appended after loginid.
			strSql = strSql.AppendFormat("{0}{1}{2}'", Common.ExecSql1, EscapeSqlValue(limit), EscapeSqlValue(loginid));
			DataTable dt1 = CommonDataQueryDB.GetDataTable(CommonDataQueryDB.GetSqlStringCommand(DALCommon.GetDataBaseName(DBname),strSql.ToString()));
			// Every branch below sets 1 or 2, so the initial 0 is not what gets returned.
			if (CommonDataQueryDB.GetRowCount(dt1) > 0)
			{
				if (Common.ToString(dt1.Rows[0][0]).Equals(Common.TheBarringPermissions))
				{
					flag = 1;
				}
				else
				{
					flag = 2;
				}
			}
			else
			{
				flag = 2;
			}
			return flag;
		}

		public override bool DeveloperLogin(string username, string password, string DBName)
		{
			string DeveloperPassword = Common.DeveloperPassword;
			StringBuilder strSql = new StringBuilder();
			// Only username goes into the query; password never reaches the database.
			strSql = strSql.AppendFormat("{0}{1}{2}", Common.DeveloperSQLLogon, EscapeSqlValue(username), Common.SingleQuotes);
			DataTable dt1 = CommonDataQueryDB.GetDataTable(CommonDataQueryDB.GetSqlStringCommand(DALCommon.GetDataBaseName(DBName), strSql.ToString()));
			if (CommonDataQueryDB.GetRowCount(dt1) > 0)
			{
				// Success needs at least one returned row and a password equal to
				// Common.DeveloperPassword as strings.
				if (Common.ToString(password).Equals(Common.ToString(DeveloperPassword)))
					return true;
			}
			return false;
		}

		/// <summary>
		/// 新消息开单权限
		/// </summary>
		public override int OpenMessageRights(string loginid, string DBName)
		{
			string userName = Common.UserName;
			// This first lookup uses Common.UserName, not loginid; if its value does not match
			// TheBarringPermissions, DealWithInformation is returned at once.
			if (Common.ToString(CommonDataQueryDB.GetSingle(DALCommon.GetDataBaseName(DBName), userName, 0)).Equals(Common.TheBarringPermissions))
			{
				// Any listed database code returns ClearInformation without the per-login query.
				if (DBName == Common.DBCode1884 || DBName == Common.DBCode1903 || DBName == Common.DBCode1922 || DBName == Common.DBCode1941 || DBName == Common.DBCode1879 || DBName == Common.DBCode1960 || DBName == Common.DBCode1979 || DBName == Common.DBCode1998 || DBName == Common.DBCode2017 || DBName == Common.DBCode2036 || DBName == Common.DBCode2053 || DBName == Common.DBCode2070 || DBName == Common.DBCode2087 || DBName == Common.DBCode2100 || DBName == Common.DBCode2113 || DBName == Common.DBCode2130 || DBName == Common.DBCode2147 || DBName == Common.DBCode2164 || DBName == Common.DBCode2181)
				{
					return Common.ClearInformation;
				}
				StringBuilder strSqlServisa = new StringBuilder();
				strSqlServisa = strSqlServisa.AppendFormat("{0}{1}{2}'", Common.OpenMessageRights2, EscapeSqlValue(loginid), Common.OpenMessageRights3);
				DataTable dt3 = CommonDataQueryDB.GetDataTable(CommonDataQueryDB.GetSqlStringCommand(DALCommon.GetDataBaseName(DBName),strSqlServisa.ToString()));
				// An empty result or a non-matching value falls through to DealWithInformation.
				if (CommonDataQueryDB.GetRowCount(dt3) > 0)
				{
					if (Common.ToString(dt3.Rows[0][0]).Equals(Common.TheBarringPermissions))
					{
						return Common.ClearInformation;
					}
				}
			}
			return Common.DealWithInformation;
		}

		public override int IfCommoditiesImagesExists(string ptypeid, string nubcount,string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			 strSql = strSql.AppendFormat("{0}{1}{2}{3}{4}",  Common.IfCommoditiesImagesExists1, EscapeSqlValue(ptypeid), Common.IfCommoditiesImagesExists2, EscapeSqlValue(nubcount), Common.SingleQuotes);

			return CommonDataQueryDB.ExecuteNonQuery(CommonDataQueryDB.GetSqlStringCommand(DALCommon.GetDataBaseName(DBName),strSql.ToString()));
		}

		public override int NewSeal(string ptypeid, string nub, byte[] imageBytes,string DBName)
		{
			StringBuilder strSql = new StringBuilder();

			strSql = strSql.AppendFormat("{0}{1}{2}{3}{4}", Common.NewSeal1, EscapeSqlValue(ptypeid), Common.NewSeal2, EscapeSqlValue(nub), Common.NewSeal3);

			// imageBytes goes to GetSqlStringCommand separately instead of inside the SQL text.
			return CommonDataQueryDB.ExecuteNonQuery(CommonDataQueryDB.GetSqlStringCommand(DALCommon.GetDataBaseName(DBName),strSql.ToString(), imageBytes));
		}

		private static string EscapeSqlValue(string value)
		{
			// Doubling quotes keeps a value inside a quoted SQL literal, so O'Neil becomes
			// O''Neil; null stays null.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
