namespace Framework
{
    /// <summary>
    /// Called by OBVOLIXCoroutineAgent with the parsed JSON of a load.
    /// </summary>
    public delegate void LoadWWWJsonAction(OBVOLIXJsonAgent_JsonData pcJsonData);
}
