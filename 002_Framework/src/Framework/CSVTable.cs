using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// Rows of a CSV file keyed by their first field (the id column); built by
    /// CSVHelper.ReadTextToCSVTable. A missing key throws KeyNotFoundException.
    /// </summary>
    public class CSVTable
    {
        private Dictionary<string, CSVLine> m_cLineDic = new Dictionary<string, CSVLine>();

        public int Count
        {
            get { return m_cLineDic.Count; }
        }

        public CSVLine this[string pszKey]
        {
            get { return m_cLineDic[pszKey]; }
        }

        /// <summary>
        /// A second row with the same key replaces the first.
        /// </summary>
        internal void AddLine(string pszKey, CSVLine cLine)
        {
            m_cLineDic[pszKey] = cLine;
        }
    }
}
