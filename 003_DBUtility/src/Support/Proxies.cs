using System.Collections.Generic;
using System.Data;

namespace Support
{
    // Proxies for members known from their signature: run-time type, new model objects and lists.

    /// <summary>The object's run-time type (its name is put into file names).</summary>
    public static class ThisTypeAccessor
    {
        public static System.Type Get(object o) => o.GetType();
        public static System.Type Invoke(object o) => Get(o);
    }
    public static class Holder1323
    {
        public static System.Type Get(object o) => o.GetType();
        public static System.Type GetName(object o) => Get(o);
    }
    public static class Holder0563 { public static System.Type Describe(object o) { return o.GetType(); } }

    // New model objects and lists.
    public static class SentinelHolder052 { public static Model.Belrator_UpimageModel ImageModel { get { return new Model.Belrator_UpimageModel(); } } }
    public static class UpImageDetailHolder { public static Model.Belrator_UpimageDetaModel UpImageDetail { get { return new Model.Belrator_UpimageDetaModel(); } } }
    public static class UpimageModelFactory { public static Model.Belrator_UpimageModel Create() { return new Model.Belrator_UpimageModel(); } }
    public static class DetailModelFactory { public static Model.Belrator_UpimageDetaModel Create() { return new Model.Belrator_UpimageDetaModel(); } }
    public static class ScopedHolder114
    {
        public static List<Model.Belrator_UpimageModel> Create() => new List<Model.Belrator_UpimageModel>();
        public static List<Model.Belrator_UpimageModel> CreateList() => Create();
    }
    public static class InstanceHolder054
    {
        public static List<Model.Belrator_UpimageDetaModel> Create() => new List<Model.Belrator_UpimageDetaModel>();
        public static List<Model.Belrator_UpimageDetaModel> CreateList() => Create();
    }
}
