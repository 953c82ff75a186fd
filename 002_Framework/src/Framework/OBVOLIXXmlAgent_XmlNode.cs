/*
 * Wraps one System.Xml node and exposes its text, markup, children and XPath lookup. A new
 * instance holds a null node until a document, list or node wrapper sets it through the internal
 * XmlNode property, so using members before then throws NullReferenceException.
 */
using System.Xml;

namespace Framework
{
    public class OBVOLIXXmlAgent_XmlNode
    {
        private XmlNode m_pcXmlNode;
        public OBVOLIXXmlAgent_XmlNode()
        {
            m_pcXmlNode = null;
        }

        public string InnerText
        {
            get { return m_pcXmlNode.InnerText; }
            set { m_pcXmlNode.InnerText = value; }
        }

        public string InnerXml
        {
            get { return m_pcXmlNode.InnerXml; }
            set { m_pcXmlNode.InnerXml = value; }
        }
        internal XmlNode XmlNode
        {
            get { return m_pcXmlNode; }
            set { m_pcXmlNode = value; }
        }

        /// <summary>
        /// Always returns a wrapper, even for a node without children, unlike the null-checking
        /// lookup below.
        /// </summary>
        public OBVOLIXXmlAgent_XmlNodeList ChildNodes
        {
            get
            {
                XmlNodeList p = m_pcXmlNode.ChildNodes;
                OBVOLIXXmlAgent_XmlNodeList cNodeList = new OBVOLIXXmlAgent_XmlNodeList();
                cNodeList.XmlNodeList = p;
                return cNodeList;
            }
        }

        public OBVOLIXXmlAgent_XmlNode SelectSingleNode(string pszNodeName)
        {
            XmlNode p = m_pcXmlNode.SelectSingleNode(pszNodeName);
            if (p == null)
            {
                return null;
            }
            OBVOLIXXmlAgent_XmlNode cXmlNode = new OBVOLIXXmlAgent_XmlNode();
            cXmlNode.XmlNode = p;
            return cXmlNode;
        }
    }
}
