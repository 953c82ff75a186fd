/*
 * Tracks timed blockers that other code adds while an operation is in progress, such as loading a
 * game mode, loading a scene or a delayed refresh, and counts how many are still live.
 * AddEventBlocker gives each blocker a fresh ID and stamps it with the real time since startup.
 * RemoveEventBlocker drops a blocker early. GetEventBlockerNum first purges expired blockers, then
 * returns how many remain. The single instance is published in Awake, so Instance is null until
 * this component has awoken.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common.Logic
{
/// <summary>
/// 通用的事件阻挡工具类
/// </summary>
public class Common_EventBlockerMgr : MonoBehaviour
{
	#region 枚举
	/// <summary>
	/// 阻挡事件类型ID
	/// </summary>
	public enum EEventBlockerKindID : int
	{
		eEventBlockerKindID_None = 0,
		eEventBlockerKindID_TryLoadGameModel,		//尝试加载游戏模式时
		eEventBlockerKindID_LoadingScene,			//加载场景时
		eEventBlockerKindID_DelayRefresh,		//延迟刷新时
	}
	#endregion

	#region GET、SET
	private static Common_EventBlockerMgr s_pcInstance;
	public static Common_EventBlockerMgr Instance
	{
		get { return s_pcInstance; }
	}
	#endregion

	#region 内部类
	public class Common_EventBlocker
	{
		public ulong un64EventID;
		public EEventBlockerKindID eKindID;
		public float fMarkTimer;
		public float fLiveTime;
	}
	#endregion

	#region 成员变量
	/// <summary>
	/// Pre-incremented before use, so the first blocker gets ID 1 and 0 never names a blocker.
	/// </summary>
	public ulong un64EventIDSeed;
	private Dictionary<ulong, Common_EventBlocker> m_cEventBlockerDic;

	/// <summary>
	/// Reused scratch list, so GetEventBlockerNum can collect expired entries first and remove them
	/// afterwards; removing from the dictionary while enumerating it would throw.
	/// </summary>
	private List<Common_EventBlocker> m_cTempEventBlocker;
	#endregion
	#region MONO

	void Awake()
	{
		//成员变量初始化
		un64EventIDSeed = 0;

		m_cEventBlockerDic = new Dictionary<ulong, Common_EventBlocker>();

		m_cTempEventBlocker = new List<Common_EventBlocker>();

		s_pcInstance = this;
	}

	void OnDestroy ()
	{
		
	}


	#endregion

	/// <summary>
	/// 增加一个事件阻挡
	/// </summary>
	public ulong AddEventBlocker(EEventBlockerKindID eKindID,float fLifeTime)
	{
		Common_EventBlocker cEventBlocker = new Common_EventBlocker();
		cEventBlocker.un64EventID = ++un64EventIDSeed;
		cEventBlocker.eKindID = eKindID;
		// realtimeSinceStartup ignores Time.timeScale, so blockers still expire while the game is
		// paused.
		cEventBlocker.fMarkTimer = Time.realtimeSinceStartup;
		cEventBlocker.fLiveTime = fLifeTime;

		m_cEventBlockerDic.Add(cEventBlocker.un64EventID, cEventBlocker);

		return cEventBlocker.un64EventID;
	}

	/// <summary>
	/// 移除一个事件阻塞
	/// </summary>
	public int RemoveEventBlocker(ulong un64BlockerID)
	{
		// Unknown or already purged IDs are ignored, and the method returns 0 in every case.
		if (m_cEventBlockerDic.ContainsKey(un64BlockerID))
		{
			m_cEventBlockerDic.Remove(un64BlockerID);
		}

		return 0;
	}

	/// <summary>
	/// 获取事件阻挡的数量(过期事件清空)
	/// </summary>
	public int GetEventBlockerNum()
	{
		m_cTempEventBlocker.Clear();

		float fCurTime = Time.realtimeSinceStartup;
		foreach (KeyValuePair<ulong, Common_EventBlocker> pair in m_cEventBlockerDic)
		{
			// Expiry is inclusive: a blocker added at 10.0 with a life of 2.0 is purged by a call
			// at 12.0, because 12.0 - 10.0 >= 2.0. A life of 0 or less expires at the next count.
			if(fCurTime - pair.Value.fMarkTimer >= pair.Value.fLiveTime)
			{
				m_cTempEventBlocker.Add(pair.Value);
			}
		}

		for (int i = 0; i < m_cTempEventBlocker.Count; i++)
		{
			Common_EventBlocker cEventBlocker = m_cTempEventBlocker[i];
			m_cEventBlockerDic.Remove(cEventBlocker.un64EventID);
		}

		if (0 < m_cEventBlockerDic.Count)
		{
			Debug.LogWarning("GetEventBlockerNum() remain blocker num:" + m_cEventBlockerDic.Count);
		}

		return m_cEventBlockerDic.Count;
	}
}
}
