/*
 * Push-to-talk recording button. Update turns mouse presses into m_bIsDown: a press counts only
 * when the OBVOLIXPointerHandler on the same object reports IfPressed, and any release clears it.
 * CheckVoiceBtn then compares m_bIsDown with m_bIfPressed each frame. A new hold starts recording
 * and broadcasts the begin event. A release stops recording, broadcasts the end event and sends
 * the clip to the list set through pcGameUserList. While voice chat is off in player prefs and
 * nothing is recording, a hold instead asks whether to turn it on.
 */
using UnityEngine;
using System.Collections.Generic;
using Framework;
using System;
using Common.Logic;
using GamePlaza.Logic;

namespace Common.Present
{
    public class Common_SpeekBtn : MonoBehaviour
    {
        private MicroPhoneInput m_pcMicroPhoneInput;

        /// <summary>
        /// Adds the MicroPhoneInput component to this object on first access and reuses it
        /// afterwards, so no recorder exists until a recording starts.
        /// </summary>
        MicroPhoneInput ThisMicroPhoneInput
        {
            get
            {
                if (null == m_pcMicroPhoneInput)
                {
                    m_pcMicroPhoneInput = gameObject.AddComponent<MicroPhoneInput>();
                }
                return m_pcMicroPhoneInput;
            }
        }
        private OBVOLIXPointerHandler m_pcHandler;

        /// <summary>
        /// m_bIfPressed is true while a recording is running; m_bIsDown is true while a press that
        /// began on this button is held.
        /// </summary>
        private bool m_bIfPressed;
        private bool m_bIsDown;

        // 避免出现多个询问窗口
        private bool m_bIfShowTips;

        private float[] m_pafVoiceData;  //录制的数据
        /// <summary>
        /// Receives the recorded clip; it must be assigned before the first release that yields
        /// data.
        /// </summary>
        private List<uint> m_pcGameUserList;

        void Awake()
        {
            m_bIfPressed = false;
            m_bIsDown = false;
        }
       
        // Use this for initialization
        void Start()
        {
            // If the object has no handler, CheckVoiceBtn returns at once every frame.
            m_pcHandler =  gameObject.GetComponent<OBVOLIXPointerHandler>();
            m_bIfShowTips = false;
        }

        public List<uint> pcGameUserList
        {
            get { return m_pcGameUserList;}
            set { m_pcGameUserList = value; }
        }
        /// <summary>
        /// Marks the button as held only when the mouse press arrives while the pointer handler
        /// reports IfPressed; a second down while already held changes nothing.
        /// </summary>
        void CheckClickSelf()
        {
            if(m_bIsDown)
            {
                return;
            }
            if (!m_pcHandler.IfPressed) return;

            var pos = Input.mousePosition;
            var size = transform.GetComponent<RectTransform>().sizeDelta;
            var worldPos = transform.position;
            m_bIsDown = true;
        }

        // Update is called once per frame
        void Update()
        {
            // A release anywhere on screen clears the hold, which is what lets CheckVoiceBtn stop
            // a recording in the same frame.
            if(Input.GetMouseButtonDown(0))
            {
                CheckClickSelf();
            }
            else if(Input.GetMouseButtonUp(0))
            {
                m_bIsDown = false;
            }
            
            CheckVoiceBtn();
        }

        void CheckVoiceBtn()
        {
            if (null == m_pcHandler)
            {
                return;
            }

            // 是否开启语音聊天功能
            bool bIfYuYinToggle = Framework_CUtils.ReadPlayerPrefs(Common_EGameTableMsg.GTM_YuYinToggle, true);

            // Voice is off and nothing is recording: a hold shows the question box, and
            // m_bIfShowTips stops a new box opening on every later frame until the answer comes
            // back.
            if (!bIfYuYinToggle && !m_bIfPressed)
            {
                if (!m_bIfShowTips && m_bIsDown)
                {
                    m_bIfShowTips = true;
                    Common_TipsMgr.Instance.ShowMsgBox("提示", "您没有开启语音功能，是否要开启？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                    {
                        //是否开启语音聊天功能
                        if(bIfConfirm)
                        {
                            // On confirm the setting is saved and a toggle-change event carrying
                            // the same key is broadcast, so listeners can update their own state.
                            Framework_CUtils.SavePlayerPrefs(Common_EGameTableMsg.GTM_YuYinToggle, true);
                            CGameEventData<Dictionary<string, bool>> cGameEventData_ = new CGameEventData<Dictionary<string, bool>>();
                            cGameEventData_.value = new Dictionary<string, bool>();
                            cGameEventData_.value.Add(Common_EGameTableMsg.GTM_YuYinToggle, true);
                            Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, cGameEventData_);
                        }
                       
                        // Cleared on both confirm and cancel so a later hold can ask again.
                        m_bIfShowTips = false;

                    }, "确 定");
                }
            }
            else
            {
                if (!m_bIfPressed)
                {
                    // 按下
                    if (m_bIsDown)
                    {
                        // Set before recording starts so the next frames skip this branch instead
                        // of restarting the recorder while the button stays held.
                        m_bIfPressed = true;

                        //发出通知，改变ui。提示按下去了，底部四个广告改变
                        Common_TipsMgr.Instance.CloseMsgBoxByType(MsgBoxType.NetWorkMsg);
                        Common_GameEvent.BroadCast((int)ECommonEvent.eCommonEvent_BeginRecordSpeek);

                        // 开始录音
                        ThisMicroPhoneInput.StartRecord();

                    }
                }
                else
                {
                    if (!m_bIsDown)
                    {
                        m_bIfPressed = false;

                        ThisMicroPhoneInput.StopRecord();

                        //发出通知，改变ui。提示抬起去了，底部四个广告改变
                        Common_GameEvent.BroadCast((int)ECommonEvent.eCommonEvent_EndRecordSpeek);
                        int n32Len = 0;
                        // An empty clip, with length zero or below, ends the release here without
                        // sending anything.
                        float[] pcData = ThisMicroPhoneInput.GetClipData(out n32Len);

                        if (0 >= n32Len) return;
                        // With zero or one entries in the user list nothing is sent; two or more
                        // entries pass the clip and its length on.
                        if (m_pcGameUserList.Count <= 1) return;

                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSpeekCommon(m_pcGameUserList, pcData, n32Len);
                    }
                }
            }
        }
    }


}
