namespace Framework
{
    /// <summary>
    /// Called by OBVOLIXCoroutineAgent with the finished WWW of a load.
    /// </summary>
    public delegate void LoadWWWAction(UnityEngine.WWW pcWWW);
}
