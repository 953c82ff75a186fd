/*
 * Turns a panel of Unity toggles into a mahjong room rule object and keeps that rule in
 * PlayerPrefs as JSON, one entry per play way. Awake finds every toggle by child path and sends
 * each value change into one handler. That handler writes the rule field tied to the toggle's
 * name, keeps dependent toggles consistent, recomputes derived fields and the room-card cost
 * labels, and saves the rule. Each time the panel is enabled, defaults for the chosen play way are
 * written into the rule. Then, if a saved rule exists, it is replayed onto the toggles. Setting a
 * toggle's isOn raises its change event only when the value changes, so that replay runs back
 * through the same handler.
 */
using Common.Logic;
using Framework;
using GamePlaza.Present;
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    /// <summary>
    /// The same toggle names stand for different rule fields depending on PlayWayID_TotalMJ. Group
    /// 1 is circles for JLMJ and rounds for the other play ways. Group 4 is max times with
    /// different number sets, and groups 6, 9 and 10 each belong to one play way. Any change to a
    /// group's meaning has to be made in initGameKindRule, InitPanel and the handler together.
    /// </summary>
    class TotalMJ_BasePanel : MonoBehaviour
    {
        /// <summary>
        /// Awake creates this once and initGameKindRule reuses it rather than replacing it, so a
        /// field not reset for the current play way keeps whatever it last held. Every handler call
        /// writes into this object and serializes it into PlayerPrefs.
        /// </summary>
        private CGameKindRule_TotalMJ pcRule = null;
        /// <summary>
        /// Replacing the rule does not touch the toggles. The next handler call writes into the new
        /// object, copies the play way's derived fields from the toggles, and saves it under the
        /// same PlayerPrefs key.
        /// </summary>
        public CGameKindRule_TotalMJ GameRule
        {
            get
            {
                return pcRule;
            }
            set
            {
                pcRule = value;
            }
        }
        /// <summary>
        /// Optional rule supplied from outside. InitPanel reads it in preference to the saved JSON,
        /// but the handler never writes it and OnDisable clears it, so it only influences one
        /// enabled period.
        /// </summary>
        private CGameKindRule_TotalMJ tempPcRule = null;
        public CGameKindRule_TotalMJ GameTempRule
        {
            get
            {
                return tempPcRule;
            }
            set
            {
                tempPcRule = value;
            }
        }

        /// <summary>
        /// Chosen in the Inspector. It selects the defaults, the restore branch, the values each
        /// toggle assigns and the PlayerPrefs key ("GameRule_" plus the enum member's name), so
        /// each play way keeps its own saved rule.
        /// </summary>
        [SerializeField]
        public EGamePlayWayID_TotalMJ PlayWayID_TotalMJ;
        /// <summary>
        /// Each field is named after its child path GroupN_M. The handler matches on the toggle
        /// GameObject's name, not on these fields, so renaming an object in the prefab silently
        /// disconnects it from its branch. A field stays null when its child is missing.
        /// </summary>
        private Toggle PlaySetPanelToggleGroup1_1;
        private Toggle PlaySetPanelToggleGroup1_2;
        private Toggle PlaySetPanelToggleGroup1_3;
        private Toggle PlaySetPanelToggleGroup1_4;
        private Toggle PlaySetPanelToggleGroup2_1;
        private Toggle PlaySetPanelToggleGroup2_2;
        private Toggle PlaySetPanelToggleGroup2_3;
        private Toggle PlaySetPanelToggleGroup3_1;
        private Toggle PlaySetPanelToggleGroup3_2;
        private Toggle PlaySetPanelToggleGroup7_1;
        private Toggle PlaySetPanelToggleGroup7_2;
        private Toggle PlaySetPanelToggleGroup7_3;
        private Toggle PlaySetPanelToggleGroup7_4;
        private Toggle PlaySetPanelToggleGroup4_1;
        private Toggle PlaySetPanelToggleGroup4_2;
        private Toggle PlaySetPanelToggleGroup4_3;
        private Toggle PlaySetPanelToggleGroup4_4;
        private Toggle PlaySetPanelToggleGroup4_5;
        private Toggle PlaySetPanelToggleGroup5_1;
        private Toggle PlaySetPanelToggleGroup5_2;
        private Toggle PlaySetPanelToggleGroup5_3;
        private Toggle PlaySetPanelToggleGroup5_4;
        private Toggle PlaySetPanelToggleGroup5_5;
        private Toggle PlaySetPanelToggleGroup5_6;
        private Toggle PlaySetPanelToggleGroup5_7;
        private Toggle PlaySetPanelToggleGroup6_1;
        private Toggle PlaySetPanelToggleGroup6_2;
        private Toggle PlaySetPanelToggleGroup6_3;
        private Toggle PlaySetPanelToggleGroup6_4;
        private Toggle PlaySetPanelToggleGroup6_5;
        private Toggle PlaySetPanelToggleGroup6_6;
        private Toggle PlaySetPanelToggleGroup6_7;
        private Toggle PlaySetPanelToggleGroup6_8;
        private Toggle PlaySetPanelToggleGroup6_9;
        private Toggle PlaySetPanelToggleGroup6_10;
        private Toggle PlaySetPanelToggleGroup8_1;
        private Toggle PlaySetPanelToggleGroup8_2;
        private Toggle PlaySetPanelToggleGroup8_3;
        private Toggle PlaySetPanelToggleGroup8_4;
        private Toggle PlaySetPanelToggleGroup9_1;
        private Toggle PlaySetPanelToggleGroup9_2;
        private Toggle PlaySetPanelToggleGroup9_3;
        private Toggle PlaySetPanelToggleGroup9_4;
        private Toggle PlaySetPanelToggleGroup9_5;
        private Toggle PlaySetPanelToggleGroup9_6;
        private Toggle PlaySetPanelToggleGroup9_7;
        private Toggle PlaySetPanelToggleGroup10_1;
        private Toggle PlaySetPanelToggleGroup10_2;
        private Toggle PlaySetPanelToggleGroup10_3;
        private Toggle PlaySetPanelToggleGroup10_4;
        private Toggle PlaySetPanelToggleGroup10_5;
        private Toggle PlaySetPanelToggleGroup10_6;
        private Toggle PlaySetPanelToggleGroup10_7;

        /// <summary>
        /// Set as Awake's last step. InitPanel checks it so that a call arriving before Unity's
        /// Awake still finds the toggles; running Awake a second time would attach every listener
        /// again and double each handler call.
        /// </summary>
        private Boolean bIfAwake = false;

        /// <summary>
        /// Cost label beside the pay-way options; the handler writes the same path with a "×" count
        /// on every call.
        /// </summary>
        private Text m_pcPlaySetPanelGameRoomCardHitText;

        /// <summary>
        /// Child object that, per the lookups in Awake, contains toggles 5_5 and 5_6. It is hidden
        /// when the score option 5_4 (value 0) is chosen and shown for 50, 100, 200 and 500, both
        /// when the user clicks and when InitPanel restores.
        /// </summary>
        private Transform m_pcToggleGroup;

        /// <summary>
        /// Raw JSON read by ReloadPanel. An empty string means nothing is stored; ReloadPanel then
        /// skips InitPanel, and InitPanel's fallback to this string is skipped too.
        /// </summary>
        private string PrefsGameRule;

        //局数倍率
        private int juBase;

        /// <summary>
        /// Creates the rule before any lookup because a listener can run as soon as a toggle's
        /// value is set. Every found toggle gets a listener that passes the toggle's current isOn
        /// and its GameObject name to OnValue_PlaySetPanelToggle.
        /// </summary>
        void Awake()
        {
            pcRule = new CGameKindRule_TotalMJ();
            // The ?. lookups leave a field null when a prefab variant lacks that child, and no
            // listener is attached for it.
            m_pcPlaySetPanelGameRoomCardHitText = transform.Find("ToggleGroup3/GameRoomCardHit/Text")?.GetComponent<Text>();
            
            // Group 1 is the length option: circles 2/4/6/8 for JLMJ, rounds 10/20/30/40 for
            // JLHHMJ and 4/8/16/32 for XLCH and XZDD, and it also sets juBase.
            PlaySetPanelToggleGroup1_1 = transform.Find("ToggleGroup1/ToggleGroup1_1")?.GetComponent<Toggle>();
            // The lambda ignores its bool argument and rereads isOn, which already holds the new
            // value when the event fires. The name passed is the GameObject name, which is what
            // selects the handler branch.
            PlaySetPanelToggleGroup1_1?.onValueChanged.AddListener((bool IsOn)=> { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup1_1.isOn, PlaySetPanelToggleGroup1_1.name); });
            PlaySetPanelToggleGroup1_2 = transform.Find("ToggleGroup1/ToggleGroup1_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup1_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup1_2.isOn, PlaySetPanelToggleGroup1_2.name); });
            PlaySetPanelToggleGroup1_3 = transform.Find("ToggleGroup1/ToggleGroup1_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup1_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup1_3.isOn, PlaySetPanelToggleGroup1_3.name); });
            PlaySetPanelToggleGroup1_4 = transform.Find("ToggleGroup1/ToggleGroup1_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup1_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup1_4.isOn, PlaySetPanelToggleGroup1_4.name); });

            // Group 2 picks 2, 3 or 4 players; the count feeds the owner-pay cost and, for JLMJ,
            // the 6_1 label and whether 6_1 can be clicked.
            PlaySetPanelToggleGroup2_1 = transform.Find("ToggleGroup2/ToggleGroup2_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup2_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup2_1.isOn, PlaySetPanelToggleGroup2_1.name); });
            PlaySetPanelToggleGroup2_2 = transform.Find("ToggleGroup2/ToggleGroup2_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup2_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup2_2.isOn, PlaySetPanelToggleGroup2_2.name); });
            PlaySetPanelToggleGroup2_3 = transform.Find("ToggleGroup2/ToggleGroup2_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup2_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup2_3.isOn, PlaySetPanelToggleGroup2_3.name); });

            // Group 3 picks who pays: 3_1 makes the house owner pay and 3_2 splits the cost AA.
            PlaySetPanelToggleGroup3_1 = transform.Find("ToggleGroup3/ToggleGroup3_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup3_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup3_1.isOn, PlaySetPanelToggleGroup3_1.name); });
            PlaySetPanelToggleGroup3_2 = transform.Find("ToggleGroup3/ToggleGroup3_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup3_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup3_2.isOn, PlaySetPanelToggleGroup3_2.name); });
            
            // Group 4 is max times: 16/32/64/40/80 for JLMJ and 2/3/4/0 for XLCH and XZDD; only
            // 4_5 has a value for every play way.
            PlaySetPanelToggleGroup4_1 = transform.Find("ToggleGroup4/ToggleGroup4_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup4_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup4_1.isOn, PlaySetPanelToggleGroup4_1.name); });
            PlaySetPanelToggleGroup4_2 = transform.Find("ToggleGroup4/ToggleGroup4_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup4_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup4_2.isOn, PlaySetPanelToggleGroup4_2.name); });
            PlaySetPanelToggleGroup4_3 = transform.Find("ToggleGroup4/ToggleGroup4_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup4_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup4_3.isOn, PlaySetPanelToggleGroup4_3.name); });
            PlaySetPanelToggleGroup4_4 = transform.Find("ToggleGroup4/ToggleGroup4_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup4_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup4_4.isOn, PlaySetPanelToggleGroup4_4.name); });
            PlaySetPanelToggleGroup4_5 = transform.Find("ToggleGroup4/ToggleGroup4_5")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup4_5?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup4_5.isOn, PlaySetPanelToggleGroup4_5.name); });

            // Group 5 holds the JLMJ score options 5_1, 5_2, 5_3, 5_4 and 5_7 (100, 200, 500, 0,
            // 50) plus the two category options 5_5 and 5_6.
            PlaySetPanelToggleGroup5_1 = transform.Find("ToggleGroup5/ToggleGroup5_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_1.isOn, PlaySetPanelToggleGroup5_1.name); });
            PlaySetPanelToggleGroup5_2 = transform.Find("ToggleGroup5/ToggleGroup5_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_2.isOn, PlaySetPanelToggleGroup5_2.name); });
            PlaySetPanelToggleGroup5_3 = transform.Find("ToggleGroup5/ToggleGroup5_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_3.isOn, PlaySetPanelToggleGroup5_3.name); });
            PlaySetPanelToggleGroup5_4 = transform.Find("ToggleGroup5/ToggleGroup5_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_4.isOn, PlaySetPanelToggleGroup5_4.name); });
            // These two are searched under the "ToggleGroup" child rather than "ToggleGroup5", the
            // same child stored in m_pcToggleGroup, so they disappear with it when the score is 0.
            PlaySetPanelToggleGroup5_5 = transform.Find("ToggleGroup/ToggleGroup5_5")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_5?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_5.isOn, PlaySetPanelToggleGroup5_5.name); });
            PlaySetPanelToggleGroup5_6 = transform.Find("ToggleGroup/ToggleGroup5_6")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_6?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_6.isOn, PlaySetPanelToggleGroup5_6.name); });
            PlaySetPanelToggleGroup5_7 = transform.Find("ToggleGroup5/ToggleGroup5_7")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup5_7?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup5_7.isOn, PlaySetPanelToggleGroup5_7.name); });

            // Group 6 holds independent JLMJ checkboxes, one per boolean rule flag; two pairs
            // inside it depend on each other (see the handler).
            PlaySetPanelToggleGroup6_1 = transform.Find("ToggleGroup6/ToggleGroup6_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_1.isOn, PlaySetPanelToggleGroup6_1.name); });
            PlaySetPanelToggleGroup6_2 = transform.Find("ToggleGroup6/ToggleGroup6_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_2.isOn, PlaySetPanelToggleGroup6_2.name); });
            PlaySetPanelToggleGroup6_3 = transform.Find("ToggleGroup6/ToggleGroup6_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_3.isOn, PlaySetPanelToggleGroup6_3.name); });
            PlaySetPanelToggleGroup6_4 = transform.Find("ToggleGroup6/ToggleGroup6_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_4.isOn, PlaySetPanelToggleGroup6_4.name); });
            PlaySetPanelToggleGroup6_5 = transform.Find("ToggleGroup6/ToggleGroup6_5")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_5?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_5.isOn, PlaySetPanelToggleGroup6_5.name); });
            PlaySetPanelToggleGroup6_6 = transform.Find("ToggleGroup6/ToggleGroup6_6")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_6?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_6.isOn, PlaySetPanelToggleGroup6_6.name); });
            PlaySetPanelToggleGroup6_7 = transform.Find("ToggleGroup6/ToggleGroup6_7")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_7?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_7.isOn, PlaySetPanelToggleGroup6_7.name); });
            PlaySetPanelToggleGroup6_8 = transform.Find("ToggleGroup6/ToggleGroup6_8")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_8?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_8.isOn, PlaySetPanelToggleGroup6_8.name); });
            PlaySetPanelToggleGroup6_9 = transform.Find("ToggleGroup6/ToggleGroup6_9")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_9?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_9.isOn, PlaySetPanelToggleGroup6_9.name); });
            PlaySetPanelToggleGroup6_10 = transform.Find("ToggleGroup6/ToggleGroup6_10")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup6_10?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup6_10.isOn, PlaySetPanelToggleGroup6_10.name); });
            // Found after groups 5 and 6; the handler and InitPanel use it without a null check,
            // so a JLMJ panel needs this child.
            m_pcToggleGroup = transform.Find("ToggleGroup");

            // Group 7 is the JLHHMJ base score 10/20/30/50. Choosing one also fixes two other
            // scores and caps group 8.
            PlaySetPanelToggleGroup7_1 = transform.Find("ToggleGroup7/ToggleGroup7_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup7_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup7_1.isOn, PlaySetPanelToggleGroup7_1.name); });
            PlaySetPanelToggleGroup7_2 = transform.Find("ToggleGroup7/ToggleGroup7_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup7_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup7_2.isOn, PlaySetPanelToggleGroup7_2.name); });
            PlaySetPanelToggleGroup7_3 = transform.Find("ToggleGroup7/ToggleGroup7_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup7_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup7_3.isOn, PlaySetPanelToggleGroup7_3.name); });
            PlaySetPanelToggleGroup7_4 = transform.Find("ToggleGroup7/ToggleGroup7_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup7_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup7_4.isOn, PlaySetPanelToggleGroup7_4.name); });

            // Group 8 is the JLHHMJ n32DanFen value 10/20/30/50, limited by the group 7 choice.
            PlaySetPanelToggleGroup8_1 = transform.Find("ToggleGroup8/ToggleGroup8_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup8_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup8_1.isOn, PlaySetPanelToggleGroup8_1.name); });
            PlaySetPanelToggleGroup8_2 = transform.Find("ToggleGroup8/ToggleGroup8_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup8_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup8_2.isOn, PlaySetPanelToggleGroup8_2.name); });
            PlaySetPanelToggleGroup8_3 = transform.Find("ToggleGroup8/ToggleGroup8_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup8_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup8_3.isOn, PlaySetPanelToggleGroup8_3.name); });
            PlaySetPanelToggleGroup8_4 = transform.Find("ToggleGroup8/ToggleGroup8_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup8_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup8_4.isOn, PlaySetPanelToggleGroup8_4.name); });

            // Group 9 holds JLHHMJ options. 9_1, 9_2 and 9_7 choose the hong zhong count, 9_3 to
            // 9_6 are flags, and 9_7 also carries bIfDianPaoHu.
            PlaySetPanelToggleGroup9_1 = transform.Find("ToggleGroup9/ToggleGroup9_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_1.isOn, PlaySetPanelToggleGroup9_1.name); });
            PlaySetPanelToggleGroup9_2 = transform.Find("ToggleGroup9/ToggleGroup9_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_2.isOn, PlaySetPanelToggleGroup9_2.name); });
            PlaySetPanelToggleGroup9_3 = transform.Find("ToggleGroup9/ToggleGroup9_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_3.isOn, PlaySetPanelToggleGroup9_3.name); });
            PlaySetPanelToggleGroup9_4 = transform.Find("ToggleGroup9/ToggleGroup9_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_4.isOn, PlaySetPanelToggleGroup9_4.name); });
            PlaySetPanelToggleGroup9_5 = transform.Find("ToggleGroup9/ToggleGroup9_5")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_5?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_5.isOn, PlaySetPanelToggleGroup9_5.name); });
            PlaySetPanelToggleGroup9_6 = transform.Find("ToggleGroup9/ToggleGroup9_6")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_6?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_6.isOn, PlaySetPanelToggleGroup9_6.name); });
            PlaySetPanelToggleGroup9_7 = transform.Find("ToggleGroup9/ToggleGroup9_7")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup9_7?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup9_7.isOn, PlaySetPanelToggleGroup9_7.name); });

            // Group 10 serves XLCH and XZDD. 10_1 and 10_2 choose eDianGangHua and 10_3 to 10_7
            // are flags copied into the rule by the handler tail.
            PlaySetPanelToggleGroup10_1 = transform.Find("ToggleGroup10/ToggleGroup10_1")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_1?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_1.isOn, PlaySetPanelToggleGroup10_1.name); });
            PlaySetPanelToggleGroup10_2 = transform.Find("ToggleGroup10/ToggleGroup10_2")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_2?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_2.isOn, PlaySetPanelToggleGroup10_2.name); });
            PlaySetPanelToggleGroup10_3 = transform.Find("ToggleGroup10/ToggleGroup10_3")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_3?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_3.isOn, PlaySetPanelToggleGroup10_3.name); });
            PlaySetPanelToggleGroup10_4 = transform.Find("ToggleGroup10/ToggleGroup10_4")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_4?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_4.isOn, PlaySetPanelToggleGroup10_4.name); });
            PlaySetPanelToggleGroup10_5 = transform.Find("ToggleGroup10/ToggleGroup10_5")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_5?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_5.isOn, PlaySetPanelToggleGroup10_5.name); });
            PlaySetPanelToggleGroup10_6 = transform.Find("ToggleGroup10/ToggleGroup10_6")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_6?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_6.isOn, PlaySetPanelToggleGroup10_6.name); });
            PlaySetPanelToggleGroup10_7 = transform.Find("ToggleGroup10/ToggleGroup10_7")?.GetComponent<Toggle>();
            PlaySetPanelToggleGroup10_7?.onValueChanged.AddListener((bool IsOn) => { OnValue_PlaySetPanelToggle(PlaySetPanelToggleGroup10_7.isOn, PlaySetPanelToggleGroup10_7.name); });

            
            // Marks the lookups and listeners as done so InitPanel will not repeat them.
            bIfAwake = true;
        }

        /// <summary>
        /// Unity calls this after Awake on first activation and again on every re-enable, so each
        /// showing of the panel resets defaults and reloads the saved rule.
        /// </summary>
        void OnEnable()
        {
            ReloadPanel();
        }

        //刷新面板
        public void ReloadPanel()
        {
            // Order matters. Defaults go in first, then saved values override them through
            // InitPanel, then the empty-name handler call derives fields, refreshes labels and
            // saves.
            initGameKindRule();

            // The key is "GameRule_" plus the enum member name, for example
            // GameRule_eGamePlayWayID_TotalMJ_JLMJ, and "" comes back when nothing is stored.
            PrefsGameRule = Framework_CUtils.ReadPlayerPrefs("GameRule_" + PlayWayID_TotalMJ.ToString(), "");
            // With nothing saved, InitPanel is skipped, so a rule set through GameTempRule is not
            // applied on this path either.
            if (PrefsGameRule != "")
            {
                InitPanel();
            }

            // An empty name matches no branch, so only the shared tail runs. It copies toggle
            // states into derived fields, rewrites the cost labels and saves the rule, which also
            // stores the defaults the first time a play way is opened.
            OnValue_PlaySetPanelToggle(true, "");
        }

        /// <summary>
        /// Drops the temporary rule so the next enable falls back to the saved JSON; pcRule and the
        /// toggles are left as they are.
        /// </summary>
        void OnDisable()
        {
            tempPcRule = null;
        }

        //初始化游戏规则
        private void initGameKindRule()
        {
            // Only the fields listed for the current play way are reset, so any other field of a
            // reused rule keeps its earlier value.
            if (pcRule == null) pcRule = new CGameKindRule_TotalMJ();

            pcRule.eGameKindID = EGameKindID.eGameKindID_TotalMJ;
            pcRule.n32GamePlayWayID = (int)PlayWayID_TotalMJ;
            // Every play way starts at 4 players with the house owner paying; InitPanel or the
            // group 2 and group 3 handlers may change both.
            pcRule.un32PlayerNum = 4;
            pcRule.eFriendPayWay = EFriendPayWay.eFriendPayWay_HouseOwnerPay;
            // Back to 1 so the cost starts at the shortest option unless a group 1 toggle or
            // InitPanel sets another value.
            juBase = 1;
            // The JLMJ defaults match toggles 1_1 (2 circles), 4_1 (16), 5_5 (full circle) and 5_7
            // (50).
            if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
            {
                pcRule.un32CircleNum = 2;
                pcRule.un32MaxTimes = 16;
                pcRule.eEGuangGuoCate = EGuangGuoCate.eGuangGuoCate_FullCircle;
                pcRule.un32GuangGuoScore = 50;
                // The chained assignment sets all ten group 6 flags to true. The handler tail does
                // not copy group 6 back for JLMJ, so with nothing saved these flags stay true
                // until a group 6 toggle actually changes, whatever the prefab shows.
                pcRule.bIfDianPaoBaoXJia = pcRule.bIfXiaoJiFeiDan = pcRule.bIfYaoJiuDan = pcRule.bIfAnBao = pcRule.bIfKuaiBao = pcRule.bIfYaoJiWanLenBao = pcRule.bIfYaoJiDanDingShanShe = pcRule.bIfBiDuiBi = pcRule.bIfPlayToTheLastCard = pcRule.bIfSouBaYi = true;
            }
            else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
            {
                // Round 10, base 10 and n32DanFen 10 match toggles 1_1, 7_1 and 8_1. The hong
                // zhong count, bIfMaoYan, bIfAnDanMingPai, ePiao, bIfGangShangJieHua and
                // bIfDianPaoHu are recomputed from group 9 toggles in the handler tail, so those
                // defaults last only until ReloadPanel's final call.
                pcRule.un32RoundNum = 10;
                pcRule.n32DiFen = 10;
                pcRule.n32DanFen = 10;
                pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_4;
                pcRule.bIfMaoYan = true;
                pcRule.bIfAnDanMingPai = true;
                pcRule.ePiao = EGamePlayWay_TotalMJ_Piao.eGamePlayWay_TotalMJ_Piao_EveryRound;
                pcRule.bIfGangShangJieHua = false;
                pcRule.bIfDianPaoHu = false;
            }
            else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD || EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH == PlayWayID_TotalMJ)
            {
                pcRule.un32RoundNum = 4;
                pcRule.eDianGangHua = EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_ZhiMo;
                pcRule.bIfHuanSanZhang = true;
                pcRule.bIfHuJiaoZhuanYi = true;
                pcRule.bIfMengQing2Times = true;
                pcRule.bIfDaiYaoJiu4Time = false;
                pcRule.bIfTianDiHu32Times = true;
            }
        }

        //初始化面板
        public void InitPanel()
        {
            // Covers a call made before Unity runs Awake (for example on an inactive panel), so
            // the toggle fields exist.
            if (!bIfAwake)
            {
                Awake();
            }
            // The temporary rule comes first and is turned into JSON and back so both sources are
            // read through the same JsonData keys. The saved string comes second, and with neither
            // the empty JsonData is used.
            JsonData OldTempGameRule = new JsonData();
            if (tempPcRule != null)
            {
                OldTempGameRule = JsonMapper.ToObject(JsonMapper.ToJson(tempPcRule));
            }
            else if (PrefsGameRule != "")
            {
                OldTempGameRule = JsonMapper.ToObject(PrefsGameRule);
            }
            // Stops before touching any toggle when parsing produced no object.
            if (OldTempGameRule == null) return;
            // Each single-choice group is handled the same way: first every option is turned off,
            // then one is turned on. The on event therefore always fires, and the handler's value
            // replaces the parsed one. For example, a stored 2 here turns on 3_1, whose handler
            // sets eFriendPayWay to owner-pay.
            if (PlaySetPanelToggleGroup3_1 != null && OldTempGameRule["eFriendPayWay"] != null)
            {
                PlaySetPanelToggleGroup3_1.isOn = PlaySetPanelToggleGroup3_2.isOn = false;
                // The code treats a stored 2 as the value for 3_1 and anything else as 3_2; the
                // enum value itself is set by the handler branch.
                if (int.Parse(OldTempGameRule["eFriendPayWay"].ToString()) == 2)
                {
                    PlaySetPanelToggleGroup3_1.isOn = true;
                }
                else
                {
                    PlaySetPanelToggleGroup3_2.isOn = true;
                }
            }
            if (PlaySetPanelToggleGroup2_1 != null && OldTempGameRule["un32PlayerNum"] != null)
            {
                PlaySetPanelToggleGroup2_3.isOn = PlaySetPanelToggleGroup2_2.isOn = PlaySetPanelToggleGroup2_1.isOn = false;
                // The parsed count is written even when it is not 2, 3 or 4. In that case all
                // three toggles stay off and that count is what the cost labels multiply by.
                pcRule.un32PlayerNum = uint.Parse(OldTempGameRule["un32PlayerNum"].ToString());
                switch (int.Parse(OldTempGameRule["un32PlayerNum"].ToString()))
                {
                    case 2:
                        PlaySetPanelToggleGroup2_1.isOn = true;
                        break;
                    case 3:
                        PlaySetPanelToggleGroup2_2.isOn = true;
                        break;
                    case 4:
                        PlaySetPanelToggleGroup2_3.isOn = true;
                        break;
                }
            }
            // For JLMJ, group 1 restores un32CircleNum: 2, 4, 6 and 8 map to 1_1 to 1_4, and the
            // toggle's handler also sets juBase.
            if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
            {
                if (PlaySetPanelToggleGroup1_1 != null && OldTempGameRule["un32CircleNum"] != null)
                {
                    PlaySetPanelToggleGroup1_1.isOn = PlaySetPanelToggleGroup1_2.isOn = PlaySetPanelToggleGroup1_3.isOn = PlaySetPanelToggleGroup1_4.isOn = false;
                    pcRule.un32CircleNum = uint.Parse(OldTempGameRule["un32CircleNum"].ToString());
                    switch (int.Parse(OldTempGameRule["un32CircleNum"].ToString()))
                    {
                        case 2:
                            PlaySetPanelToggleGroup1_1.isOn = true;
                            break;
                        case 4:
                            PlaySetPanelToggleGroup1_2.isOn = true;
                            break;
                        case 6:
                            PlaySetPanelToggleGroup1_3.isOn = true;
                            break;
                        case 8:
                            PlaySetPanelToggleGroup1_4.isOn = true;
                            break;
                    }
                }

                // This block checks the key but not the toggles, so a JLMJ panel must contain 4_1
                // to 4_5. A stored 0 selects 4_1, whose handler then writes 16 over the parsed 0.
                // So 0 → 4_1 on → un32MaxTimes 16 and is saved that way.
                if (OldTempGameRule["un32MaxTimes"] != null)
                {
                    PlaySetPanelToggleGroup4_1.isOn = PlaySetPanelToggleGroup4_2.isOn = PlaySetPanelToggleGroup4_3.isOn = PlaySetPanelToggleGroup4_4.isOn = PlaySetPanelToggleGroup4_5.isOn = false;
                    pcRule.un32MaxTimes = uint.Parse(OldTempGameRule["un32MaxTimes"].ToString());
                    switch (int.Parse(OldTempGameRule["un32MaxTimes"].ToString()))
                    {
                        case 16:
                            PlaySetPanelToggleGroup4_1.isOn = true;
                            break;
                        case 32:
                            PlaySetPanelToggleGroup4_2.isOn = true;
                            break;
                        case 64:
                            PlaySetPanelToggleGroup4_3.isOn = true;
                            break;
                        case 40:
                            PlaySetPanelToggleGroup4_4.isOn = true;
                            break;
                        case 80:
                            PlaySetPanelToggleGroup4_5.isOn = true;
                            break;
                        case 0:
                            PlaySetPanelToggleGroup4_1.isOn = true;
                            break;
                    }
                }

                // The child is shown first so any non-zero score leaves it visible. A stored 0
                // turns on 5_4 and hides it, and the 5_4 handler hides it as well. A value outside
                // 0/50/100/200/500 stays in the rule with no score toggle on.
                if (OldTempGameRule["un32GuangGuoScore"] != null)
                {
                    PlaySetPanelToggleGroup5_7.isOn = PlaySetPanelToggleGroup5_1.isOn = PlaySetPanelToggleGroup5_2.isOn = PlaySetPanelToggleGroup5_3.isOn = PlaySetPanelToggleGroup5_4.isOn = false;
                    m_pcToggleGroup.gameObject.SetActive(true);
                    pcRule.un32GuangGuoScore = uint.Parse(OldTempGameRule["un32GuangGuoScore"].ToString());
                    switch (int.Parse(OldTempGameRule["un32GuangGuoScore"].ToString()))
                    {
                        case 50:
                            PlaySetPanelToggleGroup5_7.isOn = true;
                            break;
                        case 100:
                            PlaySetPanelToggleGroup5_1.isOn = true;
                            break;
                        case 200:
                            PlaySetPanelToggleGroup5_2.isOn = true;
                            break;
                        case 500:
                            PlaySetPanelToggleGroup5_3.isOn = true;
                            break;
                        case 0:
                            PlaySetPanelToggleGroup5_4.isOn = true;
                            m_pcToggleGroup.gameObject.SetActive(false);
                            break;
                    }
                }

                // An unknown category number falls to the default branch and selects 5_5, whose
                // handler then stores FullCircle, replacing the cast value.
                if (OldTempGameRule["eEGuangGuoCate"] != null)
                {
                    PlaySetPanelToggleGroup5_5.isOn = PlaySetPanelToggleGroup5_6.isOn = false;
                    pcRule.eEGuangGuoCate = (EGuangGuoCate)uint.Parse(OldTempGameRule["eEGuangGuoCate"].ToString());
                    switch ((EGuangGuoCate)int.Parse(OldTempGameRule["eEGuangGuoCate"].ToString()))
                    {
                        case EGuangGuoCate.eGuangGuoCate_FullCircle:
                            PlaySetPanelToggleGroup5_5.isOn = true;
                            break;
                        case EGuangGuoCate.eGuangGuoCate_StopWhileNOFen:
                            PlaySetPanelToggleGroup5_6.isOn = true;
                            break;
                        default:
                            PlaySetPanelToggleGroup5_5.isOn = true;
                            break;
                    }
                }

                if (OldTempGameRule["bIfDianPaoBaoXJia"] != null)
                {
                    // The chained assignment stores the parsed bool in the toggle and in the rule.
                    // If the toggle actually changes, its handler also runs, which can flip a
                    // dependent toggle in group 6.
                    pcRule.bIfDianPaoBaoXJia = PlaySetPanelToggleGroup6_1.isOn = bool.Parse(OldTempGameRule["bIfDianPaoBaoXJia"].ToString());
                }
                if (OldTempGameRule["bIfXiaoJiFeiDan"] != null)
                {
                    pcRule.bIfXiaoJiFeiDan = PlaySetPanelToggleGroup6_2.isOn = bool.Parse(OldTempGameRule["bIfXiaoJiFeiDan"].ToString());
                }
                if (OldTempGameRule["bIfYaoJiuDan"] != null)
                {
                    pcRule.bIfYaoJiuDan = PlaySetPanelToggleGroup6_3.isOn = bool.Parse(OldTempGameRule["bIfYaoJiuDan"].ToString());
                }
                if (OldTempGameRule["bIfAnBao"] != null)
                {
                    // Restoring bAnBao false turns 6_4 off, which turns 6_6 off and clears
                    // bIfYaoJiWanLenBao before that key is read. If that key then reads true, 6_6
                    // turns on and forces 6_4 and bIfAnBao back to true, so the pair ends up both
                    // on.
                    pcRule.bIfAnBao = PlaySetPanelToggleGroup6_4.isOn = bool.Parse(OldTempGameRule["bIfAnBao"].ToString());
                }
                if (OldTempGameRule["bIfKuaiBao"] != null)
                {
                    pcRule.bIfKuaiBao = PlaySetPanelToggleGroup6_5.isOn = bool.Parse(OldTempGameRule["bIfKuaiBao"].ToString());
                }
                if (OldTempGameRule["bIfYaoJiWanLenBao"] != null)
                {
                    pcRule.bIfYaoJiWanLenBao = PlaySetPanelToggleGroup6_6.isOn = bool.Parse(OldTempGameRule["bIfYaoJiWanLenBao"].ToString());
                }
                if (OldTempGameRule["bIfYaoJiDanDingShanShe"] != null)
                {
                    // Same pairing as above: a true value here turns 6_3 on and sets bIfYaoJiuDan
                    // even if its own key was restored false.
                    pcRule.bIfYaoJiDanDingShanShe = PlaySetPanelToggleGroup6_7.isOn = bool.Parse(OldTempGameRule["bIfYaoJiDanDingShanShe"].ToString());
                }
                if (OldTempGameRule["bIfBiDuiBi"] != null)
                {
                    pcRule.bIfBiDuiBi = PlaySetPanelToggleGroup6_8.isOn = bool.Parse(OldTempGameRule["bIfBiDuiBi"].ToString());
                }
                if (OldTempGameRule["bIfPlayToTheLastCard"] != null)
                {
                    pcRule.bIfPlayToTheLastCard = PlaySetPanelToggleGroup6_9.isOn = bool.Parse(OldTempGameRule["bIfPlayToTheLastCard"].ToString());
                }
                if (OldTempGameRule["bIfSouBaYi"] != null)
                {
                    pcRule.bIfSouBaYi = PlaySetPanelToggleGroup6_10.isOn = bool.Parse(OldTempGameRule["bIfSouBaYi"].ToString());
                }
            }
            else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
            {
                // For JLHHMJ, group 1 restores rounds: 10, 20, 30 and 40 map to 1_1 to 1_4.
                if (PlaySetPanelToggleGroup1_1 != null && OldTempGameRule["un32RoundNum"] != null)
                {
                    PlaySetPanelToggleGroup1_1.isOn = PlaySetPanelToggleGroup1_2.isOn = PlaySetPanelToggleGroup1_3.isOn = PlaySetPanelToggleGroup1_4.isOn = false;
                    pcRule.un32RoundNum = uint.Parse(OldTempGameRule["un32RoundNum"].ToString());
                    switch (int.Parse(OldTempGameRule["un32RoundNum"].ToString()))
                    {
                        case 10:
                            PlaySetPanelToggleGroup1_1.isOn = true;
                            break;
                        case 20:
                            PlaySetPanelToggleGroup1_2.isOn = true;
                            break;
                        case 30:
                            PlaySetPanelToggleGroup1_3.isOn = true;
                            break;
                        case 40:
                            PlaySetPanelToggleGroup1_4.isOn = true;
                            break;
                    }
                }

                // The base score is restored before n32DanFen so its handler has already set
                // n32DianFen, n32HuaFen and the group 8 interactable limits when group 8 is
                // replayed.
                if (PlaySetPanelToggleGroup7_1 != null && OldTempGameRule["n32DiFen"] != null)
                {
                    PlaySetPanelToggleGroup7_1.isOn = PlaySetPanelToggleGroup7_2.isOn = PlaySetPanelToggleGroup7_3.isOn = PlaySetPanelToggleGroup7_4.isOn = false;
                    pcRule.n32DiFen = int.Parse(OldTempGameRule["n32DiFen"].ToString());
                    switch (int.Parse(OldTempGameRule["n32DiFen"].ToString()))
                    {
                        case 10:
                            PlaySetPanelToggleGroup7_1.isOn = true;
                            break;
                        case 20:
                            PlaySetPanelToggleGroup7_2.isOn = true;
                            break;
                        case 30:
                            PlaySetPanelToggleGroup7_3.isOn = true;
                            break;
                        case 50:
                            PlaySetPanelToggleGroup7_4.isOn = true;
                            break;
                    }
                }

                // Setting isOn from code ignores interactable. So a saved n32DanFen above the cap
                // for the saved base score is still turned on here, and its handler stores that
                // value.
                if (PlaySetPanelToggleGroup8_1 != null && OldTempGameRule["n32DanFen"] != null)
                {
                    PlaySetPanelToggleGroup8_1.isOn = PlaySetPanelToggleGroup8_2.isOn = PlaySetPanelToggleGroup8_3.isOn = PlaySetPanelToggleGroup8_4.isOn = false;
                    pcRule.n32DanFen = int.Parse(OldTempGameRule["n32DanFen"].ToString());
                    switch (int.Parse(OldTempGameRule["n32DanFen"].ToString()))
                    {
                        case 10:
                            PlaySetPanelToggleGroup8_1.isOn = true;
                            break;
                        case 20:
                            PlaySetPanelToggleGroup8_2.isOn = true;
                            break;
                        case 30:
                            PlaySetPanelToggleGroup8_3.isOn = true;
                            break;
                        case 50:
                            PlaySetPanelToggleGroup8_4.isOn = true;
                            break;
                    }
                }

                if (OldTempGameRule["eHongZhongNum"] != null)
                {
                    PlaySetPanelToggleGroup9_1.isOn = PlaySetPanelToggleGroup9_2.isOn = PlaySetPanelToggleGroup9_7.isOn = false;
                    // A stored 1 maps to 9_1 and four, 2 maps to 9_2 and two, and anything else
                    // maps to 9_7 and zero. Turning 9_1 or 9_2 on also turns 9_6 off through its
                    // handler, before the bIfGangShangJieHua key is read.
                    if (int.Parse(OldTempGameRule["eHongZhongNum"].ToString()) == 1)
                    {
                        PlaySetPanelToggleGroup9_1.isOn = true;
                        pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_4;
                    }
                    else if (int.Parse(OldTempGameRule["eHongZhongNum"].ToString()) == 2)
                    {
                        PlaySetPanelToggleGroup9_2.isOn = true;
                        pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_2;

                    }
                    else
                    {
                        PlaySetPanelToggleGroup9_7.isOn = true;
                        pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_0;
                    }
                }

                if (OldTempGameRule["bIfMaoYan"] != null)
                {
                    // These two flags are also recopied from 9_3 and 9_4 by the handler tail, so
                    // the toggle value wins.
                    pcRule.bIfMaoYan = PlaySetPanelToggleGroup9_3.isOn = bool.Parse(OldTempGameRule["bIfMaoYan"].ToString());
                }
                if (OldTempGameRule["bIfAnDanMingPai"] != null)
                {
                    pcRule.bIfAnDanMingPai = PlaySetPanelToggleGroup9_4.isOn = bool.Parse(OldTempGameRule["bIfAnDanMingPai"].ToString());
                }
                if (OldTempGameRule["ePiao"] != null)
                {
                    pcRule.ePiao = (EGamePlayWay_TotalMJ_Piao)int.Parse(OldTempGameRule["ePiao"].ToString());
                    // A stored 3 turns 9_5 on. The tail then maps 9_5 to EveryRound when on and
                    // NoPiao when off, so after ReloadPanel ePiao is always one of those two,
                    // whatever number was stored.
                    if (int.Parse(OldTempGameRule["ePiao"].ToString()) == 3)
                    {
                        PlaySetPanelToggleGroup9_5.isOn = true;
                    }
                    else
                    {
                        PlaySetPanelToggleGroup9_5.isOn = false;
                    }
                }
                if (OldTempGameRule["bIfGangShangJieHua"] != null)
                {
                    // Restored after the hong zhong toggles. A true value here turns on 9_6 and,
                    // through its handler, 9_7.
                    pcRule.bIfGangShangJieHua = PlaySetPanelToggleGroup9_6.isOn = bool.Parse(OldTempGameRule["bIfGangShangJieHua"].ToString());
                }
                if (OldTempGameRule["bIfDianPaoHu"] != null)
                {
                    // Read last, this key decides the final state of 9_7 even after the hong zhong
                    // block used it. The tail's hong zhong count depends only on 9_1 and 9_2, so
                    // that count is not affected.
                    pcRule.bIfDianPaoHu = PlaySetPanelToggleGroup9_7.isOn = bool.Parse(OldTempGameRule["bIfDianPaoHu"].ToString());
                }
            }
            else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
            {
                // For XLCH and XZDD, group 1 restores rounds: 4, 8, 16 and 32 map to 1_1 to 1_4.
                if (PlaySetPanelToggleGroup1_1 != null && OldTempGameRule["un32RoundNum"] != null)
                {
                    PlaySetPanelToggleGroup1_1.isOn = PlaySetPanelToggleGroup1_2.isOn = PlaySetPanelToggleGroup1_3.isOn = PlaySetPanelToggleGroup1_4.isOn = false;
                    pcRule.un32RoundNum = uint.Parse(OldTempGameRule["un32RoundNum"].ToString());
                    switch (int.Parse(OldTempGameRule["un32RoundNum"].ToString()))
                    {
                        case 4:
                            PlaySetPanelToggleGroup1_1.isOn = true;
                            break;
                        case 8:
                            PlaySetPanelToggleGroup1_2.isOn = true;
                            break;
                        case 16:
                            PlaySetPanelToggleGroup1_3.isOn = true;
                            break;
                        case 32:
                            PlaySetPanelToggleGroup1_4.isOn = true;
                            break;
                    }
                }

                if (PlaySetPanelToggleGroup4_1 != null && OldTempGameRule["un32MaxTimes"] != null)
                {
                    // 2, 3, 4 and 0 map to 4_1 to 4_4. 4_5 is neither cleared nor set here, so its
                    // state is left as it was.
                    PlaySetPanelToggleGroup4_1.isOn = PlaySetPanelToggleGroup4_2.isOn = PlaySetPanelToggleGroup4_3.isOn = PlaySetPanelToggleGroup4_4.isOn = false;
                    pcRule.un32MaxTimes = uint.Parse(OldTempGameRule["un32MaxTimes"].ToString());
                    switch (int.Parse(OldTempGameRule["un32MaxTimes"].ToString()))
                    {
                        case 2:
                            PlaySetPanelToggleGroup4_1.isOn = true;
                            break;
                        case 3:
                            PlaySetPanelToggleGroup4_2.isOn = true;
                            break;
                        case 4:
                            PlaySetPanelToggleGroup4_3.isOn = true;
                            break;
                        case 0:
                            PlaySetPanelToggleGroup4_4.isOn = true;
                            break;
                    }
                }

                if (OldTempGameRule["eDianGangHua"] != null && PlaySetPanelToggleGroup10_1 != null)
                {
                    PlaySetPanelToggleGroup10_1.isOn = false;
                    PlaySetPanelToggleGroup10_2.isOn = false;
                    // A stored 1 turns 10_2 on and anything else turns 10_1 on. The enum itself is
                    // set by the tail (10_2 gives ZhiMo, 10_1 gives DianPao).
                    if (int.Parse(OldTempGameRule["eDianGangHua"].ToString()) == 1)
                    {
                        PlaySetPanelToggleGroup10_2.isOn = true;
                    }
                    else
                    {
                        PlaySetPanelToggleGroup10_1.isOn = true;
                    }
                }
                if (OldTempGameRule["bIfHuanSanZhang"] != null)
                {
                    // Group 10 keys set only the toggles. The rule picks them up in the handler
                    // tail, which runs for each fired change and again in ReloadPanel's final
                    // call.
                    PlaySetPanelToggleGroup10_3.isOn = bool.Parse(OldTempGameRule["bIfHuanSanZhang"].ToString());
                }
                if (OldTempGameRule["bIfHuJiaoZhuanYi"] != null)
                {
                    PlaySetPanelToggleGroup10_4.isOn = bool.Parse(OldTempGameRule["bIfHuJiaoZhuanYi"].ToString());
                }
                if (OldTempGameRule["bIfMengQing2Times"] != null)
                {
                    PlaySetPanelToggleGroup10_5.isOn = bool.Parse(OldTempGameRule["bIfMengQing2Times"].ToString());
                }
                if (OldTempGameRule["bIfDaiYaoJiu4Time"] != null)
                {
                    PlaySetPanelToggleGroup10_6.isOn = bool.Parse(OldTempGameRule["bIfDaiYaoJiu4Time"].ToString());
                }
                if (OldTempGameRule["bIfTianDiHu32Times"] != null)
                {
                    PlaySetPanelToggleGroup10_7.isOn = bool.Parse(OldTempGameRule["bIfTianDiHu32Times"].ToString());
                }
            }

            //倍数
            if (PlaySetPanelToggleGroup1_1.isOn)
            {
                // The first group 1 toggle that is on sets the multiplier. If none is on, juBase
                // keeps its earlier value. 1_1 is read without a null check, so every play way's
                // panel needs it.
                juBase = 1;
            }
            else if (PlaySetPanelToggleGroup1_2.isOn)
            {
                juBase = 2;
            }
            else if (PlaySetPanelToggleGroup1_3.isOn)
            {
                juBase = 3;
            }
            else if (PlaySetPanelToggleGroup1_4.isOn)
            {
                juBase = 4;
            }
        }

        //控件点击回调
        private void OnValue_PlaySetPanelToggle(Boolean IsOn, string ToggeName)
        {
            // Dispatches on the toggle name. Single-choice branches act only on the on event,
            // because off events from a sibling being cleared (as InitPanel does) must not
            // overwrite the value. Checkbox branches in group 6 act on both states. Every call,
            // even an unmatched name, then runs the shared tail below.
            if (ToggeName.Equals("ToggleGroup3_1") && IsOn != false)
            {
                pcRule.eFriendPayWay = EFriendPayWay.eFriendPayWay_HouseOwnerPay;
            }
            else if (ToggeName.Equals("ToggleGroup3_2") && IsOn != false)
            {
                pcRule.eFriendPayWay = EFriendPayWay.eFriendPayWay_AAPay;
            }
            else if (ToggeName.Equals("ToggleGroup2_1") && IsOn != false)
            {
                // For JLMJ, 2 players makes 6_1 unclickable without changing its state or
                // bIfDianPaoBaoXJia; 3 or 4 players makes it clickable again.
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    PlaySetPanelToggleGroup6_1.interactable = false;
                }
                pcRule.un32PlayerNum = 2;
            }
            else if (ToggeName.Equals("ToggleGroup2_2") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    PlaySetPanelToggleGroup6_1.interactable = true;
                }
                pcRule.un32PlayerNum = 3;
            }
            else if (ToggeName.Equals("ToggleGroup2_3") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    PlaySetPanelToggleGroup6_1.interactable = true;
                }
                pcRule.un32PlayerNum = 4;
            }
            else if (ToggeName.Equals("ToggleGroup1_1") && IsOn != false)
            {
                // Group 1 sets juBase 1 to 4 in every play way. The stored count differs: circles
                // 2/4/6/8 for JLMJ, rounds 10/20/30/40 for JLHHMJ, and 4/8/16/32 for XLCH and
                // XZDD.
                juBase = 1;
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32CircleNum = 2;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.un32RoundNum = 10;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32RoundNum = 4;
                }
            }
            else if (ToggeName.Equals("ToggleGroup1_2") && IsOn != false)
            {
                juBase = 2;
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32CircleNum = 4;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.un32RoundNum = 20;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32RoundNum = 8;
                }
            }
            else if (ToggeName.Equals("ToggleGroup1_3") && IsOn != false)
            {
                juBase = 3;
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32CircleNum = 6;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.un32RoundNum = 30;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32RoundNum = 16;
                }
            }
            else if (ToggeName.Equals("ToggleGroup1_4") && IsOn != false)
            {
                juBase = 4;
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32CircleNum = 8;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.un32RoundNum = 40;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32RoundNum = 32;
                }
            }
            else if (ToggeName.Equals("ToggleGroup4_1") && IsOn != false)
            {
                // Group 4 has no JLHHMJ branch, so its toggles change nothing there. 4_4 stores 40
                // for JLMJ and 0 for XLCH and XZDD.
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32MaxTimes = 16;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32MaxTimes = 2;
                }
            }
            else if (ToggeName.Equals("ToggleGroup4_2") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32MaxTimes = 32;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32MaxTimes = 3;
                }
            }
            else if (ToggeName.Equals("ToggleGroup4_3") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32MaxTimes = 64;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32MaxTimes = 4;
                }
            }
            else if (ToggeName.Equals("ToggleGroup4_4") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    pcRule.un32MaxTimes = 40;
                }
                else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    pcRule.un32MaxTimes = 0;
                }
            }
            else if (ToggeName.Equals("ToggleGroup4_5") && IsOn != false)
            {
                // The only group 4 option without a play-way check: it stores 80 whichever play
                // way is active.
                pcRule.un32MaxTimes = 80;
            }
            else if (ToggeName.Equals("ToggleGroup5_1") && IsOn != false)
            {
                // Any non-zero score shows the child holding 5_5 and 5_6 again after a 0 choice
                // hid it.
                m_pcToggleGroup.gameObject.SetActive(true);
                pcRule.un32GuangGuoScore = 100;
            }
            else if (ToggeName.Equals("ToggleGroup5_2") && IsOn != false)
            {
                m_pcToggleGroup.gameObject.SetActive(true);
                pcRule.un32GuangGuoScore = 200;
            }
            else if (ToggeName.Equals("ToggleGroup5_3") && IsOn != false)
            {
                m_pcToggleGroup.gameObject.SetActive(true);
                pcRule.un32GuangGuoScore = 500;
            }
            else if (ToggeName.Equals("ToggleGroup5_4") && IsOn != false)
            {
                // A score of 0 hides the category options; the stored eEGuangGuoCate is left
                // unchanged.
                m_pcToggleGroup.gameObject.SetActive(false);
                pcRule.un32GuangGuoScore = 0;
            }
            else if (ToggeName.Equals("ToggleGroup5_7") && IsOn != false)
            {
                m_pcToggleGroup.gameObject.SetActive(true);
                pcRule.un32GuangGuoScore = 50;
            }
            else if (ToggeName.Equals("ToggleGroup5_5") && IsOn != false)
            {
                pcRule.eEGuangGuoCate = EGuangGuoCate.eGuangGuoCate_FullCircle;
            }
            else if (ToggeName.Equals("ToggleGroup5_6") && IsOn != false)
            {
                pcRule.eEGuangGuoCate = EGuangGuoCate.eGuangGuoCate_StopWhileNOFen;
            }
            else if (ToggeName.Equals("ToggleGroup6_1"))
            {
                // Group 6 toggles are independent checkboxes, so both on and off are written to
                // the rule.
                pcRule.bIfDianPaoBaoXJia = IsOn;
            }
            else if (ToggeName.Equals("ToggleGroup6_2"))
            {
                pcRule.bIfXiaoJiFeiDan = IsOn;
            }
            else if (ToggeName.Equals("ToggleGroup6_3"))
            {
                pcRule.bIfYaoJiuDan = IsOn;
                // 6_7 depends on 6_3. Turning 6_3 off clears 6_7, whose handler clears
                // bIfYaoJiDanDingShanShe, and turning 6_7 on turns 6_3 on. The same pairing holds
                // between 6_4 and 6_6.
                if (!IsOn) PlaySetPanelToggleGroup6_7.isOn = false;
            }
            else if (ToggeName.Equals("ToggleGroup6_4"))
            {
                pcRule.bIfAnBao = IsOn;
                if (!IsOn) PlaySetPanelToggleGroup6_6.isOn = false;
            }
            else if (ToggeName.Equals("ToggleGroup6_5"))
            {
                pcRule.bIfKuaiBao = IsOn;
            }
            else if (ToggeName.Equals("ToggleGroup6_6"))
            {
                pcRule.bIfYaoJiWanLenBao = IsOn;
                // Turning 6_6 on forces 6_4 on, whose handler sets bIfAnBao true.
                if (IsOn) PlaySetPanelToggleGroup6_4.isOn = true;
            }
            else if (ToggeName.Equals("ToggleGroup6_7"))
            {
                pcRule.bIfYaoJiDanDingShanShe = IsOn;
                if (IsOn) PlaySetPanelToggleGroup6_3.isOn = true;
            }
            else if (ToggeName.Equals("ToggleGroup6_8"))
            {
                pcRule.bIfBiDuiBi = IsOn;
            }
            else if (ToggeName.Equals("ToggleGroup6_9"))
            {
                pcRule.bIfPlayToTheLastCard = IsOn;
            }
            else if (ToggeName.Equals("ToggleGroup6_10"))
            {
                pcRule.bIfSouBaYi = IsOn;
            }
            else if (ToggeName.Equals("ToggleGroup7_1") && IsOn != false)
            {
                // Each base score also fixes n32DianFen and n32HuaFen and caps group 8 at the
                // base. 10 allows only 8_1, 20 allows 8_1 to 8_2, 30 allows 8_1 to 8_3, and 50
                // allows all. For example, with 8_4 (50) on, choosing 7_2 turns 8_2 on, whose
                // handler lowers n32DanFen to 20.
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DiFen = 10;

                    pcRule.n32DianFen = 5;

                    pcRule.n32HuaFen = 5;

                    PlaySetPanelToggleGroup8_2.interactable = false;
                    PlaySetPanelToggleGroup8_3.interactable = false;
                    PlaySetPanelToggleGroup8_4.interactable = false;
                    if (PlaySetPanelToggleGroup8_2.isOn || PlaySetPanelToggleGroup8_3.isOn || PlaySetPanelToggleGroup8_4.isOn)
                    {
                        PlaySetPanelToggleGroup8_1.isOn = true;
                    }
                }
            }
            else if (ToggeName.Equals("ToggleGroup7_2") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DiFen = 20;

                    pcRule.n32DianFen = 10;

                    pcRule.n32HuaFen = 10;

                    PlaySetPanelToggleGroup8_2.interactable = true;
                    PlaySetPanelToggleGroup8_3.interactable = false;
                    PlaySetPanelToggleGroup8_4.interactable = false;
                    if (PlaySetPanelToggleGroup8_3.isOn || PlaySetPanelToggleGroup8_4.isOn)
                    {
                        PlaySetPanelToggleGroup8_2.isOn = true;
                    }
                }
            }
            else if (ToggeName.Equals("ToggleGroup7_3") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DiFen = 30;

                    pcRule.n32DianFen = 20;

                    pcRule.n32HuaFen = 20;

                    PlaySetPanelToggleGroup8_2.interactable = true;
                    PlaySetPanelToggleGroup8_3.interactable = true;
                    PlaySetPanelToggleGroup8_4.interactable = false;
                    if (PlaySetPanelToggleGroup8_4.isOn)
                    {
                        PlaySetPanelToggleGroup8_3.isOn = true;
                    }
                }
            }
            else if (ToggeName.Equals("ToggleGroup7_4") && IsOn != false)
            {
                // The top base score lifts every cap; the current group 8 choice is kept.
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DiFen = 50;

                    pcRule.n32DianFen = 30;

                    pcRule.n32HuaFen = 30;

                    PlaySetPanelToggleGroup8_2.interactable = true;
                    PlaySetPanelToggleGroup8_3.interactable = true;
                    PlaySetPanelToggleGroup8_4.interactable = true;
                }
            }
            else if (ToggeName.Equals("ToggleGroup8_1") && IsOn != false)
            {
                // n32DanFen is set only for JLHHMJ; in other play ways these toggles have no
                // effect.
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DanFen = 10;
                }
            }
            else if (ToggeName.Equals("ToggleGroup8_2") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DanFen = 20;
                }
            }
            else if (ToggeName.Equals("ToggleGroup8_3") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DanFen = 30;
                }
            }
            else if (ToggeName.Equals("ToggleGroup8_4") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    pcRule.n32DanFen = 50;
                }
            }
            else if (ToggeName.Equals("ToggleGroup9_1") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    // Choosing four or two hong zhong turns 9_6 off, and its handler path runs
                    // with IsOn false, which matches no branch here.
                    PlaySetPanelToggleGroup9_6.isOn = false;
                }
            }
            else if (ToggeName.Equals("ToggleGroup9_2") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    PlaySetPanelToggleGroup9_6.isOn = false;
                }
            }
            else if (ToggeName.Equals("ToggleGroup9_6") && IsOn != false)
            {
                if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    // Turning 9_6 on also turns 9_7 on. Nothing here reacts to 9_7 turning off, so
                    // the pair can still be split afterwards.
                    PlaySetPanelToggleGroup9_7.isOn = true;
                }
            }


            //以上为Toggle开关响应效果
            if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
            {
                // Runs on every call, so the label follows the player count: 4 players shows
                // "点炮包3家" and 2 players "点炮包1家". Both the Background and Checkmark labels get the
                // same text, and these lookups have no null checks.
                PlaySetPanelToggleGroup6_1.transform.Find("Background/Label").GetComponent<Text>().text = PlaySetPanelToggleGroup6_1.transform.Find("Checkmark/Label").GetComponent<Text>().text = "点炮包" + (pcRule.un32PlayerNum - 1).ToString() + "家";
            }
            else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
            {
                // Recopies all of group 9 into the rule on every call, so the toggles, not the
                // earlier defaults or parsed values, decide these fields. With both 9_1 and 9_2
                // off, the count is zero regardless of 9_7.
                if (PlaySetPanelToggleGroup9_1.isOn)
                {
                    pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_4;
                }
                else if (PlaySetPanelToggleGroup9_2.isOn)
                {
                    pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_2;
                }
                else
                {
                    pcRule.eHongZhongNum = EHongZhongNum.eHongZhongNum_0;
                }

                pcRule.bIfMaoYan = PlaySetPanelToggleGroup9_3.isOn;
                pcRule.bIfAnDanMingPai = PlaySetPanelToggleGroup9_4.isOn;

                // Only two outcomes are possible here, EveryRound when 9_5 is on and NoPiao
                // otherwise.
                if (PlaySetPanelToggleGroup9_5.isOn)
                {
                    pcRule.ePiao = EGamePlayWay_TotalMJ_Piao.eGamePlayWay_TotalMJ_Piao_EveryRound;
                }
                else
                {
                    pcRule.ePiao = EGamePlayWay_TotalMJ_Piao.eGamePlayWay_TotalMJ_Piao_NoPiao;
                }
                pcRule.bIfGangShangJieHua = PlaySetPanelToggleGroup9_6.isOn;
                pcRule.bIfDianPaoHu = PlaySetPanelToggleGroup9_7.isOn;
            }
            else if (PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH || PlayWayID_TotalMJ == EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
            {
                // eDianGangHua changes only when 10_1 or 10_2 is on; with both off it keeps its
                // previous value.
                if (PlaySetPanelToggleGroup10_2.isOn)
                {
                    pcRule.eDianGangHua = EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_ZhiMo;
                }
                else if (PlaySetPanelToggleGroup10_1.isOn)
                {
                    pcRule.eDianGangHua = EGameKindRule_TotalMJ_DianGangHua.eGameKindRule_TotalMJ_DianGangHua_DianPao;
                }
                pcRule.bIfHuanSanZhang = PlaySetPanelToggleGroup10_3.isOn;
                pcRule.bIfHuJiaoZhuanYi = PlaySetPanelToggleGroup10_4.isOn;
                pcRule.bIfMengQing2Times = PlaySetPanelToggleGroup10_5.isOn;
                pcRule.bIfDaiYaoJiu4Time = PlaySetPanelToggleGroup10_6.isOn;
                pcRule.bIfTianDiHu32Times = PlaySetPanelToggleGroup10_7.isOn;
            }

            //房费AA和房主支付重算数; 
            if (pcRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
            {
                // Owner-pay shows juBase times players, AA shows juBase. For example, juBase 2
                // with 3 players gives ×6 for owner-pay and ×2 for AA. The int times uint product
                // is computed as long, so no uint wrap occurs.
                transform.Find("ToggleGroup3/GameRoomCardHit/Text").GetComponent<Text>().text = "×" + (juBase * pcRule.un32PlayerNum);
            }
            else
            {
                transform.Find("ToggleGroup3/GameRoomCardHit/Text").GetComponent<Text>().text = "×" + juBase;
            }

            // When the pay-way group exists, both costs are written to their own labels regardless
            // of which option is selected.
            if (PlaySetPanelToggleGroup3_1 != null)
            {
                transform.Find("ToggleGroup3/Fangzhunum").GetComponent<Text>().text = "×" + (juBase * pcRule.un32PlayerNum);
                transform.Find("ToggleGroup3/AAnum").GetComponent<Text>().text = "×" + juBase;
            }
            // The whole rule is saved on every call, including each call fired during InitPanel's
            // replay. The save uses the play way's own key, so the last write reflects the toggles
            // at that moment; tempPcRule is never stored here.
            string tempaPcRule = JsonMapper.ToJson(pcRule);
            Framework_CUtils.SavePlayerPrefs("GameRule_" + PlayWayID_TotalMJ.ToString(), tempaPcRule);
        }

    }
}
