/*
 * Reads and writes limit groups, rights and price-rights rows in a SQLite database chosen per call
 * by name through SQLiteDB.CommonDB. Almost every method opens its own call to SQLiteHelper, so no
 * state is shared between calls. Most statements bind values as SQLite parameters.
 * AddFastSetRightsGroup only builds an insert statement as text with quotes doubled, and
 * UpdateFastSetRightsGroup runs any given SQL text unparameterised, such as that one. Price-rights
 * writes are upserts keyed on user, price type and update target.
 */
using System.Text;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Data.Odbc;
using System;
using System.Security.Cryptography;
using System.Data.Common;
using Model;
using System.Web;
using System.Linq;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using DBUtility;

namespace DBUtility.WEBEditionName
{
public partial class DraviDexV40 : DBUtility.WEBEditionName.BaseWEBEditionName
{
	public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
	{
		string cmdText = "\n                      update [AQXT_LimitGroup] set [limitCode] = @limitCode,[limitName] = @limitName,[comment] = @comment where [id] = @id     ";
		SQLiteParameter[] cmdParms = new SQLiteParameter[]
		{
			new SQLiteParameter("@limitCode", limitCode),
			new SQLiteParameter("@limitName", limitName),
			new SQLiteParameter("@comment", comment),
			new SQLiteParameter("@id", LimitId)
		};
		// True only when at least one row changed, so an id that matches no group gives false
		// rather than an error.
		return SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), cmdText, cmdParms) > 0;
	}

	public override bool DelLimitGroup(string id, string DBName)
	{
		string cmdText = "\n                      select * from Sys_QL_TRAN_SITE where limitGroupId = @id     ";
		// The result is true when this first count is not positive. Otherwise it is whether the
		// second count is nonzero.
		if (SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), cmdText, new SQLiteParameter[] { new SQLiteParameter("@id", id) }) > 0)
		{
			cmdText = "\n                      select * from AQXT_RightsGroupLimit where limitGroupId = @id and stateId = 1       ";
			int num = SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), cmdText, new SQLiteParameter[] { new SQLiteParameter("@id", id) });
			return num != 0;
		}
		return true;
	}

	public override DataTable GetWLTMobileTreeList(string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		// Rows with null or empty managecode are filtered out, so the IFNULL default never applies
		// here. The decimal cast sorts codes numerically, putting '9' before '10' rather than
		// after it as text order would.
		strSql.Append("\n                      select loginName,managecode,cast(IFNULL(managecode,'1') as decimal) as ordernum from Sys_QL_Mobile_Manage                      where loginName != 'admin' and ifnull(managecode,'') != '' and stateId =1               order by ordernum ");
		return SQLiteHelper.ExecuteDataTable(SQLiteDB.CommonDB(DBName), strSql.ToString());
	}

	public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
	{
		string cmdText = "\n                      INSERT INTO [AQXT_LimitGroup](\n                      [limitCode],[limitName],[comment],[stateId],[createTime]                      )         VALUES                      (@limitCode,@limitName,@comment,1,@createTime)     ";
		SQLiteParameter[] cmdParms = new SQLiteParameter[]
		{
			new SQLiteParameter("@limitCode", limitCode),
			new SQLiteParameter("@limitName", limitName),
			new SQLiteParameter("@comment", comment),
			new SQLiteParameter("@createTime", DateTime.Now.ToString())
		};
		bool result;
		// The result is true when the insert succeeds. The following delete clears any leftover
		// rights rows for the new group's id, looked up by its limitCode.
		if (SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), cmdText, cmdParms) > 0)
		{
			// max(id) picks the highest id carrying this limitCode, which is the row just inserted
			// unless an older group shares the code.
			cmdText = "\n                          DELETE from AQXT_RightsGroupLimit where limitGroupId = (select max(id) from AQXT_LimitGroup where limitCode = @limitGroupId)                         ";
			int num = SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), cmdText, new SQLiteParameter[] { new SQLiteParameter("@limitGroupId", limitCode) });
			// Any count of zero or more is success, so a delete that finds no leftover rights rows
			// still returns true.
			result = (num >= 0);
		}
		else
		{
			result = false;
		}
		return result;
	}

	public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
	{
		string cmdText = "\n                      select id from AQXT_LimitGroup where (limitCode = @limitCode or limitName = @limitName) and id != @id       ";
		SQLiteParameter[] cmdParms = new SQLiteParameter[]
		{
			new SQLiteParameter("@limitCode", limitCode),
			new SQLiteParameter("@limitName", limitName),
			new SQLiteParameter("@id", LimitId)
		};
		// The first id found is converted to an int. Any match with a positive id gives true. If
		// the helper returns null, Convert.ToInt32 yields 0 and so false.
		return Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteDB.CommonDB(DBName), cmdText, cmdParms)) > 0;
	}

	public override DataTable GetWLTServTreeList(string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		// Unlike the mobile list, there is no managecode filter, so a null managecode sorts as 1
		// through the IFNULL default.
		strSql.Append("\n                      select loginName,managecode,cast(IFNULL(managecode,'1') as decimal) as ordernum from Sys_QL_Service               where stateId =1  order by ordernum             ");
		return SQLiteHelper.ExecuteDataTable(SQLiteDB.CommonDB(DBName), strSql.ToString());
	}

	public override DataTable GetFastSetRightsGroup(string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		strSql.Append("\n                      select * from AQXT_FastSetRightsGroup \n                      ");
		return SQLiteHelper.ExecuteDataTable(SQLiteDB.CommonDB(DBName), strSql.ToString());
	}

	public override DataTable GetRightsByRightsGroupId(string id, string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		// Rows come back oldest update first, by the updateTime column.
		strSql.Append("\n                      SELECT * FROM AQXT_RightsGroupLimit WHERE rightsGroupId = @rightsGroupId ORDER BY updateTime                 ");
		SQLiteParameter[] cmdParms = new SQLiteParameter[]
		{
			new SQLiteParameter("@rightsGroupId", id)
		};
		return SQLiteHelper.ExecuteDataTable(SQLiteDB.CommonDB(DBName), strSql.ToString(), cmdParms);
	}

	public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
	{
		StringBuilder strSql = new StringBuilder();
		// The "commodity" type is stored with the fixed limitType 'HaveRadio'. Every other type is
		// stored as given.
		if ("commodity".Equals(limitType))
		{
			strSql.Append("\n                          INSERT INTO AQXT_FastSetRightsGroup \n                          (userid,limitCode,stateId,limitType,operateUserName) values \n                          ('{0}','{1}',1,'HaveRadio','admin');                         ".FormatWith(new object[]
			{
				(userid ?? string.Empty).Replace("'", "''"),
				(limitValue ?? string.Empty).Replace("'", "''")
			}));
		}
		else
		{
			strSql.Append("\n                          INSERT INTO AQXT_FastSetRightsGroup \n                          (userid,limitCode,stateId,limitType,operateUserName) values \n                          ('{0}','{1}',1,'{2}','admin');                         ".FormatWith(new object[]
			{
				(userid ?? string.Empty).Replace("'", "''"),
				(limitValue ?? string.Empty).Replace("'", "''"),
				(limitType ?? string.Empty).Replace("'", "''")
			}));
		}
		// Nothing is executed here. The caller receives the statement text and must run it, for
		// example through UpdateFastSetRightsGroup.
		return strSql.ToString();
	}

	public override int UpdateFastSetRightsGroup(string sql, string DBName)
	{
		return SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), sql);
	}

	public override DataTable GetWLTPriceRightsList(string userid, string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		// Only rights on active price types with limitType 'position' are returned. Rows whose
		// pricetypename equals the userid sort first.
		strSql.Append("\n                      select * from AQXT_WLTPriceRights where userid = @userid                     and pricetypeid IN ( SELECT o.id FROM AQXT_PriceType o WHERE o.stateId = 1 )                     and limitType='position'                      order by (case when pricetypename=@userid then 0 else 1 end)                     ");
		SQLiteParameter[] cmdParms = new SQLiteParameter[]
		{
			new SQLiteParameter("@userid", userid)
		};
		return SQLiteHelper.ExecuteDataTable(SQLiteDB.CommonDB(DBName), strSql.ToString(), cmdParms);
	}

	public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		SQLiteParameter[] cmdParms;
		if ("greenPassage".Equals(operation))
		{
			// SQLite's ON CONFLICT target needs a unique index over userid, pricetypeid and
			// updateTarget. On a clash, this branch reactivates the row, sets a fixed label and
			// overwrites limitValue from the new insert.
			strSql.Append("\n  INSERT INTO AQXT_WLTPriceRights (userid,pricetypeid,limitValue,updateTarget,stateId,limitType,operateUserName) VALUES\n  (@userid,@pricetypeid,@limitValue,'position',1,'create','admin')\n\n                      ON CONFLICT(userid,pricetypeid,updateTarget) DO UPDATE\n                      SET stateId=1,limitType='设置绿色通道未选中价格类型',operateUserName='admin',limitValue=excluded.limitValue;                     ");
			cmdParms = new SQLiteParameter[]
			{
				new SQLiteParameter("@userid", userid),
				new SQLiteParameter("@pricetypeid", pricetypeid),
				new SQLiteParameter("@limitValue", pricetypename)
			};
		}
		else
		{
			// This branch writes no limitValue. On conflict it reactivates the row with a
			// different fixed label and leaves any existing limitValue unchanged.
			strSql.Append("\n  INSERT INTO AQXT_WLTPriceRights (userid,pricetypeid,updateTarget,stateId,limitType,operateUserName) VALUES\n  (@userid,@pricetypeid,'position',1,'create','admin')\n\n                      ON CONFLICT(userid,pricetypeid,updateTarget) DO UPDATE\n                      SET stateId=1,limitType='设置绿色通道选中价格类型',operateUserName='admin';                     ");
			cmdParms = new SQLiteParameter[]
			{
				new SQLiteParameter("@userid", userid),
				new SQLiteParameter("@pricetypeid", pricetypeid)
			};
		}
		// Returns the raw count from the helper. Each branch inserts or updates a single keyed
		// row.
		return SQLiteHelper.ExecuteNonQuery(SQLiteDB.CommonDB(DBName), strSql.ToString(), cmdParms);
	}

	public override DataTable GetFastSetCommoditiesRights(string DBName)
	{
		StringBuilder strSql = new StringBuilder();
		// Only rows with limitType 'commoditiesLogin' are read, from AQXT_FastSetRights rather
		// than the FastSetRightsGroup table.
		strSql.Append("\n                      select * from AQXT_FastSetRights where limitType = 'commoditiesLogin'  \n                      ");
		return SQLiteHelper.ExecuteDataTable(SQLiteDB.CommonDB(DBName), strSql.ToString());
	}
}
}
