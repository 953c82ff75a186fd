using quicksdk;

namespace Framework
{
    /// <summary>
    /// The game's QuickSDK listener: registers itself with the SDK so the channel's callbacks
    /// reach this object.
    /// </summary>
    public class QuickSDKEventHandle : QuickSDKListener
    {
        void Awake()
        {
            QuickSDK.getInstance().setListener(this);
        }
    }
}
