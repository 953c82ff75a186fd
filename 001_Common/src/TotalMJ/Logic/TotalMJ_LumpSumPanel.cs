/*
 * Shows an end-of-session summary. Each seat with a current or last user gets a row with head
 * image, name, rounds played, rounds won and score change, ranked by the seat's Score from highest
 * down. CurGameRoom must be set after the panel is created and before Start, because Start builds
 * the rows from it. While enabled, the panel listens for the plaza's show-or-hide-button event and
 * toggles its button bar. Exit returns the user to the plaza and destroys the panel, and the other
 * button asks the plaza for an activity award.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;

namespace TotalMJ.Logic
{
    public class TotalMJ_LumpSumPanel : MonoBehaviour
    {
        private Transform m_pcItem1;
        private Transform m_pcItem2;
        private Transform m_pcItem3;
        private Transform m_pcItem4;
        private Button m_pcExitRoonBtn;
        private Button m_pcShayeBtn;
        /// <summary>
        /// Tracks whether the event listener is registered, so it is never added twice or removed
        /// when absent. OnDisable followed by OnDestroy calls the remove path twice, and this flag
        /// makes the second call do nothing.
        /// </summary>
        private bool m_bIfListenerAdd;


        private Common_User SelfGameUser
        {
            get
            {
                return Common_MainLogic.SelfUser;
            }
        }

        private void Awake()
        {
            m_pcItem1 = this.transform.Find("Panel/Item1");
            m_pcItem2 = this.transform.Find("Panel/Item2");
            m_pcItem3 = this.transform.Find("Panel/Item3");
            m_pcItem4 = this.transform.Find("Panel/Item4");
            m_pcExitRoonBtn = this.transform.Find("Panel/Btn/ExitRoonBtn").GetComponent<Button>();
            m_pcShayeBtn = this.transform.Find("Panel/Btn/ShayeBtn").GetComponent<Button>();
        }

        private void Start()
        {
            CheckInitPanel();
            m_pcExitRoonBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_ExitRoonBtn();
            });
            m_pcShayeBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_ShayeBtn();
            });
        }

        private void OnEnable()
        {
            CheckAddGameEventListener();
        }

        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        private void OnDestroy()
        {
            CheckRemoveGameEventListener();
        }

        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);


            m_bIfListenerAdd = true;
        }

        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);


            m_bIfListenerAdd = false;
        }

        private void GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton(bool IfShow)
        {
            // Looks up Panel/Btn again on every event instead of caching it.
            this.transform.Find("Panel/Btn").gameObject.SetActive(IfShow);
        }

        private void OnClick_ExitRoonBtn()
        {
            // The self user's state is set to the plaza before the main logic is asked to exit,
            // and then the panel is removed.
            Common.Logic.Common_MainLogic.SetSelfUserState(Common.Logic.EUserState.eUserState_GamePlaza);
            TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
            Destroy(this.gameObject);
        }

        private void OnClick_ShayeBtn()
        {
            GamePlaza.Logic.GamePlaza_MainLogic.Instance.OnUIAsk_eMsgToCS_AskActivityAward(Common.Logic.Common_MainLogic.SelfUser.GameUserID);
        }


        private void Update()
        {

        }

        /// <summary>
        /// Fills one row and falls back to LastGameUser when the seat is now empty. There is no
        /// null check, so it relies on CheckInitPanel passing only seats where one of the two users
        /// is set.
        /// </summary>
        private void GetGameSestObj(Transform m_pcItem, TotalMJ_GameSeat pcGameSeat)
        {
            TotalMJ_GameSeat gameSeat = pcGameSeat;
            Common_User gameuser = gameSeat.GameUser;
            if (gameuser == null)
            {
                gameuser = gameSeat.LastGameUser;
            }
            Image HeadImage = m_pcItem.Find("Head").GetComponent<Image>();
            // Head sprite order: cached sprite, then a download when the URL is not null, empty or
            // a pair of double quotes, then the default HeadImg_0.
            if (gameuser.GameUserHaed == null)
            {
                if (gameuser.HeaderIconURL != "\"\"" && gameuser.HeaderIconURL != "" && gameuser.HeaderIconURL != null)
                {
                    StartCoroutine(Common_Function.SetHeadImage(gameuser.HeaderIconURL, HeadImage, gameuser));
                }
                else
                {
                    HeadImage.sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }
            }
            else
            {
                HeadImage.sprite = gameuser.GameUserHaed;
            }
            m_pcItem.Find("NameText").GetComponent<Text>().text = gameuser.NickName;
            m_pcItem.Find("DuiJuShuText").GetComponent<Text>().text = "对局数：" + pcGameSeat.GameSeatlumpSunRecord.n32ZongJuShu;
            m_pcItem.Find("ShengJuText").GetComponent<Text>().text = "胜局：" + pcGameSeat.GameSeatlumpSunRecord.n32ShengJuShu;
            // The shown score is n32ScoreChanged from the seat's lump-sum record. The row is
            // switched on only after all its fields are written.
            m_pcItem.Find("Text/ScoreText").GetComponent<Text>().text = pcGameSeat.GameSeatlumpSunRecord.n32ScoreChanged + "";
            m_pcItem.gameObject.SetActive(true);
        }

        private TotalMJ_GameRoom m_pcCurGameRoom;

        public TotalMJ_GameRoom CurGameRoom
        {
            get
            {
                return m_pcCurGameRoom;
            }
            set
            {
                m_pcCurGameRoom = value;
            }
        }

        private void CheckInitPanel()
        {
            // Seats with neither a current nor a last user are skipped, so the list holds 0 to 4
            // seats.
            System.Collections.Generic.List<TotalMJ_GameSeat> pcGameSeatList = new System.Collections.Generic.List<TotalMJ_GameSeat>();

            for (int i = 0; i < 4; i++)
            {
                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));
                Common_User gameuser = pcGameSeat.GameUser;
                if (gameuser == null)
                {
                    gameuser = pcGameSeat.LastGameUser;
                }
                if (gameuser != null)
                {
                    pcGameSeatList.Add(pcGameSeat);
                }
            }

            // Sorts descending by Score, so scores 30, -10, 5 become 30, 5, -10 and fill Item1 to
            // Item3. List.Sort is not stable, so tied seats can come out in either order. Ranking
            // uses Score, while the rows display n32ScoreChanged.
            pcGameSeatList.Sort((TotalMJ_GameSeat a, TotalMJ_GameSeat b) =>
            {
                return b.Score.CompareTo(a.Score);
            });

            // Rows beyond the list's count are never touched and keep whatever active state they
            // already had.
            for (int i = 0; i < pcGameSeatList.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            GetGameSestObj(m_pcItem1, pcGameSeatList[i]);
                        }
                        break;
                    case 1:
                        {
                            GetGameSestObj(m_pcItem2, pcGameSeatList[i]);
                        }
                        break;
                    case 2:
                        {
                            GetGameSestObj(m_pcItem3, pcGameSeatList[i]);
                        }
                        break;
                    case 3:
                        {
                            GetGameSestObj(m_pcItem4, pcGameSeatList[i]);
                        }
                        break;
                    default: break;
                }
            }
        }

    }

}
