/*
 * Wraps an XmlNodeList so indexed access yields node wrappers; the document and node wrappers set
 * the list through the internal property.
 */
using System.Xml;

namespace Framework
{
    public class OBVOLIXXmlAgent_XmlNodeList
    {
        private XmlNodeList m_pcXmlNodeList;
        public OBVOLIXXmlAgent_XmlNodeList()
        {
            m_pcXmlNodeList = null;
        }
        internal XmlNodeList XmlNodeList
        {
            get { return m_pcXmlNodeList; }
            set { m_pcXmlNodeList = value; }
        }

        public int Count
        {
            get { return m_pcXmlNodeList.Count; }
        }

        /// <summary>
        /// XmlNodeList.Item gives null for an index outside 0 to Count-1, which passes through as
        /// null here.
        /// </summary>
        public OBVOLIXXmlAgent_XmlNode Item(int nIdx)
        {
            XmlNode pXmlNode = m_pcXmlNodeList.Item(nIdx);
            if (pXmlNode == null)
            {
                return null;
            }
            OBVOLIXXmlAgent_XmlNode cXmlNode = new OBVOLIXXmlAgent_XmlNode();
            cXmlNode.XmlNode = pXmlNode;
            return cXmlNode;
        }
    }
}
