/*
 * Defines the per-tween record and the static calls that start tweens on a GameObject. Each call
 * ignores a null object and adds a Common_ITween component if the object lacks one. It then fills
 * an SITweenInfo with target, delay, callback and a speed worked out per kind, and passes it to
 * AddITWeenInfo, which replaces a tween of the same kind. Clean stops all tweens on an object that
 * already has the component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;



namespace Common.Logic
{
    /// <summary>
    /// Settings and progress of one tween. fSpeed differs by kind: distance per second for moves, a
    /// per-frame lerp factor for rotation, alpha per second for fades and scale per second for
    /// scaling.
    /// </summary>
    public class SITweenInfo
    {
        public EITweenKind eITweenKind;
        public float fTime;
        public Vector3 sBeginPos;
        public Vector3 sTarPos;
        public UnityEngine.Events.UnityAction<UnityEngine.GameObject> pcOnComplete;
        /// <summary>
        /// Set false by AddITWeenInfo, and true when the tween finishes or CleanItween runs.
        /// </summary>
        public bool bCompleted;

        public float fSpeed;
        public Vector3 sRotateEuler;
        public float fFadeTar;
        /// <summary>
        /// sBeginPos and fBeginTime are stamped by AddITWeenInfo when the tween is registered.
        /// </summary>
        public float fBeginTime;
        /// <summary>
        /// Incremented on each post-delay frame of a move or local move, whether or not a step was
        /// taken.
        /// </summary>
        public uint un32UpdateFrameNum;
        public float fFrom;
        public float fTo;
        /// <summary>
        /// Seconds counted down by the update loop before the tween starts changing anything.
        /// </summary>
        public float fDelayTime;
        static SITweenInfo s_ZeroOne;


    }
    

    public class Common_ITweenMgr : MonoBehaviour
    {

        //改变一个对象的位置，缓动到预定的位置
        static public void MoveTo(GameObject pcGO, Vector3 sTarPos, float fTime, float fDelayTime, UnityEngine.Events.UnityAction<UnityEngine.GameObject> pcOnComplete)
        {
            if (null == pcGO)
            {
                return;
            }

            Common_ITween tween = pcGO.GetComponent<Common_ITween>();
            if (null == tween)
            {
                tween = pcGO.AddComponent<Common_ITween>();
            }

            SITweenInfo itween = new SITweenInfo();
            itween.eITweenKind = EITweenKind.eITweenKind_Move;
            itween.fTime = fTime;
            itween.fDelayTime = fDelayTime;
            itween.sTarPos = sTarPos;
            itween.pcOnComplete = pcOnComplete;

            // If the target is within 0.001 of the current position, the callback runs
            // synchronously and no tween is added. Any same-kind move already on the object keeps
            // running.
            Vector3 dis = sTarPos - pcGO.transform.position;
            if (dis.magnitude < 0.001)
            {
                if (null != pcOnComplete)
                {
                    pcOnComplete(pcGO);
                }
                return;
            }

            // Speed is the start distance over the duration, e.g. 10 units in 2 s gives 5 per
            // second. It is fixed here, so movement of the object during the delay changes the
            // arrival time. A zero fTime yields an infinite speed, which the update loop caps to
            // the remaining distance on the first step.
            itween.fSpeed = dis.magnitude / fTime;

            tween.AddITWeenInfo(itween);
        }
        public static void LocalMoveTo(GameObject pcGO, Vector3 sTarPos, float fTime, float fDelayTime, UnityEngine.Events.UnityAction<UnityEngine.GameObject> pcOnComplete)
        {
            if (null == pcGO)
            {
                return;
            }

            Common_ITween tween = pcGO.GetComponent<Common_ITween>();
            if (null == tween)
            {
                tween = pcGO.AddComponent<Common_ITween>();
            }

            SITweenInfo itween = new SITweenInfo();
            itween.eITweenKind = EITweenKind.eITweenKind_LocalMove;
            itween.fTime = fTime;
            itween.fDelayTime = fDelayTime;
            itween.sTarPos = sTarPos;
            itween.pcOnComplete = pcOnComplete;

            // Measured in localPosition, matching the LocalMove branch of the update loop, so
            // sTarPos is in parent space.
            Vector3 dis = sTarPos - pcGO.transform.localPosition;
            if (dis.magnitude < 0.001)
            {
                if (null != pcOnComplete)
                {
                    pcOnComplete(pcGO);
                }
                return;
            }

            itween.fSpeed = dis.magnitude / fTime;

            tween.AddITWeenInfo(itween);
        }
        //改变一个角度
        static public void RotateTo(GameObject pcGO, Vector3 sTarEular, float fTime, float fDelayTime, UnityEngine.Events.UnityAction<UnityEngine.GameObject> pcOnComplete)
        {
            if (null == pcGO)
            {
                return;
            }

            Common_ITween tween = pcGO.GetComponent<Common_ITween>();
            if (null == tween)
            {
                tween = pcGO.AddComponent<Common_ITween>();
            }

            SITweenInfo itween = new SITweenInfo();
            itween.eITweenKind = EITweenKind.eITweenKind_Rotate;
            itween.fTime = fTime;
            itween.fDelayTime = fDelayTime;
            itween.pcOnComplete = pcOnComplete;
            itween.sRotateEuler = sTarEular;

            // Becomes the per-frame lerp factor, so a larger fTime rotates faster: 1 s gives 0.1,
            // and 10 s or more reaches the target on the first frame because Lerp clamps at 1.
            itween.fSpeed = (fTime / 10);

            tween.AddITWeenInfo(itween);
        }


        static public void FadeTo(GameObject pcGO, float fFadeFrom, float fFadeTar, float fTime, float fDelayTime, UnityEngine.Events.UnityAction<UnityEngine.GameObject> pcOnComplete)
        {
            if (null == pcGO)
            {
                return;
            }

            Common_ITween tween = pcGO.GetComponent<Common_ITween>();
            if (null == tween)
            {
                tween = pcGO.AddComponent<Common_ITween>();
            }

            SITweenInfo itween = new SITweenInfo();
            itween.eITweenKind = EITweenKind.eITweenKind_Fade;
            itween.fTime = fTime;
            itween.fDelayTime = fDelayTime;
            itween.fFadeTar = fFadeTar;
            itween.pcOnComplete = pcOnComplete;

            // When fTime is zero or negative, fSpeed stays 0 and the start alpha is not applied.
            // Otherwise the speed is alpha per second (1 to 0 over 0.5 s gives -2), and alpha is
            // set to fFadeFrom at once, before any delay ends.
            if (0 < fTime)
            {
                float flFadeDis = fFadeTar - fFadeFrom;
                itween.fSpeed = flFadeDis / fTime;

                MeshRenderer pMeshRanderer = pcGO.GetComponent<MeshRenderer>();
                if (null != pMeshRanderer)
                {
                    Color color = pMeshRanderer.material.color;
                    color.a = fFadeFrom;
                    pMeshRanderer.material.color = color;
                }
            }

            tween.AddITWeenInfo(itween);
        }



        static public void ScaleTo(GameObject pcGO, float fFrom, float fTo, float fTime, float fDelayTime, UnityEngine.Events.UnityAction<UnityEngine.GameObject> pcOnComplete)
        {
            if (null == pcGO)
            {
                return;
            }

            Common_ITween tween = pcGO.GetComponent<Common_ITween>();
            if (null == tween)
            {
                tween = pcGO.AddComponent<Common_ITween>();
            }

            SITweenInfo itween = new SITweenInfo();
            itween.eITweenKind = EITweenKind.eITweenKind_Scale;
            itween.fTime = fTime;
            itween.fDelayTime = fDelayTime;
            itween.fFrom = fFrom;
            itween.fTo = fTo;
            itween.pcOnComplete = pcOnComplete;
          
            float dis = fTo - fFrom;
            // Scale change per second, e.g. 0.5 to 1 over 0.25 s gives 2. Its sign selects which
            // finishing test the update loop uses.
            itween.fSpeed = dis / fTime;

            Vector3 pV3Scale = Vector3.zero;
            pV3Scale.x =  fFrom;
            pV3Scale.y = fFrom;
            pV3Scale.z = fFrom;
            // The start scale is applied immediately on all three axes, even while the delay is
            // still running.
            pcGO.transform.localScale = pV3Scale;

            tween.AddITWeenInfo(itween);
        }


        /// <summary>
        /// Does nothing when the object is null or has no tween component. Otherwise it stops all
        /// the object's tweens without running their callbacks.
        /// </summary>
        static public void Clean(GameObject pcGO)
        {
            if (null == pcGO)
            {
                return;
            }

            Common_ITween tween = pcGO.GetComponent<Common_ITween>();
            if (null == tween)
            {
                return;
            }

            tween.CleanItween();
        }
    }
}
