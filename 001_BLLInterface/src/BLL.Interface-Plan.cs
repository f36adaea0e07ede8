/*
 * Business-layer wrapper for Plan records that hands most calls, together with a database name, to
 * a data-access object and returns its result unchanged. GetModelList does extra work: it takes
 * the first table of the DataSet that the data layer's GetList returns and turns its rows into
 * Model.Plan objects through DataTableToList. GetAllList reuses GetList with an empty filter
 * string.
 */
using System.Collections.Generic;
using System.Data;

namespace BLL.Interface
{

	/// <summary>
	/// 业务逻辑类Plan 的摘要说明。
	/// </summary>
	public class Plan
	{
		/// <summary>
		/// One data-access instance is created with each Plan object and shared by all its methods;
		/// DbName picks the database on every call, so this class keeps no per-database state of
		/// its own.
		/// </summary>
		private readonly DBUtility.PhoneInterface.Plan dal=new DBUtility.PhoneInterface.Plan();
		public Plan()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId(string DbName)
		{
		return dal.GetMaxId(DbName);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,int Nub)
		{
			return dal.Exists(DbName,Nub);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName,Model.Plan model)
		{
			return dal.Add(DbName,model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.Plan model)
		{
			return dal.Update(DbName,model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,int Nub)
		{
			
			return dal.Delete(DbName,Nub);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName,string Nublist)
		{
			return dal.DeleteList(DbName,Nublist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Plan GetModel(string DbName,int Nub)
		{
			
			return dal.GetModel(DbName,Nub);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			return dal.GetList(DbName,strWhere);
		}
		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		public List<Model.Plan> GetModelList(string DbName,string strWhere)
		{
			DataSet ds = dal.GetList(DbName,strWhere);
			// Only the first table is read, and a table with no rows yields an empty list rather
			// than null.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转为List
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<Model.Plan> DataTableToList(DataTable dt)
		{
			List<Model.Plan> modelList = new List<Model.Plan>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Model.Plan model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Model.Plan();
					// Nub is parsed only when the cell's text is non-empty, so a DBNull cell
					// (whose ToString is empty) leaves Nub unset; non-numeric text makes int.Parse
					// throw.
					if(dt.Rows[n]["Nub"]!=null && dt.Rows[n]["Nub"].ToString()!="")
					{
						model.Nub=int.Parse(dt.Rows[n]["Nub"].ToString());
					}
					// The remaining columns are copied as text, so a DBNull cell becomes an empty
					// string, while a column name absent from the table makes the row indexer
					// throw.
					model.PlanName=dt.Rows[n]["PlanName"].ToString();
					model.Time=dt.Rows[n]["Time"].ToString();
					model.Phone=dt.Rows[n]["Phone"].ToString();
					model.P1=dt.Rows[n]["P1"].ToString();
					model.P2=dt.Rows[n]["P2"].ToString();
					model.P3=dt.Rows[n]["P3"].ToString();
					model.P4=dt.Rows[n]["P4"].ToString();
					model.P5=dt.Rows[n]["P5"].ToString();
					model.P6=dt.Rows[n]["P6"].ToString();
					model.P7=dt.Rows[n]["P7"].ToString();
					model.P8=dt.Rows[n]["P8"].ToString();
					model.P9=dt.Rows[n]["P9"].ToString();
					model.P10=dt.Rows[n]["P10"].ToString();
					model.P11=dt.Rows[n]["P11"].ToString();
					model.P12=dt.Rows[n]["P12"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList(string DbName)
		{
			// Passes an empty filter string, so the result is whatever the data layer returns for
			// no condition.
			return GetList(DbName,"");
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			return dal.GetRecordCount(DbName,strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(DbName,strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	} 
}
