using System;

namespace Holders
{
    // Wrappers of plain text calls, as the service's and the controllers' pieces use them (their uses mirror
    // RegisterController.readataVirual: TrimEnd, IndexOf, Substring, ComFunc.nvl, !=).
    public static class SharedHolder132 { public static bool AreDifferent(string a, string b) { return a != b; } }
    public static class SingletonHolder038 { public static bool Invoke(string a, string b) { return a == b; } }
    public static class InstanceHolder1158 { public static string Call(string s, char[] trimChars) { return s.TrimEnd(trimChars); } }
    public static class SelfHolder060 { public static int Call(string s, string value) { return s.IndexOf(value, StringComparison.Ordinal); } }
    public static class InstanceHolder1009 { public static string Call(string s, int startIndex) { return s.Substring(startIndex); } }

    /// <summary>The value as text; null as "".</summary>
    public static class InstanceHolder1197 { public static string Call(object value) { return value == null ? "" : value.ToString(); } }

    public static class SingletonHolder076 { public static Type Invoke(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); } }
}
