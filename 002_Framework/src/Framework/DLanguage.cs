/*
 * Holds one localized text entry with one string per supported language, filled from a JSON
 * object.
 */
namespace Framework
{
    public class DLanguage
    {
        public string Chi;
        public string Eng;
        public string Jap;
        public string Kor;
        public string Rus;

        /// <summary>
        /// Fills the five language fields from one JSON object and returns its "key" field for
        /// callers to index by.
        /// </summary>
        public string FromJson(string pszJsonData)
        {
            var kJsonDataAgent = OBVOLIXJsonAgent_JsonMapper.ToJsonData(pszJsonData);

            this.Chi = kJsonDataAgent.GetString("chinese");
            this.Eng = kJsonDataAgent.GetString("english");
            this.Jap = kJsonDataAgent.GetString("japanese");
            this.Kor = kJsonDataAgent.GetString("korean");
            this.Rus = kJsonDataAgent.GetString("russian");

            return kJsonDataAgent.GetString("key");
        }
    }
}
