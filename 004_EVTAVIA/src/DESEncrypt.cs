using System;

namespace EVTAVIA
{
    public static class EncryptHelper
    {
        /// <summary>How many times sub occurs in str.</summary>
        public static int SubstringCount(string str, string sub)
        {
            int count = 0;
            for (int i = str.IndexOf(sub, StringComparison.Ordinal); i >= 0; i = str.IndexOf(sub, i + sub.Length, StringComparison.Ordinal)) count++;
            return count;
        }

        /// <summary>The text after the first sep; empty when str has none.</summary>
        public static string After(string str, string sep)
        {
            int i = str.IndexOf(sep, StringComparison.Ordinal);
            return i < 0 ? "" : str.Substring(i + sep.Length);
        }
    }
}
