/*
 * Records from the default microphone into an AudioSource clip, plays it back, and hands the
 * recorded samples to callers with trailing silence trimmed. The AudioSource is added on first
 * use, Start must run before GetClipData because it allocates the sample buffer, and playback is
 * refused while recording is active.
 */
using UnityEngine;


namespace Framework
{
    public class MicroPhoneInput : MonoBehaviour
    {
        string m_pstrFrequency = "8000";
        const int c_n32MaxFloatDataSize = 80000;
        AudioSource m_pcAudioSource;
        int m_n32DeviceCount;

        float[] m_pafReadBuff;
        // Use this for initialization
        void Start()
        {
            var arrDevices = Microphone.devices;
            m_n32DeviceCount = arrDevices.Length;

            m_pafReadBuff = new float[c_n32MaxFloatDataSize];
        }

        AudioSource GetAudioSource
        {
            get
            {
                if (null == m_pcAudioSource)
                {
                    m_pcAudioSource = gameObject.AddComponent<AudioSource>();
                }

                return m_pcAudioSource;
            }
        }

        public void StartRecord()
        {
            GetAudioSource.Stop();
            GetAudioSource.loop = false;
            GetAudioSource.mute = true;
            GetAudioSource.clip = null;
            // Ten seconds, non-looping, at 8000 Hz gives 80000 samples, the size of the read
            // buffer.
            GetAudioSource.clip = Microphone.Start(null/*미지원*/, false, 10, 8000);
        }

        public void StopRecord()
        {
            if (Microphone.IsRecording(null) == false)
                return;
            Microphone.End(null/*미지원*/);
            GetAudioSource.Stop();
		}

        public void PlayRecord()
        {
            if (Microphone.IsRecording(null) == true)
                return;
            if (GetAudioSource.clip == null)
                return;

            GetAudioSource.mute = false;
            GetAudioSource.loop = false;
            GetAudioSource.Play();
        }

        //! @brief get data of recoreded sound
        public float[] GetClipData(out int nLength)
        {
            if (GetAudioSource.clip == null)
            {
                nLength = 0;
                return null;
            }

            GetAudioSource.clip.GetData(m_pafReadBuff, 0);

            int nTempLength = 0;
            // Scans backwards for the last sample louder than 0.0001 and keeps 512 samples past
            // it, capped at the buffer size. Example: last sound at index 40000 gives 40512; at
            // 79700 the 80212 is capped to 80000; if no sample above index 0 is loud enough, the
            // length is 0.
            for (int n32Count = c_n32MaxFloatDataSize - 1; n32Count > 0; n32Count--)
            {
                if (Mathf.Abs(m_pafReadBuff[n32Count]) > 0.0001)
                {
                    nTempLength = n32Count + 512;

                    if (nTempLength > c_n32MaxFloatDataSize)
                    {
                        nTempLength = c_n32MaxFloatDataSize;
                        break;
                    }

                    break;
                }
            }
            nLength = nTempLength;

            // The same buffer is returned on every call and overwritten by the next one; only the
            // first nLength entries matter.
            return m_pafReadBuff;

        }

    }
}
