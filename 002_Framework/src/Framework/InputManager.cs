/*
 * Tracks each frame whether the pointer is over UI, and maps positions between the UI camera and
 * the main camera.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Framework
{
    public class InputManager : MonoBehaviour
    {
        public static InputManager instance;
        public bool isClickUi;
        Ray ray;
        RaycastHit hit;

        public static void Init()
        {
            if (instance == null)
            {
                // Attaches to the scene object named "InputManager"; if none exists, Find returns
                // null and AddComponent throws.
                instance = GameObject.Find("InputManager").AddComponent<InputManager>();
            }
        }

        void Update()
        {
            if (EventSystem.current.IsPointerOverGameObject())
            {
                isClickUi = true;
            }
            else
            {
                isClickUi = false;
            }
        }
         public RaycastHit ShootRay(Vector3 mousePosition)
        {
            ray = WYYGOAgent.UICamera.ScreenPointToRay(mousePosition);//发射射线 
            // The bool result is ignored, so a miss is seen only through the returned hit, whose
            // collider is then null.
            Physics.Raycast(ray, out hit);
            return hit;
        }

        /// <summary>
        /// 将UI摄像机下的世界坐标转换为主摄像机下的世界坐标
        /// </summary>
        /// <param name="cam">为1时直接返回原坐标</param>
        /// <param name="depth">不为0时z坐标置为0</param>
        public Vector3 shootPoint(Vector3 shoot, int cam = 0,int depth = 110)
        {
            if (cam == 1)
            {
                return shoot;
            }
            Vector3 screenPoint = WYYGOAgent.UICamera.WorldToScreenPoint(shoot);
            // The screen point's z, its distance in front of the UI camera, is reused as the
            // distance in front of the main camera.
            Vector3 v = Camera.main.ScreenToWorldPoint(screenPoint);
            if (depth != 0)
                v.z = 0;
            return v;
        }

    }

}
