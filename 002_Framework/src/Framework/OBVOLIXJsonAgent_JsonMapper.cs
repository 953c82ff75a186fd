using LitJson;

namespace Framework
{
    /// <summary>
    /// Thin wrapper over LitJson's JsonMapper; malformed text throws LitJson's JsonException.
    /// </summary>
    public static class OBVOLIXJsonAgent_JsonMapper
    {
        public static OBVOLIXJsonAgent_JsonData ToJsonData(string pszJson)
        {
            OBVOLIXJsonAgent_JsonData cJsonData = new OBVOLIXJsonAgent_JsonData();
            cJsonData.JsonData = JsonMapper.ToObject(pszJson);
            return cJsonData;
        }
    }
}
