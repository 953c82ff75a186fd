/*
 * Drives a profile window that shows either the local player or another user. For the local player
 * it lets them rename, switch sex and replace the head image, each paid for with item cards from
 * the pack. initUI sets which user is shown and which controls work; the detailed numbers arrive
 * later through the GameUserInfoRet event, which fills the head image, gold, win rate, a 3D role
 * model and a per-game round list. A head change runs as a chain: a picked photo goes to
 * UploadHeadSprite, the head URL event sends the change request, and the change result event hides
 * the loading panel. Listeners are added in OnEnable and removed in OnDisable behind one flag.
 * Update turns mouse drags into model rotation and a quick second press into a dance trigger.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using GamePlaza.Logic;
using LitJson;

using Spine;
using Spine.Unity;

namespace GamePlaza.Present
{
	/// <summary>
	/// Every child is reached through fixed paths under this window's transform, so renaming an
	/// object in the prefab makes the matching Find return null and the chained GetComponent call
	/// throw.
	/// </summary>
	class GamePlaza_UserInfo : Common_UIWindowBase
	{
        /// <summary>
        /// The nickname field doubles as display and edit box: user info fills it, and a confirmed
        /// rename reads the typed text back from it.
        /// </summary>
        private InputField m_cUserNickNameInput;
        private Button m_cUserEditBtn;
        /// <summary>
        /// Guards CheckAddGameEventListener and CheckRemoveGameEventListener so each handler is
        /// registered at most once between an enable and a disable.
        /// </summary>
        private bool m_bIfListenerAdd = false;

        /// <summary>
        /// ID of the user whose profile is shown. Every self-only action compares it with
        /// SelfUser.GameUserID, and user info that arrives for any other ID closes the window.
        /// </summary>
        private uint m_uCurUserID = 0U;

        private Button m_cBoyBtn;
        private Button m_cGirlBtn;

        /// <summary>
        /// Parent for the instantiated role model; a child named "GameUserRole" under it is how the
        /// rest of the class tells whether a model exists.
        /// </summary>
        private Transform m_pcGameRloe;
        private Animator m_pcAnimator;
        private int m_pcGameRoleID = 0;
        private bool m_pcIfDance = false;
        private Ray ray;                    //从摄像机射向目标点（鼠标点击处）的射线
        private RaycastHit hitInfo;         //鼠标点击处的碰撞信息（具体碰到什么）
        private GameObject gameObj;         //碰撞信息所碰到的游戏物体
        /// <summary>
        /// Mouse position from the previous frame while the button is held; Update subtracts it to
        /// get the horizontal drag distance and resets it to zero on release.
        /// </summary>
        private Vector3 m_sSelectedMousePos = Vector3.zero;
        /// <summary>
        /// 拖动旋转  
        /// </summary>
        private GameObject GameRloe;
        /// <summary>
        /// Object hit by the ray while the mouse is held. It is set only when the hit object is
        /// named GameUserRole and cleared on release, so rotation applies only to drags that have
        /// touched the model.
        /// </summary>
        private GameObject m_pcTempGameRloe;
        private Toggle m_shilianToggle;

        /// <summary>
        /// Update uses it first as the horizontal mouse delta and then as the new Y angle; OnEnable
        /// zeroes it.
        /// </summary>
        private float mY = 0;

        /// <summary>
        /// Double-press window: m_CountDown holds the Time.time of the first press, or 0 when idle,
        /// and m_bIsTiming marks that the 0.3 second window is open.
        /// </summary>
        private bool m_bIsTiming = false;
        private float m_CountDown = 0f;

        /// <summary>
        /// Role used for the model: the user's own role ID, or the default male or female role when
        /// the user info carries 0.
        /// </summary>
        private uint m_uCurUserRoleID;
        /// <summary>
        /// m_pcLoading stays shown while an uploaded head image waits for its change result;
        /// m_pcChangeHead is the camera/album picker panel.
        /// </summary>
        private Transform m_pcLoading;
        private Transform m_pcChangeHead;
        /// <summary>
        /// Looks up controls and wires handlers once per instance; OnEnable and initUI run later
        /// and rely on these references.
        /// </summary>
        void Awake()
        {
            transform.Find("TransparentBg/ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            m_pcGameRloe = transform.Find("TransparentBg/GameRloePos");
            m_cUserNickNameInput = transform.Find("TransparentBg/UserNickName").GetComponent<InputField>();
            // The edit button is a child of the nickname field, not of TransparentBg.
            m_cUserEditBtn = m_cUserNickNameInput.transform.Find("Edit").GetComponent<Button>();

            m_cBoyBtn = transform.Find("TransparentBg/Boy").GetComponent<Button>();
            m_cGirlBtn = transform.Find("TransparentBg/Girl").GetComponent<Button>();

            m_shilianToggle = transform.Find("TransparentBg/Gaming/Toggle").GetComponent<Toggle>();

            m_pcLoading = transform.Find("Loading");
            m_pcChangeHead = transform.Find("ChangeHead");

            m_cUserEditBtn.onClick.AddListener(OnClick_EditUserNickName);

            m_cBoyBtn.onClick.AddListener(OnClick_ChangeUserSex);
            m_cGirlBtn.onClick.AddListener(OnClick_ChangeUserSex);


            // The saved state is applied before the listener is attached, so restoring it neither
            // re-checks resources nor writes PlayerPrefs.
            m_shilianToggle.isOn = Framework_CUtils.ReadPlayerPrefs("MagicShilianfa", false);
            m_shilianToggle.onValueChanged.AddListener((bool bol) =>
            {
                if (bol == true)
                {
                    int tempWannengkaNum = 0;
                    if (Common_MainLogic.PackListItem.ContainsKey((int)EBaseItemType.EBaseItemType_SpecialItem) && Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem].ContainsKey((int)EMagicketItemID.EMagicketItemID_Wannengka))
                    {
                        tempWannengkaNum = Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem][(int)EMagicketItemID.EMagicketItemID_Wannengka].num;
                    }
                    // Ten uses need enough resources, with each card missing out of ten covered by
                    // 500 gold. With 3 cards and 3000 gold, (10-3)*500 = 3500 > 3000, so the tip
                    // shows and the toggle is forced off. With 3 cards and 3500 gold it stays on,
                    // and with 10 or more cards gold is not checked.
                    if(tempWannengkaNum < 10 && (10- tempWannengkaNum) * 500>SelfUser.Gold)
                    {
                        Common_TipsMgr.Instance.ShowFloatTips("万能卡或金豆数量不够十连发哦");
                        // Setting isOn inside its own listener re-enters this handler with false,
                        // which skips the check and saves false.
                        m_shilianToggle.isOn = false;
                    }
                }
                // Saves the current isOn rather than bol, so a rejected attempt stores false.
                Framework_CUtils.SavePlayerPrefs("MagicShilianfa", m_shilianToggle.isOn);
            });

            // Cleared so the first OnEnable registers the event handlers.
            m_bIfListenerAdd = false;

            // The head button opens the picker only for the local player in a state at or below
            // eUserState_Offline, viewing their own profile, and holding at least one head-change
            // card.
            transform.Find("TransparentBg/PlayerBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                if(SelfUser.m_eGameUserState>EUserState.eUserState_Offline || m_uCurUserID!= SelfUser.GameUserID)
                {
                    return;
                }
                
                int tempWannengkaNum = 0;
                if (Common_MainLogic.PackListItem.ContainsKey((int)EBaseItemType.EBaseItemType_SpecialItem) && Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem].ContainsKey((int)EMagicketItemID.EMagicketItemID_ChangHeadIcon))
                {
                    tempWannengkaNum = Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem][(int)EMagicketItemID.EMagicketItemID_ChangHeadIcon].num;
                }
                // With no card, a two-button box offers a purchase. On confirm, the shop window
                // opens for the card's commodity entry if GamePlaza_MainLogic finds one; otherwise
                // nothing happens.
                if(tempWannengkaNum == 0)
                {
                    Common_TipsMgr.Instance.ShowMsgBox("提示", "您还没有改头像卡，无法更改，是否去购买？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                    {
                        if(bIfConfirm)
                        {
                            //跳转商店页面
                            NewShopGoodItem shopitem = GamePlaza_MainLogic.Instance.GetShopItemByItemID((int)EMagicketItemID.EMagicketItemID_ChangHeadIcon, ShopItemTypeID.ShopItemTypeID_Commodity);
                            if (shopitem != null)
                            {
                                var panelScript = (GamePlaza_GameNewShop_Car)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car, (GameObject panel) =>
                                {
                                    return panel.AddComponent<GamePlaza_GameNewShop_Car>();
                                });
                                panelScript.CurShopItem = shopitem;
                                // The shop window is placed at local z -1000, and its initUI runs
                                // only after CurShopItem is assigned.
                                panelScript.transform.localPosition = new Vector3(0, 0, -1000);
                                panelScript.initUI();
                            }
                        }
                    }, "立即购买", MsgBoxType.None);
                    return;
                }
                else
                {
                    m_pcChangeHead.gameObject.SetActive(true);
                }
            });
            m_pcChangeHead.Find("Quxiao").GetComponent<Button>().onClick.AddListener(()=> { m_pcChangeHead.gameObject.SetActive(false); });
            // Both sources hand back a Texture2D through a callback; the picker closes and the
            // texture goes to UploadHeadSprite, which ignores null.
            m_pcChangeHead.Find("FromCamera").GetComponent<Button>().onClick.AddListener(()=> {
                GamePlaza_NativeCall.OpenCamera((Texture2D tex)=>
                {
                    m_pcChangeHead.gameObject.SetActive(false);
                    UploadHeadSprite(tex);
                },true);
            });
            m_pcChangeHead.Find("FromAlbum").GetComponent<Button>().onClick.AddListener(()=> {
                GamePlaza_NativeCall.OpenPhoto((Texture2D tex) =>
                {
                    m_pcChangeHead.gameObject.SetActive(false);
                    UploadHeadSprite(tex);
                }, true);
            });
        }

        /// <summary>
        /// A null texture does nothing. Otherwise the loading panel is shown and the image is
        /// posted; OnGameEvent_NotifyChangeGameUserInfo hides the panel when a head icon result
        /// arrives, whether it succeeded or failed.
        /// </summary>
        void UploadHeadSprite(Texture2D tex)
        {
            if (tex != null)
            {
                m_pcLoading.gameObject.SetActive(true);
                Common_MainLogic.PostToHttp_UploadHeadImg(tex);
            }
        }
        /// <summary>
        /// Runs on each show after Awake. It registers the handlers, zeroes the drag value and
        /// hides the picker and loading panels left from before.
        /// </summary>
        void OnEnable()
        {
            CheckAddGameEventListener();
            mY = 0;
            m_pcChangeHead.gameObject.SetActive(false);
            m_pcLoading.gameObject.SetActive(false);

            int tempWannengkaNum = 0;
            if (Common_MainLogic.PackListItem.ContainsKey((int)EBaseItemType.EBaseItemType_SpecialItem) && Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem].ContainsKey((int)EMagicketItemID.EMagicketItemID_Wannengka))
            {
                tempWannengkaNum = Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem][(int)EMagicketItemID.EMagicketItemID_Wannengka].num;
            }
            // Same ten-card / 500-gold rule as the toggle listener. If the toggle was on,
            // switching it off here also fires that listener, which saves false to PlayerPrefs.
            if (tempWannengkaNum < 10 && (10 - tempWannengkaNum) * 500 > SelfUser.Gold)
            {
                m_shilianToggle.isOn = false;
            }
        }

        /// <summary>
        /// Shorthand for the local player record held by Common_MainLogic.
        /// </summary>
        Common_User SelfUser
        {
            get {
                return Common_MainLogic.SelfUser;
            }
        }


        

        /// <summary>
        /// Must be called with the ID to show, since later user info is matched against it. The
        /// nickname field, its edit button and the sex buttons work only when the ID is the local
        /// player and that player's state is at or below eUserState_Offline.
        /// </summary>
        public void initUI(uint un32UserID)
        {
            m_uCurUserID = un32UserID;
            // The GamePlaza panel with the game history shows outside a game, and the Gaming panel
            // with the magic list shows in one. The branches below may override this.
            transform.Find("TransparentBg/GamePlaza").gameObject.SetActive(SelfUser.m_eGameUserState <= EUserState.eUserState_Offline);
            transform.Find("TransparentBg/Gaming").gameObject.SetActive(SelfUser.m_eGameUserState > EUserState.eUserState_Offline);
            transform.Find("TransparentBg/UserID").GetComponent<Text>().text = "ID:"+un32UserID.ToString();
            m_cUserEditBtn.gameObject.SetActive(un32UserID == SelfUser.GameUserID && SelfUser.m_eGameUserState <= EUserState.eUserState_Offline);

            m_cUserNickNameInput.enabled = (un32UserID == SelfUser.GameUserID && SelfUser.m_eGameUserState <= EUserState.eUserState_Offline);
            m_cUserNickNameInput.GetComponent<Image>().enabled = (un32UserID == SelfUser.GameUserID && SelfUser.m_eGameUserState <= EUserState.eUserState_Offline);
            m_cBoyBtn.interactable= m_cGirlBtn.interactable = (un32UserID == SelfUser.GameUserID && SelfUser.m_eGameUserState <= EUserState.eUserState_Offline);


            // For the local player in a game, the history panel is forced on and the Gaming panel
            // off, and the method stops. The magic list is therefore never set up for oneself.
            if (un32UserID== SelfUser.GameUserID)//自己
            {
                if(SelfUser.m_eGameUserState>EUserState.eUserState_Offline)
                {
                    transform.Find("TransparentBg/GamePlaza").gameObject.SetActive(true);
                    transform.Find("TransparentBg/Gaming").gameObject.SetActive(false);
                    return;
                }
            }
            else//不是自己隐藏编辑功能栏
            {
                // For another user, the old nickname, sex buttons and role model are cleared, so
                // nothing from a previous profile shows before the new user info arrives.
                m_cUserNickNameInput.text = "";
                m_cBoyBtn.gameObject.SetActive(false);
                m_cGirlBtn.gameObject.SetActive(false);
                if(m_pcGameRloe.Find("GameUserRole")!=null)
                {
                    GameObject.Destroy(m_pcGameRloe.Find("GameUserRole").gameObject);
                }

                int tempWannengkaNum = 0;
                if (Common_MainLogic.PackListItem.ContainsKey((int)EBaseItemType.EBaseItemType_SpecialItem) && Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem].ContainsKey((int)EMagicketItemID.EMagicketItemID_Wannengka))
                {
                    tempWannengkaNum = Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem][(int)EMagicketItemID.EMagicketItemID_Wannengka].num;
                }
                // Magic list items are rewired only when the Gaming panel is active in the
                // hierarchy.
                if (transform.Find("TransparentBg/Gaming").gameObject.activeInHierarchy)
                {
                    for (uint i = 0; i < transform.Find("TransparentBg/Gaming/MagicList/Viewport/Content").childCount; i++)
                    {
                        var playItem = transform.Find("TransparentBg/Gaming/MagicList/Viewport/Content").GetChild((int)i).GetComponent<Button>();
                        if(playItem!=null)
                        {
                            // Each item shows either the card count, when above 0, or the gold
                            // price. Old click handlers are removed first because initUI can run
                            // many times on the same items.
                            playItem.transform.Find("Wannengka").GetComponent<Text>().text = tempWannengkaNum.ToString()+ "万能卡";
                            playItem.transform.Find("Wannengka").gameObject.SetActive(tempWannengkaNum>0);
                            playItem.transform.Find("Gold").gameObject.SetActive(tempWannengkaNum <= 0);
                            playItem.onClick.RemoveAllListeners();
                            // A per-iteration copy, so each lambda captures its own index rather
                            // than the shared loop variable.
                            uint tempItemIndex = i;
                            playItem.onClick.AddListener(() =>
                            {
                                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                                // The broadcast payload is [item index, target user ID]. A send is
                                // allowed with more than 500 gold (exactly 500 is refused) or with
                                // any card, using the card count read when initUI ran. After
                                // broadcasting, the window closes through OnClick_BackBtn.
                                CGameEventDataList<uint> clist = new CGameEventDataList<uint>();
                                clist.list = new List<uint>();
                                clist.list.Add(tempItemIndex);
                                clist.list.Add(un32UserID);
                                if (SelfUser.Gold > 500 || tempWannengkaNum > 0)
                                {
                                    Common_GameEvent.BroadCast((int)ECommonEvent.eCommonEvent_AskMagicExpression, clist);
                                    OnClick_BackBtn();
                                }
                                else
                                {
                                    Common_TipsMgr.Instance.ShowFloatTips("抱歉，您的金豆不足哦");
                                }
                            });
                        }
                    }
                }


            }
        }

        //编辑昵称
        void OnClick_EditUserNickName()
        {
            // A rename needs a rename card; with none, the same buy-in-shop offer as for the head
            // card appears and the method returns. With a card, a confirm box follows, and only on
            // confirm is the typed name checked. Empty or unchanged names show a tip; any other
            // name is sent as a UserName change request. No card is deducted here.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            int tempWannengkaNum = 0;
            if (Common_MainLogic.PackListItem.ContainsKey((int)EBaseItemType.EBaseItemType_SpecialItem) && Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem].ContainsKey((int)EMagicketItemID.EMagicketItemID_ChangUerName))
            {
                tempWannengkaNum = Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem][(int)EMagicketItemID.EMagicketItemID_ChangUerName].num;
            }
            if (tempWannengkaNum == 0)
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "您还没有改名卡，无法更改，是否去购买？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        //跳转商店页面
                        NewShopGoodItem shopitem = GamePlaza_MainLogic.Instance.GetShopItemByItemID((int)EMagicketItemID.EMagicketItemID_ChangUerName, ShopItemTypeID.ShopItemTypeID_Commodity);
                        if (shopitem != null)
                        {
                            var panelScript = (GamePlaza_GameNewShop_Car)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car, (GameObject panel) =>
                            {
                                return panel.AddComponent<GamePlaza_GameNewShop_Car>();
                            });
                            panelScript.CurShopItem = shopitem;
                            panelScript.transform.localPosition = new Vector3(0, 0, -1000);
                            panelScript.initUI();
                        }
                    }
                }, "立即购买", MsgBoxType.None);
                return;
            }
            Common_TipsMgr.Instance.ShowMsgBox("提示", "修改昵称会消耗一张改名卡，修改成功后扣除\n是否去修改？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    if (m_cUserNickNameInput.text.Length == 0)
                    {
                        Common_TipsMgr.Instance.ShowFloatTips("新昵称不能为空哦");
                    }
                    else if (m_cUserNickNameInput.text == SelfUser.NickName)
                    {
                        Common_TipsMgr.Instance.ShowFloatTips("新昵称不能和旧昵称相同哦");
                    }
                    else
                    {
                        GamePlaza_MainLogic.Instance.OnUIAsk_AskChangeGameUserInfo((uint)EChangGameUserInfoType.GameUserInfoType_UserName, SelfUser.GameUserID, m_cUserNickNameInput.text);
                    }
                }
            }, "确 定", MsgBoxType.None);
        }

        /// <summary>
        /// Removes the handlers and resets what the next show must not inherit: panels hidden, head
        /// image back to the default sprite, role model destroyed. GameObject.Destroy takes effect
        /// at the end of the frame, so Find can still see the old model during this frame.
        /// </summary>
        void OnDisable()
        {
            CheckRemoveGameEventListener();
            m_pcLoading.gameObject.SetActive(false);
            m_pcChangeHead.gameObject.SetActive(false);
            transform.Find("TransparentBg/PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0.png");
            if (m_pcGameRloe.Find("GameUserRole") != null)
            {
                GameObject.Destroy(m_pcGameRloe.Find("GameUserRole").gameObject);
                m_pcGameRoleID = 0;
            }
        }

        /// <summary>
        /// Sends the opposite sex as a string: Sex 0 gives "1", and any other value, such as 1 or
        /// 2, gives "0". The buttons change only when the change result event reports success.
        /// </summary>
        void OnClick_ChangeUserSex()
        {
            byte bSet = 0;
            if(SelfUser.Sex == 0)
            {
                bSet = 1;
            }
            
            GamePlaza_MainLogic.Instance.OnUIAsk_AskChangeGameUserInfo((uint)EChangGameUserInfoType.GameUserInfoType_UserSex, SelfUser.GameUserID, bSet.ToString());
        }

        /// <summary>
        /// The parameter hides the field of the same name. Role 0 builds nothing. The asset path
        /// comes from Common_MainLogic.CollectionInfo under the role ID's string and "STR_Model",
        /// and a null asset stops the build.
        /// </summary>
        void initGameRole(uint m_uCurUserRoleID)
        {
            if (m_uCurUserRoleID == 0)
            {
                return;
            }
            GameObject obj = null;
            obj = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", Common_MainLogic.CollectionInfo[m_uCurUserRoleID.ToString()]["STR_Model"]);
            if (obj == null)
            {
                return;
            }
            GameRloe = GameObject.Instantiate(obj);
            // SetParent keeps world values by default, so local position, scale and rotation are
            // reset below to put the model at the container's origin. The name "GameUserRole" is
            // what Find, OnDisable, OnGameEvent_PackItemChange and Update's raycast use to
            // recognise the model.
            GameRloe.transform.SetParent(m_pcGameRloe);
            // Adjusts the container transform for this role, not the model itself.
            GamePlaza_Function.SetGameRoleStandVec((int)m_uCurUserRoleID, m_pcGameRloe.transform);
            GameRloe.name = "GameUserRole";
            GameRloe.transform.localPosition = Vector3.zero;
            GameRloe.transform.localScale = Vector3.one;
            GameRloe.transform.localRotation = Quaternion.Euler(Vector3.zero);
            

            m_pcAnimator = GameRloe.GetComponent<Animator>();

            //给人物添加碰撞体，拖动旋转用到
            if(GameRloe.GetComponent<BoxCollider>()==null)
            {
                // The collider lets Physics.Raycast in Update hit the model. A centre at y 3.5
                // with height 7 spans local y 0 to 7, with width 1.5 and depth 1. A model that
                // already has a BoxCollider keeps its own.
                BoxCollider mBoxCollider = GameRloe.AddComponent<BoxCollider>();
                mBoxCollider.center = new Vector3(0.0f, 3.5f, 0f);
                mBoxCollider.size = new Vector3(1.5f, 7f, 1f);
            }
            // In a game the model and its direct children go to layer 9; deeper descendants keep
            // their layer, because iterating a Transform visits only direct children.
            if (SelfUser.m_eGameUserState > EUserState.eUserState_Offline)
            {
                GameRloe.layer = 9;
                foreach (var item in GameRloe.transform)
                {
                    ((Transform)item).gameObject.layer = 9;
                }
            }
        }

        /// <summary>
        /// Rebuilds the model after a pack change only on the local player's own profile, only if a
        /// model exists, and only when m_pcGameRoleID differs from SelfUser.RoleModel.
        /// </summary>
        void OnGameEvent_PackItemChange(CGameEventDataBase cData)
        {
            if (m_pcGameRloe.Find("GameUserRole") != null && m_pcGameRoleID != SelfUser.RoleModel && m_uCurUserID == SelfUser.GameUserID)
            {
                GameObject.Destroy(m_pcGameRloe.Find("GameUserRole").gameObject);
                initGameRole((uint)SelfUser.RoleModel);
            }

        }

        /// <summary>
        /// Writes the raw gold number for the local player, while full user info writes the same
        /// text through Framework_CUtils.BIgNumberToZHStr.
        /// </summary>
        void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cdata)
        {
            if (m_uCurUserID == SelfUser.GameUserID)
            {
                transform.Find("TransparentBg/GoldImg/Text").GetComponent<Text>().text = SelfUser.Gold.ToString();
            }
        }

        /// <summary>
        /// Second step of a head change. A non-null upload reply, for the local player outside a
        /// game who still holds a head card, is sent as a HeadIcon change carrying the JSON value's
        /// string form.
        /// </summary>
        void OnGamePlazaEvent_NotifyHeadUrlRet(CGameEventDataBase cdata)
        {
            CGameEventData<JsonData> tempdata = (CGameEventData<JsonData>)cdata;
            if (tempdata.value != null)
            {
                if (SelfUser.m_eGameUserState > EUserState.eUserState_Offline || m_uCurUserID != SelfUser.GameUserID)
                {
                    return;
                }
                int tempWannengkaNum = 0;
                if (Common_MainLogic.PackListItem.ContainsKey((int)EBaseItemType.EBaseItemType_SpecialItem) && Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem].ContainsKey((int)EMagicketItemID.EMagicketItemID_ChangHeadIcon))
                {
                    tempWannengkaNum = Common_MainLogic.PackListItem[(int)EBaseItemType.EBaseItemType_SpecialItem][(int)EMagicketItemID.EMagicketItemID_ChangHeadIcon].num;
                }
                if (tempWannengkaNum > 0)
                {
                    GamePlaza_MainLogic.Instance.OnUIAsk_AskChangeGameUserInfo((uint)EChangGameUserInfoType.GameUserInfoType_HeadIcon, SelfUser.GameUserID, tempdata.value.ToString());
                }
            }
        }

        /// <summary>
        /// Result of any change request, keyed by its type. Success shows a tip and updates the
        /// matching part: name text, sex buttons plus a new collection info request, or the head
        /// images. Failure shows a tip and, for a head change, hides the loading panel.
        /// </summary>
        void OnGameEvent_NotifyChangeGameUserInfo(bool ischangeOk,uint isChangeType,string ChangeContent)
        {
            EChangGameUserInfoType et = (EChangGameUserInfoType)isChangeType;
            if (ischangeOk)
            {
                Common_TipsMgr.Instance.ShowFloatTips("修改成功");
                if (et == EChangGameUserInfoType.GameUserInfoType_UserName)
                {
                    m_cUserNickNameInput.text = ChangeContent;
                }
                if (et == EChangGameUserInfoType.GameUserInfoType_UserSex)
                {
                    m_cBoyBtn.gameObject.SetActive(SelfUser.Sex== (byte)ECollectionBaseFashionGenderType.ECollectionBaseFashionGenderType_Man);
                    m_cGirlBtn.gameObject.SetActive(SelfUser.Sex == (byte)ECollectionBaseFashionGenderType.ECollectionBaseFashionGenderType_Woman);
                    GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();
                }

                if(et== EChangGameUserInfoType.GameUserInfoType_HeadIcon)
                {
                    m_pcLoading.gameObject.SetActive(false);
                    // A head URL counts as empty when null, "", or a string of just two
                    // double-quote characters. Empty falls back to HeadImg_0.png on the main head
                    // image.
                    if (SelfUser.HeaderIconURL != "\"\"" && SelfUser.HeaderIconURL != "" && SelfUser.HeaderIconURL != null)
                    {
                        // Two coroutines load the same URL, one into the main head image and one
                        // into the preview inside the picker panel.
                        StartCoroutine(Common_Function.SetHeadImage(SelfUser.HeaderIconURL, transform.Find("TransparentBg/PlayerBtn/Image").GetComponent<Image>()));
                        StartCoroutine(Common_Function.SetHeadImage(SelfUser.HeaderIconURL, transform.Find("ChangeHead/Image").GetComponent<Image>()));
                    }
                    else
                    {
                        transform.Find("TransparentBg/PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0.png");
                    }
                }
            }
            else
            {
                Common_TipsMgr.Instance.ShowFloatTips("修改失败");
                if (et == EChangGameUserInfoType.GameUserInfoType_HeadIcon)
                {
                    m_pcLoading.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Fills the profile from a user info reply. A reply whose ID differs from m_uCurUserID
        /// logs both IDs, shows a tip and closes the window.
        /// </summary>
        void OnGameEvent_NotifyGameUserInfo(UserInfo userInfo)
        {
            if (userInfo.un32GameUserID != m_uCurUserID)
            {
                UnityEngine.Debug.LogError("userInfo.un32GameUserID：" + userInfo.un32GameUserID+ " m_uCurUserID:"+ m_uCurUserID);
                Common_TipsMgr.Instance.ShowFloatTips("用户信息错误");
                OnClick_BackBtn();
                return;
            }
            if (userInfo.pszHeadUrl != "\"\"" && userInfo.pszHeadUrl != "" && userInfo.pszHeadUrl != null)
            {
                StartCoroutine(Common_Function.SetHeadImage(userInfo.pszHeadUrl, transform.Find("TransparentBg/PlayerBtn/Image").GetComponent<Image>()));
                StartCoroutine(Common_Function.SetHeadImage(userInfo.pszHeadUrl, transform.Find("ChangeHead/Image").GetComponent<Image>()));
            }
            else
            {
                transform.Find("TransparentBg/PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0.png");
                transform.Find("ChangeHead/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0.png");
            }
            

            transform.Find("TransparentBg/AllRoundNum").GetComponent<Text>().text = userInfo.un32TotalRound.ToString();
            transform.Find("TransparentBg/GoldImg/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(userInfo.dGold);

            //胜率
            if (userInfo.un32TotalRound > 0)
            {
                // Win rate with two decimals: 30 wins in 120 rounds gives 30*100/120 = 25, shown
                // as "25.00%". Zero rounds shows "0" with no percent sign, so nothing divides by
                // zero.
                transform.Find("TransparentBg/ShengLv").GetComponent<Text>().text = ((float)userInfo.un32WinRound * 100 / (float)userInfo.un32TotalRound).ToString("F2") + "%";
            }
            else
            {
                transform.Find("TransparentBg/ShengLv").GetComponent<Text>().text = "0";
            }
            m_cUserNickNameInput.text = userInfo.pszNickName;
            m_cBoyBtn.gameObject.SetActive(userInfo.bSex == (byte)ECollectionBaseFashionGenderType.ECollectionBaseFashionGenderType_Man);
            m_cGirlBtn.gameObject.SetActive(userInfo.bSex == (byte)ECollectionBaseFashionGenderType.ECollectionBaseFashionGenderType_Woman);


            // A role ID of 0 falls back by sex: the male value picks the default male role, and
            // any other value picks the female one.
            if (userInfo.un32RoleID == 0)
            {
                if (userInfo.bSex == (byte)ECollectionBaseFashionGenderType.ECollectionBaseFashionGenderType_Man)
                {
                    m_uCurUserRoleID = (uint)EAllRole.EAllRole_Man;
                }
                else
                {
                    m_uCurUserRoleID = (uint)EAllRole.EAllRole_Woman;
                }
            }
            else
            {
                m_uCurUserRoleID = userInfo.un32RoleID;
            }

            // The model is built only when none exists, so a repeated reply keeps the current
            // model.
            if (m_pcGameRloe.Find("GameUserRole") == null)
            {
                initGameRole(m_uCurUserRoleID);
            }

            // With no per-game records the history panel is hidden, the favourite text is set and
            // the method ends, leaving any older list items in place.
            if (userInfo.listGameInfo.Count == 0)
            {
                transform.Find("TransparentBg/GamePlaza").gameObject.SetActive(false);
                transform.Find("TransparentBg/LoveGame").GetComponent<Text>().text = "暂未游戏";
                return;
            }
            // Round tallies keyed by "kind_mode". For entries whose first digit is 1, the overall,
            // gold, friend and match tallies add rounds by room kind. Entries with any other first
            // digit go only into RecordWinNums, whose sums later become the win counts.
            Dictionary<string, uint> RecordAllNums = new Dictionary<string, uint>();
            Dictionary<string, uint> RecordWinNums = new Dictionary<string, uint>();
            Dictionary<string, uint> RecordGoldNums = new Dictionary<string, uint>();
            Dictionary<string, uint> RecordFriendNums = new Dictionary<string, uint>();
            Dictionary<string, uint> RecordMatchNums = new Dictionary<string, uint>();

            EGameKindID tempEGameKindID;
            ERoomKindID tempERoomKindID;
            int tempbGameMode;
            for (int i = 0; i < userInfo.listGameInfo.Count; i++)
            {
                // The type ID is read as decimal digits at fixed positions: digit 0 picks the
                // tally, digits 1–5 the game kind, digits 6–7 the mode and digit 8 the room kind.
                // For example, 123456789 gives 1, kind 23456, mode 78, room 9 and the key
                // "23456_78"; a mode of "07" parses to 7, giving "23456_7". Fewer than nine digits
                // makes Substring throw ArgumentOutOfRangeException.
                String GameTypeID = userInfo.listGameInfo[i].un32GameTypeID.ToString();
                int tempSubsidiaryID = int.Parse(GameTypeID.Substring(0, 1));
                tempEGameKindID = (EGameKindID)int.Parse(GameTypeID.Substring(1, 5));
                tempERoomKindID = (ERoomKindID)int.Parse(GameTypeID.Substring(8, 1));
                tempbGameMode = int.Parse(GameTypeID.Substring(6, 2));
                if (tempSubsidiaryID == 1)
                {
                    if (tempERoomKindID == ERoomKindID.eRoomKindID_Gold)
                    {
                        if (RecordGoldNums.ContainsKey(((int)tempEGameKindID).ToString() + "_" + tempbGameMode))
                        {
                            RecordGoldNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] += userInfo.listGameInfo[i].un32TotalRound;
                        }
                        else
                        {
                            RecordGoldNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] = userInfo.listGameInfo[i].un32TotalRound;
                        }
                    }
                    else if (tempERoomKindID == ERoomKindID.eRoomKindID_Normal || tempERoomKindID == ERoomKindID.eRoomKindID_Club)
                    {
                        if (RecordFriendNums.ContainsKey(((int)tempEGameKindID).ToString() + "_" + tempbGameMode))
                        {
                            RecordFriendNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] += userInfo.listGameInfo[i].un32TotalRound;
                        }
                        else
                        {
                            RecordFriendNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] = userInfo.listGameInfo[i].un32TotalRound;
                        }
                    }
                    else
                    {
                        if (RecordMatchNums.ContainsKey(((int)tempEGameKindID).ToString() + "_" + tempbGameMode))
                        {
                            RecordMatchNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] += userInfo.listGameInfo[i].un32TotalRound;
                        }
                        else
                        {
                            RecordMatchNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] = userInfo.listGameInfo[i].un32TotalRound;
                        }
                    }
                    // Every entry with first digit 1 also adds to the overall tally for its key,
                    // whatever its room kind.
                    if (RecordAllNums.ContainsKey(((int)tempEGameKindID).ToString() + "_" + tempbGameMode))
                    {
                        RecordAllNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] += userInfo.listGameInfo[i].un32TotalRound;
                    }
                    else
                    {
                        RecordAllNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] = userInfo.listGameInfo[i].un32TotalRound;
                    }
                }
                else
                {
                    if (RecordWinNums.ContainsKey(((int)tempEGameKindID).ToString() + "_" + tempbGameMode))
                    {
                        RecordWinNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] += userInfo.listGameInfo[i].un32TotalRound;
                    }
                    else
                    {
                        RecordWinNums[((int)tempEGameKindID).ToString() + "_" + tempbGameMode] = userInfo.listGameInfo[i].un32TotalRound;
                    }
                }
            }

            String MostLoveGameString = "";

            // Old list items are removed from child index 1 upward, keeping child 0, which must be
            // the ToggleItem template looked up below.
            Transform tempContentTr = transform.Find("TransparentBg/GamePlaza/GameList/Viewport/Content");
            List<GameObject> tempDestroyList = new List<GameObject>();
            for (int x = 1; x < tempContentTr.childCount; x++)
            {

                tempDestroyList.Add(tempContentTr.GetChild(x).gameObject);
            }
            for (int x = 0; x < tempDestroyList.Count; x++)
            {

                GameObject.Destroy(tempDestroyList[x]);
            }

            GameObject tempInfo = tempContentTr.Find("ToggleItem").gameObject;
            int tempFirstIndex = 0;
            // Keys are sorted by total rounds, highest first, and the first fills the summary as
            // the favourite game. RecordAllNums is emptied because only myListP is used from here
            // on. The toggle handlers capture the other four tallies, which stay intact.
            List<KeyValuePair<string, uint>> myListP = new List<KeyValuePair<string, uint>>(RecordAllNums);
            myListP.Sort((KeyValuePair<string, uint> s1, KeyValuePair<string, uint> s2) => { return s2.Value.CompareTo(s1.Value); });
            RecordAllNums.Clear();
            foreach (KeyValuePair<string, uint> tempKV in myListP)
            {
                // MostLoveGameString is still empty only on the first pass, so the summary is
                // filled from the most played key.
                if (MostLoveGameString == "")
                {
                    // The key is split back at fixed positions: characters 0–4 are the kind, and
                    // everything after the underscore at index 5 is the mode. For example,
                    // "23456_78" gives kind 23456 and mode 78.
                    MostLoveGameString = Common_Function.GetGameCNName((EGameKindID)(int.Parse(tempKV.Key.ToString().Substring(0, 5))),int.Parse(tempKV.Key.ToString().Substring(6, tempKV.Key.Length-6)));
                    transform.Find("TransparentBg/GamePlaza/AllRoundNum").GetComponent<Text>().text = tempKV.Value.ToString();
                    if (RecordWinNums.ContainsKey(tempKV.Key))
                    {
                        // Win count over this key's total; a key with no win entries shows "0".
                        transform.Find("TransparentBg/GamePlaza/ShengLv").GetComponent<Text>().text = ((float)RecordWinNums[tempKV.Key] * 100 / (float)tempKV.Value).ToString("F2") + "%";
                    }
                    else
                    {
                        transform.Find("TransparentBg/GamePlaza/ShengLv").GetComponent<Text>().text = "0";
                    }

                    if (RecordGoldNums.ContainsKey(tempKV.Key))
                    {
                        transform.Find("TransparentBg/GamePlaza/GoldRoundNum").GetComponent<Text>().text = RecordGoldNums[tempKV.Key].ToString();
                    }
                    else
                    {
                        transform.Find("TransparentBg/GamePlaza/GoldRoundNum").GetComponent<Text>().text = "0";
                    }
                    if (RecordMatchNums.ContainsKey(tempKV.Key))
                    {
                        transform.Find("TransparentBg/GamePlaza/MatchRoundNum").GetComponent<Text>().text = RecordMatchNums[tempKV.Key].ToString();
                    }
                    else
                    {
                        transform.Find("TransparentBg/GamePlaza/MatchRoundNum").GetComponent<Text>().text = "0";
                    }
                    if (RecordFriendNums.ContainsKey(tempKV.Key))
                    {
                        transform.Find("TransparentBg/GamePlaza/FriendRoundNum").GetComponent<Text>().text = RecordFriendNums[tempKV.Key].ToString();
                    }
                    else
                    {
                        transform.Find("TransparentBg/GamePlaza/FriendRoundNum").GetComponent<Text>().text = "0";
                    }

                }

                // Each entry clones the template; SetParent keeps world values, so local scale,
                // position and rotation are reset.
                GameObject newToggle = GameObject.Instantiate(tempInfo);
                newToggle.transform.SetParent(tempContentTr);
                newToggle.transform.localScale = Vector3.one;
                newToggle.transform.localPosition = Vector3.zero;
                newToggle.transform.localEulerAngles = Vector3.zero;
                // Rows alternate: even indices get a 60% opaque white background with one blue
                // text, odd indices an opaque background with a darker blue.
                if (tempFirstIndex % 2 == 0)
                {
                    newToggle.transform.Find("Background").GetComponent<Image>().color = new Color(1, 1, 1,0.6f);
                    newToggle.transform.Find("Background/Text").GetComponent<Text>().color = new Color(63f / 255f, 102f / 255f, 157f / 255f, 1);
                }
                else
                {
                    newToggle.transform.Find("Background").GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    newToggle.transform.Find("Background/Text").GetComponent<Text>().color = new Color(51f / 255f, 85f / 255f, 132f / 255f, 1);
                }
                Text NotChooseToggleTagValue = newToggle.transform.Find("Background/Text").GetComponent<Text>();
                string tempGameName = newToggle.transform.Find("Checkmark/Text").GetComponent<Text>().text = Common_Function.GetGameCNName((EGameKindID)(int.Parse(tempKV.Key.ToString().Substring(0, 5))), int.Parse(tempKV.Key.ToString().Substring(6, tempKV.Key.Length - 6)));
                NotChooseToggleTagValue.text = tempGameName;
                Toggle tempToggle = newToggle.GetComponent<Toggle>();
                // Copies of the key and total are captured, so each toggle's handler shows its own
                // game's numbers when it turns on.
                string tempKey = tempKV.Key;
                uint tempValue = tempKV.Value;
                tempToggle.onValueChanged.RemoveAllListeners();
                tempToggle.onValueChanged.AddListener((bool bol) =>
                {
                    if (bol)
                    {
                        Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");

                        transform.Find("TransparentBg/GamePlaza/AllRoundNum").GetComponent<Text>().text = tempValue.ToString();
                        if (RecordWinNums.ContainsKey(tempKey))
                        {
                            transform.Find("TransparentBg/GamePlaza/ShengLv").GetComponent<Text>().text = ((float)RecordWinNums[tempKey] * 100 / (float)tempValue).ToString("F2") + "%";
                        }
                        else
                        {
                            transform.Find("TransparentBg/GamePlaza/ShengLv").GetComponent<Text>().text = "0";
                        }
                        if (RecordGoldNums.ContainsKey(tempKey))
                        {
                            transform.Find("TransparentBg/GamePlaza/GoldRoundNum").GetComponent<Text>().text = RecordGoldNums[tempKey].ToString();
                        }
                        else
                        {
                            transform.Find("TransparentBg/GamePlaza/GoldRoundNum").GetComponent<Text>().text = "0";
                        }
                        if (RecordMatchNums.ContainsKey(tempKey))
                        {
                            transform.Find("TransparentBg/GamePlaza/MatchRoundNum").GetComponent<Text>().text = RecordMatchNums[tempKey].ToString();
                        }
                        else
                        {
                            transform.Find("TransparentBg/GamePlaza/MatchRoundNum").GetComponent<Text>().text = "0";
                        }
                        if (RecordFriendNums.ContainsKey(tempKey))
                        {
                            transform.Find("TransparentBg/GamePlaza/FriendRoundNum").GetComponent<Text>().text = RecordFriendNums[tempKey].ToString();
                        }
                        else
                        {
                            transform.Find("TransparentBg/GamePlaza/FriendRoundNum").GetComponent<Text>().text = "0";
                        }
                    }
                });
                // Only the first toggle starts on, matching the summary already filled for the
                // most played game.
                tempToggle.isOn = (tempFirstIndex == 0);

                newToggle.SetActive(true);
                tempFirstIndex++;
            }
            transform.Find("TransparentBg/LoveGame").GetComponent<Text>().text = MostLoveGameString;
            // Content width grows by 258 units per game entry at a fixed height of 65; for
            // example, 4 games give 1032 by 65.
            tempContentTr.GetComponent<RectTransform>().sizeDelta = new Vector2(258 * myListP.Count, 65);
        }

        /// <summary>
        /// Registers the window's seven handlers and sets the flag; while the flag is set, a
        /// further call does nothing.
        /// </summary>
        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);//改变物品背包
            CGameEvent.AddListener<Boolean, UInt32, String>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyChangGameUserInfo, OnGameEvent_NotifyChangeGameUserInfo);
            CGameEvent.AddListener<UserInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameUserInfoRet, OnGameEvent_NotifyGameUserInfo);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_HeadUrlRet, OnGamePlazaEvent_NotifyHeadUrlRet);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccessRet);
            m_bIfListenerAdd = true;
        }

        /// <summary>
        /// Removes the same seven handlers only when the flag is set, then clears it so the next
        /// OnEnable can register them again.
        /// </summary>
        void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            CGameEvent.RemoveListener<bool, uint, String>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyChangGameUserInfo, OnGameEvent_NotifyChangeGameUserInfo);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
            CGameEvent.RemoveListener<UserInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameUserInfoRet, OnGameEvent_NotifyGameUserInfo);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_HeadUrlRet, OnGamePlazaEvent_NotifyHeadUrlRet);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccessRet);

            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// 购买驱动卡、改名卡、修改头像卡成功后返回
        /// </summary>
        /// <param name="cData"></param>
        void OnGameEvent_NewShopBuySuccessRet(CGameEventDataBase cData)
        {
            // Asks for the pack again, so card counts read later by this window include the
            // purchase.
            GamePlaza_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
            Common_TipsMgr.Instance.ShowFloatTips("购买成功");

        }


        /// <summary>
        /// An escape that does not leave the app closes this window; when IfEscapeAPP is true,
        /// nothing happens here.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if(!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
            
        }

        /// <summary>
        /// Per-frame model input, skipped until a model exists. Holding the left button rotates a
        /// grabbed model, and a second press within 0.3 seconds of the first counts as a double
        /// press.
        /// </summary>
        void Update()
        {
            m_pcIfDance = true;
            if (GameRloe == null)
            {
                return;
            }
            if (m_pcAnimator!=null && !m_pcIfDance)
            {
                m_pcAnimator.Play("stand");
                return;
            }
            if (Input.GetMouseButton(0))
            {
                // The ray comes from the first camera named "UICamera"; if none exists, the ray
                // from an earlier frame is used again.
                for (int x = 0; x < Camera.allCamerasCount; x++)
                {
                    if(Camera.allCameras[x].name== "UICamera")
                    {
                        ray = Camera.allCameras[x].ScreenPointToRay(Input.mousePosition);//从摄像机发射一条射向鼠标点击位置的射线
                        break;
                    }
                }
                if (Physics.Raycast(ray, out hitInfo))                         //判断射线是否碰撞到物体，将碰撞信息保存到hitInfo上
                {
                    gameObj = hitInfo.collider.gameObject;      //碰撞信息hitInfo所碰到物体
                    if (gameObj.name == "GameUserRole")        //如果射线碰到的是“GameUserRole”物体的碰撞体（唯一约束条件）
                    {
                        m_pcTempGameRloe = gameObj;
                    }
                }
                if(m_pcTempGameRloe!=null)
                {
                    // The horizontal drag since the last frame is subtracted from the Y angle. At
                    // 30° with the mouse moving from x 400 to 410, mY is 10 and the new angle is
                    // 20°, so dragging right lowers the angle. The X and Z angles are copied from
                    // GameRloe.
                    mY = Input.mousePosition.x - m_sSelectedMousePos.x;
                    if (mY != 0 && Input.mousePosition.x != mY)
                    {
                        mY = m_pcTempGameRloe.transform.localEulerAngles.y - mY;
                        m_pcTempGameRloe.transform.localRotation = Quaternion.Euler(GameRloe.transform.localEulerAngles.x, mY, GameRloe.transform.localEulerAngles.z);
                    }
                }
                // Stored on every held frame, so the next frame measures only that frame's
                // movement.
                m_sSelectedMousePos = Input.mousePosition;
            }
            // Release ends the drag: the stored position returns to zero and the grabbed model is
            // dropped.
            if (Input.GetMouseButtonUp(0))
            {
                m_sSelectedMousePos = Vector3.zero;
                m_pcTempGameRloe = null;
            }
            if (Input.GetMouseButtonDown(0))
            {
                // A press while m_CountDown is 0 opens the window by storing Time.time; a press
                // while it is non-zero counts as the second press.
                if(m_CountDown==0)
                {
                    m_CountDown = Time.time;
                    m_bIsTiming = true;
                }
                else
                {
                    for (int x = 0; x < Camera.allCamerasCount; x++)
                    {
                        if (Camera.allCameras[x].name == "UICamera")
                        {
                            ray = Camera.allCameras[x].ScreenPointToRay(Input.mousePosition);//从摄像机发射一条射向鼠标点击位置的射线
                            break;
                        }
                    }
                    if (Physics.Raycast(ray, out hitInfo))        //判断射线是否碰撞到物体，将碰撞信息保存到hitInfo上
                    {
                        gameObj = hitInfo.collider.gameObject;      //碰撞信息hitInfo所碰到物体
                        // The hit object's local rotation is reset before the name check, so a
                        // double press straightens any collider it hits; on the role model it also
                        // fires the "IsDance" trigger.
                        gameObj.transform.localRotation = Quaternion.Euler(Vector3.zero);

                        if (gameObj.name == "GameUserRole")        //如果射线碰到的是“GameUserRole”物体的碰撞体
                        {
                            m_pcAnimator.SetTrigger("IsDance");
                        }
                    }

                }
                
            }

            // Closes the window once more than 0.3 seconds have passed. With a first press at 5.0
            // s, a press at 5.2 s is a double press, while one at 5.4 s, after the reset, opens a
            // new window.
            if(m_bIsTiming && Time.time - m_CountDown > 0.3)
            {
                m_CountDown = 0;
                m_bIsTiming = false;
            }

            
        }

    }
}
