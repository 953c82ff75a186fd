using UnityEngine;
using UnityEngine.UI;

namespace Framework
{
    /// <summary>
    /// Plays a frame animation on this object's RawImage: m_arrFrames shown one after another,
    /// m_fFrameTime seconds each, once or looped.
    /// </summary>
    public class FramesPlayer : MonoBehaviour
    {
        public Texture[] m_arrFrames;
        public float m_fFrameTime = 0.1f;

        private bool m_bIfLoop = false;
        private bool m_bIfPlaying = false;
        private float m_fElapsed = 0;
        private RawImage m_pcRawImage;

        public bool IfLoop
        {
            get { return m_bIfLoop; }
            set { m_bIfLoop = value; }
        }

        /// <summary>
        /// Starts from the first frame; does nothing without frames or a RawImage.
        /// </summary>
        public void Play()
        {
            m_pcRawImage = GetComponent<RawImage>();
            m_fElapsed = 0;
            m_bIfPlaying = null != m_arrFrames && m_arrFrames.Length > 0 && null != m_pcRawImage;
            if (m_bIfPlaying)
            {
                m_pcRawImage.texture = m_arrFrames[0];
            }
        }

        void Update()
        {
            if (!m_bIfPlaying || null == m_pcRawImage)
            {
                return;
            }
            m_fElapsed += Time.deltaTime;
            int n32Frame = (int)(m_fElapsed / Mathf.Max(m_fFrameTime, 0.001f));
            if (n32Frame >= m_arrFrames.Length)
            {
                if (m_bIfLoop)
                {
                    n32Frame %= m_arrFrames.Length;
                }
                else
                {
                    n32Frame = m_arrFrames.Length - 1;
                    m_bIfPlaying = false;
                }
            }
            m_pcRawImage.texture = m_arrFrames[n32Frame];
        }
    }
}
