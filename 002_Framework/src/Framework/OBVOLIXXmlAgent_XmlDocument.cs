/*
 * Wraps a System.Xml XmlDocument so callers load, query and save XML through the OBVOLIXXmlAgent
 * node, node-list and element wrapper types instead of System.Xml types. LoadFile or LoadXml must
 * fill the document before queries find anything. Each query result is placed in a new wrapper
 * through its internal setter, so callers never reach the underlying System.Xml objects.
 */
using System.Xml;
using System.IO;
using UnityEngine;

namespace Framework
{
    public class OBVOLIXXmlAgent_XmlDocument
    {
        private XmlDocument m_pcXmlDocument;
        public OBVOLIXXmlAgent_XmlDocument()
        {
            m_pcXmlDocument = new XmlDocument();
        }

        public void LoadFile(string pszFileName)
        {
            m_pcXmlDocument.Load(pszFileName);
        }

        public void LoadXml(string pszXmlStr)
        {
            m_pcXmlDocument.LoadXml(pszXmlStr);
        }

        /// <summary>
        /// Saves the whole document to the given path and closes the writer before returning. The
        /// result is always true, so a failure shows up only as an exception from XmlWriter.
        /// </summary>
        public bool Write(string pszFilePath)
        {
            XmlWriter p = XmlWriter.Create(pszFilePath);
            m_pcXmlDocument.WriteTo(p);
            p.Flush();
            p.Close();
            return true;
        }

        /// <summary>
        /// The argument is an XPath expression evaluated from the document root. The first match is
        /// wrapped; no match gives null rather than an empty wrapper.
        /// </summary>
        public OBVOLIXXmlAgent_XmlNode SelectSingleNode(string pszNodeName)
        {
            XmlNode p = m_pcXmlDocument.SelectSingleNode(pszNodeName);
            if (p == null)
            {
                return null;
            }
            OBVOLIXXmlAgent_XmlNode cXmlNode = new OBVOLIXXmlAgent_XmlNode();
            cXmlNode.XmlNode = p;
            return cXmlNode;
        }

        public OBVOLIXXmlAgent_XmlNodeList SelectNodes(string pszNodeName)
        {
            XmlNodeList p = m_pcXmlDocument.SelectNodes(pszNodeName);
            if (p == null)
            {
                return null;
            }
            OBVOLIXXmlAgent_XmlNodeList cXmlNodeList = new OBVOLIXXmlAgent_XmlNodeList();
            cXmlNodeList.XmlNodeList = p;
            return cXmlNodeList;
        }

        /// <summary>
        /// A new wrapper is built on each read, over the document's top-level nodes, such as the
        /// declaration and the root element.
        /// </summary>
        public OBVOLIXXmlAgent_XmlNodeList ChildNodes
        {
            get
            {
                XmlNodeList p = m_pcXmlDocument.ChildNodes;
                if (p == null)
                {
                    return null;
                }
                OBVOLIXXmlAgent_XmlNodeList cXmlNodeList = new OBVOLIXXmlAgent_XmlNodeList();
                cXmlNodeList.XmlNodeList = p;
                return cXmlNodeList;
            }
        }

        /// <summary>
        /// Matches attributes declared with the ID type, as XmlDocument.GetElementById does, not
        /// element names. It returns null when no such ID exists.
        /// </summary>
        public OBVOLIXXmlAgent_XmlElement GetElementyById(string pszEleName)
        {
            XmlElement p = m_pcXmlDocument.GetElementById(pszEleName);
            if (p == null)
            {
                return null;
            }
            OBVOLIXXmlAgent_XmlElement cXmlEle = new OBVOLIXXmlAgent_XmlElement();
            cXmlEle.XmlElement = p;
            return cXmlEle;
        }
    }
}
