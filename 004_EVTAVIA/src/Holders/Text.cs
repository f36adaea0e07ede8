using System;

namespace Holders
{

    /// <summary>The value as text; null as "".</summary>
    public static class InstanceHolder1197 { public static string Call(object value) { return value == null ? "" : value.ToString(); } }
}
