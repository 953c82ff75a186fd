/*
 * Process-wide event bus keyed by int event type. Handlers for one type are combined into a single
 * multicast delegate in a static dictionary. BroadCast invokes that delegate synchronously with an
 * optional CGameEventDataBase payload, which handlers downcast. Registrations persist until
 * removed or until Clear empties everything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common.Logic
{
    public static class Common_GameEvent
    {
        #region --ArgsIdentify--
        //声明数量的间距
        public const int m_GameEventInter = 1000;
        #endregion


        /// <summary>
        /// 游戏事件字典
        /// </summary>
        private static Dictionary<int, Action<CGameEventDataBase>> m_EventDic = new Dictionary<int, Action<CGameEventDataBase>>();
        /// <summary>
        /// 注册 游戏事件到字典中
        /// </summary>
        /// <param name="eventType">事件类型</param>
        /// <param name="handler">处理</param>
        public static void AddListener(int eventType, Action<CGameEventDataBase> handler)
        {
            if (!m_EventDic.ContainsKey(eventType))
            {
                m_EventDic.Add(eventType, handler);
            }
            else
            {
                // Removing before adding means a handler registered twice for one type still runs
                // once; re-adding also moves it to the end of the call order.
                m_EventDic[eventType] -= handler;
                m_EventDic[eventType] += handler;
            }
        }

        /// <summary>
        /// 通过事件名称Key 移除相应的事件
        /// </summary>
        public static void RemoveListener(int eventType, Action<CGameEventDataBase> handler)
        {
            if (!m_EventDic.ContainsKey(eventType))
            {
                return;
            }
            if (m_EventDic[eventType]==null)
            {
                Debug.LogWarning("m_EventDic[eventType] == null");
                return;
            }
            m_EventDic[eventType] -= handler;
            // When the last handler is removed the key goes too, so BroadCast then treats the type
            // as unregistered.
            if (m_EventDic[eventType] == null)
            {
                m_EventDic.Remove(eventType);
            }
        }
        /// <summary>
        /// 广播游戏事件
        /// </summary>
        /// <param name="eventType">事件类型</param>
        public static void BroadCast(int eventType, CGameEventDataBase data = null)
        {
            // A broadcast to a type with no listeners only calls the empty LogEventTypeError and
            // does nothing else.
            if (!m_EventDic.ContainsKey(eventType))
            {
                LogEventTypeError(eventType);
                return;
            }
            Action<CGameEventDataBase> evnet;
            if (m_EventDic.TryGetValue(eventType, out evnet))
            {
                if (evnet != null)
                {
                    // Handlers run in registration order on the caller's thread; an exception in
                    // one stops the ones after it.
                    evnet.Invoke(data);
                }
                else
                {
                    LogHandlerError(eventType);
                }
            }
        }

        /// <summary>
        /// 清空所注册的游戏事件
        /// </summary>
        public static void Clear()
        {
            // Drops every registration for every type, including listeners other modules still
            // expect to receive.
            m_EventDic.Clear();
        }
        private static void LogEventTypeError(int eventType)
        {
        }

        private static void LogHandlerError(int eventType)
        {
        }
    }
}
