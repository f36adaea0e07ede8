using Singletons;

namespace BLL.Interface
{
    // Column names and texts hidden by index, like Singletons.ColumnNameLookup. Their tables are not part
    // of this source.

    public static class LayoutManager
    {
        public static string GetLanguageKey(int index) { throw Hidden.Literal("BLL.Interface.LayoutManager.GetLanguageKey(" + index + ")"); }
    }

    public class StringMessage
    {
        private static readonly StringMessage instance = new StringMessage();

        public static StringMessage GetInstance() { return instance; }

        public string GetMessage(int index) { throw Hidden.Literal("BLL.Interface.StringMessage.GetMessage(" + index + ")"); }
    }
}
