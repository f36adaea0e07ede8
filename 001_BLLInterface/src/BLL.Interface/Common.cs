using Singletons;

namespace BLL.Interface
{
    /// <summary>The paging numbers of the dealer reports and the edition's name for them: hidden, not part of this source.</summary>
    public static class Common
    {
        public static int rootPageCount { get { throw Hidden.Literal("BLL.Interface.Common.rootPageCount"); } }
        public static int RootPageSize { get { throw Hidden.Literal("BLL.Interface.Common.RootPageSize"); } }
        public static int RootPageCount { get { throw Hidden.Literal("BLL.Interface.Common.RootPageCount"); } }
        public static int dPageSize { get { throw Hidden.Literal("BLL.Interface.Common.dPageSize"); } }
        public static int dBaseCount { get { throw Hidden.Literal("BLL.Interface.Common.dBaseCount"); } }
        public static int dLastPageCount { get { throw Hidden.Literal("BLL.Interface.Common.dLastPageCount"); } }

        public static string GetEditionName(string EditionName) { throw Hidden.Member("BLL.Interface.Common.GetEditionName"); }
    }
}
