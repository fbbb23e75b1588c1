using System.Xml;

namespace CLNotifier.Utils
{
    public static class XmlHelper
    {
        public static XmlNodeList GetNodeList(string xml, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNodeList nList = doc.SelectNodes(xpath);

            return nList;
        }

        public static XmlNode GetCategory(string xml, string rootCat, string selectedCat)
        {
            XmlNode node = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNodeList nList = doc.SelectNodes("//CatResult/RootCategory[text()=" + ToXPathLiteral(rootCat) + "]");
            if (nList != null && nList.Count > 0)
            {
                node = nList[0].NextSibling.NextSibling.SelectSingleNode("Category/CategoryName[text()=" + ToXPathLiteral(selectedCat.Trim()) + "]");
            }

            return node;
        }

        public static XmlNode GetSingleNode(string xml, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            return doc.SelectSingleNode(xpath);
        }

        private static string ToXPathLiteral(string value)
        {
            if (value == null)
                return "''";

            if (!value.Contains("'"))
                return "'" + value + "'";

            if (!value.Contains("\""))
                return "\"" + value + "\"";

            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
    }
}
