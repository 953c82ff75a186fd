/*
 * Backs a customer-service panel. On Awake it caches its text fields and binds two buttons: copy
 * puts the WeiXin text on the clipboard, and phone dials the number shown in the phone label. It
 * then fills or hides the WeiXin row from the "kefu" value in the main logic's JSON. It also
 * subscribes to the plaza escape event behind a flag, so the add and remove helpers can be called
 * from Awake and from each enable, disable and destroy without doubling up. An escape event
 * carrying false destroys the whole panel object.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;

namespace Framework
{
    /// <summary>
    /// 游戏大厅_客服界面
    /// </summary>
    public class GamePlaza_ServicePanel : MonoBehaviour
    {
        /// <summary>
        /// 复制按钮
        /// </summary>
        private Button m_pcFuZhiBtn;
        private Button m_pcPhoneBtn;
        private Text m_pcPhoneText;
        private Text m_pcWeiXinText;

        /// <summary>
        /// True exactly while the escape listener is registered, which makes both CheckAdd and
        /// CheckRemove safe to call repeatedly.
        /// </summary>
        private bool m_bIfListenerAdd = false;
        // Use this for initialization
        void Awake()
        {
            m_pcPhoneText = transform.Find("TransparentBg/Content/KefuPhoneText/Text").GetComponent<Text>();
            m_pcWeiXinText = transform.Find("TransparentBg/Content/WeixinKefuText/Text").GetComponent<Text>();
            m_pcFuZhiBtn = transform.Find("TransparentBg/Content/FuZhiBtn").GetComponent<Button>();
            m_pcFuZhiBtn.onClick.AddListener(()=>
            {
                OnClick_TGYCopyBtn();
            });
            m_pcPhoneBtn = transform.Find("TransparentBg/Content/PhoneBtn").GetComponent<Button>();
            m_pcPhoneBtn.onClick.AddListener(()=>
            {
                OnClick_PhoneBtn();
            });
            // On first activation Unity runs OnEnable right after Awake, so that second call finds
            // the flag already set and returns, leaving a single registration.
            CheckAddGameEventListener();
            // An empty "kefu" value hides the WeiXin row, the copy button and the Content/Text
            // label instead of showing a blank entry. The JSON lookup is made twice, once for the
            // test and once for the assignment.
            if (GamePlaza.Logic.GamePlaza_MainLogic.Instance.pcJsonData["data"]["kefu"].ToString() != "")
            {
                m_pcWeiXinText.text = GamePlaza.Logic.GamePlaza_MainLogic.Instance.pcJsonData["data"]["kefu"].ToString();
            }
            else
            {
                m_pcWeiXinText.transform.parent.gameObject.SetActive(false);
                m_pcFuZhiBtn.transform.gameObject.SetActive(false);
                this.transform.Find("TransparentBg/Content/Text").gameObject.SetActive(false);
            }
        }

        private void OnClick_TGYCopyBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Copies whatever the WeiXin label currently holds, which is the "kefu" value written
            // in Awake.
            GameFramework_ECCMgr.DoCopyTextToClipboard(m_pcWeiXinText.text);
            Common.Present.Common_TipsMgr.Instance.ShowFloatTips("复制成功");
        }

        private void OnClick_PhoneBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Dials the phone label's text exactly as laid out in the prefab, since Awake never
            // writes to that label.
            GameFramework_ECCMgr.CallPhone(m_pcPhoneText.text);
        }

        /// <summary>
        /// The listener is registered again whenever this panel is enabled.
        /// </summary>
        void OnEnable()
        {
            CheckAddGameEventListener();
        }

        void OnDisable()
        {
            // Dropping the listener while hidden keeps an inactive panel from reacting to escape,
            // and OnEnable registers it again.
            CheckRemoveGameEventListener();
        }

        void OnDestroy()
        {
            // When an active panel is destroyed, OnDisable has already run and cleared the flag,
            // so this call returns at once.
            CheckRemoveGameEventListener();
        }

        #region Listener

        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, this.OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = true;
        }

        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, this.OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = false;
        }
        /// <summary>
        /// 退出APP
        /// </summary>
        /// <param name="IfEscapeAPP">true按Band | false取消</param>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // Only a false argument closes the panel; true leaves it open.
            if (!IfEscapeAPP)
            {
                Destroy(this.gameObject);
            }
        }
        #endregion
    }

}
