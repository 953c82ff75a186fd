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

        /// <summary>
        /// Reached by name through Unity messaging when the channel reports a login; the JSON
        /// (username, uid, token) goes on unparsed to GamePlaza_LoginPanel.
        /// </summary>
        private void OnQuickLoginRet(string pszMsg)
        {
            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_QUICK_LOGIN_RET, pszMsg);
        }
    }
}
