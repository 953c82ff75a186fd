/*
 * Forwards Unity EventSystem pointer, drag and deselect callbacks to optional delegates that
 * callers attach after getting the component through Get. OnPointerDown records the press time,
 * and Update fires onPress once if the pointer stays down longer than m_fLongPressTime. The
 * long-press flag then stops onClick for that same press. OnPointerUp and losing application focus
 * both end the pressed state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Framework;

namespace Framework
{
    // 触摸消息会传递到这个类
    public class Framework_EventSystemsHandler : EventTrigger
    {
        public delegate void EventDelegate(PointerEventData pointEventData, GameObject go);
        public EventDelegate onClick;  // 点击
        public EventDelegate onDown;  // 按下
        /// <summary>
        /// Unlike the others, up also reports the object under the pointer at release.
        /// </summary>
        public delegate void UpEventDelegate(PointerEventData pointEventData, GameObject go, GameObject UpCurrentGo);
        public UpEventDelegate onUp;  // 抬起
        public delegate void PressEventDelegate(GameObject go);
        public PressEventDelegate onPress;  // 长按
        public EventDelegate onEnter;  // 进入物体范围
        public EventDelegate onExit;  // 退出点击物体
        public EventDelegateDrag onDrag; // 拖拽        
        public EventDelegateDrag onBeginDrag; // 拖拽
        public EventDelegateDrag onEndDrag; // 拖拽
        public PressEventDelegate onDeselect;  // 取消选择

        public delegate void EventDelegateDrag(PointerEventData eventData);

        // 是否点击按下
        bool m_bIsPointerDown = false;
        // 是否长按
        bool m_blongPress = false;

        // 触摸长按（按住）事件，按下后这个时间内不抬起手指算长按
        float m_fLongPressTime = 1f;

        // 记录点击按下的时间
        float m_fPressTime = 0;

        /// <summary>
        /// Set on down and cleared on up, so onDeselect fires only for a deselect that arrives
        /// while a press is held.
        /// </summary>
        bool m_bIsDown = false;

        // 因为是继承于EventTrigger，不用写脚本，直接绑定Inspector面板不同组件的事件
        public static Framework_EventSystemsHandler Get(GameObject go)
        {
            // Reusing an existing component means repeated Get calls share one handler and one set
            // of delegates.
            Framework_EventSystemsHandler pGem = go.GetComponent<Framework_EventSystemsHandler>();
            if (null == pGem)
            {
                pGem = go.AddComponent<Framework_EventSystemsHandler>();
            }
            return pGem;
        }

        public static Framework_EventSystemsHandler Get(Transform trans)
        {
            Framework_EventSystemsHandler pGem = trans.GetComponent<Framework_EventSystemsHandler>();
            if (null == pGem)
            {
                pGem = trans.gameObject.AddComponent<Framework_EventSystemsHandler>();
            }
            return pGem;
        }

        public void SetPressTime()
        {
            // Restarts the timer and clears the pointer-down flag, so Update stops checking for a
            // long press until the next down.
            m_fPressTime = Time.time;
            m_bIsPointerDown = false;
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            if (m_bIsDown)
            {
                if (null != onDeselect) onDeselect(gameObject);
                m_bIsDown = false;
            }
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            // OnPointerUp does not clear m_blongPress, so the flag survives until the click. For
            // example, down at 2.0s and Update at 3.1s fire onPress, and the release then gives no
            // onClick.
            if (!m_blongPress)
            {
                if (null != onClick) onClick(eventData, gameObject);
            }
        }
        public override void OnPointerDown(PointerEventData eventData)
        {
            m_bIsDown = true; // 标记是否进入按下操作
            m_bIsPointerDown = true;
            m_fPressTime = Time.time;
            // Reset on every new press so that this press can become a long press and can click
            // again.
            m_blongPress = false;
            if (null != onDown)  // 注册了方法就会为true
            {
                onDown(eventData, gameObject);
            }
        }
        public override void OnPointerUp(PointerEventData eventData)
        {
            m_bIsDown = false;
            m_bIsPointerDown = false;

            if (null != onUp)  // 注册了方法就会为true
            {
                // The third argument may differ from gameObject, or be null, when the release
                // happens away from this object.
                onUp(eventData, gameObject, eventData.pointerCurrentRaycast.gameObject);
            }
        }
        public override void OnPointerEnter(PointerEventData eventData)
        {
            if (null != onEnter)  // 注册了方法就会为true
            {
                onEnter(eventData, gameObject); // gameObject为这个物体挂了Framework_EventSystemsHandler脚本的实例
            }
        }
        public override void OnPointerExit(PointerEventData eventData)
        {
            if (null != onExit)  // 注册了方法就会为true
            {
                onExit(eventData, gameObject);
            }
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            if (null != onBeginDrag) onBeginDrag(eventData);
        }
        public override void OnDrag(PointerEventData eventData)
        {
            if (null != onDrag) onDrag(eventData);
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            if (null != onEndDrag) onEndDrag(eventData);
        }

        public void Update()
        {
            // The !m_blongPress test makes onPress fire at most once per press.
            if (m_bIsPointerDown && !m_blongPress)
            {
                float pressTime = Time.time - m_fPressTime;
                // The comparison is strictly greater, so with 1s the hold must last longer than
                // one second.
                if ( pressTime > m_fLongPressTime)
                {
                    m_blongPress = true;
                    if (null != onPress) onPress(gameObject);
                }
            }
        }

        public void OnApplicationFocus(bool focus)
        {
            // Without focus the up event may never arrive, so clearing both flags stops a long
            // press from firing after focus returns.
            if (!focus)
            {
                m_blongPress = false;
                m_bIsPointerDown = false;
            }
        }
    }

}
