/*
 * Builds SQL statements against the Belrator_BillIndex table and runs them through DbHelperSQL on
 * the database named by DbName, which every public method takes as its first argument. Most values
 * are written into the SQL text as quoted literals after SqlText doubles their single quotes.
 * Delete by bill number and DeleteList bind SqlParameter objects instead. Reads return a DataSet,
 * a single model, a string or a count, and writes return the new identity value or whether any row
 * was affected. The class keeps no state between calls, so each method builds and runs its own
 * statement and the methods can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Belrator_CusCard
	/// </summary>
	public class Belrator_CusCard
	{
		/// <summary>
		/// Holds nothing; the caller chooses the target database on every call through DbName.
		/// </summary>
		public Belrator_CusCard()
		{}
        #region  BasicMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // A null value returns null rather than an empty string. Concatenating null into the
            // SQL would silently produce '', so callers test each property for null first and
            // write NULL or skip the column instead.
            if (value == null)
            {
                return null;
            }
            // Doubling quotes keeps the value inside its SQL literal: O'Neil becomes O''Neil,
            // which the server reads back as the single string O'Neil.
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 判断状态
        /// </summary>
        public string gETsTATE(string DbName,string BillNumberID)
        {
            // Returns the HelpCodeID of the bill whose BillNumberID matches, or an empty string.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select HelpCodeID");
            strSql.Append(" FROM Belrator_BillIndex ");
            strSql.Append(" where BillNumberID='" + SqlText(BillNumberID) + "'");
            DataTable ds = DbHelperSQL.Query(DbName, strSql.ToString()).Tables[0];

            string str = "";

            // With no matching row the result stays empty. With several matches only the first row
            // returned is used, and the query has no order by to fix which row that is.
            if (ds.Rows.Count > 0)
            {
                 // A NULL HelpCodeID comes back as DBNull, whose ToString is empty, so the caller
                 // cannot tell a NULL code from a missing bill.
                 str = ds.Rows[0]["HelpCodeID"].ToString();
            }
            return str;
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,string BillNumberID)
		{
			StringBuilder strSql=new StringBuilder();
			// A count query returns one row even when nothing matches, so the answer depends on
			// the count value, not on whether a row comes back.
			strSql.Append("select count(1) from Belrator_BillIndex");
			strSql.Append(" where BillNumberID='" + SqlText(BillNumberID) + "'");
			return DbHelperSQL.Exists(DbName,strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName,Model.Belrator_BillIndex model)
		{
            // Builds the column list in strSql1 and the matching quoted values in strSql2, adding
            // a pair only for non-null properties. Any column left out gets whatever the table
            // supplies for it on insert.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Each branch appends to both builders with a trailing comma, so the column and value
            // lists keep the same count and order.
            if (model.BillProject != null)
            {
                strSql1.Append("BillProject,");
                strSql2.Append("'" + SqlText(model.BillProject) + "',");
            }
            if (model.CompanyCode != null)
            {
                strSql1.Append("CompanyCode,");
                strSql2.Append("'" + SqlText(model.CompanyCode) + "',");
            }
            if (model.CutPID != null)
            {
                strSql1.Append("CutPID,");
                strSql2.Append("'" + SqlText(model.CutPID) + "',");
            }
            if (model.TextBox1 != null)
            {
                strSql1.Append("TextBox1,");
                strSql2.Append("'" + SqlText(model.TextBox1) + "',");
            }
            if (model.TextBox2 != null)
            {
                strSql1.Append("TextBox2,");
                strSql2.Append("'" + SqlText(model.TextBox2) + "',");
            }
            if (model.BillText2 != null)
            {
                strSql1.Append("BillText2,");
                strSql2.Append("'" + SqlText(model.BillText2) + "',");
            }
            if (model.BillText3 != null)
            {
                strSql1.Append("BillText3,");
                strSql2.Append("'" + SqlText(model.BillText3) + "',");
            }
            strSql.Append("insert into Belrator_BillIndex(");
            // Remove drops the last trailing comma. For example, with only BillProject and CutPID
            // set, "BillProject,CutPID," becomes "BillProject,CutPID". If all seven properties are
            // null, Length is 0 and Remove(-1) throws ArgumentOutOfRangeException, so at least one
            // must be set.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // The second statement in the same batch returns the identity value most recently
            // generated in the session, and GetSingle reads it as the result.
            strSql.Append(";select @@IDENTITY");
            object obj = DbHelperSQL.GetSingle(DbName,strSql.ToString());
            // A null result maps to 0; otherwise the identity value is converted to int.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.Belrator_CusCard model)
		{
            // Unlike Add, every listed column is written, and a null property sets its column to
            // SQL NULL rather than leaving it unchanged. Callers should pass a fully loaded model,
            // such as one from GetModel, or columns they did not touch will be cleared.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BillIndex set ");
            if (model.BillProject != null)
            {
                strSql.Append("BillProject='" + SqlText(model.BillProject) + "',");
            }
            else {
                strSql.Append("BillProject= null ,");
            }
            if (model.CompanyCode != null)
            {
                strSql.Append("CompanyCode='" + SqlText(model.CompanyCode) + "',");
            }
            else
            {
                strSql.Append("CompanyCode= null ,");
            }
            if (model.CutPID != null)
            {
                strSql.Append("CutPID='" + SqlText(model.CutPID) + "',");
            }
            else { 
                    strSql.Append("CutPID= null ,"); 
                    }
            if (model.TextBox1 != null)
            {
                strSql.Append("TextBox1='" + SqlText(model.TextBox1) + "',");
            }
            else { strSql.Append("TextBox1= null ,"); }
            if (model.TextBox2 != null)
            {
                strSql.Append("TextBox2='" + SqlText(model.TextBox2) + "',");
            }
            else { strSql.Append("TextBox2= null ,"); }
            if (model.BillText2 != null)
            {
                strSql.Append("BillText2='" + SqlText(model.BillText2) + "',");
            }
            else { strSql.Append("BillText2= null ,"); }
            if (model.BillText3 != null)
            {
                strSql.Append("BillText3='" + SqlText(model.BillText3) + "',");
            }
            else { strSql.Append("BillText3= null ,"); }
            if (model.BillText8 != null)
            {
                strSql.Append("BillText8='" + SqlText(model.BillText8) + "',");
            }
            else { strSql.Append("BillText8= null ,"); }
            // BillDate has no null branch. It is always written, as the string form of the model's
            // value inside quotes, and does not go through SqlText.
            strSql.Append("BillDate='" + model.BillDate + "',");
          

            // The model's MjSettlement property is stored in column TextBox64, and GetModel reads
            // TextBox64 back into MjSettlement, so the two mappings must change together.
            if (model.MjSettlement != null)
            {
                strSql.Append("TextBox64='" + SqlText(model.MjSettlement) + "',");
            }
            else
            {
                strSql.Append("TextBox64= null ,");
            }
            if (model.TextBox65 != null)
            {
                strSql.Append("TextBox65='" + SqlText(model.TextBox65) + "',");
            }
            else
            {
                strSql.Append("TextBox65= null ,");
            }
            if (model.TextBox66 != null)
            {
                strSql.Append("TextBox66='" + SqlText(model.TextBox66) + "',");
            }
            else
            {
                strSql.Append("TextBox66= null ,");
            }
            if (model.TextBox67 != null)
            {
                strSql.Append("TextBox67='" + SqlText(model.TextBox67) + "',");
            }
            else
            {
                strSql.Append("TextBox67= null ,");
            }
            if (model.TextBox6 != null)
            {
                strSql.Append("TextBox6='" + SqlText(model.TextBox6) + "',");
            }
            else
            {
                strSql.Append("TextBox6= null ,");
            }
            if (model.TextBox7 != null)
            {
                strSql.Append("TextBox7='" + SqlText(model.TextBox7) + "',");
            }
            else
            {
                strSql.Append("TextBox7= null ,");
            }
            if (model.TextBox8 != null)
            {
                strSql.Append("TextBox8='" + SqlText(model.TextBox8) + "',");
            }
            else
            {
                strSql.Append("TextBox8= null ,");
            }
            if (model.TextBox9 != null)
            {
                strSql.Append("TextBox9='" + SqlText(model.TextBox9) + "',");
            }
            else
            {
                strSql.Append("TextBox9= null ,");
            }
            if (model.TextBox10 != null)
            {
                strSql.Append("TextBox10='" + SqlText(model.TextBox10) + "',");
            }
            else
            {
                strSql.Append("TextBox10= null ,");
            }

            if (model.TextBox11 != null)
            {
                strSql.Append("TextBox11='" + SqlText(model.TextBox11) + "',");
            }
            else
            {
                strSql.Append("TextBox11= null ,");
            }
            if (model.TextBox12 != null)
            {
                strSql.Append("TextBox12='" + SqlText(model.TextBox12) + "',");
            }
            else
            {
                strSql.Append("TextBox12= null ,");
            }
            if (model.TextBox13 != null)
            {
                strSql.Append("TextBox13='" + SqlText(model.TextBox13) + "',");
            }
            else
            {
                strSql.Append("TextBox13= null ,");
            }
            if (model.TextBox14 != null)
            {
                strSql.Append("TextBox14='" + SqlText(model.TextBox14) + "',");
            }
            else
            {
                strSql.Append("TextBox14= null ,");
            }
            if (model.TextBox15 != null)
            {
                strSql.Append("TextBox15='" + SqlText(model.TextBox15) + "',");
            }
            else
            {
                strSql.Append("TextBox15= null ,");
            }
            if (model.TextBox16 != null)
            {
                strSql.Append("TextBox16='" + SqlText(model.TextBox16) + "',");
            }
            else
            {
                strSql.Append("TextBox16= null ,");
            }

            if (model.TextBox17 != null)
            {
                strSql.Append("TextBox17='" + SqlText(model.TextBox17) + "',");
            }
            else
            {
                strSql.Append("TextBox17= null ,");
            }
            if (model.TextBox18 != null)
            {
                strSql.Append("TextBox18='" + SqlText(model.TextBox18) + "',");
            }
            else
            {
                strSql.Append("TextBox18= null ,");
            }
            if (model.TextBox19 != null)
            {
                strSql.Append("TextBox19='" + SqlText(model.TextBox19) + "',");
            }
            else
            {
                strSql.Append("TextBox19= null ,");
            }
            if (model.TextBox20 != null)
            {
                strSql.Append("TextBox20='" + SqlText(model.TextBox20) + "',");
            }
            else
            {
                strSql.Append("TextBox20= null ,");
            }
            if (model.TextBox21 != null)
            {
                strSql.Append("TextBox21='" + SqlText(model.TextBox21) + "',");
            }
            else
            {
                strSql.Append("TextBox21= null ,");
            }
            if (model.Textbox22 != null)
            {
                strSql.Append("Textbox22='" + SqlText(model.Textbox22) + "',");
            }
            else
            {
                strSql.Append("Textbox22= null ,");
            }
            if (model.Textbox23 != null)
            {
                strSql.Append("Textbox23='" + SqlText(model.Textbox23) + "',");
            }
            else
            {
                strSql.Append("Textbox23= null ,");
            }
            if (model.Content2 != null)
            {
                strSql.Append("Content2='" + SqlText(model.Content2) + "',");
            }
            else
            {
                strSql.Append("Content2= null ,");
            }

            // TextArea1 is the last item in the SET list, so neither branch adds a trailing comma.
            // A column added after it needs a comma here.
            if (model.TextArea1 != null)
            {
                strSql.Append("TextArea1='" + SqlText(model.TextArea1) + "'");
            }
            else
            {
                strSql.Append("TextArea1= null ");
            }
            // The row is chosen by the model's Num, which is quoted as a string literal.
            strSql.Append(" where Num='" + SqlText(model.Num) + "'");
			int rows=DbHelperSQL.ExecuteSql(DbName,strSql.ToString());
			// A Num that matches no row returns false, not an error.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,int Num)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Belrator_BillIndex ");
			// Num is an int, so the concatenation can only produce digits, with a leading minus
			// sign for negative values.
			strSql.Append(" where Num="+Num+"" );
			int rows=DbHelperSQL.ExecuteSql(DbName,strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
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
			strSql.Append("delete from Belrator_BillIndex ");
			strSql.Append(" where BillNumberID=@BillNumberID");
			// The bill number is bound as a VarChar parameter of size 20 rather than being written
			// into the SQL text.
			SqlParameter[] parameters = {
					new SqlParameter("@BillNumberID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BillNumberID;

			int rows=DbHelperSQL.ExecuteSql(DbName,strSql.ToString(),parameters);
			// True when at least one row was removed. If several rows share the bill number, all
			// of them are deleted.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName,string Numlist )
		{
            StringBuilder strSql = new StringBuilder();
            // Splits the comma list and binds each id as its own parameter. For example, "5, 9"
            // gives @ID0 = "5" and @ID1 = "9" after trimming, and the SQL becomes "where Num in
            // (@ID0,@ID1)". A null Numlist throws on Split.
            string[] ids = Numlist.Split(',');
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "@ID" + i;
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                // Each id is bound as a string, so the server converts it when comparing with Num.
                parameters[i] = new SqlParameter(name, ids[i].Trim());
            }
            strSql.Append("delete from Belrator_BillIndex ");
            strSql.Append(" where Num in (" + names.ToString() + ")  ");
            int rows = DbHelperSQL.ExecuteSql(DbName, strSql.ToString(), parameters);
            // Returns true if any listed id was deleted, even when other ids matched no row.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Belrator_CusCard GetModel(string DbName,int Num)
		{
			
			// Loads one row by numeric Num and copies its columns into a new model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BillNumberID, BillProject, CompanyCode, CutPID, BillText3,BillDate, BillText2,BillText8,TextArea1, TextBox1, TextBox2, TextBox6, TextBox7, TextBox8, TextBox9, TextBox10,  TextBox11, TextBox12, TextBox13, TextBox14, TextBox15, TextBox16,  TextBox17, TextBox18, TextBox19, TextBox20, TextBox21, TextBox64, TextBox65, TextBox66, TextBox67,Textbox22,Textbox23,Num,EnterpriseID,StoreID,Content2 from Belrator_BillIndex ");
			strSql.Append(" where Num="+Num+"" );
			Model.Belrator_CusCard model=new Model.Belrator_CusCard();
			DataSet ds=DbHelperSQL.Query(DbName,strSql.ToString());
			// With no row the method returns null, so callers must check before using the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				// The DataRow indexer gives DBNull.Value for SQL NULL, and its ToString is empty.
				// The empty-string test therefore skips both NULL and empty cells, leaving those
				// properties at their defaults.
				if(row["Num"]!=null && row["Num"].ToString()!="")
				{
					model.Num=row["Num"].ToString();
				}
				if(row["BillProject"]!=null && row["BillProject"].ToString()!="")
				{
					model.BillProject=row["BillProject"].ToString();
				}
				if(row["CompanyCode"]!=null && row["CompanyCode"].ToString()!="")
				{
					model.CompanyCode=row["CompanyCode"].ToString();
				}
				if(row["CutPID"]!=null && row["CutPID"].ToString()!="")
				{
					model.CutPID=row["CutPID"].ToString();
				}
				if(row["BillText2"]!=null && row["BillText2"].ToString()!="")
				{
					model.BillText2=row["BillText2"].ToString();
				}
				if(row["BillText3"]!=null && row["BillText3"].ToString()!="")
				{
					model.BillText3=row["BillText3"].ToString();
				}
				if(row["BillDate"]!=null && row["BillDate"].ToString()!="")
				{
					// The cell is converted to text and parsed back with DateTime.Parse, which
					// reads it in the current culture's date format.
					model.BillDate=DateTime.Parse(row["BillDate"].ToString());
				}
				if(row["BillText8"]!=null && row["BillText8"].ToString()!="")
				{
					model.BillText8=row["BillText8"].ToString();
				}
				if(row["TextBox1"]!=null && row["TextBox1"].ToString()!="")
				{
					model.TextBox1=row["TextBox1"].ToString();
				}
				if(row["TextBox2"]!=null && row["TextBox2"].ToString()!="")
				{
					model.TextBox2=row["TextBox2"].ToString();
				}
				if(row["TextBox6"]!=null && row["TextBox6"].ToString()!="")
				{
					model.TextBox6=row["TextBox6"].ToString();
				}
				if(row["TextBox7"]!=null && row["TextBox7"].ToString()!="")
				{
					model.TextBox7=row["TextBox7"].ToString();
				}
				if(row["TextBox8"]!=null && row["TextBox8"].ToString()!="")
				{
					model.TextBox8=row["TextBox8"].ToString();
				}
				if(row["TextBox9"]!=null && row["TextBox9"].ToString()!="")
				{
					model.TextBox9=row["TextBox9"].ToString();
				}
				if(row["TextBox10"]!=null && row["TextBox10"].ToString()!="")
				{
					model.TextBox10=row["TextBox10"].ToString();
				}
				if(row["TextBox11"]!=null && row["TextBox11"].ToString()!="")
				{
					model.TextBox11=row["TextBox11"].ToString();
				}
				if(row["TextBox12"]!=null && row["TextBox12"].ToString()!="")
				{
					model.TextBox12=row["TextBox12"].ToString();
				}
				if(row["TextBox13"]!=null && row["TextBox13"].ToString()!="")
				{
					model.TextBox13=row["TextBox13"].ToString();
				}
				if(row["TextBox14"]!=null && row["TextBox14"].ToString()!="")
				{
					model.TextBox14=row["TextBox14"].ToString();
				}
				if(row["TextBox15"]!=null && row["TextBox15"].ToString()!="")
				{
					model.TextBox15=row["TextBox15"].ToString();
				}
				if(row["TextBox16"]!=null && row["TextBox16"].ToString()!="")
				{
					model.TextBox16=row["TextBox16"].ToString();
				}
				if(row["TextBox17"]!=null && row["TextBox17"].ToString()!="")
				{
					model.TextBox17=row["TextBox17"].ToString();
				}
				if(row["TextBox18"]!=null && row["TextBox18"].ToString()!="")
				{
					model.TextBox18=row["TextBox18"].ToString();
				}
				if(row["TextBox19"]!=null && row["TextBox19"].ToString()!="")
				{
					model.TextBox19=row["TextBox19"].ToString();
				}
				if(row["TextBox20"]!=null && row["TextBox20"].ToString()!="")
				{
					model.TextBox20=row["TextBox20"].ToString();
				}
				if(row["TextBox21"]!=null && row["TextBox21"].ToString()!="")
				{
					model.TextBox21=row["TextBox21"].ToString();
				}
				if(row["TextBox64"]!=null && row["TextBox64"].ToString()!="")
				{
					// This is the reverse of Update's mapping: column TextBox64 fills
					// MjSettlement.
					model.MjSettlement=row["TextBox64"].ToString();
				}
				if(row["TextBox65"]!=null && row["TextBox65"].ToString()!="")
				{
					model.TextBox65=row["TextBox65"].ToString();
				}
				if(row["TextBox66"]!=null && row["TextBox66"].ToString()!="")
				{
					model.TextBox66=row["TextBox66"].ToString();
				}
				if(row["TextBox67"]!=null && row["TextBox67"].ToString()!="")
				{
					model.TextBox67=row["TextBox67"].ToString();
				}
				if(row["Textbox22"]!=null && row["Textbox22"].ToString()!="")
				{
					model.Textbox22=row["Textbox22"].ToString();
				}
				if(row["Textbox23"]!=null && row["Textbox23"].ToString()!="")
				{
					model.Textbox23=row["Textbox23"].ToString();
				}
				if(row["Content2"]!=null && row["Content2"].ToString()!="")
				{
					model.Content2=row["Content2"].ToString();
				}
				if(row["TextArea1"]!=null && row["TextArea1"].ToString()!="")
				{
					model.TextArea1=row["TextArea1"].ToString();
				}
				// Empty columns come back as unset properties. Passing this model straight to
				// Update therefore turns those columns to NULL.
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strWhere is appended verbatim after "where", so it must be a complete SQL condition.
			// An empty or all-blank value returns the whole table, and a null value throws on
			// Trim.
			strSql.Append("select * ");
			strSql.Append(" FROM Belrator_BillIndex ");
            if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(DbName,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(string DbName,int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less adds no limit. For example, Top = 10 produces "select  top 10
			// *".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM Belrator_BillIndex ");
            if (strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order by clause is always added, so filedOrder must name at least one column; an
			// empty value leaves a bare "order by" that the server rejects.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(DbName,strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Uses the same strWhere rules as GetList, so a count and a list filtered by the same
			// condition refer to the same rows.
			strSql.Append("select count(1) FROM Belrator_BillIndex ");
            if (strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.GetSingle(DbName,strSql.ToString());
			// A null result maps to 0.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			// Numbers rows with ROW_NUMBER in the chosen order, and the outer query then cuts out
			// one page by that number.
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// "T." is placed in front of orderby, so it must start with a column of the table,
				// optionally followed by a direction. For example, "BillDate desc" becomes "order
				// by T.BillDate desc". A blank orderby falls back to Num descending.
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.Num desc");
			}
			strSql.Append(")AS Row, T.*  from Belrator_BillIndex T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// BETWEEN includes both ends, and Row starts at 1. For example, page 2 with 10 rows
			// per page uses startIndex 11 and endIndex 20, which returns rows 11 through 20.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(DbName,strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
