/*
 * Push-to-talk button that records the microphone while the mouse button is held on it and sends
 * the clip when it is released. Update turns mouse down and up into m_bIsDown, counting a press
 * only when the attached OBVOLIXPointerHandler reports this button pressed. CheckVoiceBtn runs
 * every frame as a two-state machine driven by m_bIsDown and m_bIfPressed. While the YuYinToggle
 * preference is off, a press opens a prompt to enable it instead of recording.
 */
using Common.Logic;
using Common.Present;
using Framework;
using System.Collections.Generic;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.Events;

namespace TotalMJ.Present
{
    public class TotalMJ_SpeekBtn : MonoBehaviour
    {
        private MicroPhoneInput m_pcMicroPhoneInput;				    // 麦克风输入
        private OBVOLIXPointerHandler m_pcHandler;							// 鼠标事件接口
        /// <summary>
        /// True from StartRecord until StopRecord, while a recording is in progress.
        /// </summary>
        private bool m_bIfPressed;
        private bool m_bIsDown;                 //是否按下当前按钮
        /// <summary>
        /// Stops a second prompt from opening while one is on screen; the prompt callback clears
        /// it.
        /// </summary>
        private bool m_bIfShowTips;
        private float[] m_pafVoiceData;
        private void Awake()
        {
            m_bIfPressed = false;
            m_bIsDown = false;
        }

        void Start ()
        {
            m_pcHandler = this.gameObject.GetComponent<OBVOLIXPointerHandler>();
            m_bIfShowTips = false;
        }

        // 检查点击自己
        private void CheckClickSelf()
        {
            // A press already being tracked is not restarted, and a mouse-down while the handler
            // is not pressed is ignored.
            if (m_bIsDown)
            {
                return;
            }
            if (!m_pcHandler.IfPressed)
            {
                return;
            }
            m_bIsDown = true;
        }
        private MicroPhoneInput ThisMicroPhoneInput
        {
            get 
            {
                if (null == m_pcMicroPhoneInput)
                {
                    // The microphone component is added to this object only on first use.
                    m_pcMicroPhoneInput = this.gameObject.AddComponent<MicroPhoneInput>();
                }
                return m_pcMicroPhoneInput;
            }
        }

        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                CheckClickSelf();
            }
            else if (Input.GetMouseButtonUp(0))
            {
                m_bIsDown = false;
            }
            CheckVoiceBtn();
        }

        private void CheckVoiceBtn()
        {
            // Nothing happens before Start has fetched the handler, or if the object has none.
            if (null == m_pcHandler)
            {
                return;
            }

            // The preference counts as on when unset. The prompt path is taken only while no
            // recording runs, so turning voice off mid-recording still lets that recording finish
            // through the else branch.
            if (!Framework_CUtils.ReadPlayerPrefs("YuYinToggle", true) && !m_bIfPressed)
            {
                if (!m_bIfShowTips && m_bIsDown)
                {
                    m_bIfShowTips = true;
                    Common_TipsMgr.Instance.ShowMsgBox("提示", "您没有开启语音功能，是否要开启？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bIfConfirm) =>
                    {
                        if (bIfConfirm)
                        {
                            Framework_CUtils.SavePlayerPrefs("YuYinToggle", true);
                            CGameEventData<Dictionary<string, bool>> pcGameEventData = new CGameEventData<Dictionary<string, bool>>();
                            pcGameEventData.value = new Dictionary<string, bool>();
                            pcGameEventData.value.Add("YuYinToggle", true);
                            Common_GameEvent.BroadCast((int)EGameEvent.eGameEvent_YuYinMode, pcGameEventData);
                        }
                        m_bIfShowTips = false;
                    });
                }
            }
            else
            {
                if (!m_bIfPressed)
                {
                    if (m_bIsDown)
                    {
                        m_bIfPressed = true;
                        CGameEvent.Broadcast(((int)EGameEvent.eGameEvent_UIClickYuYin_SwitchOn));
                        ThisMicroPhoneInput.StartRecord();
                    }
                }
                else
                {
                    if (!m_bIsDown)
                    {
                        m_bIfPressed = false;
                        ThisMicroPhoneInput.StopRecord();
                        CGameEvent.Broadcast(((int)EGameEvent.eGameEvent_UIClickYuYin_SwitchOff));
                        // On release, recording stops and SwitchOff is broadcast first. A clip
                        // with zero used length, or a missing room, then ends the method without
                        // uploading.
                        int n32realRecordUseLength = 0;
                        float[] paClipData = ThisMicroPhoneInput.GetClipData(out n32realRecordUseLength);
                        if (0 >= n32realRecordUseLength)
                        {
                            return;
                        }
                        if (null == TotalMJ_MainLogic.Instance || TotalMJ_MainLogic.Instance.CurGameRoom == null)
                        {
                            return;
                        }

                        CGameEvent.Broadcast(((int)EGameEvent.eGameEvent_UIClickYuYin_Upload), paClipData, true);


                        // The clip goes out only after the upload event, together with the used
                        // length read above.
                        TotalMJ_MainLogic.Instance.OnUIAsk_AskSpeek(paClipData, n32realRecordUseLength);

                    }
                }
            }
        }
    }
}
