/*
 * Builds SQL text for the Daily table by string concatenation and hands each statement, with the
 * value g_PARAM.traceFlagDb returns for DbName, to a method on CSqlHelp.s_CSqlHelp. Rows are keyed
 * by the integer column Nub. Add and Update turn the model's string fields into column lists, and
 * GetModel maps a fetched row back onto a Model.Daily. The class holds no fields, so calls share
 * no state and can come in any order. GetList, GetRecordCount and GetListByPage append the
 * caller's WHERE text and ORDER BY text as given, so those strings must already be valid SQL
 * fragments.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility; 
using System.Data.SQLite;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Daily
	/// </summary>
	public class Daily
	{        
		/// <summary>
		/// The class has no fields, so every instance behaves the same and any one of them can
		/// serve any database name.
		/// </summary>
		public Daily()
		{}
		#region BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId(string DbName)
		{
            // The column name Nub and the table name Daily are passed as plain strings, so
            // renaming either in the schema means changing this call as well.
            return CSqlHelp.s_CSqlHelp.getIndex(g_PARAM.traceFlagDb(DbName), DbName, "Nub", "Daily");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,int Nub)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Daily");
			strSql.Append(" where ");
			// Nub is an int, so the concatenated value is always a bare integer literal, for
			// example "Nub=42 ".
			strSql.Append("Nub="+Nub+" ");
			// The bool result comes from exit, not from this method; it only supplies the count
			// query.
			return CSqlHelp.s_CSqlHelp.exit(g_PARAM.traceFlagDb(DbName), strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(string DbName,Model.Daily model)
		{
			// strSql1 collects column names and strSql2 collects the matching values. Both grow in
			// the same order, so column N always pairs with value N.
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();

            // Each field adds a leading comma to both builders only when it is non-null, so unset
            // fields are left out of the insert. Nub and Date are not among the columns written
            // here.
            if (model.PF_ET_TOU_COLD_POWER_RECEIVED != null)
            {
                strSql1.Append(",PF_ET_TOU_COLD_POWER_RECEIVED");
                // The value text goes into the statement without quotes, so it must already be in
                // a form the database reads as a literal, such as 12.5.
                strSql2.Append("," + model.PF_ET_TOU_COLD_POWER_RECEIVED);
            }
            if (model.PF_ET_TOU_HOT_POWER_RECEIVED != null)
            {
                strSql1.Append(",PF_ET_TOU_HOT_POWER_RECEIVED");
                strSql2.Append("," + model.PF_ET_TOU_HOT_POWER_RECEIVED);
            }
            if (model.PS_ET_TOU_COLD_POWER_RECEIVED != null)
            {
                strSql1.Append(",PS_ET_TOU_COLD_POWER_RECEIVED");
                strSql2.Append("," + model.PS_ET_TOU_COLD_POWER_RECEIVED);
            }
            if (model.PS_ET_TOU_HOT_POWER_RECEIVED != null)
            {
                strSql1.Append(",PS_ET_TOU_HOT_POWER_RECEIVED");
                strSql2.Append("," + model.PS_ET_TOU_HOT_POWER_RECEIVED);
            }
            if (model.PB_ET_TOU_COLD_POWER_RECEIVED != null)
            {
                strSql1.Append(",PB_ET_TOU_COLD_POWER_RECEIVED");
                strSql2.Append("," + model.PB_ET_TOU_COLD_POWER_RECEIVED);
            }
            if (model.PB_ET_TOU_HOT_POWER_RECEIVED != null)
            {
                strSql1.Append(",PB_ET_TOU_HOT_POWER_RECEIVED");
                strSql2.Append("," + model.PB_ET_TOU_HOT_POWER_RECEIVED);
            }
            if (model.PV_ET_TOU_COLD_POWER_RECEIVED != null)
            {
                strSql1.Append(",PV_ET_TOU_COLD_POWER_RECEIVED");
                strSql2.Append("," + model.PV_ET_TOU_COLD_POWER_RECEIVED);
            }
            if (model.PV_ET_TOU_HOT_POWER_RECEIVED != null)
            {
                strSql1.Append(",PV_ET_TOU_HOT_POWER_RECEIVED");
                strSql2.Append("," + model.PV_ET_TOU_HOT_POWER_RECEIVED);
            }
            if (model.PF_ET_TOU_COLD_VOLUME_RECEIVED != null)
            {
                strSql1.Append(",PF_ET_TOU_COLD_VOLUME_RECEIVED");
                strSql2.Append("," + model.PF_ET_TOU_COLD_VOLUME_RECEIVED);
            }
            if (model.PF_ET_TOU_HOT_VOLUME_INDICATED != null)
            {
                strSql1.Append(",PF_ET_TOU_HOT_VOLUME_INDICATED");
                strSql2.Append("," + model.PF_ET_TOU_HOT_VOLUME_INDICATED);
            }
            if (model.PS_ET_TOU_COLD_VOLUME_RECEIVED != null)
            {
                strSql1.Append(",PS_ET_TOU_COLD_VOLUME_RECEIVED");
                strSql2.Append("," + model.PS_ET_TOU_COLD_VOLUME_RECEIVED);
            }
            if (model.PS_ET_TOU_HOT_VOLUME_INDICATED != null)
            {
                strSql1.Append(",PS_ET_TOU_HOT_VOLUME_INDICATED");
                strSql2.Append("," + model.PS_ET_TOU_HOT_VOLUME_INDICATED);
            }
            if (model.PB_ET_TOU_COLD_VOLUME_RECEIVED != null)
            {
                strSql1.Append(",PB_ET_TOU_COLD_VOLUME_RECEIVED");
                strSql2.Append("," + model.PB_ET_TOU_COLD_VOLUME_RECEIVED);
            }
            if (model.PB_ET_TOU_HOT_VOLUME_INDICATED != null)
            {
                strSql1.Append(",PB_ET_TOU_HOT_VOLUME_INDICATED");
                strSql2.Append("," + model.PB_ET_TOU_HOT_VOLUME_INDICATED);
            }
            if (model.PV_ET_TOU_COLD_VOLUME_RECEIVED != null)
            {
                strSql1.Append(",PV_ET_TOU_COLD_VOLUME_RECEIVED");
                strSql2.Append("," + model.PV_ET_TOU_COLD_VOLUME_RECEIVED);
            }
            // Only the fields checked above are written. A null field is omitted rather than
            // stored as SQL null.
            strSql.Append("insert into Daily(");
            // Remove(0, 1) drops the leading comma. For example, ",A,B" becomes "A,B". If every
            // field is null, strSql1 is empty and Remove throws ArgumentOutOfRangeException before
            // any SQL runs.
            strSql.Append(strSql1.ToString().Remove(0, 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(0, 1));
            strSql.Append(")");

            // The int returned by insertTransaction is passed straight back to the caller
            // unchanged.
            return CSqlHelp.s_CSqlHelp.insertTransaction(g_PARAM.traceFlagDb(DbName), strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.Daily model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column below is always assigned, unlike Add. A null model field writes SQL
			// null, so updating with a partly filled model clears the columns it leaves unset.
			strSql.Append("update Daily set ");

            // Each assignment ends with a comma, so the statement is always left with exactly one
            // trailing comma for the step after the last field to remove.
            if (model.PF_ET_TOU_COLD_POWER_RECEIVED != null)
                strSql.Append("PF_ET_TOU_COLD_POWER_RECEIVED=" + model.PF_ET_TOU_COLD_POWER_RECEIVED + ",");
            else
                strSql.Append("PF_ET_TOU_COLD_POWER_RECEIVED=null,");

            if (model.PF_ET_TOU_HOT_POWER_RECEIVED != null)
                strSql.Append("PF_ET_TOU_HOT_POWER_RECEIVED=" + model.PF_ET_TOU_HOT_POWER_RECEIVED + ",");
            else
                strSql.Append("PF_ET_TOU_HOT_POWER_RECEIVED=null,");

            if (model.PS_ET_TOU_COLD_POWER_RECEIVED != null)
                strSql.Append("PS_ET_TOU_COLD_POWER_RECEIVED=" + model.PS_ET_TOU_COLD_POWER_RECEIVED + ",");
            else
                strSql.Append("PS_ET_TOU_COLD_POWER_RECEIVED=null,");

            if (model.PS_ET_TOU_HOT_POWER_RECEIVED != null)
                strSql.Append("PS_ET_TOU_HOT_POWER_RECEIVED=" + model.PS_ET_TOU_HOT_POWER_RECEIVED + ",");
            else
            	strSql.Append("PS_ET_TOU_HOT_POWER_RECEIVED=null,");

            if (model.PB_ET_TOU_COLD_POWER_RECEIVED != null)
                strSql.Append("PB_ET_TOU_COLD_POWER_RECEIVED=" + model.PB_ET_TOU_COLD_POWER_RECEIVED + ",");
             else
                strSql.Append("PB_ET_TOU_COLD_POWER_RECEIVED=null,");

            if (model.PB_ET_TOU_HOT_POWER_RECEIVED != null)
                strSql.Append("PB_ET_TOU_HOT_POWER_RECEIVED=" + model.PB_ET_TOU_HOT_POWER_RECEIVED + ",");
            else
                strSql.Append("PB_ET_TOU_HOT_POWER_RECEIVED=null,");

            if (model.PV_ET_TOU_COLD_POWER_RECEIVED != null)
                strSql.Append("PV_ET_TOU_COLD_POWER_RECEIVED=" + model.PV_ET_TOU_COLD_POWER_RECEIVED + ",");
            else
                strSql.Append("PV_ET_TOU_COLD_POWER_RECEIVED=null,");

            if (model.PV_ET_TOU_HOT_POWER_RECEIVED != null)
                strSql.Append("PV_ET_TOU_HOT_POWER_RECEIVED=" + model.PV_ET_TOU_HOT_POWER_RECEIVED + ",");
            else
                strSql.Append("PV_ET_TOU_HOT_POWER_RECEIVED=null,");

            if (model.PF_ET_TOU_COLD_VOLUME_RECEIVED != null)
                strSql.Append("PF_ET_TOU_COLD_VOLUME_RECEIVED=" + model.PF_ET_TOU_COLD_VOLUME_RECEIVED + ",");
            else
                strSql.Append("PF_ET_TOU_COLD_VOLUME_RECEIVED=null,");

            if (model.PF_ET_TOU_HOT_VOLUME_INDICATED != null)
                strSql.Append("PF_ET_TOU_HOT_VOLUME_INDICATED=" + model.PF_ET_TOU_HOT_VOLUME_INDICATED + ",");
            else
                strSql.Append("PF_ET_TOU_HOT_VOLUME_INDICATED=null,");

            if (model.PS_ET_TOU_COLD_VOLUME_RECEIVED != null)
                strSql.Append("PS_ET_TOU_COLD_VOLUME_RECEIVED=" + model.PS_ET_TOU_COLD_VOLUME_RECEIVED + ",");
            else
                strSql.Append("PS_ET_TOU_COLD_VOLUME_RECEIVED=null,");

            if (model.PS_ET_TOU_HOT_VOLUME_INDICATED != null)
                strSql.Append("PS_ET_TOU_HOT_VOLUME_INDICATED=" + model.PS_ET_TOU_HOT_VOLUME_INDICATED + ",");
            else
                strSql.Append("PS_ET_TOU_HOT_VOLUME_INDICATED=null,");

            if (model.PB_ET_TOU_COLD_VOLUME_RECEIVED != null)
                strSql.Append("PB_ET_TOU_COLD_VOLUME_RECEIVED=" + model.PB_ET_TOU_COLD_VOLUME_RECEIVED + ",");
            else
                strSql.Append("PB_ET_TOU_COLD_VOLUME_RECEIVED=null,");

            if (model.PB_ET_TOU_HOT_VOLUME_INDICATED != null)
                strSql.Append("PB_ET_TOU_HOT_VOLUME_INDICATED=" + model.PB_ET_TOU_HOT_VOLUME_INDICATED + ",");
            else
                strSql.Append("PB_ET_TOU_HOT_VOLUME_INDICATED=null,");

            if (model.PV_ET_TOU_COLD_VOLUME_RECEIVED != null)
                strSql.Append("PV_ET_TOU_COLD_VOLUME_RECEIVED=" + model.PV_ET_TOU_COLD_VOLUME_RECEIVED + ",");
            else
                strSql.Append("PV_ET_TOU_COLD_VOLUME_RECEIVED=null,");

            // The last field always appends text ending in ",", so LastIndexOf finds that trailing
            // comma. For example, "set A=1,B=null," becomes "set A=1,B=null".
            int lastComma = strSql.ToString().LastIndexOf(",");
            strSql.Remove(lastComma, 1);

            // The WHERE clause is appended only after the comma is removed. Reversing the order
            // would make LastIndexOf find a comma elsewhere in the text.
            strSql.Append(" where Nub=" + model.Nub + "");

            // Returns true only when update reports more than zero affected rows. An unknown Nub
            // therefore gives false rather than an error.
            return (CSqlHelp.s_CSqlHelp.update(g_PARAM.traceFlagDb(DbName), strSql.ToString()) > 0);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,int Nub)
		{			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Daily ");
			// Nub is an int, so the clause is always a plain equality on one key value.
			strSql.Append(" where Nub="+Nub+"" );

			return (CSqlHelp.s_CSqlHelp.delete(g_PARAM.traceFlagDb(DbName), strSql.ToString()) > 0);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName,string Nublist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Daily ");
			// Nublist is passed through BasePhoneInterface.QuoteSqlList, and its result is placed
			// inside in(...) as given.
			strSql.Append(" where Nub in ("+BasePhoneInterface.QuoteSqlList(Nublist) + ")  ");

			// Returns true when at least one row was deleted, so a partial match of the list still
			// counts as success.
			return (CSqlHelp.s_CSqlHelp.delete(g_PARAM.traceFlagDb(DbName), strSql.ToString()) > 0);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Daily GetModel(string DbName,int Nub)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// The select list is the insert columns plus Nub and Date, which Add and Update never
			// write.
			strSql.Append("Nub,Date,PF_ET_TOU_COLD_POWER_RECEIVED,PF_ET_TOU_HOT_POWER_RECEIVED,PS_ET_TOU_COLD_POWER_RECEIVED,PS_ET_TOU_HOT_POWER_RECEIVED,PB_ET_TOU_COLD_POWER_RECEIVED,PB_ET_TOU_HOT_POWER_RECEIVED,PV_ET_TOU_COLD_POWER_RECEIVED,PV_ET_TOU_HOT_POWER_RECEIVED,PF_ET_TOU_COLD_VOLUME_RECEIVED,PF_ET_TOU_HOT_VOLUME_INDICATED,PS_ET_TOU_COLD_VOLUME_RECEIVED,PS_ET_TOU_HOT_VOLUME_INDICATED,PB_ET_TOU_COLD_VOLUME_RECEIVED,PB_ET_TOU_HOT_VOLUME_INDICATED,PV_ET_TOU_COLD_VOLUME_RECEIVED");
			strSql.Append(" from Daily ");
			strSql.Append(" where Nub="+Nub+"" );

			Model.Daily model=new Model.Daily();
			DataSet ds= CSqlHelp.s_CSqlHelp.getDatasetBySql(g_PARAM.traceFlagDb(DbName), strSql.ToString() );

			// Only the first returned row is mapped. Nub is the filter, so a second row would be
			// ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				// A database null comes back as DBNull, whose ToString() is "". Each column with
				// no value therefore leaves the model property at its default instead of being set
				// to an empty string.
				if(row["Nub"]!=null && row["Nub"].ToString()!="")
				{
					// int.Parse throws FormatException if the stored Nub text is not an integer.
					model.Nub=int.Parse(row["Nub"].ToString());
				}
				if(row["Date"]!=null && row["Date"].ToString()!="")
				{
					model.Date=row["Date"].ToString();
				}
				if(row["PF_ET_TOU_COLD_POWER_RECEIVED"]!=null && row["PF_ET_TOU_COLD_POWER_RECEIVED"].ToString()!="")
				{
					model.PF_ET_TOU_COLD_POWER_RECEIVED=row["PF_ET_TOU_COLD_POWER_RECEIVED"].ToString();
				}
				if(row["PF_ET_TOU_HOT_POWER_RECEIVED"]!=null && row["PF_ET_TOU_HOT_POWER_RECEIVED"].ToString()!="")
				{
					model.PF_ET_TOU_HOT_POWER_RECEIVED=row["PF_ET_TOU_HOT_POWER_RECEIVED"].ToString();
				}
				if(row["PS_ET_TOU_COLD_POWER_RECEIVED"]!=null && row["PS_ET_TOU_COLD_POWER_RECEIVED"].ToString()!="")
				{
					model.PS_ET_TOU_COLD_POWER_RECEIVED=row["PS_ET_TOU_COLD_POWER_RECEIVED"].ToString();
				}
				if(row["PS_ET_TOU_HOT_POWER_RECEIVED"]!=null && row["PS_ET_TOU_HOT_POWER_RECEIVED"].ToString()!="")
				{
					model.PS_ET_TOU_HOT_POWER_RECEIVED=row["PS_ET_TOU_HOT_POWER_RECEIVED"].ToString();
				}
				if(row["PB_ET_TOU_COLD_POWER_RECEIVED"]!=null && row["PB_ET_TOU_COLD_POWER_RECEIVED"].ToString()!="")
				{
					model.PB_ET_TOU_COLD_POWER_RECEIVED=row["PB_ET_TOU_COLD_POWER_RECEIVED"].ToString();
				}
				if(row["PB_ET_TOU_HOT_POWER_RECEIVED"]!=null && row["PB_ET_TOU_HOT_POWER_RECEIVED"].ToString()!="")
				{
					model.PB_ET_TOU_HOT_POWER_RECEIVED=row["PB_ET_TOU_HOT_POWER_RECEIVED"].ToString();
				}
				if(row["PV_ET_TOU_COLD_POWER_RECEIVED"]!=null && row["PV_ET_TOU_COLD_POWER_RECEIVED"].ToString()!="")
				{
					model.PV_ET_TOU_COLD_POWER_RECEIVED=row["PV_ET_TOU_COLD_POWER_RECEIVED"].ToString();
				}
				if(row["PV_ET_TOU_HOT_POWER_RECEIVED"]!=null && row["PV_ET_TOU_HOT_POWER_RECEIVED"].ToString()!="")
				{
					model.PV_ET_TOU_HOT_POWER_RECEIVED=row["PV_ET_TOU_HOT_POWER_RECEIVED"].ToString();
				}
				if(row["PF_ET_TOU_COLD_VOLUME_RECEIVED"]!=null && row["PF_ET_TOU_COLD_VOLUME_RECEIVED"].ToString()!="")
				{
					model.PF_ET_TOU_COLD_VOLUME_RECEIVED=row["PF_ET_TOU_COLD_VOLUME_RECEIVED"].ToString();
				}
				if(row["PF_ET_TOU_HOT_VOLUME_INDICATED"]!=null && row["PF_ET_TOU_HOT_VOLUME_INDICATED"].ToString()!="")
				{
					model.PF_ET_TOU_HOT_VOLUME_INDICATED=row["PF_ET_TOU_HOT_VOLUME_INDICATED"].ToString();
				}
				if(row["PS_ET_TOU_COLD_VOLUME_RECEIVED"]!=null && row["PS_ET_TOU_COLD_VOLUME_RECEIVED"].ToString()!="")
				{
					model.PS_ET_TOU_COLD_VOLUME_RECEIVED=row["PS_ET_TOU_COLD_VOLUME_RECEIVED"].ToString();
				}
				if(row["PS_ET_TOU_HOT_VOLUME_INDICATED"]!=null && row["PS_ET_TOU_HOT_VOLUME_INDICATED"].ToString()!="")
				{
					model.PS_ET_TOU_HOT_VOLUME_INDICATED=row["PS_ET_TOU_HOT_VOLUME_INDICATED"].ToString();
				}
				if(row["PB_ET_TOU_COLD_VOLUME_RECEIVED"]!=null && row["PB_ET_TOU_COLD_VOLUME_RECEIVED"].ToString()!="")
				{
					model.PB_ET_TOU_COLD_VOLUME_RECEIVED=row["PB_ET_TOU_COLD_VOLUME_RECEIVED"].ToString();
				}
				if(row["PB_ET_TOU_HOT_VOLUME_INDICATED"]!=null && row["PB_ET_TOU_HOT_VOLUME_INDICATED"].ToString()!="")
				{
					model.PB_ET_TOU_HOT_VOLUME_INDICATED=row["PB_ET_TOU_HOT_VOLUME_INDICATED"].ToString();
				}
				if(row["PV_ET_TOU_COLD_VOLUME_RECEIVED"]!=null && row["PV_ET_TOU_COLD_VOLUME_RECEIVED"].ToString()!="")
				{
					model.PV_ET_TOU_COLD_VOLUME_RECEIVED=row["PV_ET_TOU_COLD_VOLUME_RECEIVED"].ToString();
				}
				// The model is returned only when a row was found. The empty result falls through
				// to null below, so callers must check for null.
				return model;
			}
			
			// A Nub with no matching row gives null here, not an empty model.
			return null;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Nub,Date,PF_ET_TOU_COLD_POWER_RECEIVED,PF_ET_TOU_HOT_POWER_RECEIVED,PS_ET_TOU_COLD_POWER_RECEIVED,PS_ET_TOU_HOT_POWER_RECEIVED,PB_ET_TOU_COLD_POWER_RECEIVED,PB_ET_TOU_HOT_POWER_RECEIVED,PV_ET_TOU_COLD_POWER_RECEIVED,PV_ET_TOU_HOT_POWER_RECEIVED,PF_ET_TOU_COLD_VOLUME_RECEIVED,PF_ET_TOU_HOT_VOLUME_INDICATED,PS_ET_TOU_COLD_VOLUME_RECEIVED,PS_ET_TOU_HOT_VOLUME_INDICATED,PB_ET_TOU_COLD_VOLUME_RECEIVED,PB_ET_TOU_HOT_VOLUME_INDICATED,PV_ET_TOU_COLD_VOLUME_RECEIVED ");
			strSql.Append(" FROM Daily ");
			// Trim() throws NullReferenceException on a null strWhere, so callers pass "" for no
			// filter. Text made only of spaces also skips the WHERE.
			if(strWhere.Trim()!="")
			{
				// The condition is appended without parentheses or a leading keyword, so strWhere
				// must be a complete boolean expression such as "Nub>10".
				strSql.Append(" WHERE "+strWhere);
			}
		    
            // The column list matches GetModel, so rows from this DataSet can be read with the
            // same column names.
            return CSqlHelp.s_CSqlHelp.getDatasetBySql(g_PARAM.traceFlagDb(DbName), strSql.ToString() );
		}

		/// <summary>
		/// 获得记录所有数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) counts every matching row, with the same optional filter rules as GetList.
			strSql.Append("select count(1) FROM Daily ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
		  
			Object obj = CSqlHelp.s_CSqlHelp.getSinge(g_PARAM.traceFlagDb(DbName), strSql.ToString() );
			// A null result maps to 0, so an empty table and a failed scalar read both report zero
			// records.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// Convert.ToInt32 accepts any boxed numeric type the scalar call returns, as long
				// as the value fits in an int.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			// The inner query numbers rows with ROW_NUMBER() in the chosen order, and the outer
			// query keeps one window of those numbers.
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// Trim() throws on a null orderby. An empty or blank one falls back to newest Nub
			// first.
			if(!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by " + orderby);
			}
			else
			{
				strSql.Append("order by Nub desc");
			}
			// T.* carries every table column through, so the result has an extra leading Row
			// column beyond what GetList returns.
			strSql.Append(")AS Row, T.*  from Daily T ");

            if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				// The filter sits inside the subquery, so numbering counts only the filtered rows
				// and the page bounds refer to that filtered set.
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Row numbers start at 1 and BETWEEN includes both ends. For page 2 with 10 rows per
			// page, pass startIndex 11 and endIndex 20 to get rows 11 to 20.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
          
            // The result goes through the same getDatasetBySql call as GetList, so callers read
            // pages the same way they read a full list.
            return CSqlHelp.s_CSqlHelp.getDatasetBySql(g_PARAM.traceFlagDb(DbName), strSql.ToString() );
		}

		#endregion  BasicMethod
	}
}
