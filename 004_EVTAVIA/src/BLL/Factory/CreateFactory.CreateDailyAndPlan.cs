namespace BLL.Factory
{
    public static partial class CreateFactory
    {
        /// <summary>
        /// Each call returns a new instance, and nothing is cached or shared.
        /// </summary>
        public static BLL.Interface.Daily CreateDaily() { return new BLL.Interface.Daily(); }

        public static BLL.Interface.Plan CreatePlan() { return new BLL.Interface.Plan(); }
    }
}
