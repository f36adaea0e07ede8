/*
 * Business-layer wrapper for cusstock records. Nearly every call takes a database name and is
 * passed unchanged to one shared data-access object created with the instance. The three
 * temporary, current and past existence checks are the exception: each asks a phone interface
 * selected by the edition name. GetModelList fetches a DataSet through that data-access object and
 * turns its first table into typed models with DataTableToList. GetAllList reuses the filtered
 * GetList overload.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;//Please add references
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// belrator_cusstock
	/// </summary>
	public class belrator_cusstock
	{
		/// <summary>
		/// Created once per business object and shared by all data-access calls; the three
		/// edition-based checks and DataTableToList never touch it.
		/// </summary>
		private readonly DBUtility.PhoneInterface.belrator_cusstock dal=new DBUtility.PhoneInterface.belrator_cusstock();
		public belrator_cusstock()
		{}
		
		#region  BasicMethod
        /// <summary>
        /// 获得状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            // The state string comes from the data-access layer unchanged; this method adds no
            // lookup or conversion of its own.
            return dal.gETsTATE(DbName,BillNumberID);
        }
        /// <summary>
        /// 验证是否在暂存中存在
        /// </summary>
        public bool ifztExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // The edition's own phone interface runs the check, not the default data access held
            // in dal.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ifztExists(DbName,billtypeid, vchcode);
        }
        /// <summary>
        /// 验证是否在本账中存在
        /// </summary>
        public bool ifusedExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // getPhoneInterfaceVersion runs again on every invocation, so the EditionName passed
            // in decides which implementation answers each check.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ifusedExists(DbName,billtypeid, vchcode);
        }
        /// <summary>
        /// 验证是否在往账存在
        /// </summary>
        public bool ifoverExists(string DbName, string EditionName, string billtypeid, string vchcode)
        {
            // Takes the same arguments as the other two edition checks, which lets callers run all
            // three in turn against one document.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ifoverExists(DbName,billtypeid, vchcode);
        }
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,string BillNumberID)
		{
			// Unlike the three edition-based checks, this one looks the record up by BillNumberID
			// through the default data-access object.
			return dal.Exists(DbName,BillNumberID);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(string DbName,Model.Belrator_BillIndex model)
		{
			// Add takes a Belrator_BillIndex model, not Model.belrator_cusstock like Update and
			// GetModel.
			return dal.Add(DbName,model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.belrator_cusstock model)
		{
			return dal.Update(DbName,model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,int Num)
		{
			
			return dal.Delete(DbName,Num);
		}
         /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,string BillNumberID)
		{
			
			// Overload of Delete keyed by the string BillNumberID rather than the integer Num;
			// both return the data-access layer's success flag.
			return dal.Delete(DbName,BillNumberID);
		}
		
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName,string Numlist )
		{
			// Numlist is passed through as one string, so its format is whatever the data-access
			// layer accepts.
			return dal.DeleteList(DbName,Numlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.belrator_cusstock GetModel(string DbName,int Num)
		{
			
			return dal.GetModel(DbName,Num);
		}

		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			return dal.GetList(DbName,strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(string DbName,int Top,string strWhere,string filedOrder)
		{
			// Top, strWhere and filedOrder reach the data-access layer unchanged, so row limiting
			// and ordering happen there.
			return dal.GetList(DbName,Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.belrator_cusstock> GetModelList(string DbName,string strWhere)
		{
			DataSet ds = dal.GetList(DbName,strWhere);
			// Only the first table is converted. If the returned DataSet has no tables, Tables[0]
			// throws instead of returning an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体列表
		/// </summary>
		public List<Model.belrator_cusstock> DataTableToList(DataTable dt)
		{
			List<Model.belrator_cusstock> modelList = new List<Model.belrator_cusstock>();
			int rowsCount = dt.Rows.Count;
			// A table with no rows gives an empty list, never null.
			if (rowsCount > 0)
			{
				Model.belrator_cusstock model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Model.belrator_cusstock();
					// Every listed column must exist in the table, or the row indexer throws
					// ArgumentException. A cell whose text is empty, including DBNull, leaves that
					// model property at its default.
					if(dt.Rows[n]["Num"].ToString()!="")
					{
						model.Num=dt.Rows[n]["Num"].ToString();
					}
					if(dt.Rows[n]["cAccID"].ToString()!="")
					{
						model.cAccID=dt.Rows[n]["cAccID"].ToString();
					}
					if(dt.Rows[n]["iperiod"].ToString()!="")
					{
						model.iperiod=dt.Rows[n]["iperiod"].ToString();
					}
					if(dt.Rows[n]["csID"].ToString()!="")
					{
						model.csID=dt.Rows[n]["csID"].ToString();
					}
					if(dt.Rows[n]["iYear"].ToString()!="")
					{
						model.iYear=dt.Rows[n]["iYear"].ToString();
					}
					if(dt.Rows[n]["bEnd"].ToString()!="")
					{
						model.bEnd=dt.Rows[n]["bEnd"].ToString();
					}
					if(dt.Rows[n]["iveridate"].ToString()!="")
					{
						// iveridate is the only column parsed to a number. A value such as "12"
						// becomes 12, while non-numeric text makes int.Parse throw FormatException
						// and aborts the whole conversion.
						model.iveridate=int.Parse(dt.Rows[n]["iveridate"].ToString());
					}
					if(dt.Rows[n]["bVeriPass"].ToString()!="")
					{
						model.bVeriPass=dt.Rows[n]["bVeriPass"].ToString();
					}
					if(dt.Rows[n]["permitgrade"].ToString()!="")
					{
						model.permitgrade=dt.Rows[n]["permitgrade"].ToString();
					}
					if(dt.Rows[n]["cFlag"].ToString()!="")
					{
						model.cFlag=dt.Rows[n]["cFlag"].ToString();
					}
					if(dt.Rows[n]["iBVouchs"].ToString()!="")
					{
						model.iBVouchs=dt.Rows[n]["iBVouchs"].ToString();
					}
					if(dt.Rows[n]["bInit"].ToString()!="")
					{
						model.bInit=dt.Rows[n]["bInit"].ToString();
					}
					if(dt.Rows[n]["dYBBegin"].ToString()!="")
					{
						model.dYBBegin=dt.Rows[n]["dYBBegin"].ToString();
					}
					if(dt.Rows[n]["bCarriedForward"].ToString()!="")
					{
						model.bCarriedForward=dt.Rows[n]["bCarriedForward"].ToString();
					}
					if(dt.Rows[n]["CCONTRACT_SN"].ToString()!="")
					{
						model.CCONTRACT_SN=dt.Rows[n]["CCONTRACT_SN"].ToString();
					}
					if(dt.Rows[n]["ctrantype"].ToString()!="")
					{
						model.ctrantype=dt.Rows[n]["ctrantype"].ToString();
					}
					if(dt.Rows[n]["iTrackType"].ToString()!="")
					{
						model.iTrackType=dt.Rows[n]["iTrackType"].ToString();
					}
					if(dt.Rows[n]["LockDate"].ToString()!="")
					{
						model.LockDate=dt.Rows[n]["LockDate"].ToString();
					}
					if(dt.Rows[n]["Field19"].ToString()!="")
					{
						model.Field19=dt.Rows[n]["Field19"].ToString();
					}
					if(dt.Rows[n]["Field20"].ToString()!="")
					{
						model.Field20=dt.Rows[n]["Field20"].ToString();
					}
					if(dt.Rows[n]["Field21"].ToString()!="")
					{
						model.Field21=dt.Rows[n]["Field21"].ToString();
					}
					if(dt.Rows[n]["Field22"].ToString()!="")
					{
						model.Field22=dt.Rows[n]["Field22"].ToString();
					}
					// Exactly one model is added per row, in the table's row order, so list index
					// n matches row n.
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList(string DbName)
		{
			// Sends an empty strWhere through the public GetList overload rather than calling dal
			// directly.
			return GetList(DbName,"");
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			// Takes the same strWhere as GetList, so a caller can get a total count to go with a
			// paged query.
			return dal.GetRecordCount(DbName,strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
		{
			// startIndex and endIndex pass through unchanged; how the page bounds are read is left
			// to the data-access layer.
			return dal.GetListByPage(DbName,strWhere, orderby, startIndex, endIndex);
		}
		#endregion
	}
}
