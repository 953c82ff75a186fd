/*
 * Real-name verification panel that collects a name, ID card number, phone number and verification
 * code, checks them locally and sends them through Common_MainLogic.GamePlazaInstance. The
 * get-code button requests a code and then stays disabled behind a countdown. The result and
 * escape listeners exist only while the panel is enabled. A positive result claims the real-name
 * task award when one is set, then closes the panel. Closing while unverified, when
 * CheckFangChenMiTime returns false, prompts the user to either verify or quit.
 */
using Common.Logic;
using Common.Present;
using Framework;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;

namespace GamePlaza.Present
{
    class GamePlaza_ShimingPanel : Common_UIWindowBase
    {
        private void Awake()
        {
            //关闭实名认证框
            transform.Find("BG/EixtBtn").GetComponent<Button>().onClick.AddListener(ExitPanel);
            //获取验证码
            transform.Find("BG/GainBtn").GetComponent<Button>().onClick.AddListener(OnClick_GainBtn);
            //提交信息
            transform.Find("BG/PutInBtn").GetComponent<Button>().onClick.AddListener(OnClick_PutInBtn);
        }

        /// <summary>
        /// Paired with OnDisable so the handlers are registered only while the panel is active.
        /// </summary>
        private void OnEnable()
        {
            #region 注册事件监听
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_RealNameAuthentication, OnGamePlazaEvent_RealNameAuthentication);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            #endregion
        }

        private void OnDisable()
        {
            #region 注销事件监听
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_RealNameAuthentication, OnGamePlazaEvent_RealNameAuthentication);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            #endregion
        }

        /// <summary>
        /// 退出逻辑
        /// </summary>
        private void ExitPanel()
        {
            // The panel closes first; the prompt below may reopen it through OpenShimingPanel.
            OnClick_BackBtn();
            // The prompt appears only when the user is unverified and CheckFangChenMiTime returns
            // false.
            if (!Common_MainLogic.SelfUser.IfRealNameAuthentication && !CGamePlaza_Function.CheckFangChenMiTime())
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "您还没有完成实名认证\n请立即认证或退出游戏", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (b) =>
                {
                    if (b)
                    {
                        //打开实名认证窗口
                        Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                        GamePlaza_Function.OpenShimingPanel();
                        return;
                    }
                    else
                    {
                        // Declining stores bIfSwitchAccount as false before quitting the
                        // application.
                        Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", false);
                        Application.Quit();
                    }
                }, "实名认证");
            }
        }
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // An escape with false takes the same path as the close button, including the
            // verification prompt.
            if (!IfEscapeAPP)
            {
                ExitPanel();
            }
        }
        /// <summary>
        /// 提交信息
        /// </summary>
        private void OnClick_PutInBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Becomes true only when the last ID character equals one of the compared digit
            // strings, or is X in either case.
            bool bb = false;
            InputField Name = transform.Find("BG/NameText/InputField").GetComponent<InputField>();
            InputField IDcardNum = transform.Find("BG/IdentityCardText/InputField").GetComponent<InputField>();
            InputField PhoneNum = transform.Find("BG/PhoneText/InputField").GetComponent<InputField>();
            InputField Number = transform.Find("BG/AuthCodeText/InputField").GetComponent<InputField>();
            // Checks run in order: empty fields, phone format, an ID length of exactly 18, then
            // the last ID character.
            if (Name.text == "" || IDcardNum.text == "" || PhoneNum.text == "" || Number.text == "")
            {
                Common_TipsMgr.Instance.ShowFloatTips("请输入完整信息");
                return;
            }
            if (!Common_Util.CheckPhoneIsAble(PhoneNum.text))
            {
                Common_TipsMgr.Instance.ShowFloatTips("手机号码格式不正确");
                return;
            }
            // The length check must come before Substring(17, 1), which needs at least 18
            // characters.
            if (IDcardNum.text.Length != 18)
            {
                Common_TipsMgr.Instance.ShowFloatTips("身份证格式不正确");
                return;
            }
            for (int i = 0; i <= 18; i++)
            {
                if (IDcardNum.text.Substring(17, 1).Equals(i.ToString()))
                {
                    bb = true;
                }
            }
            if (IDcardNum.text.Substring(17, 1).Equals("X") || IDcardNum.text.Substring(17, 1).Equals("x"))
            {
                bb = true;
            }
            if (!bb)
            {
                Common_TipsMgr.Instance.ShowFloatTips("身份证格式不正确");
                return;
            }
            // Once every check passes, the four field texts go to the request unchanged.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskRealNameAuthentic(Name.text, IDcardNum.text, PhoneNum.text, Number.text);
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        private void OnClick_GainBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            string PhoneNum = transform.Find("BG/PhoneText/InputField").GetComponent<InputField>().text;
            if (!Common_Util.CheckPhoneIsAble(PhoneNum))
            {
                Common_TipsMgr.Instance.ShowFloatTips("手机号码格式不正确");
                return;
            }
            // The code request is tagged eRealAuth, and the countdown starts right away without
            // waiting for a reply.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSendVerificationCode(PhoneNum, Framework.EProductID.eRealAuth);
            StartCoroutine(ConcealGainBtn());
        }

        /// <summary>
        /// 获取验证码后60秒消失获取按钮
        /// </summary>
        /// <returns></returns>
        private IEnumerator ConcealGainBtn()
        {
            // Num starts at 60 and is decremented before each of the 59 displays, so the button
            // shows 59s down to 1s, one second apart, and is then re-enabled.
            int Num = 60;
            transform.Find("BG/GainBtn").GetComponent<Button>().interactable = false;
            transform.Find("BG/GainBtn/Text").gameObject.SetActive(true);
            transform.Find("BG/GainBtn/Image").gameObject.SetActive(false);
            for (int i = 0; i < 59; i++)
            {
                transform.Find("BG/GainBtn/Text").GetComponent<Text>().text = (--Num).ToString() + "s";
                yield return new WaitForSeconds(1);
            }
            transform.Find("BG/GainBtn/Text").gameObject.SetActive(false);
            transform.Find("BG/GainBtn/Image").gameObject.SetActive(true);
            transform.Find("BG/GainBtn").GetComponent<Button>().interactable = true;
        }

        /// <summary>
        /// 实名认证返回
        /// </summary>
        private void OnGamePlazaEvent_RealNameAuthentication(bool IsRealNameAuthentication)
        {
            // A false result leaves the panel open. A true result claims the award only when
            // RealNameTaskID is positive, then closes the panel.
            if (IsRealNameAuthentication)
            {
                if (GamePlaza.Logic.GamePlaza_MainLogic.Instance.RealNameTaskID > 0)
                {
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGotTaskAward(GamePlaza.Logic.GamePlaza_MainLogic.Instance.RealNameTaskID);
                }
                OnClick_BackBtn();
            }
        }
    }
}
