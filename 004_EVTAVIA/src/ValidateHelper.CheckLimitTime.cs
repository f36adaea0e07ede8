using Model;

namespace EVTAVIA
{
    public static partial class ValidateHelper
    {
        /// <summary>
        /// The expiry check. The licence's end date is not part of this source, and no setting or date stands in for
        /// it: every call answers Result.OverDue.
        /// </summary>
        public static int CheckLimitTime()
        {
            return (int)Result.OverDue;
        }
    }
}
