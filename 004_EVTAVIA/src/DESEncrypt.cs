using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EVTAVIA
{
    /// <summary>DES over text, hex-encoded; the key is appSettings "DESKey" (its MD5's first 8 hex digits).</summary>
    public static class DESEncrypt
    {
        public static string key
        {
            get { return ConfigurationManager.AppSettings["DESKey"]; }
        }

        private static DESCryptoServiceProvider Provider()
        {
            byte[] k = Encoding.ASCII.GetBytes(BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", "").Substring(0, 8));
            return new DESCryptoServiceProvider { Key = k, IV = k };
        }

        public static string Encrypt(string text)
        {
            byte[] input = Encoding.UTF8.GetBytes(text ?? "");
            using (ICryptoTransform t = Provider().CreateEncryptor())
                return BitConverter.ToString(t.TransformFinalBlock(input, 0, input.Length)).Replace("-", "");
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++) input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            using (ICryptoTransform t = Provider().CreateDecryptor())
                return Encoding.UTF8.GetString(t.TransformFinalBlock(input, 0, input.Length));
        }
    }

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
