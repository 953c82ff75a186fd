using UnityEngine;

namespace Framework
{
    /// <summary>
    /// Shared scene objects for framework code. UICamera is the camera that renders the UI; until
    /// one is assigned the main camera is used.
    /// </summary>
    public static class WYYGOAgent
    {
        private static Camera s_pcUICamera;

        public static Camera UICamera
        {
            get
            {
                if (null == s_pcUICamera)
                {
                    s_pcUICamera = Camera.main;
                }
                return s_pcUICamera;
            }
            set { s_pcUICamera = value; }
        }
    }
}
