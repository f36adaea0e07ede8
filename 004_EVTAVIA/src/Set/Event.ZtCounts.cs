namespace Set
{
    public static partial class Event
    {
        /// <summary>Whether the account set <paramref name="zt"/> exists.</summary>
        public static bool ZtCounts(string zt, string jsonmodel, string aftermodel, string sid)
        {
            return new BLL.Interface.TestZT().GetList(zt);
        }
    }
}
