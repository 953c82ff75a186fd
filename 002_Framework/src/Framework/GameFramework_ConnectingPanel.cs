/*
 * Spins the image at Tip/Image by -5 degrees around z every frame, but only when
 * Framework_Entry.ProductID is eProductID_339Game. Other products leave the field null, so Update
 * does nothing. The spin speed depends on the frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Framework
{
    public class GameFramework_ConnectingPanel : MonoBehaviour
    {
        private Image m_pcSignImg;
        private Vector3 m_sRotation;

        private void Awake()
        {
            if (Framework_Entry.ProductID == EProductID.eProductID_339Game)
            {
                m_pcSignImg = transform.Find("Tip/Image").GetComponent<Image>();

                m_sRotation.x = 0;
                m_sRotation.y = 0;
                m_sRotation.z = -5;
            }
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            CheckSignRotate();
        }

        private void CheckSignRotate()
        {
            if (null == m_pcSignImg)
                return;

            m_pcSignImg.transform.Rotate(m_sRotation);
        }
    }
}
