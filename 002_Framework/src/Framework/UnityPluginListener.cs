/*
 * Receives string messages for native SDK results and turns each into a game event: every handler
 * logs the message and broadcasts it through CGameFramework_GameEvent under its own EventId,
 * passing the string through unchanged. None of these private methods is called here, so they can
 * only be reached by name, as Unity's message dispatch does; renaming one breaks delivery without
 * any compile error. Listeners registered for the matching EventId are responsible for parsing the
 * payload.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;

namespace Framework
{
    public class UnityPluginListener : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
            

        }

        /// <summary>
        /// Image results are forwarded as the raw string, so listeners must decode it themselves.
        /// </summary>
        private void GetImage(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.GetImage() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_GET_IMAGE, pszMsg);
        }

        /// <summary>
        /// Forwards the string carried by a wake-up request under GAMEEVENT_ID_WAKEUP_STRING_RET.
        /// </summary>
        private void WakeUpStringRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.WakeUpStringRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_WAKEUP_STRING_RET, pszMsg);
        }

        private void OnUcLoginRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnUcLoginRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_UC_LOGIN_RET, pszMsg);
        }

        /// <summary>
        /// Payment handlers like this one pass the result string through untouched; success or
        /// failure must be read from its content by listeners.
        /// </summary>
        private void OnAlipayPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnAlipayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_ALIPAY_PAY_RET, pszMsg);
        }


        private void OnUcPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnUcPayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_UC_PAY_RET, pszMsg);
        }

        /// <summary>
        /// Login handlers for each channel use a separate EventId, so a listener must subscribe to
        /// the id of the channel it expects.
        /// </summary>
        private void OnXiaomiLoginRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnXiaomiLoginRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_XIAOMI_LOGIN_RET, pszMsg);
        }

        private void OnXiaomiPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnXiaomiPayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_XIAOMI_PAY_RET, pszMsg);
        }

        private void OnHuaweiLoginRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnHuaweiLoginRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_HUAWEI_LOGIN_RET, pszMsg);
        }

        private void OnHuaweiPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnHuaweiPayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_HUAWEI_PAY_RET, pszMsg);
        }

        private void OnBaiduLoginRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnBaiduLoginRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_BAIDU_LOGIN_RET, pszMsg);
        }

        private void OnBaiduPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnBaiduPayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_BAIDU_PAY_RET, pszMsg);
        }

        /// <summary>
        /// Video completion is broadcast under its own id, separate from the login and payment
        /// results.
        /// </summary>
        private void OnOPPOVideoFinish(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnOPPOVideoFinish() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_OPPO_VIDEO_FINISH, pszMsg);
        }


        private void OnYybLoginRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnYybLoginRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_YYB_LOGIN_RET, pszMsg);
        }

        private void OnYybPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnYybPayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_YYB_PAY_RET, pszMsg);
        }

        private void OnWeiXinLoginRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnWeiXinLoginRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_WX_LOGIN_RET, pszMsg);
        }

        /// <summary>
        /// Share results get their own id, apart from the login and payment ids of the same
        /// channel.
        /// </summary>
        private void OnWeiXinShareRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnWeiXinShareRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_WX_SHARE_RET, pszMsg);
        }

        private void OnWeiXinPayRet(string pszMsg)
        {
            Debug.Log("Responder_CallBacker.OnWeiXinPayRet() pszMsg:" + pszMsg);

            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_WX_PAY_RET, pszMsg);
        }

        /// <summary>
        /// Unlike the other handlers, this one writes nothing to the log.
        /// </summary>
        private  void OnUserLogoutRet(string pszMsg)
        {
            // The flag is saved before the broadcast so listeners reacting to the logout already
            // find biflogout set to true.
            Framework_CUtils.SavePlayerPrefs("biflogout", true);
            CGameFramework_GameEvent.Broadcast(EventId.GAMEEVENT_ID_USER_LOGOUT_RET, pszMsg);
        }




    }
}
