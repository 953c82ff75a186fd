/*
 * Payload classes for Common_GameEvent. Every type derives from CGameEventDataBase so it fits
 * BroadCast's single Action<CGameEventDataBase> signature. A handler must downcast to the exact
 * type the sender used, or it gets null or an invalid cast. There are wrappers for single
 * primitive values and objects, generic value and list wrappers, and payloads for message boxes,
 * timeouts, payments, scene changes, gold changes, chat and voice. The classes carry data only;
 * constructors just copy their arguments into fields.
 */
using UnityEngine;
using System;

using Framework;
using Common.Present;

namespace Common.Logic
{  
    public class SOPGameRoomInfo
    {
        public ulong un64GameRoomID;
        public uint un32GameRoomPwd;
    }

	public class CGameEventDataBase
	{
        /// <summary>
        /// No constructor in this file sets it, so it stays 0 unless the sender assigns it.
        /// </summary>
        public int m_n32EventType;
	}

	/// <summary>
	/// （框架）公共事件参数
	/// </summary>
	public class CGameEventData_Common:CGameEventDataBase
	{
		public object data;
	}

    public class CGameEventData_Long : CGameEventDataBase
    {
        public Int64 value;
    }

    public class CGameEventData_Int : CGameEventDataBase
    {
        public int value;
    }

	/// <summary>
	/// （框架）公共事件参数
	/// </summary>
	public class CGameEventData<T> : CGameEventDataBase where T:new()
	{
		public T value;

		public CGameEventData()
		{
		}

		public CGameEventData(T value)
		{
            this.value = value;
		}
	}

    /// <summary>
    /// list is never created here and is null until the sender assigns one.
    /// </summary>
    public class CGameEventDataList<T> : CGameEventDataBase where T : new()
    {
        public System.Collections.Generic.List<T> list;
    }

	/// <summary>
	/// 管理员信息返回事件
	/// </summary>
	public class CGameEventData_StatisticsInfo : CGameEventDataBase
	{
		public uint un32MaxRebateNum;
		public uint un32AgentRebateNum;
		public uint un32UserRebateNum;
		public uint un32AddAgentNum;
		public uint un32AddUserNum;
	}


    public class CGameEventData_ErrorMsgBox : CGameEventDataBase
    {
        public string szTitle;
        public string szContent;
        public EMsgBoxStyle eStyle;
        /// <summary>
        /// May be null; invoking it with a bool is left to whichever receiver shows the box.
        /// </summary>
        public Action<bool> cBtnAct;
    }

    public class CGameEventData_WarningTimerNumChange: CGameEventDataBase
    {
        public int n32Num;
    }

    public class CGameEventData_MsgTimeOut : CGameEventDataBase
    {
        public int n32ProtocolID;
        public string szTitle;
        public string szContent;
        public EMsgBoxStyle eStyle;
        public Action<bool> cBtnAct;
        public ulong un64TimerID;
        public MsgBoxType boxType;
    }

	public class CGameEventData_PayIDShopItem : CGameEventDataBase
	{
        public ShopItemiInfo ShopItemInfo;
	    public int RecordPayID;
        public string Qudao;
	}


    public class CGameEventData_ConnectionTimeOut : CGameEventDataBase
    {
        public string szTitle;
        public string szContent;
        public EMsgBoxStyle eStyle;
        public Action<bool> cBtnAct;
    }

    public class CGameEventData_DelayFloatPanel : CGameEventDataBase
    {
        public EGameKindID eGameTypeId;
        public string szMsg;
        public float fDelaySec;
        public bool bIfMove;
    }

    public class CGameEventData_SceneChangeInfo : CGameEventDataBase
    {
        public int sceneID;
        public int userState;

        /// <summary>
        /// userState defaults to 3 when only the scene ID is given.
        /// </summary>
        public CGameEventData_SceneChangeInfo(int _sceneID, int _userState = 3)
        {
            sceneID = _sceneID;
            userState = _userState;
        }
    }

	public class IntData:CGameEventDataBase
    {
		public int m_n32IntData;
		public IntData(int n32data)
        {
			m_n32IntData = n32data;
		}
	}

	public class UIntData:CGameEventDataBase
    {
		public uint m_un32Data;
		public UIntData(uint un32data)
        {
			m_un32Data = un32data;
		}
	}

    public class LongData : CGameEventDataBase
    {
        public Int64 m_n64LongData;
        public LongData(Int64 n64data)
        {
            m_n64LongData = n64data;
        }
    }

	public class BroadCasterData: CGameEventDataBase
    {
		public EnumNewsType HorseType;
		public string info;
		/// <summary>
		/// The parameter shadows the field name, so this.info is needed to assign the field rather
		/// than the parameter.
		/// </summary>
		public BroadCasterData(EnumNewsType _type,string info)
        {
			HorseType = _type;
			this.info = info;
		}
	}

    public class StringData : CGameEventDataBase
    {
        public System.String m_pszSData;
        public StringData(System.String pszSData)
        {
            m_pszSData = pszSData;
        }
    }

    public class FloatData : CGameEventDataBase
    {
        public float m_fFloatData;
        public FloatData(float fData)
        {
            m_fFloatData = fData;
        }
    }

    public class DoubleData : CGameEventDataBase
    {
        public double m_dDoubleData;
        public DoubleData(double dData)
        {
            m_dDoubleData = dData;
        }
    }

	public class ObjectData : CGameEventDataBase
    {
		public object m_cData;
		public ObjectData(object data)
        {
			m_cData = data;
		}
	}

	public class BoolData : CGameEventDataBase
    {
		public bool m_cbData;
		public BoolData(bool data)
        {
			m_cbData = data;
		}
	}

    public class ActionData : CGameEventDataBase
    {
        public string pszMsg;
        public Action cActionFirst;
        public Action cActionSecond;
        /// <summary>
        /// Both callbacks are stored as given and may be null; nothing here invokes them.
        /// </summary>
        public ActionData(string data, Action a1, Action a2)
        {
            pszMsg = data;
            cActionFirst = a1;
            cActionSecond = a2;
        }
    }
    

    public class EnterTableSuccse : CGameEventDataBase
    {
        public Int64 m_lTableID;
    }

	public class MsgData : CGameEventDataBase
	{
		public int n32ID;
		public string szContent;

		public MsgData(int id, string content)
		{
			n32ID = id;
			szContent = content;
		}
	}

    public class CGameEventData_ChangeGold : CGameEventDataBase
    {
        /// <summary>
        /// The delta and the resulting total are sent separately; nothing here checks that they
        /// agree.
        /// </summary>
        public Int64 AddGold;
        public Int64 CurGold;
    }

    #region 游戏语音数据

    public class ChatData : CGameEventDataBase
    {
        public uint n32idx;//自定义聊天的话的索引
        public uint un32UserID;
        public string msg;
    }

    public class SpeekData : CGameEventDataBase
    {
        /// <summary>
        /// Stored apart from pData, and nothing here ties it to pData.Length.
        /// </summary>
        public uint n32StrLen;//麦克风录入音频要占的内存长度
        public float[] pData;  //麦克风录入的音频
        public uint un32UserID;
    }

    #endregion
}
