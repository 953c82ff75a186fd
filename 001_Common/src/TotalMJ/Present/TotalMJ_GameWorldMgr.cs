/*
 * Creates and holds the single game-world manager for this mahjong kind. InitGameWorldMgr builds a
 * new object and adds this component; Awake then either registers it as the static instance or
 * destroys any later copy. When world setup runs, it attaches the main-world component to the
 * scene's MainWorld object, starts background music and shows the main panel.
 */
using TotalMJ.Logic;
using TotalMJ.Present;
using Common.Logic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace TotalMJ.Present
{
    /// <summary>
    /// 麻将游戏世界管理器
    /// </summary>
    public class TotalMJ_GameWorldMgr : Common.Present.Common_GameWorldMgr
    {
        /// <summary>
        /// Set by the first instance to reach Awake. Any later instance finds it non-null and
        /// destroys its own object.
        /// </summary>
        private static TotalMJ_GameWorldMgr s_pcInstance;
        private bool m_bIfAddEventLister;

        /// <summary>
        /// 单件实例对象
        /// </summary>
        public static TotalMJ_GameWorldMgr Instance
        {
            get { return s_pcInstance; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static int InitGameWorldMgr()
        {
            // On an active object, Awake runs inside AddComponent, so Instance is already set when
            // this returns. The result is always 0.
            GameObject pcGameWorldMgrObj = new GameObject();
            pcGameWorldMgrObj.name = "TotalMJ_GameWorldMgr";
            pcGameWorldMgrObj.AddComponent<TotalMJ_GameWorldMgr>();
            return 0;
        }

        void Awake()
        {
            if (null != Instance)
            {
                GameObject.Destroy(this.gameObject);
            }
            else
            {
                base.Awake();
                s_pcInstance = this;
                m_bIfAddEventLister = false;
            }
        }

        void Start()
        {

        }

        /// <summary>
        /// 获取游戏类型
        /// </summary>
        /// <returns></returns>
        public override EGameKindID GetModelGameTypeId()
        {
            return EGameKindID.eGameKindID_TotalMJ;
        }

        /// <summary>
        /// 初始化游戏世界
        /// </summary>
        protected override void InitGameWorld()
        {
            // Requires an active object named MainWorld in the scene, because Find returns null
            // when there is none.
            GameObject pcMainWorldObj = GameObject.Find("MainWorld");
            pcMainWorldObj.AddComponent<TotalMJ_MainWorld>();
            Common.Present.Common_AudioMgr.Instance.PlayBGMClip("TotalMJ", "DalnoTixMusic_bg.ogg");
            // ShowWnd supplies the window object, and the delegate attaches the play panel
            // component to it.
            Common.Present.Common_UIMgr.Instance.ShowWnd(Common.Present.EWindowType.ETotalMJ_TotalMJ_MainPanel, delegate (GameObject go) { return go.AddComponent<TotalMJ_PlayPanel>(); });
        }

    }
}
