/*
 * Shows the game rules window, which has two rows of toggles: a first row of game toggles, each
 * paired with a view of the same name under TransparentBg, and a second row of four content tabs
 * that pick which numbered child of that view is visible. initRulePanelUI should run after
 * GameKindID and GamePlayWayID are set, because it wires both rows and then selects the game
 * toggle named "<kind>_<playway>". Both rows feed OnToggleValueChanged, which shares ContentTypeID
 * and GameToggleName with the listeners, sends some game and tab pairs to another tab, shows or
 * hides tab images per game, and then shows the chosen view and its content child. While the panel
 * is enabled, the escape event closes it through the back-button handler.
 */
using UnityEngine;
using Framework;
using Common.Logic;
using Common.Present;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_RulePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Entry i holds the view whose name matches game toggle i; both arrays are sized to num.
        /// </summary>
        UnityEngine.GameObject[] m_pcView;
        UnityEngine.UI.Toggle[] m_pcGameToggle;
        UnityEngine.UI.Toggle[] m_pcContentTypeToggle;
        UnityEngine.UI.Button m_pcExitBtn;
        /// <summary>
        /// ContentTypeID is the selected second-row tab (0 to 3), GameToggleName is the selected
        /// game as "&lt;kind&gt;_&lt;playway&gt;", and num is the count of first-row toggles; the
        /// listeners and OnToggleValueChanged all read and write these.
        /// </summary>
        int ContentTypeID = 0; string GameToggleName; int num;
        private EGameKindID m_pcGameKindID;
        public EGameKindID GameKindID
        {
            get { return m_pcGameKindID; }
            set
            {
                m_pcGameKindID = value;
            }
        }
        int m_pcGamePlayWayID;
        public int GamePlayWayID


        {
            get { return m_pcGamePlayWayID; }
            set
            {
                m_pcGamePlayWayID = value;
            }
        }
        void Awake()
        {
            m_pcExitBtn = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();
            m_pcExitBtn.onClick.RemoveAllListeners();
            m_pcExitBtn.onClick.AddListener(OnClick_BackBtn);
        }
        void OnEnable()
        {
            // The panel is subscribed only while enabled, so a hidden panel ignores escape;
            // OnDisable removes the same delegate.
            CGameEvent.AddListener<bool>((int)EGameEvent.GameEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        void OnDisable()
        {
            CGameEvent.RemoveListener<bool>((int)EGameEvent.GameEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // An escape that means leaving the app does nothing here; any other escape acts like
            // the exit button.
            if (IfEscapeAPP)
            {
            }
            else
            {
                OnClick_BackBtn();
            }
        }
        public void initRulePanelUI()
        {
            ContentTypeID = 0;
            // For example, GameKindID 20008 with GamePlayWayID 1 gives "20008_1", which must equal
            // a toggle's GameObject name for the loop at the end to select anything.
            GameToggleName = ((int)GameKindID).ToString() + "_" + GamePlayWayID.ToString();
            num = transform.Find("TransparentBg/Toggle").childCount;
            m_pcGameToggle = new UnityEngine.UI.Toggle[num];
            m_pcView = new UnityEngine.GameObject[num];
            m_pcContentTypeToggle = new UnityEngine.UI.Toggle[4];
            for (int i = 0; i < 4; i++)//规则界面上的第二行toggle
            {
                m_pcContentTypeToggle[i] = transform.Find("TransparentBg/Toggle2").GetChild(i).GetComponent<UnityEngine.UI.Toggle>();
                // Clearing the listeners first keeps repeated calls of initRulePanelUI from
                // stacking handlers.
                m_pcContentTypeToggle[i].onValueChanged.RemoveAllListeners();
                m_pcContentTypeToggle[i].gameObject.AddComponent<ToggleEx>();
                // Copying i gives each lambda its own index; a captured loop variable would be
                // shared and read as 4 in every tab.
                int index = i;
                m_pcContentTypeToggle[i].onValueChanged.AddListener((bool bol) =>
                {
                    // Only the tab that turns on acts, so switching tabs runs the handler once and
                    // not also for the tab that turns off.
                    if (bol)
                    {
                        ContentTypeID = index;
                        OnToggleValueChanged(bol, GameToggleName, ContentTypeID);
                    }
                });
            }

            for (int i = 0; i < num; i++)//规则界面上的第一行toggle
            {
                m_pcGameToggle[i] = transform.Find("TransparentBg/Toggle").GetChild(i).GetComponent<UnityEngine.UI.Toggle>();
                // Each view is found by its toggle's own name, so views must be named like their
                // toggles; every view starts hidden.
                m_pcView[i] = transform.Find("TransparentBg/" + m_pcGameToggle[i].name).gameObject;
                m_pcView[i].SetActive(false);
                m_pcGameToggle[i].onValueChanged.RemoveAllListeners();
                m_pcGameToggle[i].gameObject.AddComponent<ToggleEx>();
                int index = i;
                m_pcGameToggle[i].onValueChanged.AddListener((bool bol) =>
                {
                    if (bol)
                    {
                        Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                    }
                    // Off events are forwarded as well, but OnToggleValueChanged ignores them; the
                    // page sound plays only when a toggle turns on.
                    OnToggleValueChanged(bol, m_pcGameToggle[index].name, ContentTypeID);
                });
            }
            for (int i = 0; i < num; i++)
            {
                if (m_pcGameToggle[i].name == GameToggleName)
                {
                    // Setting isOn to the value it already has raises no onValueChanged, so an
                    // already-on toggle is refreshed by calling the handler directly.
                    if (m_pcGameToggle[i].isOn)
                        OnToggleValueChanged(true, GameToggleName, ContentTypeID);
                    else
                        m_pcGameToggle[i].isOn = true;
                }

            }
        }
        void OnToggleValueChanged(bool isOn, string ToggleName, int TypeID)
        {
            if (isOn)
            {                //20008是甘肃麻将
                // For "20008_10", tab 2 is redirected: the state is reset to tab 0, and turning
                // tab 0 on re-enters this method through that tab's listener with TypeID 0.
                if (ToggleName == "20008_10" && TypeID == 2)//官方三扣一
                {
                    ContentTypeID = 0;
                    GameToggleName = ToggleName;
                    ////规则界面上底板ui刷新
                    m_pcContentTypeToggle[0].isOn = true;
                    return;
                }

                //根据显示内容顺序排序写
                transform.Find("TransparentBg/Toggle2/Image_3").gameObject.SetActive(ToggleName != "20008_10");

                if (ToggleName == "20008_1" || ToggleName == "20008_2")
                {
                    // For these two games, tabs 0 and 3 go to tab 1 in the same way, so choosing
                    // "20008_2" while tab 3 is on ends with tab 1 shown, and its listener sets
                    // ContentTypeID to 1.
                    if (TypeID == 0 || TypeID == 3)
                    {
                        ContentTypeID = 0;
                        GameToggleName = ToggleName;
                        ////规则界面上底板ui刷新
                        m_pcContentTypeToggle[1].isOn = true;
                        return;
                    }
                }
                // Image_1 and Image_4 are hidden for "20008_1", "20008_2" and "31001_1"; Image_3
                // is hidden only for "31001_1".
                transform.Find("TransparentBg/Toggle2/Image_1").gameObject.SetActive(ToggleName != "20008_1" && ToggleName != "20008_2" && ToggleName != "31001_1");
                transform.Find("TransparentBg/Toggle2/Image_3").gameObject.SetActive(ToggleName != "31001_1");
                transform.Find("TransparentBg/Toggle2/Image_4").gameObject.SetActive((ToggleName != "20008_1" && ToggleName != "20008_2" && ToggleName != "31001_1"));
                for (int i = 0; i < num; i++)
                {
                    // The views are taken to be the last num children of TransparentBg, so this
                    // hides each of them before the chosen one is shown; the sibling order under
                    // TransparentBg must keep them last.
                    transform.Find("TransparentBg").GetChild(transform.Find("TransparentBg").childCount - i - 1)?.gameObject.SetActive(false);
                }

                for (int i = 0; i < 4; i++)
                {
                    // Hides the four content children "0" to "3" of the chosen view so that only
                    // the TypeID child is left visible.
                    transform.Find("TransparentBg/" + ToggleName + "/" + i.ToString())?.gameObject.SetActive(false);
                }
                GameToggleName = ToggleName;
                transform.Find("TransparentBg/" + ToggleName).gameObject.SetActive(true);
                // The view and its TypeID child must exist under these names, because Find returns
                // null for a missing path.
                transform.Find("TransparentBg/" + ToggleName + "/" + TypeID.ToString()).gameObject.SetActive(true);
            }
        }
    }
}
