/*
 * Keeps one multicast delegate per EFrameworkEventDefine in a static dictionary. AddListener
 * combines handlers, and RemoveListener subtracts one and deletes the key when nothing remains, so
 * Broadcast only finds events that still have handlers.
 */
using System;
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// Event bus for framework lifecycle events (EFrameworkEventDefine), raised by
    /// Framework_Entry.
    /// </summary>
    public static class Framework_Event
    {
        private static Dictionary<EFrameworkEventDefine, Action<CFrameworkEventDataBase>> s_cListenerDic = new Dictionary<EFrameworkEventDefine, Action<CFrameworkEventDataBase>>();

        public static void AddListener(EFrameworkEventDefine eEvent, Action<CFrameworkEventDataBase> actHandler)
        {
            Action<CFrameworkEventDataBase> actOld;
            s_cListenerDic.TryGetValue(eEvent, out actOld);
            s_cListenerDic[eEvent] = actOld + actHandler;
        }

        public static void RemoveListener(EFrameworkEventDefine eEvent, Action<CFrameworkEventDataBase> actHandler)
        {
            Action<CFrameworkEventDataBase> actOld;
            if (s_cListenerDic.TryGetValue(eEvent, out actOld))
            {
                // Subtraction removes only the last matching occurrence, so a handler added twice
                // must be removed twice. Removing a handler that was never added leaves the chain
                // unchanged.
                actOld -= actHandler;
                if (null == actOld)
                {
                    s_cListenerDic.Remove(eEvent);
                }
                else
                {
                    s_cListenerDic[eEvent] = actOld;
                }
            }
        }

        public static void Broadcast(EFrameworkEventDefine eEvent, CFrameworkEventDataBase cData)
        {
            Action<CFrameworkEventDataBase> actHandler;
            if (s_cListenerDic.TryGetValue(eEvent, out actHandler))
            {
                // Handlers run in the order they were added, and all receive the same cData
                // object. A handler that adds or removes listeners during the call changes the
                // dictionary, not the chain already running.
                actHandler(cData);
            }
        }
    }
}
