/*
 * Runs a fatal-error panel: Awake finds the children ReasonTxt, TerminateBtn and IgnoreBtn under
 * this object's transform and caches their components, SetFatalErrorInfo shows a message in the
 * text, and the two buttons are exposed through read-write properties.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Framework
{
    public class GameFramework_FatalErroPanel : MonoBehaviour
    {
        private Text m_pcReasonTxt;
        private Button m_pcTerminateBtn;
        private Button m_pcIgnoreBtn;

        void Awake()
        {
            // Find returns null for a missing child and GetComponent on it would then throw, so
            // children with exactly these names must exist.
            m_pcReasonTxt = this.transform.Find("ReasonTxt").GetComponent<Text>();
            m_pcTerminateBtn = this.transform.Find("TerminateBtn").GetComponent<Button>();
            m_pcIgnoreBtn = this.transform.Find("IgnoreBtn").GetComponent<Button>();
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Ignored while the text reference is null, which is only the case before Awake has run.
        /// </summary>
        public void SetFatalErrorInfo(string pszFaltalError)
        {
            if (null != m_pcReasonTxt)
            {
                m_pcReasonTxt.text = pszFaltalError;
            }
        }
        
        public Button TerminateBtn
        {
            set { m_pcTerminateBtn = value; }
            get { return m_pcTerminateBtn; }
        }

        public Button IgnoreBtn
        {
            set { m_pcIgnoreBtn = value; }
            get { return m_pcIgnoreBtn; }
        }
    }
}
