/*
 * Runs a confirm/cancel dialog built on Common_TipsPanel. Awake finds the title, content and the
 * two buttons. Start wires each button through Common_GameWorldMgr.CommonClickSound with a click
 * sound: confirm calls the stored callback with true, cancel calls it with false, and either one
 * destroys the dialog. Callers set the text, the style and the callback before the user clicks.
 */
using DG.Tweening;
using Framework;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Common.Present
{
    public class Common_MsgBox : Common_TipsPanel
    {
        Text m_cTitleTxt;
        Text m_cContentTxt;

        Button m_cConfirmBtn;
        Button m_cCancelBtn;

        EMsgBoxStyle m_eStyle;

        ulong m_un64TipsID = 0;

        Action<bool> m_cBtnAct;

        Tweener m_cScalTweener;

        protected void Awake()
        {
            base.Awake();
            m_cTitleTxt = transform.Find("BG/TitleTxt")?.GetComponent<Text>();
            m_cContentTxt = transform.Find("ContentTxt")?.GetComponent<Text>();
            m_cConfirmBtn = transform.Find("ConfirmBtn")?.GetComponent<Button>();
            m_cCancelBtn = transform.Find("CancelBtn")?.GetComponent<Button>();
            m_cBtnAct = null;
            m_un64TipsID = 0;
        }

        protected void Start()
        {
            base.Start();
            // The callback runs before Destroy. Unity defers the destruction to the end of the
            // frame, so the callback can still touch this dialog.
            Common_GameWorldMgr.CommonClickSound(m_cConfirmBtn, () =>
            {
                if (null != m_cBtnAct)
                    m_cBtnAct(true);
                Destroy(gameObject);
            }, "sound_click", "GamePlaza", true);
            Common_GameWorldMgr.CommonClickSound(m_cCancelBtn, () =>
            {
                if (null != m_cBtnAct)
                    m_cBtnAct(false);
                Destroy(gameObject);
            }, "sound_click", "GamePlaza", true);
        }

        /// <summary>
        /// BtnAct and SetAction write the same field, so whichever one is set last wins.
        /// </summary>
        public Action<bool> BtnAct
        {
            get { return m_cBtnAct; }
            set { m_cBtnAct = value; }
        }

        public void SetTitle(string szTitle)
        {
            m_cTitleTxt.text = szTitle;
        }

        public void SetContent(string szContent)
        {
            m_cContentTxt.text = szContent;
        }
        public void SetStyle(EMsgBoxStyle eStyle)
        {
            m_eStyle = eStyle;
            switch (eStyle)
            {
                case EMsgBoxStyle.E_MSGBOXSTYLE_OK:
                    {
                        // The OK style hides cancel and centres confirm horizontally by setting
                        // its anchored x to 0 while keeping y. The cancel lookup tolerates a
                        // missing button, but the confirm button must exist.
                        m_cCancelBtn?.gameObject.SetActive(false);
                        RectTransform confirmRtTransform = m_cConfirmBtn.transform.GetComponent<RectTransform>();
                        confirmRtTransform.anchoredPosition = new Vector2(0, confirmRtTransform.anchoredPosition.y);
                        break;
                    }
                default:
                    break;
            }
        }


        public void SetConfirmText(string val)
        {
            // The chained assignment writes the same string to the Text on the first two children,
            // so the confirm button needs at least two children that each carry a Text.
            m_cConfirmBtn.transform.GetChild(0).GetComponent<Text>().text = m_cConfirmBtn.transform.GetChild(1).GetComponent<Text>().text = val;
        }

        public void SetAction(Action<bool> pcAct)
        {
            m_cBtnAct = pcAct;
        }

        public void Close()
        {
            Destroy(this.gameObject);
        }

    }
}
