/*
 * Holds one player's per-seat mahjong state for a TotalMJ table on top of the plaza seat: the
 * tiles split into a usable hand, melded or locked tiles and discards, plus operation tips, ting
 * and hu flags, scoring counters and a server address. AddMJInfo routes each tile into one of the
 * three lists by its state. The lookup, remove, count and sort helpers then work on those same
 * lists in place. ResetGameRound empties the per-round part between rounds and leaves cumulative
 * values such as score and round counts alone. FindEnableMJList assembles the hand tiles for a
 * chosen gang, using the ting flags to decide which matching rules apply.
 */
using System.Collections.Generic;
using System;
using Framework;

using Common.Logic;

namespace TotalMJ.Logic
{
	public class TotalMJ_GameSeat: GamePlaza.Logic.GamePlaza_GameSeat
	{
		/// <summary>
		/// Creates the three tile lists, the jiao list, the ting list and dictionary and the two
		/// three-slot swap arrays up front, so their getters never return null. The tip lists, the
		/// dotplay and AnKe lists, the lump record and the pending record stay null until their
		/// getters first create them. The ting-button flag starts true, the same value
		/// ResetGameRound restores.
		/// </summary>
		public TotalMJ_GameSeat()
		{
			m_n32ThisRoundPickMJNum=0;
			m_n32ThisRoundDiscardMJNum=0;
			m_n64DebtGoldNum=0;


			m_pcEnableMJList=new List<MJInfo_TotalMJ>();
			m_pcDisableMJList=new List<MJInfo_TotalMJ>();
			m_pcOutMJList=new List<MJInfo_TotalMJ>();
			m_pcCurJiaoPaiList=new List<SMJHuPaiInfo_TotalMJ>();

			m_bIfTuoGuan=false;
			// Both swap arrays are fixed at three entries and are exposed only through getters, so
			// callers fill these same arrays in place rather than replacing them.
			m_abHuanShanZhangTipMJNO=new byte[3];
			m_abHuanShanZhangMJPaiNO=new byte[3];
			m_cCurTingPaiList=new List<byte>();
			m_pcCurTingPaiDetaiLinfo = new Dictionary<byte, List<SMJHuPaiInfo_TotalMJ>>();

			m_un32GCIP=0;
			m_un32GCPort=0;

			m_bIfWaitPay=false;
			m_bIfOnLine=false;
			m_bIfHuPai=false;
			m_bIfTingePai=false;
			m_bIfBaoJiao=false;
			m_bIfShowHandMJPai=false;
			m_bIfBankrupt=false;
			m_bIfOnClickTingBtn=true;

			m_pcGangPaiTypeList=new List<EGangPaiCate_TotalMJ>();

			m_n32DainPaoNum=0;
			m_n32BaoZhuangNum=0;

			m_n32PiaoFen=0;
			m_n32AskPiaoFen=0;
		}
		
		
		/// <summary>
		/// Lazily created; the setter accepts null, and the next get then builds a fresh empty
		/// list, which is why ResetGameRound can clear it without a null check.
		/// </summary>
		public List<byte> DotplayMJList
		{
			get
			{
				if(m_pcDotplayMJList==null)
				{
					m_pcDotplayMJList=new List<byte>();
				}
				return m_pcDotplayMJList;
			}
			set
			{
				m_pcDotplayMJList=value;
			}
		}

		/// <summary>
		/// Same lazy pattern as DotplayMJList; ResetGameRound clears it through this getter.
		/// </summary>
		public List<MJInfo_TotalMJ> AnKeMJInfoList //暗牌信息
		{
			get
			{
				if(m_pcAnKeMJInfoList==null)
				{
					m_pcAnKeMJInfoList=new List<MJInfo_TotalMJ>();
				}
				return m_pcAnKeMJInfoList;
			}
			set
			{
				m_pcAnKeMJInfoList=value;
			}
		}
		
		/// <summary>
		/// 番数
		/// </summary>
		public uint un32FanShuNum
		{
			get
			{
				return m_un32FanShuNum;
			}
			set
			{
				m_un32FanShuNum=value;
			}
		}

		/// <summary>
		/// A plain stored reference, independent of tile states: CleanNewGotMJInfo does not clear
		/// it, only ResetGameRound or the setter does.
		/// </summary>
		public MJInfo_TotalMJ GotMJInfo
		{
			get
			{
				return m_pcGotMJInfo;
			}
			set
			{
				m_pcGotMJInfo=value;
			}
		}

		/// <summary>
		/// 漂分
		/// </summary>
		public  int PiaoFen
		{
			get
			{
				return m_n32PiaoFen;
			}
			set
			{
				m_n32PiaoFen=value;
			}
		}
		/// <summary>
		/// 要求漂分
		/// </summary>
		public  int AskPiaoFen
		{
			get
			{
				return m_n32AskPiaoFen;
			}
			set
			{
				m_n32AskPiaoFen=value;
			}
		}
		/// <summary>
		/// 点炮次数
		/// </summary>
		public  int n32DainPaoNum
		{
			get
			{
				return m_n32DainPaoNum;
			}
			set
			{
				m_n32DainPaoNum=value;
			}
		}
		/// <summary>
		/// 包庄次数
		/// </summary>
		public  int n32BaoZhuangNum
		{
			get
			{
				return m_n32BaoZhuangNum;
			}
			set
			{
				m_n32BaoZhuangNum=value;
			}
		}

		/// <summary>
		/// Created on first read; ResetGameRound never touches this record, so it carries over
		/// between rounds.
		/// </summary>
		public LumpSunRecord GameSeatlumpSunRecord
		{
			get
			{
				if(m_pcLumpSunRecord==null)
				{
					m_pcLumpSunRecord=new LumpSunRecord();
				}
				return m_pcLumpSunRecord;
			}
			set
			{
				m_pcLumpSunRecord=value;
			}
		}

		public int n32GangNum
		{
			get
			{
				return m_n32GangNum;
			}
			set
			{
				m_n32GangNum=value;
			}
		}

		/// <summary>
		/// 是否点击了听牌
		/// </summary>
		public bool IfOnClickTingBtn
		{
			get
			{
				return m_bIfOnClickTingBtn;
			}
			set
			{
				m_bIfOnClickTingBtn=value;
			}
		}

		/// <summary>
		/// 血流成河债务
		/// </summary>
		public long n64DebtGoldNum  
		{
			get
			{
				return m_n64DebtGoldNum;
			}
			set
			{
				m_n64DebtGoldNum=value;
			}
		}

		/// <summary>
		/// Created on first read and not reset by ResetGameRound.
		/// </summary>
		public SMOperationCatePending pcSMOperationCatePending
		{
			get
			{
				if(m_pcSMOperationCatePending==null)
				{
					m_pcSMOperationCatePending=new SMOperationCatePending();
				}
				return m_pcSMOperationCatePending;
			}
			set
			{
				m_pcSMOperationCatePending=value;
			}
		}

		/// <summary>
		/// No setter, so outside code can only append or clear; FindGangPaiType adds to it and
		/// ResetGameRound clears the backing list directly.
		/// </summary>
		public List<EGangPaiCate_TotalMJ> GangPaiTypeList
		{
			get
			{
				if(m_pcGangPaiTypeList==null)
				{
					m_pcGangPaiTypeList=new List<EGangPaiCate_TotalMJ>();
				}
				return m_pcGangPaiTypeList;
			}
		}

		/// <summary>
		/// 换三张的牌编号数组
		/// </summary>
		public byte[] HuanShanZhangMJPaiNO
		{
			get
			{
				return m_abHuanShanZhangMJPaiNO;
			}
		}

		/// <summary>
		/// 是否点击报叫
		/// </summary>
		public bool IfBaoJiao
		{
			get
			{
				return m_bIfBaoJiao;
			}
			set
			{
				m_bIfBaoJiao=value;
			}
		}

		public bool IfShowHandMJPai
		{
			get
			{
				return m_bIfShowHandMJPai;
			}
			set
			{
				m_bIfShowHandMJPai=value;
			}
		}

		public bool IfHuPai
		{
			get
			{
				return m_bIfHuPai;
			}
			set
			{
				m_bIfHuPai=value;
			}
		}

		/// <summary>
		/// 是否已经破产
		/// </summary>
		public bool IfBankrupt
		{
			get
			{
				return m_bIfBankrupt;
			}
			set
			{
				m_bIfBankrupt=value;
			}
		}

		/// <summary>
		/// 是否已经听牌
		/// </summary>
		public bool  IfTingPai
		{
			get
			{
				return m_bIfTingePai;
			}
			set
			{
				m_bIfTingePai=value;
			}
		}

		public bool IfOnLine
		{
			get
			{
				return m_bIfOnLine;
			}
			set
			{
				m_bIfOnLine=value;
			}
		}

		/// <summary>
		/// The backing flag is neither set in the constructor nor reset per round, so it keeps its
		/// default false until assigned and then keeps its value.
		/// </summary>
		public bool IfFengDing
		{
			get
			{
				return m_bifFengding;
			}
			set
			{
				m_bifFengding=value;
			}
		}

		public bool IfWaitPay
		{
			get
			{
				return m_bIfWaitPay;
			}
			set
			{
				m_bIfWaitPay=value;
			}
		}

		/// <summary>
		/// 最后一张立着的牌
		/// </summary>
		public MJInfo_TotalMJ LastStandMJInfo
		{
			get
			{
				return pcLastStandMJInfo;
			}
			set
			{
				pcLastStandMJInfo=value;
			}
		}

		/// <summary>
		/// 用户分数
		/// </summary>
		public int   Score
		{
			get
			{
				return m_u32Score;
			}
			set
			{
				m_u32Score=value;
			}
		}
		
		/// <summary>
		/// 用户获胜局数
		/// </summary>
		public uint   WinTameRoundNum
		{
			get
			{
				return m_n32WinTameRoundNum;
			}
			set
			{
				m_n32WinTameRoundNum=value;
			}
		}
		
		/// <summary>
		/// 用户总游戏局数
		/// </summary>
		public uint TotalGameRoundNum
		{
			get
			{
				return m_n32TotalGameRoundNum;
			}
			set
			{
				m_n32TotalGameRoundNum=value;
			}
		}

		/// <summary>
		/// 游戏中心IP
		/// </summary>
		public uint GCIP
		{
			get
			{
				return m_un32GCIP;
			}
			set
			{
				m_un32GCIP=value;
			}
		}
		
		/// <summary>
		/// 游戏中心端口
		/// </summary>
		public uint GCPort
		{
			get
			{
				return m_un32GCPort;
			}
			set
			{
				m_un32GCPort=value;
			}
		}
		
		
		
		/// <summary>
		/// Returns the single list made in the constructor, with no setter, so callers change it in
		/// place and any reference they hold stays valid after ResetGameRound clears it.
		/// </summary>
		public List<SMJHuPaiInfo_TotalMJ> CurJiaoPaiList
		{
			get
			{
				return m_pcCurJiaoPaiList;
			}
		}

		/// <summary>
		/// Eat tips are created lazily and are cleared by neither CleanOperationTips nor
		/// ResetGameRound.
		/// </summary>
		public List<SMJCanEatPaiInfo_TotalMJ> CurEatPaiTips
		{
			get
			{	
				if(m_pcCurEatPaiTips==null)
				{
					m_pcCurEatPaiTips=new List<SMJCanEatPaiInfo_TotalMJ>();
				}
				return m_pcCurEatPaiTips;
			}
		}

		public List<SMJCanPengPaiInfo_TotalMJ> CurPengPaiTips
		{
			get
			{
				if(m_pcCurPengPaiTips==null)
				{
					m_pcCurPengPaiTips=new List<SMJCanPengPaiInfo_TotalMJ>();
				}
				return m_pcCurPengPaiTips;
			}
		}
		
		public List<SMJCanGangPaiInfo_TotalMJ> CurGangPaiTips
		{
			get
			{
				if(m_pcCurGangPaiTips==null)
				{
					m_pcCurGangPaiTips=new List<SMJCanGangPaiInfo_TotalMJ>();
				}
				return m_pcCurGangPaiTips;
			}
		}
		
		public List<SMJHuPaiInfo_TotalMJ> CurHuPaiTips
		{
			get
			{
				if(m_pcCurHuPaiTips==null)
				{
					m_pcCurHuPaiTips=new List<SMJHuPaiInfo_TotalMJ>();
				}
				return m_pcCurHuPaiTips;
			}
		}
		
		/// <summary>
		/// ResetGameRound clears the ting detail dictionary but not this list, so the ting IDs
		/// survive a reset until a caller clears them.
		/// </summary>
		public List<byte> CurTingPaiList
		{
			get
			{
				return m_cCurTingPaiList;
			}
		}
		
		public Dictionary<byte,List<SMJHuPaiInfo_TotalMJ>> CurTingPaiDetaiLinfo
		{
			get
			{
				return m_pcCurTingPaiDetaiLinfo;
			}
		}
		
		public bool IfTuoGuan
		{
			get
			{
				return m_bIfTuoGuan;
			}
			set
			{
				m_bIfTuoGuan=value;
			}
		}
		
		public byte[] HuanShanZhangTipMJNO
		{
			get
			{
				return m_abHuanShanZhangTipMJNO;
			}
		}
		
		public int ThisRoundPickMJNum
		{
			get
			{
				return m_n32ThisRoundPickMJNum;
			}
			set
			{
				m_n32ThisRoundPickMJNum=value;
			}
		}
		
		public int ThisRoundDiscardMJNum
		{
			get
			{
				return m_n32ThisRoundDiscardMJNum;
			}
			set
			{
				m_n32ThisRoundDiscardMJNum=value;
			}
		}
		
		/// <summary>
		/// Like the disabled and out lists, this list object is created once and never replaced, so
		/// sorting and clearing always act on the instance callers already hold.
		/// </summary>
		public List<MJInfo_TotalMJ> EnableMJList
		{
			get
			{
				return m_pcEnableMJList;
			}
		}
		
		public List<MJInfo_TotalMJ> DisableMJList
		{
			get
			{
				return m_pcDisableMJList;
			}
		}
		
		public List<MJInfo_TotalMJ> OutMJList
		{
			get
			{
				return m_pcOutMJList;
			}
		}
		
		public EMJCate_TotalMJ  QuePaiCate
		{
			get
			{
				return m_eQuePaiCate;
			}
			set
			{
				m_eQuePaiCate=value;
			}
		}
		
		/// <summary>
		/// ResetGameRound forces this back to Free, while GameSeatAddState is left unchanged by the
		/// reset.
		/// </summary>
		public EGameSeatState_TotalMJ  GameSeatState
		{
			get
			{
				return m_eGameSeatState;
			}
			set
			{
				m_eGameSeatState=value;
			}
		}
		
		public EGameSeatAddState_TotalMJ GameSeatAddState
		{
			get
			{
				return m_eGameSeatAddState;
			}
			set
			{
				m_eGameSeatAddState=value;
			}
		}
		
		public EUserOperationCate_TotalMJ CurOperationCateTip
		{
			get
			{
				return m_eCurOperationCateTip;
			}
			set
			{
				m_eCurOperationCateTip=value;
			}
		}
		
		public EUserOperationCate_TotalMJ PendingOperationCate
		{
			get
			{
				return m_ePendingOperationCate;
			}
			set
			{
				m_ePendingOperationCate=value;
			}
		}
		
		/// <summary>
		/// Looks in the enabled, then disabled, then out list, and stops at the first list that
		/// holds a match. Inside a list the loop does not break, so if two tiles share bMJNO the
		/// later one wins. Returns null when no list has the number.
		/// </summary>
		public MJInfo_TotalMJ GetMJInfoByNO(byte bMJNO)
		{
			MJInfo_TotalMJ pcMJInfo_TotalMJ=null;
			//从可用手牌中找
			if(null==pcMJInfo_TotalMJ)
			{
				for(int i=0;i<m_pcEnableMJList.Count;i++)
				{
					MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcEnableMJList[i];
					if(tempMJInfo_TotalMJ.bMJNO==bMJNO)
					{
						pcMJInfo_TotalMJ=tempMJInfo_TotalMJ;
					}
				}
			}

			//从不可以用手牌中找
			if(null==pcMJInfo_TotalMJ)
			{
				for(int i=0;i<m_pcDisableMJList.Count;i++)
				{
					MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcDisableMJList[i];
					if(tempMJInfo_TotalMJ.bMJNO==bMJNO)
					{
						pcMJInfo_TotalMJ=tempMJInfo_TotalMJ;
					}
				}
			}

			//从已出牌中找
			if(null==pcMJInfo_TotalMJ)
			{
				for(int i=0;i<m_pcOutMJList.Count;i++)
				{
					MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcOutMJList[i];
					if(tempMJInfo_TotalMJ.bMJNO==bMJNO)
					{
						pcMJInfo_TotalMJ=tempMJInfo_TotalMJ;
					}
				}
			}
			
			return pcMJInfo_TotalMJ;
		}
		
		/// <summary>
		/// Removes only the first tile with the number, checking the lists in the same order as
		/// GetMJInfoByNO. Returning right after Remove keeps the loop from continuing over a list
		/// that just shrank. An absent number changes nothing.
		/// </summary>
		public void RemoveMJInfoByNO(byte bMJNO)
		{
			//从可用手牌中找
			for(int i=0;i<m_pcEnableMJList.Count;i++)
			{
				MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcEnableMJList[i];
				if(tempMJInfo_TotalMJ.bMJNO==bMJNO)
				{
					m_pcEnableMJList.Remove(tempMJInfo_TotalMJ);
					return;
				}
			}
			
			//从不可用手牌中找
			for(int i=0;i<m_pcDisableMJList.Count;i++)
			{
				MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcDisableMJList[i];
				if(tempMJInfo_TotalMJ.bMJNO==bMJNO)
				{
					m_pcDisableMJList.Remove(tempMJInfo_TotalMJ);
					return;
				}
			}
			
			//从已出牌中找
			for(int i=0;i<m_pcOutMJList.Count;i++)
			{
				MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcOutMJList[i];
				if(tempMJInfo_TotalMJ.bMJNO==bMJNO)
				{
					m_pcOutMJList.Remove(tempMJInfo_TotalMJ);
					return;
				}
			}
		}
		
		/// <summary>
		/// Standing, newly got and LiangDao tiles join the usable hand. Every peng, gang, Hu and
		/// Eat state goes to the disabled list, and Out goes to the discards. A tile in any other
		/// state is stored nowhere. pcMJPai must not be null, since its state is read directly.
		/// </summary>
		public void AddMJInfo(MJInfo_TotalMJ pcMJPai)
		{
			//手牌中的牌
			if(EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand==pcMJPai.eMJState
			   ||EMJState_TotalMJ.eMJPaiState_TotalMJ_Got==pcMJPai.eMJState
			   ||EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao==pcMJPai.eMJState)
			{
				this.m_pcEnableMJList.Add(pcMJPai);
				return;
			}
			else if(EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_JiuGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_LaiZiGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_XunFengGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_YaoGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_XiGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_Hu==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_Eat==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_PiZiGang==pcMJPai.eMJState
			        ||EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangJianGang==pcMJPai.eMJState)
			{
				this.m_pcDisableMJList.Add(pcMJPai);
				return;
			}
			//场面已出牌
			else if(EMJState_TotalMJ.eMJPaiState_TotalMJ_Out==pcMJPai.eMJState)
			{
				this.m_pcOutMJList.Add(pcMJPai);
				return;
			}
		}

		//创建杠牌类型记录
		public bool FindGangPaiType(string Tra,EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ)
		{
			bool Have=false;
			for (int i = 0; i < GangPaiTypeList.Count; i++) {
				if(GangPaiTypeList[i]==eGangPaiCate_TotalMJ)
				{
					Have=true;
					break;
				}
			}

			if(Tra=="MJLayout")
			{
				if(!Have)
				{
					GangPaiTypeList.Add(eGangPaiCate_TotalMJ);
				}
			}

			return Have;
		}

		
		
		/// <summary>
		/// 按卡牌ID排序牌
		/// </summary>
		public void SortEnableMJInfoByCardID()
		{
			// An exchange sort on bRealCardID that treats null entries as ID 0, so nulls move to
			// the front. Example with IDs [5,3,7], all Stand: i=0 swaps 5 with 3 to give [3,5,7];
			// i=1 compares 5 with 7 and leaves it.
			if(m_pcEnableMJList.Count<=1)
			{
				return;
			}
			for (int i=0;i<m_pcEnableMJList.Count-1;i++) {
				// Only a null tile or a Stand, Got or LiangDao tile at position i is compared
				// against later tiles. A tile in another state is never the left side, but it can
				// still be swapped when it sits on the right.
				if(null==m_pcEnableMJList[i]||EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand==m_pcEnableMJList[i].eMJState
				   ||EMJState_TotalMJ.eMJPaiState_TotalMJ_Got==m_pcEnableMJList[i].eMJState
				   ||EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao==m_pcEnableMJList[i].eMJState)
				{
					for (int j=i+1;j<m_pcEnableMJList.Count;j++) {
						byte bLeftCardID=0;
						if(null!=m_pcEnableMJList[i])
						{
							bLeftCardID=m_pcEnableMJList[i].bRealCardID;
						}
						byte bRightCardID=0;
						if(null!=m_pcEnableMJList[j])
						{
							bRightCardID=m_pcEnableMJList[j].bRealCardID;
						}
						if(bLeftCardID>bRightCardID)
						{
							MJInfo_TotalMJ pcTempMJInfo_TotalMJ=m_pcEnableMJList[i];
							m_pcEnableMJList[i]=m_pcEnableMJList[j];
							m_pcEnableMJList[j]=pcTempMJInfo_TotalMJ;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// 按牌心ID排序牌
		/// </summary>
		public void SortDisableMJInfoByMJPaiXin()
		{
			// The same exchange sort over bPaiXinNO with no state filter. Equal values are never
			// swapped, and null entries count as 0 and drift to the front.
			if(this.m_pcDisableMJList.Count<=1)
			{
				return;
			}
			for (int i=0;i<m_pcDisableMJList.Count-1;i++) {
				for (int j=i+1;j<m_pcDisableMJList.Count;j++) {
					byte bLeftPaiXinNO=0;
					if(null!=m_pcDisableMJList[i])
					{
						bLeftPaiXinNO=m_pcDisableMJList[i].bPaiXinNO;
					}
					byte bRightPaiXinNO=0;
					if(null!=m_pcDisableMJList[j])
					{
						bRightPaiXinNO=m_pcDisableMJList[j].bPaiXinNO;
					}
					
					if(bLeftPaiXinNO>bRightPaiXinNO)
					{
						MJInfo_TotalMJ pcTempMJInfo_TotalMJ=m_pcDisableMJList[i];
						m_pcDisableMJList[i]=m_pcDisableMJList[j];
						m_pcDisableMJList[j]=pcTempMJInfo_TotalMJ;
					}
				}
			}
		}
		
		/// <summary>
		/// 去除新摸的牌信息
		/// </summary>
		public void CleanNewGotMJInfo()
		{
			// Turns every Got tile back to Stand, so GetNewGotMJInfo returns null until some tile
			// is marked Got again. Every entry is dereferenced, so the hand must hold no nulls.
			for (int i=0;i<m_pcEnableMJList.Count;i++) {
				MJInfo_TotalMJ pcTempMJInfo_TotalMJ=m_pcEnableMJList[i];
				if(EMJState_TotalMJ.eMJPaiState_TotalMJ_Got==pcTempMJInfo_TotalMJ.eMJState)
				{
					pcTempMJInfo_TotalMJ.eMJState=EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand;
				}
			}
		}
		
		/// <summary>
		/// 去除碰杠胡的提示信息
		/// </summary>
		public void CleanOperationTips()
		{
			// Going through the lazy getters means these lists exist afterwards even if they were
			// never read. Eat tips and the jiao list are left as they are.
			this.CurPengPaiTips.Clear();
			this.CurGangPaiTips.Clear();
			this.CurHuPaiTips.Clear();
		}
		
		/// <summary>
		/// Picks the hand tile with the highest bRealCardID. The strict less-than keeps the
		/// earliest of equal tiles. Example: IDs [4,9,9,2] return the first 9. Returns null for an
		/// empty hand, and changes no tile state.
		/// </summary>
		public MJInfo_TotalMJ AssignANewGotMJ()
		{
			if(null==m_pcEnableMJList)
			{
				return null;
			}
			
			MJInfo_TotalMJ pcMJInfo_TotalMJ=null;
			for (int i=0;i<m_pcEnableMJList.Count;i++) {
				if(null==pcMJInfo_TotalMJ)
				{
					pcMJInfo_TotalMJ=m_pcEnableMJList[i];
				}
				else if(pcMJInfo_TotalMJ.bRealCardID<m_pcEnableMJList[i].bRealCardID)
				{
					pcMJInfo_TotalMJ=m_pcEnableMJList[i];
				}
			}
			
			return pcMJInfo_TotalMJ;
		}
		
		/// <summary>
		/// Clears the tile lists, jiao list, gang categories, ting detail, counters, fan count and
		/// per-round flags before a new round. Score, round totals, IfTingPai, IfTuoGuan, IfOnLine,
		/// the debt, piao values, dian pao and bao zhuang counts, and the eat, peng and gang tips
		/// keep their values.
		/// </summary>
		public void ResetGameRound()
		{
			this.m_eQuePaiCate=EMJCate_TotalMJ.eMJCate_TotalMJ_None;

			this.m_eGameSeatState=EGameSeatState_TotalMJ.eGameSeatState_Free;

			this.m_eCurOperationCateTip=EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;

			this.m_ePendingOperationCate=EUserOperationCate_TotalMJ.eUserOperationCate_TotalMJ_None;

			m_pcEnableMJList.Clear();
			m_pcDisableMJList.Clear();
			m_pcOutMJList.Clear();
			m_pcCurJiaoPaiList.Clear();

			//清空杠牌类型
			this.m_pcGangPaiTypeList.Clear();

			this.m_pcCurTingPaiDetaiLinfo.Clear();

			//清空并行记录
			this.DotplayMJList.Clear();
			//清空暗牌记录
			this.AnKeMJInfoList.Clear();


			this.ThisRoundPickMJNum=0;
			this.ThisRoundDiscardMJNum=0;

			//明杠和暗杠的数量
			n32GangNum=0;

			//番数
			un32FanShuNum=0;

			IfOnClickTingBtn=true;
			IfWaitPay=false;
			IfBankrupt=false;
			IfBaoJiao=false;
			IfHuPai = false;
			IfShowHandMJPai = false;
			m_pcGotMJInfo = null;

			// The last-user reference, a member inherited from the base seat, is dropped only when
			// the seat currently has no user.
			if(null==GameUser)
			{
				LastGameUser= null;
			}

			// The hu tip list is lazy, so it is checked for null here instead of calling the
			// getter, which would allocate an empty list.
			if(null!=m_pcCurHuPaiTips)
			{
				m_pcCurHuPaiTips.Clear();
			}
		}
		
		/// <summary>
		/// Returns the first usable tile in Got state, or null. It is derived from tile states, not
		/// from GotMJInfo, so it only finds the tile until CleanNewGotMJInfo demotes it.
		/// </summary>
		public MJInfo_TotalMJ GetNewGotMJInfo()
		{
			MJInfo_TotalMJ pcMJInfo_TotalMJ=null;
			//从可用手牌中找
			for(int i=0;i<m_pcEnableMJList.Count;i++)
			{
				MJInfo_TotalMJ tempMJInfo_TotalMJ=m_pcEnableMJList[i];
				if(EMJState_TotalMJ.eMJPaiState_TotalMJ_Got==tempMJInfo_TotalMJ.eMJState)
				{
					pcMJInfo_TotalMJ=tempMJInfo_TotalMJ;
					break;
				}
			}
			
			return pcMJInfo_TotalMJ;
		}
		
		/// <summary>
		/// Counts tiles in the usable hand whose own IfDisabled flag is set; tiles in DisableMJList
		/// are not part of this count.
		/// </summary>
		public uint GetDisabledMJPaiNum()
		{
			uint u32Num=0;
			//从可用手牌中找
			for(int i=0;i<m_pcEnableMJList.Count;i++)
			{
				if(m_pcEnableMJList[i].IfDisabled)
				{
					u32Num++;
				}
			}
			
			return u32Num;
		}
		
		/// <summary>
		/// Counts usable tiles with the real card ID whose state is either given state; pass the
		/// same state twice to test a single state. Example: two Stand tiles and one Got tile of
		/// the ID, asked with Stand and Got, give 3.
		/// </summary>
		public uint GetMJNumByCardIDAndState(byte bCardID,EMJState_TotalMJ  eMJState1,EMJState_TotalMJ eMJStat2)
		{
			uint u32Num=0;
			
			for(int i=0;i<this.m_pcEnableMJList.Count;i++)
			{
				if(m_pcEnableMJList[i].bRealCardID==bCardID)
				{
					if(m_pcEnableMJList[i].eMJState==eMJState1||eMJStat2==m_pcEnableMJList[i].eMJState)
					{
						u32Num++;
					}
					
				}
			}
			
			return u32Num;
		}

		/// <summary>
		/// For each requested ID, gathers the usable tiles in either state under that ID's sprite
		/// name. An ID with no matches still gets an empty list. Because keys are sprite names, two
		/// IDs yielding one name leave only the later ID's list. A null ID array throws.
		/// </summary>
		public Dictionary<string,List<MJInfo_TotalMJ>> GetMJInfoByCardIDAndState(byte[] bCardIDList,EMJState_TotalMJ  eMJState1,EMJState_TotalMJ eMJStat2)
		{

			string SpriteName = null;
			Dictionary<string,List<MJInfo_TotalMJ>> aeMJNum=new Dictionary<string,List<MJInfo_TotalMJ>>();
			for (int i=0;i<bCardIDList.Length;i++) {
				SpriteName = Function_TotalMJ.GetMJSpriteNameByCardID(bCardIDList[i]);
				List<MJInfo_TotalMJ> pcMJInfoList = new List<MJInfo_TotalMJ>();
				for(int j=0;j<m_pcEnableMJList.Count;j++)
				{
					if(m_pcEnableMJList[j].bRealCardID==bCardIDList[i])
					{
						if(m_pcEnableMJList[j].eMJState==eMJState1||eMJStat2==m_pcEnableMJList[j].eMJState)
						{
							pcMJInfoList.Add(m_pcEnableMJList[j]);
						}					
					}
				}			
				if(aeMJNum.ContainsKey(SpriteName))
				{
					aeMJNum[SpriteName]=pcMJInfoList;
				}
				else
				{
					aeMJNum.Add(SpriteName,pcMJInfoList);
				}
				
			}
			
			return aeMJNum;
		}
		
		/// <summary>
		/// The count-only form of the method above, with the same sprite-name keys and the same
		/// overwrite on a repeated name. u32Num is reset for each ID so counts never carry over.
		/// </summary>
		public Dictionary<string,uint> GetMJNumByCardIDAndState(byte[] bCardIDList,EMJState_TotalMJ  eMJState1,EMJState_TotalMJ eMJStat2)
		{
			
			string SpriteName = null;
			Dictionary<string,uint> aeMJNum=new Dictionary<string,uint>();
			uint u32Num=0;
			for (int i=0;i<bCardIDList.Length;i++) {
				u32Num=0;
				SpriteName = Function_TotalMJ.GetMJSpriteNameByCardID(bCardIDList[i]);
				for(int j=0;j<m_pcEnableMJList.Count;j++)
				{
					if(m_pcEnableMJList[j].bRealCardID==bCardIDList[i])
					{
						if(m_pcEnableMJList[j].eMJState==eMJState1||eMJStat2==m_pcEnableMJList[j].eMJState)
						{
							u32Num++;
						}					
					}
				}			
				if(aeMJNum.ContainsKey(SpriteName))
				{
					aeMJNum[SpriteName]=u32Num;
				}
				else
				{
					aeMJNum.Add(SpriteName,u32Num);
				}
				
			}
			
			return aeMJNum;
		}

		/// <summary>
		/// 查找可用的牌
		/// </summary>
		public List<MJInfo_TotalMJ> FindEnableMJList(SMJCanGangPaiInfo_TotalMJ sMJCanGangPaiInfo_TotalMJ,List<byte> bFindCardIDList,EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ,byte MJCaedID)
		{
			// This flag is reset for each tile in both passes, so a refused duplicate does not
			// block later tiles.
			bool bInsertMJ = true;
			// Builds the tiles for the given gang in two passes. Pass one matches hand tiles
			// against the gang info's bMJNO and bOPMJNO1 to bOPMJNO3. Pass two adds tiles whose
			// real card ID appears in bFindCardIDList. IfTingPai and IfOnClickTingBtn decide which
			// checks each pass applies.
			List<MJInfo_TotalMJ> mjinfo=new List<MJInfo_TotalMJ>();
			//加标记
			for(int i=0;i<EnableMJList.Count;i++)
			{
				bInsertMJ = true;
				MJInfo_TotalMJ pcMJInfo_TotalMJ=EnableMJList[i];

				// The ting case is being ting or not having clicked the ting button. Here a number
				// match also needs the category argument to be AnGang or MingGang, or all three OP
				// numbers to be zero with the tile being GotMJInfo or the button unclicked.
				if(IfTingPai||!IfOnClickTingBtn)
				{
					if((pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bMJNO
					    ||pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bOPMJNO1
					    ||pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bOPMJNO2
					    ||pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bOPMJNO3)
					   && (eGangPaiCate_TotalMJ==EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang
					       ||eGangPaiCate_TotalMJ==EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang
					       ||(GotMJInfo==pcMJInfo_TotalMJ 
					          && sMJCanGangPaiInfo_TotalMJ.bOPMJNO1==0
					          && sMJCanGangPaiInfo_TotalMJ.bOPMJNO2==0
					          && sMJCanGangPaiInfo_TotalMJ.bOPMJNO3==0)
					       || (sMJCanGangPaiInfo_TotalMJ.bOPMJNO1==0
					           && sMJCanGangPaiInfo_TotalMJ.bOPMJNO2==0
					           && sMJCanGangPaiInfo_TotalMJ.bOPMJNO3==0
					           && !IfOnClickTingBtn)))
					{						
						// A tile whose card ID is already collected is refused unless the category
						// argument is AnGang or MingGang, its ID equals MJCaedID, or it is in Got
						// state.
						for (int j = 0; j < mjinfo.Count; j++) {
							if(pcMJInfo_TotalMJ.bRealCardID == mjinfo[j].bRealCardID 
							   &&	eGangPaiCate_TotalMJ!=EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang 
							   && eGangPaiCate_TotalMJ!=EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang
							   && pcMJInfo_TotalMJ.bRealCardID!=MJCaedID
							   && pcMJInfo_TotalMJ.eMJState!=EMJState_TotalMJ.eMJPaiState_TotalMJ_Got)
							{
								bInsertMJ = false;
							}
						}
						if(bInsertMJ)
						{
							mjinfo.Add(pcMJInfo_TotalMJ);
						}						
					}
				}
				else
				{
					// Outside the ting case, every tile whose number equals any of the four
					// numbers is taken, with no duplicate check.
					if(pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bMJNO
					   ||pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bOPMJNO1
					   ||pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bOPMJNO2
					   ||pcMJInfo_TotalMJ.bMJNO==sMJCanGangPaiInfo_TotalMJ.bOPMJNO3)
					{
						mjinfo.Add(pcMJInfo_TotalMJ);
					}
				}
			}
			
			for(int i=0;i<EnableMJList.Count;i++)
			{
				bInsertMJ = true;
				MJInfo_TotalMJ pcMJInfo_TotalMJ=EnableMJList[i];
				
				// Pass two runs when the seat is not ting and the button was clicked, or when the
				// gang info's own category field, not the argument, is AnGang.
				if((!IfTingPai&& IfOnClickTingBtn)
				   ||sMJCanGangPaiInfo_TotalMJ.eGangPaiCate_TotalMJ == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang)
				{
					// If an ID appears twice in bFindCardIDList, the number check below stops the
					// same tile from being added twice.
					for (int j=0;j<bFindCardIDList.Count;j++) {
						if(pcMJInfo_TotalMJ.bRealCardID==bFindCardIDList[j])
						{
							for (int k = 0; k < mjinfo.Count; k++) {
								
								// && binds tighter than ||, so a tile is refused when the card-ID
								// rule holds or, on its own, when its bMJNO is already collected.
								// Example: an AnGang gang with bFindCardIDList [7] and four 7s
								// already taken in pass one adds nothing, since each 7 fails the
								// number check.
								if(pcMJInfo_TotalMJ.bRealCardID == mjinfo[k].bRealCardID 
								   &&	eGangPaiCate_TotalMJ!=EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang 
								   && eGangPaiCate_TotalMJ!=EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang
								   && pcMJInfo_TotalMJ.bRealCardID!=MJCaedID
								   || pcMJInfo_TotalMJ.bMJNO==mjinfo[k].bMJNO)
								{
									bInsertMJ = false;
								}
							}
							if(bInsertMJ)
							{
								mjinfo.Add(pcMJInfo_TotalMJ);
							}
						}
					}
				}
			}

			return mjinfo;
		}

		/// <summary>
		/// Matches on bWorkCardID, not bRealCardID as the other lookups here do. Returns an empty
		/// list when nothing matches.
		/// </summary>
		public List<MJInfo_TotalMJ> FindDisableList(byte FindCardID)
		{
			List<MJInfo_TotalMJ> mj = new List<MJInfo_TotalMJ>();
			for(int i=0;i < DisableMJList.Count;i++)
			{
				if(DisableMJList[i].bWorkCardID==FindCardID)
				{
					mj.Add(DisableMJList[i]);
				}
			}
			return mj;

		}

		/// <summary>
		/// 指定卡牌在手牌的数量
		/// </summary>
		public int GetEnableMJNumByCard(byte bCardID)
		{
			// Counts every usable tile with the real card ID, whatever its state;
			// GetEnableMJAnKeList relies on this for its three-or-more test.
			int count = 0;
			for(int i=0;i<m_pcEnableMJList.Count;i++)
			{
				if(this.m_pcEnableMJList[i].bRealCardID==bCardID)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// 获取指定卡牌在游戏牌桌上【不包括手牌】
		/// </summary>
		public int GetDisableAndOutMJNumByCard(byte bCardID)
		{
			// Counts melded and discarded copies of the ID. Adding GetEnableMJNumByCard gives
			// every copy this seat holds or has shown.
			int count = 0;
			for(int i=0;i<m_pcDisableMJList.Count;i++)
			{
				if(this.m_pcDisableMJList[i].bRealCardID==bCardID)
				{
					count++;
				}
			}
			for(int i=0;i<m_pcOutMJList.Count;i++)
			{
				if(this.m_pcOutMJList[i].bRealCardID==bCardID)
				{
					count++;
				}
			}
			return count;
		}

		public Dictionary<int,List<MJInfo_TotalMJ>> GetEnableMJAnKeList()
		{


			// Computed only for the WYDTZPH product. Every other product gets null, not an empty
			// dictionary, so callers must check for null.
			if(EProductID.WYDTZPH != Framework_Entry.ProductID)
			{
				return null;
			}

			Dictionary<int,List<MJInfo_TotalMJ>> AnKeList = new Dictionary<int, List<MJInfo_TotalMJ>>();

			// Each card ID held three or more times gets one entry listing all its copies, and
			// ContainsKey skips repeats. Example: IDs [3,3,3,3,8] give key 3 with four tiles, and
			// 8 is left out. The count rescans the hand for each tile, so cost grows with the
			// square of hand size.
			for(int i=0;i<EnableMJList.Count;i++)
			{
				byte CardID = EnableMJList[i].bRealCardID;

				if(GetEnableMJNumByCard(CardID)>=3
				   && !AnKeList.ContainsKey(CardID))
				{
					List<MJInfo_TotalMJ> AnkeInfolist = new List<MJInfo_TotalMJ>();
					for(int j=0;j<EnableMJList.Count;j++)
					{
						if(EnableMJList[j].bRealCardID==CardID)
						{
							AnkeInfolist.Add(EnableMJList[j]);
						}
					}
					AnKeList.Add(CardID,AnkeInfolist);
				}
				
			}
			
			
			
			return AnKeList;
		}
		

		#region 各种定义
		/// <summary>
		/// With the two lists below, these split the seat's tiles by state as AddMJInfo routes
		/// them. None of the three is reassigned after construction.
		/// </summary>
		private List<MJInfo_TotalMJ> m_pcEnableMJList;//可用的手牌
		private List<MJInfo_TotalMJ> m_pcDisableMJList;//不可用的手牌
		private List<MJInfo_TotalMJ> m_pcOutMJList;//已经出的牌
		private EMJCate_TotalMJ m_eQuePaiCate;//所缺牌花色
		private EGameSeatState_TotalMJ m_eGameSeatState;//该座位状态
		private EGameSeatAddState_TotalMJ m_eGameSeatAddState;//该座位附加状态，主要描述应对过程中的一些状态，如抢杠胡阶段过碰杠等等
		private EUserOperationCate_TotalMJ m_eCurOperationCateTip;//当前用户可进行的操作的类型提醒
		private EUserOperationCate_TotalMJ m_ePendingOperationCate;//当前用户正准备操作的操作类型
		private SMOperationCatePending m_pcSMOperationCatePending;//当前用户正准备操作的操作记录

		private int m_u32Score;//用户分数

		private LumpSunRecord m_pcLumpSunRecord;//Lump和Sun记录

		private List<byte> m_pcDotplayMJList;//并的牌记录

		private List<MJInfo_TotalMJ> m_pcAnKeMJInfoList;//暗牌信息

		private bool m_bIfTuoGuan;//是否托管
		
		private List<byte> m_cCurTingPaiList;//可听牌的牌ID
		private Dictionary<byte,List<SMJHuPaiInfo_TotalMJ>> m_pcCurTingPaiDetaiLinfo;//可听牌信息	
		private bool m_bIfTingePai;//听牌点击听牌后为true
		private bool m_bIfBaoJiao;//是否点击报叫
		
		private List<SMJHuPaiInfo_TotalMJ> m_pcCurJiaoPaiList;//报叫时可叫的牌ID
		private List<SMJHuPaiInfo_TotalMJ> m_pcCurHuPaiTips;//胡牌列表
		private List<SMJCanGangPaiInfo_TotalMJ> m_pcCurGangPaiTips;//杠牌列表
		private List<SMJCanPengPaiInfo_TotalMJ> m_pcCurPengPaiTips;//碰牌列表
		private List<SMJCanEatPaiInfo_TotalMJ> m_pcCurEatPaiTips;//吃牌列表
		
		private byte[] m_abHuanShanZhangTipMJNO;//换三张提醒牌ID
		private byte[] m_abHuanShanZhangMJPaiNO;//三张换牌的牌NO
		
		private List<EGangPaiCate_TotalMJ> m_pcGangPaiTypeList;//记录杠牌类型
		
		private bool  m_bIfWaitPay;//是否正在等待赔付
		private bool m_bIfOnLine;//是否在线
		private bool m_bIfHuPai;//是否已经胡牌
		private bool m_bifFengding;//是否封顶

		private bool m_bIfBankrupt;//是否已经破产
		
		private int m_n32ThisRoundPickMJNum;//本轮摸牌的总张数
		private int m_n32ThisRoundDiscardMJNum;//本轮出牌的总张数
		/// <summary>
		/// Starts true and goes back to true on each reset; FindEnableMJList treats false like
		/// being ting.
		/// </summary>
		private bool m_bIfOnClickTingBtn;//是否听牌按键
		
		//服务器信息
		private uint m_un32GCIP;//游戏中心IP
		private uint m_un32GCPort;//游戏中心端口
		
		private MJInfo_TotalMJ pcLastStandMJInfo;//记录最后一个停牌
		
		private uint m_n32TotalGameRoundNum;//记录对局数（总盘数）
		private uint m_n32WinTameRoundNum;//记录选手胜利局数
		private bool m_bIfShowHandMJPai;//是否显示手牌区的牌
		
		/// <summary>
		/// FindEnableMJList compares hand tiles against this by reference, so it must be the same
		/// object held in the usable hand to count as the got tile there.
		/// </summary>
		private MJInfo_TotalMJ m_pcGotMJInfo;//摸到的牌
		
		private uint m_un32FanShuNum;//番数
		
		private int m_n32GangNum;//杠牌张数
		
		private long m_n64DebtGoldNum;//血流成河债务金额

		private int m_n32DainPaoNum;//点炮次数
		private int m_n32BaoZhuangNum;//包庄次数

		private int m_n32PiaoFen;//漂分
		private int m_n32AskPiaoFen;//要求漂分

		#endregion
	}
}
