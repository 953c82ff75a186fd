/*
 * Base window for UIs driven by Common_UIMgr. Its status moves from InActive (set by AddWindow) to
 * Active in OpenPanel, to Gray in GrayPanel, and back to InActive in ClosePanel. Opening and
 * closing switch the GameObject on and off, with an optional punch animation, and closing or
 * destroying reports to the manager's static callbacks. Start applies the sort order from the two
 * order-layer fields.
 */
using Framework;
using UnityEngine;
using DG.Tweening;

namespace Common.Present
{
    /// <summary>
    /// 界面的基类，所有的界面都继承自它
    /// </summary>
    public class Common_UIWindowBase : MonoBehaviour
    {
        ///当前界面的状态，是否已经激活,dialog是否开启
        public EWindowStatus m_eStatus;

        ///当前面板类型
        public EWindowType m_eWindowTypeID;

        /// <summary>
        /// Any value other than None makes OpenPanelType play the punch animation.
        /// </summary>
        public EPanelAnimationType ePanelAnimationType;

        /// <summary>
        /// The two layer fields are summed in Start, and a sum of zero leaves the canvas order
        /// untouched.
        /// </summary>
        protected int m_n32DefaultOrderLayer;
        protected int m_n32AddOrderLayer;
        protected long m_n64WindowHandleID;

        Tweener tweener;

        public long WindowHandleID
        {
            get
            {
                return m_n64WindowHandleID;
            }

            set
            {
                m_n64WindowHandleID = value;
            }
        }



        /// <summary>
        /// 打开界面的时候调用
        /// </summary>
        public virtual void OpenPanel()
        {
            // A gray window is not Active, so reopening it replays the open effect and makes it
            // Active again. Subclasses add work in OpenPanelCallBack, which runs after the status
            // change.
            if (m_eStatus != EWindowStatus.eWindowStatus_Active)
            {
                OpenPanelType();
                m_eStatus = EWindowStatus.eWindowStatus_Active;
                OpenPanelCallBack();
            }
        }

        public virtual void OpenPanelCallBack()
        {

        }

        protected void Awake()
        {
            // For an active prefab, Awake runs inside Instantiate, before AddWindow sets
            // m_eWindowTypeID, so it reads the serialized value; AddWindow then renames the
            // object.
            name = Common_UIMgr.GetPanelName(m_eWindowTypeID);
        }

        protected void Start()
        {
            // Start runs after AddWindow has configured the instance, so order layers set in the
            // meantime are applied.
            CheckResetOrderLayer();
        }

        protected void OnDestroy()
        {
            Common_UIMgr.OnCallBacker_WindowDestroy(this);
        }

        protected virtual void OnClick_BackBtn()
        {
            Common_AudioMgr.Instance.PlayClipByCommon("close");
            ClosePanel();
        }

        protected void CheckResetOrderLayer()
        {
            // Example: default 10 plus added 5 sets sortingOrder to 15.
            int defaultOrderLayer = m_n32DefaultOrderLayer + m_n32AddOrderLayer;
            if (defaultOrderLayer == 0)
            {
                return;
            }

            Canvas pcCanvasLayer = transform.GetComponent<Canvas>();
            if (null != pcCanvasLayer)
            {
                pcCanvasLayer.sortingOrder = defaultOrderLayer;
            }
        }

        /// <summary>
        /// 关闭界面的时候调用
        /// </summary>
        public virtual void ClosePanel()
        {
            // Closing only notifies once per transition, so TotalShowNum is decremented once per
            // open.
            if (m_eStatus == EWindowStatus.eWindowStatus_InActive)
            {
                return;
            }
            ClosePanelType();
            // The status is set to inactive before the notification, and
            // OnCallBacker_WindowDestroy later relies on it to avoid a second decrement.
            m_eStatus = EWindowStatus.eWindowStatus_InActive;
            Common_UIMgr.OnCallBacker_WindowDisable(this);
        }

        public bool IsHide()
        {
            return m_eStatus == EWindowStatus.eWindowStatus_InActive;
        }

        public virtual void GrayPanel()
        {
            // The base class only records the state; any visual graying is left to overrides.
            if (m_eStatus != EWindowStatus.eWindowStatus_Gray)
            {
                m_eStatus = EWindowStatus.eWindowStatus_Gray;
            }
        }

        protected virtual void OpenPanelType()
        {
            if (tweener != null)
            {
                tweener.Kill();
                tweener = null;
            }
            // Without animation the scale is reset directly; with it, the punch tween starts from
            // scale one just before activation.
            if (ePanelAnimationType == EPanelAnimationType.ePanelAnimationType_None)
            {
                gameObject.SetActive(true);
                transform.localScale = Vector3.one;
            }
            else
            {
                Common_UIMgr.PaenlVibration(transform);
                gameObject.SetActive(true);
            }
        }

        protected virtual void ClosePanelType()
        {
            if (tweener != null)
            {
                tweener.Kill();
            }
            gameObject.SetActive(false);
            tweener = null;
        }

        /// <summary>
        /// 适配界面canvas大小
        /// </summary>
        /// <param name="cTransform">应为面板类型为RectTransform类型</param>
        public virtual void AdjustCanvas(Transform cTransform)
        {
            (cTransform as RectTransform).anchorMin = new Vector2(0, 0);
            (cTransform as RectTransform).anchorMax = new Vector2(1, 1);
            (cTransform as RectTransform).offsetMax = Vector2.zero;
            (cTransform as RectTransform).offsetMin = Vector2.zero;
        }



        /// <summary>
        /// Added to DefaultOrderLayer in Start, so a change after Start has no effect until
        /// CheckResetOrderLayer runs again.
        /// </summary>
        public int AddOrderLayer
        {
            get
            {
                return m_n32AddOrderLayer;
            }

            set
            {
                m_n32AddOrderLayer = value;
            }
        }

        public int DefaultOrderLayer
        {
            get
            {
                return m_n32DefaultOrderLayer;
            }

            set
            {
                m_n32DefaultOrderLayer = value;
            }
        }
    }
}
