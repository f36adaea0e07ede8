/*
 * Maps rows of the SQLite table Plan, keyed by the integer column Nub, to and from Model.Plan
 * objects by building SQL text and handing it to DbHelperSQLite. Each public method takes a
 * database name and creates a fresh helper for that name. No state is kept between calls, so the
 * methods can be called in any order. String fields are inlined as quoted literals after Escape
 * doubles their single quotes, while integer keys are concatenated directly. Reads return a single
 * model, a DataSet or a count, and writes report their outcome from the helper's ExecuteSql
 * result.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DBUtility;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Plan
	/// </summary>
	public class Plan
	{
		public Plan()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId(string DbName)
		{
    	 	// Delegates to the helper with key column Nub and table Plan. The database name is
    	 	// passed both to the constructor and as the first argument.
    	 	return new DbHelperSQLite(DbName).GetMaxID(DbName, "Nub", "Plan");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,int Nub)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" SELECT count(1) FROM Plan ");
			strSql.Append(" WHERE Nub=" + Nub + "");

			// The statement counts rows with the given Nub, and the helper's Exists turns that
			// count into the boolean.
			return new DbHelperSQLite(DbName).Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName, Model.Plan model)
		{
			// The column list and the value list are built in parallel, so each included column
			// lines up with its value at the same position.
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" INSERT INTO Plan( ");
			StringBuilder strField=new StringBuilder();
			StringBuilder strValue=new StringBuilder();

			// Only non-null fields are inserted. A null field is left out of both lists, so that
			// column takes whatever the table supplies. Nub is never listed, so the key is not set
			// from the model.
			if (model.rwmc != null)
			{
				strField.Append("rwmc,");
				strValue.Append("'"+ Escape(model.rwmc) + "',");
			}
			if (model.cplx != null)
			{
				strField.Append("cplx,");
				strValue.Append("'"+ Escape(model.cplx) + "',");
			}
			if (model.rwkssj != null)
			{
				strField.Append("rwkssj,");
				strValue.Append("'"+ Escape(model.rwkssj) + "',");
			}
			if (model.rwjssj != null)
			{
				strField.Append("rwjssj,");
				strValue.Append("'"+ Escape(model.rwjssj) + "',");
			}
			if (model.rwfzr != null)
			{
				strField.Append("rwfzr,");
				strValue.Append("'"+ Escape(model.rwfzr) + "',");
			}
			if (model.xmlx != null)
			{
				strField.Append("xmlx,");
				strValue.Append("'"+ Escape(model.xmlx) + "',");
			}
			if (model.rwzt != null)
			{
				strField.Append("rwzt,");
				strValue.Append("'"+ Escape(model.rwzt) + "',");
			}
			if (model.ly != null)
			{
				strField.Append("ly,");
				strValue.Append("'"+ Escape(model.ly) + "',");
			}
			if (model.sfzy != null)
			{
				strField.Append("sfzy,");
				strValue.Append("'"+ Escape(model.sfzy) + "',");
			}
			if (model.xb != null)
			{
				strField.Append("xb,");
				strValue.Append("'"+ Escape(model.xb) + "',");
			}
			if (model.jd != null)
			{
				strField.Append("jd,");
				strValue.Append("'"+ Escape(model.jd) + "',");
			}
			if (model.wd != null)
			{
				strField.Append("wd,");
				strValue.Append("'"+ Escape(model.wd) + "',");
			}
			if (model.gt != null)
			{
				strField.Append("gt,");
				strValue.Append("'"+ Escape(model.gt) + "',");
			}
			if (model.dy != null)
			{
				strField.Append("dy,");
				strValue.Append("'"+ Escape(model.dy) + "',");
			}
			if (model.fw != null)
			{
				strField.Append("fw,");
				strValue.Append("'"+ Escape(model.fw) + "',");
			}
			// Remove drops the trailing comma from each list. At least one field must be non-null:
			// with none, Length is 0 and Remove(-1) throws ArgumentOutOfRangeException.
			strSql.Append(" " + strField.ToString().Remove(strField.Length - 1) + ")"); 
			strSql.Append(" VALUES ");
			strSql.Append(" (" + strValue.ToString().Remove(strValue.Length - 1) + ")"); 
			// Returns the helper's ExecuteSql result for the insert, not the value of Nub given to
			// the new row.
			return new DbHelperSQLite(DbName).ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.Plan model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" UPDATE Plan SET ");
			if (model.rwmc != null)
			{
				strSql.Append(" rwmc = '" + Escape(model.rwmc) + "', ");
			}
			else
			{
				// A null field becomes a self-assignment such as rwmc = rwmc, which keeps the
				// stored value. Every column therefore always appears, and the comma layout stays
				// fixed.
				strSql.Append(" rwmc = rwmc, ");
			}
			if (model.cplx != null)
			{
				strSql.Append(" cplx = '" + Escape(model.cplx) + "', ");
			}
			else
			{
				strSql.Append(" cplx = cplx, ");
			}
			if (model.rwkssj != null)
			{
				strSql.Append(" rwkssj = '" + Escape(model.rwkssj) + "', ");
			}
			else
			{
				strSql.Append(" rwkssj = rwkssj, ");
			}
			if (model.rwjssj != null)
			{
				strSql.Append(" rwjssj = '" + Escape(model.rwjssj) + "', ");
			}
			else
			{
				strSql.Append(" rwjssj = rwjssj, ");
			}
			if (model.rwfzr != null)
			{
				strSql.Append(" rwfzr = '" + Escape(model.rwfzr) + "', ");
			}
			else
			{
				strSql.Append(" rwfzr = rwfzr, ");
			}
			if (model.xmlx != null)
			{
				strSql.Append(" xmlx = '" + Escape(model.xmlx) + "', ");
			}
			else
			{
				strSql.Append(" xmlx = xmlx, ");
			}
			if (model.rwzt != null)
			{
				strSql.Append(" rwzt = '" + Escape(model.rwzt) + "', ");
			}
			else
			{
				strSql.Append(" rwzt = rwzt, ");
			}
			if (model.ly != null)
			{
				strSql.Append(" ly = '" + Escape(model.ly) + "', ");
			}
			else
			{
				strSql.Append(" ly = ly, ");
			}
			if (model.sfzy != null)
			{
				strSql.Append(" sfzy = '" + Escape(model.sfzy) + "', ");
			}
			else
			{
				strSql.Append(" sfzy = sfzy, ");
			}
			if (model.xb != null)
			{
				strSql.Append(" xb = '" + Escape(model.xb) + "', ");
			}
			else
			{
				strSql.Append(" xb = xb, ");
			}
			if (model.jd != null)
			{
				strSql.Append(" jd = '" + Escape(model.jd) + "', ");
			}
			else
			{
				strSql.Append(" jd = jd, ");
			}
			if (model.wd != null)
			{
				strSql.Append(" wd = '" + Escape(model.wd) + "', ");
			}
			else
			{
				strSql.Append(" wd = wd, ");
			}
			if (model.gt != null)
			{
				strSql.Append(" gt = '" + Escape(model.gt) + "', ");
			}
			else
			{
				strSql.Append(" gt = gt, ");
			}
			if (model.dy != null)
			{
				strSql.Append(" dy = '" + Escape(model.dy) + "', ");
			}
			else
			{
				strSql.Append(" dy = dy, ");
			}
			if (model.fw != null)
			{
				// fw has no trailing comma because it is the last assignment before WHERE. Any
				// column placed after it must take over that role.
				strSql.Append(" fw = '" + Escape(model.fw) + "' ");
			}
			else
			{
				strSql.Append(" fw = fw ");
			}
			// model.Nub only selects the row and is never itself updated.
			strSql.Append(" WHERE Nub=" + model.Nub + "");
			int rows=new DbHelperSQLite(DbName).ExecuteSql(strSql.ToString());
			// Zero affected rows means no row has that Nub, and this is reported as false rather
			// than as an exception.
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
		public bool Delete(string DbName,int Nub)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Plan ");
			strSql.Append(" WHERE Nub=" + Nub + "");
			int rows=new DbHelperSQLite(DbName).ExecuteSql(strSql.ToString());
			// True only when a row with that Nub was removed.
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
		public bool DeleteList(string DbName,string Nublist )
		{
			StringBuilder ids=new StringBuilder();
			// A null list is treated as empty. Each comma-separated part is trimmed and kept only
			// if it parses as an int, so " 3, x,5" becomes "3,5".
			foreach (string part in (Nublist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(part.Trim(), out id))
				{
					if (ids.Length > 0)
					{
						ids.Append(",");
					}
					ids.Append(id);
				}
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Plan ");
			// If no part parses, the parentheses after IN are left empty.
			strSql.Append(" WHERE Nub in ("+ids.ToString() + ")  ");
			int rows=new DbHelperSQLite(DbName).ExecuteSql(strSql.ToString());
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
		public Model.Plan GetModel(string DbName,int Nub)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  ");
			strSql.Append(" Nub,rwmc,cplx,rwkssj,rwjssj,rwfzr,xmlx,rwzt,ly,sfzy,xb,jd,wd,gt,dy,fw ");
			strSql.Append(" from Plan ");
			strSql.Append(" WHERE Nub=" + Nub + "");

			// The model is created before the query but returned only when a row is found. Only
			// the first row of the first table is read.
			Model.Plan model=new Model.Plan();
			DataSet ds=new DbHelperSQLite(DbName).Query(strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so both SQL NULL and empty text leave
				// the model's field at its default. Nub goes through int.Parse, which throws if
				// the stored text is not an integer.
				if(ds.Tables[0].Rows[0]["Nub"]!=null && ds.Tables[0].Rows[0]["Nub"].ToString()!="")
				{
					model.Nub=int.Parse(ds.Tables[0].Rows[0]["Nub"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rwmc"]!=null && ds.Tables[0].Rows[0]["rwmc"].ToString()!="")
				{
					model.rwmc=ds.Tables[0].Rows[0]["rwmc"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cplx"]!=null && ds.Tables[0].Rows[0]["cplx"].ToString()!="")
				{
					model.cplx=ds.Tables[0].Rows[0]["cplx"].ToString();
				}
				if(ds.Tables[0].Rows[0]["rwkssj"]!=null && ds.Tables[0].Rows[0]["rwkssj"].ToString()!="")
				{
					model.rwkssj=ds.Tables[0].Rows[0]["rwkssj"].ToString();
				}
				if(ds.Tables[0].Rows[0]["rwjssj"]!=null && ds.Tables[0].Rows[0]["rwjssj"].ToString()!="")
				{
					model.rwjssj=ds.Tables[0].Rows[0]["rwjssj"].ToString();
				}
				if(ds.Tables[0].Rows[0]["rwfzr"]!=null && ds.Tables[0].Rows[0]["rwfzr"].ToString()!="")
				{
					model.rwfzr=ds.Tables[0].Rows[0]["rwfzr"].ToString();
				}
				if(ds.Tables[0].Rows[0]["xmlx"]!=null && ds.Tables[0].Rows[0]["xmlx"].ToString()!="")
				{
					model.xmlx=ds.Tables[0].Rows[0]["xmlx"].ToString();
				}
				if(ds.Tables[0].Rows[0]["rwzt"]!=null && ds.Tables[0].Rows[0]["rwzt"].ToString()!="")
				{
					model.rwzt=ds.Tables[0].Rows[0]["rwzt"].ToString();
				}
				if(ds.Tables[0].Rows[0]["ly"]!=null && ds.Tables[0].Rows[0]["ly"].ToString()!="")
				{
					model.ly=ds.Tables[0].Rows[0]["ly"].ToString();
				}
				if(ds.Tables[0].Rows[0]["sfzy"]!=null && ds.Tables[0].Rows[0]["sfzy"].ToString()!="")
				{
					model.sfzy=ds.Tables[0].Rows[0]["sfzy"].ToString();
				}
				if(ds.Tables[0].Rows[0]["xb"]!=null && ds.Tables[0].Rows[0]["xb"].ToString()!="")
				{
					model.xb=ds.Tables[0].Rows[0]["xb"].ToString();
				}
				if(ds.Tables[0].Rows[0]["jd"]!=null && ds.Tables[0].Rows[0]["jd"].ToString()!="")
				{
					model.jd=ds.Tables[0].Rows[0]["jd"].ToString();
				}
				if(ds.Tables[0].Rows[0]["wd"]!=null && ds.Tables[0].Rows[0]["wd"].ToString()!="")
				{
					model.wd=ds.Tables[0].Rows[0]["wd"].ToString();
				}
				if(ds.Tables[0].Rows[0]["gt"]!=null && ds.Tables[0].Rows[0]["gt"].ToString()!="")
				{
					model.gt=ds.Tables[0].Rows[0]["gt"].ToString();
				}
				if(ds.Tables[0].Rows[0]["dy"]!=null && ds.Tables[0].Rows[0]["dy"].ToString()!="")
				{
					model.dy=ds.Tables[0].Rows[0]["dy"].ToString();
				}
				if(ds.Tables[0].Rows[0]["fw"]!=null && ds.Tables[0].Rows[0]["fw"].ToString()!="")
				{
					model.fw=ds.Tables[0].Rows[0]["fw"].ToString();
				}
				return model;
			}
			else
			{
				// No matching row yields null, not an empty model.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Nub,rwmc,cplx,rwkssj,rwjssj,rwfzr,xmlx,rwzt,ly,sfzy,xb,jd,wd,gt,dy,fw ");
			strSql.Append(" FROM Plan ");
			// strWhere is appended verbatim after WHERE, so it must be a complete SQL condition.
			// An empty or whitespace-only string selects all rows, and a null one throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			return new DbHelperSQLite(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM Plan ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			// A null scalar from the helper counts as 0; any other value is converted to int.
			object obj = new DbHelperSQLite(DbName).GetSingle(strSql.ToString());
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
			// row_number numbers rows from 1 in the given order. orderby is inserted verbatim and
			// must not be null; if it is empty, nub is used.
			strSql.Append("SELECT *,row_number() over (");
			if(!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by " + orderby);
			}
			else
			{
				strSql.Append("order by nub");
			}
			strSql.Append(" ) as row_number FROM Plan ");
			// The filter is applied before numbering, so row positions count only matching rows.
			if(!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) ");
			// BETWEEN is inclusive on both ends. For example, startIndex 11 and endIndex 20 return
			// at most ten rows, positions 11 through 20. Each returned row also carries the extra
			// row_number column.
			strSql.AppendFormat("WHERE row_number BETWEEN {0} AND {1}", startIndex, endIndex);
			return new DbHelperSQLite(DbName).Query(strSql.ToString());
		}

		private static string Escape(string value)
		{
			// Doubling single quotes makes a quote in the value stored as a quote instead of
			// ending the literal; for example, O'Neil becomes O''Neil. Every caller checks for
			// null first, because Replace cannot be called on a null value.
			return value.Replace("'", "''");
		}

		#endregion  BasicMethod
	}
}
