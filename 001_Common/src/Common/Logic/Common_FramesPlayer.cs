/*
 * Plays a flip-book animation on a child RawImage by swapping in one sprite's texture after
 * another. FixedUpdate adds elapsed time to an accumulator. CheckPlayFrames steps one frame
 * whenever a full PlayCD interval (in milliseconds) has built up. SetCurFrame shows that frame,
 * takes one interval off the accumulator, and tracks when the end frame is reached.
 * StartPlayAnimation resets all of this for a new frame range, and Start uses it to play the whole
 * sprite array at 150 ms per frame, looping.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Common.Logic
{
    public class Common_FramesPlayer : MonoBehaviour
    {
        int m_n32CurFrameIdx;
        int m_n32EndFrameIdx;
        int m_n32BeginFrameIdx;
        RawImage m_pcRawImage;
        bool m_bIfLoop;
        bool m_bIfRunning;
        bool m_bIfComplete;
        /// <summary>
        /// Counts how many times the end frame has been reached since the last StartPlayAnimation.
        /// </summary>
        int m_n32LoopTimes;
        /// <summary>
        /// Seconds built up toward the next frame. After a step it may keep a leftover that is
        /// smaller than one interval.
        /// </summary>
        float m_fPlayerTimeAcc;
        Vector3 m_localScale;
        public Sprite[] m_paSprites;
        int m_n32PlayCD;

        public Sprite[] Sprites
        {
            get { return m_paSprites; }
            set { m_paSprites = value; }
        }
        public int PlayCD
        {
            get { return m_n32PlayCD; }
            set { m_n32PlayCD = value; }
        }
        public bool IfRunning
        {
            get { return m_bIfRunning; }
            set { m_bIfRunning = value; }
        }
        public bool IfComplete
        {
            get { return m_bIfComplete; }
        }


        public  int GetBeginFrameIdx ( )
        {

            return m_n32BeginFrameIdx;
        }

        public int GetEndFrameIdx()
        {

            return m_n32EndFrameIdx;
        }

        public int GetCurFrameIdx()
        {

            return m_n32CurFrameIdx;
        }

        /// <summary>
        /// Returns the same end index as GetEndFrameIdx.
        /// </summary>
        public int GetToFrameIdx()
        {

            return m_n32EndFrameIdx;
        }


        /// <summary>
        /// The begin frame is shown at once. The end may be below the begin, in which case frames
        /// step backwards. Always returns 0.
        /// </summary>
        public int StartPlayAnimation(Sprite[] paSprites, int n32PlayCD, int n32BeginFrameIdx, int n32EndFrameIdx, bool bIfLoop, bool bFlipX)
        {
            m_paSprites = paSprites;
            PlayCD = n32PlayCD;
            m_n32BeginFrameIdx = n32BeginFrameIdx;
            m_n32EndFrameIdx = n32EndFrameIdx;
            m_bIfLoop = bIfLoop;

            // Zeroing the accumulator first makes the SetCurFrame call below take its else branch,
            // so no interval is subtracted for the first frame.
            m_fPlayerTimeAcc = 0.0f;
            m_n32LoopTimes = 0;

            IfRunning = true;
            m_bIfComplete = false;

            m_localScale = gameObject.transform.localScale;
            // Only the sign of x changes and its size is kept. A scale of 2 with bFlipX becomes
            // -2, and -2 without bFlipX becomes 2.
            m_localScale.x = (bFlipX ? -System.Math.Abs(m_localScale.x) : System.Math.Abs(m_localScale.x));
            gameObject.transform.localScale = m_localScale;



            SetCurFrame(m_n32BeginFrameIdx);

            return 0;
        }

        /// <summary>
        /// Turning looping off lets the play run on to the end frame and stop there. With bForce it
        /// jumps to the end frame at once, and because looping is now off, SetCurFrame sets
        /// IfComplete and clears IfRunning.
        /// </summary>
        public int TryStopPlayAnimation(bool bForce)
        {
            m_bIfLoop = false;
            if (bForce)
            {
                SetCurFrame(m_n32EndFrameIdx);
            }

            return 0;
        }


        // Use this for initialization
        void Awake()
        {
            m_bIfLoop = true;

            // Transform.Find returns null when there is no child named "RawImage", and the
            // GetComponent call then throws.
            m_pcRawImage = this.transform.Find("RawImage").GetComponent<RawImage>();
            m_n32CurFrameIdx = -1;
        }


        void Start()
        {
            // The range runs from 0 to Length - 1, so m_paSprites must already be set before Start
            // runs.
            int n32EndFrameIdx = m_paSprites.Length;
            StartPlayAnimation(m_paSprites, 150, 0, n32EndFrameIdx - 1, true, false);
        }

        void Update()
        {
        }
        void FixedUpdate()
        {
            // Inside FixedUpdate, Time.deltaTime gives the fixed time step, so the play rate
            // follows the physics step rather than the render frame rate.
            m_fPlayerTimeAcc = m_fPlayerTimeAcc + Time.deltaTime;
            CheckPlayFrames();
        }





        void SetCurFrame(int n32Idx)
        {
            if (null == m_paSprites)
            {
                return;
            }

            if (null == m_pcRawImage)
            {
                return;
            }



            // An index at or past the array end leaves the old texture in place, but it still
            // becomes the current frame.
            if (m_paSprites != null && n32Idx < m_paSprites.Length)
            {
                m_pcRawImage.texture = m_paSprites[n32Idx].texture;//如果是SpriteRender换materialst
            }
            

            // Subtracting one interval instead of zeroing carries the overshoot forward. With
            // PlayCD 150 and an accumulator of 0.16, 0.01 is left, so the next frame comes after
            // another 0.14 s.
            if (0.0 < m_fPlayerTimeAcc)
            {
                m_fPlayerTimeAcc = m_fPlayerTimeAcc - (PlayCD / 1000.0f);
            }
            else
            {
                m_fPlayerTimeAcc = 0.0f;
            }


            m_n32CurFrameIdx = n32Idx;
            m_bIfComplete = false;
            // Reaching the end index marks completion and counts one loop. Without looping it also
            // clears IfRunning. IfComplete is cleared again when the next frame is shown.
            if (m_n32EndFrameIdx == m_n32CurFrameIdx)
            {
                m_bIfComplete = true;
                if (!m_bIfLoop)
                {
                    IfRunning = false;
                }

                ++m_n32LoopTimes;
            }

        }

        void CheckPlayFrames()
        {
            if (null == m_paSprites)
            {
                return;
            }



            // When looping, the begin frame is shown once a full interval has built up.
            if (m_n32EndFrameIdx == m_n32CurFrameIdx)
            {
                // Not looping: the player holds on the end frame and shows no further frames.
                if (!m_bIfLoop)
                {
                    return;
                }
                else
                {
                    if ((PlayCD / 1000.0f) > m_fPlayerTimeAcc)
                    {
                        return;
                    }
                    SetCurFrame(m_n32BeginFrameIdx);
                    return;
                }
            }



            
            if ((PlayCD / 1000.0f) > m_fPlayerTimeAcc)
            {
                return;
            }


            // The step is +1 when end is at or above begin, and -1 when end is below begin. Going
            // below 0 wraps to the last sprite and going past the last wraps to 0, so a range can
            // cross the array end. With 6 sprites, begin 4 and end 1, the frames are 4, 5, 0, 1.
            int n32Acc = 1;
            if (m_n32EndFrameIdx < m_n32BeginFrameIdx)
            {
                n32Acc = -1;
            }
            int n32Idx = m_n32CurFrameIdx + n32Acc;
            if (0 > n32Idx)
            {
                n32Idx = m_paSprites.Length - 1;
            }
            else if (m_paSprites.Length <= n32Idx)
            {
                n32Idx = 0;
            }


            SetCurFrame(n32Idx);
        }


        /// <summary>
        /// Gives the step toward the end frame along the shorter way round. It returns -1 when the
        /// forward count exceeds the backward count; ties go forward. It returns 0 at the end frame
        /// or when there are no sprites.
        /// </summary>
        int GetFramesAcc()
        {
            if (m_n32EndFrameIdx == m_n32CurFrameIdx)
            {
                return 0;
            }

            if (null == m_paSprites)
            {
                return 0;
            }


            int n32Acc = 1;

            int n32AddNum = GetAddFramesNum();
            int n32SubNum = GetSubstractFramesNum();
            if (n32AddNum > n32SubNum)
            {
                n32Acc = -1;
            }

            return n32Acc;
        }

        /// <summary>
        /// Forward steps from the current frame to the end, wrapping. With 10 sprites, current 8
        /// and end 3: 10 + 3 - 8 = 5.
        /// </summary>
        int GetAddFramesNum()
        {
            int n32Num = 0;
            if (m_n32EndFrameIdx > m_n32CurFrameIdx)
            {
                n32Num = m_n32EndFrameIdx - m_n32CurFrameIdx;
            }
            else if (m_n32EndFrameIdx < m_n32CurFrameIdx)
            {
                n32Num = m_paSprites.Length + m_n32EndFrameIdx - m_n32CurFrameIdx;
            }
            else if (m_n32EndFrameIdx == m_n32CurFrameIdx)
            {
                n32Num = 0;
            }


            return n32Num;
        }

        /// <summary>
        /// Backward steps; the two counts add up to Length unless the frames are equal. With 10
        /// sprites, current 1 and end 8, backward is 10 - 7 = 3 against 7 forward, so GetFramesAcc
        /// returns -1.
        /// </summary>
        int GetSubstractFramesNum()
        {
            int n32Num = 0;
            if (m_n32EndFrameIdx > m_n32CurFrameIdx)
            {
                n32Num = m_paSprites.Length - (m_n32EndFrameIdx - m_n32CurFrameIdx);
            }
            else if (m_n32EndFrameIdx < m_n32CurFrameIdx)
            {
                n32Num = m_n32CurFrameIdx - m_n32EndFrameIdx;
            }
            else if (m_n32EndFrameIdx == m_n32CurFrameIdx)
            {
                n32Num = 0;
            }


            return n32Num;
        }
    }

}
