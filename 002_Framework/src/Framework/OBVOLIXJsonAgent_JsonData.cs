using LitJson;

namespace Framework
{
    /// <summary>
    /// Thin wrapper over one LitJson JsonData value.
    /// </summary>
    public class OBVOLIXJsonAgent_JsonData
    {
        private JsonData m_pcJsonData;

        public OBVOLIXJsonAgent_JsonData()
        {
            m_pcJsonData = null;
        }

        internal JsonData JsonData
        {
            get { return m_pcJsonData; }
            set { m_pcJsonData = value; }
        }

        /// <summary>
        /// The member's text; null when the member is missing or null.
        /// </summary>
        public string GetString(string pszKey)
        {
            if (!m_pcJsonData.IsObject || !m_pcJsonData.ContainsKey(pszKey) || null == m_pcJsonData[pszKey])
            {
                return null;
            }
            return m_pcJsonData[pszKey].ToString();
        }

        /// <summary>
        /// The member as an int, whether it is stored as a number or as text; a missing member
        /// throws KeyNotFoundException.
        /// </summary>
        public int GetInt32(string pszKey)
        {
            return int.Parse(m_pcJsonData[pszKey].ToString());
        }

        /// <summary>
        /// For a JSON array, each element written back as its own JSON text.
        /// </summary>
        public string[] ToArrayJsonString()
        {
            string[] arrszRet = new string[m_pcJsonData.Count];
            for (int i = 0; i < arrszRet.Length; i++)
            {
                arrszRet[i] = m_pcJsonData[i].ToJson();
            }
            return arrszRet;
        }
    }
}
