using System.Net;
using System.Xml;

namespace EVTAVIA.OMSService.asmx
{
    /// <summary>The XML answers of the registration service.</summary>
    public static partial class MyClass
    {
        public static XmlDocument GetREsponseDoc(HttpWebResponse response)
        {
            var doc = new XmlDocument();
            using (response)
            using (var stream = response.GetResponseStream()) doc.Load(stream);
            return doc;
        }

        /// <summary>The nodes of the answer (the children of its root).</summary>
        public static XmlNodeList Parse(XmlDocument doc)
        {
            return doc.DocumentElement.ChildNodes;
        }
    }
}
