namespace Framework
{
    /// <summary>
    /// A bool payload, e.g. ApplicationPause: true on pause, false on resume.
    /// </summary>
    public class CFrameworkBoolData : CFrameworkEventDataBase
    {
        public bool data;
    }
}
