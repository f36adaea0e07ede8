using System;
using System.Data;
using System.Linq.Expressions;
using System.Data.OleDb; 
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// 根据线路查询出客户
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomeresByLode(string strWhere, string DBName);
        /// <summary>
        /// 获取线路
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="userid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName);
        /// <summary>
        ///  //向上箭头代表向上移动，向下箭头代表向下移动向上移动是序号加1
        /// </summary>
        /// <param name="lodeid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <param name="operation"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int UpOrDownCustomersByLode(string lodeid, string sort, string num,string operation, string DBName);
        /// <summary>
        /// //获取一个线路选择界面
        /// </summary>
        /// <param name="password"></param>
        /// <param name="strWhere"></param>
        /// <param name="loginid"></param>
        /// <param name="BtypeLode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int GetOneAreaSelectByLode(string strWhere,string loginid, string BtypeLode, string DBName);

        public abstract int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName);
        /// <summary>
        /// 删除客户从线路中的客户中
        /// </summary>
        /// <param name="num"></param>
        /// <param name="lodeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelCusLode(string num, string lodeid, string DBName);
        /// <summary>
        /// 人员选择界面
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName);
        /// <summary>
        /// 获取不是其他类别的权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetNotInRights(string loginid, string DBName);
        /// <summary>
        /// 获取权限列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName);
        /// <summary>
        /// 更改人员权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="sqlstr"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int UpdateJurisdiction(string loginid,string sqlstr, string DBName);
        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="num"></param>
        /// <param name="rightid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelJurisdiction(string num, string rightid, string DBName);

        /// <summary>
        /// 获取拜访计划列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pgesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid"></param>
        /// <param name="date"></param>
        /// <param name="endDate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCallPlanningList(int page, int pgesize, ref int count, string loginid, string date, string endDate, string DBName);

        public abstract DataTable GetAllCallPlanningList(string DBName);
        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelCallPlanning(string billid, string DBName);
        /// <summary>
        /// 获取拜访计划详细
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid"></param>
        /// <param name="date"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName);
        /// <summary>
        /// 获取没有保存的客户拜访计划
        /// </summary>
        /// <param name="etypeid"></param>
        /// <param name="DBName"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public abstract DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName);
        /// <summary>
        /// 删除本地没有保存的客户拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelCallPlanningCustomer(string billid,string customerid, string num, string DBName);
        /// <summary>
        /// 向上移动，是说把本来向上的移动放在客户拜访计划详细里，，sort是序号，向上箭头代表向上移动，向下箭头代表向下移动向上移动是序号加1
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="sort"></param>
        /// <param name="customerid"></param>
        /// <param name="newcustomerid"></param>
        /// <param name="operation"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName);
        /// <summary>
        /// 根据线路id获取所有的客户
        /// </summary>
        /// <param name="lodeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCusByLode(string strWhere, string DBName);
        /// <summary>
        /// 保存经纬度坐标
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="Password"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int SaveCustomerLine(string sql, string DBName);
        /// <summary>
        /// 如果存在日期返回1
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable IfExistDate(string etypeid, string date, string DBName);

        /// <summary>
        /// 拜访计划里面的单线路拜访计划，现在暂时不用
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginID"></param>
        /// <param name="date"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetEmBaiCusPlanById(string billid,ref int sort, string DBName);
        /// <summary>
        /// 获取登陆人员已经有的客户
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="lode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetCustomersdByloginid(string lode, string billid, string DBName);
        /// <summary>
        /// 生成编号
        /// </summary>
        /// <returns></returns>
        public abstract string GenerateId();
        /// <summary>
        /// 客户列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="lode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetLodeCusList(string lode, string DBName);
        /// <summary>
        /// 获取简易拜访计划列表
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetSimpleCallPlanningList(String begindate, String enddate, String etypeid, String customerid, String DBName);
        /// <summary>
        /// 获取所有简易客户拜访计划
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetSimpleCallPlannings(string DBName);
        /// <summary>
        /// 删除客户拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelSimpleCallPlanning(string billid, string DBName);
        /// <summary>
        /// 获取简易客户拜访计划详细
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetSimpleCallPlanningDetailList(string billid, string DBName);
        /// <summary>
        /// 获取新的简易拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetNewSimpleCallPlanningList(string billid, string DBName);
        /// <summary>
        /// 删除新的简易拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="customerid"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName);
        /// <summary>
        /// 获取线路客户带分页
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="where"></param>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetLodeCusListByLodeid(string where, string billid, string DBName);
        /// <summary>
        /// 获取已选择的客户
        /// </summary>
        /// <param name="customerid"></param>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName);
        /// <summary>
        /// 删除没有保存成功的简易拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName);
        /// <summary>
        /// 获取简易拜访计划可选的客户
        /// </summary>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetSimpleCustomeres(string customerid, string DBName);
        /// <summary>
        /// 获取经销商标识数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetDealersSysdata(string DBName);
        /// <summary>
        /// 保存用户配置
        /// </summary>
        /// <param name="DefaultStock"></param>
        /// <param name="UsePriceTrack"></param>
        /// <param name="IfNewDataUpdate"></param>
        /// <param name="DefaultPriceWay"></param>
        /// <param name="Defaultpriceset"></param>
        /// <param name="UserPower"></param>
        /// <param name="StockStandards"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName);
        /// <summary>
        /// 获取变量名称
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public abstract string GetVarName(Expression<Func<string, string>> exp);
        /// <summary>
        /// 更新主图路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public abstract bool UpdateMainImage(string DBName, string path);
    }
}
