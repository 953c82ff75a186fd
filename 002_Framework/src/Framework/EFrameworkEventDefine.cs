namespace Framework
{
    /// <summary>
    /// Framework lifecycle events of Framework_Event. The callers spell the pause event three
    /// ways; all are the same value.
    /// </summary>
    public enum EFrameworkEventDefine
    {
        ApplicationPause = 1,
        eFrameworkEventDefine_ApplicationPause = ApplicationPause,
        Framework_EventDefine_ApplicationPause = ApplicationPause,
    }
}
