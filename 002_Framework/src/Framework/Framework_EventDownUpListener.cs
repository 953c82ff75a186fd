/*
 * Gives a UI object four optional parameterless callbacks. Three are fed by the event system's
 * pointer down, pointer up and deselect calls, and the fourth by Unity's OnDisable message. Each
 * callback is skipped while it is null.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Framework
{
    /// <summary>
    /// Parameterless pointer down/up, deselect and disable callbacks for one object (button press
    /// animations). Get adds the component when it is missing.
    /// </summary>
    public class Framework_EventDownUpListener : EventTrigger
    {
        public Action onDown;
        public Action onUp;
        public Action onDeselect;
        public Action onDisable;

        /// <summary>
        /// Returns the one component on the object, so every caller shares it. Assigning onDown
        /// replaces any earlier handler rather than adding to it.
        /// </summary>
        public static Framework_EventDownUpListener Get(GameObject go)
        {
            Framework_EventDownUpListener pListener = go.GetComponent<Framework_EventDownUpListener>();
            if (null == pListener)
            {
                pListener = go.AddComponent<Framework_EventDownUpListener>();
            }
            return pListener;
        }

        /// <summary>
        /// The base EventTrigger method is not called, so entries in its triggers list for these
        /// three events do not run.
        /// </summary>
        public override void OnPointerDown(PointerEventData eventData)
        {
            if (null != onDown)
            {
                onDown();
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (null != onUp)
            {
                onUp();
            }
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            if (null != onDeselect)
            {
                onDeselect();
            }
        }

        /// <summary>
        /// A Unity message, not an override. It fires whenever the component or its object is
        /// disabled, including just before destruction.
        /// </summary>
        void OnDisable()
        {
            if (null != onDisable)
            {
                onDisable();
            }
        }
    }
}
