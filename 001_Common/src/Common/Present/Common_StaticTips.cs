/*
 * Full-screen waiting panel that Common_TipsMgr creates, shows and hides; Awake runs the base
 * setup, then looks up an optional child named Text and leaves the field null if there is none.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;
using System;

namespace Common.Present
{
    public class Common_StaticTips : Common_TipsPanel
    {
        private UInt64 m_un64TipsID;
        private Text m_cText;

        public void SetText(string szContent)
        {
        }
        
        protected void Awake()
        {
            base.Awake();

            m_cText = transform.Find("Text")?.GetComponent<Text>();
            m_un64TipsID = 0;
        }

        protected new void Start()
        {
            base.Start();
        }

        void OnDestroy()
        {
        }
    }

}
