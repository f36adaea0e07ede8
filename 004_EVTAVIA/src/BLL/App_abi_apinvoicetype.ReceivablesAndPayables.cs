using System.Collections.Generic;
using System.Data;
using BLL.Interface;
using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// Receivables and payables (应收应付) of AndroidWebSevice.ReceivablePayableReports.asmx.cs. Its callers pass indices where hidden literals stood:
    /// the account (a string-table index, read here as the account's database through Support.StringTable, whose table is not
    /// part of this source) and a second key (an int-constant index). The receivable and payable lists go on to 001's
    /// GetStockReport for the site's edition (appSettings "EditionName"): branch = OrgID, unit = FilterBdGuide, first page;
    /// the totals to the edition's GetBTypeAPTotal(Liner)Report: branch = OrgID, level j = the second key, up to EndDate.
    /// The request's show flags, bill properties and payee type have no counterpart there and are not passed on.
    /// </summary>
    public static partial class App_abi_apinvoicetype
    {
        internal static string Edition { get { return SQLHelper.EditionVersion(EditionPath.WebEdition); } }

        public static List<GetStockReport.BTypeDetailReport> GetReceivableListReport(int account, int key, string orgId, string btypeId, string beginDate, string endDate, string payeeType, string checkPayIsNoShow, string checkReceiveIsNoShow)
        {
            return new GetStockReport().GetReceivableList(Edition, orgId, beginDate, endDate, btypeId, "1", Support.StringTable.Get(account));
        }

        public static List<GetStockReport.BTypeDetailReport> GetPayableListReport(int account, int key, string orgId, string btypeId, string beginDate, string endDate, string payeeType, string checkPayIsNoShow, string checkReceiveIsNoShow)
        {
            return new GetStockReport().GetPayableListReport(Edition, orgId, beginDate, endDate, btypeId, "1", Support.StringTable.Get(account));
        }

        public static DataTable GetBTypeAPTotalReport(int account, int key, string beginDate, int orgId, string endDate, string checkPayIsNoShow, string checkReceiveIsNoShow, string billPropertyStr, int account2)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(Edition).GetBTypeAPTotalReport(Support.StringTable.Get(account), orgId.ToString(), "", Support.IntConstants.Get(key), endDate, "", "");
        }

        public static DataTable GetBTypeAPTotalLinearReport(int account, int key, string beginDate, int orgId, string endDate, string checkPayIsNoShow, string checkReceiveIsNoShow, string billPropertyStr, string payeeType, int accId)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(Edition).GetBTypeAPTotalLinerReport(Support.StringTable.Get(account), orgId.ToString(), "", Support.IntConstants.Get(key), "", "");
        }
    }
}
