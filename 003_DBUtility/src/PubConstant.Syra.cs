namespace DBUtility
{
    public partial class PubConstant
    {
        /// <summary>The database prefix of SyraNixV81's basic tables; it is not part of this source.</summary>
        public static string Wemeibasic => throw new Support.HiddenLiteralException("PubConstant.Wemeibasic is not part of this source.");
        /// <summary>The customer id that stands for the whole chain; it is not part of this source.</summary>
        public static string wholeChainsID => throw new Support.HiddenLiteralException("PubConstant.wholeChainsID is not part of this source.");
    }
}
