/*
 * Reads and writes the data behind a dealer/customer download and configuration screen. Every
 * method builds a T-SQL string, doubling single quotes in the values it inserts, and passes it
 * with the connection string for DBName to WebBasicUtils, which returns a DataTable or an
 * execution count. GetSimpleCustomeres turns a comma list of selectors into one OR filter that it
 * reuses in three places of a single query. SaveUserConfiguration depends on GetVarName to turn
 * each argument into the Sys_GeneralParams column of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 90免费升级版-其它方法
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 顶级版:90免费升级版T+-查询历史用户下载
        /// </summary>
        /// <param name="customerid">查询的IcsErp.SysData中的CustomerId编号</param>
        /// <returns></returns>
        public override DataTable GetSimpleCustomeres(string customerid,string DBName)
        {
            // An empty customerid leaves this array at length zero, so the loop adds nothing and
            // the filter stays the SystemType=2 clause set in the else branch.
            string[] arr = new string[customerid.Length];
            string oldStr = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                arr = customerid.Split(',');
            }
            else
            {
                //如果传进来的信息为空则查询所有，并且是客户
                oldStr = "SystemType=2 or ";
            }
            //查询当前用户下载过哪些数据
            StringBuilder sql = new StringBuilder();
            // Each entry is read as a "code-type" pair split on '-'; type 1 matches that code
            // among dealers, type 2 matches all customers whatever the code, and any other type
            // matches the code alone.
            for (int i = 0; i < arr.Length; i++)//循环查询客户（CustomerId）的集合
            {
                var sysdatastr =arr[i];
                string[] sysdatasrr= sysdatastr.Split('-');

                if (sysdatasrr[1] == "1")//dealer
                {
                    oldStr = oldStr + " CustomerCode='" + sysdatasrr[0].Replace("'", "''") + "' and SystemType=1 or ";
                }
                else if (sysdatasrr[1] == "2")//customer
                {
                    oldStr = oldStr + " SystemType=2 or ";
                }
                else
                {
                    oldStr = oldStr + " CustomerCode='" + sysdatasrr[0].Replace("'", "''") + "' or ";
                }
            }
            // Every clause ends in "or ", so the last three characters are cut off; for "A-1,B-2"
            // the result is " CustomerCode='A' and SystemType=1 or  SystemType=2 ".
            oldStr = oldStr.Remove(oldStr.Length - 3, 3);

            // The filter fills {0} in three places: the log rows, a grouped subquery giving each
            // DeptSysData and TableName its latest ServerTime, and the download log. {1} only
            // closes the NOT IN bracket. A row is returned only when its latest time joined to its
            // own computed time is not yet in Sys_downCustomerLog.
            sql.Append(string.Format("Select u.Tablenamedata,u.TableName,u.DataFor,u.ServerTime From "
                + "(Select DeptSysData,yearMonth,Tablenamedata,TableName,DataFor,datediff(ms,'1970-1-1 8:0:0',right(CONVERT(CHAR(10),ServerTime,126),8))- cast(substring(convert(varchar,serverTime,121),20,4) as varchar) as ServerTime From Sys_datalog"
                + " JOIN TTableName ON TableName=TTableName.VarName WHERE TUserId=1 AND ({0}))u"
                + " left join (Select DeptSysData,TableName,Max(ServerTime) as ServerTimeUPdate From Sys_datalog JOIN TTableName ON TableName=TTableName.VarName WHERE TUserId=1 AND ({0}) Group By DeptSysData,TableName)t"
                + " ON t.TableName=u.TableName and t.DeptSysData=u.DeptSysData "
                + "inner JOIN SelteNex.SysData ON SysData.yearMonth=u.yearMonth Inner JOIN seltenex.Department ON SelteNex.SysData.departmentid=seltenex.Department.DepartmentId "
                + "Where cast(t.ServerTimeUPdate as varchar)+cast(u.ServerTime as varchar) Not IN ("
                + "Select cast(ServerTimeUPdate as varchar)+cast(ServerTime as varchar) From Sys_downCustomerLog WHERE TUserId=1 AND ({0}){1}", oldStr, ")"));

            // The DataTable holds one row per log entry still to be downloaded, with the table
            // names, DataFor and the computed numeric ServerTime.
            return WebBasicUtils.GetDataTable(Global.GetConnectString(DBName),sql.ToString());
        }

        /// <summary>
        /// 顶级版:下载选择界面展示的经销商数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealersSysdata(string DBName)
        {
            // The WHERE conditions on b keep only departments with grade 1 and status 1, so
            // sysData rows without a matching department drop out despite the left join; Dealer
            // stays optional.
            string strWhere = "From SelteNex.sysData a left join SelteNex.Department b on a.DepartmentId = b.DepartmentId Left join Dealer d on a.CustomerId = d.CustomerId where b.DepartmentGrade=1 and b.DepartmentStatus = 1";

            // Rows come back with the highest ModuleShowClass first, then by customer name.
            strWhere = strWhere + " order by a.moduleShowClass desc,a.CustomerName ";

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT ProvinceId,a.DepartmentId,a.CustomerId,CustomerName,CustomerALLName,ModuleType,ModuleNumber,ModuleSeriesType,ModuleShowClass ");
            strSql.Append(", ParentDepartmentId,ParentDepartmentName,DepartmentGrade,AreaName,IsManage,IsHospital,IsPharmacy,IsDistributor ");
            strSql.Append(strWhere);

            return WebBasicUtils.GetDataTable(Global.GetConnectString(DBName), strSql.ToString());
        }
        /// <summary>
        /// 顶级版：配置管理
        /// </summary>
        /// <param name="DefaultStock"></param>
        /// <param name="UsePriceTrack"></param>
        /// <param name="IfNewDataUpdate"></param>
        /// <param name="DefaultPriceWay"></param>
        /// <param name="Defaultpriceset"></param>
        /// <param name="UserPower"></param>
        /// <param name="StockStandards"></param>
        /// <param name="IsDefaultPrice"></param>
        /// <returns></returns>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice,string DBName)
        {
            string excute = "";

            // An empty or null argument adds no statement, so that column keeps its stored value.
            if (!string.IsNullOrEmpty(DefaultStock))
            {
                // GetVarName returns the name of the captured parameter, here "DefaultStock", and
                // that name is used as the column. Renaming a parameter therefore changes which
                // column is updated.
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", DefaultStock.Replace("'", "''"), GetVarName(t => DefaultStock));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", UsePriceTrack.Replace("'", "''"), GetVarName(t => UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", IfNewDataUpdate.Replace("'", "''"), GetVarName(t => IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", DefaultPriceWay.Replace("'", "''"), GetVarName(t => DefaultPriceWay));
            }
            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", Defaultpriceset.Replace("'", "''"), GetVarName(t => Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", UserPower.Replace("'", "''"), GetVarName(t => UserPower));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", StockStandards.Replace("'", "''"), GetVarName(t => StockStandards));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                excute = excute + string.Format(" update Sys_GeneralParams Set {1}='{0}';", IsDefaultPrice.Replace("'", "''"), GetVarName(t => IsDefaultPrice));
            }
            // All queued updates run as one batch; the method returns true when the count reported
            // by ExecuteSqlString is above zero.
            return WebBasicUtils.ExecuteSqlString(Global.GetConnectString(DBName), excute) > 0 ? true : false;
        }
        /// <summary>
        /// The lambda's body must be a member access, as it is when it reads a captured local or
        /// parameter; the cast then gives that member's name.
        /// </summary>
        public override string GetVarName(System.Linq.Expressions.Expression<System.Func<string, string>> exp)
        {
            return ((System.Linq.Expressions.MemberExpression)exp.Body).Member.Name;
        }
        /// <summary>
        ///经销商总公司logo图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainImage(string DBName, string path)
        {
            // OPENROWSET BULK with SINGLE_BLOB reads the whole file as one varbinary value, so
            // path is opened by the SQL Server process, not the web server. The bytes are then
            // written to the Dealer row with dealerId 1.
            string exm =string.Format(@"declare @img varbinary(max)=(select * FROM OPENROWSET(BULK N'{0}', SINGLE_BLOB) AS Picture);{1}", path.Replace("'", "''"), @"update dbo.Dealer set Image=@img where dealerId=1");
            return WebBasicUtils.ExecuteSqlString(Global.GetConnectString(DBName), exm) > 0 ? true : false;
        }
        /// <summary>
        /// 经销商图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // Works like UpdateMainImage, but the file goes into MoreImage of the Department row
            // with departmentId 1.
            string exm = string.Format(@"declare @img varbinary(max)=(select * FROM OPENROWSET(BULK N'{0}', SINGLE_BLOB) AS Picture);{1}", path.Replace("'", "''"), @"update dbo.Department set MoreImage=@img where departmentId=1");
            return WebBasicUtils.ExecuteSqlString(Global.GetConnectString(DBName), exm) > 0 ? true : false;
        }
        /// <summary>
        /// 查询LOGO图片
        /// </summary>
        public override DataTable seleceMainImage(string DBName)
        {
            // Returns every dealer row with its image bytes and CustomerCode, with no filter.
            string exm = @"select Image,CustomerCode from dbo.dealer";
            return WebBasicUtils.GetDataTable(Global.GetConnectString(DBName), exm);
        }
    }
}
