/*
 * Draws a full-screen texture through IMGUI and eases its alpha toward 0 or 1 each frame to fade a
 * scene in or out. Instance creates a GameObject with this component on first use and loads its
 * texture from Resources; Start keeps the object across scene loads. Callers drive it with flags.
 * IsSceneEnding with IsOpen false fades toward opaque. IsSceneStarting with IsOpen true fades
 * toward clear and then deactivates the object.
 */
using UnityEngine;

namespace Framework
{
    public class GameSceneFadeInOut : MonoBehaviour
    {
        static private GameSceneFadeInOut s_pcInstance = null;
        static public GameSceneFadeInOut Instance
        {
            get
            {
                if (null == s_pcInstance)
                {                   
                    // AddComponent runs Awake at once, and Awake already points s_pcInstance at
                    // the new component before this assignment.
                    s_pcInstance = new GameObject("GameSceneFadeInOut").AddComponent<GameSceneFadeInOut>();

                    UnityEngine.Texture tex = UnityEngine.Resources.Load("Textures/HeiDi") as UnityEngine.Texture;
                    if (null != tex)
                    {
                        Debug.Log("GameSceneFadeInOut.Instance 1");
                        s_pcInstance.fadeImage = tex;
                        Debug.Log("GameSceneFadeInOut.Instance 2");
                    }                   
                }

                return s_pcInstance;
            }
        }

        public UnityEngine.Texture fadeImage;

        private float m_fadeSpeed;
        private bool m_bSceneStarting;//各個場景是否開始將畫面變亮
        private bool m_bSceneEnding;//各個場景是否要淡出轉入下個場景
        private float m_GUIColorAlpha;
        private bool m_bOpen;

        #region UNITY MONO 生命週期
        private void Awake()
        {
            if (s_pcInstance == null)
            {
                s_pcInstance = this;
            }
            m_bSceneStarting = false;
            m_bSceneEnding = false;
            m_bOpen = false;
        }

        // Use this for initialization
        void Start()
        {
            m_fadeSpeed = 5f;
            m_GUIColorAlpha = GUI.color.a;
            // Leaving alpha at 0 makes a new fader start fully transparent.
            m_GUIColorAlpha = 0f;
            GameObject.DontDestroyOnLoad(this.gameObject);
        }

        // Update is called once per frame
        void Update()
        {
            if (m_bSceneStarting && m_bOpen)
            {
                StartScene();
            }
            if (m_bSceneEnding && !m_bOpen)
            {
                EndScene();
            }
        }

        private void FadeToWhite()
        {
            // Lerp moves 15 times deltaTime of the remaining distance. At 60 fps that is 0.25, so
            // alpha goes 1, 0.75, 0.5625 and falls below 0.05 after 11 frames. At 15 fps or slower
            // the factor reaches 1 and alpha jumps straight to the target.
            m_GUIColorAlpha = Mathf.Lerp(m_GUIColorAlpha, 0f, m_fadeSpeed * Time.deltaTime * 3f);
        }

        private void StartScene()
        {
            FadeToWhite();

            // The cut-off is needed because the easing only approaches 0 and never reaches it
            // exactly. Deactivating the object stops Update and OnGUI, so it must be reactivated
            // before another fade can run.
            if (m_GUIColorAlpha <= 0.05f)
            {
                m_GUIColorAlpha = 0f;
                m_bSceneStarting = false;
                gameObject.SetActive(false);
            }
        }

        private void FadeToBlack()
        {
            m_GUIColorAlpha = Mathf.Lerp(m_GUIColorAlpha, 1f, m_fadeSpeed * Time.deltaTime * 3f);
        }

        private void EndScene()
        {
            FadeToBlack();

            // Snaps to 1 for the same reason; the object stays active, so the opaque texture keeps
            // drawing while IsOpen is false.
            if (m_GUIColorAlpha >= 0.95f)
            {
                m_GUIColorAlpha = 1f;
                m_bSceneEnding = false;
            }
        }

        private void OnGUI()
        {
            if (IsOpen == false || m_bSceneStarting)
            {
                GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, Mathf.Clamp01(m_GUIColorAlpha));
                GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), fadeImage);
            }
        }
        #endregion UNITY 生命週期

        public bool IsSceneStarting { get { return m_bSceneStarting; } set { m_bSceneStarting = value; } }
        public bool IsSceneEnding { get { return m_bSceneEnding; } set { m_bSceneEnding = value; } }
        public bool IsOpen { get { return m_bOpen; } set { m_bOpen = value; } }

        public GameObject GameSceneFadeInOutObj { get { return this.gameObject; } }

        public float GUIColorAlpha { get { return m_GUIColorAlpha; } set { m_GUIColorAlpha = value; } }


    }
}
