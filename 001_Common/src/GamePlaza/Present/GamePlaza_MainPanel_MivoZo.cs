/*
 * Runs the game plaza's main lobby window. Awake binds the header, menu and play-way buttons to
 * their click handlers, fills the name, ID and currency labels from the signed-in user, and sends
 * the first round of server requests. Start then sizes the panel, starts music and the scrolling
 * notice, settles push permission, spawns the 3D role model and acts on any launch wakeup string.
 * While the panel is enabled it holds a block of event subscriptions, added in OnEnable and
 * removed in OnDisable behind one flag; their handlers refresh labels, red dots, the quick-start
 * text and pop-up windows. Each frame Update moves a highlight across the play-way buttons,
 * re-polls the server on a timer, and handles dragging or double-tapping the role model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DG.Tweening;
using Framework;
using GamePlaza.Logic;
using Common.Logic;
using Common.Present;
using LitJson;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Application = UnityEngine.Application;
using Button = UnityEngine.UI.Button;
using Text = UnityEngine.UI.Text;
namespace GamePlaza.Present
{
	/// <summary>
	/// Sits on the lobby root object. Unity runs Awake before OnEnable and Start, so every handler
	/// below can rely on the controls that Awake looked up.
	/// </summary>
	public class GamePlaza_MainPanel_MivoZo : Common_UIWindowBase
	{
		private GameObject GamePlaza_InvitePanel;
		private Transform[] m_pacGameSeatTrans;
		private Transform m_pcHuanPaiTipsPanel;
		private Transform m_pcDingQueTipsPanel;
		/// <summary>
		/// Guards CheckAddGameEventListener and CheckRemoveGameEventListener, so repeated enable
		/// and disable cycles add each listener once and remove it once.
		/// </summary>
		private bool m_bIfListenerAdd = false;
		private GameObject pcSortPanel;
		private Button m_pcRankingBtn;
		private Button m_pcFriendPlayBtn;
		private Button m_pcActivityBtn;
		private Button m_pcShopBtn;
		private Button m_pcMailBtn;
		private Button m_pcExitBtn;
		private Button m_pcPlayerInfoBtn;
		private Transform m_pcPlayerInfo;
		private Button m_pcPlayerInfoExitBtn;
		private GameObject m_pcGoldRoomPanel;
		private Button m_pcPlayWay_GameBtn1;
		private Button m_pcPlayWay_GameBtn2;
		private Button m_pcPlayWay_GameBtn3;
		private Button m_pcPlayWay_GameBtn4;
		private Button m_pcPlayWay_GameBtn5;
		private Button m_pcPlayWay_GameBtn6;
		private Button m_pcPlayWay_GameBtn7;
		private Button m_pcPlayWay_GameBtn8;
		private Button m_pcClubBtn;
		private Button m_pcMatchBtn;
		/// <summary>
		/// Pool that CheckShowFlowLight picks from at random. Awake fills it with eleven buttons:
		/// the eight game buttons plus friend play, match and quick start.
		/// </summary>
		private List<Button> m_pcGamePlayWayList;
		private Button m_pcShareBtn;
		private Button m_pcSetBtn;
		private Button m_pcQuickStartBtn;
		private Button m_pcMoreBtn;
		private Transform m_pcMoreArea;
		private Button m_pcCloseAllPlayBtn;
		private Button m_pcCloseFriendPaihangBtn;
		private Button m_pcOpenFriendPaihangBtn;
		private Button m_pcWelfareBtn;
		private Button m_pcGoldAddBtn;
		private Button m_pcDiaAddBtn;
		private Button m_pcYumiAddBtn;
		private Button m_pcPlayground;
		private Button m_pcCouponBtn;
		private Button m_pcServiceBtn;
		private Button m_pcGoodfrindBtn;
		private Button m_pcRenwuBtn;
		private Button m_pcZhanjiBtn;
		private Button m_pcFujinPeopleBtn;
		private Button m_pcMoreGameBtn;
		private Button m_pcShiMingRenZheng;
		private Button m_pcTuiGuangYuanBtn;
		private Button m_pcWatchAdGotGoldBtn;
		private Button m_pcMonthCarkBtn;
		private Text m_pcPlayerNameText;
		private Text m_pcPlayerNameText_1;
		private Transform m_pcMoreGamePanelTrans;
		private Transform m_pcFriendPaihangTrans;
		private GameObject m_pcLoading1Panel;
		private Transform m_pcChooseView1;
		private Transform m_pcChooseView2;
		private Transform m_pcChooseView3;
		private Transform m_broadCastInfo;
		private Toggle m_pcChooseViewBtn1;
		private Toggle m_pcChooseViewBtn2;
		private Toggle m_pcChooseViewBtn3;
		private Toggle m_pcFriendOnClickBtn1;
		private Toggle m_pcFriendOnClickBtn2;
		private MonthCardInfo m_pcMonthCardInfo;
		private List<ShopItemiInfo> m_pcShopItemiInfoList;
		private Transform m_pcMonthCardPanel;
		private Transform m_pcShopPanel;
		private GameObject m_pcClubpanel;
		/// <summary>
		/// Seconds until the highlight moves to another button. Awake starts it at 3, and each
		/// later cycle resets it to 4.
		/// </summary>
		private float m_fLastShowFlowLightTimer;
		/// <summary>
		/// The Image or Spine graphic that currently carries the highlight material, kept so its
		/// material can be reset before the next pick. After a pick at most one of the two is set.
		/// </summary>
		private Image m_pcLastShowFlowLightBtn;
		private SkeletonGraphic m_pcLastShowFlowLightSpineBtn;
		private Image m_pcFlowLigthImg;
		private uint BGMusiValue;
		private uint SoundValue;
		private Slider BGMusicSlider;
		private Slider SoundValueSlier;
		private ParticleSystem m_pcLeavesPartical;
		private ParticleSystem m_pcLeavesPartical_1;
		/// <summary>
		/// Countdown for the periodic poll in RefreshHitInfo. The first poll comes 60 seconds after
		/// Awake and later polls come every 30 seconds.
		/// </summary>
		private float m_fRefreshHitTimer;
		private Transform m_pcGameRloe;
		private Transform m_pcYinYing;
		/// <summary>
		/// Scratch ray, hit and hit object that DblclickEvent reuses every frame.
		/// </summary>
		private Ray ray;
		private RaycastHit hitInfo;
		private GameObject gameObj;
		private GameObject m_pcWelfarePanel;
		private Animator m_pcAnimator;
		/// <summary>
		/// Double-tap state: m_CountDown holds Time.time of the first press, with 0 meaning no
		/// press is pending, and m_bIsTiming stays true while that press is younger than 0.3
		/// seconds.
		/// </summary>
		private bool m_bIsTiming;
		private float m_CountDown;
		private Vector3 m_pcLocalPosition;
		private bool m_pcIfDance;
		private float mY;
		/// <summary>
		/// Written only in Awake, from the allowad field of the server JSON. It also decides
		/// whether the ad-video listener (framework id 16) is added and removed, and whether Start
		/// posts a watch-ad visit.
		/// </summary>
		private bool m_IfAd;
		/// <summary>
		/// Mouse position on the previous held frame. Its x gives the drag delta that turns the
		/// role, and it is set back to zero on release.
		/// </summary>
		private Vector3 m_sSelectedMousePos;
		/// <summary>
		/// GameRloe is the role instance built by initGameRole; m_pcTempGameRloe is the hit object
		/// being dragged and is null when nothing is held.
		/// </summary>
		private GameObject GameRloe;
		private GameObject m_pcTempGameRloe;
		private Button m_pcPackBtn;
		/// <summary>
		/// The RoleModel value that the current role instance was built for. The -1 start makes the
		/// first initGameRole call load a model unless RoleModel itself is -1.
		/// </summary>
		private int m_pcGameRoleID = -1;
		private Button m_pcCZJLBtn;
		private Button m_pcXRZXBtn;
		/// <summary>
		/// One-time setup. Control lookups come first, then the user data labels, the highlight
		/// pool, the ad flag, timer state, and finally the server requests whose replies arrive
		/// through listeners.
		/// </summary>
		private void Awake()
		{
			RectTransform rectTransform = transform.Find("BG").GetComponent<RectTransform>();
			// Stretches BG along one axis so a 1920x1080 layout fills screens of other shapes.
			// Cross-multiplying in integers compares width/height with 1920/1080 without dividing,
			// and an exact 16:9 screen keeps scale one.
			if (Screen.width * 1080 > 1920 * Screen.height)
			{
				// For a wider screen the x scale is (1080/height)*width/1920. For example,
				// 2400x1080 gives 1 + (1*2400/1920 - 1) = 1.25.
				rectTransform.localScale = Vector3.one + Vector3.right * ((1080f / (float)Screen.height) * (float)Screen.width / 1920 - 1f);
			}
			else if (Screen.width * 1080 < 1920 * Screen.height)
			{
				// For a taller screen the y scale is (1920/width)*height/1080. For example,
				// 1920x1440 gives 1440/1080, about 1.333.
				rectTransform.localScale = Vector3.one + Vector3.up * ((1920f / (float)Screen.width) * (float)Screen.height / 1080 - 1f);
			}
			m_pcPlayerNameText = transform.Find("Game_Head/PlayerBg/PlayerNameText").GetComponent<Text>();
			m_pcPlayerNameText_1 = transform.Find("Game_Head/PlayerBg/PlayerNameText_1").GetComponent<Text>();
			m_pcMonthCardPanel = base.transform.Find("GamePlaza_MonthCardPanel");
			m_pcShopPanel = base.transform.Find("GamePlaza_ShopPanel");
			m_pcFriendPlayBtn = transform.Find("PlayWay/FriendPlayBtn").GetComponent<Button>();
			m_pcMoreBtn = transform.Find("CompositePanel/MoreBtn").GetComponent<Button>();
			m_pcMoreBtn.onClick.AddListener(OnClick_MoreBtn);
			m_pcMoreArea = transform.Find("CompositePanel/MoreBtn/MoreArea");
			m_pcFriendPlayBtn.onClick.AddListener(delegate
			{
				OnClick_FriendPlayBtn();
			});
			m_pcShareBtn = transform.Find("CompositePanel/MoreBtn/MoreArea/ShareBtn").GetComponent<Button>();
			m_pcShareBtn.onClick.AddListener(delegate
			{
				OnClick_ShareBtn();
			});
			m_pcSetBtn = transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();
			m_pcSetBtn.onClick.AddListener(delegate
			{
				OnClick_SetBtn();
			});
			m_pcWelfareBtn = transform.Find("CompositePanel/WelfareBtn").GetComponent<Button>();
			m_pcWelfareBtn.onClick.AddListener(delegate
			{
				OnClick_WelfareBtn();
			});
			m_pcActivityBtn = transform.Find("CompositePanel/MoreBtn/MoreArea/ActivityBtn").GetComponent<Button>();
			m_pcActivityBtn.onClick.AddListener(delegate
			{
				OnClick_ActivityBtn();
			});
			m_pcShopBtn = transform.Find("CompositePanel/ShopBtn").GetComponent<Button>();
			m_pcShopBtn.onClick.AddListener(delegate
			{
				OnClick_ShopBtnEntracnce();
			});
			m_pcPackBtn = transform.Find("CompositePanel/BeibaoBtn").GetComponent<Button>();
			m_pcPackBtn.onClick.AddListener(OnClick_PackBtn);
			m_pcCouponBtn = transform.Find("CompositePanel/LiquanBtn").GetComponent<Button>();
			m_pcCouponBtn.onClick.AddListener(OnClick_CouponBtn);
			// The three currency plus buttons are optional in the prefab. Each is bound only when
			// its node exists, and a Button component is added when the node lacks one, so the
			// node becomes clickable either way.
			Transform coinAddBtnTrans = base.transform.Find("GameHeadRight/CoinInfo/AddBtn");
			if (null != coinAddBtnTrans)
			{
				m_pcGoldAddBtn = transform.Find("GameHeadRight/CoinInfo/AddBtn").GetComponent<Button>();
				if (m_pcGoldAddBtn == null)
				{
					m_pcGoldAddBtn = transform.Find("GameHeadRight/CoinInfo/AddBtn").gameObject.AddComponent<Button>();
				}
				m_pcGoldAddBtn.onClick.AddListener(delegate
				{
					OnClick_ShopBtn_Coin();
				});
			}
			Transform diaAddBtnTrans = base.transform.Find("GameHeadRight/DiaInfo/AddBtn");
			if (null != diaAddBtnTrans)
			{
				m_pcDiaAddBtn = transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
				if (m_pcDiaAddBtn == null)
				{
					m_pcDiaAddBtn = transform.Find("GameHeadRight/DiaInfo/AddBtn").gameObject.AddComponent<Button>();
				}
				m_pcDiaAddBtn.onClick.AddListener(delegate
				{
					OnClick_ShopBtn_DiaInfo();
				});
			}
			Transform yumiAddBtnTrans = base.transform.Find("GameHeadRight/YumiInfo/AddBtn");
			if (null != yumiAddBtnTrans)
			{
				m_pcYumiAddBtn = transform.Find("GameHeadRight/YumiInfo/AddBtn").GetComponent<Button>();
				if (m_pcYumiAddBtn == null)
				{
					m_pcYumiAddBtn = transform.Find("GameHeadRight/YumiInfo/AddBtn").gameObject.AddComponent<Button>();
				}
				m_pcYumiAddBtn.onClick.AddListener(delegate
				{
					OnClick_ShopBtn_YuMiInfo();
				});
			}
			// The real-name button is bound here, but Start decides whether it is visible.
			m_pcShiMingRenZheng = transform.Find("Game_Head/ShiMingRenZheng").GetComponent<Button>();
			m_pcShiMingRenZheng.onClick.AddListener(delegate
			{
				OnClick_ShiMingRenZhengBtn();
			});
			m_pcMonthCarkBtn = transform.Find("Game_Head/MonthCarkBtn").GetComponent<Button>();
			m_pcMonthCarkBtn.onClick.AddListener(delegate
			{
				OnClick_MonthCarkBtn();
			});
			// Both payment buttons must be found before the call below, which sets their
			// visibility at once.
			m_pcCZJLBtn = transform.Find("Game_Head/CZJL").GetComponent<Button>();
			m_pcCZJLBtn.onClick.AddListener(OnClick_CZJLBtn);
			m_pcXRZXBtn = transform.Find("Game_Head/XRZX").GetComponent<Button>();
			m_pcXRZXBtn.onClick.AddListener(OnClick_XRZXBtn);
			// Called with null so the two payment buttons reflect the user's current payment state
			// before any payment event arrives.
			OnGameEvent_NotifyPayment(null);
			m_pcMailBtn = transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
			m_pcMailBtn.onClick.AddListener(delegate
			{
				OnClick_MailBtn();
			});
			m_pcPlayerInfoBtn = transform.Find("Game_Head/PlayerBg/PlayerBtn").GetComponent<Button>();
			m_pcPlayerInfoBtn.onClick.AddListener(delegate
			{
				OnClick_PlayerInfoBtn();
			});
			m_pcPlayerInfo = base.transform.Find("PlayerInfoPanel");
			m_pcQuickStartBtn = transform.Find("PlayWay/QuickStart").GetComponent<Button>();
			m_pcPlayground = transform.Find("PlayWay/Playground").GetComponent<Button>();
			m_pcQuickStartBtn.onClick.AddListener(OnClick_QuickStartBtn);
			// Same optional-node pattern as the currency buttons, for the record and task entries.
			Transform zhanjiBtnTrans = base.transform.Find("CompositePanel/zhanjiBtn");
			if (null != zhanjiBtnTrans)
			{
				m_pcZhanjiBtn = transform.Find("CompositePanel/zhanjiBtn").GetComponent<Button>();
				if (m_pcZhanjiBtn == null)
				{
					m_pcZhanjiBtn = transform.Find("CompositePanel/zhanjiBtn").gameObject.AddComponent<Button>();
				}
				m_pcZhanjiBtn.onClick.AddListener(delegate
				{
					OnClick_ZhanjiExitbtn();
				});
			}
			Transform renwuBtnTrans = base.transform.Find("CompositePanel/RenwuBtn");
			if (null != renwuBtnTrans)
			{
				m_pcRenwuBtn = transform.Find("CompositePanel/RenwuBtn").GetComponent<Button>();
				if (m_pcRenwuBtn == null)
				{
					m_pcRenwuBtn = transform.Find("CompositePanel/RenwuBtn").gameObject.AddComponent<Button>();
				}
				m_pcRenwuBtn.onClick.AddListener(delegate
				{
					OnClick_RenwuBtn();
				});
			}
			// The friend and service entries are also optional, but here no Button is added when
			// the node exists; the node must already carry one.
			Transform friendBtnTrans = base.transform.Find("CompositePanel/MoreBtn/MoreArea/FriendBtn");
			if (null != friendBtnTrans)
			{
				m_pcGoodfrindBtn = transform.Find("CompositePanel/MoreBtn/MoreArea/FriendBtn").GetComponent<Button>();
				m_pcGoodfrindBtn.onClick.AddListener(delegate
				{
					OnClick_GoodfrindBtn();
				});
			}
			Transform serviceBtnTrans = base.transform.Find("CompositePanel/MoreBtn/MoreArea/KefuBtn");
			if (null != serviceBtnTrans)
			{
				m_pcServiceBtn = transform.Find("CompositePanel/MoreBtn/MoreArea/KefuBtn").GetComponent<Button>();
				m_pcServiceBtn.onClick.AddListener(delegate
				{
					Onclik_ServiceBtn();
				});
			}
			// Header labels are filled only when the plaza logic exists. Amounts pass through
			// BIgNumberToZHStr for display.
			if (null != Common_MainLogic.GamePlazaInstance)
			{
				m_pcPlayerNameText.text = Common_MainLogic.SelfUser.NickName;
				m_pcPlayerNameText_1.text = Common_MainLogic.SelfUser.NickName;
				transform.Find("Game_Head/PlayerBg/TextId").GetComponent<Text>().text = "ID:" + Common_MainLogic.SelfUser.GameUserID;
				transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold);
				transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond);
				transform.Find("GameHeadRight/YumiInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.GameRoomCard);
			}
			// Only buttons 1 to 5 get click handlers below. Buttons 6 to 8 are looked up so they
			// can take part in the highlight rotation.
			m_pcPlayWay_GameBtn1 = transform.Find("PlayWay").Find("GameBtn1").GetComponent<Button>();
			m_pcPlayWay_GameBtn2 = transform.Find("PlayWay").Find("GameBth2").GetComponent<Button>();
			m_pcPlayWay_GameBtn3 = transform.Find("PlayWay").Find("GameBth3").GetComponent<Button>();
			m_pcPlayWay_GameBtn4 = transform.Find("PlayWay").Find("GameBth4").GetComponent<Button>();
			m_pcPlayWay_GameBtn5 = transform.Find("PlayWay").Find("GameBtn5").GetComponent<Button>();
			m_pcPlayWay_GameBtn6 = transform.Find("PlayWay").Find("GameBth6").GetComponent<Button>();
			m_pcPlayWay_GameBtn7 = transform.Find("PlayWay").Find("GameBth7").GetComponent<Button>();
			m_pcPlayWay_GameBtn8 = transform.Find("PlayWay").Find("GameBth8").GetComponent<Button>();
			// m_pcMatchBtn and m_pcPlayground both point at the Playground node; only m_pcMatchBtn
			// is added to the highlight pool.
			m_pcMatchBtn = transform.Find("PlayWay").Find("Playground").GetComponent<Button>();
			m_broadCastInfo = transform.Find("Message/MessageContent/Text");
			m_pcPlayWay_GameBtn1.onClick.AddListener(delegate
			{
				OnClick_PlayWay_JiLinMJBtn();
			});
			m_pcPlayWay_GameBtn2.onClick.AddListener(delegate
			{
				OnClick_PlayWay_JLHHMJBtn();
			});
			m_pcPlayWay_GameBtn3.onClick.AddListener(delegate
			{
				OnClick_PlayWay_XueLiuMJBtn();
			});
			m_pcPlayWay_GameBtn4.onClick.AddListener(delegate
			{
				OnClick_PlayWay_XueZhanMJBtn();
			});
			m_pcPlayWay_GameBtn5.onClick.AddListener(delegate
			{
				OnClick_PlayWay_DDZBtn();
			});
			// Head image order of precedence: a sprite already cached on SelfUser is reused;
			// otherwise a non-empty HeaderIconURL is loaded by coroutine; otherwise the default
			// HeadImg_0 sprite is shown and cached on SelfUser so later panels reuse it.
			if (null != Common_MainLogic.GamePlazaInstance)
			{
				Debug.Log("null != GamePlaza_MainLogic.Instance)");
				if (Common_MainLogic.SelfUser.GameUserHaed == null)
				{
					Debug.Log("Common_MainLogic.SelfUser.GameUserHaed)");
					if (Common_MainLogic.SelfUser.HeaderIconURL != null && Common_MainLogic.SelfUser.HeaderIconURL != "")
					{
						Debug.Log("Common_MainLogic.SelfUser.HeaderIconURL" + Common_MainLogic.SelfUser.HeaderIconURL);
						StartCoroutine(Common_Function.SetHeadImage(Common_MainLogic.SelfUser.HeaderIconURL, transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>(), Common_MainLogic.SelfUser));
					}
					else
					{
						transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
						Common_MainLogic.SelfUser.GameUserHaed = transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>().sprite;
					}
				}
				else
				{
					transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>().sprite = Common_MainLogic.SelfUser.GameUserHaed;
				}
			}
			// Starts empty so code that reads the shop list before the shop reply arrives sees no
			// items rather than null.
			m_pcShopItemiInfoList = new List<ShopItemiInfo>();
			m_pcFlowLigthImg = base.transform.Find("PlayWay/FlowLight").GetComponent<Image>();
			m_pcGameRloe = base.transform.Find("GameRloePos");
			m_pcYinYing = m_pcGameRloe.Find("yinying");
			// The order here only affects which index Random.Range returns. Every entry has the
			// same chance of being picked.
			m_pcGamePlayWayList = new List<Button>();
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn1);
			m_pcGamePlayWayList.Add(m_pcFriendPlayBtn);
			m_pcGamePlayWayList.Add(m_pcMatchBtn);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn2);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn3);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn4);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn5);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn6);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn7);
			m_pcGamePlayWayList.Add(m_pcPlayWay_GameBtn8);
			m_pcGamePlayWayList.Add(m_pcQuickStartBtn);
			// An allowad value of "1" turns ads on and marks the watch-ad welfare entry for a red
			// dot. If any of the three JSON levels is missing, both are set off. A value that is
			// present but not "1" leaves m_IfAd at its false default and does not touch the
			// welfare flag.
			if (GamePlaza_MainLogic.Instance.pcJsonData != null && GamePlaza_MainLogic.Instance.pcJsonData["data"] != null && GamePlaza_MainLogic.Instance.pcJsonData["data"]["allowad"] != null)
			{
				if (GamePlaza_MainLogic.Instance.pcJsonData["data"]["allowad"].ToString() == "1")
				{
					m_IfAd = true;
					GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchADIson] = true;
				}
			}
			else
			{
				m_IfAd = false;
				GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchADIson] = false;
			}
			// Reset here so a freshly built panel starts with no double-tap pending and the first
			// highlight due 3 seconds in.
			m_bIsTiming = false;
			m_pcIfDance = true;
			m_CountDown = 0f;
			m_pcLocalPosition = Vector3.zero;
			m_pcLocalPosition.z = -600f;
			m_pcLastShowFlowLightBtn = null;
			m_pcLastShowFlowLightSpineBtn = null;
			m_fLastShowFlowLightTimer = 3f;
			// Opening requests for month card, shop list, friends, welfare, mail, friend
			// applications, knapsack and collection data. Their replies are handled by the
			// listeners that OnEnable adds after Awake.
			Common_MainLogic.GamePlazaInstance.OnUIAsk_MonthCardInfo(EWelfareCardType.eWelfareCardType_Month);
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskShopItemList();
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskFriendList();
			m_fRefreshHitTimer = 60f;
			GamePlaza_Function.initWelfareInfo();
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailListV2();
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskApplyList();
			GamePlaza_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
			GamePlaza_MainLogic.Instance.OnUIAsk_AskCollectionInfo();
			// The share entry is hidden when IfWeiXinInstalled reports false; Start may also hide
			// it for one package identifier.
			if (!GameFramework_ECCMgr.IfWeiXinInstalled())
			{
				m_pcShareBtn.gameObject.SetActive(false);
			}
		}
		/// <summary>
		/// Runs after Awake and the first OnEnable, so the listeners are already in place when the
		/// club, wakeup and logout steps below send requests.
		/// </summary>
		private void Start()
		{
			// Fits the panel to the screen: AdjustFullScreen, then the default panel position,
			// then zero offsets so the rect fills its parent.
			RectTransform rectTransform = GetComponent<RectTransform>();
			CGameFramework_Function.AdjustFullScreen(rectTransform);
			rectTransform.anchoredPosition3D = GamePlaza_ConstDefine.s_DefaultUIPanelPos;
			rectTransform.offsetMax = Vector2.zero;
			rectTransform.offsetMin = Vector2.zero;
			CheckPlayBackgroundMusic();
			ChangeGameBroadCastInfo();
			// The real-name button shows only for users not yet authenticated, and only under two
			// package identifiers. OnGamePlazaEvent_RealNameAuthentication applies the same rule
			// later.
			if (!Common_MainLogic.SelfUser.IfRealNameAuthentication && (Application.identifier == "com.norlanix.dalnotix" || Application.identifier == "com.norlanix.zadimajiang"))
			{
				m_pcShiMingRenZheng.gameObject.SetActive(true);
			}
			else
			{
				m_pcShiMingRenZheng.gameObject.SetActive(false);
			}
			// Push setup uses three PlayerPrefs flags: GetPushInfo (registered),
			// bifcheckOpenPermission (the prompt was shown) and bifcheckOpenPermissionDo (the user
			// chose to enable it). If the user is not registered and was never prompted,
			// registration happens at once when permission exists; otherwise the prompt is shown.
			// If already registered, the flag is cleared when permission is gone, else
			// registration is repeated with the user ID.
			bool hasPushPermission = GameFramework_ECCMgr.checkOpenPermission();
			if (!Framework_CUtils.ReadPlayerPrefs("GetPushInfo", defaultvalue: false))
			{
				if (!Framework_CUtils.ReadPlayerPrefs("bifcheckOpenPermission", defaultvalue: false))
				{
					if (hasPushPermission)
					{
						GameFramework_ECCMgr.TPNSRegister(Common_MainLogic.SelfUser.GameUserID);
						Framework_CUtils.SavePlayerPrefs("GetPushInfo", defaultvalue: true);
						CGameEvent.Broadcast(EGameEvent.GameEvent_PushSuccNotifyInfo);
					}
					else
					{
						// The prompt is marked as shown whatever the answer, so it appears at most
						// once. Confirming sets the Do flag that OnApplicationFocus checks when
						// the app regains focus; declining keeps GetPushInfo false.
						Common_TipsMgr.Instance.ShowMsgBox("提示", "您当前没有开启通知栏权限\n无法第一时间获取到游戏活动\n是否开启？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, delegate(bool bIfConfirm)
						{
							Framework_CUtils.SavePlayerPrefs("bifcheckOpenPermission", defaultvalue: true);
							if (bIfConfirm)
							{
								Framework_CUtils.SavePlayerPrefs("bifcheckOpenPermissionDo", defaultvalue: true);
								// One package identifier uses its own registration call; every
								// other package opens the permission through OpenPushPermission.
								if (Application.identifier == "com.mivozo.nearme.gamecenter")
								{
									GameFramework_ECCMgr.RegOppoNotification();
								}
								else
								{
									GameFramework_ECCMgr.OpenPushPermission();
								}
							}
							else
							{
								Framework_CUtils.SavePlayerPrefs("GetPushInfo", defaultvalue: false);
							}
						});
					}
				}
			}
			else if (!hasPushPermission)
			{
				Framework_CUtils.SavePlayerPrefs("GetPushInfo", defaultvalue: false);
				CGameEvent.Broadcast(EGameEvent.GameEvent_PushSuccNotifyInfo);
			}
			else
			{
				GameFramework_ECCMgr.TPNSRegister(Common_MainLogic.SelfUser.GameUserID);
			}
			// The analytics sign-in runs only on Android and iOS builds and passes the user ID and
			// package identifier.
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				Umeng.GA.ProfileSignIn(Common_MainLogic.SelfUser.GameUserID.ToString(), Application.identifier);
			}
			// The wakeup string is read here but parsed only at the end of Start, after the role,
			// club and package steps.
			string wakeupString = GameFramework_ECCMgr.GetWakeupString();
			if (GamePlaza_MainLogic.Instance != null && Common_MainLogic.SelfUser != null)
			{
				// A role is built only when no child named GameRloe exists yet under the stand
				// point.
				if (m_pcGameRloe.Find("GameRloe") == null)
				{
					initGameRole();
				}
				// Resumes club play: if the user is still in a room and has non-zero club and
				// floor IDs, a non-zero room number rejoins that club room; otherwise the club
				// floor is entered.
				if (GamePlaza_Function.CheckUserInGameRoom() && Common_MainLogic.SelfUser.un32ClubID != 0 && Common_MainLogic.SelfUser.un32FloorID != 0)
				{
					if (Common_MainLogic.SelfUser.un32GameRoomNO != 0)
					{
						Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubGameRoom(Common_MainLogic.SelfUser.un32GameRoomNO, 0);
					}
					else
					{
						Common_MainLogic.GamePlazaInstance.OnUIAsk_AskEnterClub(Common_MainLogic.SelfUser.un32ClubID, Common_MainLogic.SelfUser.un32FloorID);
					}
				}
				// Per-package hiding of the friend-play, service and share entries.
				if (Application.identifier == "com.norlanix.dalnotix.vivo" || Application.identifier == "com.mivozo.nearme.gamecenter")
				{
					base.transform.Find("PlayWay/FriendPlayBtn").gameObject.SetActive(false);
				}
				if (Application.identifier == "com.norlanix.dalnotix.mi")
				{
					base.transform.Find("CompositePanel/MoreBtn/MoreArea/KefuBtn").gameObject.SetActive(false);
				}
				if (Application.identifier == "com.norlanix.dalnotix.huawei")
				{
					m_pcShareBtn.gameObject.SetActive(false);
				}
				// A notice value of "0" in the server JSON hides the header message strip.
				if (GamePlaza_MainLogic.Instance.pcJsonData != null && GamePlaza_MainLogic.Instance.pcJsonData["data"] != null && GamePlaza_MainLogic.Instance.pcJsonData["data"]["notice"].ToString() == "0")
				{
					base.transform.Find("Game_Head/Message").gameObject.SetActive(false);
				}
				// With ads allowed, a lobby visit is reported to the watch-ad HTTP endpoint.
				if (m_IfAd)
				{
					Common_MainLogic.PostToHttp_WatchAD("gameplaza");
				}
			}
			Input.location.Start();
			AnalysisWakeupString(wakeupString);
			// Users flagged for a return award get that window appended on the middle layer.
			if (Common_MainLogic.SelfUser.bIfReturnAward)
			{
				Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ReturnAward, (GameObject panel) => panel.AddComponent<GamePlaza_ReturnAward>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
			}
			// When biflogout was saved as true, the session is torn down now, at the end of Start.
			if (Framework_CUtils.ReadPlayerPrefs("biflogout", defaultvalue: false))
			{
				OnGameEvent_ChangeUser();
			}
		}
		/// <summary>
		/// Also the handler for framework event 22. It wipes the saved login data (switch flag,
		/// WeiXin code and ID, verify code), logs out of the channel SDK when one is open, clears
		/// all windows, and blanks the stored name and password. It then drops LoginData, moves the
		/// user to the waiting-for-login state, and clears biflogout so the teardown runs only
		/// once.
		/// </summary>
		private void OnGameEvent_ChangeUser(string msg = "")
		{
			Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", defaultvalue: false);
			Framework_CUtils.SavePlayerPrefs("WeiXinCode", "");
			Framework_CUtils.SavePlayerPrefs("WeiXinID", "");
			Framework_CUtils.SavePlayerPrefs("VerifyCode", 0);
			if (Framework_Entry.Instance.m_bIfOpenChannel)
			{
				GamePlaza_QuickSdkMgr.Instance.LogoutQuickSDK();
			}
			Common_UIMgr.Instance.Clear();
			Common_MainLogic.SelfUser.GameUserName = (Common_MainLogic.SelfUser.GameUserPwd = "");
			Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", defaultvalue: false);
			Common_MainLogic.LoginData = null;
			Common_MainLogic.SetSelfUserState(EUserState.eUserState_WaitingForLogin);
			Framework_CUtils.SavePlayerPrefs("biflogout", defaultvalue: false);
		}
		/// <summary>
		/// Completes the permission round trip begun by Start's prompt. The Do flag is cleared
		/// first, so only the first focus gain after confirming is checked. Success registers the
		/// user and sets GetPushInfo; failure shows a tip and clears it. Either way the push-result
		/// event is broadcast.
		/// </summary>
		private void OnApplicationFocus(bool focus)
		{
			if (focus && Framework_CUtils.ReadPlayerPrefs("bifcheckOpenPermissionDo", defaultvalue: false))
			{
				Framework_CUtils.SavePlayerPrefs("bifcheckOpenPermissionDo", defaultvalue: false);
				if (GameFramework_ECCMgr.checkOpenPermission())
				{
					GameFramework_ECCMgr.TPNSRegister(Common_MainLogic.SelfUser.GameUserID);
					Framework_CUtils.SavePlayerPrefs("GetPushInfo", defaultvalue: true);
				}
				else
				{
					Common_TipsMgr.Instance.ShowFloatTips("您没有成功开启推送权限");
					Framework_CUtils.SavePlayerPrefs("GetPushInfo", defaultvalue: false);
				}
				CGameEvent.Broadcast(EGameEvent.GameEvent_PushSuccNotifyInfo);
			}
		}
		/// <summary>
		/// Runs on every show: listeners are re-added, the quick-start label is refreshed, and the
		/// mail red dot is synced, because events sent while the panel was disabled had no
		/// listener.
		/// </summary>
		private void OnEnable()
		{
			CheckAddGameEventListener();
			initCurRoomQuickStart();
			m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
		}
		/// <summary>
		/// Acts on launch links only while the user is in the plaza state. The keys roompwd,
		/// clubid, openmail and openfriend are tried in that order, ignoring case, and the first
		/// key found ends the parse even when its value is bad. The value runs up to the next
		/// '&amp;'. For example, "a=1&amp;roompwd=123456&amp;b=2" yields "123456" and joins room
		/// 123456. Values that fail int parsing or are not positive are ignored.
		/// </summary>
		private void AnalysisWakeupString(string WakeupString)
		{
			if (Common_MainLogic.SelfUser.m_eGameUserState != EUserState.eUserState_GamePlaza)
			{
				return;
			}
			if (WakeupString == null)
			{
				return;
			}
			string[] parts = Regex.Split(WakeupString, "roompwd=", RegexOptions.IgnoreCase);
			if (parts.Length > 1)
			{
				string[] roomPwdParams;
				if (parts[1].Contains("&"))
				{
					roomPwdParams = parts[1].Split('&');
				}
				else
				{
					roomPwdParams = new string[1]
					{
						parts[1]
					};
				}
				int roomPwd;
				if (int.TryParse(roomPwdParams[0], out roomPwd) && roomPwd > 0)
				{
					// Joins by room password only; the room ID argument is zero.
					Common_MainLogic.GamePlazaInstance.OnUIAsk_AskJoinGameRoom(0uL, roomPwd);
				}
				return;
			}
			parts = Regex.Split(WakeupString, "clubid=", RegexOptions.IgnoreCase);
			if (parts.Length > 1)
			{
				string[] clubIdParams;
				if (parts[1].Contains("&"))
				{
					clubIdParams = parts[1].Split('&');
				}
				else
				{
					clubIdParams = new string[1]
					{
						parts[1]
					};
				}
				int clubId;
				if (int.TryParse(clubIdParams[0], out clubId) && clubId > 0)
				{
					// Club links always enter floor 1 of the club.
					Common_MainLogic.GamePlazaInstance.OnUIAsk_AskEnterClub((uint)clubId, 1u);
				}
				return;
			}
			parts = Regex.Split(WakeupString, "openmail=", RegexOptions.IgnoreCase);
			if (parts.Length > 1)
			{
				string[] mailIdParams;
				if (parts[1].Contains("&"))
				{
					mailIdParams = parts[1].Split('&');
				}
				else
				{
					mailIdParams = new string[1]
					{
						parts[1]
					};
				}
				int mailId;
				if (int.TryParse(mailIdParams[0], out mailId) && mailId > 0)
				{
					// Opens the mail window and jumps straight to the given mail ID.
					GamePlaza_Function.OpenMailPanel().ShowMailInfo(mailId);
				}
				return;
			}
			parts = Regex.Split(WakeupString, "openfriend=", RegexOptions.IgnoreCase);
			if (parts.Length > 1)
			{
				string[] friendParams;
				if (parts[1].Contains("&"))
				{
					friendParams = parts[1].Split('&');
				}
				else
				{
					friendParams = new string[1]
					{
						parts[1]
					};
				}
				int friendId;
				// The friend ID is only checked for being positive; the friend window opens
				// without it.
				if (int.TryParse(friendParams[0], out friendId) && friendId > 0)
				{
					OpenFriendPanel();
				}
			}
		}
		/// <summary>
		/// Club-entry reply: the payload is cast to CGameEventData&lt;Common_Club&gt; and its value
		/// goes to InitClubInfo.
		/// </summary>
		private void OnGameEvent_NotifyEnterRelativesAndFriend(CGameEventDataBase cData)
		{
			GamePlaza_Function.InitClubInfo(((CGameEventData<Common_Club>)cData).value);
		}
		/// <summary>
		/// Order each frame: highlight rotation, then the poll timer, then role input.
		/// </summary>
		private void Update()
		{
			CheckShowFlowLight();
			RefreshHitInfo();
			DblclickEvent();
		}
		/// <summary>
		/// Handles role input only while at most one window is shown. Holding the button drags: a
		/// ray from the camera named UICamera finds the object named GameRloe, which has the
		/// collider initGameRole adds, and the role turns with horizontal mouse movement. A second
		/// press within 0.3 seconds of the first counts as a double tap.
		/// </summary>
		private void DblclickEvent()
		{
			if (Common_UIMgr.TotalShowNum > 1)
			{
				return;
			}
			m_pcIfDance = true;
			if ((!(m_pcAnimator != null) || m_pcIfDance) && Input.GetMouseButton(0))
			{
				// Only the camera named UICamera is used; when none exists, ray keeps its value
				// from an earlier frame.
				int i = 0;
				for (; i < Camera.allCamerasCount; i++)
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
					if (gameObj.name == "GameRloe")
					{
						m_pcTempGameRloe = gameObj;
					}
				}
				if (null != m_pcTempGameRloe)
				{
					// New y angle = current y minus the x movement since the last frame. For
					// example, at y = 10 a drag 5 pixels right gives y = 5, so dragging right
					// turns the model the other way. The x and z angles are taken from GameRloe.
					mY = Input.mousePosition.x - m_sSelectedMousePos.x;
					if (mY != 0f && Input.mousePosition.x != mY)
					{
						mY = m_pcTempGameRloe.transform.localEulerAngles.y - mY;
						m_pcTempGameRloe.transform.localRotation = Quaternion.Euler(GameRloe.transform.localEulerAngles.x, mY, GameRloe.transform.localEulerAngles.z);
					}
				}
				// Stored on every held frame so the next delta covers one frame of movement.
				m_sSelectedMousePos = Input.mousePosition;
			}
			// Releasing the button ends the drag and clears the stored position.
			if (Input.GetMouseButtonUp(0))
			{
				m_sSelectedMousePos = Vector3.zero;
				m_pcTempGameRloe = null;
			}
			// The first press stamps Time.time and starts timing. A press while m_CountDown is
			// non-zero is the second tap: it resets the hit object's rotation and fires IsDance
			// when that object is the role.
			if (Input.GetMouseButtonDown(0))
			{
				if (m_CountDown == 0f)
				{
					m_CountDown = Time.time;
					m_bIsTiming = true;
				}
				else
				{
					int j = 0;
					for (; j < Camera.allCamerasCount; j++)
					{
						if (Camera.allCameras[j].name == "UICamera")
						{
							ray = Camera.allCameras[j].ScreenPointToRay(Input.mousePosition);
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
						}
					}
				}
			}
			// The pending tap expires after 0.3 seconds. Taps 0.2 seconds apart make the role
			// dance; taps 0.5 seconds apart each start a new window.
			if (m_bIsTiming && (double)(Time.time - m_CountDown) > 0.3)
			{
				m_CountDown = 0f;
				m_bIsTiming = false;
			}
		}
		/// <summary>
		/// When the timer runs out, the previous holder's material is set to null, restoring its
		/// default. A random pool button then gets FlowLight's material on its Image or, if it has
		/// no Image, on its SkeletonGraphic. The same button can be picked twice in a row, and a
		/// button with neither component shows nothing for that cycle.
		/// </summary>
		private void CheckShowFlowLight()
		{
			m_fLastShowFlowLightTimer -= Time.deltaTime;
			if (0f > m_fLastShowFlowLightTimer)
			{
				if (null != m_pcLastShowFlowLightBtn)
				{
					m_pcLastShowFlowLightBtn.material = null;
					m_pcLastShowFlowLightBtn = null;
				}
				if (null != m_pcLastShowFlowLightSpineBtn)
				{
					m_pcLastShowFlowLightSpineBtn.material = null;
					m_pcLastShowFlowLightSpineBtn = null;
				}
				int index = UnityEngine.Random.Range(0, m_pcGamePlayWayList.Count);
				Button button = m_pcGamePlayWayList[index];
				if (button.GetComponent<Image>() != null)
				{
					button.GetComponent<Image>().material = m_pcFlowLigthImg.material;
					m_pcLastShowFlowLightBtn = button.GetComponent<Image>();
				}
				else if (button.GetComponent<SkeletonGraphic>() != null)
				{
					button.GetComponent<SkeletonGraphic>().material = m_pcFlowLigthImg.material;
					m_pcLastShowFlowLightSpineBtn = button.GetComponent<SkeletonGraphic>();
				}
				// Later cycles last 4 seconds, after a first wait of 3.
				m_fLastShowFlowLightTimer = 4f;
			}
		}
		private void OnClick_QuickStartBtn()
		{
			if (null != GamePlaza_MainLogic.Instance)
			{
				if (GamePlaza_MainLogic.Instance.CurGoldRoom == null || (long)GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_Low > Common_MainLogic.SelfUser.Gold)
				{
					Common_TipsMgr.Instance.ShowFloatTips("抱歉，您的金豆不足");
				}
				if (GamePlaza_Function.CheckUserInGameRoom())
				{
					Common_MainLogic.GamePlazaInstance.OnUIAsk_AskQuickBeginGame((EGameKindID)GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_GameKindID, (uint)GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_ID);
				}
			}
		}
		/// <summary>
		/// Also bound to the payment and award-success events. XRZX shows while n32Payment is zero
		/// or less. CZJL shows until bifPaymentAward is set, and its first child shows only when
		/// n32Payment has also reached 3280.
		/// </summary>
		private void OnGameEvent_NotifyPayment(CGameEventDataBase data)
		{
			m_pcXRZXBtn.gameObject.SetActive((Common_MainLogic.SelfUser.n32Payment <= 0));
			m_pcCZJLBtn.gameObject.SetActive(!Common_MainLogic.SelfUser.bifPaymentAward);
			m_pcCZJLBtn.transform.GetChild(0).gameObject.SetActive(!Common_MainLogic.SelfUser.bifPaymentAward && Common_MainLogic.SelfUser.n32Payment >= 3280);
		}
		/// <summary>
		/// CZJL and XRZX both open appended windows on the middle layer with the small pop
		/// animation.
		/// </summary>
		private void OnClick_CZJLBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_CZJL, (GameObject panel) => panel.AddComponent<GamePlaza_CZJL>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
		}
		private void OnClick_XRZXBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_XRZX, (GameObject panel) => panel.AddComponent<GamePlaza_XRZX>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
		}
		/// <summary>
		/// Passes the month card info cached by the month card reply handler, which is null until
		/// that reply has arrived. InitShowMonthCaerd runs only after the info is assigned.
		/// </summary>
		private void OnClick_MonthCarkBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_MonthCardPanel gamePlaza_MonthCardPanel = (GamePlaza_MonthCardPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_MonthCardPanel, (GameObject panel) => panel.AddComponent<GamePlaza_MonthCardPanel>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
			gamePlaza_MonthCardPanel.m_pcMonthCardInfo = m_pcMonthCardInfo;
			gamePlaza_MonthCardPanel.InitShowMonthCaerd();
		}
		private void WatchAdGotGoldBtn()
		{
			CheckPlaySound_Click("sound_click");
			showWatchAdPanel();
		}
		/// <summary>
		/// Also the handler for eGamePlazaEvent_NotifyTuiGuanYuanBtn. With WeiXin installed it
		/// opens a mini program page that carries the user ID as userid; otherwise a fallback panel
		/// opens on the middle layer.
		/// </summary>
		private void TuiGuangYuanBtn()
		{
			CheckPlaySound_Click("sound_click");
			if (GameFramework_ECCMgr.IfWeiXinInstalled())
			{
				GameFramework_ECCMgr.Open_Weixin_Xcx("YOUR_MINIPROGRAM_ID", "/pages/index/index?userid=" + Common_MainLogic.SelfUser.GameUserID);
			}
			else
			{
				Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TuiGuanYuanPanel, (GameObject panel) => panel.AddComponent<GamePlaza_TuiGuanYuanPanel>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_NMiddle);
			}
		}
		private void OnClick_ShiMingRenZhengBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenShimingPanel();
		}
		private void OnClick_SMPutInBtn()
		{
			CheckPlaySound_Click("sound_click");
		}
		/// <summary>
		/// Toggles the more area. On opening, the panel root gets a Button with no transition (an
		/// existing one is reused) whose click hides the area, so a tap elsewhere on the panel
		/// dismisses it. On closing, that root Button is destroyed so the root stops catching
		/// clicks.
		/// </summary>
		private void OnClick_MoreBtn()
		{
			CheckPlaySound_Click("sound_click");
			bool activeInHierarchy = m_pcMoreArea.gameObject.activeInHierarchy;
			m_pcMoreArea.gameObject.SetActive(!activeInHierarchy);
			if (!activeInHierarchy)
			{
				Button button;
				if (base.transform.gameObject.GetComponent<Button>() != null)
				{
					button = base.transform.gameObject.GetComponent<Button>();
				}
				else
				{
					button = base.transform.gameObject.AddComponent<Button>();
					button.transition = Selectable.Transition.None;
				}
				button.onClick.AddListener(delegate
				{
					m_pcMoreArea.gameObject.SetActive(false);
				});
			}
			else if (base.transform.gameObject.GetComponent<Button>() != null)
			{
				UnityEngine.Object.Destroy(base.transform.gameObject.GetComponent<Button>());
			}
		}
		/// <summary>
		/// Framework event 19 sends wakeup strings that arrive while the app is running; they go
		/// through the same parser as the launch string.
		/// </summary>
		private void OnGameFramework_WakeupStringRet(string WakeupString)
		{
			AnalysisWakeupString(WakeupString);
		}
		/// <summary>
		/// Periodic poll: when the timer drops below zero, it asks for mail, tasks and friend
		/// applications, refreshes welfare and month card data, and restarts at 30 seconds. For
		/// example, the first poll comes at 60 seconds and later ones about every 30 seconds. The
		/// timer advances only while Update runs.
		/// </summary>
		private void RefreshHitInfo()
		{
			m_fRefreshHitTimer -= Time.deltaTime;
			if (m_fRefreshHitTimer < 0f)
			{
				Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailListV2();
				Common_MainLogic.GamePlazaInstance.OnUIAsk_AskTaskList();
				Common_MainLogic.GamePlazaInstance.OnUIAsk_AskApplyList();
				Onclick_AskBntState();
				m_fRefreshHitTimer = 30f;
			}
		}
		/// <summary>
		/// The welfare red dot is the OR of bIfShowWheel over welfare types 1 to 6, each cast from
		/// int.
		/// </summary>
		private void RefreshWelImageBtn()
		{
			bool showRedDot = false;
			for (int i = 1; i <= 6; i++)
			{
				if (GamePlaza_MainLogic.Instance.bIfShowWheel[(eWelfareType)i])
				{
					showRedDot = true;
				}
			}
			m_pcWelfareBtn.transform.Find("Image").gameObject.SetActive(showRedDot);
		}
		private void OnDisable()
		{
			CheckRemoveGameEventListener();
		}
		/// <summary>
		/// Type 1 writes ChangeContent into both name labels. Type 5 reloads the head image: a
		/// non-empty HeaderIconURL loads by coroutine, otherwise the default sprite is shown and
		/// cached on SelfUser. ischangeOk is not read.
		/// </summary>
		private void OnGameEvent_NotifyChangeGameUserInfo(bool ischangeOk, uint isChangeType, string ChangeContent)
		{
			if (isChangeType == 1)
			{
				m_pcPlayerNameText.text = ChangeContent;
				m_pcPlayerNameText_1.text = ChangeContent;
			}
			if (isChangeType == 5)
			{
				if (Common_MainLogic.SelfUser.HeaderIconURL != null && Common_MainLogic.SelfUser.HeaderIconURL != "")
				{
					StartCoroutine(Common_Function.SetHeadImage(Common_MainLogic.SelfUser.HeaderIconURL, transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>(), Common_MainLogic.SelfUser));
					return;
				}
				transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
				Common_MainLogic.SelfUser.GameUserHaed = transform.Find("Game_Head/PlayerBg/PlayerBtn/Image").GetComponent<Image>().sprite;
			}
		}
		/// <summary>
		/// Subscribes the lobby handlers across three buses: Common_GameEvent with
		/// CGameEventDataBase payloads, CGameEvent with typed payloads or none, and
		/// CGameFramework_GameEvent with string payloads under numeric ids. Each add here has a
		/// remove in CheckRemoveGameEventListener with the same id, type and method, so a new
		/// listener needs both.
		/// </summary>
		private void CheckAddGameEventListener()
		{
			if (!m_bIfListenerAdd)
			{
				Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyEnterRelativesAndFriend);
				CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_QuickStartCurRoomChange, initCurRoomQuickStart);
				CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
				Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
				Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyCouponChange, OnGamePlazaEvent_NotifyCouponChange);
				Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
				Common_GameEvent.AddListener(EGameEvent.eGameEvent_GamePlaza_SignRecord, OnGamePlazaEvent_GameClientAskSignRecordRet);
				Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskWheelOfFortuneInfoRet, OnGamePlazaEvent_GameClientAskWheelOfFortuneInfosRet);
				Common_GameEvent.AddListener(EGameEvent.eGameEvent_SC_MonthCardInfoRet, OnGamePlazaEvent_GameClientAskMonthCardInfosRet);
				CGameEvent.AddListener<TreasureInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureInfoRet, OnGamePlazaEvent_GameClientAskTreasureInfosRet);
				CGameEvent.AddListener<ActivityInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyActivityShareInfo, OnGamePlazaEvent_NotifyActivityShareInfo);
				CGameEvent.AddListener<EShopPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, OnClick_ShopBtn);
				Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
				CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_CSNotifyGoldRoomKindList, OnMJGameEvent_CSNotifyGoldRoomKindList);
				// Some events are registered by raw numbers (200030, 200048, 200052, 200078), and
				// the remove side uses the same numbers.
				CGameEvent.AddListener<Dictionary<uint, List<TaskInfo>>>(200030, OnGamePlazaEvent_NotifyGameUserTasklist);
				CGameEvent.AddListener<EOpenPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, TaskGetGo);
				CGameEvent.AddListener<List<ShopItemiInfo>>(200078, OnGamePlazaEvent_NotifyShopItemList);
				Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, OnGamePlazaEvent_NotifyGameRoomCardChange);
				CGameEvent.AddListener<List<FriendListInfo>>(200048, OnGamePlazaEvent_AskFriendInfoRet);
				CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyTuiGuanYuanBtn, TuiGuangYuanBtn);
				CGameEvent.AddListener<string, ulong>((int)EGamePlazaEvent.eGamePlazaEvent_InviteForFriendsRoom, OnGamePlazaEvent_InviteForFriendsRoom);
				CGameEvent.AddListener<JiuJiJInBaseInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo);
				CGameEvent.AddListener<List<FriendApplicationRecord>>(200052, OnGamePlazaEvent_NofityFriendApplicationRecor);
				CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_OpenTaskPanel, OnClick_RenwuBtn);
				CGameEvent.AddListener<FriendApplicationRecord>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendApplication, OnGamePlazaEvent_NotifyFriendApplication);
				CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_CloseLoading1Panel, OnGamePlazaEvent_CloseLoading1Panel);
				CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_RealNameAuthentication, OnGamePlazaEvent_RealNameAuthentication);
				Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
				CGameEvent.AddListener<bool, uint, string>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyChangGameUserInfo, OnGameEvent_NotifyChangeGameUserInfo);
				Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyPayment, OnGameEvent_NotifyPayment);
				Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyAwardSucc, OnGameEvent_NotifyPayment);
				CGameFramework_GameEvent.AddListener(22, OnGameEvent_ChangeUser);
				CGameFramework_GameEvent.AddListener(19, OnGameFramework_WakeupStringRet);
				// These two listeners depend on m_IfAd and the package identifier. Neither changes
				// after Awake, so the remove side sees the same conditions.
				if (m_IfAd)
				{
					CGameFramework_GameEvent.AddListener(16, OnGamePlazaEvent_OppoAdVideoSuccess);
				}
				if (Application.identifier == "com.norlanix.dalnotix.huawei")
				{
					CGameFramework_GameEvent.AddListener(24, OnGameFrameworkEvent_HuaweiSuccess);
				}
				m_bIfListenerAdd = true;
			}
		}
		/// <summary>
		/// Mirror of the add method, run from OnDisable. Clearing the flag lets the next OnEnable
		/// subscribe again.
		/// </summary>
		private void CheckRemoveGameEventListener()
		{
			if (m_bIfListenerAdd)
			{
				Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyEnterRelativesAndFriend);
				CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_QuickStartCurRoomChange, initCurRoomQuickStart);
				CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
				CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_CSNotifyGoldRoomKindList, OnMJGameEvent_CSNotifyGoldRoomKindList);
				Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
				Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyCouponChange, OnGamePlazaEvent_NotifyCouponChange);
				Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
				Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, OnGamePlazaEvent_NotifyGameRoomCardChange);
				Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_GamePlaza_SignRecord, OnGamePlazaEvent_GameClientAskSignRecordRet);
				Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskWheelOfFortuneInfoRet, OnGamePlazaEvent_GameClientAskWheelOfFortuneInfosRet);
				Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_SC_MonthCardInfoRet, OnGamePlazaEvent_GameClientAskMonthCardInfosRet);
				CGameEvent.RemoveListener<TreasureInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureInfoRet, OnGamePlazaEvent_GameClientAskTreasureInfosRet);
				CGameEvent.RemoveListener<ActivityInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyActivityShareInfo, OnGamePlazaEvent_NotifyActivityShareInfo);
				CGameEvent.RemoveListener<EShopPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, OnClick_ShopBtn);
				Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
				CGameEvent.RemoveListener<Dictionary<uint, List<TaskInfo>>>(200030, OnGamePlazaEvent_NotifyGameUserTasklist);
				CGameEvent.RemoveListener<EOpenPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, TaskGetGo);
				CGameEvent.RemoveListener<List<ShopItemiInfo>>(200078, OnGamePlazaEvent_NotifyShopItemList);
				CGameEvent.RemoveListener<List<FriendListInfo>>(200048, OnGamePlazaEvent_AskFriendInfoRet);
				CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyTuiGuanYuanBtn, TuiGuangYuanBtn);
				CGameEvent.RemoveListener<string, ulong>((int)EGamePlazaEvent.eGamePlazaEvent_InviteForFriendsRoom, OnGamePlazaEvent_InviteForFriendsRoom);
				CGameEvent.RemoveListener<JiuJiJInBaseInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo);
				CGameEvent.RemoveListener<List<FriendApplicationRecord>>(200052, OnGamePlazaEvent_NofityFriendApplicationRecor);
				CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_OpenTaskPanel, OnClick_RenwuBtn);
				CGameEvent.RemoveListener<FriendApplicationRecord>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendApplication, OnGamePlazaEvent_NotifyFriendApplication);
				CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_CloseLoading1Panel, OnGamePlazaEvent_CloseLoading1Panel);
				CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_RealNameAuthentication, OnGamePlazaEvent_RealNameAuthentication);
				Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
				CGameEvent.RemoveListener<bool, uint, string>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyChangGameUserInfo, OnGameEvent_NotifyChangeGameUserInfo);
				Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyPayment, OnGameEvent_NotifyPayment);
				Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyAwardSucc, OnGameEvent_NotifyPayment);
				CGameFramework_GameEvent.RemoveListener(22, OnGameEvent_ChangeUser);
				CGameFramework_GameEvent.RemoveListener(19, OnGameFramework_WakeupStringRet);
				if (m_IfAd)
				{
					CGameFramework_GameEvent.RemoveListener(16, OnGamePlazaEvent_OppoAdVideoSuccess);
				}
				if (Application.identifier == "com.norlanix.dalnotix.huawei")
				{
					CGameFramework_GameEvent.RemoveListener(24, OnGameFrameworkEvent_HuaweiSuccess);
				}
				m_bIfListenerAdd = false;
			}
		}
		/// <summary>
		/// Handles a purchase-result JSON. The productId with "diamond" removed must equal the
		/// price string minus a trailing "0"; for example, productId "diamond60" passes only with
		/// price "600", and any other result is dropped. The first diamond shop item whose
		/// n64ItemNum equals that count is then sent to OnUIAsk_BuyShopItemFromIAP with the order
		/// ID and the raw JSON. If no item matches, nothing is sent.
		/// </summary>
		private void OnGameFrameworkEvent_HuaweiSuccess(string pszMsg)
		{
			JsonData jsonData = JsonMapper.ToObject(pszMsg);
			string diamondCount = jsonData["productId"].ToString();
			diamondCount = diamondCount.Replace("diamond", "");
			if (diamondCount + "0" != jsonData["price"].ToString())
			{
				return;
			}
			for (int i = 0; i < Common_MainLogic.GamePlazaInstance.shopItemInfo.Count; i++)
			{
				if (Common_MainLogic.GamePlazaInstance.shopItemInfo[i].eShopItemTypeID == EShopItemTypeID.eShopItemTypeID_Diamond && Common_MainLogic.GamePlazaInstance.shopItemInfo[i].n64ItemNum == int.Parse(diamondCount))
				{
					Common_MainLogic.GamePlazaInstance.OnUIAsk_BuyShopItemFromIAP(Framework_Entry.ProductID, Common_MainLogic.GamePlazaInstance.shopItemInfo[i].n32ItemID, 1, EPayCate.ePayCate_HuaweiIAP, jsonData["payOrderId"].ToString(), pszMsg);
					break;
				}
			}
		}
		/// <summary>
		/// Builds the 3D role under GameRloePos once per RoleModel value. RoleModel 0 means no
		/// model chosen: Sex 1 loads boy and sets RoleModel to 1, and any other Sex loads girl and
		/// sets 2, each with its own shadow offset. Other values load the asset named by STR_Model
		/// in CollectionInfo for that ID. A missing prefab logs a message and leaves no role.
		/// </summary>
		private void initGameRole()
		{
			if (m_pcGameRoleID == Common_MainLogic.SelfUser.RoleModel)
			{
				return;
			}
			m_pcGameRoleID = Common_MainLogic.SelfUser.RoleModel;
			GameObject rolePrefab = null;
			if (Common_MainLogic.SelfUser.RoleModel == 0)
			{
				if (Common_MainLogic.SelfUser.Sex == 1)
				{
					rolePrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "boy");
					m_pcYinYing.localPosition = new Vector3(0.03f, -0.33f, -0.79f);
					m_pcYinYing.localScale = new Vector3(2f, 1.5f, 1f);
					Common_MainLogic.SelfUser.RoleModel = 1;
				}
				else
				{
					rolePrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "girl");
					m_pcYinYing.localPosition = new Vector3(0.31f, -0.33f, -0.79f);
					m_pcYinYing.localScale = new Vector3(2f, 1.5f, 1f);
					Common_MainLogic.SelfUser.RoleModel = 2;
				}
			}
			else
			{
				rolePrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", Common_MainLogic.CollectionInfo[Common_MainLogic.SelfUser.RoleModel.ToString()]["STR_Model"]);
				m_pcYinYing.localPosition = new Vector3(0.31f, -0.33f, -0.79f);
				m_pcYinYing.localScale = new Vector3(2f, 1.5f, 1f);
			}
			if (rolePrefab == null)
			{
				Debug.Log("没有找到对应的人物预制体");
				return;
			}
			// The instance is named GameRloe because DblclickEvent and the Find calls in Start and
			// OnGameEvent_PackItemChange look it up by that name. It is placed at local origin
			// with unit scale and no rotation under the stand point that SetGameRoleStandVec
			// positions.
			GameRloe = UnityEngine.Object.Instantiate(rolePrefab);
			GamePlaza_Function.SetGameRoleStandVec(Common_MainLogic.SelfUser.RoleModel, m_pcGameRloe.transform);
			GameRloe.transform.SetParent(m_pcGameRloe);
			GameRloe.name = "GameRloe";
			GameRloe.transform.localPosition = Vector3.zero;
			GameRloe.transform.localScale = Vector3.one;
			GameRloe.transform.localRotation = Quaternion.Euler(Vector3.zero);
			// DblclickEvent fires the IsDance trigger on this Animator.
			m_pcAnimator = GameRloe.GetComponent<Animator>();
			// A 1.5 x 7 x 1 box centred 3.5 units up is added when the prefab has no BoxCollider,
			// so the UICamera raycast can hit the role.
			if (GameRloe.GetComponent<BoxCollider>() == null)
			{
				BoxCollider boxCollider = GameRloe.AddComponent<BoxCollider>();
				boxCollider.center = new Vector3(0f, 3.5f, 0f);
				boxCollider.size = new Vector3(1.5f, 7f, 1f);
			}
		}
		/// <summary>
		/// When the role model changed after a pack update, the existing GameRloe is destroyed and
		/// rebuilt. With no role present, nothing happens.
		/// </summary>
		private void OnGameEvent_PackItemChange(CGameEventDataBase cData)
		{
			if (m_pcGameRloe.Find("GameRloe") != null && m_pcGameRoleID != Common_MainLogic.SelfUser.RoleModel)
			{
				UnityEngine.Object.Destroy(m_pcGameRloe.Find("GameRloe").gameObject);
				initGameRole();
			}
		}
		/// <summary>
		/// Ad-video success from framework event 16 posts "get" to the watch-ad endpoint.
		/// </summary>
		private void OnGamePlazaEvent_OppoAdVideoSuccess(string num)
		{
			Common_MainLogic.PostToHttp_WatchAD("get");
		}
		/// <summary>
		/// Hides the real-name button when the user is authenticated or runs under any other
		/// package identifier. Otherwise it shows the button and opens the real-name window at once
		/// when CheckFangChenMiTime is false and no channel SDK is open.
		/// </summary>
		private void OnGamePlazaEvent_RealNameAuthentication(bool IsRealNameAuthentication)
		{
			if (IsRealNameAuthentication || (Application.identifier != "com.norlanix.dalnotix" && Application.identifier != "com.norlanix.zadimajiang"))
			{
				m_pcShiMingRenZheng.gameObject.SetActive(false);
				return;
			}
			m_pcShiMingRenZheng.gameObject.SetActive(true);
			if (!CGamePlaza_Function.CheckFangChenMiTime() && !Framework_Entry.Instance.m_bIfOpenChannel)
			{
				OnClick_ShiMingRenZhengBtn();
			}
		}
		private void OnGamePlazaEvent_CloseLoading1Panel()
		{
			if (m_pcLoading1Panel != null)
			{
				m_pcLoading1Panel.gameObject.SetActive(false);
			}
		}
		/// <summary>
		/// Save means someone applied to this user: a two-button box offers to accept, which sends
		/// the applicant ID, this user's ID and operation 2, then re-asks the list. Consent and
		/// Refuse show a message only when the accepter is another user, that is, for replies to
		/// this user's own request. The apply list is requested again in every case.
		/// </summary>
		private void OnGamePlazaEvent_NotifyFriendApplication(FriendApplicationRecord friendApplicationRecord)
		{
			if (friendApplicationRecord.m_eGameUseroperatio == EGameUseroperation.eGameUseroperation_Save)
			{
				Common_TipsMgr.Instance.ShowMsgBox("提示", friendApplicationRecord.ApplicantUserName + "请求成为你的好友", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, delegate(bool bIfConfirm)
				{
					if (bIfConfirm)
					{
						Common_MainLogic.GamePlazaInstance.OnUIAsk_AskApplyFriendList(friendApplicationRecord.un32Applicant, Common_MainLogic.SelfUser.GameUserID, 2u);
						Common_MainLogic.GamePlazaInstance.OnUIAsk_AskApplyList();
					}
				});
			}
			else if (friendApplicationRecord.m_eGameUseroperatio == EGameUseroperation.eGameUseroperation_Consent && friendApplicationRecord.un32Accepter != Common_MainLogic.SelfUser.GameUserID)
			{
				Common_TipsMgr.Instance.ShowMsgBox("提示", friendApplicationRecord.AccepterUserName + "同意了你的好友申请");
			}
			else if (friendApplicationRecord.m_eGameUseroperatio == EGameUseroperation.eGameUseroperation_Refuse && friendApplicationRecord.un32Accepter != Common_MainLogic.SelfUser.GameUserID)
			{
				Common_TipsMgr.Instance.ShowMsgBox("提示", friendApplicationRecord.AccepterUserName + "拒绝了你的好友申请");
			}
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskApplyList();
		}
		/// <summary>
		/// The friend red dot turns on when any record is still at Save. An empty list turns it
		/// off, and a non-empty list with nothing pending leaves it unchanged.
		/// </summary>
		private void OnGamePlazaEvent_NofityFriendApplicationRecor(List<FriendApplicationRecord> m_pcFriendApplicationRecordList)
		{
			if (m_pcFriendApplicationRecordList.Count > 0)
			{
				for (int i = 0; i < m_pcFriendApplicationRecordList.Count; i++)
				{
					if (m_pcFriendApplicationRecordList[i].m_eGameUseroperatio == EGameUseroperation.eGameUseroperation_Save)
					{
						m_pcGoodfrindBtn.transform.Find("Image").gameObject.SetActive(true);
					}
				}
			}
			else
			{
				m_pcGoodfrindBtn.transform.Find("Image").gameObject.SetActive(false);
			}
		}
		/// <summary>
		/// The welfare dot is refreshed before the treasure info is stored; it reads only
		/// bIfShowWheel.
		/// </summary>
		private void OnGamePlazaEvent_GameClientAskTreasureInfosRet(TreasureInfo pcTreasureInfo)
		{
			RefreshWelImageBtn();
			GamePlaza_MainLogic.Instance.pcTreasureInfo = pcTreasureInfo;
		}
		/// <summary>
		/// When IsGot is not 1, the Jiujijin panel opens with today's claim count plus one; for
		/// example, 2 earlier claims open it as claim 3. The welfare dot is refreshed either way.
		/// </summary>
		private void OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo(JiuJiJInBaseInfo jiuJiJInBaseInfo)
		{
			if (jiuJiJInBaseInfo.IsGot != 1)
			{
				GamePlaza_Function.OpenJiujijinPanel(jiuJiJInBaseInfo.un32ToDayGotTimes + 1);
			}
			RefreshWelImageBtn();
		}
		/// <summary>
		/// Shows the inviter's name. On confirm the user joins with the room password cast from
		/// ulong to int.
		/// </summary>
		private void OnGamePlazaEvent_InviteForFriendsRoom(string GaneUserName, ulong u32_GameRoomPwd)
		{
			Common_TipsMgr.Instance.ShowMsgBox("提示", "有玩家邀请您一起游戏哦\n邀请人：" + GaneUserName, EMsgBoxStyle.eMsgBoxStyle_TwoBtn, delegate(bool bIfConfirm)
			{
				if (bIfConfirm)
				{
					Common_MainLogic.GamePlazaInstance.OnUIAsk_AskJoinGameRoom(0uL, (int)u32_GameRoomPwd);
				}
			});
		}
		private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
		{
			m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
		}
		private void OnGamePlazaEvent_AskFriendInfoRet(List<FriendListInfo> FriendInfoList)
		{
			Common_MainLogic.SelfUser.GameUserFriendListInfo = FriendInfoList;
		}
		/// <summary>
		/// Stores the list both here and on GamePlaza_MainLogic, where
		/// OnGameFrameworkEvent_HuaweiSuccess searches it. The package-specific IAP check runs only
		/// after the list is stored.
		/// </summary>
		private void OnGamePlazaEvent_NotifyShopItemList(List<ShopItemiInfo> ShopItemiInfosList)
		{
			m_pcShopItemiInfoList = ShopItemiInfosList;
			GamePlaza_MainLogic.Instance.shopItemInfo = m_pcShopItemiInfoList;
			if (Application.identifier == "com.norlanix.dalnotix.huawei")
			{
				GameFramework_ECCMgr.checkHuaweiIAP();
			}
		}
		/// <summary>
		/// Acts only when asked to leave the app. With a channel SDK open, the SDK exit runs. For a
		/// checked family of package identifiers, one shows a quit confirmation and the rest call
		/// the channel exit. Any other package asks to quit only when at most one window is shown.
		/// </summary>
		private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
		{
			if (!IfEscapeAPP)
			{
				return;
			}
			if (Framework_Entry.Instance.m_bIfOpenChannel)
			{
				GamePlaza_QuickSdkMgr.Instance.ExitQuickSDK();
			}
			else if (Application.identifier.Contains("com.norlanix.dalnotix.") || Application.identifier == "com.norlanix.mivozo.baidu")
			{
				if (Application.identifier == "com.norlanix.dalnotix.huawei")
				{
					Common_TipsMgr.Instance.ShowMsgBox("提示", "您是否要退出游戏？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, delegate(bool bIfConfirm)
					{
						if (bIfConfirm)
						{
							Application.Quit();
						}
					});
				}
				else
				{
					qudao_exit();
				}
			}
			else if (Common_UIMgr.TotalShowNum <= 1)
			{
				Common_TipsMgr.Instance.ShowMsgBox("提示", "您是否要退出游戏？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, delegate(bool bIfConfirm)
				{
					if (bIfConfirm)
					{
						Application.Quit();
					}
				});
			}
		}
		private void qudao_exit()
		{
			GameFramework_ECCMgr.qudao_exit();
		}
		/// <summary>
		/// Routes a task's go button to friend play, the diamond shop tab, a sign-record request
		/// (whose reply opens the sign panel through its handler) or the share panel. Game-panel
		/// tasks do nothing.
		/// </summary>
		private void TaskGetGo(EOpenPanelType pcEOpenPanelType)
		{
			switch (pcEOpenPanelType)
			{
			case EOpenPanelType.eOpenPanelType_FriendPlayPanel:
				OnClick_FriendPlayBtn();
				break;
			case EOpenPanelType.eOpenPanelType_ShopPanel:
				OnClick_ShopBtn(EShopPanelType.eShopPanelType_Dia);
				break;
			case EOpenPanelType.eOpenPanelType_SignPanel:
				Common_MainLogic.GamePlazaInstance.OnUIAsk_SignRecord();
				break;
			case EOpenPanelType.eOpenPanelType_SharePanel:
				OnClick_ShareBtn();
				break;
			case EOpenPanelType.eOpenPanelType_GamePaenl:
				break;
			}
		}
		private void OnMJGameEvent_CSNotifyGoldRoomKindList()
		{
		}
		/// <summary>
		/// Shows the newest broadcast, the last list entry, in the message text and starts the
		/// scroll loop. With an empty list the loop starts on whatever text is already shown.
		/// </summary>
		private void ChangeGameBroadCastInfo()
		{
			int count = GamePlaza_MainLogic.Instance.BroadCastInfoList.Count;
			if (0 >= count)
			{
				StartCoroutine(MoveBroadCast());
				return;
			}
			string szBroadcast = GamePlaza_MainLogic.Instance.BroadCastInfoList[count - 1].szBroadcast;
			transform.Find("Message/MessageContent/Text").GetComponent<Text>().text = szBroadcast;
			StartCoroutine(MoveBroadCast());
		}
		/// <summary>
		/// Scrolls the notice left at a fixed rate. The target x is -18 per character, and the
		/// duration is (distance + 410) / 82 in whole seconds because the division is integer. For
		/// example, 20 characters give x = -360 over 770 / 82 = 9 seconds. When the tween ends,
		/// ResetBroadCastPosition moves the text back and starts this coroutine again, so the
		/// notice loops.
		/// </summary>
		private IEnumerator MoveBroadCast()
		{
			int length = transform.Find("Message/MessageContent/Text").GetComponent<Text>().text.Length;
			int num = length * 18;
			Vector3 localPosition = Vector3.zero;
			if (length == 0)
			{
				Debug.LogError("数据库中没有内容");
				transform.Find("Message/MessageContent/Text").GetComponent<Text>().text = "暂时没有公告，敬请期待。";
				localPosition.x = 216f;
				OBVOLIXDoTweenAgent.DoLocalMove(m_broadCastInfo, localPosition, 5f, 0f, EDoTweenAgentEase.eDoTweenAgentEase_Linear, ResetBroadCastPosition);
			}
			localPosition.x = -num;
			OBVOLIXDoTweenAgent.DoLocalMove(m_broadCastInfo, localPosition, (float)((num + 410) / 82), EDoTweenAgentEase.eDoTweenAgentEase_Linear, ResetBroadCastPosition);
			yield return new WaitForSeconds(0.5f);
		}
		/// <summary>
		/// Puts the text back at x = 412.5 with y and z zero, then starts the next pass.
		/// </summary>
		private void ResetBroadCastPosition()
		{
			Vector3 localPosition = Vector3.zero;
			localPosition.x = 412.5f;
			m_broadCastInfo.transform.localPosition = localPosition;
			StartCoroutine(MoveBroadCast());
		}
		private void OpenGotGoldPanel()
		{
			Common_UIMgr.Instance.ShowWnd(EWindowType.ECommon_Common_GotGold, (GameObject panel) => panel.AddComponent<Common_GodGold>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_High, EPanelAnimationType.ePanelAnimationType_None);
		}
		/// <summary>
		/// Chooses the quick-start room through CheckCurGoldRoom, falling back to the first room of
		/// play way 9 under TotalMJ. It then labels the quick-start button with the game's display
		/// name and the room's Jiaobiao text separated by a space. Runs on enable, on gold changes
		/// and on the room-change event.
		/// </summary>
		private void initCurRoomQuickStart()
		{
			CGamePlaza_Function.CheckCurGoldRoom();
			if (GamePlaza_MainLogic.Instance.CurGoldRoom == null)
			{
				GamePlaza_MainLogic.Instance.CurGoldRoom = GamePlaza_MainLogic.Instance.GoldRoomList[EGameKindID.eGameKindID_TotalMJ][9][0];
			}
			var curGoldRoom = GamePlaza_MainLogic.Instance.CurGoldRoom;
			transform.Find("PlayWay/QuickStart/Text").GetComponent<Text>().text = Common_Function.GetGameCNName((EGameKindID)curGoldRoom.GoldRoom_GameKindID, curGoldRoom.GoldRoom_GamePlayWayID) + " " + curGoldRoom.GoldRoom_JiaobiaoText;
		}
		/// <summary>
		/// Gains are added up in pcGotGoldDic, which the got-gold window shares: key 3 for coupons,
		/// 0 for gold, 1 for diamonds, 2 for room cards. A positive pending amount is added to;
		/// anything else is replaced. For example, 500 pending plus a 200 gain gives 700. Losses
		/// and zero changes do not open the window.
		/// </summary>
		private void OnGamePlazaEvent_NotifyCouponChange(CGameEventDataBase cdata)
		{
			long addGold = ((CGameEventData_ChangeGold)cdata).AddGold;
			if (addGold > 0)
			{
				if (Common_MainLogic.pcGotGoldDic[3] > 0)
				{
					Common_MainLogic.pcGotGoldDic[3] += addGold;
				}
				else
				{
					Common_MainLogic.pcGotGoldDic[3] = addGold;
				}
				OpenGotGoldPanel();
			}
		}
		/// <summary>
		/// Also refreshes the coin label and the quick-start room before recording a gain under key
		/// 0.
		/// </summary>
		private void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cdata)
		{
			long addGold = ((CGameEventData_ChangeGold)cdata).AddGold;
			transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold);
			initCurRoomQuickStart();
			if (addGold > 0)
			{
				if (Common_MainLogic.pcGotGoldDic[0] > 0)
				{
					Common_MainLogic.pcGotGoldDic[0] += addGold;
				}
				else
				{
					Common_MainLogic.pcGotGoldDic[0] = addGold;
				}
				OpenGotGoldPanel();
			}
		}
		/// <summary>
		/// Unlike the other three handlers, diamond gains are not recorded and do not open the
		/// window while bIfShowGotGold is set.
		/// </summary>
		private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cdata)
		{
			long addGold = ((CGameEventData_ChangeGold)cdata).AddGold;
			transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond);
			if (addGold > 0 && !Common_MainLogic.bIfShowGotGold)
			{
				if (Common_MainLogic.pcGotGoldDic[1] > 0)
				{
					Common_MainLogic.pcGotGoldDic[1] += addGold;
				}
				else
				{
					Common_MainLogic.pcGotGoldDic[1] = addGold;
				}
				OpenGotGoldPanel();
			}
		}
		/// <summary>
		/// Refreshes the room card label and records a gain under key 2.
		/// </summary>
		private void OnGamePlazaEvent_NotifyGameRoomCardChange(CGameEventDataBase cdata)
		{
			long addGold = ((CGameEventData_ChangeGold)cdata).AddGold;
			transform.Find("GameHeadRight/YumiInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.GameRoomCard);
			if (addGold > 0)
			{
				if (Common_MainLogic.pcGotGoldDic[2] > 0)
				{
					Common_MainLogic.pcGotGoldDic[2] += addGold;
				}
				else
				{
					Common_MainLogic.pcGotGoldDic[2] = addGold;
				}
				OpenGotGoldPanel();
			}
		}
		private void OnGamePlazaEvent_NotifyActivityShareInfo(ActivityInfo pcActivityInfo)
		{
		}
		/// <summary>
		/// When bIsTodaySign is true, the sign panel opens with this record. The welfare dot is
		/// refreshed either way.
		/// </summary>
		private void OnGamePlazaEvent_GameClientAskSignRecordRet(CGameEventDataBase cData)
		{
			SignRecord value = ((CGameEventData<SignRecord>)cData).value;
			if (value.bIsTodaySign)
			{
				GamePlaza_SignPanel gamePlaza_SignPanel = GamePlaza_Function.OpenSignPanel();
				gamePlaza_SignPanel.signRecord = value;
				gamePlaza_SignPanel.InitSignPanel();
			}
			RefreshWelImageBtn();
		}
		/// <summary>
		/// Only the welfare dot is refreshed; the wheel info is cast but not used.
		/// </summary>
		private void OnGamePlazaEvent_GameClientAskWheelOfFortuneInfosRet(CGameEventDataBase cData)
		{
			WheelOfFortuneInfo value = ((CGameEventData<WheelOfFortuneInfo>)cData).value;
			RefreshWelImageBtn();
		}
		private void OnClick_GotBtnOpencActivity()
		{
			Common_MainLogic.GamePlazaInstance.OnUIAsk_GotWheelOfFortuneAward();
		}
		private void OnClick_WheelOfFortuneExitBtnOpencActivity()
		{
		}
		private void OnClick_WheelOfFortuneActivityExitBtn()
		{
		}
		/// <summary>
		/// Caches the reply for the month card button. A positive remaining-day count marks the
		/// card as bought and shows the first name label instead of the second. The card's red dot
		/// shows only when days remain and today's reward is available.
		/// </summary>
		private void OnGamePlazaEvent_GameClientAskMonthCardInfosRet(CGameEventDataBase cData)
		{
			CGameEventData<MonthCardInfo> cGameEventData = (CGameEventData<MonthCardInfo>)cData;
			m_pcMonthCardInfo = cGameEventData.value;
			if (m_pcMonthCardInfo.n32RemainDays > 0)
			{
				Common_MainLogic.SelfUser.IfBuyMonthCard = true;
				m_pcPlayerNameText.gameObject.SetActive(true);
				m_pcPlayerNameText_1.gameObject.SetActive(false);
			}
			else
			{
				Common_MainLogic.SelfUser.IfBuyMonthCard = false;
				m_pcPlayerNameText.gameObject.SetActive(false);
				m_pcPlayerNameText_1.gameObject.SetActive(true);
			}
			if (m_pcMonthCardInfo.n32RemainDays > 0 && m_pcMonthCardInfo.bIfTodayAvailble)
			{
				m_pcMonthCarkBtn.transform.Find("Image").gameObject.SetActive(true);
			}
			else
			{
				m_pcMonthCarkBtn.transform.Find("Image").gameObject.SetActive(false);
			}
		}
		private void OnMJGameEvent_GameRoomStateChange(uint un32GameRoomID)
		{
			ResetUIElement();
		}
		private void OnClick_FriendPlayBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_FriendPlay, (GameObject panel) => panel.AddComponent<GamePlaza_FriendPlay>());
		}
		/// <summary>
		/// Requests the activity list over HTTP, closes the more area, then opens the activity
		/// window on the normal layer.
		/// </summary>
		private void OnClick_ActivityBtn()
		{
			Common_MainLogic.PostToHttp_GetActiveList();
			m_pcMoreArea.gameObject.SetActive(false);
			Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ActivityPanel,
				(GameObject panel) => panel.AddComponent<GamePlaza_ActivityPanel>(),
				bIsAppend: true,
				ECanvesOrder.eCanvesOrder_Normal,
				EPanelAnimationType.ePanelAnimationType_NMiddle);
		}
		private void OnClick_SetBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenSetPanel();
		}
		private void OnClick_FeedbackBtn()
		{
			CheckPlaySound_Click("sound_click");
		}
		/// <summary>
		/// Called by the periodic poll to refresh welfare data and month card info together.
		/// </summary>
		private void Onclick_AskBntState()
		{
			GamePlaza_Function.initWelfareInfo();
			Common_MainLogic.GamePlazaInstance.OnUIAsk_MonthCardInfo(EWelfareCardType.eWelfareCardType_Month);
		}
		private void OnClick_WelfareBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_WelfarePanel, (GameObject panel) => panel.AddComponent<GamePlaza_WelfarePanel>());
		}
		private void showWatchAdPanel()
		{
			CheckPlaySound_Click("sound_click");
		}
		private void OnClick_SharePanelBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskShareGame();
			string url = GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_url"] + "/?id=" + Common_MainLogic.SelfUser.GameUserID + "&fromzd=gameplaza&package=" + Application.identifier;
			GameFramework_ECCMgr.WeiXin_Share(EShareType.eShareType_Web, GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_title"].ToString(), GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_desc"].ToString(), Application.persistentDataPath + "/shareData/ScaleScreenShot.png", url);
		}
		private void OnClick_MonthCardBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_MainLogic.GamePlazaInstance.OnUIAsk_MonthCardInfo(EWelfareCardType.eWelfareCardType_Month);
		}
		private void OnClick_TreasureBtn()
		{
			CheckPlaySound_Click("sound_click");
		}
		private void OnClick_ShareBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenSharePanel("gameplaza");
		}
		private void OnClick_PlayerInfoBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenUserInfoPanel(0u);
		}
		private void OnClick_PlayerInfoExitBtn()
		{
			m_pcPlayerInfo.gameObject.SetActive(false);
		}
		/// <summary>
		/// The currency plus buttons open the shop on the gold tab, the default diamond tab or the
		/// YuMi tab.
		/// </summary>
		private void OnClick_ShopBtn_Coin()
		{
			OnClick_ShopBtn(EShopPanelType.eShopPanelType_Gold);
		}
		private void OnClick_ShopBtn_DiaInfo()
		{
			OnClick_ShopBtn();
		}
		private void OnClick_ShopBtn_YuMiInfo()
		{
			OnClick_ShopBtn(EShopPanelType.eShopPanelType_YuMi);
		}
		private void OnClick_PackBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenPackPanel();
		}
		private void OnClick_CouponBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_CouponPanel, (GameObject panel) => panel.AddComponent<GamePlaza_CouponPanel>(), bIsAppend: true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_None, 500);
		}
		private void OnClick_ShopBtnEntracnce()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenNewShopPanel();
		}
		/// <summary>
		/// Also the handler for eGamePlazaEvent_ShowShopPanel. With no argument it opens the
		/// diamond tab.
		/// </summary>
		private void OnClick_ShopBtn(EShopPanelType eShopPanelType = EShopPanelType.eShopPanelType_Dia)
		{
			GamePlaza_Function.OpenShopPanel(eShopPanelType);
		}
		private void OnClick_ZhanjiExitbtn()
		{
			CheckPlaySound_Click("sound_click");
		}
		private void OnClick_RenwuBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenTaskPanel();
		}
		/// <summary>
		/// Re-broadcasts the task list for the task window, then scans every task. An award is
		/// waiting when the count has reached the goal and bIfGotAward is 0. A share task below its
		/// goal lights the share dot. The last real-name task found supplies RealNameTaskID. The
		/// award flag drives both the task welfare entry and the task button dot before the welfare
		/// dot is recomputed.
		/// </summary>
		private void OnGamePlazaEvent_NotifyGameUserTasklist(Dictionary<uint, List<TaskInfo>> TaskInfoDic)
		{
			CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyToLoadTasklist, TaskInfoDic);
			int hasAwardToGet = 0;
			bool hasUnfinishedShare = false;
			foreach (List<TaskInfo> value in TaskInfoDic.Values)
			{
				for (int i = 0; i < value.Count; i++)
				{
					if (value[i].un64Account >= value[i].un64AccomplishNum && value[i].bIfGotAward == 0)
					{
						hasAwardToGet = 1;
					}
					if (value[i].eTaskAccomplishKind == ETaskAccomplishKind.eTaskAccomplishKind_ShareGame && value[i].un64Account < value[i].un64AccomplishNum)
					{
						hasUnfinishedShare = true;
					}
					if (value[i].eTaskAccomplishKind == ETaskAccomplishKind.eTaskAccomplishKind_RealNameAuthentic)
					{
						GamePlaza_MainLogic.Instance.RealNameTaskID = value[i].un32TaskTempID;
					}
				}
			}
			GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Task] = (1 == hasAwardToGet);
			m_pcRenwuBtn.transform.Find("Image").gameObject.SetActive(1 == hasAwardToGet);
			m_pcShareBtn.transform.Find("Image").gameObject.SetActive(hasUnfinishedShare);
			RefreshWelImageBtn();
		}
		/// <summary>
		/// Both the friend button and friend wakeup links come here. When the friend red dot is
		/// showing, viewInfo is called on the new window.
		/// </summary>
		private void OpenFriendPanel()
		{
			GamePlaza_FriendPanel gamePlaza_FriendPanel = (GamePlaza_FriendPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_FriendPanel, (GameObject panel) => panel.AddComponent<GamePlaza_FriendPanel>());
			if (m_pcGoodfrindBtn.transform.Find("Image").gameObject.activeSelf)
			{
				gamePlaza_FriendPanel.viewInfo();
			}
		}
		private void OnClick_GoodfrindBtn()
		{
			m_pcMoreArea.gameObject.SetActive(false);
			OpenFriendPanel();
		}
		/// <summary>
		/// Works only on Android and iOS. It appends userid and, when known, phone as query
		/// parameters to s_szServiceUrl and opens the result in a web view.
		/// </summary>
		private void Onclik_ServiceBtn()
		{
			CheckPlaySound_Click("sound_click");
			m_pcMoreArea.gameObject.SetActive(false);
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				string text = "?userid=" + Common_MainLogic.SelfUser.GameUserID;
				if (Common_MainLogic.SelfUser.GameUserPhone != null)
				{
					text = text + "&phone=" + Common_MainLogic.SelfUser.GameUserPhone;
				}
				Framework_CUtils.WebViewShow(Framework_GFConfig.s_szServiceUrl + text);
			}
		}
		private void OnClick_MailBtn()
		{
			CheckPlaySound_Click("sound_click");
			GamePlaza_Function.OpenMailPanel();
		}
		/// <summary>
		/// Each mahjong button opens the gold room panel for TotalMJ with its play way ID (9, 10, 2
		/// or 1) and then asks game kind 20008 for the same play way.
		/// </summary>
		private void OnClick_PlayWay_JiLinMJBtn()
		{
			CheckPlaySound_Click("sound_click");
			ShowGoldRoomPanel(EGameKindID.eGameKindID_TotalMJ, 9);
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGameKindBaseInfo(20008, 9);
		}
		private void OnClick_PlayWay_XueZhanMJBtn()
		{
			CheckPlaySound_Click("sound_click");
			ShowGoldRoomPanel(EGameKindID.eGameKindID_TotalMJ, 1);
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGameKindBaseInfo(20008, 1);
		}
		/// <summary>
		/// DDZ skips the room panel and asks for a quick game with room ID 31001.
		/// </summary>
		private void OnClick_PlayWay_DDZBtn()
		{
			CheckPlaySound_Click("sound_click");
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskQuickBeginGame(EGameKindID.eGameKindID_DDZ, 31001u);
		}
		private void OnClick_PlayWay_JLHHMJBtn()
		{
			CheckPlaySound_Click("sound_click");
			ShowGoldRoomPanel(EGameKindID.eGameKindID_TotalMJ, 10);
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGameKindBaseInfo(20008, 10);
		}
		private void OnClick_PlayWay_XueLiuMJBtn()
		{
			CheckPlaySound_Click("sound_click");
			Debug.Log("YouClickWueZhanMJBtn();");
			ShowGoldRoomPanel(EGameKindID.eGameKindID_TotalMJ, 2);
			Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGameKindBaseInfo(20008, 2);
		}
		/// <summary>
		/// Saves the play way as GoldLastGameID, then sets both IDs on the window before calling
		/// CheckInitPanel.
		/// </summary>
		private void ShowGoldRoomPanel(EGameKindID eGameKindID, int n32GamePlayWayID)
		{
			GamePlaza_GoldRoomPanel gamePlaza_GoldRoomPanel = (GamePlaza_GoldRoomPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GoldRoomPanel, (GameObject panel) => panel.AddComponent<GamePlaza_GoldRoomPanel>());
			Framework_CUtils.SavePlayerPrefs("GoldLastGameID", n32GamePlayWayID);
			gamePlaza_GoldRoomPanel.GamePlayWayID = n32GamePlayWayID;
			gamePlaza_GoldRoomPanel.GameKindID = eGameKindID;
			gamePlaza_GoldRoomPanel.CheckInitPanel();
		}
		private void ResetUIElement()
		{
		}
		/// <summary>
		/// Plays the lobby music clip from the GamePlaza bundle; Start calls it.
		/// </summary>
		public void CheckPlayBackgroundMusic()
		{
			Common_AudioMgr.Instance.PlayBGMClip("GamePlaza", "music_bg");
		}
		/// <summary>
		/// Every click handler here plays its sound from the GamePlaza bundle through this helper.
		/// </summary>
		public void CheckPlaySound_Click(string SoundName)
		{
			Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", SoundName);
		}
		private void OnClick_MoreGameBtn()
		{
			CheckPlaySound_Click("sound_click");
			if (null != m_pcMoreGamePanelTrans)
			{
				m_pcMoreGamePanelTrans.gameObject.SetActive(true);
			}
		}
		private void OnClick_MoreGameKind(int nMoreGameKindIdx)
		{
		}
	}
}
