using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// The event type of Framework_PressDown's press and release.
/// </summary>
public class IUnityEvent : UnityEvent<PointerEventData>
{
}

/// <summary>
/// Raises onPressDown when the pointer goes down on this object and onPressUp when it is
/// released; either may be left null.
/// </summary>
public class Framework_PressDown : EventTrigger
{
    public IUnityEvent onPressDown;
    public IUnityEvent onPressUp;

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (null != onPressDown)
        {
            onPressDown.Invoke(eventData);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (null != onPressUp)
        {
            onPressUp.Invoke(eventData);
        }
    }
}
