/*
 * Gives each panel instance an id in Awake from a static seed shared by all panels, so ids count
 * 1, 2, 3 across the process.
 */
using DG.Tweening;
using Framework;
using UnityEngine;
namespace Common.Present
{
    public class Common_UIPanel : MonoBehaviour
    {
        public ulong PanelID
        {
            get
            {
                return m_un64PanelID;
            }

            set
            {
                m_un64PanelID = value;
            }
        }
        static ulong s_un64PanenIDSeed;
        ulong m_un64PanelID;

        protected void Awake()
        {
            PanelID = ++s_un64PanenIDSeed;
        }

        protected void Start()
        {

        }

    }
}
