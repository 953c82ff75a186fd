/*
 * Turns one replay message into a queue of per-event messages and plays them back one at a time.
 * ParseReviewEvent clears the static queue, reads the game kind and the two counts, then cuts the
 * raw buffer into CReviewEvent entries. CheckPopGameEvent hands the head of the queue to the
 * plaza's HandleMsg only while m_bIfEjectionEvent is set, then clears that flag. ReviewTimer sets
 * the flag again after fWaitingTime seconds of frame time, so playback advances only while both
 * are called regularly. The stored tick offsets are not read when pacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Framework;
using Common.Logic;
using Common.Present;

namespace GamePlaza.Logic
{
	public class CReviewMgr
	{

        /// <summary>
        /// Delay between dispatched events, in seconds of accumulated Time.deltaTime; each
        /// ParseReviewEvent resets it to 0.5.
        /// </summary>
        public static float fWaitingTime = 0.5f;
        /// <summary>
        /// Gate shared by ReviewTimer and CheckPopGameEvent: true lets the next event out, and
        /// dispatching one sets it back to false.
        /// </summary>
        public static bool m_bIfEjectionEvent = true;


        static Queue<CReviewEvent> s_pcReviewEventQueue;
		static char[] s_pszTempBuff;
		static uint s_un32BeginReviewTick = 0;//当前解析当前回放数据的本地时间戳

		static float TempTiime = 0;
        /// <summary>
		/// 回放消息里，弹出的间隔计时器
		/// </summary>
		public static void  ReviewTimer()
        {
            // Time is counted only while the gate is closed. Once the total reaches fWaitingTime,
            // the gate reopens and the total resets, so at 60 fps a 0.5 s wait is about 30 frames.
            if (!m_bIfEjectionEvent)
            {
                TempTiime += UnityEngine.Time.deltaTime;
                if (TempTiime >= fWaitingTime)
                {
                    m_bIfEjectionEvent = true;
                    TempTiime = 0;
                }
            }
        }

        /// <summary>
        /// Created on first read. The setter can replace the queue or set it to null, and the next
        /// read then makes a fresh one.
        /// </summary>
        public static Queue<CReviewEvent> ReviewEventQueue
        {
			get
            {                
                if (s_pcReviewEventQueue == null)
                {
                    s_pcReviewEventQueue = new Queue<CReviewEvent>();
                }
                return s_pcReviewEventQueue;
			}
			set{
				s_pcReviewEventQueue = value;
			}
        }

        static char[] TempBuff
        {
            get
            {
                if (s_pszTempBuff == null) { s_pszTempBuff = new char[1048576]; }
                return s_pszTempBuff;
            }
        }

        /// <summary>
        /// Returns 0 on success and a nonzero code when the count, the total size or any single
        /// event is out of range. Events queued before a failure stay in the queue.
        /// </summary>
        public static int ParseReviewEvent(CMsg pcMsg)
        {
            // 之前所有事件都已经处理完了
            fWaitingTime = 0.5f;
            ReviewEventQueue.Clear();

            // Reads start from the message's read position: game kind, then event count, then
            // total length.
            Common_MainLogic.SelfUser.NewPosInfo.eGameKindID = (EGameKindID)pcMsg.GetInt32();

            Common_MainLogic.SetSelfUserState(EUserState.eUserState_CompetitionReview);

            //4字节：回放事件数量(最大10,000)
            //4字节：回放包大小（最大1,048,576 = 1MB）
            uint un32ReviewCnt = pcMsg.GetUInt32();
            uint un32MsgLen = pcMsg.GetUInt32();

            // Limits are 10,000 events and 1,048,576 bytes; anything above is rejected before the
            // buffer is touched.
            if(10000 < un32ReviewCnt)
            {
                return 2000044;
            }

            if(1048576 < un32MsgLen)
            {
                return 2000045;
            }

            byte[] pszByte = pcMsg.GetMsgBuffer();
            // Event records are read from the raw buffer at a fixed 20-byte offset, not from the
            // message's read position.
            int n32BuffOffset = 20;
            for (uint i = 0; i < un32ReviewCnt; ++i)
            {
                CReviewEvent pReview = new CReviewEvent();

                // Each record needs at least 12 bytes: a 4-byte tick offset, a 4-byte size and a
                // 4-byte type.
                if (n32BuffOffset < 0 || pszByte.Length - n32BuffOffset < 12)
                {
                    return 2000046;
                }

                pReview.m_un32TickOffset = BitConverter.ToUInt32(pszByte, n32BuffOffset);
                n32BuffOffset += 4;
                int n32Size = BitConverter.ToInt32(pszByte, n32BuffOffset);
                int n32MsgType = BitConverter.ToInt32(pszByte, n32BuffOffset+4);
                // The size field counts itself and the type field, so the payload is size minus 8
                // bytes. A size of 20 gives 12 payload bytes and moves the offset forward 4 + 8 +
                // 12 = 24 bytes in total.
                if(n32Size>1048576 || n32Size < 8 || pszByte.Length - (n32BuffOffset + 8) < n32Size - 8)
                {
                    return 2000046;
                }
                n32BuffOffset += 8;
                // The new message takes the record's type as its protocol ID and copies only the
                // payload, which HandleMsg later dispatches by ID.
                pReview.m_pcMsg = new CMsg(n32Size);
                pReview.m_pcMsg.SetProtocalID(n32MsgType);// 赋值为ID
                pReview.m_pcMsg.Add(pszByte, n32BuffOffset, n32Size-8);
                int n32size1 = pReview.m_pcMsg.GetSize();
                int n32Type = pReview.m_pcMsg.GetProtocalID();

                ReviewEventQueue.Enqueue(pReview);
                n32BuffOffset += n32Size - 8;
            }

            return 0;
        }
        //检测处理Review事件
        public static void CheckPopGameEvent()
        {
            // An empty queue does nothing, and the user's state is not checked in that case.
            if (0 >= ReviewEventQueue.Count)
                return;

            // Once the user is back in the plaza state, every pending replay event is dropped.
            if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_GamePlaza)
            {
                ReviewEventQueue.Clear();
                return;
            }
            // The field is non-null here because ReviewEventQueue was read just above. The head is
            // only looked at until the gate check passes.
            CReviewEvent pGameEvent = s_pcReviewEventQueue.Peek();
            uint protocalID = (uint)pGameEvent.m_pcMsg.GetProtocalID();
            int n32size = pGameEvent.m_pcMsg.GetSize();

            if (m_bIfEjectionEvent == false)
                return;

            s_pcReviewEventQueue.Dequeue();
            Common_MainLogic.GamePlazaInstance.HandleMsg(pGameEvent.m_pcMsg);

            // Closing the gate makes the next event wait for ReviewTimer.
            m_bIfEjectionEvent = false;
        }
    }
}
