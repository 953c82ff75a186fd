/*
 * Keeps the main mahjong table panel in step with its room's state. Awake finds the
 * composite-panel buttons and the two tip panels. A room-state-change listener is registered while
 * the component is enabled. Each event for the current room makes ResetUIElement show the seat
 * blocks and at most one tip panel for the new state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Framework;
using System;
using Common.Logic;

namespace TotalMJ.Logic
{
	public class TotalMJ_MainPanel : MonoBehaviour {

		/// <summary>
		/// ResetUIElement only activates the entries that are non-null.
		/// </summary>
		private Transform[] m_pacGameSeatTrans =new Transform[4];
		private Transform m_pcHuanPaiTipsPanel;
		private Transform m_pcDingQueTipsPanel;
		private GameObject m_pcCurChildPanel;
		private GameObject pcPrefab;
		
		private bool m_bIfListenerAdd = false;

		private Button m_pcRankingBtn;
		private Button m_pcMailBtn;
		private Button m_pcWelfareBtn;
		private Button m_pcActivityBtn;
		private Button m_setBtn;
		private Button m_shareBtn;

		void Awake()
		{
			   m_pcRankingBtn=transform.Find("CompositePanel").Find("RankingBtn").GetComponent<Button>();
			   m_pcMailBtn=transform.Find("CompositePanel").Find("MailBtn").GetComponent<Button>();
			   m_pcWelfareBtn=transform.Find("CompositePanel").Find("WelfareBtn").GetComponent<Button>();
			   m_pcActivityBtn=transform.Find("CompositePanel").Find("ActivityBtn").GetComponent<Button>();
			   m_setBtn=transform.Find("CompositePanel").Find("SetBtn").GetComponent<Button>();
			   m_shareBtn=transform.Find("CompositePanel").Find("ShareBtn").GetComponent<Button>();
			   m_pcHuanPaiTipsPanel=transform.Find("HuanPaiTipsPanel");
			   m_pcDingQueTipsPanel=transform.Find("DingQueTipsPanel");
		}


		// Use this for initialization
		void Start () {
			CheckAddGameEventListener();//加入监听游戏消息
		}
		//启动
		void OnEnable()
		{
			CheckAddGameEventListener();

				
		}

		// Update is called once per frame
		void Update () {
		
		}

		void OnDisable()
		{
			CheckRemoveGameEventListener();
		}

		void OnDestroy() {

			CheckRemoveGameEventListener();
		}
		/// <summary>
		/// The flag makes Start and OnEnable register the handler once between removals.
		/// </summary>
		private void CheckAddGameEventListener()
		{
			if(m_bIfListenerAdd == true)
			{ 
				return;
			}

			CGameEvent.AddListener<UInt64> ((int)EGameEvent.eGameEvent_MJGameRoomStateChange, OnMJGameEvent_GameRoomStateChange);
			m_bIfListenerAdd=true;

		}

		private void CheckRemoveGameEventListener()
		{
			if(m_bIfListenerAdd == false )
			{ 
				return;
			}
			CGameEvent.RemoveListener<UInt64> ((int)EGameEvent.eGameEvent_MJGameRoomStateChange, OnMJGameEvent_GameRoomStateChange);
			m_bIfListenerAdd=false;
		}

		#region  客户端消息
		//麻将房间
		public TotalMJ_GameRoom CurGameRoom { 
		
			get
			{
				if(null == TotalMJ_MainLogic.Instance)
				{ 
					return null;
				}
				return TotalMJ_MainLogic.Instance.CurGameRoom;
			}
		
		}

	//房间状态改变..
	void OnMJGameEvent_GameRoomStateChange (ulong un64GameRoomID)
	{

		// Events are dropped when no main logic instance exists or when they name a different
		// room.
		if(CurGameRoom == null )
		{ 
			return;
		}
		if(CurGameRoom.GameRoomID != un64GameRoomID)
		{ 
			return;
		}
		ResetUIElement();

	}

	//点击排行榜
	private void OnClick_RankingBtn()
	{

	}
	#endregion

		//重置UI元素，刷新
		private void ResetUIElement(){
			
			//显示座位面板
			for(int i=0; i<(int)EGameConst_TotalMJ.eGameMaxUserCount_TotalMJ;++i)
			{
				Transform pcTempTra = m_pacGameSeatTrans[i];
				if(null != pcTempTra)
				{ 
					pcTempTra.gameObject.SetActive(true);
				}
			}
			//隐藏換三張面板
			m_pcHuanPaiTipsPanel.gameObject.SetActive(false);
			//隐藏定缺面板
			m_pcDingQueTipsPanel.gameObject.SetActive(false);

			if(EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang == CurGameRoom.CurGameRoomState)
			{
				m_pcHuanPaiTipsPanel.gameObject.SetActive(true);
			
			}else if (EGameRoomState_TotalMJ.eGameRoomState_DingQue == CurGameRoom.CurGameRoomState)
			{
				m_pcDingQueTipsPanel.gameObject.SetActive(true);
			}

		}
	}
}
