/*
 * Shows a contact string taken from the plaza JSON under data/tgykf, lets the user copy it to the
 * clipboard, and submits text typed into the panel's input field through
 * Common_MainLogic.PostToHttp_TGYInfo. Like the other plaza panels, it closes on the escape event
 * unless the app is exiting.
 */
using Common.Logic;
using Common.Present;
using Framework;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    class GamePlaza_TuiGuanYuanPanel : Common_UIWindowBase
    {
        private string m_pcWenXinHaoText;
        //复制按钮
        private Button m_pcCopyBtn;
        /// <summary>
        /// The JSON value is read once here, so the label and the copied text keep it for the
        /// panel's lifetime even if the JSON changes later.
        /// </summary>
        private void Awake()
        {
            //获取组件
            m_pcCopyBtn = transform.Find("BG/CopyBtn").GetComponent<Button>();
            //获取服务器二级文字
            m_pcWenXinHaoText = transform.Find("BG/WeiXinHaoText/Text").GetComponent<Text>().text = GamePlaza.Logic.GamePlaza_MainLogic.Instance.pcJsonData["data"]["tgykf"].ToString();
            //复制按钮点击
            m_pcCopyBtn.onClick.RemoveAllListeners();
            m_pcCopyBtn.onClick.AddListener(OnClick_CopyBtn);
            Button tButton = transform.Find("BG/EixtBtn").GetComponent<Button>();
            tButton.onClick.RemoveAllListeners();
            tButton.onClick.AddListener(OnClick_BackBtn);

            Button pButton = transform.Find("BG/PutInBtn").GetComponent<Button>();
            pButton.onClick.RemoveAllListeners();
            pButton.onClick.AddListener(OnClick_TGYPutInBtn);
        }
        void OnEnable()
        {
            CGameFramework_Function.ToScaleView(transform);//适配
            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
       void OnDisable()
        {
            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }
        private void OnClick_CopyBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Copies the string saved in Awake, not the label's current text.
            GameFramework_ECCMgr.DoCopyTextToClipboard(m_pcWenXinHaoText);
            Common_TipsMgr.Instance.ShowFloatTips("复制成功，快去添加好友吧！");
        }
        private void OnClick_TGYPutInBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            string Input = transform.Find("BG/InputField").GetComponent<InputField>().text;
            // Only an empty field is rejected; whitespace-only input still has a nonzero Length
            // and is posted.
            if (Input.Length > 0)
            {
                Common_MainLogic.PostToHttp_TGYInfo(Input);
            }
            else
            {
                Common_TipsMgr.Instance.ShowFloatTips("请输入你的联系信息");
            }
            
        }
    }
}
