namespace EVTAVIA
{
    /// <summary>The account-set check's values.</summary>
    public static partial class Public
    {
        /// <summary>No virtual name: the account set is looked up by its code alone.</summary>
        public const string NULLNAME = "";

        /// <summary>The answer when the account set does not exist.</summary>
        public const string NOZTNAME = "账套不存在";
    }
}
