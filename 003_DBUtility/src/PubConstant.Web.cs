namespace DBUtility
{
    public partial class PubConstant
    {
        /// <summary>The query of the user-rights setting; its text is not part of this source.</summary>
        public static string GetConnectionUserPowerII => throw new Support.HiddenLiteralException("The SQL text PubConstant.GetConnectionUserPowerII is not part of this source.");
    }
}
