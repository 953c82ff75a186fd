/*
 * Keeps a global table that maps integer event ids to multicast delegates. Code subscribes with
 * AddListener, unsubscribes with RemoveListener and fires handlers with Broadcast, using zero to
 * four arguments. Every listener on one id must share one delegate type: a mismatched add fails on
 * the cast while combining, and a broadcast with the wrong argument types throws
 * BroadcastException. RemoveListener drops an id once its last handler is gone, and Cleanup
 * removes every id not marked through MarkAsPermanent. All state is static, so one table is shared
 * by the whole process.
 */
using System;
using System.Collections.Generic;
namespace Common.Logic
{
    public static class CGameEvent
    {

        /// <summary>
        /// Raised by OnListenerAdding, lowered by OnListenerRemoving and zeroed by Cleanup;
        /// AddListener and RemoveListener do not change it.
        /// </summary>
        private static int m_n32EventNum = 0;

        // No parameters
        public static Dictionary<int, System.Delegate> mEventTable = new Dictionary<int, System.Delegate>();

        //This table stores the list of messages which is should not removed automatically
        public static List<int> mPermanentMessages = new List<int>();

        public static void MarkAsPermanent(int eventType)
        {
            // Duplicates are kept, but Cleanup only checks membership, so marking an id twice has
            // the same effect as once.
            mPermanentMessages.Add(eventType);
        }

        //Clean up eventTable on every scene
        public static void Cleanup()
        {
            // Keys are collected first and removed in a second loop, because removing from a
            // Dictionary while enumerating it makes the enumerator throw
            // InvalidOperationException.
            var messagesToRemove = new List<int>();

            foreach (KeyValuePair<int, Delegate> pair in mEventTable)
            {
                bool wasFound = false;
                //如果mEventTable包含了当前元素，则设置wasFound为true
                foreach (int permanentMessage in mPermanentMessages)
                {
                    if (pair.Key == permanentMessage)
                    {
                        wasFound = true;
                        break;
                    }
                }

                if (!wasFound)
                {
                    messagesToRemove.Add(pair.Key);
                }
            }

            foreach (var msg in messagesToRemove)
            {
                mEventTable.Remove(msg);
            }

            m_n32EventNum = 0;
        }

        public static void PrInt32EventTable()
        {

            foreach (KeyValuePair<int, Delegate> pair in mEventTable)
            {
            }
        }

        public class BroadcastException : Exception
        {
            public BroadcastException(string msg)
                : base(msg)
            {
            }
        }

        public class ListenerException : Exception
        {
            public ListenerException(string msg)
                : base(msg)
            {
            }
        }
        //Add listeners
        public static void OnListenerAdding(int eventType, Delegate listenerBeingAdded)
        {
            // Creates a null entry so the id is known to the type check and to Broadcast; a later
            // AddListener combines onto that null, which yields just its handler.
            if (!mEventTable.ContainsKey(eventType))
            {
                mEventTable.Add(eventType, null);
            }

            Delegate d = mEventTable[eventType];
            // Compares exact runtime delegate types, so an existing Action<int> rejects an
            // Action<long> even though both take one argument.
            if (d != null && d.GetType() != listenerBeingAdded.GetType())
            {
                throw new ListenerException(string.Format("Attempting to add listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being added has type {2}", eventType, d.GetType().Name, listenerBeingAdded.GetType().Name));
            }
            m_n32EventNum++;
        }
        //Remove listeners
        public static void OnListenerRemoving(int eventType, Delegate listenerBeingRemoved)
        {


            // Checks that the entry exists and is non-null and of the same type before the counter
            // changes, and throws ListenerException otherwise.
            if (mEventTable.ContainsKey(eventType))
            {

                Delegate d = mEventTable[eventType];

                if (d == null)
                {
                    throw new ListenerException(string.Format("Attempting to remove listener with for event type \"{0}\" but current listener is null.", eventType));
                }
                else if (d.GetType() != listenerBeingRemoved.GetType())
                {
                    throw new ListenerException(string.Format("Attempting to remove listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being removed has type {2}", eventType, d.GetType().Name, listenerBeingRemoved.GetType().Name));
                }

            }
            else
            {
                throw new ListenerException(string.Format("Attempting to remove listener for type \"{0}\" but Messenger doesn't know about this event type.", eventType));
            }
            m_n32EventNum--;
        }
        //Remove the handlers which do not have any delegates
        public static void OnListenerRemoved(int eventType)
        {
            // Expects the key to exist, which RemoveListener ensures because it has just written
            // the entry.
            if (mEventTable[eventType] == null)
            {
                mEventTable.Remove(eventType);
            }
        }
        //Broadcasting Messages
        public static void OnBroadcasting(int eventType)
        {
            if (!mEventTable.ContainsKey(eventType))
            {
            }
        }

        public static BroadcastException CreateBroadcastSignatureException(int eventType)
        {
            return new BroadcastException(string.Format("Broadcasting message \"{0}\" but listeners have a different signature than the broadcaster.", eventType));
        }

        //Add Listener
        public static void AddListener(int eventType, Action handler)
        {
            // A new id stores the handler as it is. For an existing id, the stored delegate is
            // cast to Action and combined with +, which appends the handler, so the same handler
            // added twice runs twice. The cast throws InvalidCastException if the id already holds
            // another delegate type, and a stored null simply becomes this handler.
            if (!mEventTable.ContainsKey(eventType))
            {
                mEventTable.Add(eventType, handler);
                return;
            }
            //两个事件合GameEvent一
            mEventTable[eventType] = (Action)mEventTable[eventType] + (Action)handler;
        }
        /// <summary>
        /// Follows the parameterless overload; T must match the type used by earlier listeners on
        /// this id exactly, or the combining cast throws.
        /// </summary>
        public static void AddListener<T>(int eventType, Action<T> handler)
        {
            if (!mEventTable.ContainsKey(eventType))
            {
                mEventTable.Add(eventType, handler);
                return;
            }
            //两个事件合GameEvent一
            mEventTable[eventType] = (Action<T>)mEventTable[eventType] + (Action<T>)handler;

        }

        public static void AddListener<T, U>(int eventType, Action<T, U> handler)
        {
            if (!mEventTable.ContainsKey(eventType))
            {
                mEventTable.Add(eventType, handler);
                return;
            }
            //两个事件合GameEvent一
            mEventTable[eventType] = (Action<T, U>)mEventTable[eventType] + (Action<T, U>)handler;

        }

        public static void AddListener<T, U, V>(int eventType, Action<T, U, V> handler)
        {
            if (!mEventTable.ContainsKey(eventType))
            {
                mEventTable.Add(eventType, handler);
                return;
            }
            //两个事件合GameEvent一
            mEventTable[eventType] = (Action<T, U, V>)mEventTable[eventType] + (Action<T, U, V>)handler;
        }

        public static void AddListener<T, U, V, X>(int eventType, Action<T, U, V, X> handler)
        {
            if (!mEventTable.ContainsKey(eventType))
            {
                mEventTable.Add(eventType, handler);
                return;
            }
            //两个事件合GameEvent一
            mEventTable[eventType] = (Action<T, U, V, X>)mEventTable[eventType] + (Action<T, U, V, X>)handler;
        }
        //Remove Listeners
        public static void RemoveListener(int eventType, Action handler)
        {
            // Subtraction removes the last matching occurrence of handler from the invocation
            // list, and leaves the list unchanged if the handler is absent. Removing the only
            // handler yields null, which OnListenerRemoved then deletes. A missing id makes the
            // indexer throw KeyNotFoundException, and a different stored type makes the cast
            // throw.
            mEventTable[eventType] = (Action)mEventTable[eventType] - (Action)handler;
            OnListenerRemoved(eventType);
        }

        /// <summary>
        /// Follows the parameterless overload, with the cast tied to Action&lt;T&gt;.
        /// </summary>
        public static void RemoveListener<T>(int eventType, Action<T> handler)
        {
            mEventTable[eventType] = (Action<T>)mEventTable[eventType] - (Action<T>)handler;
            OnListenerRemoved(eventType);
        }
        public static void RemoveListener<T, U>(int eventType, Action<T, U> handler)
        {
            mEventTable[eventType] = (Action<T, U>)mEventTable[eventType] - (Action<T, U>)handler;
            OnListenerRemoved(eventType);
        }
        public static void RemoveListener<T, U, V>(int eventType, Action<T, U, V> handler)
        {
            mEventTable[eventType] = (Action<T, U, V>)mEventTable[eventType] - (Action<T, U, V>)handler;
            OnListenerRemoved(eventType);
        }
        public static void RemoveListener<T, U, V, X>(int eventType, Action<T, U, V, X> handler)
        {
            mEventTable[eventType] = (Action<T, U, V, X>)mEventTable[eventType] - (Action<T, U, V, X>)handler;
            OnListenerRemoved(eventType);
        }
        //Broadcast calls
        public static void Broadcast(int eventType)
        {
            OnBroadcasting(eventType);

            // An id with no entry is ignored, so broadcasting before anyone subscribes is not an
            // error.
            if (mEventTable.TryGetValue(eventType, out System.Delegate d) == true)
            {
                // Call the delegate
                Action callback = d as Action;

                // The as cast gives null both when the stored delegate has another signature and
                // when the entry holds null, and both cases throw. Example: after
                // AddListener<int>(5, h), Broadcast(5) finds an Action<int>, the cast to Action
                // fails, and BroadcastException is thrown.
                if (callback != null)
                {
                    // Handlers run in the order they were added; if one throws, the rest of the
                    // list is skipped and the exception reaches the caller.
                    callback();
                }
                else
                {
                    throw CreateBroadcastSignatureException(eventType);
                }
            }
        }

        /// <summary>
        /// The listener list is picked by the generic types inferred at the call, so Broadcast(5,
        /// 3) reaches Action&lt;int&gt; listeners and not Action&lt;long&gt; ones.
        /// </summary>
        public static void Broadcast<T>(int eventType, T arg1)
        {
            OnBroadcasting(eventType);

            if (mEventTable.TryGetValue(eventType, out System.Delegate d) == true)
            {
                // Call the delegate
                Action<T> callback = d as Action<T>;

                if (callback != null)
                {
                    callback(arg1);
                }
                else
                {
                    throw CreateBroadcastSignatureException(eventType);
                }
            }
        }

        /// <summary>
        /// Argument types are checked as a whole delegate type, so Action&lt;int, string&gt; and
        /// Action&lt;string, int&gt; are different signatures.
        /// </summary>
        public static void Broadcast<T, U>(int eventType, T arg1, U arg2)
        {
            OnBroadcasting(eventType);

            if (mEventTable.TryGetValue(eventType, out System.Delegate d) == true)
            {
                // Call the delegate
                Action<T, U> callback = d as Action<T, U>;

                if (callback != null)
                {
                    callback(arg1, arg2);
                }
                else
                {
                    throw CreateBroadcastSignatureException(eventType);
                }
            }
        }
        public static void Broadcast<T, U, V>(int eventType, T arg1, U arg2, V arg3)
        {
            OnBroadcasting(eventType);

            if (mEventTable.TryGetValue(eventType, out System.Delegate d) == true)
            {
                // Call the delegate
                Action<T, U, V> callback = d as Action<T, U, V>;

                if (callback != null)
                {
                    callback(arg1, arg2, arg3);
                }
                else
                {
                    throw CreateBroadcastSignatureException(eventType);
                }
            }
        }
        public static void Broadcast<T, U, V, X>(int eventType, T arg1, U arg2, V arg3, X arg4)
        {
            OnBroadcasting(eventType);

            if (mEventTable.TryGetValue(eventType, out System.Delegate d) == true)
            {
                // Call the delegate
                Action<T, U, V, X> callback = d as Action<T, U, V, X>;

                if (callback != null)
                {
                    callback(arg1, arg2, arg3, arg4);
                }
                else
                {
                    throw CreateBroadcastSignatureException(eventType);
                }
            }
        }
    }
}
