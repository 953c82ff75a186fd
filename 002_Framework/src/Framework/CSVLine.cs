/*
 * Holds one CSV row as column-name-to-value pairs. Each key can be set once, and values can be
 * read by name or by enumerating the pairs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
    public class CSVLine : System.Collections.IEnumerable
    {
        private Dictionary<string, string> dataContainer = new Dictionary<string, string>();

        #region AddItem
        private void AddItem(string key, string value)
        {
            // A duplicate key is logged and ignored, so assigning through the indexer never
            // overwrites an existing value.
            if (dataContainer.ContainsKey(key) == true)
            {
                Debug.Log(string.Format("CSVLine AddItem: there is a same key you want to add. key = {0}", key));
                return;
            }

            dataContainer.Add(key, value);
        }
        #endregion
        #region Indexer
        public string this[string key]
        {
            // Reading a missing key throws KeyNotFoundException from the dictionary.
            get { return dataContainer[key]; }
            set { AddItem(key, value); }
        }
        #endregion
        #region IEnumerable
        /// <summary>
        /// Yields each entry as a boxed KeyValuePair&lt;string, string&gt;.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, string> item in dataContainer)
            {
                yield return item;
            }
        }
        #endregion
    }
}
