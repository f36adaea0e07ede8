/*
 * Returns one 15-row page of the dealer business-in report as BusinessInReport objects. It first
 * picks the query interface for the branch, turns the bill type name into an id, and runs the
 * query. The result table then passes through GetBillTypeName. Missing optional columns are added
 * to that table, and only the rows for the requested page are copied into the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Model;

namespace BLL.Interface
{
    public partial class GetBusinessInReport
    {


        #region 单据列表
        /// <summary>
        /// 单据列表
        /// </summary>
        /// <param name="DbName">数据库连接</param>
        /// <param name="EditionName">分公司</param>
        /// <param name="SortID">表单分类 [0全部|1未审核|2已审核|3作废]</param>
        /// <param name="STypeID_">供应商ID [为空时查询所有供应商]</param>
        /// <param name="IsBusiness">是否有进出业务 [1有进出业务,2无进出业务,为空时查询全部]</param>
        /// <param name="BTypeID_">客户ID [为空时查询所有客户]</param>
        /// <param name="ETypeID_">业务员ID [为空时查询所有业务员]</param>
        /// <param name="ETypeID2_">配送人员 [为空时全查]</param>
        /// <param name="KTypeID_">仓库ID [为空时查询所有仓库]</param>
        /// <param name="DTypeID_">职能部门ID [为空时查询所有职能部门]</param>
        /// <param name="BillCode">编码 [为空时查询所有编码]</param>
        /// <param name="BillType">单据类型 [*为空时查询所有单据类型]</param>
        /// <param name="Comment">备注 [为空时查询所有备注]</param>
        /// <param name="BeginDate">单据开始日期 [为空时查询所有单据开始日期]</param>
        /// <param name="EndDate">单据结束日期 [为空时查询所有单据结束日期]</param>
        /// <param name="JHBeginDate">交货开始日期 [为空时查询所有交货开始日期]</param>
        /// <param name="JHEndDate">交货结束日期 [为空时查询所有交货结束日期]</param>
        /// <param name="ZT">配送状态 [为空时查询所有配送状态]</param>
        /// <param name="DJTQ">单据摘要 [为空时查询所有单据摘要]</param>
        /// <param name="CountNub">第几页</param>
        /// <param name="UserID">操作员</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <returns></returns>
        public List<BusinessInReport> DealersGetList(string DbName, string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_)
        {
            List<BusinessInReport> list = new List<BusinessInReport>();
            // The branch (EditionName) decides which interface object is used, and the report
            // query below goes through that object.
            DBUtility.PhoneInterface.BasePhoneInterface BPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable DT = new DataTable();
            // The bill type name is first looked up as an id for this branch. If the lookup comes
            // back blank after trimming, the caller's BillType is sent as is, so callers may pass
            // either a name or an id.
            string LeiXing = DBUtility.Billtype.GetBillTypeid(BillType, EditionName);
            if (LeiXing.Trim() == "")
            {
                LeiXing = BillType;
            }
            // The rows from the query are passed through GetBillTypeName before anything reads
            // them.
            DT = GetBillTypeName(EditionName, BPI.GetDealersBusinessInReport(DbName, SortID, STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_, DTypeID_, BillCode, LeiXing, Comment, BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, UserID, PTypeID_));//查询单据 
            // These columns are added only when the query result lacks them, so the reads by name
            // in the loop do not throw. Rows in an added column hold DBNull, which ToString turns
            // into an empty string. The Boolean type therefore never matters, because the values
            // are only read as text.
            if (!DT.Columns.Contains("账户名称")) DT.Columns.Add("账户名称", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("后台用户名")) DT.Columns.Add("后台用户名", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("用户名")) DT.Columns.Add("用户名", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("移动电话")) DT.Columns.Add("移动电话", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("到站")) DT.Columns.Add("到站", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("运费")) DT.Columns.Add("运费", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("微信支付")) DT.Columns.Add("微信支付", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("现金支付")) DT.Columns.Add("现金支付", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("其他支付")) DT.Columns.Add("其他支付", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("物流公司")) DT.Columns.Add("物流公司", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("联系人")) DT.Columns.Add("联系人", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("联系电话")) DT.Columns.Add("联系电话", Type.GetType("System.Boolean"));
            if (!DT.Columns.Contains("审核人")) DT.Columns.Add("审核人", Type.GetType("System.Boolean"));
            int rowCont = DT.Rows.Count;
            // CountNub is a 1-based page number in text form, and Int32.Parse throws on anything
            // that is not an integer.
            int CountNubs = Int32.Parse(CountNub);
            int limit, limitEnd;
            // Page 1 gives rows 0 to 14, which is the same window the general formula gives for
            // page 1. For page 3, limit is 30 and limitEnd is 45.
            if (CountNubs == 1)
            {
                limit = 0;
                limitEnd = 15;
            }
            else
            {
                limit = 15 * (CountNubs - 1);
                limitEnd = 15 * CountNubs;
            }
            // A page that starts past the last row returns an empty list. When limit equals
            // rowCont, this check passes, but the loop then runs zero times and still returns an
            // empty list.
            if (limit > rowCont)
            {
                return list;
            }
            // The last page is cut to the rows that exist. With 32 rows and page 3, limitEnd drops
            // from 45 to 32, so the page has 2 rows.
            if (limitEnd > rowCont)
            {
                limitEnd = rowCont;
            }
            for (int i = limit; i < limitEnd; i++)
            {
                //输出结果
                List<BusinessInReport> sql = list;
                BusinessInReport d5 = new BusinessInReport();
                // Each field is read by its column name and trimmed. A DBNull value becomes an
                // empty string, so every property ends up as a string and is never null.
                d5.Barcode = DT.Rows[i]["商品条码"].ToString().Trim();
                d5.SelfCode = DT.Rows[i]["商品自编码"].ToString().Trim();
                d5.BillCode = DT.Rows[i]["单据编码"].ToString().Trim();
                d5.SpareParts = DT.Rows[i]["备品备件"].ToString().Trim();
                d5.ProductCode = DT.Rows[i]["商品编码"].ToString().Trim();
                d5.ArrivalStation = DT.Rows[i]["到站"].ToString().Trim();
                d5.Freight = DT.Rows[i]["运费"].ToString().Trim();
                d5.Specification = DT.Rows[i]["规格型号"].ToString().Trim();
                d5.ProductName = DT.Rows[i]["商品名称"].ToString().Trim();
                d5.PaymentStatus = DT.Rows[i]["支付情况"].ToString().Trim();
                d5.PaymentMethod = DT.Rows[i]["支付方式"].ToString().Trim();
                d5.AccountTitle = DT.Rows[i]["账号名称"].ToString().Trim();
                d5.BusinessDate = DT.Rows[i]["业务日期"].ToString().Trim();
                d5.WeChatPay = DT.Rows[i]["微信支付"].ToString().Trim();
                d5.CashPay = DT.Rows[i]["现金支付"].ToString().Trim();
                d5.Creator = DT.Rows[i]["制单人"].ToString().Trim();
                d5.DepartmentName = DT.Rows[i]["部门名称"].ToString().Trim();
                d5.OtherPay = DT.Rows[i]["其他支付"].ToString().Trim();
                d5.Comment = DT.Rows[i]["备注"].ToString().Trim();
                d5.SupplierName = DT.Rows[i]["供应商名称"].ToString().Trim();
                d5.LogisticsCompany = DT.Rows[i]["物流公司"].ToString().Trim();
                d5.AccountName = DT.Rows[i]["账户名称"].ToString().Trim();
                d5.BackendUserName = DT.Rows[i]["后台用户名"].ToString().Trim();
                d5.UserName = DT.Rows[i]["用户名"].ToString().Trim();
                d5.MobilePhone = DT.Rows[i]["移动电话"].ToString().Trim();
                d5.Auditor = DT.Rows[i]["审核人"].ToString().Trim();
                sql.Add(d5);
            }
            // The table is released only after all page rows have been copied out into the string
            // properties.
            DT.Dispose();
            return list;
        }
        #endregion
    }
}
