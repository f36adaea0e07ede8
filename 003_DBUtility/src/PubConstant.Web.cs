namespace DBUtility
{
    public partial class PubConstant
    {
        /// <summary>The query of the user-rights setting; its text is not part of this source.</summary>
        public static string GetConnectionUserPowerII => throw new Support.HiddenLiteralException("The SQL text PubConstant.GetConnectionUserPowerII is not part of this source.");
        /// <summary>The user id that the B2B bills are written under; it is not part of this source.</summary>
        public static string publicUserID => throw new Support.HiddenLiteralException("PubConstant.publicUserID is not part of this source.");
    }
}
