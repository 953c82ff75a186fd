/*
 * Plays looping background music and one-shot sound effects on one persistent object, and keeps
 * the music, sound and scene-sound switches in PlayerPrefs. Awake creates the music source and
 * then loads the switches. Effect sources are added when first needed and pooled per
 * model-and-sound key, so later plays reuse sources that are not playing. RefreshStatu applies the
 * music and sound switches to the music source and to every pooled source. Clips load by model
 * name through Framework_GameModelMgr, and .ogg is added when a name has none of .mp3, .ogg or
 * .wav.
 */
using UnityEngine;
using System.Collections.Generic;
using Framework;
using Common.Logic;

namespace Common.Present
{
 public class Common_AudioMgr : MonoBehaviour
    {
        /// <summary>
        /// Read from PlayerPrefs in Awake. m_bSceneSoundIsOn is only stored and saved here; nothing
        /// in this class mutes a source by it.
        /// </summary>
        private bool m_bMusicIsOn,m_bSoundIsOn,m_bSceneSoundIsOn;
        private AudioSource m_cBGMusic, m_cSoundAudioSource;
        /// <summary>
        /// Effect pools keyed by "model_sound". Each list keeps every source made for that key,
        /// playing or idle, until ClearFreeAudioSource empties the dictionary.
        /// </summary>
        private Dictionary<string, List<AudioSource>> m_cAudioSourceList;

        private static Common_AudioMgr s_pcInstance;
        public static Common_AudioMgr Instance
        {
            get
            {
                // Adds this component to a new GameObject when none exists yet. AddComponent runs
                // Awake at once on the new active object, so s_pcInstance is set and the object
                // survives scene loads.
                if (null == s_pcInstance)
                {
                    s_pcInstance = new GameObject("Common_AudioMgr").AddComponent<Common_AudioMgr>();
                }
                return s_pcInstance;
            }
        }

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            // Set here too, so an instance placed in a scene becomes the shared one as well; a
            // later Awake replaces the reference.
            s_pcInstance = this;

            // Must exist before InitGlobalMute, because RefreshStatu walks this dictionary.
            m_cAudioSourceList = new Dictionary<string, List<AudioSource>>();
            // Must be added before InitGlobalMute, because RefreshStatu sets this source's mute
            // flag.
            this.gameObject.AddComponent<AudioSource>();
            m_cBGMusic = this.gameObject.GetComponent<AudioSource>();
            m_cBGMusic.loop = true;
            InitGlobalMute();
        }

        void OnDestroy()
        {
           
        }

        void InitGlobalMute()
        {
            m_bMusicIsOn = Framework_CUtils.ReadPlayerPrefs("MusicIsOn", true);
            m_bSoundIsOn = Framework_CUtils.ReadPlayerPrefs("SoundIsOn", true);
            m_bSceneSoundIsOn = Framework_CUtils.ReadPlayerPrefs("SceneSoundIsOn", true);
            RefreshStatu();
        }

        public bool MusicIsOn
        {  
             get
                {
                return m_bMusicIsOn;
            }
             set
                {
                // The new value is applied to the sources first and then saved; InitGlobalMute
                // reads the saved value on the next launch.
                m_bMusicIsOn = value;
                RefreshStatu();
                Framework_CUtils.SavePlayerPrefs("MusicIsOn", m_bMusicIsOn);
            }
        }

        public bool SoundIsOn
        {
            get
            {
                return m_bSoundIsOn;
            }
            set
            {
                m_bSoundIsOn = value;
                RefreshStatu();
                Framework_CUtils.SavePlayerPrefs("SoundIsOn", m_bSoundIsOn);
            }
        }

        public bool SceneSoundIsOn
        {
            get
            {
                return m_bSceneSoundIsOn;
            }
            set
            {
                // Unlike the other two switches, this one does not call RefreshStatu, so no
                // playing source changes.
                m_bSceneSoundIsOn = value;
                Framework_CUtils.SavePlayerPrefs("SceneSoundIsOn", m_bSceneSoundIsOn);
            }
        }

        private void RefreshStatu()
        {
            // Music follows only MusicIsOn and effects follow only SoundIsOn, so the two switches
            // mute independently.
            m_cBGMusic.mute = !MusicIsOn;

            bool bSoundIsOn = SoundIsOn;
            foreach (var item in m_cAudioSourceList)
            {
                List<AudioSource> list = item.Value;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].mute = !bSoundIsOn;
                    }
                }
            }
        }

        public void PlayClipByCommon(string szSoundName)
        {
            PlayClickClip("Common", szSoundName);
        }
        public void PlayClipByGame(string szModelNmae,string szSoundName)
        {
            PlayClickClip(szModelNmae, szSoundName);
        }

        /// <summary>
        /// Picks a pooled source for the key and loads the clip only when that source has none yet.
        /// A source whose load failed keeps a null clip and tries the load again the next time it
        /// is picked.
        /// </summary>
        private void PlayClickClip(string szModelNmae, string szSoundName)
        {
            // The key is built before any extension is added. For example, "Common" and "click"
            // give "Common_click", so "click" and "click.ogg" use separate pools.
            string szKeyName = szModelNmae + "_" + szSoundName;
            AudioSource source = GetFreeAudioSource(szKeyName);
            if (source != null)
            {
                if(source.clip == null)
                {
                    // The check is case-sensitive: "win.mp3" stays as it is, and "click" becomes
                    // "click.ogg".
                    if(!szSoundName.EndsWith(".mp3") && !szSoundName.EndsWith(".ogg") && !szSoundName.EndsWith(".wav"))
                    {
                        szSoundName += ".ogg";
                    }
                    source.clip = Framework_GameModelMgr.Instance.LoadAsset(szModelNmae, szSoundName) as AudioClip;
                    if(source.clip == null)
                    {
                        Debug.LogError("Can not Find Clip:" + szModelNmae + " " + szSoundName);
                    }
                }
                if (source.clip != null)
                {
                    source.mute = !SoundIsOn;
                    source.PlayOneShot(source.clip);
                }
            }
        }

        /// <summary>
        /// Stops every source in the matching pool. The sound name must be spelled exactly as it
        /// was when played, including any extension. An unknown key does nothing.
        /// </summary>
        public void StopClipByGame(string szModelNmae, string szSoundName)
        {
            string szKeyName = szModelNmae + "_" + szSoundName;
            List<AudioSource> list = null;
            if (m_cAudioSourceList.TryGetValue(szKeyName, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Stop();
                }
            }
        }

        /// <summary>
        /// Stops the pooled sources and forgets them. The AudioSource components stay on the
        /// GameObject, and later plays add new ones.
        /// </summary>
        public void ClearFreeAudioSource()
        {
            foreach (var item in m_cAudioSourceList)
            {
                List<AudioSource> list = item.Value;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].Stop();
                    }
                    list.Clear();
                }
            }
            m_cAudioSourceList.Clear();
        }

        public void StopBGM()
        {
            if (m_cBGMusic != null)
            {
                m_cBGMusic.Stop();
            }
        }

        public void PauseBGM()
        {
            if (m_cBGMusic != null)
            {
                m_cBGMusic.Pause();
            }
        }

        public void StartBGM()
        {
            if (m_cBGMusic != null)
            {
                m_cBGMusic.Play();
            }
        }
        /// <summary>
        /// Replaces the music clip and starts playback only if nothing is playing; "bgm_main" loads
        /// "bgm_main.ogg". If the load fails, the clip stays null and the method returns after
        /// logging.
        /// </summary>
        public void PlayBGMClip(string szModelNmae, string szBGMName)
        {
            if (!szBGMName.EndsWith(".mp3") && !szBGMName.EndsWith(".ogg") && !szBGMName.EndsWith(".wav"))
            {
                szBGMName += ".ogg";
            }

            m_cBGMusic.clip = Framework_GameModelMgr.Instance.LoadAsset(szModelNmae, szBGMName) as AudioClip;
            if(m_cBGMusic.clip == null)
            {
                Debug.LogError("Can not Find Music:" + szModelNmae + " " + szBGMName);
                return;
            }
            m_cBGMusic.mute = !MusicIsOn;
            if (!m_cBGMusic.isPlaying)
                m_cBGMusic.Play();
        }

        /// <summary>
        /// Returns the first idle source in the key's pool. Otherwise it adds a new AudioSource,
        /// muted to match SoundIsOn, and appends it to the pool, creating the pool on first use.
        /// Each pool grows to the largest number of overlapping plays of that sound.
        /// </summary>
        AudioSource GetFreeAudioSource(string name)
        {
            AudioSource source = null;
            List<AudioSource> list = null;
            bool bFind = m_cAudioSourceList.TryGetValue(name, out list);
            if (bFind)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (!list[i].isPlaying)
                    {
                        source = list[i];
                        break;
                    }
                }
            }
            if (source == null)
            {
                source = this.gameObject.AddComponent<AudioSource>();
                source.mute = !SoundIsOn;
                if (list == null)
                {
                    if (source != null)
                    {
                        list = new List<AudioSource>();
                        list.Add(source);
                        m_cAudioSourceList.Add(name, list);
                    }
                }
                else
                {
                    if (source != null)
                    {
                        list.Add(source);
                        m_cAudioSourceList[name] = list;
                    }
                }
            }
            return source;
        }
    }
}
