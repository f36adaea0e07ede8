using System.Data;
using Support;
using NoApproved = BLL.Interface.GetApproved.NoApproved;

namespace Singletons
{
    // Proxies of the business layer, of the same kind as DBUtility's Support.*. Those that stand for a
    // hidden string, number or member hold no table: a call stops with Support.HiddenLiteralException.

    internal static class Hidden
    {
        internal static HiddenLiteralException Literal(string name)
        {
            return new HiddenLiteralException("The hidden literal " + name + " is not part of this source.");
        }

        internal static HiddenLiteralException Literal(string table, int index)
        {
            return Literal("Singletons." + table + "(" + index + ")");
        }

        internal static HiddenLiteralException Member(string proxy)
        {
            return new HiddenLiteralException("The member that " + proxy + " stands for is hidden; it is not part of this source.");
        }
    }

    /// <summary>The business layer's own strings (column names, edition names, texts), hidden by index.</summary>
    public static class ColumnNameLookup
    {
        public static string Get(int index) { throw Hidden.Literal("ColumnNameLookup", index); }
    }

    /// <summary>The business layer's own numbers, hidden by index.</summary>
    public static class IntConstants
    {
        public static int Get(int index) { throw Hidden.Literal("IntConstants", index); }
    }

    // Setters of one NoApproved field each; which field is hidden.
    public static class StaticHolder087 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.StaticHolder087"); } }
    public static class SingletonHolder0812 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.SingletonHolder0812"); } }
    public static class SingletonHolder1042 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.SingletonHolder1042"); } }
    public static class InstanceHolder0202 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.InstanceHolder0202"); } }
    public static class InstanceHolder0262 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.InstanceHolder0262"); } }
    public static class InstanceHolder0342 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.InstanceHolder0342"); } }
    public static class InstanceHolder0825 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.InstanceHolder0825"); } }
    public static class InstanceHolder1403 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.InstanceHolder1403"); } }
    public static class InstanceHolder1442 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.InstanceHolder1442"); } }
    public static class Marker30 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.Marker30"); } }
    public static class Marker36 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.Marker36"); } }
    public static class Marker86 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.Marker86"); } }
    public static class SelfTypedHolder113 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.SelfTypedHolder113"); } }
    public static class SetterHolder2129 { public static void Invoke(NoApproved item, string value) { throw Hidden.Member("Singletons.SetterHolder2129"); } }

    /// <summary>The edition's full name, which the dealer calls take in its place.</summary>
    public static class SingletonHolder1074
    {
        public static string GetLongName(string editionName) { throw Hidden.Member("Singletons.SingletonHolder1074.GetLongName"); }
    }
}
