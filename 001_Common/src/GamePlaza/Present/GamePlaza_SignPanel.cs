/*
 * Daily sign-in panel with seven day slots and a sign button that sends a sign request through
 * Common_MainLogic.GamePlazaInstance. When the sign result event arrives, the panel requests a
 * fresh sign record and closes. InitSignPanel marks days as signed from signRecord, which must be
 * assigned before it is called. The result and escape listeners are added once per enable through
 * a flag.
 */
using Common.Logic;
using Common.Present;
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;

namespace GamePlaza.Present
{
    public class GamePlaza_SignPanel : Common_UIWindowBase
    {
        private bool m_bIfListenerAdd;

        private Button m_pcSignBtn;

        /// <summary>
        /// Day slots, found as children named 1 to 7 under TransparentBg.
        /// </summary>
        private Transform[] signTrans;

        /// <summary>
        /// Assigned from outside this class; bArrIsSign supplies one signed flag per day index.
        /// </summary>
        public SignRecord signRecord;

        private void Awake()
        {
            m_pcSignBtn = transform.Find("TransparentBg/SignBtn").GetComponent<Button>();
            m_pcSignBtn.onClick.AddListener(() =>
            {
                OnClick_SignBtn();
            });
            transform.Find("TransparentBg/ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            signTrans = new Transform[7];
            for (int i = 0; i < 7; i++)
            {
                signTrans[i] = this.transform.Find("TransparentBg/" + (i + 1).ToString());
            }
        }

        public void OnClick_SignBtn()
        {
            Common_MainLogic.GamePlazaInstance.OnUIAsk_Sign();
        }

        private void OnEnable()
        {
            CheckAddGameEventListener();
        }

        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }
            // The sign result uses Common_GameEvent with untyped event data, while escape uses the
            // typed CGameEvent channel.
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskSignRet, OnSignEvent_GameClientAskSignRet);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = true;
        }
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskSignRet, OnSignEvent_GameClientAskSignRet);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = false;
        }
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }
        /// <summary>
        /// Refreshes the sign record and then closes, once the sign request returns.
        /// </summary>
        private void OnSignEvent_GameClientAskSignRet(CGameEventDataBase cData)
        {
            Common_MainLogic.GamePlazaInstance.OnUIAsk_SignRecord();
            OnClick_BackBtn();
        }

        /// <summary>
        /// The loop runs six times, setting Succ on slots 1 to 6 from bArrIsSign indices 0 to 5.
        /// The seventh slot is not touched here.
        /// </summary>
        public void InitSignPanel()
        {
            for (int i = 0; i < 6; i++)
            {
                signTrans[i].Find("Succ").gameObject.SetActive(signRecord.bArrIsSign[i]);
            }
        }
    }
}
