/*
 * Collects request headers lazily and builds WWW requests that carry them with a byte body.
 */
using System.Collections.Generic;

namespace Framework
{
    public class WYYWWWAgent
    {
        public void AddHeaderKeyValue(string pszKey, string pszValue)
        {
            if (null==m_pcHeader)
            {
                m_pcHeader = new Dictionary<string, string>();
            }

            // Dictionary.Add throws ArgumentException when a key is added twice.
            m_pcHeader.Add(pszKey, pszValue);

        }

        public UnityEngine.WWW MakeWWW(string pszURL, byte[] pabData)
        {
            // With no headers added, the header argument is null.
            return new UnityEngine.WWW(pszURL, pabData, m_pcHeader);
        }

        private Dictionary<string, string> m_pcHeader;

    }
}
