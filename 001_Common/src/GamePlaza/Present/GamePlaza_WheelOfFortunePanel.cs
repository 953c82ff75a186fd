/*
 * Runs a prize wheel. A click on the centre arrow asks the game logic to roll, the roll reply
 * event supplies the winning segment index and award type, and Update spins the arrow for a
 * computed time before a DOTween rotation settles it on that segment. Three flags gate the cycle
 * (request pending, free spin running, settle tween running), so a new roll can only be requested
 * once all three are clear. When the tween ends with a real award, the panel claims it, marks the
 * wheel as not to be shown and broadcasts the close-button event. Event listeners exist only while
 * the panel is enabled.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_WheelOfFortunePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Stops the event handlers from being registered or removed twice across repeated
        /// OnEnable/OnDisable calls.
        /// </summary>
        bool m_bIfListenerAdd = false;

        /// <summary>
        /// Set by the roll reply; while it is true, Update advances the free spin. It is cleared on
        /// the frame the settle tween starts.
        /// </summary>
        bool m_pbIsRotate;
        /// <summary>
        /// Stays true from the roll reply until the settle tween's OnComplete, so clicks during the
        /// final 0.5 s tween cannot start another roll.
        /// </summary>
        bool m_pbIsRotating;
        /// <summary>
        /// True from sending a roll request until its reply arrives, so repeated clicks send only
        /// one request.
        /// </summary>
        bool m_pbIsReqMsg;

        float tarRotation = 0;
        int m_piRound = 3;
        /// <summary>
        /// Rotation factor. Update multiplies it by deltaTime and 80, giving -720 degrees per
        /// second about z. The reply handler uses its absolute value times 60 to derive the spin
        /// duration.
        /// </summary>
        float m_pfRotationFrame = -9f;
        float m_pfCurTime;
        float m_pfTime;
        int m_n32RandIndex = 0; //0-11
        double m_dGotGold = 0;

        public WheelOfFortuneInfo m_pcWheelOfFortuneInfo;

        Button m_pcGoBtn;
        GameObject m_pcMainPanel;
        Button m_exitBtn;

        Transform m_pcGuang1, m_pcGuang2;

        ETypesOfPrizese m_EWheelOfFortuneAwardType =	ETypesOfPrizese.eTypesOfPrizese_None;

        private void Awake()
        {
            m_pbIsRotate = m_pbIsRotating = m_pbIsReqMsg = false;

            m_pcGoBtn = transform.Find("TransparentBg/Wheel/ArowPanel").GetComponent<Button>();
            m_pcGoBtn.onClick.AddListener(() => { OnClick_GoBtn(); });

            m_pcMainPanel = transform.Find("TransparentBg").gameObject;

            m_exitBtn = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();
            m_exitBtn.onClick.AddListener(OnClick_BackBtn);

            m_pcGuang1 = m_pcGoBtn.transform.Find("Arow/Guang1");
            m_pcGuang2 = m_pcGoBtn.transform.Find("Arow/Guang2");
        }

        private void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            if (m_pbIsRotate)
            {
                m_pfCurTime += Time.deltaTime;

                // Free-spin phase: the arrow turns every frame until the accumulated time reaches
                // the duration set by the roll reply.
                if (m_pfTime > m_pfCurTime)
                {
                    m_pcGoBtn.transform.Rotate(0, 0, m_pfRotationFrame * Time.deltaTime * 80);
                }
                else
                {
                    // Once the duration is reached, the arrow tweens to the winning segment at 30
                    // degrees per index in the negative direction; for example, index 4 ends at
                    // -120.
                    m_pcGoBtn.transform.DOLocalRotate(new Vector3(0, 0, -m_n32RandIndex * 30f), 0.5f).OnComplete(() =>
                    {
                        // Assigns the exact final angle again after the tween finishes.
                        m_pcGoBtn.transform.localEulerAngles = new Vector3(0, 0, -m_n32RandIndex * 30f);
                        m_pbIsRotating = false;
                        // Only a real award is claimed, and the claim, the visibility flag and the
                        // broadcast all happen after the arrow has stopped.
                        if (m_EWheelOfFortuneAwardType != ETypesOfPrizese.eTypesOfPrizese_None)
                        {
                            GamePlaza_MainLogic.Instance.OnUIAsk_GotWheelOfFortuneAward();
                            GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Wheel] = false;
                            Common_GameEvent.BroadCast((int)EGamePlazaEvent.eGamePlazaEvent_CloseWheelBtn);
                        }
                    });

                    // Cleared right after starting the tween, so this branch and the tween run
                    // once per roll.
                    m_pbIsRotate = false;

                    m_pfCurTime = 0f;
                }
            }
        }

        private void OnClick_GoBtn()
        {
            // A roll is requested only when no request is pending and the wheel is fully at rest.
            if (!m_pbIsRotate && !m_pbIsRotating && !m_pbIsReqMsg)
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_RollWheelOfFortune();
                m_pbIsReqMsg = true;
            }
            // The info request goes out on every click, including clicks that the check above
            // ignores.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_WheelOfFortuneInfo(); 
        }

        void OnEnable()
        {
            CheckAddGameEventListener();
        }

        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.AddListener<WheelOfFortuneInfoRetInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskRollWheelOfFortuneRet, OnWheelOfFortuneEvent_GameClientAskRollWheelOfFortuneRet);

            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = true;
        }

        void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.RemoveListener<WheelOfFortuneInfoRetInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskRollWheelOfFortuneRet, OnWheelOfFortuneEvent_GameClientAskRollWheelOfFortuneRet);

            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = false;
        }

        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }


        /// <summary>
        /// Handles the reply to a roll request by arming the spin and fixing where it stops and how
        /// long it runs.
        /// </summary>
        void OnWheelOfFortuneEvent_GameClientAskRollWheelOfFortuneRet(WheelOfFortuneInfoRetInfo info)
        {
            m_pbIsReqMsg = false;

            m_pbIsRotate = true;
            m_pbIsRotating = true;

            m_pfCurTime = 0f;
            m_n32RandIndex = info.n32RandIndex;
            m_dGotGold = info.Num;

            m_EWheelOfFortuneAwardType = info.m_eWheelOfFortuneAwardType;

            // Spin duration in seconds is (rounds*360 + index*30 - 90) / (9*60); for index 4 that
            // is (1080 + 120 - 90) / 540 ≈ 2.06 s. The numerator is integer math, and the division
            // is done in float.
            m_pfTime = (m_piRound * 360 + m_n32RandIndex * 30 - 90) / (Mathf.Abs(m_pfRotationFrame) * 60);
            // Resets the arrow to 0 degrees, so every spin starts from the same angle.
            m_pcGoBtn.transform.localEulerAngles = Vector3.zero;
        }
    }
}
