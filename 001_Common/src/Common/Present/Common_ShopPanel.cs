/*
 * Runs the in-game shop window. It splits the plaza's shop item list into gold, diamond and
 * room-card groups, sorts each group by item ID, and writes names, prices and bonus text into
 * numbered slot objects under three layout roots. Each slot's button is bound to a purchase
 * handler, and three toggles switch which view is visible, with curBuyType remembering the active
 * one. OnEnable refreshes the balance labels, rebuilds the slots and registers payment and balance
 * listeners, which OnDisable and OnDestroy remove. Purchases branch by platform, channel flag and
 * bundle identifier, and the iOS store path keeps the pending item in m_pcCurBuyShopItem between
 * store callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Framework;
using Common.Logic;
using UnityEngine.UI;
using System.Timers;
using Umeng;
namespace Common.Present
{
	public class Common_ShopPanel : Common_UIWindowBase
	{
		/// <summary>
		/// Full unsplit item list. The getter creates an empty list on first read, so callers never
		/// see null, and AddDifferentShopItem replaces it with the plaza's list while it is empty.
		/// </summary>
		private List<ShopItemiInfo> m_pcShopItemInfoList;
		/// <summary>
		/// Per-type lists rebuilt on each InitShopPanel. The item at index n-1 fills the child
		/// named n under the matching layout root.
		/// </summary>
		private List<ShopItemiInfo> m_pcShopItem_GoldInfolist;
		private List<ShopItemiInfo> m_pcShopItem_RoomCardInfolist;
		private List<ShopItemiInfo> m_pcShopItem_DiaInfolist;
		/// <summary>
		/// Item awaiting the iOS store flow. It is set when the purchase starts, read by the store
		/// callbacks and GetProductIDByShopItem, and cleared after success or a failure handler.
		/// </summary>
		private ShopItemiInfo m_pcCurBuyShopItem;
		private float[] m_pfArrGoldNum;
		private int[] m_pfArrGoldPrice;
		private float[] m_pfArrDiaNum;
		private int[] m_pfArrDiaPrice;
		private float[] m_pfArrRoomCardNum;
		private int[] m_pfArrRoomCardPrice;
		private Transform m_pcGoldLayoutTrans;
		private Transform m_pcDiaLayoutTrans;
		private Transform m_pcYumiLayoutTrans;
		private Toggle m_pcCoinIsOnToggle;
		private Toggle m_pcDiaIsOnToggle;
		private Toggle m_pcYuMiToggle;
		private Transform m_pcCoinView;
		private Transform m_pcDiaView;
		private Transform m_YumiView;
		private Text m_pcShopNum;
		/// <summary>
		/// Guards the listener set so repeated OnEnable calls register once, and OnDisable followed
		/// by OnDestroy removes once.
		/// </summary>
		private bool m_bIfGameEventListenerAdded;
		private Button m_pcExitBtn;
		/// <summary>
		/// Chooses which tab ShowDifferencePanel opens, so set it before calling that method.
		/// </summary>
		public EShopPanelType eShopPanelType;
		public static Common_ShopPanel s_pcInstance;
		/// <summary>
		/// Last view key passed to ChangeView. A repeated key returns early, so the click sound and
		/// view switching run once per change.
		/// </summary>
		private string curBuyType;
		public static Common_ShopPanel Instance
		{
			get
			{
				return Common_ShopPanel.s_pcInstance;
			}
		}
		public List<ShopItemiInfo> ShopItemiInfoList
		{
			get
			{
				if (this.m_pcShopItemInfoList == null)
				{
					this.m_pcShopItemInfoList = new List<ShopItemiInfo>();
				}
				return this.m_pcShopItemInfoList;
			}
			set
			{
				this.m_pcShopItemInfoList = value;
			}
		}
		private void Awake()
		{
			// Only the first instance claims the static slot; later panels still work, but
			// Instance keeps pointing at the first.
			if (Common_ShopPanel.s_pcInstance == null)
			{
				Common_ShopPanel.s_pcInstance = this;
			}
			this.m_pcShopItem_GoldInfolist = new List<ShopItemiInfo>();
			this.m_pcShopItem_RoomCardInfolist = new List<ShopItemiInfo>();
			this.m_pcShopItem_DiaInfolist = new List<ShopItemiInfo>();
			this.m_pcCurBuyShopItem = null;
			// Paths are relative to this object's transform. A missing child yields null through
			// the null-conditional chain instead of throwing during Awake.
			this.m_pcCoinIsOnToggle = base.transform.Find("TransparentBg/ToggleGroupNei/GoldToggle")?.GetComponent<Toggle>();
			this.m_pcDiaIsOnToggle = base.transform.Find("TransparentBg/ToggleGroupNei/DiaToggle")?.GetComponent<Toggle>();
			this.m_pcYuMiToggle = base.transform.Find("TransparentBg/ToggleGroupNei/YumiToggle")?.GetComponent<Toggle>();
			this.m_pcCoinView = base.transform.Find("TransparentBg/GoldView")?.GetComponent<Transform>();
			this.m_pcDiaView = base.transform.Find("TransparentBg/DiaView")?.GetComponent<Transform>();
			this.m_YumiView = base.transform.Find("TransparentBg/YumiView")?.GetComponent<Transform>();
			this.m_pcGoldLayoutTrans = base.transform.Find("TransparentBg/GoldView/Mask/Layout");
			this.m_pcDiaLayoutTrans = base.transform.Find("TransparentBg/DiaView/Mask/Layout");
			this.m_pcYumiLayoutTrans = base.transform.Find("TransparentBg/YumiView/Mask/Layout");
			this.m_bIfGameEventListenerAdded = false;
			this.m_pcExitBtn = base.transform.Find("TransparentBg/ExitBtn")?.GetComponent<Button>();
			// Clearing first leaves OnClick_BackBtn as the only handler on the exit button.
			this.m_pcExitBtn?.onClick.RemoveAllListeners();
			this.m_pcExitBtn?.onClick.AddListener(new UnityAction(this.OnClick_BackBtn));
		}
		private void Start()
		{
			// Each toggle reacts only when switched on; a false value is ignored, so one tab
			// change produces one ChangeView call.
			this.m_pcCoinIsOnToggle?.onValueChanged.AddListener(delegate(bool bIsOn)
			{
				if (bIsOn)
				{
					this.ChangeView("coin");
				}
			});
			this.m_pcDiaIsOnToggle?.onValueChanged.AddListener(delegate(bool bIsOn)
			{
				if (bIsOn)
				{
					this.ChangeView("dia");
				}
			});
			this.m_pcYuMiToggle?.onValueChanged.AddListener(delegate(bool bIsOn)
			{
				if (bIsOn)
				{
					this.ChangeView("yumi");
				}
			});
		}
		private void OnEnable()
		{
			// Balances are written first, then the slots are rebuilt, then listeners are attached.
			// Passing null works because the handler never reads its argument.
			this.OnGamePlazaEvent_NotifyScoreChange(null);
			this.InitShopPanel();
			this.CheckAddGameEventListener();
		}
		private void CheckAddGameEventListener()
		{
			if (this.m_bIfGameEventListenerAdded)
			{
				return;
			}
			// Event IDs on the framework bus are bare numbers. The same numbers and handlers must
			// appear in CheckRemoveGameEventListener, or the removal misses.
			CGameFramework_GameEvent.AddListener(2, new Action<string>(this.OnGameFrameworkEvent_OnWXPayRet));
			CGameFramework_GameEvent.AddListener(18, new Action<string>(this.OnGameFrameworkEvent_OnAliPayRet));
			// Three extra handlers depend on the bundle identifier, and the remove method checks
			// the same identifiers, so adding and removing stay matched.
			if (Application.identifier == "com.tencent.tmgp.dalnotix")
			{
				CGameFramework_GameEvent.AddListener(11, new Action<string>(this.OnGameFrameworkEvent_YybPaySuccess));
			}
			if (Application.identifier == "com.norlanix.dalnotix.aligames")
			{
				CGameFramework_GameEvent.AddListener(13, new Action<string>(this.OnGameFrameworkEvent_UcPaySuccess));
			}
			if (Application.identifier == "com.norlanix.mivozo.baidu")
			{
				CGameFramework_GameEvent.AddListener(15, new Action<string>(this.OnGameFrameworkEvent_BaiduPaySuccess));
			}
			CGameEvent.AddListener<EShopItemTypeID, int>((int)EGameEventDefine.eGamePlazaEvent_NotifyPurchaseSuccess, new Action<EShopItemTypeID, int>(this.OnGamePlazaEvent_NotifyPurchaseSuccess));
			CGameFramework_GameEvent.AddListener(6, new Action<string>(this.OnGameFrameworkEvent_PaySuccess));
			CGameFramework_GameEvent.AddListener(7, new Action<string>(this.OnGameFrameworkEvent_PayCancel));
			Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyScoreChange));
			Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyScoreChange));
			Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyScoreChange));
			this.m_bIfGameEventListenerAdded = true;
		}
		private void CheckRemoveGameEventListener()
		{
			if (!this.m_bIfGameEventListenerAdded)
			{
				return;
			}
			// A new delegate over the same instance method compares equal to the one added, so
			// removing it detaches the original.
			CGameFramework_GameEvent.RemoveListener(2, new Action<string>(this.OnGameFrameworkEvent_OnWXPayRet));
			CGameFramework_GameEvent.RemoveListener(18, new Action<string>(this.OnGameFrameworkEvent_OnAliPayRet));
			if (Application.identifier == "com.tencent.tmgp.dalnotix")
			{
				CGameFramework_GameEvent.RemoveListener(11, new Action<string>(this.OnGameFrameworkEvent_YybPaySuccess));
			}
			if (Application.identifier == "com.norlanix.dalnotix.aligames")
			{
				CGameFramework_GameEvent.RemoveListener(13, new Action<string>(this.OnGameFrameworkEvent_UcPaySuccess));
			}
			if (Application.identifier == "com.norlanix.mivozo.baidu")
			{
				CGameFramework_GameEvent.RemoveListener(15, new Action<string>(this.OnGameFrameworkEvent_BaiduPaySuccess));
			}
			CGameEvent.RemoveListener<EShopItemTypeID, int>((int)EGameEventDefine.eGamePlazaEvent_NotifyPurchaseSuccess, new Action<EShopItemTypeID, int>(this.OnGamePlazaEvent_NotifyPurchaseSuccess));
			CGameFramework_GameEvent.RemoveListener(6, new Action<string>(this.OnGameFrameworkEvent_PaySuccess));
			CGameFramework_GameEvent.RemoveListener(7, new Action<string>(this.OnGameFrameworkEvent_PayCancel));
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyScoreChange));
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyScoreChange));
			Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyScoreChange));
			this.m_bIfGameEventListenerAdded = false;
		}
		private void OnGamePlazaEvent_NotifyScoreChange(CGameEventDataBase cData)
		{
			// For one bundle identifier the room-card row is hidden, though its text below is
			// still updated.
			if (Application.identifier == "com.norlanix.dalnotix.vivo")
			{
				base.transform.Find("TransparentBg/Score/RoomCard").gameObject.SetActive(false);
			}
			// Each label is looked up by path on every call and skipped if absent.
			if (base.transform.Find("TransparentBg/Score/RoomCard/Text") != null)
			{
				// Totals come from the shared self-user object, not from the event data.
				base.transform.Find("TransparentBg/Score/RoomCard/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr((long)Common_MainLogic.SelfUser.GameRoomCard, true);
			}
			if (base.transform.Find("TransparentBg/Score/Diamond/Text") != null)
			{
				base.transform.Find("TransparentBg/Score/Diamond/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);
			}
			if (base.transform.Find("TransparentBg/Score/Gold/Text") != null)
			{
				base.transform.Find("TransparentBg/Score/Gold/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
			}
		}
		private void OnGameFrameworkEvent_PaySuccess(string msg)
		{
		}
		private void OnGameFrameworkEvent_BaiduPaySuccess(string msg)
		{
		}
		private void OnGameFrameworkEvent_PayCancel(string msg)
		{
			// Shows the cancel message as a floating tip exactly as received.
			Common_TipsMgr.Instance.ShowFloatTips(msg);
		}
		private void OnGameFrameworkEvent_UcPaySuccess(string msg)
		{
		}
		private void OnGameFrameworkEvent_OnAliPayRet(string msg)
		{
		}
		private void OnDisable()
		{
			this.CheckRemoveGameEventListener();
		}
		private void OnDestroy()
		{
			this.CheckRemoveGameEventListener();
		}
		private void OnGamePlazaEvent_NotifyPurchaseSuccess(EShopItemTypeID eShopItemTypeID, int n32ShopNum)
		{
			// Analytics are reported only on Android and iOS players.
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if (eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Gold)
				{
					int num = 0;
					// Finds the diamond price of the gold item whose amount equals the purchased
					// count. The last match wins, and no match reports 0.
					for (int i = 0; i < this.m_pcShopItemInfoList.Count; i++)
					{
						if (this.m_pcShopItemInfoList[i].n64ItemNum == n32ShopNum && this.m_pcShopItemInfoList[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Gold)
						{
							num = this.m_pcShopItemInfoList[i].n32DiamondRequire;
						}
					}
					GA.Buy("Gold", n32ShopNum, (double)num);
					return;
				}
				if (EShopItemTypeID.eShopItemTypeID_RoomCard == eShopItemTypeID)
				{
					// Room cards are reported at ten per unit; for example, 5 bought reports 50.
					GA.Buy("Yumi", n32ShopNum, (double)(n32ShopNum * 10));
					return;
				}
				if (EShopItemTypeID.eShopItemTypeID_Diamond == eShopItemTypeID)
				{
					// Integer division: 60 reports 6, while 5 reports 0. The source argument is a
					// bare number cast to the enum.
					GA.Pay((double)(n32ShopNum / 10), (GA.PaySource)21, (double)n32ShopNum);
				}
			}
		}
		private void OnGameFrameworkEvent_OnWXPayRet(string pszMsg)
		{
			Debug.Log("OnGameFrameworkEvent_OnWXPayRet() msg:" + pszMsg);
			// The message is JSON. A nonzero nErrorCode logs and stops here, and only 0 forwards
			// the raw message for confirmation.
			int int2 = OBVOLIXJsonAgent_JsonMapper.ToJsonData(pszMsg).GetInt32("nErrorCode");
			if (int2 != 0)
			{
				Debug.LogError("OnGameFrameworkEvent_OnWXPayRet() pay fail with error code:" + int2);
				return;
			}
			Common_MainLogic.GamePlazaInstance.OnUIAsk__WXPayConfirmed(pszMsg);
		}
		private void OnGameFrameworkEvent_YybPaySuccess(string PayInfo)
		{
			// Wraps the raw payment payload in one form field and hands it to the plaza.
			WWWForm wWWForm = new WWWForm();
			wWWForm.AddField("yybpay", PayInfo);
			Common_MainLogic.GamePlazaInstance.YYBSDKPay(wWWForm);
		}
		public void ShowDifferencePanel()
		{
			// Setting isOn fires the toggle listener from Start, which already calls ChangeView.
			// The explicit call then returns early because curBuyType matches, but it still
			// switches the view if Start has not attached the listeners yet.
			EShopPanelType eShopPanelType = this.eShopPanelType;
			if (eShopPanelType != EShopPanelType.EShopPanelType_Coin)
			{
				if (eShopPanelType != EShopPanelType.EShopPanelType_Dia)
				{
					if (eShopPanelType == EShopPanelType.EShopPanelType_YuMi)
					{
						this.m_pcYuMiToggle.isOn = true;
						this.ChangeView("yumi");
					}
				}
				else
				{
					this.m_pcDiaIsOnToggle.isOn = true;
					this.ChangeView("dia");
				}
			}
			else
			{
				this.m_pcCoinIsOnToggle.isOn = true;
				this.ChangeView("coin");
			}
		}
		private void OnValueChanged(bool isSec, GameObject go)
		{
			go.SetActive(isSec);
		}
		private void ChangeView(string buyType)
		{
			if (buyType == this.curBuyType)
			{
				return;
			}
			this.curBuyType = buyType;
			this.CheckPlaySound_Click("sound_click");
			// Each branch also requires its toggle to be on, so a key passed while its toggle is
			// off still records curBuyType but changes no view.
			if (buyType.Equals("coin") && this.m_pcCoinIsOnToggle.isOn)
			{
				this.m_pcCoinView.gameObject.SetActive(true);
				// The Mask child is re-enabled each time its view is shown.
				this.m_pcCoinView.Find("Mask").gameObject.SetActive(true);
				this.m_pcDiaView.gameObject.SetActive(false);
				this.m_YumiView.gameObject.SetActive(false);
			}
			if (buyType.Equals("dia") && this.m_pcDiaIsOnToggle.isOn)
			{
				this.m_pcCoinView.gameObject.SetActive(false);
				this.m_YumiView.gameObject.SetActive(false);
				this.m_pcDiaView.gameObject.SetActive(true);
				this.m_pcDiaView.Find("Mask").gameObject.SetActive(true);
			}
			if (buyType.Equals("yumi") && this.m_pcYuMiToggle.isOn)
			{
				this.m_pcCoinView.gameObject.SetActive(false);
				this.m_pcDiaView.gameObject.SetActive(false);
				this.m_YumiView.gameObject.SetActive(true);
				this.m_YumiView.Find("Mask").gameObject.SetActive(true);
			}
		}
		private void AddDifferentShopItem()
		{
			// Clears the groups first so rebuilding on each OnEnable does not duplicate entries.
			this.m_pcShopItem_GoldInfolist.Clear();
			this.m_pcShopItem_RoomCardInfolist.Clear();
			this.m_pcShopItem_DiaInfolist.Clear();
			// The getter never returns null, so in practice this runs when the list is empty. It
			// takes the plaza's list reference rather than a copy.
			if (this.ShopItemiInfoList == null || this.ShopItemiInfoList.Count <= 0)
			{
				this.ShopItemiInfoList = Common_MainLogic.GamePlazaInstance.shopItemInfo;
			}
			for (int i = 0; i < this.ShopItemiInfoList.Count; i++)
			{
				ShopItemiInfo shopItemiInfo = this.ShopItemiInfoList[i];
				// Items of any other type are dropped, and an item lands in at most one group.
				if (shopItemiInfo.eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Gold)
				{
					this.m_pcShopItem_GoldInfolist.Add(shopItemiInfo);
				}
				if (shopItemiInfo.eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Diamond)
				{
					this.m_pcShopItem_DiaInfolist.Add(shopItemiInfo);
				}
				if (shopItemiInfo.eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_RoomCard)
				{
					this.m_pcShopItem_RoomCardInfolist.Add(shopItemiInfo);
				}
			}
			this.SortShopItemList(this.m_pcShopItem_GoldInfolist);
			this.SortShopItemList(this.m_pcShopItem_RoomCardInfolist);
			this.SortShopItemList(this.m_pcShopItem_DiaInfolist);
		}
		private void SortShopItemList(List<ShopItemiInfo> m_pcShopItemiInfoList)
		{
			// Exchange sort ascending by n32ItemID, treating null entries as ID 0. For example,
			// IDs [12,10,11] become [10,12,11] after the first pass and [10,11,12] after the
			// second.
			for (int i = 0; i < m_pcShopItemiInfoList.Count - 1; i++)
			{
				for (int j = i + 1; j < m_pcShopItemiInfoList.Count; j++)
				{
					int num = 0;
					if (m_pcShopItemiInfoList[i] != null)
					{
						num = m_pcShopItemiInfoList[i].n32ItemID;
					}
					int n32LaterItemID = 0;
					if (m_pcShopItemiInfoList[j] != null)
					{
						n32LaterItemID = m_pcShopItemiInfoList[j].n32ItemID;
					}
					if (num > n32LaterItemID)
					{
						ShopItemiInfo value = m_pcShopItemiInfoList[i];
						m_pcShopItemiInfoList[i] = m_pcShopItemiInfoList[j];
						m_pcShopItemiInfoList[j] = value;
					}
				}
			}
		}
		public void InitShopPanel()
		{
			this.AddDifferentShopItem();
			// The gold section fills exactly eight slots from indices 0 to 7 of the sorted list,
			// while the other two sections follow their list length. The gold list must therefore
			// hold at least eight items.
			for (int i = 1; i <= 8; i++)
			{
				// A fresh local per iteration gives each button lambda its own item; a variable
				// shared across iterations would make every button buy the last item.
				ShopItemiInfo TempShopItemiInfo = null;
				TempShopItemiInfo = this.m_pcShopItem_GoldInfolist[i - 1];
				Text text = this.m_pcGoldLayoutTrans?.Find(i + "/Text")?.GetComponent<Text>();
				if (text != null)
				{
					// The shown amount is derived as the diamond price times 1000, not taken from
					// n64ItemNum; for example, a price of 10 shows 10000 before formatting.
					text.text = Framework_CUtils.BIgNumberToZHStr((long)(TempShopItemiInfo.n32DiamondRequire * 1000), false) + "金豆";
				}
				Text pcGoldPriceText = this.m_pcGoldLayoutTrans?.Find(i + "/BuyBtn/Text")?.GetComponent<Text>();
				if (pcGoldPriceText != null)
				{
					pcGoldPriceText.text = TempShopItemiInfo.n32DiamondRequire.ToString();
				}
				Button button = this.m_pcGoldLayoutTrans?.Find(i.ToString())?.GetComponent<Button>();
				button?.onClick.RemoveAllListeners();
				button?.onClick.AddListener(delegate()
				{
					this.OnClick_BuyShopBtn(TempShopItemiInfo);
				});
				// The bonus is the real amount minus that derived base. For example, n64ItemNum
				// 12000 at price 10 gives 2000, shown as is, while 250000 shows 25 with a suffix
				// because values over 100000 are divided by 10000.
				int num = (int)TempShopItemiInfo.n64ItemNum - TempShopItemiInfo.n32DiamondRequire * 1000;
				if (num > 0)
				{
					Text pcGoldBonusText = this.m_pcGoldLayoutTrans?.Find(i + "/giveGold/GoldNum")?.GetComponent<Text>();
					if (pcGoldBonusText != null)
					{
						if (num > 100000)
						{
							pcGoldBonusText.text = num / 10000 + "万";
						}
						else
						{
							pcGoldBonusText.text = num.ToString();
						}
					}
					// The bonus badge is only switched on here; slots without a bonus keep their
					// existing state.
					this.m_pcGoldLayoutTrans?.Find(i + "/giveGold")?.gameObject.SetActive(true);
				}
			}
			// Diamond slots show n32MoneyRequire as the price, while gold and room-card slots show
			// n32DiamondRequire.
			for (int j = 1; j <= this.m_pcShopItem_DiaInfolist.Count; j++)
			{
				ShopItemiInfo TempShopItemiInfo = null;
				TempShopItemiInfo = this.m_pcShopItem_DiaInfolist[j - 1];
				Text pcDiaAmountText = this.m_pcDiaLayoutTrans?.Find(j + "/Text")?.GetComponent<Text>();
				if (pcDiaAmountText != null)
				{
					pcDiaAmountText.text = this.m_pcShopItem_DiaInfolist[j - 1].n64ItemNum + "钻石";
				}
				Text pcDiaPriceText = this.m_pcDiaLayoutTrans?.Find(j + "/BuyBtn/Text")?.GetComponent<Text>();
				if (pcDiaPriceText != null)
				{
					pcDiaPriceText.text = this.m_pcShopItem_DiaInfolist[j - 1].n32MoneyRequire.ToString();
				}
				Button pcDiaItemBtn = this.m_pcDiaLayoutTrans?.Find(j.ToString())?.GetComponent<Button>();
				pcDiaItemBtn?.onClick.RemoveAllListeners();
				pcDiaItemBtn?.onClick.AddListener(delegate()
				{
					this.OnClick_BuyShopBtn(TempShopItemiInfo);
				});
			}
			for (int k = 1; k <= this.m_pcShopItem_RoomCardInfolist.Count; k++)
			{
				ShopItemiInfo TempShopItemiInfo = null;
				TempShopItemiInfo = this.m_pcShopItem_RoomCardInfolist[k - 1];
				Text pcYumiAmountText = this.m_pcYumiLayoutTrans?.Find(k + "/Text")?.GetComponent<Text>();
				if (pcYumiAmountText != null)
				{
					pcYumiAmountText.text = this.m_pcShopItem_RoomCardInfolist[k - 1].n64ItemNum + "玉米";
				}
				Text pcYumiPriceText = this.m_pcYumiLayoutTrans?.Find(k + "/BuyBtn/Text")?.GetComponent<Text>();
				if (pcYumiPriceText != null)
				{
					pcYumiPriceText.text = this.m_pcShopItem_RoomCardInfolist[k - 1].n32DiamondRequire.ToString();
				}
				Button pcYumiItemBtn = this.m_pcYumiLayoutTrans?.Find(k.ToString()).GetComponent<Button>();
				pcYumiItemBtn?.onClick.RemoveAllListeners();
				pcYumiItemBtn?.onClick.AddListener(delegate()
				{
					this.OnClick_BuyShopBtn(TempShopItemiInfo);
				});
			}
		}
		public void OnClick_BuyShopBtn(ShopItemiInfo shopItemiInfo)
		{
			this.CheckPlaySound_Click("sound_click");
			// Only non-diamond items are checked against the diamond balance. If the balance is
			// short, the shop shows a tip, switches to the diamond tab and stops.
			if (shopItemiInfo.eShopItemTypeID != EShopItemTypeID.eShopItemTypeID_Diamond && (long)shopItemiInfo.n32DiamondRequire > (long)Common_MainLogic.SelfUser.Diamond)
			{
				this.m_pcDiaIsOnToggle.isOn = true;
				Common_TipsMgr.Instance.ShowFloatTips("您的钻石不足，请充值");
				this.ChangeView("dia");
				return;
			}
			// There are three branches: iOS, builds flagged by m_bIfOpenChannel, and all others.
			// In each branch, item IDs 9 to 16 go through a payment provider, and other IDs go to
			// the plaza's generic buy request.
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if (shopItemiInfo.n32ItemID >= 9 && shopItemiInfo.n32ItemID <= 16)
				{
					GameFramework_IAP instance = GameFramework_IAP.Instance;
					if (null == instance)
					{
						Common_TipsMgr.Instance.ShowFloatTips("调用IAP失败");
						return;
					}
					// Stored before initializing because OnIAPInitializeSuccess and the purchase
					// callback read this field rather than receiving the item.
					this.m_pcCurBuyShopItem = shopItemiInfo;
					instance.InitializeSuccessCallBacker = new Action(this.OnIAPInitializeSuccess);
					instance.PachurseSuccessCallBacker = new Action<string, string, string>(this.PachurseSuccessCallBacker);
					instance.PrepareInitialize();
					// Registers eight product names, and GetProductIDByShopItem must return one of
					// them for the purchase to start.
					instance.AddProduct("Diamond10", 0);
					instance.AddProduct("Diamond60", 0);
					instance.AddProduct("Diamond120", 0);
					instance.AddProduct("Diamond300", 0);
					instance.AddProduct("Diamond680", 0);
					instance.AddProduct("Diamond1280", 0);
					instance.AddProduct("Diamond3280", 0);
					instance.AddProduct("Diamond6480", 0);
					instance.StartInitialize();
					return;
				}
				// Other items on iOS go through the plaza, using a fresh GUID formatted as 32 hex
				// digits without dashes as the request ID.
				Common_MainLogic.GamePlazaInstance.OnUIAsk_BuyShopItem(Framework_Entry.ProductID, (int)shopItemiInfo.n32ItemID, 1, EPayCate.ePayCate_WeiXin, Guid.NewGuid().ToString("N"));
			}
			else if (Framework_Entry.Instance.m_bIfOpenChannel)
			{
				if (shopItemiInfo.n32ItemID >= 9 && shopItemiInfo.n32ItemID <= 16)
				{
					WWWForm wWWForm = new WWWForm();
					wWWForm.AddField("goodsid", shopItemiInfo.n32ItemID);
					wWWForm.AddField("goodstype", 1);
					wWWForm.AddField("goodsName", "钻石");
					wWWForm.AddField("amount", shopItemiInfo.n32MoneyRequire);
					wWWForm.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
					wWWForm.AddField("count", shopItemiInfo.n64ItemNum.ToString());
					// The item count is saved in player prefs under quickpay before the SDK call.
					PlayerPrefs.SetInt("quickpay", (int)shopItemiInfo.n64ItemNum);
					Common_MainLogic.GamePlazaInstance.SDKPay(wWWForm, shopItemiInfo);
				}
				else
				{
					Common_MainLogic.GamePlazaInstance.OnUIAsk_BuyShopItem(Framework_Entry.ProductID, (int)shopItemiInfo.n32ItemID, 1, EPayCate.ePayCate_WeiXin, Guid.NewGuid().ToString("N"));
				}
			}
			else if (shopItemiInfo.n32ItemID >= 9 && shopItemiInfo.n32ItemID <= 16)
			{
				// The identifier checks are separate ifs, so an identifier matching none of them
				// does nothing for items 9 to 16.
				if (Application.identifier == "com.tencent.tmgp.dalnotix" || Application.identifier == "com.norlanix.dalnotix.huawei")
				{
					this.YYb_Pay(shopItemiInfo.n32MoneyRequire, (int)shopItemiInfo.n64ItemNum, (int)Common_MainLogic.SelfUser.GameUserID);
				}
				if (Application.identifier == "com.norlanix.dalnotix.aligames" || Application.identifier == "com.norlanix.mivozo.baidu" || Application.identifier == "com.norlanix.dalnotix.mi")
				{
					WWWForm wWWForm2 = new WWWForm();
					wWWForm2.AddField("goodsid", shopItemiInfo.n32ItemID);
					wWWForm2.AddField("goodstype", 1);
					wWWForm2.AddField("goodsName", "钻石");
					wWWForm2.AddField("amount", shopItemiInfo.n32MoneyRequire);
					wWWForm2.AddField("userid", Common_MainLogic.SelfUser.GameUserID.ToString());
					wWWForm2.AddField("count", shopItemiInfo.n64ItemNum.ToString());
					wWWForm2.AddField("new", "ordernew");
					Common_MainLogic.GamePlazaInstance.OtherSDKPay(wWWForm2, shopItemiInfo);
				}
				if (Application.identifier == "com.norlanix.dalnotix" || Application.identifier == "com.norlanix.zadimajiang")
				{
					// The pay-type window receives the item before initUI builds its UI.
					Common_ShopPayTypePanel common_ShopPayTypePanel = (Common_ShopPayTypePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.ECommon_Common_ShopPayTypePanel, (GameObject panel) => panel.AddComponent<Common_ShopPayTypePanel>(), true, ECanvesOrder.eCanvesOrder_High, EPanelAnimationType.ePanelAnimationType_None, 0);
					common_ShopPayTypePanel.shopItemiInfo = shopItemiInfo;
					common_ShopPayTypePanel.initUI();
				}
			}
			else
			{
				Common_MainLogic.GamePlazaInstance.OnUIAsk_BuyShopItem(Framework_Entry.ProductID, (int)shopItemiInfo.n32ItemID, 1, EPayCate.ePayCate_WeiXin, Guid.NewGuid().ToString("N"));
			}
		}
		public void YYb_Pay(int money, int num, int userid)
		{
			// Passes price, count and user ID unchanged to the framework's payment manager.
			GameFramework_ECCMgr.YYb_Pay(money, num, userid);
		}
		public void CheckPlaySound_Click(string SoundName)
		{
			// Plays the named clip from the GamePlaza sound set.
			Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", SoundName);
		}
		public void OnIAPInitializeSuccess()
		{
			Debug.Log("OnIAPInitializeSuccess() step1");
			GameFramework_IAP instance = GameFramework_IAP.Instance;
			if (null == instance)
			{
				Common_TipsMgr.Instance.ShowFloatTips("IAP初始化失败!");
				return;
			}
			if (this.m_pcCurBuyShopItem == null)
			{
				Common_TipsMgr.Instance.ShowFloatTips("找不到购买项!");
				return;
			}
			// Picks the store product from the pending item and starts the purchase with it.
			string productIDByShopItem = this.GetProductIDByShopItem(this.m_pcCurBuyShopItem);
			instance.StartPurchase(productIDByShopItem, "My product information.");
		}
		public void OnIAPInitializeFail(string pszMsg)
		{
			Debug.Log("GameFrameWork_TestAIP.OnIAPInitializeFail() ");
			Common_TipsMgr.Instance.ShowFloatTips("IAP初始化失败!");
			// Clears the pending item so no later callback completes a stale purchase.
			this.m_pcCurBuyShopItem = null;
		}
		public void PachurseSuccessCallBacker(string pszProductID, string pszTransactionID, string pszReceipt)
		{
			Debug.Log("PachurseSuccessCallBacker() pszProductID:" + pszProductID + " pszTransactionID:" + pszTransactionID);
			GameFramework_IAP instance = GameFramework_IAP.Instance;
			if (null == instance)
			{
				Common_TipsMgr.Instance.ShowFloatTips("IAP初始化失败!");
				return;
			}
			if (this.m_pcCurBuyShopItem == null)
			{
				Common_TipsMgr.Instance.ShowFloatTips("找不到购买项!");
				return;
			}
			// Forwards the item ID, transaction ID and receipt to the plaza only on iOS. The
			// pending item is cleared either way.
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				Common_MainLogic.GamePlazaInstance.OnUIAsk_BuyShopItemFromIAP(Framework_Entry.ProductID, (int)this.m_pcCurBuyShopItem.n32ItemID, 1, EPayCate.ePayCate_IOSIAP, pszTransactionID, pszReceipt);
			}
			this.m_pcCurBuyShopItem = null;
		}
		public void PachurseFailCallBacker(string pszMsg)
		{
			Common_TipsMgr.Instance.ShowFloatTips("IAP购买失败:" + pszMsg);
			// Shows the failure text after a fixed prefix and drops the pending item.
			this.m_pcCurBuyShopItem = null;
		}
		private string GetProductIDByShopItem(ShopItemiInfo pcShopItem)
		{
			string result = null;
			// Maps the pending item's real-money price, not pcShopItem, to a product name; for
			// example, 6 gives Diamond60 and 648 gives Diamond6480. A price outside the eight
			// listed values returns null.
			if (1 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond10";
			}
			else if (6 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond60";
			}
			if (12 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond120";
			}
			if (30 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond300";
			}
			if (68 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond680";
			}
			if (128 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond1280";
			}
			if (328 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond3280";
			}
			if (648 == this.m_pcCurBuyShopItem.n32MoneyRequire)
			{
				result = "Diamond6480";
			}
			return result;
		}
		private int GetShopItemByProductID(string pszProductID)
		{
			// Reverse lookup from product name to item ID, from 9 for Diamond10 up to 16 for
			// Diamond6480. An unknown name returns 0.
			int result = 0;
			if ("Diamond10".Equals(pszProductID))
			{
				result = 9;
			}
			else if ("Diamond60".Equals(pszProductID))
			{
				result = 10;
			}
			else if ("Diamond120".Equals(pszProductID))
			{
				result = 11;
			}
			else if ("Diamond300".Equals(pszProductID))
			{
				result = 12;
			}
			else if ("Diamond680".Equals(pszProductID))
			{
				result = 13;
			}
			else if ("Diamond1280".Equals(pszProductID))
			{
				result = 14;
			}
			else if ("Diamond3280".Equals(pszProductID))
			{
				result = 15;
			}
			else if ("Diamond6480".Equals(pszProductID))
			{
				result = 16;
			}
			return result;
		}
	}
}
