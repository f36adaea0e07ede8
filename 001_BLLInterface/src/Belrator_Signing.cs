/*
 * Passes sign-in and sign-out requests through to a phone interface object that is chosen afresh
 * on every call from EditionName by PhoneInterfaceManger.getPhoneInterfaceVersion. The database
 * name and the remaining arguments are forwarded in the same order, and the results come back
 * untouched. There is one exception: the two list queries return a DataSet. DataTableToList reads
 * the first table of that DataSet into Model.Belrator_Signing objects, one per row, with every
 * text field filled in. Callers that want to add a count row only if none exists use
 * BelratorSignCountExists before Belrator_SignCountAdd.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Model;

namespace BLL.Interface
{
    /// <summary>
    /// Each method hands the call, with DbName, to the phone interface of EditionName. No state is
    /// kept between calls.
    /// </summary>
    public class Belrator_Signing
    {
        /// <summary>
        /// The class has no fields, so every instance behaves the same and none needs setting up
        /// before use.
        /// </summary>
        public Belrator_Signing()
        { }
        /// <summary>
        /// strWhere goes to the phone interface unchanged; nothing in this method checks or alters
        /// it.
        /// </summary>
        public List<Model.Belrator_Signing> BelratorSigningGetList(string EditionName, string DbName, string strWhere)
        {
            DataSet dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSigningGetList(DbName, strWhere);
            // Only the first table of the DataSet is read and any further tables are ignored; a
            // DataSet with no tables makes Tables[0] throw rather than return an empty list.
            return DataTableToList(dt.Tables[0]);
        }
        /// <summary>
        /// 获取记录
        /// </summary>
        public List<Model.Belrator_Signing> GetListBySignType(string EditionName, string DbName, string strWhere, string SignType)
        {
            // This reads the same columns as BelratorSigningGetList, so both queries must return
            // the full column set that DataTableToList reads.
            DataSet dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetListBySignType(DbName, strWhere, SignType);
            // As in BelratorSigningGetList, only the first table is converted, and SignType goes
            // to the interface as its own argument next to strWhere.
            return DataTableToList(dt.Tables[0]);
        }

        /// <summary>
        /// 转换类
        /// </summary>
        public List<Model.Belrator_Signing> DataTableToList(DataTable dt)
        {
            // The list is created before the row count is checked, so a table with no rows gives
            // an empty list, never null.
            List<Model.Belrator_Signing> ls = new List<Model.Belrator_Signing>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_Signing model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A new model is built for each row, so each list entry is its own object; the
                    // variable declared above only holds the current row's reference.
                    model = new Model.Belrator_Signing();
                    // Each column follows the same pattern. A database NULL arrives as
                    // DBNull.Value, whose ToString() is "", so NULL and empty text both take the
                    // else branch and give "". For example, OOID NULL becomes "" and OOID 42
                    // becomes "42". After this method no string property is left null. Reading a
                    // column by name throws ArgumentException if the table has no such column, so
                    // every query feeding this method must return all of these columns.
                    if (dt.Rows[n]["OOID"] != null && dt.Rows[n]["OOID"].ToString() != "")
                    {
                        model.OOID = dt.Rows[n]["OOID"].ToString();
                    }
                    else
                    {
                        model.OOID = "";
                    }
                    if (dt.Rows[n]["EmployeeID"] != null && dt.Rows[n]["EmployeeID"].ToString() != "")
                    {
                        model.EmployeeID = dt.Rows[n]["EmployeeID"].ToString();
                    }
                    else
                    {
                        model.EmployeeID = "";
                    }
                    // The value is stored as its ToString() text; if the column holds a DateTime,
                    // that text follows the current culture's date format.
                    if (dt.Rows[n]["Time"] != null && dt.Rows[n]["Time"].ToString() != "")
                    {
                        model.Time = dt.Rows[n]["Time"].ToString();
                    }
                    else
                    {
                        model.Time = "";
                    }
                    if (dt.Rows[n]["Signtime"] != null && dt.Rows[n]["Signtime"].ToString() != "")
                    {
                        model.Signtime = dt.Rows[n]["Signtime"].ToString();
                    }
                    else
                    {
                        model.Signtime = "";
                    }
                    if (dt.Rows[n]["UpDownTime"] != null && dt.Rows[n]["UpDownTime"].ToString() != "")
                    {
                        model.UpDownTime = dt.Rows[n]["UpDownTime"].ToString();
                    }
                    else
                    {
                        model.UpDownTime = "";
                    }
                    if (dt.Rows[n]["LeaveAddress"] != null && dt.Rows[n]["LeaveAddress"].ToString() != "")
                    {
                        model.LeaveAddress = dt.Rows[n]["LeaveAddress"].ToString();
                    }
                    else
                    {
                        model.LeaveAddress = "";
                    }
                    if (dt.Rows[n]["StartAddress"] != null && dt.Rows[n]["StartAddress"].ToString() != "")
                    {
                        model.StartAddress = dt.Rows[n]["StartAddress"].ToString();
                    }
                    else
                    {
                        model.StartAddress = "";
                    }
                    if (dt.Rows[n]["EndAddress"] != null && dt.Rows[n]["EndAddress"].ToString() != "")
                    {
                        model.EndAddress = dt.Rows[n]["EndAddress"].ToString();
                    }
                    else
                    {
                        model.EndAddress = "";
                    }
                    if (dt.Rows[n]["SignDescription"] != null && dt.Rows[n]["SignDescription"].ToString() != "")
                    {
                        model.SignDescription = dt.Rows[n]["SignDescription"].ToString();
                    }
                    else
                    {
                        model.SignDescription = "";
                    }
                    if (dt.Rows[n]["WorkContent"] != null && dt.Rows[n]["WorkContent"].ToString() != "")
                    {
                        model.WorkContent = dt.Rows[n]["WorkContent"].ToString();
                    }
                    else
                    {
                        model.WorkContent = "";
                    }
                    // A numeric Distance is kept as text rather than as a number, for example a
                    // value of 1.50 becomes "1.50", so callers parse it themselves.
                    if (dt.Rows[n]["Distance"] != null && dt.Rows[n]["Distance"].ToString() != "")
                    {
                        model.Distance = dt.Rows[n]["Distance"].ToString();
                    }
                    else
                    {
                        model.Distance = "";
                    }
                    if (dt.Rows[n]["Coordinates"] != null && dt.Rows[n]["Coordinates"].ToString() != "")
                    {
                        model.Coordinates = dt.Rows[n]["Coordinates"].ToString();
                    }
                    else
                    {
                        model.Coordinates = "";
                    }
                    if (dt.Rows[n]["Remarks"] != null && dt.Rows[n]["Remarks"].ToString() != "")
                    {
                        model.Remarks = dt.Rows[n]["Remarks"].ToString();
                    }
                    else
                    {
                        model.Remarks = "";
                    }
                    if (dt.Rows[n]["SendState"] != null && dt.Rows[n]["SendState"].ToString() != "")
                    {
                        model.SendState = dt.Rows[n]["SendState"].ToString();
                    }
                    else
                    {
                        model.SendState = "";
                    }
                    if (dt.Rows[n]["SignType"] != null && dt.Rows[n]["SignType"].ToString() != "")
                    {
                        model.SignType = dt.Rows[n]["SignType"].ToString();
                    }
                    else
                    {
                        model.SignType = "";
                    }
                    if (dt.Rows[n]["EtypeId"] != null && dt.Rows[n]["EtypeId"].ToString() != "")
                    {
                        model.EtypeId = dt.Rows[n]["EtypeId"].ToString();
                    }
                    else
                    {
                        model.EtypeId = "";
                    }
                    if (dt.Rows[n]["DepartmentID"] != null && dt.Rows[n]["DepartmentID"].ToString() != "")
                    {
                        model.DepartmentID = dt.Rows[n]["DepartmentID"].ToString();
                    }
                    else
                    {
                        model.DepartmentID = "";
                    }
                    // The column name is indexed exactly as written here and must match the column
                    // name the query returns.
                    if (dt.Rows[n]["SoureType"] != null && dt.Rows[n]["SoureType"].ToString() != "")
                    {
                        model.SoureType = dt.Rows[n]["SoureType"].ToString();
                    }
                    else
                    {
                        model.SoureType = "";
                    }
                    if (dt.Rows[n]["CreateGID"] != null && dt.Rows[n]["CreateGID"].ToString() != "")
                    {
                        model.CreateGID = dt.Rows[n]["CreateGID"].ToString();
                    }
                    else
                    {
                        model.CreateGID = "";
                    }
                    // Rows are added in table order, so the list keeps whatever order the query
                    // returned.
                    ls.Add(model);
                }
            }
            return ls;
        }

        /// <summary>
        /// 根据ID获取在某天最大的ID值
        /// </summary>
        public int GetMaxId(string EditionName, string DbName, string EmployeeID, string Time, string SomeID)
        {
            // The int comes straight from the phone interface; this layer does not check or adjust
            // it.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetMaxId(DbName, EmployeeID, Time, SomeID);
        }



        /// <summary>
        /// 修改签到签退的时间
        /// </summary>
        public bool BelratorSignCountUpdate(string EditionName, string DbName, string EmployeeID, string Time, string obligate)
        {
            // EmployeeID, Time and obligate are forwarded in that order and the interface's
            // success flag is returned as is.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSignCountUpdate(DbName, EmployeeID, Time, obligate);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Belrator_SignCountAdd(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            // The returned int is whatever the phone interface's add method reports; this layer
            // gives it no meaning of its own.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).Belrator_SignCountAdd(DbName, model);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool BelratorSignCountExists(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            // Callers can use this to check for an existing count row before calling
            // Belrator_SignCountAdd. These are two separate calls, so nothing here stops both
            // steps running at once for the same key.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSignCountExists(DbName, model);
        }

        /// <summary>
        /// 存在今日签到签退时间
        /// </summary>
        public bool TodayExists(string EditionName, string DbName, Model.Belrator_Signing Signing)
        {
            // Only the existence check runs here; TodayendtimeExists below covers the sign-out
            // side through a separate interface call.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).TodayExists(DbName, Signing);
        }
        /// <summary>
        /// 插入和页面绑定的计划表
        /// </summary>
        public bool AddBtypeSign(string EditionName, string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            // All four values are strings forwarded in this exact order, so swapping two arguments
            // at a call site still compiles but sends the values to the wrong parameters.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).AddBtypeSign(DbName, EtypeId, BtypeId, BetweenTime, LeaveAddress);
        }




        /// <summary>
        /// 获取上班签到时间和下班签退时间之间的时间
        /// </summary>
        public string GetBetweenTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The text is returned unparsed; its format is decided by the phone interface.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetBetweenTime(DbName, model);
        }



        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int BelratorSigningAdd(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // This adds a Model.Belrator_Signing row, unlike Belrator_SignCountAdd, which adds a
            // Model.Belrator_SignCount; the int result is passed back unchanged.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSigningAdd(DbName, model);
        }

        /// <summary>
        /// 获取上班签到时间和下班签退时间之间的时间
        /// </summary>
        public string GetLoadTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // Although its summary matches GetBetweenTime, this calls the interface's separate
            // GetLoadTime method, so the two are not interchangeable.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetLoadTime(DbName, model);
        }
        /// <summary>
        /// 存在今日下班签退时间
        /// </summary>
        public bool TodayendtimeExists(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The model is handed over whole; which of its fields the check reads is decided by
            // the phone interface.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).TodayendtimeExists(DbName, model);
        }
        /// <summary>
        /// 计算距离
        /// </summary>
        public string[] GetDstance(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The array is returned as the interface builds it; its length and the meaning of each
            // element are not fixed here.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetDstance(DbName, model);
        }

        /// <summary>
        /// 签到签退统计
        /// </summary>
        public DataTable GetSignTotalDatadal(string DbName, string EditionName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            // The argument order differs from the other methods here: this one takes DbName before
            // EditionName. Callers must pass them in the order this signature declares.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetSignTotalDatadal(DbName, BeginDate, EndDate, LoginID, UserID);
        }

    }
}
