namespace Framework
{
    /// <summary>
    /// Reads CSV text: the first non-empty line names the columns, every later non-empty line is
    /// a row keyed by its first field. Fields are split at commas (no quoting); a row shorter than
    /// the header leaves the missing columns empty.
    /// </summary>
    public static class CSVHelper
    {
        public static CSVTable ReadTextToCSVTable(string pszText)
        {
            CSVTable cTable = new CSVTable();
            string[] arrszLines = (pszText ?? "").TrimStart('\uFEFF').Replace("\r", "").Split('\n');
            string[] arrszColumns = null;
            for (int i = 0; i < arrszLines.Length; i++)
            {
                if (arrszLines[i].Trim().Length == 0)
                {
                    continue;
                }
                string[] arrszFields = arrszLines[i].Split(',');
                if (null == arrszColumns)
                {
                    arrszColumns = arrszFields;
                    continue;
                }
                CSVLine cLine = new CSVLine();
                for (int n32Col = 0; n32Col < arrszColumns.Length; n32Col++)
                {
                    cLine[arrszColumns[n32Col].Trim()] = n32Col < arrszFields.Length ? arrszFields[n32Col] : "";
                }
                cTable.AddLine(arrszFields[0], cLine);
            }
            return cTable;
        }
    }
}
