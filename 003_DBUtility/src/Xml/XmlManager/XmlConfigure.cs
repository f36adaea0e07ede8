namespace DBUtility.Xml.XmlManager
{
    // The XML configuration that SQLDBManger reads a database's connection string from: the file's name, the node
    // and how a value is found under it are not part of this source.

    public static class ConfigrationXmlName
    {
        public static string xmlConfigrationName { get { throw new Support.HiddenLiteralException("The file name ConfigrationXmlName.xmlConfigrationName is not part of this source."); } }
    }

    public static class XmlNodes
    {
        public static string ssqls_configration { get { throw new Support.HiddenLiteralException("The node name XmlNodes.ssqls_configration is not part of this source."); } }
    }

    public static class XmlConfigure
    {
        public static string seeXmlNode3(string xmlName, string node, string key) { throw new Support.HiddenLiteralException("How XmlConfigure.seeXmlNode3 reads a value under a node of the XML configuration is not part of this source."); }
    }
}
