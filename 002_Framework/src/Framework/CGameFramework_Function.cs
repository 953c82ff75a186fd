using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;

namespace Framework
{
    public class CGameFramework_Function
    {
        public static bool Contains(Vector2[] point, Vector3 p)
        {
            bool flag = false;
            int i = 0;
            int n32PrevIdx = point.Length - 1;
            while (i < point.Length)
            {
                if ((((point[i].y > p.y) != (point[n32PrevIdx].y > p.y)) && (p.x < ((((point[(int)i].x - point[(int)n32PrevIdx].x) * (p.y - point[(int)i].y)) / (point[(int)n32PrevIdx].y - point[(int)i].y)) + point[(int)i].x))))
                {
                    flag = !flag;
                }
                n32PrevIdx = i++;
            }
            return flag;
        }

        public static void IphoneVibrate(bool bo)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Handheld.Vibrate();
#else
            Handheld.Vibrate();
#endif
        }

        public static void AdjustFullScreen(RectTransform pcThisTrans)
        {
            int n32ScreenWidth = Screen.width;
            int n32ScreenHieght = Screen.height;
            int n32ScreenWidth_Def = 960;
            int n32ScreenHieght_Def = 640;
            float n32DefFormat = (float)n32ScreenWidth_Def / (float)n32ScreenHieght_Def;
            float n32ScreenFormat = (float)n32ScreenWidth / (float)n32ScreenHieght;

            if (n32DefFormat < n32ScreenFormat)
            {
                n32ScreenWidth_Def = Mathf.FloorToInt(n32ScreenHieght_Def * n32ScreenFormat);
            }
            else if (n32DefFormat > n32ScreenFormat)
            {
                n32ScreenHieght_Def = Mathf.FloorToInt(n32ScreenWidth_Def / n32ScreenFormat);
            }

            if (pcThisTrans != null)
            {
                pcThisTrans.sizeDelta = new Vector2(n32ScreenWidth_Def, n32ScreenHieght_Def);
            }
        }

        static void ToFullScreen(Transform pcThisTrans)
        {
            RectTransform pcRectTans = pcThisTrans.GetComponent<RectTransform>();
            pcRectTans.offsetMin = Vector2.zero;
            pcRectTans.offsetMax = Vector2.zero;
            pcThisTrans.localScale = Vector3.one;
        }

        public static void ToScaleView(Transform pcThisTrans)
        {
            if (pcThisTrans.GetComponent<WindowAnimation>() != null)
            {
                return;
            }

            ToFullScreen(pcThisTrans);
        }

        public static string GetTimeBySecond(uint un32Timer)
        {
            // Hours
            string pszReturn = (un32Timer / 3600).ToString().PadLeft(2, '0');

            // Minutes
            pszReturn += ":" + (un32Timer % 3600 / 60).ToString().PadLeft(2, '0');

            // Secoonds
            pszReturn += ":" + (un32Timer % 60).ToString().PadLeft(2, '0');

            return pszReturn;
        }

        public static string GetTimeByUTC(UInt32 un32Timer, string pszFormat)
        {
            CDateTime pcDateTime = new CDateTime(1970, 1, 1);

            pcDateTime.AddSeconds((int)un32Timer);

            pcDateTime.ToLocalTimeZoneTime();

            return pcDateTime.ToString(pszFormat);
        }


        public static Color Red()
        {
            return new Color(245 / 255.0f, 77 / 255.0f, 77 / 255.0f);
        }

        public static Color Green()
        {
            return new Color(103 / 255.0f, 206 / 255.0f, 90 / 255.0f);
        }

        public static void Vibrate()
        {
            Handheld.Vibrate();
        }

        public static string GetPersistentDataPath(string pszProductName)
        {
            string pszFullPath = Application.persistentDataPath;
            pszFullPath = pszFullPath.Replace(Application.productName, pszProductName);
            if (!System.IO.Directory.Exists(pszFullPath))
            {
                System.IO.Directory.CreateDirectory(pszFullPath);
            }
            return pszFullPath;
        }

        public static string GetLocalDataPath()
        {
#if UNITY_ANDROID&& !UNITY_EDITOR
            string pszRelativePath = @"jar:file://" + Application.dataPath + "!/" + @"assets";
            return pszRelativePath;
#else
         

            string pszAssetPath = Application.dataPath + "/myAssetBundle";

            if (!System.IO.Directory.Exists(pszAssetPath))
            {
                System.IO.Directory.CreateDirectory(pszAssetPath);
            }

            return pszAssetPath;
#endif
        }

        public static void CopyStringToSystemPaste(string pszStr)
        {
            GameFramework_ECCMgr.DoCopyTextToClipboard(pszStr);
        }

        public static void LogProfile()
        {
        }

        public static T Find<T>(Transform parent, string name) where T : UnityEngine.Object
        {
            Transform trans = GetChild(parent, name);
            if (trans != null)
            {
                if (typeof(T).Equals(typeof(GameObject)))
                {
                    return (trans.gameObject) as T;
                }
                if (typeof(T).Equals(typeof(Transform)))
                {
                    return trans as T;
                }
                return trans.gameObject.GetComponent<T>();
            }
            return null;
        }
        /// <summary>
        /// 搜尋底下生成物件
        /// </summary>
        public static Transform GetChild(Transform parent, string name)
        {
            if (parent.gameObject.name == name)
            {
                return parent;
            }

            for (int i = 0; i < parent.childCount; i++)
            {
                Transform trans = GetChild(parent.GetChild(i), name);
                if (trans != null)
                {
                    if (trans.gameObject.name == name)
                    {
                        return trans;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 延遲執行
        /// </summary>
        public static IEnumerator DelayAction(float delayTime, System.Action action)
        {
            yield return new WaitForSeconds(delayTime);
            if (action != null)
            {
                action();
            }
        }
    }
}
