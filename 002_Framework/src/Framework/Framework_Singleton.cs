/// <summary>
/// Lazily created single instance of T, shared by every caller.
/// </summary>
public class Framework_Singleton<T> where T : new()
{
    private static T s_pcInstance;

    public static T Instance
    {
        get
        {
            if (null == s_pcInstance)
            {
                s_pcInstance = new T();
            }
            return s_pcInstance;
        }
    }
}
