/*
 * Builds SQL statements as text for the Belrator_CusCard_list table and runs them through
 * DbHelperSQL, against the connection that DbNameHelperSql.GetDbNameHelperSql returns for the
 * DbName each method receives first. The class holds no fields, so each call is independent and
 * calls can come in any order. Values from models and keys are written into the SQL as quoted
 * literals after SqlText doubles their single quotes. Exists, Update, Delete and DeleteList match
 * rows by BillNumberID. The read methods return a DataSet or a count, and GetListByPage numbers
 * rows with ROW_NUMBER so callers can fetch one window of rows at a time.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Belrator_CusCard_list
	/// </summary>
	public class Belrator_CusCard_list
	{
		/// <summary>
		/// Holds no state, so one instance can serve any number of calls and databases.
		/// </summary>
		public Belrator_CusCard_list()
		{}
        #region MaxID
       
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
        {
            // Passes the resolved connection, DbName, the column name Number and the table name to
            // DbHelperSQL.GetMaxID, and returns what that helper computes.
            return DbHelperSQL.GetMaxID(DbNameHelperSql.GetDbNameHelperSql(DbName), DbName, "Number", "Belrator_CusCard_list");
        }
        #endregion
        #region  BasicMethod

        /// <summary>
        /// Turns any value into text that can sit inside one single-quoted SQL literal: null
        /// becomes the empty string, and every single quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            // Counts rows whose BillNumberID equals the given key; DbHelperSQL.Exists decides how
            // that count maps to true or false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_CusCard_list");
            strSql.Append(" where BillNumberID='" + SqlText(BillNumberID) + "'");
            return DbHelperSQL.Exists(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex_List model)
        {
           
            // Three builders: the whole statement, the comma-separated column list and the
            // matching comma-separated values list.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Each non-null property adds its column and its value to the two lists in the same
            // position, so columns and values stay paired; null properties are left out and take
            // the table's default.
            if (model.BillNumberID != null)
            {
                strSql1.Append("BillNumberID,");
             
                strSql2.Append("'" + SqlText(model.BillNumberID) + "',");
            }
            if (model.Number != null)
            {
                strSql1.Append("Number,");
              
                // Number, iQty and iMoney are written as quoted text like the string fields, so
                // SQL Server converts them to the column types.
                strSql2.Append("'" + SqlText(model.Number) + "',");
            }
            if (model.cBusCode != null)
            {
                strSql1.Append("cBusCode,");
                
                strSql2.Append("'" + SqlText(model.cBusCode) + "',");
            }
            if (model.cCusCode != null)
            {
                strSql1.Append("cCusCode,");
                
                strSql2.Append("'" + SqlText(model.cCusCode) + "',");
            }
            if (model.iQty != null)
            {
                strSql1.Append("iQty,");
                
                strSql2.Append("'" + SqlText(model.iQty) + "',");
            }
            if (model.iMoney != null)
            {
                strSql1.Append("iMoney,");
              
                strSql2.Append("'" + SqlText(model.iMoney) + "',");
            }

            strSql.Append("insert into Belrator_CusCard_list(");
            // Drops the trailing comma from each list; if all six properties are null, both lists
            // are empty, Length - 1 is -1 and Remove throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.ToString().Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.ToString().Length - 1));
            strSql.Append(")");
            strSql.Append(" ");

            // The statement goes through GetSingle; a null result gives 0 and anything else goes
            // through Convert.ToInt32.
            object obj = DbHelperSQL.GetSingle(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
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
        /// Writes every listed column of the row whose BillNumberID equals model.BillNumberID: a
        /// non-null property sets its value and a null one sets the column to SQL NULL, except
        /// BillNumberID, which is only written when non-null.
        /// </summary>
        public bool Update(string DbName, Model.Belrator_CusCard_list model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_CusCard_list set ");
            if (model.BillNumberID != null)
            {
                strSql.Append("BillNumberID='" + SqlText(model.BillNumberID) + "',");
            }
            if (model.Number != null)
            {
                // Number is the one value written without quotes, as the text of model.Number, so
                // it reaches SQL as a numeric literal.
                strSql.Append("Number=" + model.Number + ",");
            }
            else
            {
                strSql.Append("Number= null ,");
            }
            if (model.cBusCode != null)
            {
                strSql.Append("cBusCode='" + SqlText(model.cBusCode) + "',");
            }
            else
            {
                strSql.Append("cBusCode= null ,");
            }
            if (model.cCusCode != null)
            {
                strSql.Append("cCusCode='" + SqlText(model.cCusCode) + "',");
            }
            else
            {
                strSql.Append("cCusCode= null ,");
            }
            if (model.iQty != null)
            {
                strSql.Append("iQty='" + SqlText(model.iQty) + "',");
            }
            else
            {
                strSql.Append("iQty= null ,");
            }
            if (model.iMoney != null)
            {
                strSql.Append("iMoney='" + SqlText(model.iMoney) + "',");
            }
            else
            {
                strSql.Append("iMoney= null ,");
            }
            if (model.iPoint != null)
            {
                strSql.Append("iPoint='" + SqlText(model.iPoint) + "',");
            }
            else
            {
                strSql.Append("iPoint= null ,");
            }
            if (model.dDate != null)
            {
                strSql.Append("dDate='" + SqlText(model.dDate) + "',");
            }
            else
            {
                strSql.Append("dDate= null ,");
            }
            if (model.cName != null)
            {
                strSql.Append("cName='" + SqlText(model.cName) + "',");
            }
            else
            {
                strSql.Append("cName= null ,");
            }
            if (model.cSex != null)
            {
                strSql.Append("cSex='" + SqlText(model.cSex) + "',");
            }
            else
            {
                strSql.Append("cSex= null ,");
            }
            if (model.cPhoneNum != null)
            {
                strSql.Append("cPhoneNum='" + SqlText(model.cPhoneNum) + "',");
            }
            else
            {
                strSql.Append("cPhoneNum= null ,");
            }
            if (model.cFax != null)
            {
                strSql.Append("cFax='" + SqlText(model.cFax) + "',");
            }
            else
            {
                strSql.Append("cFax= null ,");
            }
            if (model.cEmail != null)
            {
                strSql.Append("cEmail='" + SqlText(model.cEmail) + "',");
            }
            else
            {
                strSql.Append("cEmail= null ,");
            }
            if (model.cAdds != null)
            {
                strSql.Append("cAdds='" + SqlText(model.cAdds) + "',");
            }
            else
            {
                strSql.Append("cAdds= null ,");
            }
            if (model.cPreferenceFlag != null)
            {
                strSql.Append("cPreferenceFlag='" + SqlText(model.cPreferenceFlag) + "',");
            }
            else
            {
                strSql.Append("cPreferenceFlag= null ,");
            }
            if (model.MakeID != null)
            {
                strSql.Append("MakeID='" + SqlText(model.MakeID) + "',");
            }
            else
            {
                strSql.Append("MakeID= null ,");
            }
            if (model.MakeName != null)
            {
                strSql.Append("MakeName='" + SqlText(model.MakeName) + "',");
            }
            else
            {
                strSql.Append("MakeName= null ,");
            }
            if (model.AuditID != null)
            {
                strSql.Append("AuditID='" + SqlText(model.AuditID) + "',");
            }
            else
            {
                strSql.Append("AuditID= null ,");
            }
            if (model.AuditName != null)
            {
                strSql.Append("AuditName='" + SqlText(model.AuditName) + "',");
            }
            else
            {
                strSql.Append("AuditName= null ,");
            }
            if (model.AuditDate != null)
            {
                strSql.Append("AuditDate='" + SqlText(model.AuditDate) + "',");
            }
            else
            {
                strSql.Append("AuditDate= null ,");
            }
            // Every pass writes at least the Number assignment, so a comma always exists; removing
            // the last one leaves a valid SET list before the where clause.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // The key comes from the same model, so the BillNumberID assignment rewrites the key
            // with its own value; a null BillNumberID gives where BillNumberID='' through SqlText.
            strSql.Append("where BillNumberID='" + SqlText(model.BillNumberID) + "' ");
            int rows = DbHelperSQL.ExecuteSql(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
            // True when at least one row was changed; false when no row had that key.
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
        public bool Delete(string DbName, string BillNumberID)
        {

            // Removes every row with the given BillNumberID; the result is true only if at least
            // one row was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_CusCard_list ");
            strSql.Append(" where BillNumberID='" + SqlText(BillNumberID) + "'");
       
            int rows = DbHelperSQL.ExecuteSql(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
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
            strSql.Append("delete from Belrator_CusCard_list ");
            // The Numlist text goes through BasePhoneInterface.QuoteSqlList and the result is
            // placed inside the IN parentheses, so one statement deletes all listed keys.
            strSql.Append(" where BillNumberID in (" + BasePhoneInterface.QuoteSqlList(Numlist) + ")  ");
            int rows = DbHelperSQL.ExecuteSql(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
            // True if any listed key matched a row, even when other keys in the list matched
            // nothing.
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
        public Model.Belrator_CusCard_list GetModel(string DbName, int Num)
        {

            // Looks up one row by BillNumberID and copies its columns into a new model, returning
            // null when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("BillNumberID,Number,cBusCode,cCusCode,iQty,iMoney,iPoint,dDate,cName,cSex,cPhoneNum,cFax,cEmail,cAdds,cPreferenceFlag,MakeID,MakeName,MakeDate,AuditID,AuditName,AuditDate,UpdateID,UpdaterName,UpdateDate ");
            strSql.Append("from Belrator_CusCard_list ");
            // The integer Num is written inside quotes, so Num 42 gives where BillNumberID='42'
            // and is compared as text against the key column.
            strSql.Append("where BillNumberID='" + Num + "' ");

            Model.Belrator_CusCard_list model = new Model.Belrator_CusCard_list();
            DataSet ds = DbHelperSQL.Query(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
            // Only the first row of the first table is read; with zero rows the method returns
            // null instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A column is copied only when its text is non-empty; a SQL NULL arrives as
                // DBNull, whose ToString is empty, so that property keeps the model's default.
                if (ds.Tables[0].Rows[0]["Number"] != null && ds.Tables[0].Rows[0]["Number"].ToString() != "")
                {
                    // Number is parsed with int.Parse, so a value outside the int range throws
                    // here.
                    model.Number = int.Parse(ds.Tables[0].Rows[0]["Number"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BillNumberID"] != null && ds.Tables[0].Rows[0]["BillNumberID"].ToString() != "")
                {
                    model.BillNumberID = ds.Tables[0].Rows[0]["BillNumberID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cBusCode"] != null && ds.Tables[0].Rows[0]["cBusCode"].ToString() != "")
                {
                    model.cBusCode = ds.Tables[0].Rows[0]["cBusCode"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cCusCode"] != null && ds.Tables[0].Rows[0]["cCusCode"].ToString() != "")
                {
                    model.cCusCode = ds.Tables[0].Rows[0]["cCusCode"].ToString();
                }
                if (ds.Tables[0].Rows[0]["iQty"] != null && ds.Tables[0].Rows[0]["iQty"].ToString() != "")
                {
                    model.iQty = ds.Tables[0].Rows[0]["iQty"].ToString();
                }
                if (ds.Tables[0].Rows[0]["iMoney"] != null && ds.Tables[0].Rows[0]["iMoney"].ToString() != "")
                {
                    model.iMoney = ds.Tables[0].Rows[0]["iMoney"].ToString();
                }
                if (ds.Tables[0].Rows[0]["iPoint"] != null && ds.Tables[0].Rows[0]["iPoint"].ToString() != "")
                {
                    model.iPoint = ds.Tables[0].Rows[0]["iPoint"].ToString();
                }
                if (ds.Tables[0].Rows[0]["dDate"] != null && ds.Tables[0].Rows[0]["dDate"].ToString() != "")
                {
                    // Dates are stored in the model as their ToString text, so their format
                    // follows the current culture.
                    model.dDate = ds.Tables[0].Rows[0]["dDate"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cName"] != null && ds.Tables[0].Rows[0]["cName"].ToString() != "")
                {
                    model.cName = ds.Tables[0].Rows[0]["cName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cSex"] != null && ds.Tables[0].Rows[0]["cSex"].ToString() != "")
                {
                    model.cSex = ds.Tables[0].Rows[0]["cSex"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cPhoneNum"] != null && ds.Tables[0].Rows[0]["cPhoneNum"].ToString() != "")
                {
                    model.cPhoneNum = ds.Tables[0].Rows[0]["cPhoneNum"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cFax"] != null && ds.Tables[0].Rows[0]["cFax"].ToString() != "")
                {
                    model.cFax = ds.Tables[0].Rows[0]["cFax"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cEmail"] != null && ds.Tables[0].Rows[0]["cEmail"].ToString() != "")
                {
                    model.cEmail = ds.Tables[0].Rows[0]["cEmail"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cAdds"] != null && ds.Tables[0].Rows[0]["cAdds"].ToString() != "")
                {
                    model.cAdds = ds.Tables[0].Rows[0]["cAdds"].ToString();
                }
                if (ds.Tables[0].Rows[0]["cPreferenceFlag"] != null && ds.Tables[0].Rows[0]["cPreferenceFlag"].ToString() != "")
                {
                    model.cPreferenceFlag = ds.Tables[0].Rows[0]["cPreferenceFlag"].ToString();
                }
                if (ds.Tables[0].Rows[0]["MakeID"] != null && ds.Tables[0].Rows[0]["MakeID"].ToString() != "")
                {
                    model.MakeID = ds.Tables[0].Rows[0]["MakeID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["MakeName"] != null && ds.Tables[0].Rows[0]["MakeName"].ToString() != "")
                {
                    model.MakeName = ds.Tables[0].Rows[0]["MakeName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["AuditID"] != null && ds.Tables[0].Rows[0]["AuditID"].ToString() != "")
                {
                    model.AuditID = ds.Tables[0].Rows[0]["AuditID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["AuditName"] != null && ds.Tables[0].Rows[0]["AuditName"].ToString() != "")
                {
                    model.AuditName = ds.Tables[0].Rows[0]["AuditName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["AuditDate"] != null && ds.Tables[0].Rows[0]["AuditDate"].ToString() != "")
                {
                    model.AuditDate = ds.Tables[0].Rows[0]["AuditDate"].ToString();
                }
                if (ds.Tables[0].Rows[0]["UpdateID"] != null && ds.Tables[0].Rows[0]["UpdateID"].ToString() != "")
                {
                    model.UpdateID = ds.Tables[0].Rows[0]["UpdateID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["UpdaterName"] != null && ds.Tables[0].Rows[0]["UpdaterName"].ToString() != "")
                {
                    model.UpdaterName = ds.Tables[0].Rows[0]["UpdaterName"].ToString();
                }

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
        public DataSet GetList(string DbName, string strWhere)
        {
            // Returns all rows, with strWhere appended as raw SQL after where; a blank or
            // whitespace-only strWhere means no filter, and a null one fails at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BillNumberID,Number,cBusCode,cCusCode,iQty,iMoney,iPoint,dDate,cName,cSex,cPhoneNum,cFax,cEmail,cAdds,cPreferenceFlag,MakeID,MakeName,MakeDate,AuditID,AuditName,AuditDate,UpdateID,UpdaterName,UpdateDate ");
            strSql.Append(" FROM Belrator_CusCard_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据列表
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less drops the top clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BillNumberID,Number,cBusCode,cCusCode,iQty,iMoney,iPoint,dDate,cName,cSex,cPhoneNum,cFax,cEmail,cAdds,cPreferenceFlag,MakeID,MakeName,MakeDate,AuditID,AuditName,AuditDate,UpdateID,UpdaterName,UpdateDate ");
            strSql.Append(" FROM Belrator_CusCard_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always written, so filedOrder must name at least one column
            // or expression, or the statement ends in a bare order by.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            // Counts rows matching strWhere, with the same blank-means-no-filter rule as GetList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM Belrator_CusCard_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
            // A null result from GetSingle is reported as 0 rows.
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
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The inner query numbers each matching row by the chosen order and the outer query
            // keeps one window of those numbers.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with T., so dDate desc becomes order by T.dDate desc; an empty
            // or blank value falls back to T.Number desc, and a null one fails at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Number desc");
            }
            // Every row carries its Row number, all table columns and an extra empty-string column
            // named 成本.
            strSql.Append(")AS Row, T.*,''成本 from Belrator_CusCard_list T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and between includes both ends, so startIndex 11 and endIndex
            // 20 return rows 11 through 20, the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(DbNameHelperSql.GetDbNameHelperSql(DbName), strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
