using System.Data;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// Cash and bank balances (现金银行余额) of AndroidWebSevice.ReceivablePayableReports.asmx.cs, handed on to the site's edition (appSettings
    /// "EditionName"): the account's database is a hidden literal (string-table index, Support.StringTable), branch = OrgID,
    /// account = FilterATypeGuide; the request has no class, decimal places or user ("" each); dates, fund state, scope and
    /// the zero-balance switch have no counterpart there and are not passed on.
    /// </summary>
    public static partial class abi_atypetypedetail
    {
        public static DataTable GetATypeTotalReport(int account, int orgId, string beginDate, string endDate, string fundState, string atypeId, int accId, string scope, string isBalZero)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(App_abi_apinvoicetype.Edition).GetATypeTotalReport(Support.StringTable.Get(account), "", orgId.ToString(), atypeId, "", "");
        }
    }
}
