/*
 * Scrolls broadcast messages one at a time, right to left, across a masked text line. Messages
 * come from a queue that the notice game event fills. The event handler filters by the m_cNewsType
 * flags, caps the queue and reactivates the object. Update dequeues the next message whenever none
 * is playing and moves the text each frame. SetNoticeText measures each message so that it starts
 * just off the right edge and ends just off the left.
 */
using DG.Tweening;
using Framework;
using Common.Logic;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Present
{
    public class Common_BroadCaster : MonoBehaviour
    {
        #region Private_Field

        Vector3 m_cnoticeSpeed;
        float _MoveEndPoint;
        Vector3 _MoveStartPoint;

        [HideInInspector]
        public int Maxlimit = 50;

        Queue<string> _noticeDatas;

        /// <summary>
        /// True from SetNoticeText until the text passes _MoveEndPoint; while it is false, Update
        /// takes the next message.
        /// </summary>
        bool _isplaying;
        Vector3 posVec3;

        //头部喇叭滚动信息Text
        Text m_cNoticeTxt;
        #endregion

        #region Public_Field
      
        /// <summary>
        /// A message is accepted only when every bit of its HorseType is also set here.
        /// </summary>
        public EnumNewsType m_cNewsType;

        /// <summary>
        /// When true, the ticker hides itself whenever its queue is empty; new messages still
        /// reactivate it.
        /// </summary>
        public bool isHide;
 
        #endregion

        void Awake()
        {
            m_cNoticeTxt = transform.Find("Mask/Text")?.GetComponent<Text>();
            m_cnoticeSpeed = new Vector3(60, 0, 0);
            posVec3 = Vector3.zero;
            // Added here, not in Start: ResetNoticeDatas hides a ticker set to hide, and a hidden
            // object never starts, yet its messages must still reactivate it.
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_NoticeHorse, OnGameEvent_NoticeHorse);
            ResetNoticeDatas();
        }

        void Start()
        {
            this.gameObject.SetActive(!isHide);
        }

        void OnDestroy()
        {
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_NoticeHorse, OnGameEvent_NoticeHorse);
            _noticeDatas.Clear();
        }

        #region Private_Method

        void Update()
        {
            if (!_isplaying)
            {
                if (_noticeDatas.Count != 0)
                {
                    SetNoticeText(_noticeDatas.Dequeue());
                }
                else
                {
                    this.gameObject.SetActive(!isHide);
                }
            }

            if (!m_cNoticeTxt.gameObject.activeInHierarchy)
            {
                return;
            }

             m_cNoticeTxt.transform.localPosition -= m_cnoticeSpeed * Time.deltaTime;
            // Passing the left end clears the text, and the next queued message starts on the
            // following frame.
            if (m_cNoticeTxt.transform.localPosition.x <= _MoveEndPoint)
             {
                m_cNoticeTxt.transform.localPosition = _MoveStartPoint * Time.deltaTime;
                m_cNoticeTxt.text = string.Empty;
                _isplaying = false;
            }
        }

        /// <summary>
        /// Creates the queue on its first call. Awake calls this method before any event can
        /// arrive, so the handler always has a queue to fill.
        /// </summary>
        public void ResetNoticeDatas()
        {
            if (_noticeDatas == null)
            {
                _noticeDatas = new Queue<string>();
            }

            m_cNoticeTxt.text = string.Empty;
            _noticeDatas.Clear();

            this.gameObject.SetActive(!isHide);
            _isplaying = false;
        }

        //设置公告信息
        private void SetNoticeText(string pszNoticeMsg)
        {
            _isplaying = true;
            m_cNoticeTxt.text = pszNoticeMsg;
            // Rebuilds the layout now so that the width read below matches the new string in this
            // same frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_cNoticeTxt.rectTransform);
            float textLength = m_cNoticeTxt.transform.GetComponent<RectTransform>().rect.width;
            Transform textTrans = m_cNoticeTxt.transform;
            // The start x is half of the mask width plus the text width plus 5. A 400 mask and a
            // 200 text give 302.5 at the start and -302.5 at the end.
            textLength = (textTrans.parent.GetComponent<RectTransform>().rect.width + textLength + 5) * 0.5f;
            posVec3.x = textLength;
            _MoveStartPoint = posVec3;
            textTrans.localPosition = posVec3;
            _MoveEndPoint = -_MoveStartPoint.x;
        }

        /// <summary>
        /// 显示喇叭广播
        /// </summary>
        private void OnGameEvent_NoticeHorse(CGameEventDataBase pcData)
        {
            BroadCasterData cData = pcData as BroadCasterData;
            if (cData == null) return;

            if ((m_cNewsType & cData.HorseType) != cData.HorseType)
            {
                return;
            }

            if (_noticeDatas.Count > Maxlimit)
            {
                _noticeDatas.Dequeue();
            }

            _noticeDatas.Enqueue(cData.info);

            // Reactivates a hidden ticker so that its Update runs and plays the queued message.
            if (!this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(true);
            }
        }

        #endregion
    }
}
