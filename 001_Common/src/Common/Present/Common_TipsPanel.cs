/*
 * Base for tip panels; Awake and Start only forward to Common_UIPanel.
 */
using UnityEngine;

namespace Common.Present
{
    public class Common_TipsPanel : Common_UIPanel
    {
        protected new void Awake()
        {
            base.Awake();
        }
        protected new void Start()
        {
            base.Start();
        }
    }
}
