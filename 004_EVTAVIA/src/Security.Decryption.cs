namespace EVTAVIA
{
    /// <summary>The cipher that opens the dealer's connection string: its algorithm and keys are not in this source.</summary>
    public static partial class Security
    {
        public static string Decrypt(string text, int mode, string key)
        {
            throw new Support.HiddenLiteralException("The cipher of Security.Decrypt is not part of this source.");
        }

        public static string DecryptKey(string authorizationCode)
        {
            throw new Support.HiddenLiteralException("The key that Security.DecryptKey makes of a dealer's code is not part of this source.");
        }
    }
}
