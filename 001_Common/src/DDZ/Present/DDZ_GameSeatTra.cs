/*
 * Drives one player seat's widgets at a card table, where each seat holds a 3DUI and a 2DUI
 * subtree and the "HeadToggle" player preference picks which one is shown. Awake calls Initialized
 * once to cache child transforms and sprites. SetGameSeatInfo binds a DDZ_GameSeat and fills in
 * the name, avatar and profile button. Most other public setters first check that the passed
 * user's GameUserID matches the bound seat, so a caller can send one update to every seat and only
 * the matching seat reacts. OnEnable slides seats named GameSeat_1, _2 and _4 in from offscreen
 * positions.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Framework;
using Common.Logic;
using DDZ.Logic;
using Spine.Unity;

namespace DDZ.Present {
    class DDZ_GameSeatTra : MonoBehaviour {
        /// <summary>
        /// Guards Initialized so that a second call keeps the references cached by the first call.
        /// </summary>
        private bool isInit;
        private DDZ_GameSeat m_pcGameSeat;
        private Text m_pcPlayerNaneText;
        private Text m_pcPlayerNaneText2D;
        private Image m_pcFaceImage;
        private Transform m_pcFaceTra;
        private Text m_pcFenShuText;
        private Text m_pcFenShuText2D;
        private Transform m_pcDuanXianTra;
        private Transform m_pcDuanXianTra2D;
        private Transform m_pcTuoGuanTra;
        private Transform m_pcTuoGuanTra2D;
        private Transform m_pcReadyImg;
        private Transform m_pcReadyImg2D;
        private Transform m_pcJiabeiImg;
        private Transform m_pcJiabeiImg2D;
        private Transform m_pcChaojiJiabeiImg;
        private Transform m_pcChaojiJiabeiImg2D;
        private Transform m_pcDizhuImg;
        private Transform m_pcDizhuImg2D;
        private Transform m_pcPaiNumTra;
        private Transform m_pcPaiNumTra2D;
        private Transform m_pcChatPanel;

        private Sprite m_pcNameBGNorSprite2D;
        private Sprite m_pcNameBGRedSprite2D;
        private Sprite m_pcNameBGNorSprite;
        private Sprite m_pcNameBGRedSprite;
        private Image m_pcChatExpressionImage;
        private Text m_pcChatPanelText;
        private WaitForSeconds waitforTime;
        private Transform m_pcDJSTime;
        /// <summary>
        /// Prefab for the landlord-hat Spine animation, loaded once in Initialized and cloned by
        /// SetPlayerDizhu.
        /// </summary>
        private GameObject m_pcDizhumao;

        /// <summary>
        /// A null seat means the slot is empty, and every user-checked setter returns early on it.
        /// </summary>
        public DDZ_GameSeat GameSeat
        {
            get { return m_pcGameSeat; }
            set { m_pcGameSeat = value; }
        }
        private void Awake()
        {
            Initialized();
        }

        void OnEnable()
        {
            // Tweens only when the seat sits at the exact offscreen value, so a seat already in
            // place is left alone; for example seat 1 at anchored y -80 moves to y 80 over 0.5 s.
            if (transform.name == "GameSeat_1")
            {
                if (GetComponent<RectTransform>().anchoredPosition.y == -80)
                {
                    DOTween.To(() => this.transform.GetComponent<RectTransform>().anchoredPosition, 
                        v => this.transform.GetComponent<RectTransform>().anchoredPosition=v, 
                        new Vector2(0, 80), 0.5f);
                }
            }
            else if (transform.name == "GameSeat_2")
            {
                // Seat 2 enters when its right offset is exactly 1200 and slides it to 0 over 0.5
                // s, keeping its y.
                if (GetComponent<RectTransform>().offsetMax.x == 1200)
                {
                    DOTween.To(() => this.transform.GetComponent<RectTransform>().offsetMax,
                        v => this.transform.GetComponent<RectTransform>().offsetMax = v,
                        new Vector2(0, GetComponent<RectTransform>().offsetMax.y), 0.5f);
                }
            }
            else if (transform.name == "GameSeat_4")
            {
                // Mirrors seat 2: a left offset of exactly -1200 slides to 0 while y is kept.
                if (GetComponent<RectTransform>().offsetMin.x == -1200)
                {
                    DOTween.To(() => this.transform.GetComponent<RectTransform>().offsetMin,
                        v => this.transform.GetComponent<RectTransform>().offsetMin = v,
                        new Vector2(0, GetComponent<RectTransform>().offsetMin.y), 0.5f);
                }
            }
        }

        void Initialized()
        {
            if (isInit)
            {
                return;
            }
           
            // Paths are relative to this seat. Only the 2D nickname uses a null-conditional, so it
            // may be absent; the other GetComponent calls run on the Find result directly and
            // throw here if that child is missing.
            m_pcPlayerNaneText = transform.Find("3DUI/NickName").GetComponent<Text>();
            m_pcPlayerNaneText2D = transform.Find("2DUI/NickName")?.GetComponent<Text>();
            // The face button exists only under 2DUI, so the avatar image and the profile click
            // handler belong to the 2D layout.
            m_pcFaceTra = transform.Find("2DUI/PlayerBtn/");
            m_pcFaceImage = m_pcFaceTra.Find("Image").GetComponent<Image>();
            m_pcFenShuText = transform.Find("3DUI/Score/Text").GetComponent<Text>();
            m_pcFenShuText2D = transform.Find("2DUI/Score/Text").GetComponent<Text>();
            m_pcDuanXianTra = transform.Find("3DUI/DuanXian");
            m_pcDuanXianTra2D = transform.Find("2DUI/DuanXian");
            m_pcTuoGuanTra = transform.Find("3DUI/TuoGuan");
            m_pcTuoGuanTra2D = transform.Find("2DUI/PlayerBtn/TuoguanImg");
            m_pcReadyImg = transform.Find("3DUI/ReadyImg");
            m_pcReadyImg2D = transform.Find("2DUI/ReadyImg");
            m_pcJiabeiImg = transform.Find("3DUI/JiabeiImg");
            m_pcJiabeiImg2D = transform.Find("2DUI/JiabeiImg");
            m_pcChaojiJiabeiImg = transform.Find("3DUI/ChaojibeiImg");
            m_pcChaojiJiabeiImg2D = transform.Find("2DUI/ChaojibeiImg");
            m_pcDizhuImg = transform.Find("3DUI/DizhuImg");
            m_pcDizhuImg2D = transform.Find("2DUI/DizhuImg");
            m_pcPaiNumTra= transform.Find("3DUI/Pai");
            m_pcPaiNumTra2D= transform.Find("2DUI/Pai");
            // Normal and red name backgrounds for both layouts, swapped by SetUserOpration.
            m_pcNameBGNorSprite =Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_PlayPanel_3DNameBG");
            m_pcNameBGRedSprite = Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_PlayPanel_3DNameBGRed");
            m_pcNameBGNorSprite2D = Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_PlayPanel_HeadBG");
            m_pcNameBGRedSprite2D = Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_PlayPanel_HeadBGRed");
            waitforTime = new WaitForSeconds(1);
            if (m_pcDizhumao == null)
            {
                m_pcDizhumao = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "DDZ_Dizhumao");
            }
            // Seat 1 finds its countdown under the parent's Operation node; other seats look for a
            // Time child of their parent.
            if (transform.name == "GameSeat_1")
            {
                m_pcDJSTime = transform.parent.Find("Operation/Time");
            }
            else
            {
                m_pcDJSTime = transform.parent.Find("Time");
            }
            isInit = true;
        }

        public void SetGameSeatInfo(DDZ_GameSeat pcGameSeat)
        {
            // An empty slot (no seat, no user, or user ID 0) only clears the binding and returns,
            // so the widgets keep whatever they last showed.
            if (pcGameSeat == null || pcGameSeat.GameUser == null || pcGameSeat.GameUser.GameUserID == 0)
            {
                GameSeat = null;
                return;
            }
            // HeadToggle true shows 2DUI and false shows 3DUI; a missing preference reads as
            // false.
            transform.Find("3DUI").gameObject.SetActive(!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));
            transform.Find("2DUI").gameObject.SetActive(Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));

            // Rebinding the same user ID skips the name and avatar refresh; only a different user
            // rewrites them.
            if (GameSeat != null)
            {
                if (pcGameSeat.GameUser != null&&GameSeat.GameUser != null && pcGameSeat.GameUser.GameUserID != GameSeat.GameUser.GameUserID)
                {
                    Debug.LogError("GameSeat.GameUser.GameUserID:" + GameSeat.GameUser.GameUserID);

                    m_pcPlayerNaneText.text = pcGameSeat.GameUser.NickName;
                    if (m_pcPlayerNaneText2D != null)
                    {
                        m_pcPlayerNaneText2D.text = pcGameSeat.GameUser.NickName;
                    }
                    // The URL counts as missing when it is null, empty, or a string of two quote
                    // characters, and the default head sprite is used instead.
                    if (pcGameSeat.GameUser.HeaderIconURL != "\"\"" && pcGameSeat.GameUser.HeaderIconURL != "" && pcGameSeat.GameUser.HeaderIconURL != null)
                    {
                        StartCoroutine(Common.Logic.Common_Function.SetHeadImage(pcGameSeat.GameUser.HeaderIconURL, m_pcFaceImage, pcGameSeat.GameUser));

                    }
                    else
                    {
                        m_pcFaceImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                    }
                }
            }
            else
            {
                if (pcGameSeat.GameUser == null)
                {
                    return;
                }
               
                m_pcPlayerNaneText.text = pcGameSeat.GameUser.NickName;
                if (m_pcPlayerNaneText2D != null)
                {
                    m_pcPlayerNaneText2D.text = pcGameSeat.GameUser.NickName;
                }
                if (pcGameSeat.GameUser.HeaderIconURL != "\"\"" && pcGameSeat.GameUser.HeaderIconURL != "" && pcGameSeat.GameUser.HeaderIconURL != null)
                {
                    StartCoroutine(Common.Logic.Common_Function.SetHeadImage(pcGameSeat.GameUser.HeaderIconURL, m_pcFaceImage, pcGameSeat.GameUser));

                }
                else
                {
                    m_pcFaceImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }
            }
            // The avatar image is shown only in the 2D layout.
            m_pcFaceImage.gameObject.SetActive(Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));
            GameSeat = pcGameSeat;

            if (GameSeat != null && GameSeat.GameUser != null)
            {
                // The ID is copied to a local so the listener captures a fixed value, and
                // RemoveAllListeners stops handlers from stacking up on each rebind.
                uint userid = GameSeat.GameUser.GameUserID;
                m_pcFaceTra.GetComponent<Button>().onClick.RemoveAllListeners();
                m_pcFaceTra.GetComponent<Button>().onClick.AddListener(() =>
                {
                    Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                    GamePlaza.Present.GamePlaza_Function.OpenUserInfoPanel(userid);
                });
            }

        }

        /// <summary>
        /// A negative num hides the countdown and zero or more shows it; for example 5 shows "5"
        /// and -1 hides it.
        /// </summary>
        public void SetDJSTime(Common.Logic.Common_User cGameUser ,int num)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            m_pcDJSTime.gameObject.SetActive(num >= 0);
            if (num >= 0)
            {
                m_pcDJSTime.Find("Text").GetComponent<Text>().text = num.ToString();
            }
        }

        /// <summary>
        /// Looks up the Pai nodes on every call; num 0 hides both counters and leaves their old
        /// text.
        /// </summary>
        public void SetPaiNum(Common.Logic.Common_User cGameUser, int num)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            transform.Find("2DUI/Pai/").gameObject.SetActive(num > 0);
            transform.Find("3DUI/Pai/").gameObject.SetActive(num > 0);
            if (num > 0)
            {
                transform.Find("2DUI/Pai/Text").GetComponent<Text>().text= num.ToString();
                transform.Find("3DUI/Pai/Text").GetComponent<Text>().text = num.ToString();
            }
        }

        /// <summary>
        /// IsShow true swaps both name backgrounds to their red variants, and false restores the
        /// normal ones.
        /// </summary>
        public void SetUserOpration(bool IsShow, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            if (IsShow)
            {
                transform.Find("3DUI/Image").GetComponent<Image>().sprite = m_pcNameBGRedSprite;
                transform.Find("2DUI/Image").GetComponent<Image>().sprite = m_pcNameBGRedSprite2D;
            }
            else
            {
                transform.Find("3DUI/Image").GetComponent<Image>().sprite = m_pcNameBGNorSprite;
                transform.Find("2DUI/Image").GetComponent<Image>().sprite = m_pcNameBGNorSprite2D;
            }
        }

        /// <summary>
        /// Same job as the other SetPaiNum but uses the cached transforms and skips if either is
        /// missing; the text is written even when hidden, so iPaiNum 0 hides the counters and sets
        /// "0".
        /// </summary>
        public void SetPaiNum(int iPaiNum, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            if (m_pcPaiNumTra == null||m_pcPaiNumTra2D==null)
            {
                return;
            }
            m_pcPaiNumTra.gameObject.SetActive(iPaiNum > 0);
            m_pcPaiNumTra2D.gameObject.SetActive(iPaiNum > 0);
            m_pcPaiNumTra.Find("Text").GetComponent<Text>().text =m_pcPaiNumTra2D.Find("Text").GetComponent<Text>().text= iPaiNum.ToString();
        }

        /// <summary>
        /// A Gold room shows the Gold icon and the user's Gold formatted by BIgNumberToZHStr; any
        /// other room kind shows the Fen icon and the raw Score. Both layouts get the same text,
        /// read from cGameUser rather than the bound seat's user.
        /// </summary>
        public void SetScore(ERoomKindID eGameRoomKind, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            m_pcFenShuText.transform.parent.Find("Gold").gameObject.SetActive(eGameRoomKind == ERoomKindID.eRoomKindID_Gold);
            m_pcFenShuText.transform.parent.Find("Fen").gameObject.SetActive(eGameRoomKind != ERoomKindID.eRoomKindID_Gold);
            m_pcFenShuText2D.transform.parent.Find("Gold").gameObject.SetActive(eGameRoomKind == ERoomKindID.eRoomKindID_Gold);
            m_pcFenShuText2D.transform.parent.Find("Fen").gameObject.SetActive(eGameRoomKind != ERoomKindID.eRoomKindID_Gold);
            if (eGameRoomKind == ERoomKindID.eRoomKindID_Gold)
            {
                m_pcFenShuText.text= m_pcFenShuText2D.text = Framework_CUtils.BIgNumberToZHStr(cGameUser.Gold);
            }
            else
            {
                m_pcFenShuText.text= m_pcFenShuText2D.text = cGameUser.Score.ToString();
            }
            
        }

        /// <summary>
        /// Updates each of the two managed-play indicators that was found.
        /// </summary>
        public void ShowTuoGuanTra(bool IsShow, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            if (m_pcTuoGuanTra != null)
            {
                m_pcTuoGuanTra.gameObject.SetActive(IsShow);
            }
            if (m_pcTuoGuanTra2D != null)
            {
                m_pcTuoGuanTra2D.gameObject.SetActive(IsShow);
            }

        }


        /// <summary>
        /// Returns after the first indicator it finds, so when the 3D one exists the 2D one is not
        /// changed.
        /// </summary>
        public void ShowDuanXianTra(bool IsShow, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            if (m_pcDuanXianTra != null)
            {
                m_pcDuanXianTra.gameObject.SetActive(IsShow);
                return;
            }
            if (m_pcDuanXianTra2D != null)
            {
                m_pcDuanXianTra2D.gameObject.SetActive(IsShow);
                return;
            }

        }

        /// <summary>
        /// Sets both layouts' ready images together.
        /// </summary>
        public void ShowPlayerReady(bool IsShow, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            m_pcReadyImg.gameObject.SetActive(IsShow);
            m_pcReadyImg2D.gameObject.SetActive(IsShow);
        }
        /// <summary>
        /// Showing the double badge hides the super-double badge; hiding it leaves the super-double
        /// badge as it is.
        /// </summary>
        public void SetPlayerJiabei(bool IsShow, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            m_pcJiabeiImg.gameObject.SetActive(IsShow);
            m_pcJiabeiImg2D.gameObject.SetActive(IsShow);
            if (IsShow)
            {
                m_pcChaojiJiabeiImg.gameObject.SetActive(!IsShow);
                m_pcChaojiJiabeiImg2D.gameObject.SetActive(!IsShow);

            }

        }
        /// <summary>
        /// The reverse of SetPlayerJiabei: showing the super-double badge hides the plain double
        /// badge.
        /// </summary>
        public void SetPlayerChaojiJiabei(bool IsShow, Common.Logic.Common_User cGameUser)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            m_pcChaojiJiabeiImg.gameObject.SetActive(IsShow);
            m_pcChaojiJiabeiImg2D.gameObject.SetActive(IsShow);
            if (IsShow)
            {
                m_pcJiabeiImg.gameObject.SetActive(!IsShow);
                m_pcJiabeiImg2D.gameObject.SetActive(!IsShow);
            }

        }
        /// <summary>
        /// Has no user check, so the caller picks the seat. Showing plays the hat animation only
        /// when no "dizhumao" clone sits beside the target badge and that badge is not already
        /// active; the badges appear when the animation completes. Hiding turns both badges off at
        /// once.
        /// </summary>
        public void SetPlayerDizhu(bool IsShow, Common.Logic.Common_User cGameUser, uint un32LocalSeatID)
        {

            if (IsShow)
            {
                // The hat is placed beside whichever badge belongs to the layout that is currently
                // shown.
                Transform DizhuTra = null;
                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    DizhuTra = m_pcDizhuImg2D;
                }
                else
                {
                    DizhuTra = m_pcDizhuImg;
                }
                if (DizhuTra.parent.Find("dizhumao") == null && !DizhuTra.gameObject.activeInHierarchy)
                {
                    GameObject dizhe = Instantiate<GameObject>(m_pcDizhumao);
                    // Local seat 1 anchors the hat at left-middle and all other seats anchor it at
                    // the center.
                    if (un32LocalSeatID == 1)
                    {
                        dizhe.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
                        dizhe.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
                    }
                    else
                    {
                        dizhe.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                        dizhe.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);

                    }
                    dizhe.transform.SetParent(DizhuTra.parent);
                    // The fixed name is what the duplicate check looks for, so a second call
                    // during playback does not start another hat.
                    dizhe.name = "dizhumao";
                    dizhe.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
                    dizhe.transform.localPosition = DizhuTra.localPosition;
                    dizhe.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    SkeletonGraphic m_cSpine = dizhe.GetComponent<SkeletonGraphic>();
                    // Declared before assignment so the lambda can unsubscribe itself on the first
                    // Complete, destroy the clone, and then show both badges.
                    Spine.AnimationState.TrackEntryDelegate ac = null;
                    ac = (Spine.TrackEntry a) =>
                    {
                        m_cSpine.AnimationState.Complete -= ac;
                        ac = null;
                        Destroy(dizhe);
                        m_pcDizhuImg.gameObject.SetActive(IsShow);
                        m_pcDizhuImg2D.gameObject.SetActive(IsShow);
                    };
                    m_cSpine.AnimationState.Complete += ac;

                }
            }
            else
            {
                m_pcDizhuImg.gameObject.SetActive(IsShow);
                m_pcDizhuImg2D.gameObject.SetActive(IsShow);
            }
        }

        /// <summary>
        /// IsShow false does nothing. Otherwise the template text is set, the panel is cloned under
        /// the seat's parent at the same world position, shown for 2 seconds, and the template text
        /// is cleared again, so the clone keeps the message while the template stays empty.
        /// </summary>
        public void RefreshChatPanel(bool IsShow, Common.Logic.Common_User cGameUser,string ChatInfo)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            if (!IsShow)
            {
                return;
            }
            initChatPanel();
            m_pcChatPanelText.text = ChatInfo;
            if (IsShow)
            {
                GameObject chatText = Instantiate<GameObject>(m_pcChatPanel.gameObject);
                chatText.transform.SetParent(transform.parent);
                chatText.transform.position = m_pcChatPanel.transform.position;
                chatText.transform.localScale = Vector3.one;
                chatText.transform.localRotation = Quaternion.Euler(Vector3.zero);
                chatText.gameObject.SetActive(true);
                Destroy(chatText, 2);
                m_pcChatPanelText.text = "";
            }
        }

        /// <summary>
        /// Ignores the call unless the user matches and IsShow is true.
        /// </summary>
        public void RefreshExpression(bool IsShow, Common.Logic.Common_User cGameUser,int n32Idx)
        {
            if (GameSeat == null || GameSeat.GameUser.GameUserID != cGameUser.GameUserID)
            {
                return;
            }
            if (!IsShow)
            {
                return;
            }
            initChatPanel();
         
            // The template expression image is made fully transparent but active and is used only
            // as a position anchor; the prefab named "Common_Expression_" plus the index is cloned
            // there and destroyed after 2 seconds.
            m_pcChatExpressionImage.color = new Color(0, 0, 0, 0);
            m_pcChatExpressionImage.gameObject.SetActive(true);
            GameObject chatText = Instantiate<GameObject>((GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_Expression_"+n32Idx.ToString()));
            chatText.transform.SetParent(transform.parent);
            chatText.transform.position = m_pcChatExpressionImage.transform.position;
            chatText.transform.localScale = Vector3.one;
            chatText.transform.localRotation = Quaternion.Euler(Vector3.zero);
            Destroy(chatText, 2);
        }

        /// <summary>
        /// Looks up the chat widgets again on every call, so a HeadToggle change between messages
        /// picks the layout that is currently shown.
        /// </summary>
        private void initChatPanel()
        {
            string bstNum = "2DUI";
            if (!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                bstNum = "3DUI";
            }

            m_pcChatExpressionImage = transform.Find(bstNum+"/ChatExpression").GetComponent<Image>();
            m_pcChatPanel = transform.Find(bstNum + "/ChatPanel");
            m_pcChatPanelText = m_pcChatPanel.Find("ChatPhrase").GetComponent<Text>();
        }



    }
}
