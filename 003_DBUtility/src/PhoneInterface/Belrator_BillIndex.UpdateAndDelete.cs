/*
 * Updates and deletes rows of the Belrator_BillIndex table in the database named by DbName,
 * passing SQL text to DbOperHandle.ExecNonQuery. Update builds one UPDATE statement from every
 * field of a model and keys it on BillID. Delete removes rows by integer BillID or by
 * BillNumberID, and DeleteList removes rows for a comma-separated list of BillIDs after checking
 * the list. Each method returns true only when the reported affected-row count is above zero, so a
 * key that matches no row gives false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data .SqlClient ;
using Maticsoft.DBUtility ;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// Belrator_BillIndex
	/// </summary>
	public partial class Belrator_BillIndex
	{
		/// <summary>
		/// Writes the model's columns onto the row whose BillID equals model.BillID, building the
		/// SET clause one column at a time. Most columns are set to SQL NULL when their model field
		/// is null, but a few are left out of the statement in that case so their stored values
		/// stay as they are.
		/// </summary>
		public bool Update(string DbName, Model.Belrator_BillIndex model)
		{
			StringBuilder strSql=new StringBuilder();
			// Only columns that carry a value add a parameter here, so the list grows in step with
			// the placeholders written into strSql and no placeholder is left without a value.
			List<SqlParameter> parameters = new List<SqlParameter>();
			strSql.Append("update Belrator_BillIndex set ");
			// Null-clearing pattern: a null field writes a literal NULL with no parameter, so the
			// stored value is wiped. For example, a model with ShopID null yields "ShopID= null ,"
			// and nothing is added to parameters.
			if (model.ShopID != null)
			{
				strSql.Append("ShopID=@ShopID,");
				parameters.Add(new SqlParameter("@ShopID", model.ShopID));
			}
			else
			{
				strSql.Append("ShopID= null ,");
			}
			// Skip pattern: IsInnerCode has no else branch, so a null value omits the column
			// entirely and the existing database value survives the update.
			if (model.IsInnerCode != null)
			{
				strSql.Append("IsInnerCode=@IsInnerCode,");
				parameters.Add(new SqlParameter("@IsInnerCode", model.IsInnerCode));
			}
			if (model.BillNumberID != null)
			{
				strSql.Append("BillNumberID=@BillNumberID,");
				parameters.Add(new SqlParameter("@BillNumberID", model.BillNumberID));
			}
			else
			{
				strSql.Append("BillNumberID= null ,");
			}
			if (model.BillANumberID != null)
			{
				strSql.Append("BillANumberID=@BillANumberID,");
				parameters.Add(new SqlParameter("@BillANumberID", model.BillANumberID));
			}
			else
			{
				strSql.Append("BillANumberID= null ,");
			}
			if (model.BillCreateUserID != null)
			{
				strSql.Append("BillCreateUserID=@BillCreateUserID,");
				parameters.Add(new SqlParameter("@BillCreateUserID", model.BillCreateUserID));
			}
			else
			{
				strSql.Append("BillCreateUserID= null ,");
			}
			if (model.BillCaseUserID != null)
			{
				strSql.Append("BillCaseUserID=@BillCaseUserID,");
				parameters.Add(new SqlParameter("@BillCaseUserID", model.BillCaseUserID));
			}
			else
			{
				strSql.Append("BillCaseUserID= null ,");
			}
			if (model.BillDate != null)
			{
				strSql.Append("BillDate=@BillDate,");
				parameters.Add(new SqlParameter("@BillDate", model.BillDate));
			}
			else
			{
				strSql.Append("BillDate= null ,");
			}
			// BillTypeID follows the skip pattern: when it is null the column is left untouched
			// rather than cleared.
			if (model.BillTypeID != null)
			{
				strSql.Append("BillTypeID=@BillTypeID,");
				parameters.Add(new SqlParameter("@BillTypeID", model.BillTypeID));
			}
			if (model.BillAreaID != null)
			{
				strSql.Append("BillAreaID=@BillAreaID,");
				parameters.Add(new SqlParameter("@BillAreaID", model.BillAreaID));
			}
			else
			{
				strSql.Append("BillAreaID= null ,");
			}
			if (model.BillMoney != null)
			{
				strSql.Append("BillMoney=@BillMoney,");
				parameters.Add(new SqlParameter("@BillMoney", model.BillMoney));
			}
			else
			{
				strSql.Append("BillMoney= null ,");
			}
			// IsNext and IsBillActivity below are also only written when non-null.
			if (model.IsNext != null)
			{
				strSql.Append("IsNext=@IsNext,");
				parameters.Add(new SqlParameter("@IsNext", model.IsNext));
			}
			if (model.BillReferenceID != null)
			{
				strSql.Append("BillReferenceID=@BillReferenceID,");
				parameters.Add(new SqlParameter("@BillReferenceID", model.BillReferenceID));
			}
			else
			{
				strSql.Append("BillReferenceID= null ,");
			}
			if (model.BillMyCompanyID != null)
			{
				strSql.Append("BillMyCompanyID=@BillMyCompanyID,");
				parameters.Add(new SqlParameter("@BillMyCompanyID", model.BillMyCompanyID));
			}
			else
			{
				strSql.Append("BillMyCompanyID= null ,");
			}
			if (model.IsBillActivity != null)
			{
				strSql.Append("IsBillActivity=@IsBillActivity,");
				parameters.Add(new SqlParameter("@IsBillActivity", model.IsBillActivity));
			}
			if (model.CreateDate != null)
			{
				strSql.Append("CreateDate=@CreateDate,");
				parameters.Add(new SqlParameter("@CreateDate", model.CreateDate));
			}
			else
			{
				strSql.Append("CreateDate= null ,");
			}
			if (model.TableType != null)
			{
				strSql.Append("TableType=@TableType,");
				parameters.Add(new SqlParameter("@TableType", model.TableType));
			}
			else
			{
				strSql.Append("TableType= null ,");
			}
			if (model.TableStateID != null)
			{
				strSql.Append("TableStateID=@TableStateID,");
				parameters.Add(new SqlParameter("@TableStateID", model.TableStateID));
			}
			else
			{
				strSql.Append("TableStateID= null ,");
			}
			if (model.CaseDate != null)
			{
				strSql.Append("CaseDate=@CaseDate,");
				parameters.Add(new SqlParameter("@CaseDate", model.CaseDate));
			}
			else
			{
				strSql.Append("CaseDate= null ,");
			}
			if (model.ValidDate != null)
			{
				strSql.Append("ValidDate=@ValidDate,");
				parameters.Add(new SqlParameter("@ValidDate", model.ValidDate));
			}
			else
			{
				strSql.Append("ValidDate= null ,");
			}
			if (model.ValidDateTypeID != null)
			{
				strSql.Append("ValidDateTypeID=@ValidDateTypeID,");
				parameters.Add(new SqlParameter("@ValidDateTypeID", model.ValidDateTypeID));
			}
			else
			{
				strSql.Append("ValidDateTypeID= null ,");
			}
			if (model.MakePayTypeID != null)
			{
				strSql.Append("MakePayTypeID=@MakePayTypeID,");
				parameters.Add(new SqlParameter("@MakePayTypeID", model.MakePayTypeID));
			}
			else
			{
				strSql.Append("MakePayTypeID= null ,");
			}
			if (model.MakeMoney != null)
			{
				strSql.Append("MakeMoney=@MakeMoney,");
				parameters.Add(new SqlParameter("@MakeMoney", model.MakeMoney));
			}
			else
			{
				strSql.Append("MakeMoney= null ,");
			}
			if (model.MakePayStateID != null)
			{
				strSql.Append("MakePayStateID=@MakePayStateID,");
				parameters.Add(new SqlParameter("@MakePayStateID", model.MakePayStateID));
			}
			else
			{
				strSql.Append("MakePayStateID= null ,");
			}
			if (model.MakeMoneyID != null)
			{
				strSql.Append("MakeMoneyID=@MakeMoneyID,");
				parameters.Add(new SqlParameter("@MakeMoneyID", model.MakeMoneyID));
			}
			else
			{
				strSql.Append("MakeMoneyID= null ,");
			}
			if (model.MakeMoneyID2 != null)
			{
				strSql.Append("MakeMoneyID2=@MakeMoneyID2,");
				parameters.Add(new SqlParameter("@MakeMoneyID2", model.MakeMoneyID2));
			}
			else
			{
				strSql.Append("MakeMoneyID2= null ,");
			}
			if (model.IsMakeEntering != null)
			{
				strSql.Append("IsMakeEntering=@IsMakeEntering,");
				parameters.Add(new SqlParameter("@IsMakeEntering", model.IsMakeEntering));
			}
			// IsHistory, SaveUserID and CaseUserID, together with IsMakeEntering above, are
			// skipped when null; any other column in this method is cleared to NULL.
			if (model.IsHistory != null)
			{
				strSql.Append("IsHistory=@IsHistory,");
				parameters.Add(new SqlParameter("@IsHistory", model.IsHistory));
			}
			if (model.SaveUserID != null)
			{
				strSql.Append("SaveUserID=@SaveUserID,");
				parameters.Add(new SqlParameter("@SaveUserID", model.SaveUserID));
			}
			if (model.CaseUserID != null)
			{
				strSql.Append("CaseUserID=@CaseUserID,");
				parameters.Add(new SqlParameter("@CaseUserID", model.CaseUserID));
			}
			// ProductTypeCount1 through ProductTypeCount10 each get their own branch, so a null
			// count clears only that column and leaves its siblings as the model gives them.
			if (model.ProductTypeCount1 != null)
			{
				strSql.Append("ProductTypeCount1=@ProductTypeCount1,");
				parameters.Add(new SqlParameter("@ProductTypeCount1", model.ProductTypeCount1));
			}
			else
			{
				strSql.Append("ProductTypeCount1= null ,");
			}
			if (model.ProductTypeCount2 != null)
			{
				strSql.Append("ProductTypeCount2=@ProductTypeCount2,");
				parameters.Add(new SqlParameter("@ProductTypeCount2", model.ProductTypeCount2));
			}
			else
			{
				strSql.Append("ProductTypeCount2= null ,");
			}
			if (model.ProductTypeCount3 != null)
			{
				strSql.Append("ProductTypeCount3=@ProductTypeCount3,");
				parameters.Add(new SqlParameter("@ProductTypeCount3", model.ProductTypeCount3));
			}
			else
			{
				strSql.Append("ProductTypeCount3= null ,");
			}
			if (model.ProductTypeCount4 != null)
			{
				strSql.Append("ProductTypeCount4=@ProductTypeCount4,");
				parameters.Add(new SqlParameter("@ProductTypeCount4", model.ProductTypeCount4));
			}
			else
			{
				strSql.Append("ProductTypeCount4= null ,");
			}
			if (model.ProductTypeCount5 != null)
			{
				strSql.Append("ProductTypeCount5=@ProductTypeCount5,");
				parameters.Add(new SqlParameter("@ProductTypeCount5", model.ProductTypeCount5));
			}
			else
			{
				strSql.Append("ProductTypeCount5= null ,");
			}
			if (model.ProductTypeCount6 != null)
			{
				strSql.Append("ProductTypeCount6=@ProductTypeCount6,");
				parameters.Add(new SqlParameter("@ProductTypeCount6", model.ProductTypeCount6));
			}
			else
			{
				strSql.Append("ProductTypeCount6= null ,");
			}
			if (model.ProductTypeCount7 != null)
			{
				strSql.Append("ProductTypeCount7=@ProductTypeCount7,");
				parameters.Add(new SqlParameter("@ProductTypeCount7", model.ProductTypeCount7));
			}
			else
			{
				strSql.Append("ProductTypeCount7= null ,");
			}
			if (model.ProductTypeCount8 != null)
			{
				strSql.Append("ProductTypeCount8=@ProductTypeCount8,");
				parameters.Add(new SqlParameter("@ProductTypeCount8", model.ProductTypeCount8));
			}
			else
			{
				strSql.Append("ProductTypeCount8= null ,");
			}
			if (model.ProductTypeCount9 != null)
			{
				strSql.Append("ProductTypeCount9=@ProductTypeCount9,");
				parameters.Add(new SqlParameter("@ProductTypeCount9", model.ProductTypeCount9));
			}
			else
			{
				strSql.Append("ProductTypeCount9= null ,");
			}
			if (model.ProductTypeCount10 != null)
			{
				strSql.Append("ProductTypeCount10=@ProductTypeCount10,");
				parameters.Add(new SqlParameter("@ProductTypeCount10", model.ProductTypeCount10));
			}
			else
			{
				strSql.Append("ProductTypeCount10= null ,");
			}
			if (model.Weight != null)
			{
				strSql.Append("Weight=@Weight,");
				parameters.Add(new SqlParameter("@Weight", model.Weight));
			}
			else
			{
				strSql.Append("Weight= null ,");
			}
			if (model.Etag != null)
			{
				strSql.Append("Etag=@Etag,");
				parameters.Add(new SqlParameter("@Etag", model.Etag));
			}
			else
			{
				strSql.Append("Etag= null ,");
			}
			if (model.ERPState != null)
			{
				strSql.Append("ERPState=@ERPState,");
				parameters.Add(new SqlParameter("@ERPState", model.ERPState));
			}
			else
			{
				strSql.Append("ERPState= null ,");
			}
			if (model.ERPCheckPerson != null)
			{
				strSql.Append("ERPCheckPerson=@ERPCheckPerson,");
				parameters.Add(new SqlParameter("@ERPCheckPerson", model.ERPCheckPerson));
			}
			else
			{
				strSql.Append("ERPCheckPerson= null ,");
			}
			// ERPCheckDate is appended in both branches and is the only fragment without a
			// trailing comma, which keeps the SET list well formed. Any column added after it must
			// move the comma, or the statement will end in ", where".
			if (model.ERPCheckDate != null)
			{
				strSql.Append("ERPCheckDate=@ERPCheckDate");
				parameters.Add(new SqlParameter("@ERPCheckDate", model.ERPCheckDate));
			}
			else
			{
				strSql.Append("ERPCheckDate= null ");
			}
			// BillID is always bound, whatever the other fields hold, so the statement never lacks
			// its key parameter.
			strSql.Append(" where BillID=@BillID");
			parameters.Add(new SqlParameter("@BillID", model.BillID));

			// A positive count means the BillID matched at least one row. An update whose key
			// matches nothing returns false rather than inserting a row.
			if (DbOperHandle.ExecNonQuery(DbName,  strSql.ToString(), parameters.ToArray()) >0)
			{
				return  true ;
			}
			else
			{
				return  false ;
			}
		}

		/// <summary>
		/// Deletes by integer BillID, writing the number straight into the text. Because Num is an
		/// int, the text can only hold digits and a sign; for example Num = 42 produces "delete
		/// from Belrator_BillIndex  where BillID=42".
		/// </summary>
		public bool Delete(string DbName, int Num)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Belrator_BillIndex ");
			strSql.Append(" where BillID="+Num+"" );

			// Returns true when at least one row was removed. A BillID that matches no row gives
			// false.
			if (DbOperHandle.ExecNonQuery(DbName,  strSql.ToString()) >0)
			{
				return  true ;
			}
			else
			{
				return  false ;
			}
		}


		/// <summary>
		/// Deletes every row whose BillNumberID equals the given string, so one call can remove
		/// several rows if the value repeats.
		/// </summary>
		public bool Delete(string DbName, string BillNumberID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Belrator_BillIndex ");
			strSql.Append(" where BillNumberID=@BillNumberID ");
			// The parameter is typed NVarChar with size 50. ADO.NET sends at most that many
			// characters of a variable-length input value, so a longer string is compared in its
			// cut-down form.
			SqlParameter[] parameters = {
					new SqlParameter("@BillNumberID", SqlDbType.NVarChar,50)			};
			// The value is assigned after construction because this SqlParameter constructor takes
			// a type and size rather than a value.
			parameters[0].Value = BillNumberID;

			if (DbOperHandle.ExecNonQuery(DbName,  strSql.ToString(),parameters) >0)
			{
				return  true ;
			}
			else
			{
				return  false ;
			}
		}
		/// <summary>
		/// Deletes the BillIDs in a comma-separated list in one statement, but only after every
		/// entry has been checked to be an integer. If any entry fails the check, nothing is sent
		/// to the database and the method returns false.
		/// </summary>
		public bool DeleteList(string DbName, string Numlist )
		{
			// A null list is treated as empty, and Split on "" gives one empty entry, which fails
			// TryParse; so null or "" returns false without running SQL. For example, "3, 7,12"
			// passes because each piece is trimmed before parsing, while "3,,7" fails on the empty
			// middle entry and "3,x" fails on "x".
			foreach (string item in (Numlist ?? "").Split(','))
			{
				int id;
				if (!int.TryParse(item.Trim(), out id))
				{
					return  false ;
				}
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Belrator_BillIndex ");
			// The original Numlist text, spaces included, is placed inside IN (...). This is only
			// reached after the loop above has accepted every entry, so the list holds integers
			// separated by commas.
			strSql.Append(" where BillID in ("+Numlist + ")  ");
			// True when any listed BillID matched a row. Ids that do not exist are simply ignored,
			// so a partly matching list still returns true.
			if (DbOperHandle.ExecNonQuery(DbName,  strSql.ToString()) >0)
			{
				return  true ;
			}
			else
			{
				return  false ;
			}
		}
	}
}
