/*
 * Runs tweens on one GameObject: move, local move, rotate, fade and uniform scale. Update steps
 * them each frame while a running count is positive. Callers pass SITweenInfo entries to
 * AddITWeenInfo, which keeps at most one entry per tween kind by replacing an entry of the same
 * kind. UpdateITweens counts down each entry's delay, then advances the transform or material one
 * step. When an entry reaches its target, it is marked completed, RunningTaskNum is decremented
 * and its completion callback runs. CleanItween stops everything by zeroing the count and marking
 * each entry completed, and leaves the entries in the list so they can be reused by kind.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common.Logic
{
    public class Common_ITween : MonoBehaviour
    {

        /// <summary>
        /// Null until TweenList first creates it. SITweenInfo is a class, so a local taken from
        /// this list in UpdateITweens refers to the stored entry itself.
        /// </summary>
        List<SITweenInfo> m_pcTweenList;

        /// <summary>
        /// Number of entries still running, and Update does no work while it is zero. AddITWeenInfo
        /// raises it, each completion in UpdateITweens lowers it, and CleanItween resets it to 0.
        /// </summary>
        int m_n32RunningTaskNum;
        public int RunningTaskNum
        {
            set { m_n32RunningTaskNum = value; }
            get { return m_n32RunningTaskNum; }
        }
        void Awake()
        {
            // The list starts unallocated, and UpdateITweens returns early while it is still null.
            m_pcTweenList = null;
        }

        // Use this for initialization
        void Start()
        {

        }
        void LateUpdate()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // Once every tween has finished and the count is back to 0, the component costs
            // nothing per frame.
            if (0 < RunningTaskNum)
            {
                UpdateITweens();
            }
        }

        List<SITweenInfo> TweenList
        {
            get
            {
                // Created on first access, so callers never see null through this property.
                if (m_pcTweenList == null)
                {
                    m_pcTweenList = new List<SITweenInfo>();
                }
                return m_pcTweenList;
            }
        }


        /// <summary>
        /// Registers a tween and always returns 0. It stamps the begin position from the current
        /// world position and the begin time from the unscaled realtime clock.
        /// </summary>
        public int AddITWeenInfo(SITweenInfo sITWeenInfo)
        {
            sITWeenInfo.bCompleted = false;
            int n32Index = -1;
            for (int i = 0; i < TweenList.Count; i++)
            {
                // Only the kind is compared, so a second move on the same object replaces the
                // pending move instead of running beside it.
                if (TweenList[i].eITweenKind == sITWeenInfo.eITweenKind)
                {
                    n32Index = i;
                    break;
                }
            }

            if (- 1 != n32Index)  //如果存在，则改变为最新处理
            {
                // The running count already includes the old entry if it had not finished. Only
                // reviving a completed or cleaned entry adds one; replacing an unfinished move
                // leaves RunningTaskNum unchanged.
                bool bOldCompleted = TweenList[n32Index].bCompleted;
                sITWeenInfo.sBeginPos = gameObject.transform.position;
                sITWeenInfo.fBeginTime = Time.realtimeSinceStartup;
                TweenList[n32Index] = sITWeenInfo;

                if (bOldCompleted)
                {
                    RunningTaskNum++;
                }
            }
            else    //不存在则添加
            {
                sITWeenInfo.sBeginPos = gameObject.transform.position;
                sITWeenInfo.fBeginTime = Time.realtimeSinceStartup;
                TweenList.Add(sITWeenInfo);
                RunningTaskNum++;
            }
            return 0;
        }



        /// <summary>
        /// Removes the entry of the given kind and returns 0, or returns -99999 when no such entry
        /// exists. RunningTaskNum is not adjusted here.
        /// </summary>
        protected int RemoveITWeenInfo(EITweenKind eITweenKind)
        {
            int n32Index = -1;
            for (int i = 0; i < TweenList.Count; i++)
            {
                if (TweenList[i].eITweenKind == eITweenKind)
                {
                    n32Index = i;
                    break;
                }
            }

            if (-1 == n32Index)
            {
                return -99999;
            }

            TweenList.RemoveAt(n32Index);

            return 0;
        }
        /// <summary>
        /// Stops all tweens at once without invoking their completion callbacks. The entries stay
        /// listed as completed, so a later AddITWeenInfo of the same kind finds bCompleted set and
        /// counts the revived entry again.
        /// </summary>
        public void CleanItween()
        {
            m_n32RunningTaskNum = 0;
            if (m_pcTweenList != null)
            {
                for (int i = 0; i < m_pcTweenList.Count; i++)
                {
                    SITweenInfo info = m_pcTweenList[i];
                    info.bCompleted = true;
                    m_pcTweenList[i] = info;
                }
            }
        }

        /// <summary>
        /// Takes one step per frame for each uncompleted entry. Delays and step sizes use
        /// Time.deltaTime, so they follow Time.timeScale, unlike the realtime stamp taken in
        /// AddITWeenInfo.
        /// </summary>
        void UpdateITweens()
        {
            if (m_pcTweenList == null)
            {
                return;
            }

            for (int i =0; i < m_pcTweenList.Count; i++)
            {
                SITweenInfo info = m_pcTweenList[i];

                if (!info.bCompleted)
                {
                    // The delay counts down each frame and is clamped at 0, and motion starts on
                    // the frame after it reaches 0. Example: a delay of 0.05 with 0.02 s frames
                    // reads 0.03, then 0.01, then 0, and the tween moves on the fourth frame.
                    if (0 < info.fDelayTime)
                    {
                        info.fDelayTime -= Time.deltaTime;
                        if (0 > info.fDelayTime)
                        {
                            info.fDelayTime = 0;
                        }
                    }
                    else
                    {
                        if (EITweenKind.eITweenKind_Move == info.eITweenKind)
                        {
                            float vdis = Vector3.Distance(info.sTarPos, this.transform.position);
                            float speed = 0;
                             float flInterval = Time.deltaTime;
                            // No step is taken within 0.001 of the target. Otherwise the step is
                            // deltaTime * fSpeed, capped at the remaining distance so the object
                            // lands on the target, and raised to at least 0.01 so slow tweens keep
                            // moving. Example: fSpeed 5 at deltaTime 0.02 gives 0.1, and with 0.08
                            // left the step becomes 0.08.
                            if (0.001 < vdis)
                            {
                                Vector3 v3Dir = info.sTarPos - this.transform.position;
                                v3Dir.Normalize();
                                speed = flInterval * info.fSpeed;
                                // The cap is tested before the floor. With 0.005 left and a 0.003
                                // step, the floor lifts the step to 0.01, the object passes the
                                // target by 0.005, and the check below still completes the tween.
                                if (speed >= vdis)
                                {
                                    speed = vdis;
                                }
                                else if (speed < 0.01)
                                {
                                    speed = 0.01f;
                                }

                                Vector3 v3Pos = v3Dir * speed + this.transform.position;
                                this.transform.position = v3Pos;
                            }

                            info.un32UpdateFrameNum++;
                            m_pcTweenList[i] = info;

                            // A step that reached or passed the remaining distance finishes the
                            // tween. The entry is marked and the count lowered before the callback
                            // runs, so a callback that starts another tween of this kind is
                            // counted as a new running one.
                            if (speed >= vdis)
                            {
                                info.bCompleted = true;    //当与目标点的距离非常小时，则认为已经达到了目标点
                                m_pcTweenList[i] = info;

                                RunningTaskNum--;

                                if (null != info.pcOnComplete)
                                {
                                    info.pcOnComplete(this.gameObject);
                                }
                            }
                        }
                        else if (EITweenKind.eITweenKind_LocalMove == info.eITweenKind)
                        {
                            // Same stepping as the world move above, but measured against
                            // localPosition, so sTarPos is in parent space here.
                            float vdis = Vector3.Distance(info.sTarPos, this.transform.localPosition);
                            float speed = 0;
                            float flInterval = Time.deltaTime;
                            if (0.001 < vdis)
                            {
                                Vector3 v3Dir = info.sTarPos - this.transform.localPosition;
                                v3Dir.Normalize();
                                speed = flInterval * info.fSpeed;
                                if (speed >= vdis)
                                {
                                    speed = vdis;
                                }
                                else if (speed < 0.01)
                                {
                                    speed = 0.01f;
                                }

                                Vector3 v3Pos = v3Dir * speed + this.transform.localPosition;
                                this.transform.localPosition = v3Pos;

                            }
                            info.un32UpdateFrameNum++;
                            m_pcTweenList[i] = info;

                            if (speed >= vdis)
                            {
                                info.bCompleted = true;    //当与目标点的距离非常小时，则认为已经达到了目标点
                                m_pcTweenList[i] = info;

                                RunningTaskNum--;

                                if (null != info.pcOnComplete)
                                {
                                    info.pcOnComplete(this.gameObject);
                                }
                            }
                        }
                        else if (EITweenKind.eITweenKind_Rotate == info.eITweenKind)
                        {
                            // Lerps with a fixed factor per frame that is not scaled by time, so
                            // each frame closes fSpeed of the remaining rotation; with 0.2 the gap
                            // shrinks to 80% every frame. Quaternion.Lerp clamps the factor to
                            // 0..1.
                            Quaternion target = Quaternion.Euler(info.sRotateEuler);
                            this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation, target, info.fSpeed);
                            float flangle = Quaternion.Angle(target, this.transform.localRotation);
                            // Quaternion.Angle is in degrees. Under 0.02 the rotation counts as
                            // reached, but it is not snapped onto the exact target.
                            if (0.02f > flangle)
                            {
                                info.bCompleted = true;    //当与目标角度的差非常小时，则认为已经达到了目标角度
                                m_pcTweenList[i] = info;
                                RunningTaskNum--;

                                if (null != info.pcOnComplete)
                                {
                                    info.pcOnComplete(this.gameObject);
                                }
                            }
                        }
                        else if (EITweenKind.eITweenKind_Fade == info.eITweenKind)
                        {
                            // Without a MeshRenderer nothing changes and the entry stays
                            // uncompleted, so it still counts as running.
                            MeshRenderer pMeshRanderer = gameObject.GetComponent<MeshRenderer>();
                            if (null != pMeshRanderer)
                            {
                                float flSpeed = Time.deltaTime * info.fSpeed;
                                // Reading .material gives this renderer its own material instance,
                                // so only this object's alpha changes.
                                Color color = pMeshRanderer.material.color;
                                color.a += flSpeed;
                                bool bifComplete = false;
                                // The sign of fSpeed picks the direction: a negative speed
                                // finishes once alpha drops below fFadeTar, any other once it
                                // rises above, and the overshoot is clamped to fFadeTar. Example:
                                // fSpeed -2, deltaTime 0.02, alpha 0.03, target 0 gives -0.01,
                                // which is set to 0, and the fade completes.
                                if (0 > info.fSpeed)
                                {
                                    if (color.a < info.fFadeTar)
                                    {
                                        bifComplete = true;
                                        color.a = info.fFadeTar;
                                    }
                                }
                                else
                                {
                                    if (color.a > info.fFadeTar)
                                    {
                                        bifComplete = true;
                                        color.a = info.fFadeTar;
                                    }
                                }

                                pMeshRanderer.material.color = color;

                                if (bifComplete)
                                {
                                    info.bCompleted = true;
                                    m_pcTweenList[i] = info;
                                    RunningTaskNum--;

                                    if (null != info.pcOnComplete)
                                    {
                                        info.pcOnComplete(this.gameObject);
                                    }
                                }
                            }
                        }
                        else if (EITweenKind.eITweenKind_Scale == info.eITweenKind)
                        {
                            float flSpeed = Time.deltaTime * info.fSpeed;
                            // Only localScale.x is read as the current scale, and the result is
                            // written to all three axes, so a non-uniform scale becomes uniform.
                            // Example: 1 to 2 over 0.5 s gives fSpeed 2, so a 0.02 s frame adds
                            // 0.04.
                            float flScale = gameObject.transform.localScale.x + flSpeed;
                            bool bifComplete = false;
                            if (0 < info.fSpeed)
                            {
                                if (flScale > info.fTo)
                                {
                                    flScale = info.fTo;
                                    bifComplete = true;
                                }
                            }
                            else
                            {
                                if (flScale < info.fTo)
                                {
                                    flScale = info.fTo;
                                    bifComplete = true;
                                }
                            }

                            Vector3 pV3Scale = Vector3.zero;
                            pV3Scale.x = flScale;
                            pV3Scale.y = flScale;
                            pV3Scale.z = flScale;
                            gameObject.transform.localScale = pV3Scale;

                            if (bifComplete)
                            {
                                info.bCompleted = true;
                                m_pcTweenList[i] = info;
                                RunningTaskNum--;

                                if (null != info.pcOnComplete)
                                {
                                    info.pcOnComplete(this.gameObject);
                                }
                            }
                        }
                    }

                }


            }

        }

    }

}
