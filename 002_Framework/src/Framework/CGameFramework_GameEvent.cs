/*
 * Keeps one multicast delegate per integer id in a static dictionary. AddListener chains a handler
 * onto it, RemoveListener unchains it and drops the entry once it is empty, and Broadcast runs the
 * chain with the SDK string.
 */
using System;
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// Event bus from the native SDK callbacks to script code: listeners per int id receive the
    /// SDK's raw string.
    /// </summary>
    public static class CGameFramework_GameEvent
    {
        private static Dictionary<int, Action<string>> s_cListenerDic = new Dictionary<int, Action<string>>();

        public static void AddListener(int n32EventID, Action<string> actHandler)
        {
            Action<string> actOld;
            s_cListenerDic.TryGetValue(n32EventID, out actOld);
            // On a first add, TryGetValue leaves actOld null, and null plus a handler is just that
            // handler. Adding the same handler twice makes it run twice.
            s_cListenerDic[n32EventID] = actOld + actHandler;
        }

        public static void RemoveListener(int n32EventID, Action<string> actHandler)
        {
            Action<string> actOld;
            if (s_cListenerDic.TryGetValue(n32EventID, out actOld))
            {
                actOld -= actHandler;
                if (null == actOld)
                {
                    s_cListenerDic.Remove(n32EventID);
                }
                else
                {
                    s_cListenerDic[n32EventID] = actOld;
                }
            }
        }

        /// <summary>
        /// Listeners register by the enum's int value. An id with no listeners is ignored.
        /// </summary>
        public static void Broadcast(EventId eEventID, string pszMsg)
        {
            Action<string> actHandler;
            if (s_cListenerDic.TryGetValue((int)eEventID, out actHandler))
            {
                actHandler(pszMsg);
            }
        }
    }
}
