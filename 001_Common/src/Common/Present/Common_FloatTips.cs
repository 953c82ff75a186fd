/*
 * Shows a line of text with a 0.1-second scale-in and hides it three seconds later. Calling
 * SetText again replaces the text, restarts the scale tween and resets the timer.
 */
using DG.Tweening;
using Framework;
using Common.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Present
{
    public class Common_FloatTips : Common_TipsPanel
    {
        #region Private_Field

        private Text m_cText;

        private float m_cDestroyTimer;

        private Tweener m_cTweener;
        #endregion

        #region Public_Field

        public void SetText(string szContent)
        {
            this.gameObject.SetActive(true);
            this.m_cText.text = szContent;
            if (m_cTweener != null)
            {
                // Kills an unfinished scale-in so that two tweens don't drive the scale at once.
                m_cTweener.Kill(false);
            }
            m_cTweener = gameObject.transform.DOScale(Vector3.one, 0.1f).ChangeStartValue(Vector3.zero).SetAutoKill();
            // Deactivating the object also stops Update, so the countdown runs again only after
            // the next SetText.
            m_cDestroyTimer = 3;
        }
        #endregion

        #region Private_Manager

        // Use this for initialization
        protected  void Awake()
        {
            // Unity calls only this Awake, so the base setup has to be invoked explicitly.
            base.Awake();
            m_cText = transform.Find("Text")?.GetComponent<Text>();
        }

        // Use this for initialization
        protected  void Start()
        {
            base.Start();
        }

        // Update is called once per frame
        void Update()
        {
            m_cDestroyTimer -= Time.deltaTime;
            if (m_cDestroyTimer <= 0)
            {
                this.gameObject.SetActive(false);
            }
        }

        #endregion
    }
}
