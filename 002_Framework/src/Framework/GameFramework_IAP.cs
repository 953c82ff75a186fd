/*
 * Keeps one persistent in-app-purchase object that outside code drives through numbered steps, and
 * it answers through four assignable callbacks. Awake keeps the first instance as the static
 * Instance, marks it to survive scene loads and destroys any later copy. Callbacks must therefore
 * be set on Instance after Awake has run. StartInitialize and StartPurchase call OnInitialized and
 * OnProcessPurchaseSuccess before they return, so the success callbacks run synchronously inside
 * those calls. Each callback is skipped while it is unset.
 */
using UnityEngine;

namespace Framework
{
    public class GameFramework_IAP : MonoBehaviour
    {
        /// <summary>
        /// Set only by the first Awake, so Instance reads null until some object with this
        /// component has woken.
        /// </summary>
        static private GameFramework_IAP s_pcInstance = null;
        static public GameFramework_IAP Instance { get { return s_pcInstance; } }

        private System.Action m_pcInitializeSuccessCallBacker = null;   // 初始化成功後回調.
        private System.Action<string> m_pcInitializeFailCallBacker = null;    // 初始化失敗後回調.
        private System.Action<string, string, string> m_pcPachurseSuccessCallBacker = null;// 購買道具成功後回呼;
        private System.Action<string, string> m_pcPachurseFailCallBacker = null;    // 購買道具失敗後回調.

        private void Awake()
        {
            if (null != s_pcInstance)
            {
                // A second copy destroys its whole GameObject and returns early, which leaves the
                // existing instance and its callbacks untouched.
                GameObject.Destroy(this.gameObject);
                return;
            }

            GameObject.DontDestroyOnLoad(this.gameObject);

            s_pcInstance = this;

            // 回呼.
            m_pcInitializeSuccessCallBacker = null;
            m_pcInitializeFailCallBacker = null;
            m_pcPachurseSuccessCallBacker = null;
            m_pcPachurseFailCallBacker = null;

            Debug.Log("GameFramework_IAP.Awake()");
        }

        private void Start()
        {
            Debug.Log("GameFramework_IAP.Start()");
        }

        public System.Action InitializeSuccessCallBacker
        {
            get { return m_pcInitializeSuccessCallBacker; }
            set { m_pcInitializeSuccessCallBacker = value; }
        }

        public System.Action<string> InitializeFailCallBacker
        {
            get { return m_pcInitializeFailCallBacker; }
            set { m_pcInitializeFailCallBacker = value; }
        }

        public System.Action<string, string, string> PachurseSuccessCallBacker
        {
            get { return m_pcPachurseSuccessCallBacker; }
            set { m_pcPachurseSuccessCallBacker = value; }
        }

        public System.Action<string, string> PachurseFailCallBacker
        {
            get { return m_pcPachurseFailCallBacker; }
            set { m_pcPachurseFailCallBacker = value; }
        }


        // 步驟1: 初始化之前的準備.
        public int PrepareInitialize()
        {
            Debug.Log("GameFramework_IAP.PrepareInitialize()");
            return -1;
        }

        // 步驟2: 註冊商品.
        public int AddProduct(string pszProductID, int n32Type)
        {
            Debug.Log("GameFramework_IAP.AddProduct()");
            return -1;
        }

        // 步驟3: 開始初始化.
        public int StartInitialize()
        {
            Debug.Log("GameFramework_IAP.Initialize()");

            // The success callback runs before this method returns, so InitializeSuccessCallBacker
            // must be assigned before the call.
            OnInitialized();

            return -1;
        }

        // 步驟4: 購買.
        public int StartPurchase(string pszProductID, string pszAdditionalInfo)
        {
            Debug.Log("GameFramework_IAP.StartPurchase()");

            // The purchase-success callback fires here, inside the caller's own call to
            // StartPurchase.
            OnProcessPurchaseSuccess("Diamond10");

            return -1;
        }

        private void OnInitialized()
        {
            Debug.Log("GameFrameWork_TestAIP.OnInitialized() ");
            if (m_pcInitializeSuccessCallBacker != null)
            {
                m_pcInitializeSuccessCallBacker();
            }
        }

        /// <summary>
        /// Public so outside code can report an initialization failure; nothing happens when no
        /// failure callback is set.
        /// </summary>
        public void OnInitializeFailed(string pszErrorMsg)
        {
            Debug.Log("GameFrameWork_TestAIP.OnInitializeFailed() ");
            if (m_pcInitializeFailCallBacker != null)
            {
                m_pcInitializeFailCallBacker("OnInitializeFailed()");
            }
        }

        // 線上購買成功回呼.
        public int OnProcessPurchaseSuccess(string pszProcuctID)
        {
            Debug.Log("GameFrameWork_TestAIP. OnProcessPurchaseSuccess() step1");
    
            // 購買成功.
            if (m_pcPachurseSuccessCallBacker != null)
            {
                m_pcPachurseSuccessCallBacker("Diamond10", "abddf", "ttddff");
            }

            return 0;
        }
    }
}
