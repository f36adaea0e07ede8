/*
 * Builds T-SQL batches for product groups and their member rows, collection rows, user rights and
 * user account status, and runs each batch on a connection that SqlHelper opens from the database
 * name passed in. Values are placed straight into the SQL text through two helpers. SqlText
 * doubles single quotes so a value can sit inside a quoted literal. SqlIntegerParsed rewrites
 * numeric arguments as plain integers, or throws before any SQL runs. The methods hold no state
 * between calls; each opens its own connection, and AddPtypeGroupSet opens two.
 */
using Model;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class LanriRix : BaseWEBEditionName
	{
		/// <summary>
		/// Doubles each single quote so the value can go inside a '...' literal, for example O'Neil
		/// becomes O''Neil. A null input stays null, and string.Format then inserts nothing in its
		/// place.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Parses the value as a 64-bit integer and writes it back out in invariant form. For
		/// example " -7 " becomes "-7", while "4.5", text that is not a number, or a value beyond
		/// long's range throws, so no SQL is built from it.
		/// </summary>
		private static string SqlIntegerParsed(string value)
		{
			return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
		public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
		{
			string updateSql = "update t_PtypeGroup set ptypeCode=@ptypeCode,ptypeName=@ptypeName,comment=@comment where ID=@ID";
			// The values are listed in the same order as their placeholders appear in updateSql,
			// with the row ID last to match @ID in the WHERE clause.
			object[] insertValue = new object[]{ ptypeCode, ptypeName, comment, ptypeId };
			string cmsString = SqlHelper.RefPreS3(updateSql, insertValue);
			int result = SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), cmsString);
			// Reports success only when the executed statement returns a positive count.
			return result > 0;
		}

		public override bool DelPtypeGroup(string ptypeId, string DBName)
		{
			// The group row and its member rows are removed in one batch on one connection, with
			// the same escaped ID used in both statements.
			string cmdText = string.Format("delete from t_PtypeGroup where ID='{0}'", SqlText(ptypeId));
			cmdText = string.Concat(cmdText, " delete from t_PtypeGroupSet where PtypeGroupiD='", SqlText(ptypeId), "'");
			int result = SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), cmdText);
			return result > 0;
		}

		public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
		{
			// Each comma-separated element of commodityBtypeid is handled in its own pass of the
			// loop below.
			string[] commodityBtypeidArray = commodityBtypeid.Split(new char[]{ ',' });
			string groupId = SqlIntegerParsed(ptypeid);
			// Two batches are built in parallel. cmdText first clears the group's existing member
			// rows and then adds the inserts; paramString never deletes anything.
			string cmdText = "DELETE t_PtypeGroupSet WHERE PtypeGroupID=@PtypeGroupID ";
			string paramString = string.Format("DECLARE @PtypeGroupID INT, @ID INT; SET @PtypeGroupID = {0}; ", groupId);
			for (int i = 0; i < commodityBtypeidArray.Length; i++)
			{
				string editbool = commodityBtypeidArray[i].Substring(0, commodityBtypeidArray[i].IndexOf(","));
				// An element of "0" adds only a placeholder assignment to @ID to both batches, so
				// no member row is added for it.
				if (editbool == "0")
				{
					cmdText += string.Format("SELECT @ID = {0}; ", 0);
					paramString += string.Format("SELECT @ID = {0}; ", 0);
				}
				else
				{
					// For the first element, only cmdText gets an INSERT, while paramString just
					// assigns the ID to @ID. Later elements add the same INSERT to both batches.
					if (i == 0)
					{
						cmdText += string.Format("INSERT t_PtypeGroupSet (PtypeGroupID, PtypeID) VALUES (@PtypeGroupID, {0}) ", SqlIntegerParsed(editbool));
						paramString += string.Format("SELECT @ID = {0}; ", SqlIntegerParsed(editbool));
					}
					else
					{
						cmdText += string.Format("INSERT t_PtypeGroupSet (PtypeGroupID, PtypeID) VALUES (@PtypeGroupID, {0}) ", SqlIntegerParsed(editbool));
						paramString += string.Format("INSERT t_PtypeGroupSet (PtypeGroupID, PtypeID) VALUES (@PtypeGroupID, {0}) ", SqlIntegerParsed(editbool));
					}
				}
			}
			paramString += string.Format("SELECT @PtypeGroupID = {0}; ", groupId);
			// The DECLARE and SET lines are put in front of cmdText here so that @PtypeGroupID is
			// defined when the DELETE runs.
			string CmStr = string.Format("DECLARE @PtypeGroupID INT, @ID INT; SET @PtypeGroupID = {1}; {0}", cmdText, groupId);
			string paramCmStr = string.Format("{0}", paramString);
			// The first batch's count is ignored, and the method's result comes only from the
			// second batch.
			SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), CmStr);
			return SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), paramCmStr) > 0;
		}

		public override DataTable GetFastCommodities(string DBName)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" SELECT ID,[number] AS ProductCode,Code AS BarCode,[name] AS ProductName,Standard,[dbo].[GetTypeName](t_Btype .BrandID) AS brand,StandardSaleOut,sellPrice,LowestSalePrice,CostPrice,netWeight,weight,pieceCount,ConversionRate,[dbo].[GetSpecificTypeName](listSpecificTypeID) AS TypeName,[dbo].[GetSpecificTypeName](listSpecificTypeID2) AS TypeName2,[dbo].[GetTypeName](t_Btype.TypeID) AS smallName ");
			// Returns whatever table the helper gives back for this query, with no filter and no
			// parameters.
			return SqlHelper.ExecDataTable(SqlHelper.OpenSqlConn(DBName), sb.ToString());
		}

		public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
		{
			// Both IDs are parsed as integers first, so a non-numeric argument throws before
			// anything is deleted. For example, ("5","3") produces "delete t_PtypeGroupSet where
			// ID=5 or  PtypeGroupID=3", which removes one row by its own ID and every row of group
			// 3.
			string[] commandStr = new string[]{ " delete t_PtypeGroupSet where ID=", SqlIntegerParsed(ptypeId), " or  PtypeGroupID=", SqlIntegerParsed(typeid), "" };
			// An empty argument array is passed, because the text has no placeholders.
			string CmStr = SqlHelper.RefPreS3(string.Concat(commandStr), new object[0]);
			int result = SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), CmStr);
			return result > 0;
		}

		public override int DelCollection(string nub, string DBName)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Format("DELETE FROM [T_Collection] WHERE [ID] = '{0}' ", SqlText(nub)));
			// Returns the count from the helper directly, so callers compare it against zero
			// themselves.
			return SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), sb.ToString());
		}

		public override int DeleteUserRights(string LoginID, int Num, string DBName)
		{
			// LoginID is escaped once here, so every statement below embeds the escaped value.
			LoginID = SqlText(LoginID);
			StringBuilder sb = new StringBuilder();
			// sb2 and sb3 are the same builder as sb, so every Append lands in the single batch
			// sent at the end.
			StringBuilder sb2 = sb;
			// This statement copies menu rows from t_MenuManager into t_UserRights for the user.
			// New IDs start from dbo.F_GetIdentity('t_UserRights', Num) and add ROW_NUMBER, so the
			// rows get consecutive IDs above that base. Empower is set to 0.
			sb2.Append(string.Format("INSERT INTO t_UserRights(ID,UserID,TypeID,MenuID,UserLogin,Code,Name,Empower) SELECT dbo.F_GetIdentity('t_UserRights' ,{0}) + ROW_NUMBER() OVER(ORDER BY ID) AS ID ,'{1},MenuType,MainMenu,MenuID,MenuCode,MenuName,0 FROM t_MenuManager ", Num, LoginID));
			// Each DELETE below narrows by user, TypeID and MenuID patterns. Together they strip
			// back the rights that were just copied, and they run in the order they are appended.
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16126 AND [MenuID] NOT LIKE 'RPCR%' AND [MenuID] NOT LIKE 'RPDY%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 15975 AND [MenuID] NOT LIKE 'RB%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND ([MenuID] LIKE 'N-RB-%' OR [MenuID] LIKE 'N-RC-%' or [MenuID] LIKE 'N-RC-90084'); ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 15975 AND [MenuID] LIKE 'RB-%' AND [MenuID] NOT LIKE 'RB-INS-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND [MenuID] LIKE 'N-RC-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16127 AND [MenuID] LIKE 'SPR-%' AND [MenuID] NOT LIKE 'SPR-AU4-%' AND [MenuID] NOT LIKE 'SPR-SBU-%' AND [MenuID] NOT LIKE 'SPR-ADR-%' AND [MenuID] NOT LIKE 'SPR-TDOU-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 15975 AND [MenuID] LIKE 'SPR-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND [MenuID] LIKE 'SPR-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND [MenuID] LIKE 'PRE-2011%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND [MenuID] LIKE 'PX-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 15975 AND [MenuID] LIKE 'PX-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND [MenuID] LIKE 'DF-A%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 15975 AND [MenuID] LIKE 'DF-A%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16119 AND [MenuID] NOT LIKE 'N-%' and [MenuID] not like 'A-CB-%'; ", LoginID));
			sb.Append(string.Format("DELETE FROM [t_UserRights] WHERE [UserID] = '{0}' AND [TypeID] = 16124 AND [MenuID] LIKE 'DB-%'; ", LoginID));
			StringBuilder sb3 = sb;
			// These two deletes match an exact Name as well as TypeID and MenuID, so only rows
			// with those exact names are removed.
			string[] commandStr = new string[]{ " DELETE FROM t_UserRights WHERE UserID='", LoginID, "' AND TypeID=16127 AND MenuID='YH-KTT' AND Name='扣麻袋(不准使用)'; DELETE FROM t_UserRights WHERE UserID='", LoginID, "' AND TypeID=16127 AND MenuID='YH-KTT' AND Name='扣麻袋（功夫门店）'; " };
			sb3.Append(string.Concat(commandStr));
			return SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), sb.ToString());
		}

		public override int RepeatLoginID(string LoginID, string DBName)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Format("SELECT UserID FROM t_UserInformation WHERE UserID='{0}' AND Empower IN(0,2)", SqlText(LoginID)));
			// Returns how many accounts with Empower 0 or 2 have this UserID, so 0 means the login
			// ID is not in use.
			int result = SqlHelper.ExecDataTable(SqlHelper.OpenSqlConn(DBName), sb.ToString()).Rows.Count;
			return result;
		}

		public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
		{
			LoginID = SqlText(LoginID);
			StringBuilder sb = new StringBuilder();
			// The operation type is compared with two fixed string values. A value matching
			// neither adds no statement, and the builder stays empty.
			if (!Empty.IsEmpty(OperationType) && "客服登录设置" == OperationType)
			{
				// Only the exact string "1" takes this branch. Any other value, including null,
				// falls to the else branch.
				if ("1" == loginsetOrIsStop)
				{
					// Deletes only rows already at Empower=2. The else branch moves every row for
					// the user to 2 except rows at Empower 1.
					sb.Append(string.Format("DELETE FROM t_UserInformation WHERE UserID='{0}' AND Empower=2 ", LoginID));
				}
				else
				{
					sb.Append(string.Format("UPDATE t_UserInformation SET Empower=2 WHERE UserID='{0}' AND Empower<>1 ", LoginID));
				}
			}
			if (!Empty.IsEmpty(OperationType) && "停用客服号" == OperationType)
			{
				if ("1" == loginsetOrIsStop)
				{
					// Under the second operation type, "1" sets Empower to 2 and any other value
					// sets it to 0, with no condition on the current value.
					sb.Append(string.Format("UPDATE t_UserInformation SET Empower=2 WHERE UserID='{0}' ", LoginID));
				}
				else
				{
					sb.Append(string.Format("UPDATE t_UserInformation SET Empower=0 WHERE UserID='{0}' ", LoginID));
				}
			}
			// Returns the count the helper reports for whatever batch was built.
			return SqlHelper.ExecNonQuery(SqlHelper.OpenSqlConn(DBName), sb.ToString());
		}
	}
}
