/*
 * Reads and writes rows of the SQLite table belrator_cusstock_list by building SQL text and
 * passing it to DbHelperSQLite. On every call the target database comes from handing DbName to
 * DbHelperSQL.getDataBase. Text values are written as quoted literals after SqlText doubles their
 * single quotes, and SqlTextList does the same for comma-separated key lists. Add and Update go
 * through the model field by field, Delete and DeleteList remove rows by BillNumberID, and the
 * read methods return one model, a DataSet or a count. The class has no fields, so its methods can
 * be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DBUtility;
using Support;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:belrator_cusstock_list
	/// </summary>
	public class belrator_cusstock_list
	{
		public belrator_cusstock_list()
		{}
		#region  BasicMethod

		/// <summary>
		/// Produces the inside of a SQL string literal, and callers add the surrounding quotes.
		/// Convert.ToString turns a null object into an empty string. Every single quote is
		/// doubled, so it's becomes it''s and the text stays inside one literal.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// Turns a comma-separated list into a list of quoted SQL literals for an IN clause, and
		/// accepts items that are bare or already quoted. Example: 'a', b ,'c''d' gives
		/// 'a','b','c''d'. An empty input still yields one empty literal ''.
		/// </summary>
		private static string SqlTextList(string list)
		{
			StringBuilder sb = new StringBuilder();
			// The split ignores quoting, so a comma inside a quoted item breaks that item into two
			// values.
			foreach (string item in list.Split(','))
			{
				string v = item.Trim();
				// Only one matching pair of outer quotes is removed, and an item needs at least
				// two characters to have them.
				if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'')
				{
					// Doubled quotes are undone here because SqlText doubles them again below.
					// Without this step, c''d would come out as c''''d.
					v = v.Substring(1, v.Length - 2).Replace("''", "'");
				}
				// Adds a comma before every item except the first, so the list has no leading or
				// trailing comma.
				if (sb.Length > 0)
				{
					sb.Append(",");
				}
				sb.Append("'").Append(SqlText(v)).Append("'");
			}
			return sb.ToString();
		}
  
		/// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
		{
		    // Hands the key column Num and this table's name to the shared helper, together with
		    // the resolved database and the raw DbName.
		    return DbHelperSQLite.GetMaxID(DbHelperSQL.getDataBase(DbName), DbName, "Num", "belrator_cusstock_list"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,string BillNumberID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns one row holding the number of matches, and the helper turns that
			// into the boolean.
			strSql.Append("select count(1) from belrator_cusstock_list");
			// BillNumberID is escaped and quoted, so it is compared as text.
			strSql.Append(" where BillNumberID='"+SqlText(BillNumberID)+"' ");
			return DbHelperSQLite.Exists(DbHelperSQL.getDataBase(DbName),strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName,Model.Belrator_BillIndex_List model)
		{
			// Builds two parallel lists, column names in strSql1 and quoted values in strSql2.
			// Each field that is present appends "Name," to the first list and "'value'," to the
			// second, which keeps the two lists aligned. Every value, including counts and dates,
			// is written as a quoted string.
			StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();

            // A null field adds nothing to either list, so that column is left out of the insert.
            if (model.BillNumberID != null)
            {
                strSql1.Append("BillNumberID,");
                strSql2.Append("'" + SqlText(model.BillNumberID) + "',"); 
            }
            if (model.BillNumber != null)
            {
                strSql1.Append("BillNumber,");
                strSql2.Append("'" + SqlText(model.BillNumber) + "',"); 
            }
            if (model.BillCode != null)
            {
                strSql1.Append("BillCode,");
                strSql2.Append("'" + SqlText(model.BillCode) + "',"); 
            }
            if (model.BillTypeID != null)
            {
                strSql1.Append("BillTypeID,");
                strSql2.Append("'" + SqlText(model.BillTypeID) + "',"); 
            }
            if (model.BillType != null)
            {
                strSql1.Append("BillType,");
                strSql2.Append("'" + SqlText(model.BillType) + "',"); 
            }
            if (model.BranchID != null)
            {
                strSql1.Append("BranchID,");
                strSql2.Append("'" + SqlText(model.BranchID) + "',"); 
            }
            if (model.BranchName != null)
            {
                strSql1.Append("BranchName,");
                strSql2.Append("'" + SqlText(model.BranchName) + "',"); 
            }
            if (model.BillUserID != null)
            {
                strSql1.Append("BillUserID,");
                strSql2.Append("'" + SqlText(model.BillUserID) + "',"); 
            }
            if (model.BillUserName != null)
            {
                strSql1.Append("BillUserName,");
                strSql2.Append("'" + SqlText(model.BillUserName) + "',"); 
            }
            if (model.BillDate != null)
            {
                strSql1.Append("BillDate,");
                strSql2.Append("'" + SqlText(model.BillDate) + "',"); 
            }
            if (model.BillState != null)
            {
                strSql1.Append("BillState,");
                strSql2.Append("'" + SqlText(model.BillState) + "',"); 
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("'" + SqlText(model.Remark) + "',"); 
            }
            if (model.PrintCount != null)
            {
                strSql1.Append("PrintCount,");
                strSql2.Append("'" + SqlText(model.PrintCount) + "',"); 
            }
            // CusID is checked by its trimmed length rather than for null. An empty or
            // whitespace-only CusID is left out, and a null CusID throws NullReferenceException
            // here, so callers must set it.
            if (model.CusID.Trim().Length != 0)
            {
                strSql1.Append("CusID,");
                strSql2.Append("'" + SqlText(model.CusID) + "',"); 
            }
            if (model.BillAreaID != null)
            {
                strSql1.Append("BillAreaID,");
                strSql2.Append("'" + SqlText(model.BillAreaID) + "',"); 
            }
            if (model.BillArea != null)
            {
                strSql1.Append("BillArea,");
                strSql2.Append("'" + SqlText(model.BillArea) + "',"); 
            }
            if (model.BillYear != null)
            {
                strSql1.Append("BillYear,");
                strSql2.Append("'" + SqlText(model.BillYear) + "',"); 
            }
            if (model.BillMonth != null)
            {
                strSql1.Append("BillMonth,");
                strSql2.Append("'" + SqlText(model.BillMonth) + "',"); 
            }
            if (model.BillDay != null)
            {
                strSql1.Append("BillDay,");
                strSql2.Append("'" + SqlText(model.BillDay) + "',"); 
            }
            if (model.HeadBackData != null)
            {
                strSql1.Append("HeadBackData,");
                strSql2.Append("'" + SqlText(model.HeadBackData) + "',"); 
            }
            if (model.IsDataBackUp != null)
            {
                strSql1.Append("IsDataBackUp,");
                strSql2.Append("'" + SqlText(model.IsDataBackUp) + "',"); 
            }
            if (model.ConfirmUserID != null)
            {
                strSql1.Append("ConfirmUserID,");
                strSql2.Append("'" + SqlText(model.ConfirmUserID) + "',"); 
            }
            if (model.ConfirmUserName != null)
            {
                strSql1.Append("ConfirmUserName,");
                strSql2.Append("'" + SqlText(model.ConfirmUserName) + "',"); 
            }
            if (model.ConfirmDate != null)
            {
                strSql1.Append("ConfirmDate,");
                strSql2.Append("'" + SqlText(model.ConfirmDate) + "',"); 
            }
            if (model.FinishUserID != null)
            {
                strSql1.Append("FinishUserID,");
                strSql2.Append("'" + SqlText(model.FinishUserID) + "',"); 
            }
            if (model.FinishUserName != null)
            {
                strSql1.Append("FinishUserName,");
                strSql2.Append("'" + SqlText(model.FinishUserName) + "',"); 
            }

            strSql.Append("insert into belrator_cusstock_list(");
            // Remove drops the trailing comma left by the last field. If no field was appended,
            // Length is 0 and Remove(-1) throws, so at least one field must be set.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append("values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // A second statement runs in the same command, so the single value returned is the
            // largest Num after the insert rather than a row count.
            strSql.Append(";select MAX(Num) from belrator_cusstock_list");

		     object obj = DbHelperSQLite.GetSingle(DbHelperSQL.getDataBase(DbName), strSql.ToString());
		    // If the scalar comes back null, 1 is returned.
		    if (obj == null)
		    {
		        return 1;
		    }
		    else
		    {
		        return Convert.ToInt32(obj);
		    }

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(string DbName, Model.belrator_cusstock_list model)
		{
			// Unlike Add, this writes every listed column. A non-null field is set to its quoted
			// text and a null field is set to SQL NULL, so clearing a model property clears the
			// stored value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update belrator_cusstock_list set ");
            // BillNumberID is the one exception: when it is null the column is not mentioned and
            // keeps its stored value.
            if (model.BillNumberID != null)
			{
                strSql.Append("BillNumberID='" + SqlText(model.BillNumberID) + "',");
			}

            if (model.BillNumber != null)
			{
                strSql.Append("BillNumber='" + SqlText(model.BillNumber) + "',");
			}
            else
            {
                strSql.Append("BillNumber= null ,");
            }
            if (model.BillCode != null)
			{
                strSql.Append("BillCode='" + SqlText(model.BillCode) + "',");
			}
            else
            {
                strSql.Append("BillCode= null ,");
            }
            if (model.BillTypeID != null)
			{
                strSql.Append("BillTypeID='" + SqlText(model.BillTypeID) + "',");
			}
			else
			{
				strSql.Append("BillTypeID= null ,");
			}
			if (model.BillType != null)
			{
				strSql.Append("BillType='" + SqlText(model.BillType) + "',");
			}
			else
			{
				strSql.Append("BillType= null ,");
			}
			if (model.BranchID != null)
			{
				strSql.Append("BranchID='" + SqlText(model.BranchID) + "',");
			}
			else
			{
				strSql.Append("BranchID= null ,");
			}
			if (model.BranchName != null)
			{
				strSql.Append("BranchName='" + SqlText(model.BranchName) + "',");
			}
			else
			{
				strSql.Append("BranchName= null ,");
			}
			if (model.BillUserID != null)
			{
				strSql.Append("BillUserID='" + SqlText(model.BillUserID) + "',");
			}
			else
			{
				strSql.Append("BillUserID= null ,");
			}
			if (model.BillUserName != null)
			{
				strSql.Append("BillUserName='" + SqlText(model.BillUserName) + "',");
			}
			else
			{
				strSql.Append("BillUserName= null ,");
			}
			if (model.BillDate != null)
			{
				strSql.Append("BillDate='" + SqlText(model.BillDate) + "',");
			}
			else
			{
				strSql.Append("BillDate= null ,");
			}
			if (model.BillState != null)
			{
				strSql.Append("BillState='" + SqlText(model.BillState) + "',");
			}
			else
			{
				strSql.Append("BillState= null ,");
			}
			if (model.Remark != null)
			{
				strSql.Append("Remark='" + SqlText(model.Remark) + "',");
			}
			else
			{
				strSql.Append("Remark= null ,");
			}
			if (model.PrintCount != null)
			{
				strSql.Append("PrintCount='" + SqlText(model.PrintCount) + "',");
			}
			else
			{
				strSql.Append("PrintCount= null ,");
			}
			if (model.CusID != null)
			{
				strSql.Append("CusID='" + SqlText(model.CusID) + "',");
			}
			else
			{
				strSql.Append("CusID= null ,");
			}
			if (model.BillAreaID != null)
			{
				strSql.Append("BillAreaID='" + SqlText(model.BillAreaID) + "',");
			}
			else
			{
				strSql.Append("BillAreaID= null ,");
			}
			if (model.BillArea != null)
			{
				strSql.Append("BillArea='" + SqlText(model.BillArea) + "',");
			}
			else
			{
				strSql.Append("BillArea= null ,");
			}
			if (model.BillYear != null)
			{
				strSql.Append("BillYear='" + SqlText(model.BillYear) + "',");
			}
			else
			{
				strSql.Append("BillYear= null ,");
			}
			if (model.BillMonth != null)
			{
				strSql.Append("BillMonth='" + SqlText(model.BillMonth) + "',");
			}
			else
			{
				strSql.Append("BillMonth= null ,");
			}
			if (model.BillDay != null)
			{
				strSql.Append("BillDay='" + SqlText(model.BillDay) + "',");
			}
			else
			{
				strSql.Append("BillDay= null ,");
			}
			if (model.HeadBackData != null)
			{
				strSql.Append("HeadBackData='" + SqlText(model.HeadBackData) + "',");
			}
			else
			{
				strSql.Append("HeadBackData= null ,");
			}
			if (model.IsDataBackUp != null)
			{
				strSql.Append("IsDataBackUp='" + SqlText(model.IsDataBackUp) + "',");
			}
			else
			{
				strSql.Append("IsDataBackUp= null ,");
			}
			if (model.ConfirmUserID != null)
			{
				strSql.Append("ConfirmUserID='" + SqlText(model.ConfirmUserID) + "',");
			}
			else
			{
				strSql.Append("ConfirmUserID= null ,");
			}
			if (model.ConfirmUserName != null)
			{
				strSql.Append("ConfirmUserName='" + SqlText(model.ConfirmUserName) + "',");
			}
			else
			{
				strSql.Append("ConfirmUserName= null ,");
			}
			if (model.ConfirmDate != null)
			{
				strSql.Append("ConfirmDate='" + SqlText(model.ConfirmDate) + "',");
			}
			else
			{
				strSql.Append("ConfirmDate= null ,");
			}
			if (model.FinishUserID != null)
			{
				strSql.Append("FinishUserID='" + SqlText(model.FinishUserID) + "',");
			}
			else
			{
				strSql.Append("FinishUserID= null ,");
			}
			if (model.FinishUserName != null)
			{
				strSql.Append("FinishUserName='" + SqlText(model.FinishUserName) + "',");
			}
			else
			{
				strSql.Append("FinishUserName= null ,");
			}
			if (model.FinishDate != null)
			{
				strSql.Append("FinishDate='" + SqlText(model.FinishDate) + "',");
			}
			else
			{
				strSql.Append("FinishDate= null ,");
			}
			if (model.BillVersion != null)
			{
				strSql.Append("BillVersion='" + SqlText(model.BillVersion) + "',");
			}
			else
			{
				strSql.Append("BillVersion= null ,");
			}
			if (model.ReceiptBillNumberID != null)
			{
				strSql.Append("ReceiptBillNumberID='" + SqlText(model.ReceiptBillNumberID) + "',");
			}
			else
			{
				strSql.Append("ReceiptBillNumberID= null ,");
			}
			if (model.ReceiptBillNumber != null)
			{
				strSql.Append("ReceiptBillNumber='" + SqlText(model.ReceiptBillNumber) + "',");
			}
			else
			{
				strSql.Append("ReceiptBillNumber= null ,");
			}

			// Always appended last, with the local time in yyyy-MM-dd HH:mm:ss form. Because every
			// earlier clause ends in a comma, this unconditional final clause completes the list.
			strSql.Append("LastModifyDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");

			string where = "";
            // The where clause is added only when Num's string form is non-empty. When it is
            // empty, the statement has no where clause and applies to every row of the table.
            if (!string.IsNullOrEmpty(model.Num.ToString()))
            {
                where = " where Num=" +model.Num +"";
			}
            int i = DbHelperSQLite.ExecuteSql(DbHelperSQL.getDataBase(DbName), strSql.ToString() + where);
		    // Succeeds when at least one row was changed. No matching Num gives 0 and false.
		    if (i > 0)
		    {
		        return true;
		    }else
		    {
		        return false;
		    }
		}

		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,string BillNumberID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from belrator_cusstock_list ");
			// Removes every row sharing this BillNumberID, not just one, and returns true if any
			// row went.
			strSql.Append(" where BillNumberID='"+SqlText(BillNumberID)+"' " );
            int i = DbHelperSQLite.ExecuteSql(DbHelperSQL.getDataBase(DbName), strSql.ToString());
		    if (i > 0)
		    {
		        return true;
		    }
		    return false;
		}


        /// <summary>
        /// Despite its name, Numlist holds BillNumberID values separated by commas. They may be
        /// quoted or bare, since SqlTextList normalises both forms.
        /// </summary>
        public bool DeleteList(string DbName,string Numlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from belrator_cusstock_list ");
			// An input of A1,'B2' becomes in ('A1','B2'). The return value only says whether at
			// least one row was removed, not whether all listed keys were found.
			strSql.Append(" where BillNumberID in ("+SqlTextList(Numlist) + ")  " );
            int i = DbHelperSQLite.ExecuteSql(DbHelperSQL.getDataBase(DbName), strSql.ToString());
		    if (i > 0)
		    {
		        return true;
		    }
		    return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.belrator_cusstock_list GetModel(string DbName,int Num)
		{
			
			// Looks a row up by Num and copies its columns into a new model. It returns null when
			// no row matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  ");
			strSql.Append("* ");
			strSql.Append("from belrator_cusstock_list ");
			strSql.Append(" where Num="+Num);

            Model.belrator_cusstock_list model = new Model.belrator_cusstock_list();
		    // Table 0 of the returned DataSet holds the query result, and only its first row is
		    // used.
		    DataSet ds = DbHelperSQLite.Query(DbHelperSQL.getDataBase(DbName), strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
                // A database NULL reads as an empty string through ToString, so NULL and empty
                // columns are skipped and the model keeps its default for that property.
                if (ds.Tables[0].Rows[0]["Num"] != null && ds.Tables[0].Rows[0]["Num"].ToString() != "")
				{
                    // Num is parsed from its text form. A value that is not a valid int makes
                    // int.Parse throw.
                    model.Num = int.Parse(ds.Tables[0].Rows[0]["Num"].ToString());
				}
                if (ds.Tables[0].Rows[0]["BillNumberID"] != null && ds.Tables[0].Rows[0]["BillNumberID"].ToString() != "")
                {
                    model.BillNumberID =ds.Tables[0].Rows[0]["BillNumberID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillNumber"] != null && ds.Tables[0].Rows[0]["BillNumber"].ToString() != "")
                {
                    model.BillNumber =ds.Tables[0].Rows[0]["BillNumber"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillCode"] != null && ds.Tables[0].Rows[0]["BillCode"].ToString() != "")
                {
                    model.BillCode =ds.Tables[0].Rows[0]["BillCode"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillTypeID"] != null && ds.Tables[0].Rows[0]["BillTypeID"].ToString() != "")
                {
                    model.BillTypeID =ds.Tables[0].Rows[0]["BillTypeID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillType"] != null && ds.Tables[0].Rows[0]["BillType"].ToString() != "")
                {
                    model.BillType =ds.Tables[0].Rows[0]["BillType"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BranchID"] != null && ds.Tables[0].Rows[0]["BranchID"].ToString() != "")
                {
                    model.BranchID =ds.Tables[0].Rows[0]["BranchID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BranchName"] != null && ds.Tables[0].Rows[0]["BranchName"].ToString() != "")
                {
                    model.BranchName =ds.Tables[0].Rows[0]["BranchName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillUserID"] != null && ds.Tables[0].Rows[0]["BillUserID"].ToString() != "")
                {
                    model.BillUserID =ds.Tables[0].Rows[0]["BillUserID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillUserName"] != null && ds.Tables[0].Rows[0]["BillUserName"].ToString() != "")
                {
                    model.BillUserName =ds.Tables[0].Rows[0]["BillUserName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillDate"] != null && ds.Tables[0].Rows[0]["BillDate"].ToString() != "")
                {
                    model.BillDate =ds.Tables[0].Rows[0]["BillDate"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillState"] != null && ds.Tables[0].Rows[0]["BillState"].ToString() != "")
                {
                    model.BillState =ds.Tables[0].Rows[0]["BillState"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Remark"] != null && ds.Tables[0].Rows[0]["Remark"].ToString() != "")
                {
                    model.Remark =ds.Tables[0].Rows[0]["Remark"].ToString();
                }
                if (ds.Tables[0].Rows[0]["PrintCount"] != null && ds.Tables[0].Rows[0]["PrintCount"].ToString() != "")
                {
                    model.PrintCount =ds.Tables[0].Rows[0]["PrintCount"].ToString();
                }
                if (ds.Tables[0].Rows[0]["CusID"] != null && ds.Tables[0].Rows[0]["CusID"].ToString() != "")
                {
                    model.CusID =ds.Tables[0].Rows[0]["CusID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillAreaID"] != null && ds.Tables[0].Rows[0]["BillAreaID"].ToString() != "")
                {
                    model.BillAreaID =ds.Tables[0].Rows[0]["BillAreaID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillArea"] != null && ds.Tables[0].Rows[0]["BillArea"].ToString() != "")
                {
                    // BillArea is the last column copied. Columns after it in the select, such as
                    // BillYear through Sys_Guid, are not read into the model here.
                    model.BillArea =ds.Tables[0].Rows[0]["BillArea"].ToString();
                }

                return model;
			}
			return null;
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Returns every listed column. The strWhere text is appended after "where" exactly as
			// given, so it must be a complete SQL condition. strWhere must not be null, because
			// Trim is called on it.
			strSql.Append("select Num,BillNumberID,BillNumber,BillCode,BillTypeID,BillType,BranchID,BranchName,BillUserID,BillUserName,BillDate,BillState,Remark,PrintCount,CusID,BillAreaID,BillArea,BillYear,BillMonth,BillDay,HeadBackData,IsDataBackUp,ConfirmUserID,ConfirmUserName,ConfirmDate,FinishUserID,FinishUserName,FinishDate,BillVersion,ReceiptBillNumberID,ReceiptBillNumber,CreateDate,LastModifyDate,Sys_Guid ");
			strSql.Append(" FROM belrator_cusstock_list ");
			// A blank or whitespace-only condition means no where clause, so all rows are
			// returned.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQLite.Query(DbHelperSQL.getDataBase(DbName), strSql.ToString());
		}


        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            // Same columns as the other overload, but with required ordering and an optional row
            // cap.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(" Num ");
            strSql.Append(" ,BillNumberID ");
            strSql.Append(" ,BillNumber ");
            strSql.Append(" ,BillCode ");
            strSql.Append(" ,BillTypeID ");
            strSql.Append(" ,BillType ");
            strSql.Append(" ,BranchID ");
            strSql.Append(" ,BranchName ");
            strSql.Append(" ,BillUserID ");
            strSql.Append(" ,BillUserName ");
            strSql.Append(" ,BillDate ");
            strSql.Append(" ,BillState ");
            strSql.Append(" ,Remark ");
            strSql.Append(" ,PrintCount ");
            strSql.Append(" ,CusID ");
            strSql.Append(" ,BillAreaID ");
            strSql.Append(" ,BillArea ");
            strSql.Append(" ,BillYear ");
            strSql.Append(" ,BillMonth ");
            strSql.Append(" ,BillDay ");
            strSql.Append(" ,HeadBackData ");
            strSql.Append(" ,IsDataBackUp ");
            strSql.Append(" ,ConfirmUserID ");
            strSql.Append(" ,ConfirmUserName ");
            strSql.Append(" ,ConfirmDate ");
            strSql.Append(" ,FinishUserID ");
            strSql.Append(" ,FinishUserName ");
            strSql.Append(" ,FinishDate ");
            strSql.Append(" ,BillVersion ");
            strSql.Append(" ,ReceiptBillNumberID ");
            strSql.Append(" ,ReceiptBillNumber ");
            strSql.Append(" ,CreateDate ");
            strSql.Append(" ,LastModifyDate ");
            strSql.Append(" ,Sys_Guid ");
            strSql.Append(" FROM belrator_cusstock_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always appended, so filedOrder must be a valid sort expression
            // such as Num desc. An empty value leaves a bare "order by", which is not valid SQL.
            strSql.Append(" order by " + filedOrder);
            // Top of 0 or less means no limit. For example, Top 20 appends " limit 20" and returns
            // at most the first 20 rows in that order.
            if (Top > 0)
            {
                strSql.Append(" limit " + Top.ToString());
            }
            return DbHelperSQLite.Query(DbHelperSQL.getDataBase(DbName), strSql.ToString());
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			// Counts rows matching the optional condition, using the same where handling as
			// GetList.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM belrator_cusstock_list ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
		    object obj = DbHelperSQLite.GetSingle(DbHelperSQL.getDataBase(DbName), strSql.ToString());
		    // A null scalar is reported as 0 rows.
		    if (obj == null)
		    {
		        return 0;
		    }
		    else
		    {
		        return Convert.ToInt32(obj);
		    }
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers the matching rows with ROW_NUMBER in an inner query, then keeps the rows
			// whose number falls in the requested range.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// The orderby text is prefixed with the alias T., so only its first column is
			// qualified. For example, BillDate desc becomes T.BillDate desc. With no orderby, rows
			// are numbered newest Num first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.Num desc");
			}
			strSql.Append(")AS Row, T.*  from belrator_cusstock_list T ");
			// The filter sits inside the subquery, before numbering, so Row counts only matching
			// rows and pages stay contiguous.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Row starts at 1 and BETWEEN includes both ends. For example, startIndex 11 and
			// endIndex 20 return ten rows, the second page of ten.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQLite.Query(DbHelperSQL.getDataBase(DbName), strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
