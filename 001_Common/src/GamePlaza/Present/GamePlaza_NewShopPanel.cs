/*
 * Runs a shop window. Awake wires the header, exit, buy and play buttons and five category
 * toggles, then fills a two-column scroll list for the default category from
 * Common_MainLogic.ShopListItem. Choosing an item toggle stores it as the current selection and
 * shows either a 3D preview (a spawned character model or a table sprite) or a 2D card with image,
 * description and price; checkItemHave then decides whether the buy button stays visible. Buying
 * opens a separate cart window with the selection. While a character is shown, Update spins it on
 * mouse drag, makes it dance on a double click, and re-enables the play button when the dance
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;
using Common.Logic;
using Common.Present;
using Framework;
using DG.Tweening;

namespace GamePlaza.Present
{
    public class GamePlaza_NewShopPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Goods grouped by category id, which is the integer value of ShopItemTypeID. Awake
        /// assigns it the same dictionary object as Common_MainLogic.ShopListItem, so each lookup
        /// sees whatever that shared dictionary holds at that moment.
        /// </summary>
        private Dictionary<int, List<NewShopGoodItem>> m_pcShopItem;

        //金币区域
        private Button m_pcRoomGoldAddBtn;

        private Button m_pcRoomDiaAddBtn;
        //邮件
        private Button m_pcMailBtn;

        private Button m_pcBeibaoBtn;

        private Button m_pcBuyBtn;

        private Button m_pcPlayBtn;

        private Transform m_pcShopList;

        private Transform m_pcShopEmpty;

        private Transform m_pcShopListContent;
        private Transform m_pc3DInfo;
        private Transform m_pc2DInfo;
        /// <summary>
        /// The item whose toggle is on. It is null when nothing is selected or the chosen category
        /// is empty. Buy, the ownership check and ShowBuyItemCar all read it.
        /// </summary>
        NewShopGoodItem m_pcCurShopItem;
        //动画控制器
        private Animator m_pcAnimator;
        #region 和风格跳舞相关逻辑
        /// <summary>
        /// Set when a dance starts from the play button or a double click. Update clears it once
        /// the animator state completes and then re-enables the play button.
        /// </summary>
        private bool bifdancing = false;//是否正在跳

        /// <summary>
        /// ray, hitInfo and gameObj are scratch values reused by each raycast in DblclickEvent and
        /// carry no meaning between frames.
        /// </summary>
        private Ray ray;
        private RaycastHit hitInfo;
        private GameObject gameObj;
        /// <summary>
        /// The model being dragged. It is set when the ray of a held left button hits an object
        /// named GameRloe and cleared when the button is released.
        /// </summary>
        GameObject m_pcTempGameRloe = null;
        float mY;
        /// <summary>
        /// Mouse position from the previous held frame. It is reset to zero on release, which lets
        /// DblclickEvent recognise the first frame of a new drag.
        /// </summary>
        Vector3 m_sSelectedMousePos;
        /// <summary>
        /// 选中的物体
        /// </summary>
        GameObject GameRloe;

        //双击判定变量
        bool m_bIsTiming = false;
        /// <summary>
        /// Time.time of the first click of a possible double click; 0 means no click is being
        /// timed.
        /// </summary>
        float m_CountDown = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// Every child is found by a fixed path, so renaming a node in the prefab makes Find return
        /// null and the following GetComponent throw. Each button handler is registered once here,
        /// after RemoveAllListeners clears listeners added from script.
        /// </summary>
        private void Awake()
        {
            #region 顶部货币相关

            m_pcRoomGoldAddBtn = transform.Find("GameHeadRight/CoinInfo/AddBtn").GetComponent<Button>();
            m_pcRoomDiaAddBtn = transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
            m_pcMailBtn = transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            m_pcBeibaoBtn = transform.Find("GameHeadRight/BeibaoBtn").GetComponent<Button>();

            m_pcShopList = transform.Find("ShopList");
            m_pcShopListContent = m_pcShopList.Find("Viewport/Content");
            m_pcShopEmpty = transform.Find("ShopEmpty");
            m_pcBuyBtn = transform.Find("BuyBtn").GetComponent<Button>();
            m_pc3DInfo = transform.Find("3DInfo");
            m_pc2DInfo = transform.Find("2DInfo");
            m_pcPlayBtn = m_pc3DInfo.Find("Play").GetComponent<Button>();
            m_pcPlayBtn.onClick.RemoveAllListeners();
            // With no spawned character there is no animator, so the button hides itself instead.
            // Otherwise it fires the IsDance trigger and stays disabled until Update sees the
            // state finish.
            m_pcPlayBtn.onClick.AddListener(() =>
            {

                if (m_pcAnimator == null)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("无动画播放");
                    m_pcPlayBtn.gameObject.SetActive(false);
                    return;
                }
                m_pcAnimator.SetTrigger("IsDance");
                m_pcPlayBtn.interactable = false;
                bifdancing = true;

            });

            //邮件
            m_pcMailBtn.onClick.RemoveAllListeners();
            m_pcMailBtn.onClick.AddListener(() =>
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                GamePlaza_Function.OpenMailPanel();
            });

            m_pcRoomGoldAddBtn.onClick.RemoveAllListeners();
            m_pcRoomGoldAddBtn.onClick.AddListener(() =>
            {
                // The gold and diamond add buttons only broadcast an event carrying the panel
                // type; whatever listens to that event opens the panel.
                CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Gold);
            });

            m_pcBeibaoBtn.onClick.RemoveAllListeners();
            m_pcBeibaoBtn.onClick.AddListener(() =>
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                GamePlaza_Function.OpenPackPanel();
                // The pack panel is opened first, then this panel runs its back action.
                OnClick_BackBtn();
            });

            m_pcRoomDiaAddBtn.onClick.RemoveAllListeners();
            m_pcRoomDiaAddBtn.onClick.AddListener(() =>
            {
                CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
            });
            #endregion

            #region 顶部按钮相关
            Button backBtn = transform.Find("ExitBtn").GetComponent<Button>();
            backBtn.onClick.RemoveAllListeners();
            backBtn.onClick.AddListener(OnClick_BackBtn);
            #endregion
            m_pcBuyBtn.onClick.RemoveAllListeners();
            m_pcBuyBtn.onClick.AddListener(OnClick_BuyBtn);

            // There are five category toggles, LeftButtons/Togge_0 to Togge_4. Each index is cast
            // straight to ShopItemTypeID, so the enum order must match the toggle order.
            for (int i = 0; i < 5; i++)
            {
                Toggle toggle = transform.Find("LeftButtons/Togge_" + i.ToString()).GetComponent<Toggle>();
                // Copy of i so that each closure keeps its own index. Capturing the loop variable
                // directly would give every toggle the value 5 after the loop ends.
                int tempid = i;
                toggle.onValueChanged.AddListener((bool data) =>
                {
                    // Only the toggle being turned on loads a list; the off event of the previous
                    // toggle is ignored.
                    if (data)
                    {
                        OnToggleChange(tempid);
                    }
                });
            }
            // The shop data must be assigned before initShopList, which shows the recommended
            // category at start.
            m_pcShopItem = Common_MainLogic.ShopListItem;
            initShopList();
        }
        //购买按钮
        void OnClick_BuyBtn()
        {
            // Pressing buy with no selection shows a tip and hides the button. It stays hidden
            // until a new selection or an ownership check shows it again.
            if (m_pcCurShopItem == null)
            {
				Common_TipsMgr.Instance.ShowFloatTips("请先选择商品");
                m_pcBuyBtn.gameObject.SetActive(false);
                return;
            }
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // The cast relies on the factory callback, which adds GamePlaza_GameNewShop_Car to the
            // panel object when the window is created.
            var pcWindow = (GamePlaza_GameNewShop_Car)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car, (panel) => { return panel.AddComponent<GamePlaza_GameNewShop_Car>(); });
            pcWindow.CurShopItem = m_pcCurShopItem;

            pcWindow.initUI();
        }
        /// <summary>
        /// Finds the goods whose first item id equals itemid and opens the cart for them as if buy
        /// were pressed. The break leaves only the inner loop, so when several categories hold a
        /// match, the match from the last category enumerated wins. An empty map returns at once.
        /// </summary>
        public void ShowBuyItemCar(int itemid)
        {
            if (m_pcShopItem.Count <= 0)
            {
                return;
            }
            NewShopGoodItem pcFoundItem = null;
            foreach (var item in m_pcShopItem)
            {
                for (int i = 0; i < item.Value.Count; i++)
                {
                    if (item.Value[i].ShopItem_ItemID[0] == itemid)
                    {
                        pcFoundItem = item.Value[i];
                        break;
                    }
                }
            }
            // The current item from earlier is kept when no match is found, and no dialog opens.
            if (pcFoundItem != null)
            {
                m_pcCurShopItem = pcFoundItem;
                OnClick_BuyBtn();
            }
        }
        /// <summary>
        /// Each enable registers the listeners that OnDisable removes and refreshes the currency
        /// text and the mail badge. It also clears the dance state so the play button starts out
        /// usable.
        /// </summary>
        private void OnEnable()
        {
            CheckAddGameEventListener();
            initUserScore();
            m_pcPlayBtn.interactable = true;
            bifdancing = false;
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        /// <summary>
        /// DblclickEvent runs only while a character model and its animator exist. After a table or
        /// 2D item is chosen, GameRloe is either null or a destroyed object, and Unity compares a
        /// destroyed object as null.
        /// </summary>
        private void Update()
        {
            if (m_pcAnimator != null && GameRloe != null)
            {
                DblclickEvent();

                if (bifdancing)
                {
                    // normalizedTime reaches 1 when the current state on layer 0 has played
                    // through once, so the first completed pass ends the dance.
                    if (m_pcAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
                    {
                        Debug.Log("播放完毕后的逻辑代码");
                        bifdancing = false;
                        m_pcPlayBtn.interactable = true;
                    }
                }
            }
        }
        //双击旋转
        private void DblclickEvent()
        {
            // While the left button is held, the ray is cast from the first camera named UICamera.
            if (Input.GetMouseButton(0))//按下鼠标左键
            {
                for (int i = 0; i < Camera.allCamerasCount; i++)
                {
                    if (Camera.allCameras[i].name == "UICamera")//选取指定的摄像机发射射线
                    {
                        ray = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);//从摄像头发出一条射线，射线的方向是根据鼠标所指的位置
                        break;
                    }
                }
                if (Physics.Raycast(ray, out hitInfo))
                {//如果射线碰撞到了什么
                    gameObj = hitInfo.collider.gameObject;
                    if (gameObj.name == "GameRloe")
                    {
                        m_pcTempGameRloe = gameObj;
                    }

                }
                if (m_pcTempGameRloe != null)
                {
                    // The horizontal drag in pixels since the last frame becomes degrees of yaw,
                    // so moving the mouse 20 px right lowers the y angle by 20. The second check
                    // skips the first frame after a release, when the stored position is zero and
                    // the delta equals the mouse x itself. For a press at x = 500, mY is 500 and
                    // no turn is applied.
                    mY = Input.mousePosition.x - m_sSelectedMousePos.x;
                    if (mY != 0 && Input.mousePosition.x != mY)
                    {
                        mY = m_pcTempGameRloe.transform.localEulerAngles.y - mY;
                        m_pcTempGameRloe.transform.localRotation = Quaternion.Euler(GameRloe.transform.localEulerAngles.x, mY, GameRloe.transform.localEulerAngles.z);
                    }
                }
                // Stored on every held frame, so the next delta measures only that frame's
                // movement.
                m_sSelectedMousePos = Input.mousePosition;

            }
            if (Input.GetMouseButtonUp(0))
            {
                m_sSelectedMousePos = Vector3.zero;
                m_pcTempGameRloe = null;
            }


            // For a double click, the first press records its time, and a press while that time is
            // still set counts as the second click.
            if (Input.GetMouseButtonDown(0))
            {
                if (m_CountDown == 0)
                {
                    m_CountDown = Time.time;
                    m_bIsTiming = true;
                }
                else
                {
                    // On the second click, the rotation of whatever object is hit is reset to
                    // zero; only an object named GameRloe also starts the dance.
                    for (int i = 0; i < Camera.allCamerasCount; i++)
                    {
                        if (Camera.allCameras[i].name == "UICamera")//选取指定的摄像机发射射线
                        {
                            ray = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);//从摄像头发出一条射线，射线的方向是根据鼠标所指的位置
                            break;
                        }
                    }
                    if (Physics.Raycast(ray, out hitInfo))
                    {//如果射线碰撞到了什么
                        gameObj = hitInfo.collider.gameObject;
                        gameObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        if (gameObj.name == "GameRloe")
                        {
                            m_pcAnimator.SetTrigger("IsDance");
                            m_pcPlayBtn.interactable = false;
                            bifdancing = true;
                        }
                    }
                }

            }
            // The double-click window closes 0.3 s after the first click. With a first click at t
            // = 10.0, a second at 10.2 still finds m_CountDown set and counts; by 10.31 it has
            // been cleared. The second click does not clear it, so a third press inside the same
            // window also counts.
            if (m_bIsTiming && Time.time - m_CountDown > 0.3)
            {
                m_CountDown = 0;
                m_bIsTiming = false;
            }

        }
        //点击商店左边的toggle
        void OnToggleChange(int i)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // The toggle index doubles as the category id.
            initShopList((ShopItemTypeID)i);
        }
        //初始化商店右边的列表
        void initShopList(ShopItemTypeID m_ShopItemTypeID = ShopItemTypeID.ShopItemTypeID_Recommend)
        {
            // Clears the preview and the buy button first, because the rebuilt list starts with no
            // item toggle on.
            hideShopShow();
            int typeid = (int)m_ShopItemTypeID;
            // A category with no entry shows the empty placeholder and drops the selection, so buy
            // cannot act on an item from another category.
            if (!m_pcShopItem.ContainsKey(typeid))
            {
                m_pcShopList.gameObject.SetActive(false);
                m_pcShopEmpty.gameObject.SetActive(true);
                m_pcCurShopItem = null;
                return;
            }
            m_pcShopList.gameObject.SetActive(true);
            m_pcShopEmpty.gameObject.SetActive(false);
            // Two items per row and 460 units per row: 5 items give ceil(2.5) = 3 rows, so the
            // content height is 1380.
            int lien = (int)Math.Ceiling(m_pcShopItem[typeid].Count / 2d);
            m_pcShopListContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 460 * lien);
            // Destroy is deferred to the end of the frame, so childCount stays fixed while this
            // loop walks the old children.
            for (int i = 0; i < m_pcShopListContent.childCount; i++)
            {
                Destroy(m_pcShopListContent.GetChild(i).gameObject);
            }
            for (int i = 0; i < m_pcShopItem[typeid].Count; i++)
            {
                GameObject itemBtn = Instantiate<GameObject>((GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "GamePlaza_ShopPokey_Item"));
                itemBtn.transform.SetParent(m_pcShopListContent);
                itemBtn.transform.GetComponent<RectTransform>().localPosition = Vector3.zero;
                itemBtn.transform.localScale = new Vector3(1, 1, 1);
                // Joining the content's ToggleGroup keeps at most one item selected.
                itemBtn.GetComponent<Toggle>().group = m_pcShopListContent.GetComponent<ToggleGroup>();
                itemBtn.transform.Find("ItemName").GetComponent<Text>().text = m_pcShopItem[typeid][i].ShopItem_Name;
                itemBtn.transform.Find("ItemPrice").GetComponent<Text>().text = m_pcShopItem[typeid][i].ShopItem_Price[0].ToString();
                itemBtn.transform.Find("ItemImage").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", m_pcShopItem[typeid][i].ShopItem_Skin);
                // Type 2 items get a smaller list icon.
                if (m_pcShopItem[typeid][i].ShopItem_Type == 2)
                {
                    itemBtn.transform.Find("ItemImage").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f);
                }
                // List entries are fresh prefab copies, so only price type 2 needs its currency
                // icon swapped; the others keep the prefab's icon.
                if (m_pcShopItem[typeid][i].ShopItem_PriceType[0] == 2)
                {
                    itemBtn.transform.Find("ItemPrice/ItemPriceType").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_ZuanShi");
                }

                // Copy of i for the closure, as with the category toggles; typeid is already a
                // per-call local.
                int index = i;
                itemBtn.GetComponent<Toggle>().onValueChanged.AddListener((bool bol) =>
                {


                    OnGameEvent_ShopItemToggleChange(bol, typeid, index);
                });
            }
        }
        /// <summary>
        /// 展示物体
        /// </summary>
        /// <param name="bol"></param>
        /// <param name="typeid"></param>
        /// <param name="index"></param>
        void OnGameEvent_ShopItemToggleChange(bool bol, int typeid, int index)
        {

            // Every change first hides both previews and the buy button. The on branch then
            // rebuilds whatever fits the item, and checkItemHave settles the buy button in both
            // branches.
            hideShopShow();
            if (bol)
            {
                m_pcCurShopItem = m_pcShopItem[typeid][index];
                m_pcBuyBtn.gameObject.SetActive(true);
                // Any character model left from an earlier selection is found by its fixed name
                // and destroyed.
                GameRloe = m_pc3DInfo.Find("GameRloePos/GameRloe")?.gameObject;
                if (GameRloe != null)
                {
                    Destroy(GameRloe);
                }
                //道具类型
                if (m_pcCurShopItem.ShopItem_Type == 1 || m_pcCurShopItem.ShopItem_Type == 2)
                {
                    m_pc3DInfo.gameObject.SetActive(true);
                    m_pc2DInfo.gameObject.SetActive(false);
                    // The first item id, as a string, indexes ItemInfo; its INT_Value1 indexes
                    // CollectionInfo, whose STR_Model is used as a sprite-name suffix for tables
                    // and as an asset name for characters.
                    var temp = Common_MainLogic.CollectionInfo[Common_MainLogic.ItemInfo[m_pcCurShopItem.ShopItem_ItemID[0].ToString()]["INT_Value1"]]["STR_Model"];
                    //桌子
                    if (m_pcCurShopItem.ShopItem_Type == 2)
                    {
                        // Tables have no animation, so the play button is hidden.
                        m_pcPlayBtn.gameObject.SetActive(false);
                        m_pc3DInfo.Find("Table").gameObject.SetActive(true);
                        m_pc3DInfo.Find("Table").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_NewShopPack_Icon_Table" + temp);
                    }
                    //人物
                    else
                    {
                        // Dance state is reset because a new model replaces any model that was
                        // dancing.
                        bifdancing = false;
                        m_pcPlayBtn.interactable = true;
                        m_pcPlayBtn.gameObject.SetActive(true);
                        m_pc3DInfo.Find("Table").gameObject.SetActive(false);
                        GameObject roleAsset = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", temp);
                        GameRloe = Instantiate<GameObject>(roleAsset);
                        GamePlaza_Function.SetGameRoleStandVec(Common_MainLogic.SelfUser.RoleModel, m_pc3DInfo.Find("GameRloePos"));
                        GameRloe.transform.SetParent(m_pc3DInfo.Find("GameRloePos"));
                        // The Find above and both raycast checks in DblclickEvent look for the
                        // name GameRloe, so it must not change.
                        GameRloe.name = "GameRloe";
                        GameRloe.transform.localPosition = Vector3.zero;
                        GameRloe.transform.localScale = Vector3.one;
                        GameRloe.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        m_pcAnimator = GameRloe.GetComponent<Animator>();
                        // The collider lets the raycasts in DblclickEvent hit the model. A center
                        // y of 3.5 and a height of 7 cover local y from 0 to 7 above the model's
                        // origin.
                        if (GameRloe.GetComponent<BoxCollider>() == null)
                        {
                            BoxCollider bc = GameRloe.AddComponent<BoxCollider>();
                            bc.center = new Vector3(0, 3.5f, 0);
                            bc.size = new Vector3(1.5f, 7f, 1);
                        }
                    }

                }
                else
                {
                    // All other item types use the 2D card.
                    m_pc3DInfo.gameObject.SetActive(false);
                    m_pc2DInfo.gameObject.SetActive(true);
                    m_pc2DInfo.Find("BG/ItemBG/ItemImg").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", m_pcCurShopItem.ShopItem_Skin);
                    // The card image is reused between selections, so both currency icons are set
                    // explicitly.
                    if (m_pcShopItem[typeid][index].ShopItem_PriceType[0] == 2)
                    {
                        m_pc2DInfo.Find("BG/ItemPriceType").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_ZuanShi");
                    }
                    else
                    {
                        m_pc2DInfo.Find("BG/ItemPriceType").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_JInDou");
                    }


                    m_pc2DInfo.Find("BG/ItemInfo").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_Description;
                    m_pc2DInfo.Find("BG/ItemName").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_Name;
                    m_pc2DInfo.Find("BG/ItemPrice").GetComponent<Text>().text = m_pcCurShopItem.ShopItem_Price[0].ToString();
                }
            }
            else
            {
                // The toggle was turned off, so the selection is cleared.
                m_pcCurShopItem = null;
            }
            //检查是否拥有
            checkItemHave();


        }

        /// <summary>
        /// The spawned model is not destroyed here; only the 3D container that holds it is hidden.
        /// </summary>
        private void hideShopShow()
        {
            m_pc3DInfo.gameObject.SetActive(false);
            m_pc2DInfo.gameObject.SetActive(false);
            m_pcBuyBtn.gameObject.SetActive(false);
        }
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }
        /// <summary>
        /// The listener set must mirror CheckRemoveGameEventListener one for one, since it is added
        /// on every enable and removed on every disable. Gold and diamond changes share one
        /// handler.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyScoreChange);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyScoreChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccess);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

        }
        private void CheckRemoveGameEventListener()
        {
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyScoreChange);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyScoreChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccess);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        /// <summary>
        /// Escape closes this panel only when it is not an app-level escape and none of the mail,
        /// pack, cart or common shop windows exists and is showing. When one of those is showing,
        /// this panel leaves the escape to it.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (IfEscapeAPP)
            {
                return;
            }
            if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) != null && !Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).IsHide())
            {
                return;
            }
            if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_PackPanel) != null && !Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_PackPanel).IsHide())
            {
                return;
            }
            if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car) != null && !Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car).IsHide())
            {
                return;
            }
            if (Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel) != null && !Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel).IsHide())
            {
                return;
            }

            OnClick_BackBtn();
        }


        /// <summary>
        /// 通知有邮件
        /// </summary>
        /// <param name="cData"></param>
        private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        //通知购买装饰成功
        private void OnGameEvent_NewShopBuySuccess(CGameEventDataBase cData)
        {
            // Confirming the dialog opens the pack and closes this panel; cancelling only
            // dismisses the dialog.
            Common_TipsMgr.Instance.ShowMsgBox("提示", "购买成功，是否去背包看看？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn,
            (bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    GamePlaza_Function.OpenPackPanel();
                    OnClick_BackBtn();
                }
            }, "确 定");

            // Both refreshes are requested at once, whatever the answer to the dialog.
            GamePlaza_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
            GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();
        }
        /// <summary>
        /// 背包道具发送变化的时候
        /// </summary>
        /// <param name="cData"></param>
        void OnGameEvent_PackItemChange(CGameEventDataBase cData)
        {
            checkItemHave();
        }
        /// <summary>
        /// Shows the buy button, then hides it only when the selected item is owned permanently.
        /// That means its type is not 4, the pack holds its type and collection id, and that
        /// entry's duration is 0. For example, type 1 with duration 0 hides the button, while a
        /// duration above 0 keeps it visible. With no selection the button stays visible, and
        /// pressing it leads to the prompt in OnClick_BuyBtn.
        /// </summary>
        void checkItemHave()
        {
            m_pcBuyBtn.gameObject.SetActive(true);
            if (m_pcCurShopItem == null)
            {
                return;
            }
            //月卡的话不判定
            if (m_pcCurShopItem.ShopItem_Type != 4)
            {
                if (Common_MainLogic.PackListItem.ContainsKey(m_pcCurShopItem.ShopItem_Type))
                {
                    if (Common_MainLogic.PackListItem[m_pcCurShopItem.ShopItem_Type].ContainsKey(m_pcCurShopItem.ShopItem_CollectID))
                    {
                        //永久的
                        if (Common_MainLogic.PackListItem[m_pcCurShopItem.ShopItem_Type][m_pcCurShopItem.ShopItem_CollectID].duration == 0)
                        {
                            m_pcBuyBtn.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通知用户金币钻石发送变化
        /// </summary>
        /// <param name="cdata"></param>
        private void OnGamePlazaEvent_NotifyScoreChange(CGameEventDataBase cdata)
        {
            initUserScore();
        }

        /// <summary>
        /// 初始化角色数据
        /// </summary>
        void initUserScore()
        {
            // Gold and diamond are read from SelfUser on each call, so any change event just
            // reruns this method.
            transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
            transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);

        }
        #endregion
    }
}
