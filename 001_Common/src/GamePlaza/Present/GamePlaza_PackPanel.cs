/*
 * A backpack window that lists the player's owned items in one category at a time and previews the
 * selected one. The four left toggles call initPackList, which rebuilds the grid from
 * Common_MainLogic.PackListItem and switches on the cell of the equipped model. Switching a cell
 * on calls OnGameEvent_PackItemToggleChange, which sets m_pcCurPackItem and shows either the 3D
 * preview (a role model or a table sprite) or the 2D info card. Update drives drag-to-rotate and
 * double-click dancing on the role model. Event listeners are added in OnEnable and removed in
 * OnDisable, so the panel only reacts while it is shown.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;
using Framework;

namespace GamePlaza.Present
{
	/// <summary>
	/// All state lives in the fields below and is shared between the UI callbacks, Update and the
	/// list rebuild, so it changes only on Unity's main thread.
	/// </summary>
	internal class GamePlaza_PackPanel : Common_UIWindowBase
	{
		private Button m_pcRoomGoldAddBtn;

		private Button m_pcRoomDiaAddBtn;

		private Button m_pcMailBtn;

		private Button m_pcShopBtn;

		private Button m_pcBuyBtn;

		private Button m_pcPlayBtn;

		private Button m_pcResumeBtn;

		private Transform m_pcPackList;

		private Transform m_pcPackEmpty;

		private Transform m_pcPackListContent;

		private Transform m_pc3DInfo;

		private Transform m_pc2DInfo;

		/// <summary>
		/// Pack entry behind the switched-on cell. It is null when the category is empty or the
		/// cell was switched off, and the Buy and Resume handlers check for that.
		/// </summary>
		private PackItem m_pcCurPackItem;

		/// <summary>
		/// Animator of the current role model. Update and the Play button only use it while it is
		/// non-null.
		/// </summary>
		private Animator m_pcAnimator;

		/// <summary>
		/// Maps item id to its cell toggle for the category on screen. initPackList clears and
		/// refills it, and the Resume button uses it to switch the equipped cell back on.
		/// </summary>
		private Dictionary<int, Toggle> m_pcPackToggleList;

		/// <summary>
		/// True from the dance trigger until Update sees the animation finish. It keeps the Play
		/// button disabled in the meantime.
		/// </summary>
		private bool bifdancing = false;

		/// <summary>
		/// Category last passed to initPackList. A PackItemChange event rebuilds this category, and
		/// the Resume button branches on it.
		/// </summary>
		private ShopItemTypeID m_pcCurShopItemTypeID;

		private Ray ray;

		private RaycastHit hitInfo;

		private GameObject gameObj;

		/// <summary>
		/// Model grabbed by a drag. It is set when a held-button raycast hits an object named
		/// GameRloe and cleared on button release.
		/// </summary>
		private GameObject m_pcTempGameRloe;

		/// <summary>
		/// Reused first for the horizontal mouse delta and then for the new Y angle.
		/// </summary>
		private float mY = 0;

		/// <summary>
		/// Mouse position from the previous held frame. Vector3.zero means no drag is in progress.
		/// </summary>
		private Vector3 m_sSelectedMousePos;

		/// <summary>
		/// Role model under 3D/GameRloePos. Update skips all input handling while this or the
		/// animator is null.
		/// </summary>
		private GameObject GameRloe;

		/// <summary>
		/// Double-click timer state. m_CountDown holds the Time.time of the first click, and 0
		/// means no click is pending.
		/// </summary>
		private bool m_bIsTiming = false;

		private float m_CountDown = 0;

		/// <summary>
		/// Caches child transforms by hierarchy path and wires every button. The paths must match
		/// the prefab, or Find returns null and the GetComponent call throws.
		/// </summary>
		private void Awake()
		{
			m_pcRoomGoldAddBtn = base.transform.Find("GameHeadRight/CoinInfo/AddBtn").GetComponent<Button>();
			m_pcRoomDiaAddBtn = base.transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
			m_pcMailBtn = base.transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
			m_pcShopBtn = base.transform.Find("GameHeadRight/ShopBtn").GetComponent<Button>();
			m_pcPackList = base.transform.Find("PackList");
			m_pcPackListContent = m_pcPackList.Find("Viewport/Content");
			m_pcPackEmpty = base.transform.Find("PackEmpty");
			m_pcBuyBtn = base.transform.Find("BuyBtn").GetComponent<Button>();
			m_pc3DInfo = base.transform.Find("3DInfo");
			m_pc2DInfo = base.transform.Find("2DInfo");
			Button obj = m_pcPackEmpty.Find("GoToShop").GetComponent<Button>();
			obj.onClick.RemoveAllListeners();
			obj.onClick.AddListener(OnClick_ShopBtn);
			m_pcPlayBtn = m_pc3DInfo.Find("Play").GetComponent<Button>();
			m_pcResumeBtn = m_pc3DInfo.Find("Resume").GetComponent<Button>();
			m_pcResumeBtn.onClick.RemoveAllListeners();
			// Only role and table categories are handled. In any other category the Resume button
			// does nothing. Switching the cell on fires its toggle listener, which rebuilds the
			// preview.
			m_pcResumeBtn.onClick.AddListener(delegate
			{
				// Returns to the equipped item by switching its toggle on; a model value of 0 selects
				// the default cell.
				if (m_pcCurPackItem == null)
				{
					m_pcResumeBtn.gameObject.SetActive(false);
				}
				else if (m_pcCurShopItemTypeID == ShopItemTypeID.ShopItemTypeID_Juse)
				{
					foreach (KeyValuePair<int, Toggle> kv in m_pcPackToggleList)
					{
						if (kv.Key == Common_MainLogic.SelfUser.RoleModel || (Common_MainLogic.SelfUser.RoleModel == 0 && kv.Key <= 2))
						{
							kv.Value.isOn = true;
							break;
						}
					}
				}
				else if (m_pcCurShopItemTypeID == ShopItemTypeID.ShopItemTypeID_Table)
				{
					foreach (KeyValuePair<int, Toggle> kv in m_pcPackToggleList)
					{
						if (kv.Key == Common_MainLogic.SelfUser.TableModel || (Common_MainLogic.SelfUser.TableModel == 0 && kv.Key == 3))
						{
							kv.Value.isOn = true;
							break;
						}
					}
				}
			});
			m_pcPlayBtn.onClick.RemoveAllListeners();
			// Fires the same "IsDance" trigger as a double-click on the model. Update turns the
			// button back on when the animation ends.
			m_pcPlayBtn.onClick.AddListener(delegate
			{
				if (m_pcAnimator == null)
				{
					Common_TipsMgr.Instance.ShowFloatTips("无动画播放");
					m_pcPlayBtn.gameObject.SetActive(false);
				}
				else
				{
					m_pcAnimator.SetTrigger("IsDance");
					m_pcPlayBtn.interactable = false;
					bifdancing = true;
				}
			});
			m_pcMailBtn.onClick.RemoveAllListeners();
			m_pcMailBtn.onClick.AddListener(delegate
			{
				Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
				GamePlaza_Function.OpenMailPanel();
			});
			m_pcRoomGoldAddBtn.onClick.RemoveAllListeners();
			m_pcRoomGoldAddBtn.onClick.AddListener(delegate
			{
				CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Gold);
			});
			m_pcShopBtn.onClick.RemoveAllListeners();
			m_pcShopBtn.onClick.AddListener(OnClick_ShopBtn);
			m_pcRoomDiaAddBtn.onClick.RemoveAllListeners();
			m_pcRoomDiaAddBtn.onClick.AddListener(delegate
			{
				CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
			});
			Button pcExitBtn = base.transform.Find("ExitBtn").GetComponent<Button>();
			pcExitBtn.onClick.RemoveAllListeners();
			pcExitBtn.onClick.AddListener(OnClick_BackBtn);
			m_pcBuyBtn.onClick.RemoveAllListeners();
			// Sends a use request for the selected entry's id and then asks for fresh collection
			// info. A null selection instead shows a tip and hides the button.
			m_pcBuyBtn.onClick.AddListener(delegate
			{
				if (m_pcCurPackItem == null)
				{
					Common_TipsMgr.Instance.ShowFloatTips("请先选择商品");
					m_pcBuyBtn.gameObject.SetActive(false);
				}
				else
				{
					Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
					GamePlaza_MainLogic.Instance.OnUIAsk_AskUseCollection(m_pcCurPackItem.id);
					GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();
				}
			});
			// Toggles Togge_1 to Togge_4 map straight to ShopItemTypeID by casting their index.
			// Only the switch-on call rebuilds the list, so the toggle being switched off in the
			// group does nothing.
			for (int i = 1; i <= 4; i++)
			{
				Toggle toggle = base.transform.Find("LeftButtons/Togge_" + i).GetComponent<Toggle>();
				// The for-loop variable is shared by every closure, so without this copy each
				// listener would see 5.
				int tempid = i;
				toggle.onValueChanged.AddListener(delegate(bool data)
				{
					if (data)
					{
						OnToggleChange(tempid);
					}
				});
			}
			// The dictionary is created before initPackList, which clears and fills it.
			m_pcPackToggleList = new Dictionary<int, Toggle>();
			initPackList(ShopItemTypeID.ShopItemTypeID_Juse);
		}

		/// <summary>
		/// Opens the shop and then closes this panel through the same path as the exit button.
		/// </summary>
		private void OnClick_ShopBtn()
		{
			Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
			GamePlaza_Function.OpenNewShopPanel();
			OnClick_BackBtn();
		}

		/// <summary>
		/// Refreshes the gold and diamond text and the mail badge, and resets the Play button
		/// state. It also replaces the current selection with an empty PackItem.
		/// </summary>
		private void OnEnable()
		{
			CheckAddGameEventListener();
			initUserScore();
			m_pcCurPackItem = new PackItem();
			m_pcPlayBtn.interactable = true;
			bifdancing = false;
			m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
		}

		/// <summary>
		/// Hides the whole preview area and the Buy button. A toggle handler shows the parts that
		/// apply afterwards.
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
		/// Must stay paired one-to-one with CheckRemoveGameEventListener. Otherwise a disabled
		/// panel keeps receiving events.
		/// </summary>
		private void CheckAddGameEventListener()
		{
			Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyScoreChange);
			Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyScoreChange);
			Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
			Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
			CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
		}

		private void CheckRemoveGameEventListener()
		{
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyScoreChange);
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyScoreChange);
			Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
			Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
			CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
		}

		private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
		{
			// Escape closes this panel only when the app itself is not exiting and none of the
			// four overlay windows (mail, new shop, car shop, common shop) exists in the active
			// state. While one of those is active, Escape is left to that window.
			if (!IfEscapeAPP && (!(Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) != null) || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).m_eStatus != EWindowStatus.eWindowStatus_Active) && (!(Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_NewShopPanel) != null) || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_NewShopPanel).m_eStatus != EWindowStatus.eWindowStatus_Active) && (!(Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car) != null) || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car).m_eStatus != EWindowStatus.eWindowStatus_Active) && (!(Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel) != null) || Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel).m_eStatus != EWindowStatus.eWindowStatus_Active))
			{
				OnClick_BackBtn();
			}
		}

		private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
		{
			m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
		}

		/// <summary>
		/// Rebuilds the category on screen, which also re-selects the equipped cell.
		/// </summary>
		private void OnGameEvent_PackItemChange(CGameEventDataBase cData)
		{
			initPackList(m_pcCurShopItemTypeID);
		}

		private void Update()
		{
			if (m_pcAnimator != null && GameRloe != null)
			{
				DblclickEvent();
				// Play becomes clickable again once layer 0's current state reaches normalizedTime
				// 1, meaning one full pass.
				if (bifdancing && m_pcAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
				{
					bifdancing = false;
					m_pcPlayBtn.interactable = true;
				}
			}
		}

		/// <summary>
		/// The toggle index is cast to ShopItemTypeID, so index 1 is the first enum value the list
		/// is built for.
		/// </summary>
		private void OnToggleChange(int i)
		{
			Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
			initPackList((ShopItemTypeID)i);
		}

		/// <summary>
		/// Sets the category, clears the preview, then rebuilds the cells. Each cell's listener is
		/// added before its isOn is set, so selecting the equipped cell runs the preview code right
		/// away.
		/// </summary>
		private void initPackList(ShopItemTypeID itemTypeID = ShopItemTypeID.ShopItemTypeID_Juse)
		{
			hideShopShow();
			int typeid = (int)itemTypeID;
			m_pcCurShopItemTypeID = itemTypeID;
			// A missing key or an empty dictionary shows the empty-state view with its shop button
			// and clears the selection.
			if (!Common_MainLogic.PackListItem.ContainsKey(typeid) || Common_MainLogic.PackListItem[typeid].Count <= 0)
			{
				m_pcPackList.gameObject.SetActive(false);
				m_pcPackEmpty.gameObject.SetActive(true);
				m_pcCurPackItem = null;
				return;
			}
			m_pcPackList.gameObject.SetActive(true);
			m_pcPackEmpty.gameObject.SetActive(false);
			// The grid holds two cells per row and each row is 460 tall. For example, 5 entries
			// give ceil(2.5) = 3 rows, so a height of 1380. The count includes entries with num <=
			// 0, even though they get no cell.
			int ty = (int)Math.Ceiling((double)Common_MainLogic.PackListItem[typeid].Count / 2.0);
			m_pcPackListContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 460 * ty);
			// Unity's Destroy is deferred to the end of the frame. childCount therefore stays
			// fixed during this loop and every index stays valid.
			for (int i = 0; i < m_pcPackListContent.childCount; i++)
			{
				UnityEngine.Object.Destroy(m_pcPackListContent.GetChild(i).gameObject);
			}
			PackItem item = new PackItem();
			m_pcPackToggleList.Clear();
			foreach (KeyValuePair<int, PackItem> pcPackEntry in Common_MainLogic.PackListItem[typeid])
			{
				item = pcPackEntry.Value;
				// Entries with no remaining quantity get no cell and no toggle entry.
				if (item.num <= 0)
				{
					continue;
				}
				GameObject val = UnityEngine.Object.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "GamePlaza_ShopPokey_Item"));
				val.name = item.id.ToString();
				val.transform.SetParent(m_pcPackListContent);
				val.transform.GetComponent<RectTransform>().localPosition = Vector3.zero;
				val.transform.localScale = new Vector3(1f, 1f, 1f);
				// All cells share the content's ToggleGroup. Switching one on turns the others
				// off, and those others run their listeners with false.
				val.GetComponent<Toggle>().group = m_pcPackListContent.GetComponent<ToggleGroup>();
				val.transform.Find("ItemInfo").gameObject.SetActive(true);
				val.transform.Find("ItemPrice").gameObject.SetActive(false);
				val.transform.Find("ItemPrice/ItemPriceType").gameObject.SetActive(false);
				val.transform.Find("ItemInfo").GetComponent<Text>().text = item.description;
				if (itemTypeID == ShopItemTypeID.ShopItemTypeID_Commodity)
				{
					val.transform.Find("ItemName").GetComponent<Text>().text = Common_MainLogic.ItemInfo[item.id.ToString()]["STR_Name"];
				}
				else
				{
					val.transform.Find("ItemName").GetComponent<Text>().text = Common_MainLogic.CollectionInfo[item.id.ToString()]["STR_Name"];
				}
				val.transform.Find("ItemImage").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", Common_MainLogic.ItemInfo[item.itemid.ToString()]["STR_Icon"], (CBorder)null);
				// Type 2 icons are shown at 0.7 scale.
				if (typeid == 2)
				{
					val.transform.Find("ItemImage").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f);
				}
				Toggle tog = val.GetComponent<Toggle>();
				int index = item.id;
				// Dictionary.Add throws if two entries in the category share an id.
				m_pcPackToggleList.Add(index, tog);
				tog.onValueChanged.AddListener(delegate(bool bol)
				{
					OnGameEvent_PackItemToggleChange(bol, typeid, index);
				});
				// A model value of 0 means the default, which is id 3 for tables and id 4 for
				// backgrounds. For roles, every id up to 2 is switched on, and the group keeps the
				// last one on. Other categories start with no cell on.
				switch (itemTypeID)
				{
				case ShopItemTypeID.ShopItemTypeID_Juse:
					if (Common_MainLogic.SelfUser.RoleModel == 0 && item.id <= 2)
					{
						tog.isOn = true;
					}
					else if (item.id == Common_MainLogic.SelfUser.RoleModel)
					{
						tog.isOn = true;
					}
					break;
				case ShopItemTypeID.ShopItemTypeID_Table:
					if (Common_MainLogic.SelfUser.TableModel == 0 && item.id == 3)
					{
						tog.isOn = true;
					}
					else if (item.id == Common_MainLogic.SelfUser.TableModel)
					{
						tog.isOn = true;
					}
					break;
				case ShopItemTypeID.ShopItemTypeID_Background:
					if (Common_MainLogic.SelfUser.BackGroundModel == 0 && item.id == 4)
					{
						tog.isOn = true;
					}
					else if (item.id == Common_MainLogic.SelfUser.BackGroundModel)
					{
						tog.isOn = true;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Called by every cell toggle with the category id and the entry's item id. Switching on
		/// builds the preview for that category, and switching off clears the selection.
		/// </summary>
		private void OnGameEvent_PackItemToggleChange(bool bol, int typeid, int index)
		{
			hideShopShow();
			if (bol)
			{
				m_pcBuyBtn.gameObject.SetActive(true);
				m_pcResumeBtn.gameObject.SetActive(true);
				// The lookup uses the item id as the dictionary key. If an entry's key differs
				// from its id, this throws.
				m_pcCurPackItem = Common_MainLogic.PackListItem[typeid][index];
				// Buy and Resume stay hidden for the cell that is already in use, whether set
				// explicitly or as the default when the user's model is 0.
				if (typeid == 1)
				{
					if (Common_MainLogic.SelfUser.RoleModel == index)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
						m_pcResumeBtn.gameObject.SetActive(false);
					}
					if (Common_MainLogic.SelfUser.RoleModel == 0 && index <= 2)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
						m_pcResumeBtn.gameObject.SetActive(false);
					}
				}
				else if (typeid == 2)
				{
					if (Common_MainLogic.SelfUser.TableModel == index)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
						m_pcResumeBtn.gameObject.SetActive(false);
					}
					if (Common_MainLogic.SelfUser.TableModel == 0 && index == 3)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
						m_pcResumeBtn.gameObject.SetActive(false);
					}
				}
				else if (typeid == 3)
				{
					if (Common_MainLogic.SelfUser.BackGroundModel == index)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
						m_pcResumeBtn.gameObject.SetActive(false);
					}
					if (Common_MainLogic.SelfUser.BackGroundModel == 0 && index == 4)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
						m_pcResumeBtn.gameObject.SetActive(false);
					}
				}
				// Any existing model is detached and destroyed, so the Find below no longer
				// returns it.
				GameObject val = ((m_pc3DInfo.Find("GameRloePos/GameRloe") == null) ? null : m_pc3DInfo.Find("GameRloePos/GameRloe").gameObject);
				GameRloe = val;
				if (GameRloe != null)
				{
					GameRloe.transform.SetParent(null);
					UnityEngine.Object.Destroy(GameRloe);
				}
				// Types 1 and 2 use the 3D area, and any other type uses the 2D card. STR_Model
				// from CollectionInfo names the role prefab, or the suffix of the table sprite.
				if (typeid == 1 || typeid == 2)
				{
					m_pc3DInfo.gameObject.SetActive(true);
					m_pc2DInfo.gameObject.SetActive(false);
					string collectionID = m_pcCurPackItem.id.ToString();
					string str = Common_MainLogic.CollectionInfo[collectionID]["STR_Model"];
					// Tables show a sprite with no model, so the method returns before any model
					// or animator is set up.
					if (typeid == 2)
					{
						m_pcPlayBtn.gameObject.SetActive(false);
						m_pc3DInfo.Find("Table").gameObject.SetActive(true);
						m_pc3DInfo.Find("Table").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_NewShopPack_Icon_Table" + str, (CBorder)null);
						return;
					}
					bifdancing = false;
					m_pcPlayBtn.interactable = true;
					m_pcPlayBtn.gameObject.SetActive(true);
					m_pc3DInfo.Find("Table").gameObject.SetActive(false);
					// The old model was detached above, so Find does not return it and a new
					// model is built.
					GameRloe = ((m_pc3DInfo.Find("GameRloePos/GameRloe") == null) ? null : m_pc3DInfo.Find("GameRloePos/GameRloe").gameObject);
					if (GameRloe == null)
					{
						GameObject pcRolePrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", str);
						GameRloe = UnityEngine.Object.Instantiate(pcRolePrefab);
						// The stand position is set from the user's equipped RoleModel, not from
						// the previewed item.
						GamePlaza_Function.SetGameRoleStandVec(Common_MainLogic.SelfUser.RoleModel, m_pc3DInfo.Find("GameRloePos").transform);
						GameRloe.transform.SetParent(m_pc3DInfo.Find("GameRloePos"));
						GameRloe.name = "GameRloe";
						GameRloe.transform.localPosition = Vector3.zero;
						GameRloe.transform.localScale = Vector3.one;
						GameRloe.transform.localRotation = Quaternion.Euler(Vector3.zero);
						m_pcAnimator = GameRloe.GetComponent<Animator>();
						// DblclickEvent finds the model by raycast, so it needs a collider. The
						// added box spans local y 0 to 7 around the model.
						if (GameRloe.GetComponent<BoxCollider>() == null)
						{
							BoxCollider pcRoleCollider = GameRloe.AddComponent<BoxCollider>();
							pcRoleCollider.center = new Vector3(0f, 3.5f, 0f);
							pcRoleCollider.size = new Vector3(1.5f, 7f, 1f);
						}
					}
				}
				else
				{
					m_pc3DInfo.gameObject.SetActive(false);
					m_pc2DInfo.gameObject.SetActive(true);
					if (typeid == 4)
					{
						m_pcBuyBtn.gameObject.SetActive(false);
					}
					m_pc2DInfo.Find("BG/ItemBG/ItemImg").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", Common_MainLogic.ItemInfo[m_pcCurPackItem.itemid.ToString()]["STR_Icon"], (CBorder)null);
					m_pc2DInfo.Find("BG/ItemInfo").GetComponent<Text>().text = Common_MainLogic.ItemInfo[m_pcCurPackItem.itemid.ToString()]["STR_Desc"];
					m_pc2DInfo.Find("BG/ItemName").GetComponent<Text>().text = Common_MainLogic.ItemInfo[m_pcCurPackItem.itemid.ToString()]["STR_Name"];
					// This branch decides the final name. Type 4 reads ItemInfo by itemid, and
					// other types read CollectionInfo by entry id, replacing the text set just
					// above.
					if (typeid == 4)
					{
						m_pc2DInfo.Find("BG/ItemName").GetComponent<Text>().text = Common_MainLogic.ItemInfo[m_pcCurPackItem.itemid.ToString()]["STR_Name"];
					}
					else
					{
						m_pc2DInfo.Find("BG/ItemName").GetComponent<Text>().text = Common_MainLogic.CollectionInfo[m_pcCurPackItem.id.ToString()]["STR_Name"];
					}
					m_pc2DInfo.Find("BG/ItemPrice").gameObject.SetActive(false);
					m_pc2DInfo.Find("BG/ItemPriceType").gameObject.SetActive(false);
					Button obj = m_pc2DInfo.Find("BG/UseBtn").GetComponent<Button>();
					// The use button appears only for these two item ids. Its listener is reset
					// each time so clicks don't stack.
					obj.gameObject.SetActive(m_pcCurPackItem.itemid == 18 || m_pcCurPackItem.itemid == 19);
					if (m_pcCurPackItem.itemid == 18 || m_pcCurPackItem.itemid == 19)
					{
						obj.onClick.RemoveAllListeners();
						obj.onClick.AddListener(delegate
						{
							Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
							GamePlaza_Function.OpenUserInfoPanel(0u);
						});
					}
				}
			}
			else
			{
				// Buy and Play check this null and treat it as nothing chosen.
				m_pcCurPackItem = null;
			}
		}

		/// <summary>
		/// Handles drag rotation and double-click on the role model each frame. It ray-casts from
		/// the camera named UICamera, and if no such camera exists it reuses the previous ray.
		/// </summary>
		private void DblclickEvent()
		{
			if (Input.GetMouseButton(0))
			{
				for (int i = 0; i < Camera.allCamerasCount; i++)
				{
					if (Camera.allCameras[i].name == "UICamera")
					{
						ray = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);
						break;
					}
				}
				// Every held frame ray-casts again. A drag only latches onto an object named
				// GameRloe.
				if (Physics.Raycast(ray, out hitInfo))
				{
					gameObj = hitInfo.collider.gameObject;
					if (gameObj.name == "GameRloe")
					{
						m_pcTempGameRloe = gameObj;
					}
				}
				if (m_pcTempGameRloe != null)
				{
					// The delta is the horizontal mouse movement since the last held frame. When
					// the previous position is zero after a reset, the delta equals mouse x and
					// the guard skips it. Example: previous 400, now 410, so mY = 10 and a Y angle
					// of 30 becomes 20, meaning a rightward drag turns left.
					mY = Input.mousePosition.x - m_sSelectedMousePos.x;
					if (mY != 0f && Input.mousePosition.x != mY)
					{
						mY = m_pcTempGameRloe.transform.localEulerAngles.y - mY;
						m_pcTempGameRloe.transform.localRotation = Quaternion.Euler(GameRloe.transform.localEulerAngles.x, mY, GameRloe.transform.localEulerAngles.z);
					}
				}
				// Stored every held frame, even with no model grabbed, so the next frame's delta
				// is measured from here.
				m_sSelectedMousePos = Input.mousePosition;
			}
			if (Input.GetMouseButtonUp(0))
			{
				m_sSelectedMousePos = Vector3.zero;
				m_pcTempGameRloe = null;
			}
			if (Input.GetMouseButtonDown(0))
			{
				// The first press starts the timer. Only a press within the 0.3 s window counts as
				// a second click.
				if (m_CountDown == 0f)
				{
					m_CountDown = Time.time;
					m_bIsTiming = true;
				}
				else
				{
					// A second press resets the hit object's rotation, whatever object it is. If
					// the hit object is the role model, it also starts the dance the same way the
					// Play button does.
					for (int i = 0; i < Camera.allCamerasCount; i++)
					{
						if (Camera.allCameras[i].name == "UICamera")
						{
							ray = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);
							break;
						}
					}
					if (Physics.Raycast(ray, out hitInfo))
					{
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
			// Example: a first press at 10.0 s stays pending until just past 10.3 s. A press at
			// 10.2 s counts as a double click, and the timer is not restarted by it.
			if (m_bIsTiming && Time.time - m_CountDown > 0.3)
			{
				m_CountDown = 0f;
				m_bIsTiming = false;
			}
		}

		private void OnGamePlazaEvent_NotifyScoreChange(CGameEventDataBase cdata)
		{
			initUserScore();
		}

		/// <summary>
		/// The gold and diamond totals come from the user data, not from the event payload, and
		/// both labels are reformatted on any score change.
		/// </summary>
		private void initUserScore()
		{
			base.transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
			base.transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);
		}
	}
}
