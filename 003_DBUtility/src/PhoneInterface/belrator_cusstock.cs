using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:belrator_cusstock (the header table of belrator_cusstock_list), for BLL.Interface.belrator_cusstock.
	/// Its columns are those of Model.belrator_cusstock (keyed by Num); Add, Exists, gETsTATE and Delete(BillNumberID)
	/// work on the bill columns of the Model.Belrator_BillIndex that Add takes, as Belrator_BillIndex does.
	/// </summary>
	public class belrator_cusstock
	{
		/// <summary>
		/// Each name must match a property of Model.belrator_cusstock: Update and GetModel look
		/// each one up by reflection. Num is the key.
		/// </summary>
		const string Columns = "Num,cAccID,iperiod,csID,iYear,bEnd,iveridate,bVeriPass,permitgrade,cFlag,iBVouchs,bInit,dYBBegin,bCarriedForward,CCONTRACT_SN,ctrantype,iTrackType,LockDate,Field19,Field20,Field21,Field22";

		static SqlParameter Param(string name, object value)
		{
			// A null value is sent as DBNull.Value, so the column is written as NULL.
			return new SqlParameter(name, value ?? DBNull.Value);
		}

		/// <summary>获取订单状态</summary>
		public string gETsTATE(string DbName, string BillNumberID)
		{
			DataTable dt = new DbHelperSQL(DbName).Query("select state from belrator_cusstock where BillNumberID=@BillNumberID", Param("@BillNumberID", BillNumberID)).Tables[0];
			// "" when no row has that BillNumberID.
			return dt.Rows.Count > 0 ? dt.Rows[0]["state"].ToString() : "";
		}

		/// <summary>是否存在该记录</summary>
		public bool Exists(string DbName, string BillNumberID)
		{
			return new DbHelperSQL(DbName).Exists("select count(1) from belrator_cusstock where BillNumberID=@BillNumberID", Param("@BillNumberID", BillNumberID));
		}

		/// <summary>增加一条数据: every filled-in field of the bill becomes a column of the new row; returns its Num.</summary>
		public int Add(string DbName, Model.Belrator_BillIndex model)
		{
			StringBuilder names = new StringBuilder(), values = new StringBuilder();
			List<SqlParameter> parameters = new List<SqlParameter>();
			// Only non-null properties become columns, so fields left null take the column
			// defaults. Every property name of Model.Belrator_BillIndex must exist as a column of
			// belrator_cusstock.
			foreach (var p in typeof(Model.Belrator_BillIndex).GetProperties())
			{
				object v = p.GetValue(model, null);
				if (v == null) continue;
				names.Append(names.Length > 0 ? "," : "").Append("[").Append(p.Name).Append("]");
				values.Append(values.Length > 0 ? "," : "").Append("@").Append(p.Name);
				parameters.Add(new SqlParameter("@" + p.Name, v));
			}
			// The insert and the read of the new Num run in one batch, so one call returns the
			// key.
			string sql = "insert into belrator_cusstock(" + names + ") values (" + values + ") select @@identity as Num";
			return Convert.ToInt32(new DbHelperSQL(DbName).GetSingle(sql, parameters.ToArray()));
		}

		/// <summary>更新一条数据 (by Num; a null field is written as NULL)</summary>
		public bool Update(string DbName, Model.belrator_cusstock model)
		{
			StringBuilder strSql = new StringBuilder("update belrator_cusstock set ");
			List<SqlParameter> parameters = new List<SqlParameter>();
			foreach (string c in Columns.Split(','))
			{
				// Num goes in the WHERE clause, never in the SET list.
				if (c == "Num") continue;
				strSql.Append(parameters.Count > 0 ? "," : "").Append(c).Append("=@").Append(c);
				parameters.Add(Param("@" + c, typeof(Model.belrator_cusstock).GetProperty(c).GetValue(model, null)));
			}
			strSql.Append(" where Num=@Num");
			parameters.Add(Param("@Num", model.Num));
			// true when at least one row changed.
			return new DbHelperSQL(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray()) > 0;
		}

		/// <summary>删除一条数据</summary>
		public bool Delete(string DbName, int Num)
		{
			return new DbHelperSQL(DbName).ExecuteSql("delete from belrator_cusstock where Num=@Num", Param("@Num", Num)) > 0;
		}

		/// <summary>删除一条数据</summary>
		public bool Delete(string DbName, string BillNumberID)
		{
			return new DbHelperSQL(DbName).ExecuteSql("delete from belrator_cusstock where BillNumberID=@BillNumberID", Param("@BillNumberID", BillNumberID)) > 0;
		}

		/// <summary>批量删除数据: Numlist is a comma-separated list of Num; false when an entry is not an integer.</summary>
		public bool DeleteList(string DbName, string Numlist)
		{
			// null or "" splits into one empty entry, which fails the parse and returns false
			// before any delete. For example, "3, 7" gives @Num0 = 3 and @Num1 = 7.
			string[] ids = (Numlist ?? "").Split(',');
			string[] names = new string[ids.Length];
			SqlParameter[] parameters = new SqlParameter[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				int id;
				if (!int.TryParse(ids[i].Trim(), out id)) return false;
				names[i] = "@Num" + i;
				parameters[i] = new SqlParameter(names[i], id);
			}
			return new DbHelperSQL(DbName).ExecuteSql("delete from belrator_cusstock where Num in (" + string.Join(",", names) + ")", parameters) > 0;
		}

		/// <summary>得到一个对象实体 (null when no row has that Num)</summary>
		public Model.belrator_cusstock GetModel(string DbName, int Num)
		{
			DataTable dt = new DbHelperSQL(DbName).Query("select top 1 " + Columns + " from belrator_cusstock where Num=@Num", Param("@Num", Num)).Tables[0];
			if (dt.Rows.Count == 0) return null;
			Model.belrator_cusstock model = new Model.belrator_cusstock();
			foreach (string c in Columns.Split(','))
			{
				string v = dt.Rows[0][c].ToString();
				// An empty value leaves the property at its default. Only int and string
				// properties are handled: an int column is parsed, and any other is set as its
				// text.
				if (v == "") continue;
				var p = typeof(Model.belrator_cusstock).GetProperty(c);
				p.SetValue(model, p.PropertyType == typeof(int) ? (object)int.Parse(v) : v, null);
			}
			return model;
		}

		/// <summary>获得数据列表</summary>
		public DataSet GetList(string DbName, string strWhere)
		{
			return GetList(DbName, 0, strWhere, "");
		}

		/// <summary>获得前几行数据</summary>
		public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
		{
			StringBuilder strSql = new StringBuilder("select ");
			// A Top of 0 or less means no limit.
			if (Top > 0) strSql.Append("top " + Top + " ");
			strSql.Append(Columns).Append(" FROM belrator_cusstock ");
			if (strWhere.Trim() != "") strSql.Append(" where " + strWhere);
			if (filedOrder.Trim() != "") strSql.Append(" order by " + filedOrder);
			return new DbHelperSQL(DbName).Query(strSql.ToString());
		}

		/// <summary>获取记录总数</summary>
		public int GetRecordCount(string DbName, string strWhere)
		{
			string strSql = "select count(1) FROM belrator_cusstock" + (strWhere.Trim() != "" ? " where " + strWhere : "");
			object obj = new DbHelperSQL(DbName).GetSingle(strSql);
			return obj == null ? 0 : Convert.ToInt32(obj);
		}

		/// <summary>分页获取数据列表</summary>
		public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql = new StringBuilder("SELECT * FROM ( SELECT ROW_NUMBER() OVER (");
			// Rows default to Num descending. startIndex and endIndex are inclusive 1-based row
			// numbers: 1 and 10 give the first ten.
			strSql.Append(orderby.Trim() != "" ? "order by T." + orderby : "order by T.Num desc");
			strSql.Append(")AS Row, T.*  from belrator_cusstock T ");
			if (strWhere.Trim() != "") strSql.Append(" WHERE " + strWhere);
			strSql.Append(" ) TT WHERE TT.Row between @startIndex and @endIndex");
			return new DbHelperSQL(DbName).Query(strSql.ToString(), Param("@startIndex", startIndex), Param("@endIndex", endIndex));
		}
	}
}
