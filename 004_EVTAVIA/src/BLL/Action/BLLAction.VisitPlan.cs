using System;

namespace BLL.Action
{
    public static partial class BLLAction
    {
        /// <summary>The visit planning around a place: the customers to visit from the address and position.</summary>
        public static string VisitPlan(object dataBll, string dbName, string action, string address, DateTime date, double longitude, double latitude, int refreshType, string[] btypeNames, string empId)
        {
            throw new Support.HiddenLiteralException("The query of BLLAction.VisitPlan (customers planned around a position) is not part of this source.");
        }
    }
}
