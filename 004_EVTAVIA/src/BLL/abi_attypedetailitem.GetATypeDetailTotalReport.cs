using System.Data;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// A bank account's ledger (银行帐户明细帐) of AndroidWebSevice.ReceivablePayableReports.asmx.cs, handed on to the site's edition's
    /// GetATypeTotalDetailList (appSettings "EditionName"): the account's database is a hidden literal (string-table index,
    /// Support.StringTable), branch = OrgID, account = FilterATypeGuide, user ""; the answer holds the rows and the total.
    /// Fund state, plan item and bill scope have no counterpart there and are not passed on.
    /// </summary>
    public static partial class abi_attypedetailitem
    {
        public static object GetATypeDetailTotalReport(int account, int accId, int orgId, string beginDate, string endDate, string fundState, string atypeId, string planItem, string billScope)
        {
            DataTable total = new DataTable();
            DataTable rows = PhoneInterfaceManger.getPhoneInterfaceVersion(App_abi_apinvoicetype.Edition).GetATypeTotalDetailList(Support.StringTable.Get(account), beginDate, endDate, orgId.ToString(), atypeId, "", ref total);
            return new { Rows = rows, Total = total };
        }
    }
}
