/*
 * Sets a flag on pointer down and clears it on pointer up or when the object is disabled, so
 * IfPressed reports a press still held.
 */
using UnityEngine.EventSystems;

namespace Framework
{
    /// <summary>
    /// Tells whether the pointer is held down on this object (push-to-talk buttons).
    /// </summary>
    public class OBVOLIXPointerHandler : EventTrigger
    {
        private bool m_bIfPressed = false;

        public bool IfPressed
        {
            get { return m_bIfPressed; }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            m_bIfPressed = true;
            // Calling the base keeps any EventTrigger entries set up for this object firing.
            base.OnPointerDown(eventData);
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            m_bIfPressed = false;
            base.OnPointerUp(eventData);
        }

        void OnDisable()
        {
            // Without this reset, a release missed while the object is disabled would leave
            // IfPressed true.
            m_bIfPressed = false;
        }
    }
}
