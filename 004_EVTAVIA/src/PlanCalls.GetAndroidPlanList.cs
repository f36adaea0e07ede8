using System.Linq;
using Model.JsonClass;

namespace EVTAVIA
{
    /// <summary>The phone's plan list, from BLL.Interface.Plan (001).</summary>
    public static partial class PlanCalls
    {
        /// <summary>
        /// The answer heads <paramref name="json"/> with their "monthList" and "planList" filled: the plans of account set
        /// <paramref name="sysNo"/> whose start time (rwkssj) starts with the month or the date asked.
        /// </summary>
        public static string GetAndroidPlanList(this BLL.Interface.Plan plan, string sysNo, GetPlanRootObject.AddDateInfo addDate, string json)
        {
            var plans = plan.GetModelList(sysNo, "");
            System.Func<string, object> plansOf = prefix => plans.Where(p => (p.rwkssj ?? "").StartsWith(prefix)).ToList();
            json = JsonEntityHelper.FillItems(json, "monthList", plansOf);
            return JsonEntityHelper.FillItems(json, "planList", plansOf);
        }
    }
}
