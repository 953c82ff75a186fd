using UnityEngine;

namespace Framework
{
    /// <summary>
    /// Marker added to the rule panel's tab toggles; it carries no behaviour of its own.
    /// </summary>
    public class ToggleEx : MonoBehaviour
    {
    }
}
