/*
 * Boots the app. The first instance becomes the static Instance, sets a 60 fps target and survives
 * scene loads, and after 2.5 seconds it asynchronously loads the scene named GameFramework_Init.
 * Objects registered through its DontDestroyOnLoad method are tracked, so RestApplication can
 * destroy them all, load the splash scene and restart the timed switch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
    public class GameFramework_InitialScreen : MonoBehaviour
    {
        public List<GameObject> DontDestroyGameObjectManager;
        static public GameFramework_InitialScreen Instance;

        void Awake() {
            Application.targetFrameRate=60;

            if (null == Instance)
            {
                Instance = this;
                DontDestroyGameObjectManager = new List<GameObject>();
            }
            else
            {
                Destroy(this.gameObject);
            }
        }

        

        // Use this for initialization
        private void Start()
        {
            GameObject.DontDestroyOnLoad(this.gameObject);
            StartCoroutine(WaitChangeSceen());
        }

        IEnumerator WaitChangeSceen()
        {
            yield return (new WaitForSeconds(2.5f));
           UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("GameFramework_Init");
        }

        /// <summary>
        /// Registering through this method is what lets RestApplication find and destroy the object
        /// later; objects kept alive directly through GameObject.DontDestroyOnLoad are not tracked.
        /// </summary>
        public void DontDestroyOnLoad(GameObject go)
        {
            DontDestroyGameObjectManager.Add(go);
            GameObject.DontDestroyOnLoad(go);
        }

        public void RestApplication()
        {
            /*delete all*/
            foreach (GameObject dontdestroy in DontDestroyGameObjectManager)
            {
                if (dontdestroy != null)
                {
                    Destroy(dontdestroy);
                }
            }
            // Cleared only after the loop, because a foreach cannot change the list it walks; the
            // null check skips objects that were already destroyed elsewhere.
            DontDestroyGameObjectManager.Clear();
             UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("SplashScreen");
            StartCoroutine(WaitChangeSceen());
            //Setting auto rotation
            if (Screen.orientation != ScreenOrientation.AutoRotation)
            {
                // Only when auto-rotation is off, the orientation is fixed to landscape-left now.
                // SetAutoOrientation turns auto-rotation back on 0.1 seconds later, limited to the
                // two landscape directions.
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                StartCoroutine(SetAutoOrientation());
            }
        }

        IEnumerator SetAutoOrientation()
        {
            yield return (new WaitForSeconds(0.1f));
            Screen.orientation = ScreenOrientation.AutoRotation;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            Screen.autorotateToLandscapeRight = true;
            Screen.autorotateToLandscapeLeft = true;
        }
    }
}
