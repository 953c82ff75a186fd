/*
 * Drives one player seat's on-table display in the mahjong room, keeping a 3D and a 2D copy of
 * each badge in step. Awake caches child transforms by fixed hierarchy paths and preloads sixteen
 * expression prefabs. SetGameSeatInfo then binds a TotalMJ_GameSeat. Every setter that takes a
 * Common_User compares that user's GameUserID with the bound seat's and returns on a mismatch, so
 * only the seat holding that user reacts. The PlayerPrefs flag "HeadToggle" chooses whether the
 * 3DUI or the 2DUI branch is visible, and which branch chat goes to. OnEnable tweens each seat
 * from a fixed start position into place with DOTween.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework;
using Common;
using TotalMJ.Logic;
using System.Collections;
using System.Collections.Generic;
using GamePlaza.Present;
using Common.Logic;
using DG.Tweening;



namespace TotalMJ.Logic
{
    public class TotalMJ_GameSeatTra : MonoBehaviour
    {
        /// <summary>
        /// Most badges exist twice, once under 3DUI and once under 2DUI, and the setters switch
        /// both copies of a pair together; all of these are resolved once in Initialized.
        /// </summary>
        private Transform m_pcSpeekPopTra;
        private Transform m_pcFaceTra;
        private Transform m_pcPlayerInfo;
        private Transform m_pcPlayerNane;   //个人名字Bg
        private Transform m_pcFenShu;
        private Transform m_pcFenShu2D;
        private Transform m_pcDanNum;
        private Transform m_pcDanNum2D;
        private Transform m_pcReadyImg;
        private Transform m_pcReadyImg2D;       //准备
        private Transform m_pcGameBankerImg;
        private Transform m_pcGameBankerImg2D;      //庄
        private Transform m_pcTingPaiImage;
        private Transform m_pcTingPaiImage2D;        //听
        private Transform m_pcPiaofenImage;
        private Transform m_pcPiaofenImage2D;
        private Transform m_pcChatPanel;            //文字聊天
        private Transform m_pcTuoGuanTra;
        private Transform m_pcDuanXianTra;
        private Transform m_pcDuanXianTra2D;        //	断线2D
        private Transform m_pcHupaiImg;
        private Transform m_pcHupaiImg2D;
        private Transform m_pcDingqueImg;
        private Transform m_pcDingqueImg2D;
        private Transform m_pcDebtImg;
        private Transform m_pcDebtImg2D;
        private Transform m_pcWaitingImg;
        private Transform m_pcWaitingImg2D;
        private Transform m_pcFocus2D;
        private Transform m_pcFocus3D;

        private Image m_pcFaceImage;          //头像
        /// <summary>
        /// These two, together with m_pcChatPanel and m_pcChatPanelText, are looked up again by
        /// initChatPanel on every chat call, so they follow the current HeadToggle branch.
        /// </summary>
        private Image m_pcChatExpressionImage;      //表情聊天
        private Image m_pcGoldImage;    //自己的头像旁金币图片
        private Text m_pcPlayerNaneText;
        private Text m_pcFenShuText;
        private Text m_pcDanNumText;
        private Text m_pcChatPanelText;     //聊天文字

        /// <summary>
        /// Assigned from outside this class; SetGameUserGoldOrFraction reads them only when a
        /// particular product ID is running.
        /// </summary>
        private Sprite m_pcFenShuSprite;
        private Sprite m_pcJinDouSprite;

        /// <summary>
        /// One cached one-second wait that OffChatPanel reuses for each of its five steps.
        /// </summary>
        WaitForSeconds waitforTime;

        /// <summary>
        /// Holds the expression prefabs in asset-name order, so index k holds the asset named k+1.
        /// </summary>
        private List<GameObject> m_pcExpressionObjList;

        private TotalMJ_GameSeat m_pcGameSeat;

        /// <summary>
        /// Keeps Initialized from running twice.
        /// </summary>
        private bool isInit;

        public List<GameObject> ExpressionObjList
        {
            get
            {
                // Lazily creates an empty list if read before Initialized has filled it.
                if (m_pcExpressionObjList == null)
                {
                    m_pcExpressionObjList = new List<GameObject>();
                }
                return m_pcExpressionObjList;
            }
            set
            {
                m_pcExpressionObjList = value;
            }
        }

        public Sprite FenShuSprite
        {
            get { return m_pcFenShuSprite; }
            set { m_pcFenShuSprite = value; }
        }

        public Sprite JinDouSprite
        {
            get { return m_pcJinDouSprite; }
            set { m_pcJinDouSprite = value; }
        }

        public TotalMJ_GameSeat GameSeat
        {
            get
            {
                return m_pcGameSeat;
            }
            set
            {
                m_pcGameSeat = value;
            }
        }
        #region Untiy生命周期
        void Awake()
        {
            Initialized();
        }

        /// <summary>
        /// Each tween runs only when the seat sits exactly at its start value, so re-enabling a
        /// seat that is already in place does nothing.
        /// </summary>
        private void OnEnable()
        {
            // Seats 1 and 3 tween anchoredPosition to fixed targets over 0.5 s.
            if (transform.name == "GameSeat_1")
            {
                if (transform.GetComponent<RectTransform>().anchoredPosition.y == -264)
                {
                    DOTween.To(() => transform.GetComponent<RectTransform>().anchoredPosition, v => transform.GetComponent<RectTransform>().anchoredPosition = v, new Vector2(-880f, 159.6992f), 0.5f);
                }
            }
            else if (transform.name == "GameSeat_2")
            {
                // Seats 2 and 4 tween only the x of offsetMax or offsetMin to 0 and keep y; for
                // example, GameSeat_2 with offsetMax.x of 1200 ends at 0 after 0.5 s.
                if (transform.GetComponent<RectTransform>().offsetMax.x == 1200f)
                {
                    DOTween.To(() => transform.GetComponent<RectTransform>().offsetMax, v => transform.GetComponent<RectTransform>().offsetMax = v, new Vector2(0, transform.GetComponent<RectTransform>().offsetMax.y), 0.5f);
                }
            }
            if (transform.name == "GameSeat_3")
            {
                if (transform.GetComponent<RectTransform>().anchoredPosition.y == 185)
                {
                    DOTween.To(() => transform.GetComponent<RectTransform>().anchoredPosition, v => transform.GetComponent<RectTransform>().anchoredPosition = v, new Vector2(460.0001f, -159.9999f), 0.5f);
                }
            }
            else if (transform.name == "GameSeat_4")
            {
                if (transform.GetComponent<RectTransform>().offsetMin.x == -1200)
                {
                    DOTween.To(() => transform.GetComponent<RectTransform>().offsetMin, v => transform.GetComponent<RectTransform>().offsetMin = v, new Vector2(0, transform.GetComponent<RectTransform>().offsetMin.y), 0.5f);
                }
            }
        }

        void Start()
        {
           
        }

        void Update()
        {
            
        }
        #endregion
        #region 初始化

        /// <summary>
        /// The prefab must contain these paths: a missing PlayerInfo, PlayName, FenShu, DanNum or
        /// Face throws when a child or component is read from it below.
        /// </summary>
        private void Initialized()
        {
            if (isInit)
            {
                return;
            }

            m_pcSpeekPopTra = this.transform.Find("3DUI/SpeekPop");
            m_pcFaceTra = this.transform.Find("2DUI/Face");
            m_pcFenShu2D = this.transform.Find("2DUI/FenShu");
            m_pcPlayerInfo = this.transform.Find("3DUI/PlayerInfo");
            m_pcPlayerNane = this.m_pcPlayerInfo.Find("PlayName");
            m_pcFenShu = this.m_pcPlayerInfo.Find("FenShu");
            m_pcDanNum = this.m_pcPlayerInfo.Find("DanNum");//局术3D
            m_pcDanNum2D = this.transform.Find("2DUI/DanNum");//局术2D		
            m_pcReadyImg = this.transform.Find("3DUI/ReadyImg");
            m_pcReadyImg2D = this.transform.Find("2DUI/ReadyImg");
            m_pcGameBankerImg = this.transform.Find("3DUI/Zu/GameBankerImg");
            m_pcGameBankerImg2D = this.transform.Find("2DUI/Face/GameBankerImg");
            m_pcTingPaiImage = this.transform.Find("3DUI/Zu/TingPaiImage");
            m_pcTingPaiImage2D = this.transform.Find("2DUI/Zu/TingPaiImage");
            m_pcPiaofenImage = this.transform.Find("3DUI/Zu/PiaofenImg");
            m_pcPiaofenImage2D = this.transform.Find("2DUI/Zu/PiaofenImg");
            m_pcDingqueImg = this.transform.Find("3DUI/DingQueImg");
            m_pcDingqueImg2D = this.transform.Find("2DUI/Face/DingQueImg");
            m_pcTuoGuanTra = this.transform.Find("3DUI/State/TuoGuan");
            m_pcDuanXianTra = this.transform.Find("3DUI/State/DuanXian");
            m_pcDuanXianTra2D = this.transform.Find("2DUI/Face/DuanxianImg");
            m_pcHupaiImg = this.transform.Find("3DUI/HuPaiImg");
            m_pcHupaiImg2D = this.transform.Find("2DUI/HuPaiImg");
            m_pcFocus2D = this.transform.Find("2DUI/Focus");
            // The 3D focus marker is a child of the name bar, not of the seat root.
            m_pcFocus3D = m_pcPlayerNane.Find("focus3d");
            m_pcDebtImg = this.transform.Find("3DUI/DebtImage");
            m_pcDebtImg2D = this.transform.Find("2DUI/Face/DebtImage");
            m_pcWaitingImg = this.transform.Find("3DUI/WaitPayImage");
            m_pcWaitingImg2D = this.transform.Find("2DUI/WaitPayImage");


            m_pcFaceImage = m_pcFaceTra.GetComponent<Image>();
            m_pcGoldImage = m_pcFenShu.transform.Find("Image/Gold").GetComponent<Image>();
            m_pcPlayerNaneText = m_pcPlayerNane.Find("Name").GetComponent<Text>();
            m_pcFenShuText = m_pcFenShu.Find("Value").GetComponent<Text>();
            m_pcDanNumText = m_pcDanNum.Find("Text").GetComponent<Text>();
            waitforTime = new WaitForSeconds(1);

            m_pcExpressionObjList = new List<GameObject>();

            // Expression assets are named "1" to "16" in the "TotalMJ" bundle; RefreshExpression
            // reads them back with a one-based index.
            for (int i = 0; i < 16; i++)
            {
                var expressionObj = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", (i + 1).ToString());
                m_pcExpressionObjList.Add((GameObject)expressionObj);
            }

            isInit = true;
        }
        #endregion

        #region 等待按钮
        /// <summary>
        /// This is the only per-user setter that returns when no seat is bound, instead of
        /// dereferencing GameSeat.
        /// </summary>
        public void SetWaitingImg(bool IsShow,Common_User cGameUser, int time = 0)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            this.m_pcWaitingImg.gameObject.SetActive(IsShow);
            this.m_pcWaitingImg2D.gameObject.SetActive(IsShow);
         
        }
        #endregion

        public void SetDebtImg(bool IsShow,Common_User cGameUser)
        {
            // Needs a bound seat, because GameSeat is dereferenced without a null check.
            if (this.GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            this.m_pcDebtImg.gameObject.SetActive(IsShow);
            this.m_pcDebtImg2D.gameObject.SetActive(IsShow);
        }

        #region 头像状态
        //设置头像状态
        public void SetGameSeatInfo(TotalMJ_GameSeat pcGameSeat)
        {
            // A null seat, or a seat with no user, unbinds this seat; after that, every per-user
            // setter except SetWaitingImg throws until a seat is bound again.
            if (pcGameSeat == null || pcGameSeat.GameUser == null)
            {
                GameSeat = null;
                return;
            }

            // With HeadToggle true, the 2D branch is shown and the 3D one hidden; with the default
            // false, it is the other way round.
            transform.Find("3DUI").gameObject.SetActive(!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));
            transform.Find("2DUI").gameObject.SetActive(Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));
            if (GameSeat != null)
            {
                // When the seat is already bound, name and avatar change only if a different user
                // takes it. A user who already has GameUserHaed gets that image as the face.
                if (pcGameSeat.GameUser != null && this.GameSeat.GameUser != null && pcGameSeat.GameUser.GameUserID != this.GameSeat.GameUser.GameUserID)
                {
                    m_pcPlayerNaneText.text = pcGameSeat.GameUser.NickName;//玩家名字UI

                    if (pcGameSeat.GameUser.GameUserHaed == null)
                    {
                        // The URL counts as missing when it is null, empty, or the two-character
                        // string of a pair of double quotes; the face then falls back to the
                        // GamePlaza sprite HeadImg_0.
                        if (pcGameSeat.GameUser.HeaderIconURL != "\"\"" && pcGameSeat.GameUser.HeaderIconURL != "" && pcGameSeat.GameUser.HeaderIconURL != null)
                        {
                            // The download coroutine runs on this component, so deactivating the
                            // seat stops it.
                            StartCoroutine(Common_Function.SetHeadImage(pcGameSeat.GameUser.HeaderIconURL, this.m_pcFaceImage, pcGameSeat.GameUser));
                        }
                        else
                        {
                            this.m_pcFaceImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                        }
                    }
                    else
                    {
                        this.m_pcFaceImage.sprite = pcGameSeat.GameUser.GameUserHaed;
                    }
                }
            }
            else
            {
                // On the first bind, the name is always set and the avatar always comes from the
                // URL or the default; GameUserHaed is not checked on this path.
                if (pcGameSeat.GameUser == null)
                {
                    return;
                }
                m_pcPlayerNaneText.text = pcGameSeat.GameUser.NickName; //玩家名字UI
                if (pcGameSeat.GameUser.HeaderIconURL != "\"\"" && pcGameSeat.GameUser.HeaderIconURL != "" && pcGameSeat.GameUser.HeaderIconURL != null)
                {
                    StartCoroutine(Common_Function.SetHeadImage(pcGameSeat.GameUser.HeaderIconURL, this.m_pcFaceImage, pcGameSeat.GameUser));
                }
                else
                {
                    this.m_pcFaceImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }
            }
            // The face image follows HeadToggle too, so it is hidden in 3D mode.
            m_pcFaceImage.gameObject.SetActive(Framework_CUtils.ReadPlayerPrefs("HeadToggle",false));
                
            GameSeat = pcGameSeat;
            if (GameSeat != null && GameSeat.GameUser != null)
            {
                // The ID is copied into a local, so the click handler keeps the ID from bind time
                // even if GameSeat changes later.
                uint userid = GameSeat.GameUser.GameUserID;
                // Clearing before adding keeps a rebind from stacking a second click handler.
                this.m_pcFaceTra.GetComponent<Button>().onClick.RemoveAllListeners();
                this.m_pcFaceTra.GetComponent<Button>().onClick.AddListener(delegate ()
                {
                    Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                    GamePlaza_Function.OpenUserInfoPanel(userid);
                });
            }

            // On screens wider than 2:1, for example 2340x1080 at about 2.17, the 2DUI of seats 2
            // and 4 moves to x of -200 and +200 with y of -80; it is not moved back when the ratio
            // is 2 or less.
            if ((float)UnityEngine.Screen.width/(float)UnityEngine.Screen.height > 2)
            {
                if (transform.name == "GameSeat_2")
                {
                    transform.Find("2DUI").GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-200, -80, 0);
                }
                if (transform.name == "GameSeat_4")
                {
                    transform.Find("2DUI").GetComponent<RectTransform>().anchoredPosition3D = new Vector3(200, -80f, 0);
                }
            }

           
        }
        #endregion

        #region 设置金币分数
        /// <summary>
        /// Score mode shows the raw score. Other modes show Gold formatted by BIgNumberToZHStr. The
        /// coin icon sprite changes only for the IXVOTEC product.
        /// </summary>
        public void SetGameUserGoldOrFraction(EGameRoomBetKind eGameRoomBetKind, Common_User cGameUser)
        {
            // The texts are read from cGameUser, not from GameSeat.GameUser; the two are only
            // matched by GameUserID.
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            string temp;
            if (EGameRoomBetKind.eGameRoomBetKind_Score == eGameRoomBetKind)
            {
                if (Framework_Entry.ProductID == EProductID.EProductID_QiPai_IXVOTEC)
                {
                    m_pcGoldImage.sprite = this.FenShuSprite;
                }
                m_pcFenShuText.text = temp = cGameUser.Score.ToString();
                // The 2D score Text sits on the FenShu transform itself, while the 3D one is its
                // child "Value"; both get the same string through temp.
                this.m_pcFenShu2D.GetComponent<Text>().text = temp;
            }
            else
            {
                if (Framework_Entry.ProductID == EProductID.EProductID_QiPai_IXVOTEC)
                {
                    m_pcGoldImage.sprite = this.JinDouSprite;
                }
                m_pcFenShuText.text = temp = Framework_CUtils.BIgNumberToZHStr(cGameUser.Gold, true);
                this.m_pcFenShu2D.GetComponent<Text>().text = temp;
            }
        }
        #endregion

        #region 连庄
        public void SetDanShu(bool IsShow, Common_User cGameUser, int n32GangNum)
        {
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            // Hiding leaves the old number in both texts; they are rewritten only when shown, for
            // example 3 becomes "3" in the 3D Text child and the 2D FenShu child.
            this.m_pcDanNum.gameObject.SetActive(IsShow);
            this.m_pcDanNum2D.gameObject.SetActive(IsShow);
            if (IsShow)
            {
                m_pcDanNumText.text = this.m_pcDanNum2D.Find("FenShu").GetComponent<Text>().text = n32GangNum.ToString();
            }
        }
        #endregion

        #region 定缺状态
        public void ShowDingqueImg(EMJCate_TotalMJ eDingque, Common_User cGameUser)
        {
            if (this.GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            // Only values from 10 to 39 show the badge. For example, 25 is shown with
            // TotalMJ_Tips_Tong. A value below 10 hides it and leaves the sprites as they were.
            bool IsShow = ((int)eDingque >= 10) && ((int)eDingque < 40);
            this.m_pcDingqueImg.gameObject.SetActive(IsShow);
            this.m_pcDingqueImg2D.gameObject.SetActive(IsShow);

            if ((int)eDingque >= 30)
            {
                this.m_pcDingqueImg.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_Tips_Tiao");
                this.m_pcDingqueImg2D.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_Tips_Tiao");
            }
            else if ((int)eDingque >= 20)
            {
                this.m_pcDingqueImg.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_Tips_Tong");
                this.m_pcDingqueImg2D.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_Tips_Tong");
            }
            else if ((int)eDingque >= 10)
            {
                this.m_pcDingqueImg.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_Tips_Wan");
                this.m_pcDingqueImg2D.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "TotalMJ_Tips_Wan");
            }
        }
        #endregion

        #region 玩家准备状态
        public void ShowPlayerReady(bool IsShow, Common_User cGameUser)
        {
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            this.m_pcReadyImg.gameObject.SetActive(IsShow);
            this.m_pcReadyImg2D.gameObject.SetActive(IsShow);
        }
        #endregion

        #region 玩家胡牌状态
        public void ShowPlayerHupai(bool IsShow, Common_User cGameUser)
        {
            if (this.GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            this.m_pcHupaiImg.gameObject.SetActive(IsShow);
            this.m_pcHupaiImg2D.gameObject.SetActive(IsShow);
        }
        #endregion

        #region 玩家托管状态
        public void ShowTuoGuanTra(bool IsShow, Common_User cGameUser)
        {
            if (this.GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            // The managed-play badge has only a 3D copy, and a seat without it returns silently.
            if (this.m_pcTuoGuanTra == null)
            {
                return;
            }

            this.m_pcTuoGuanTra.gameObject.SetActive(IsShow);
        }
        #endregion

        #region 玩家断线状态
        public void ShowDuanXianTra(bool IsShow, Common_User cGameUser)
        {
            if (this.GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            // Only the 3D copy is checked for null; the 2D copy is expected to be present.
            if (this.m_pcDuanXianTra == null)
            {
                return;
            }

            this.m_pcDuanXianTra.gameObject.SetActive(IsShow);
            this.m_pcDuanXianTra2D.gameObject.SetActive(IsShow);
        }
        #endregion

        #region 庄  听 飘

        public void SetGameBankerImg(bool IsShow, Common_User cGameUser)
        {
            // Banker, ting and piao follow the same pattern: a bound seat with a matching ID, then
            // both copies set to IsShow.
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            this.m_pcGameBankerImg.gameObject.SetActive(IsShow);
            this.m_pcGameBankerImg2D.gameObject.SetActive(IsShow);
        }

        public void SetTingTra(bool IsShow, Common_User cGameUser)
        {
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            this.m_pcTingPaiImage.gameObject.SetActive(IsShow);
            this.m_pcTingPaiImage2D.gameObject.SetActive(IsShow);
        }

        public void SetPiaoTra(bool IsShow, Common_User cGameUser)
        {
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }

            this.m_pcPiaofenImage.gameObject.SetActive(IsShow);
            this.m_pcPiaofenImage2D.gameObject.SetActive(IsShow);

        }

        public void ShowPlayerNaneOrFenShu(bool IsShowNameText, bool IsFenShu)
        {

            // Requires TotalMJ_MainLogic.Instance.CurGameRoom to be set. The name bar and score
            // are switched only in the EGameplay_TotalMJJingDianXingPai play way, while the focus
            // markers follow IsShowNameText in every play way.
            if (TotalMJ_MainLogic.Instance.CurGameRoom.GamePlayWayID == (uint)EPlayType.EGameplay_TotalMJJingDianXingPai)
            {
                if (this.m_pcPlayerNane != null)
                {
                    this.m_pcPlayerNane.gameObject.SetActive(IsShowNameText);
                }

                if (this.m_pcFenShu != null)
                {
                    this.m_pcFenShu.gameObject.SetActive(IsFenShu);
                }
            }

            if (this.m_pcFocus3D != null)
            {

                this.m_pcFocus3D.gameObject.SetActive(IsShowNameText);
            }

            if (this.m_pcFocus2D != null)
            {
                this.m_pcFocus2D.gameObject.SetActive(IsShowNameText);
            }

        }
        #endregion

        #region 文字聊天 表情聊天

        public void RefreshChatPanel(bool IsShow, Common_User cGameUser, string ChatInfo)
        {
            // IsShow false is ignored, so a chat message is hidden only by the OffChatPanel timer.
            if (GameSeat.GameUser.GameUserID != cGameUser.GameUserID || !IsShow)
            {
                return;
            }
            initChatPanel();
            this.m_pcChatPanel.gameObject.SetActive(IsShow);
            m_pcChatPanelText.text = ChatInfo;
            // Each call starts its own five-second hide timer and does not stop earlier ones.
            StartCoroutine(OffChatPanel());
        }

        IEnumerator OffChatPanel()
        {

            // Five yields of the cached one-second wait make about five seconds.
            int n32waitForTime = 5;
            while (n32waitForTime > 0)
            {
                n32waitForTime--;
                yield return waitforTime;
            }
            // Resolves the branch again, so it hides the panel of whichever branch HeadToggle
            // selects when the timer ends.
            initChatPanel();
            this.m_pcChatPanel.gameObject.SetActive(false);
            m_pcChatPanelText.text = null;
        }


        public void RefreshExpression(bool IsShow, Common_User cGameUser, int n32Idx)
        {
            if (this.GameSeat.GameUser.GameUserID != cGameUser.GameUserID || !IsShow)
            {
                return;
            }
            initChatPanel();
            // A fully transparent host Image hides its own sprite, while the spawned child prefab
            // still renders.
            m_pcChatExpressionImage.color = new Color(0, 0, 0, 0);
            m_pcChatExpressionImage.gameObject.SetActive(true);
            // n32Idx is one-based: 1 reads list[0] (asset "1") and 16 reads list[15]; 0 or
            // anything above 16 throws.
            GameObject go = Instantiate(ExpressionObjList[n32Idx - 1]);
            go.transform.SetParent(m_pcChatExpressionImage.transform);
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.Euler(Vector3.zero);
            // The clone is removed after 2 s, but the host image stays active.
            Destroy(go, 2f);
        }

        void initChatPanel()
        {
            // With HeadToggle true, chat uses "2DUI"; otherwise it uses "3DUI".
            string flag = "2DUI";
            if (!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                flag = "3DUI";
            }
            m_pcChatExpressionImage = this.transform.Find(flag + "/ChatExpression").GetComponent<Image>();
            this.m_pcChatPanel = this.transform.Find(flag + "/ChatPanel");
            m_pcChatPanelText = m_pcChatPanel.Find("ChatPhrase").GetComponent<Text>();

        }
        #endregion
    }
}
