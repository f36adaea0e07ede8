using System;

namespace Support
{
    /// <summary>
    /// Thrown where the code reaches a string, number or member that was hidden behind an index or a proxy:
    /// its table is not part of this source, so there is nothing to give back.
    /// </summary>
    public class HiddenLiteralException : InvalidOperationException
    {
        public HiddenLiteralException(string message) : base(message) { }

        internal static HiddenLiteralException Literal(string table, int index)
        {
            return new HiddenLiteralException("The hidden literal " + table + "(" + index + ") is not part of this source.");
        }

        /// <summary>A proxy whose target member (a model property or a method) is hidden: its name is not in this source.</summary>
        internal static HiddenLiteralException Member(string proxy)
        {
            return new HiddenLiteralException("The member that Support." + proxy + " stands for is hidden; it is not part of this source.");
        }
    }

    /// <summary>The code's own strings, hidden by index. The table is not part of this source.</summary>
    public static class StringTable
    {
        public static string GetString(int index) { throw HiddenLiteralException.Literal("StringTable", index); }
        public static string Get(int index) { throw HiddenLiteralException.Literal("StringTable", index); }
    }

    /// <summary>The code's own numbers, hidden by index. The table is not part of this source.</summary>
    public static class IntConstants
    {
        public static int GetIndex(int index) { throw HiddenLiteralException.Literal("IntConstants", index); }
        public static int Get(int index) { throw HiddenLiteralException.Literal("IntConstants", index); }
        public static int Code(int index) { throw HiddenLiteralException.Literal("IntConstants", index); }
        public static double GetDouble(int index) { throw HiddenLiteralException.Literal("IntConstants", index); }
        public static object GetValue(int index) { throw HiddenLiteralException.Literal("IntConstants", index); }
    }
}

namespace Tool
{
    /// <summary>The web site's own messages, hidden by index. The table is not part of this source.</summary>
    public static class MessageResolver
    {
        public static string Get(int index) { throw Support.HiddenLiteralException.Literal("MessageResolver", index); }
    }
}
