namespace BLL
{
    /// <summary>
    /// Visit counts (统计拜访数) of AndroidWebSevice.ReceivablePayableReports.asmx.cs. No 001/003 method counts visits by workers, visit type and
    /// customer (the editions have visit lists and visit sales only), and the abi_visit table stands in no schema here.
    /// The second form takes the branch as a hidden literal (an int-constant index).
    /// </summary>
    public static partial class abi_visit
    {
        public static object BaiFangCount(int account, string orgId, string beginDate, string endDate, string workerIdList, string visitType, string custGuid)
        {
            throw new Support.HiddenLiteralException("The query of abi_visit.BaiFangCount is not part of this source.");
        }

        public static object BaiFangCount(int account, int org, string beginDate, string endDate, string workerIdList, string visitType, string custGuid)
        {
            return BaiFangCount(account, Support.IntConstants.Get(org).ToString(), beginDate, endDate, workerIdList, visitType, custGuid);
        }
    }
}
