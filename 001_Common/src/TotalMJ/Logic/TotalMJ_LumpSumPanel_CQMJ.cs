/*
 * Shows the end-of-session summary for the CQMJ panel. Seats with a current or last user are
 * ordered by the score change in their lump-sum record, lowest first, and each fills one of four
 * rows with head image, name, rounds played, rounds won and score change. Rows beyond the seat
 * count are hidden afterwards. CurGameRoom must be set before Start runs. Unlike the general
 * summary panel it registers no event listener, and its buttons exit to the plaza or ask for an
 * activity award.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;

namespace TotalMJ.Logic
{
    public class TotalMJ_LumpSumPanel_CQMJ : MonoBehaviour
    {
        private Transform m_pcItem1;
        private Transform m_pcItem2;
        private Transform m_pcItem3;
        private Transform m_pcItem4;
        private Button m_pcExitRoonBtn;
        private Button m_pcShayeBtn;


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
                this.OnClick_ShayeBtn("吃着火锅唱着歌，牌就胡了");
            });
        }

        private void OnClick_ExitRoonBtn()
        {
            // Sets the self user back to the plaza state, asks the main logic to exit, then
            // destroys the panel.
            Common.Logic.Common_MainLogic.SetSelfUserState(Common.Logic.EUserState.eUserState_GamePlaza);
            TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
            Destroy(this.gameObject);
        }

        private void OnClick_ShayeBtn(string ShayeStr)
        {
            GamePlaza.Logic.GamePlaza_MainLogic.Instance.OnUIAsk_eMsgToCS_AskActivityAward(Common.Logic.Common_MainLogic.SelfUser.GameUserID);
        }

        private void Update()
        {

        }

        /// <summary>
        /// Returns with the row unchanged when the seat has neither a current nor a last user.
        /// Otherwise it writes head, name, round counts and score change. It never activates the
        /// row, so visibility comes from the prefab and from CheckInitPanel's hiding.
        /// </summary>
        private void GetGameSestObj(Transform m_pcItem, TotalMJ_GameSeat pcGameSeat)
        {
            for (int i = 0; i < 4; i++)
            {
                TotalMJ_GameSeat gameSeat = pcGameSeat;
                Common_User gameuser = gameSeat.GameUser;
                if (gameuser == null)
                {
                    gameuser = gameSeat.LastGameUser;
                }
                if (gameuser == null)
                {
                    return;
                }
                Image HeadImage = m_pcItem.Find("Head").GetComponent<Image>();
                // Head sprite order: cached sprite, then a download when the URL is not null,
                // empty or a pair of double quotes, then the default HeadImg_0.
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
                // Shows n32ScoreChanged, the same value the sort in CheckInitPanel orders by.
                m_pcItem.Find("Text/ScoreText").GetComponent<Text>().text = pcGameSeat.GameSeatlumpSunRecord.n32ScoreChanged + "";
            }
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
            System.Collections.Generic.List<TotalMJ_GameSeat> pcGameSeatList = new System.Collections.Generic.List<TotalMJ_GameSeat>();

            for (int i = 0; i < 4; i++)
            {
                TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));

                // Keeps a seat if either user is set. Its GameSeatlumpSunRecord is read later even
                // when only LastGameUser is present.
                if (pcGameSeat.GameUser != null || pcGameSeat.LastGameUser != null)
                {
                    pcGameSeatList.Add(pcGameSeat);
                }
            }

            // Exchange sort, ascending by n32ScoreChanged: for each position i, every later entry
            // with a smaller score is swapped in. Example: 20, -5, 10 becomes -5, 20, 10 at i=0
            // and then -5, 10, 20 at i=1, so Item1 shows -5. Lists of 0 or 1 entries skip the
            // loop.
            for (int i = 0; i < pcGameSeatList.Count - 1; ++i)
            {
                for (int j = i + 1; j < pcGameSeatList.Count; ++j)
                {
                    int score1 = 0;
                    if (pcGameSeatList[i] != null)
                    {
                        score1 = pcGameSeatList[i].GameSeatlumpSunRecord.n32ScoreChanged;
                    }
                    int score2 = 0;
                    if (pcGameSeatList[j] != null)
                    {
                        score2 = pcGameSeatList[j].GameSeatlumpSunRecord.n32ScoreChanged;
                    }

                    if (score1 > score2)
                    {
                        var temp = pcGameSeatList[i];
                        pcGameSeatList[i] = pcGameSeatList[j];
                        pcGameSeatList[j] = temp;
                    }
                }
            }

            // Position in the sorted list picks the row, so Item1 always gets the lowest score
            // change.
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
            // Hides rows past the seat count: 1 seat hides Item2 to Item4, 2 seats hide Item3 and
            // Item4, and 3 seats hide Item4. With 0 or 4 seats nothing is hidden.
            if (pcGameSeatList.Count == 1)
            {
                m_pcItem2.gameObject.SetActive(false);
                m_pcItem3.gameObject.SetActive(false);
                m_pcItem4.gameObject.SetActive(false);
            }
            if (pcGameSeatList.Count == 2)
            {
                m_pcItem3.gameObject.SetActive(false);
                m_pcItem4.gameObject.SetActive(false);
            }
            if (pcGameSeatList.Count == 3)
            {
                m_pcItem4.gameObject.SetActive(false);
            }
        }

    }

}
