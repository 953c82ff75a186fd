/*
 * Sets up the DDZ game world as a singleton. InitGameWorldMgr builds a GameObject carrying this
 * manager and DDZ_MainLogic. Awake keeps the first instance and destroys any later one.
 * InitGameWorld adds DDZ_MainWorld to the MainWorld object, starts the poker music, and opens the
 * main panel with a DDZ_PlayPanel attached.
 */
using UnityEngine;
using Common.Logic;
using Common.Present;
using DDZ.Logic;

namespace DDZ.Present
{
    public class DDZ_GameWorldMgr : Common_GameWorldMgr
    {
        static DDZ_GameWorldMgr s_pcInstance = null;
        public static DDZ_GameWorldMgr Instance
        {
            get { return DDZ_GameWorldMgr.s_pcInstance; }
        }


        public static int InitGameWorldMgr()
        {
            GameObject loGameWorldObj = new GameObject { name = "DDZ_GameWorldMgr" };
            loGameWorldObj.AddComponent<DDZ_GameWorldMgr>();
            loGameWorldObj.AddComponent<DDZ_MainLogic>();
            return 0;
        }


        private bool m_bIfAddEventLister = false;


        void Awake()
        {
            // A duplicate is destroyed before base.Awake runs, so Instance keeps pointing at the
            // first manager.
            if (null != Instance)
            {
                Destroy(gameObject);
                return;
            }
            base.Awake();


            s_pcInstance = this;

            m_bIfAddEventLister = false;
        }

        void Start()
        {

        }

        public override EGameKindID GetModelGameTypeId()
        {
            return EGameKindID.eGameKindID_DDZ;
        }

        protected override void InitGameWorld()
        {
   
            GameObject.Find("MainWorld").AddComponent<DDZ_MainWorld>();

            Common_AudioMgr.Instance.PlayBGMClip("Poker", "poker.ogg");
            Common_UIMgr.Instance.ShowWnd(EWindowType.EPoker_DDZ_MainPanel, (go) => {
                return go.AddComponent<DDZ_PlayPanel>();
            });
        }



    }
}
