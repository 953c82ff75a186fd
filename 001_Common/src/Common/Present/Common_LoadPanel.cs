/*
 * Drives a loading screen whose slider, text and Spine animation are all optional children. Awake
 * looks each one up with null-conditional access, so a missing child stays null, and SetValue
 * skips whatever is null. Start plays "start" once and then loops "idle". SetTip stores a prefix
 * that only appears on the next SetValue call.
 */
using DG.Tweening;
using Framework;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Present
{
    public class Common_LoadPanel : Common_UIWindowBase
    {
        string m_pcTipTxt;

        //进度文本
        private Text m_pcProgressTxt;
        private Slider m_pcProgress;


        //进度值
        private float m_pfValue;

        private bool m_pcIsStartLoading = true;
        private string m_pszExtension = "";

        Image bgImage;
        SkeletonGraphic m_cSpineBG;

        bool isEnableLoad;
        private void Awake()
        {
            // If there is no "Progress" child, the slider stays null and only the text is updated.
            m_pcProgress = transform.Find("Progress")?.GetComponent<Slider>();
            isEnableLoad = false;
            m_pcProgressTxt = transform.Find("ProgressText")?.GetComponent<Text>();
            // When "ProgressText" is absent, the percentage goes to "ImportantHints" instead, and
            // isEnableLoad records that this fallback was used.
            if (m_pcProgressTxt == null)
            {
                isEnableLoad = true;
                m_pcProgressTxt = transform.Find("ImportantHints")?.GetComponent<Text>();
            }
           
            bgImage = transform.Find("BackGround")?.GetComponent<Image>();
            m_cSpineBG = transform.Find("LoadingSpine")?.GetComponent<SkeletonGraphic>();
            int gameKindID = (int)Logic.Common_MainLogic.SelfUser.CurPosInfo.eGameKindID;
            
            // The tip is still null at this point, and C# concatenates null as empty, so the text
            // shows "0.00%".
            SetValue(0f);
        }

        private void Start()
        {
            if (m_cSpineBG != null)
            {
                Spine.AnimationState.TrackEntryDelegate act = null;
                m_cSpineBG.AnimationState.SetAnimation(0, "start", false);
                act = (Spine.TrackEntry trackEntry) =>
                {
                    // The handler removes itself on the first completion, so "idle" is set once
                    // and then loops by itself.
                    m_cSpineBG.AnimationState.Complete -= act;
                    m_cSpineBG.AnimationState.SetAnimation(0, "idle", true);
                };
                m_cSpineBG.AnimationState.Complete += act;
            }
            
        }

        private void OnDestroy()
        {
            base.OnDestroy();
        }

        public void SetTip(string pszTip)
        {
            m_pcTipTxt = pszTip;
        }


        public void SetValue(float progress)
        {
            if (null != m_pcProgress)
            {
                m_pcProgress.value = progress;
            }
            if (null != m_pcProgressTxt)
            {
                // The progress is treated as a fraction: with tip "Loading " and progress 0.456,
                // the text reads "Loading 45.60%".
                m_pcProgressTxt.text = m_pcTipTxt + (progress * 100).ToString("f2") + "%";
            }
        }

        protected override void OpenPanelType()
        {
            base.OpenPanelType();
        }
    }
}
