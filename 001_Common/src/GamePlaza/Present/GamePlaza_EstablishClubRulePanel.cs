/*
 * Lets the user pick one of eight game modes from a left-hand list, shows that mode's settings
 * subpanel, and on confirm sends the chosen mahjong rule to the plaza logic. Awake caches child
 * transforms by fixed hierarchy paths and wires the toggles and buttons. OnEnable registers the
 * game events once and makes sure the four mahjong subpanels each carry a TotalMJ_BasePanel tagged
 * with its play-way ID. OnDisable unregisters the events. Whether confirm creates a club or opens
 * a floor depends on whether GamePlazaClub was assigned. A successful floor opening, a club-entry
 * notification or a non-app escape all close the panel through OnClick_BackBtn.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;
using Common.Present;
using Framework;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace GamePlaza.Present
{
    public class GamePlaza_EstablishClubRulePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Chooses what confirm does: left null, the rule is sent as a create-club request; set to
        /// a club, the same rule is sent as an open-floor request. The caller has to set it before
        /// the user confirms.
        /// </summary>
        public Common_Club GamePlazaClub
        {
            get { return m_pcGamePlazaClub; }
            set { m_pcGamePlazaClub = value; }
        }

        void Awake()
        {
            CGameFramework_Function.ToScaleView(this.transform);
            // These paths must match the prefab hierarchy. Transform.Find returns null for a
            // missing child, so a renamed node makes the chained Find or GetComponent calls below
            // throw.
            m_pcJLMJPlaySetPanel = this.transform.Find("Bg/Setpanel/JLMJPlaySetPanel");
            m_pcJLHHPlaySetPanel = this.transform.Find("Bg/Setpanel/JLHHPlaySetPanel");
            m_pcXLCHPlaySetPanel = this.transform.Find("Bg/Setpanel/XLCHPlaySetPanel");
            m_pcXZDDPlaySetPanel = this.transform.Find("Bg/Setpanel/XZDDPlaySetPanel");
            m_pcDDZPlaySetPanel = this.transform.Find("Bg/Setpanel/DDZPlaySetPanel");
            m_pcHongshiPlaySetPanel = this.transform.Find("Bg/Setpanel/HongshiPlaySetPanel");
            m_pcHeijianPlaySetPanel = this.transform.Find("Bg/Setpanel/HeijianPlaySetPanel");
            m_pcNiangniangPlaySetPanel = this.transform.Find("Bg/Setpanel/NiangniangPlaySetPanel");
            mDianFenTra = m_pcJLHHPlaySetPanel.Find("Mask/Concent/ToggleGroup7");
            mHuanFenTra = m_pcJLHHPlaySetPanel.Find("Mask/Concent/ToggleGroup8");
            mJLHHPlaySetPanelToggleGroup = m_pcJLHHPlaySetPanel.Find("Mask/Concent/ToggleGroup");



            m_pcJLMJToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_1").GetComponent<Toggle>();
            // Each listener ignores the value Unity passes in and re-reads the toggle's own isOn
            // and GameObject name. OnClick_LeftToggle switches on the names "Toggle_1" to
            // "Toggle_8", so renaming a toggle in the prefab silently stops its panel from
            // showing.
            m_pcJLMJToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcJLMJToggle.isOn, m_pcJLMJToggle.name); });

            m_pcJLHHToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_2").GetComponent<Toggle>();
            m_pcJLHHToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcJLHHToggle.isOn, m_pcJLHHToggle.name); });

            m_pcXLCHToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_3").GetComponent<Toggle>();
            m_pcXLCHToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcXLCHToggle.isOn, m_pcXLCHToggle.name); });

            m_pcXZDDToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_4").GetComponent<Toggle>();
            m_pcXZDDToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcXZDDToggle.isOn, m_pcXZDDToggle.name); });

            m_pcDDZToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_5").GetComponent<Toggle>();
            m_pcDDZToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcDDZToggle.isOn, m_pcDDZToggle.name); });

            m_pcHSToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_6").GetComponent<Toggle>();
            m_pcHSToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcHSToggle.isOn, m_pcHSToggle.name); });

            m_pcHeiJianToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_7").GetComponent<Toggle>();
            m_pcHeiJianToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcHeiJianToggle.isOn, m_pcHeiJianToggle.name); });

            m_pcNiangNiangToggle = this.transform.Find("Bg/LeftPanel/Viewport/Content/Toggle_8").GetComponent<Toggle>();
            m_pcNiangNiangToggle.onValueChanged.AddListener((bool IsOn) => { OnClick_LeftToggle(m_pcNiangNiangToggle.isOn, m_pcNiangNiangToggle.name); });

            m_pcQueDingBtn = this.transform.Find("Bg/Setpanel/QueDingBtn").GetComponent<Button>();
            // Confirm builds a rule from whichever mahjong toggle is on; see OnClick_QueDingBtn.
            m_pcQueDingBtn.onClick.AddListener(() => { OnClick_QueDingBtn(); });

            m_pcQuXiaoBtn = this.transform.Find("Bg/Setpanel/QuXiaoBtn").GetComponent<Button>();
            // Cancel shares its handler with the three game events that also close this panel.
            m_pcQuXiaoBtn.onClick.AddListener(OnClick_BackBtn);
        }

        void Start()
        {


        }

        void OnEnable()
        {
            Common_UIMgr.PaenlVibration(this.transform);
            // The m_bIfListenerAdded guard stops each disable/enable cycle from registering the
            // handlers a second time.
            CheckAddGameEventListener();

            // If the prefab already carries a TotalMJ_BasePanel, it is reused and its
            // PlayWayID_TotalMJ is left untouched. Only a component added here at runtime gets its
            // play-way ID assigned. The other three mahjong panels follow the same pattern with
            // their own IDs.
            JLMJ_BasePanel = m_pcJLMJPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>();

            if (JLMJ_BasePanel == null)
            {
                JLMJ_BasePanel = m_pcJLMJPlaySetPanel.transform.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>();
                JLMJ_BasePanel.PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ;
            }


            JLHH_BasePanel = m_pcJLHHPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>();

            if (JLHH_BasePanel == null)
            {
                JLHH_BasePanel = m_pcJLHHPlaySetPanel.transform.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>();
                JLHH_BasePanel.PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ;
            }


            XLCH_BasePanel = m_pcXLCHPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>();

            if (XLCH_BasePanel == null)
            {
                XLCH_BasePanel = m_pcXLCHPlaySetPanel.transform.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>();
                XLCH_BasePanel.PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH;
            }

            XZDD_BasePanel = m_pcXZDDPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>();

            if (XZDD_BasePanel == null)
            {
                XZDD_BasePanel = m_pcXZDDPlaySetPanel.transform.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>();
                XZDD_BasePanel.PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD;
            }
        }

        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// Registers three handlers on two event systems. The plaza events are keyed by the integer
        /// value of the EGamePlazaEvent members.
        /// </summary>
        void CheckAddGameEventListener()
        {
            if (!m_bIfListenerAdded)
            {
                CGameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_SuccessInOpeningFloors, new Action( OnGamePlazaEvent_SuccessInOpeningFloors));
                Common_GameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, new Action<CGameEventDataBase>(OnGameEvent_NotifyClubInfoChange));
                CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, new Action<bool>(OnGamePlazaEvent_OnCilckEscape));
                m_bIfListenerAdded = true;
            }
        }

        void CheckRemoveGameEventListener()
        {
            if (m_bIfListenerAdded)
            {
                // Removal passes new delegates that wrap the same instance methods and event keys
                // used in CheckAddGameEventListener, so each call pairs with its registration.
                CGameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_SuccessInOpeningFloors, new Action(OnGamePlazaEvent_SuccessInOpeningFloors));
                Common_GameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, new Action<CGameEventDataBase>(OnGameEvent_NotifyClubInfoChange));
                CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, new Action<bool>(OnGamePlazaEvent_OnCilckEscape));
                m_bIfListenerAdded = false;
            }
        }

        /// <summary>
        /// A true argument leaves the panel open. Only false closes it.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// 开通亲友圈玩法成功
        /// </summary>
        void OnGamePlazaEvent_SuccessInOpeningFloors()
        {
            OnClick_BackBtn();
        }

        /// <summary>
        /// The event payload is ignored; any club-entry notification closes the panel.
        /// </summary>
        void OnGameEvent_NotifyClubInfoChange(CGameEventDataBase cData)
        {
            OnClick_BackBtn();
        }

        void Update()
        {

        }

        /// <summary>
        /// An off transition returns at once, so only the toggle that turns on drives the switch.
        /// For example, moving from Toggle_1 to Toggle_3 yields (false, "Toggle_1"), which is
        /// ignored, and (true, "Toggle_3"), which shows the XLCH panel.
        /// </summary>
        void OnClick_LeftToggle(bool IsOn, string ToggeName)
        {
            if (!IsOn)
            {
                return;
            }
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // Every subpanel is hidden first, so at most one is visible after the switch. An
            // unknown name hits default and leaves all eight hidden.
            m_pcJLMJPlaySetPanel.gameObject.SetActive(false);
            m_pcJLHHPlaySetPanel.gameObject.SetActive(false);
            m_pcXLCHPlaySetPanel.gameObject.SetActive(false);
            m_pcXZDDPlaySetPanel.gameObject.SetActive(false);
            m_pcDDZPlaySetPanel.gameObject.SetActive(false);
            m_pcHongshiPlaySetPanel.gameObject.SetActive(false);
            m_pcHeijianPlaySetPanel.gameObject.SetActive(false);
            m_pcNiangniangPlaySetPanel.gameObject.SetActive(false);

            switch (ToggeName)
            {
                case "Toggle_1":
                    m_pcJLMJPlaySetPanel.gameObject.SetActive(true);
                    // ReloadPanel runs on the component cached in OnEnable. It only works after
                    // OnEnable has run, which is the normal order once the panel is shown.
                    JLMJ_BasePanel.ReloadPanel();
                    break;
                case "Toggle_2":
                    m_pcJLHHPlaySetPanel.gameObject.SetActive(true);
                    JLHH_BasePanel.ReloadPanel();
                    break;
                case "Toggle_3":
                    m_pcXLCHPlaySetPanel.gameObject.SetActive(true);
                    XLCH_BasePanel.ReloadPanel();
                    break;
                case "Toggle_4":
                    m_pcXZDDPlaySetPanel.gameObject.SetActive(true);
                    XZDD_BasePanel.ReloadPanel();
                    break;
                case "Toggle_5":
                    // The four non-mahjong panels are only shown, with no reload step.
                    m_pcDDZPlaySetPanel.gameObject.SetActive(true);
                    break;
                case "Toggle_6":
                    m_pcHongshiPlaySetPanel.gameObject.SetActive(true);
                    break;
                case "Toggle_7":
                    m_pcHeijianPlaySetPanel.gameObject.SetActive(true);
                    break;
                case "Toggle_8":
                    m_pcNiangniangPlaySetPanel.gameObject.SetActive(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The four checks run in sequence without else, so if several toggles were on at once, the
        /// last match (XZDD) would win. Each branch stamps its own play-way ID onto the fetched
        /// rule.
        /// </summary>
        void OnClick_QueDingBtn()
        {
            CGameKindRule CreateRule = null;

            if (m_pcJLMJToggle.isOn)
            {
                // This looks the component up again rather than using the cached JLMJ_BasePanel.
                // The GameRule it returns is then changed in place by setting n32GamePlayWayID.
                CreateRule = m_pcJLMJPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
                CreateRule.n32GamePlayWayID = (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ;
            }

            if (m_pcJLHHToggle.isOn)
            {
                CreateRule = m_pcJLHHPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
                CreateRule.n32GamePlayWayID = (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ;
            }

            if (m_pcXLCHToggle.isOn)
            {
                CreateRule = m_pcXLCHPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
                CreateRule.n32GamePlayWayID = (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH;
            }

            if (m_pcXZDDToggle.isOn)
            {
                CreateRule = m_pcXZDDPlaySetPanel.transform.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
                CreateRule.n32GamePlayWayID = (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD;
            }

            // The same CreateRule goes to one of two plaza requests; the club assignment alone
            // decides which.
            if (GamePlazaClub == null)
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskCreateClub(CreateRule);
            }
            else
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskOpenFloor(CreateRule);
            }
        }

        /// <summary>
        /// Hierarchy nodes found once in Awake. Each of the eight settings panels is shown or
        /// hidden as a whole by OnClick_LeftToggle.
        /// </summary>
        Transform m_pcJLMJPlaySetPanel = null;
        Transform m_pcJLHHPlaySetPanel = null;
        Transform m_pcXLCHPlaySetPanel = null;
        Transform m_pcXZDDPlaySetPanel = null;
        Transform m_pcDDZPlaySetPanel = null;
        Transform m_pcHongshiPlaySetPanel = null;
        Transform m_pcHeijianPlaySetPanel = null;
        Transform m_pcNiangniangPlaySetPanel = null;
        /// <summary>
        /// Sub-nodes of the JLHH settings panel, cached in Awake.
        /// </summary>
        Transform mDianFenTra = null;
        Transform mHuanFenTra = null;
        Transform mJLHHPlaySetPanelToggleGroup = null;

        Button m_pcQueDingBtn = null;
        Button m_pcQuXiaoBtn = null;


        /// <summary>
        /// Left-list toggles. The confirm handler reads the isOn state of the first four; each
        /// toggle's GameObject name selects a panel in OnClick_LeftToggle.
        /// </summary>
        Toggle m_pcJLMJToggle = null;
        Toggle m_pcJLHHToggle = null;
        Toggle m_pcXLCHToggle = null;
        Toggle m_pcXZDDToggle = null;
        Toggle m_pcHSToggle = null;
        Toggle m_pcDDZToggle = null;
        Toggle m_pcHeiJianToggle = null;
        Toggle m_pcNiangNiangToggle = null;


        /// <summary>
        /// True between CheckAddGameEventListener and CheckRemoveGameEventListener, so adds and
        /// removes stay paired.
        /// </summary>
        bool m_bIfListenerAdded = false;

        /// <summary>
        /// Backing field for GamePlazaClub; null means create-club mode.
        /// </summary>
        Common_Club m_pcGamePlazaClub = null;

        /// <summary>
        /// Filled in OnEnable, either by lookup or by adding the component, and used by
        /// OnClick_LeftToggle to reload the visible mahjong panel. These stay null until the first
        /// OnEnable.
        /// </summary>
        TotalMJ_BasePanel JLMJ_BasePanel;
        TotalMJ_BasePanel JLHH_BasePanel;
        TotalMJ_BasePanel XLCH_BasePanel;
        TotalMJ_BasePanel XZDD_BasePanel;
    }
}
