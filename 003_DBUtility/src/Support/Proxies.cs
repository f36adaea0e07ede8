using System.Collections.Generic;
using System.Data;

namespace Support
{
    // Proxies for members known from their signature: run-time type, new model objects and lists.

    /// <summary>The object's run-time type (its name is put into file names).</summary>
    public static class ThisTypeAccessor
    {
        public static System.Type Get(object o) => o.GetType();
        public static System.Type Invoke(object o) => o.GetType();
    }
    public static class Holder1323
    {
        public static System.Type Get(object o) => o.GetType();
        public static System.Type GetName(object o) => o.GetType();
    }
    public static class Holder0563 { public static System.Type Describe(object o) { return o.GetType(); } }
}
