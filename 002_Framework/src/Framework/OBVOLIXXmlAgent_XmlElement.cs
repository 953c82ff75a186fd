using System.Xml;

namespace Framework
{
    /// <summary>
    /// Thin wrapper over one System.Xml element; it is also the node wrapper of that element.
    /// </summary>
    public class OBVOLIXXmlAgent_XmlElement : OBVOLIXXmlAgent_XmlNode
    {
        private XmlElement m_pcXmlElement;

        public OBVOLIXXmlAgent_XmlElement()
        {
            m_pcXmlElement = null;
        }

        internal XmlElement XmlElement
        {
            get { return m_pcXmlElement; }
            set
            {
                m_pcXmlElement = value;
                XmlNode = value;
            }
        }
    }
}
