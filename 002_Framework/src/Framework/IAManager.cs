/*
 * Lazily created singleton that maps text keys to DLanguage entries and returns the string for the
 * current language. Entries come from a JSON array whose elements are each parsed by
 * DLanguage.FromJson, and a later element with the same key replaces an earlier one. The current
 * language is read from PlayerPrefs key "GameLuange" (default 1) when loading starts, and changing
 * LastLanguage writes it back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
public class IAManager
{
    private static IAManager _instance;
    public static IAManager GetInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new IAManager();
            }
            return _instance;
        }
    }
    //上次选择的语言
    private LanguageType language = LanguageType.TypeChinise;
    //存储语言的字典
    private Dictionary<string, DLanguage> m_LggDic = new Dictionary<string, DLanguage>();
    public IAManager()
    {

    }
    public LanguageType LastLanguage
    {
        get
        {
            return language;
        }
        set
        {
            // Assigning the current value does nothing; a new value is saved as its integer and
            // then RestApplication is called on GameFramework_InitialScreen.Instance.
            if (language != value)
            {
                language = value;
                PlayerPrefs.SetInt("GameLuange", (int)language);
                GameFramework_InitialScreen.Instance.RestApplication();
            }
        }
    }

    /// <summary>
    /// The key is "GP_Language_Name" followed by the enum's integer, so a language whose value is 2
    /// looks up "GP_Language_Name2", shown in the current language rather than in that language
    /// itself.
    /// </summary>
    public string GetLanguageString(LanguageType LastLanguage)
    {
        return GetValue("GP_Language_Name" + (int)LastLanguage);
    }


    // 读取本地语言表
    private LoadEndAction mLoadEnd;

    public delegate void LoadEndAction();

    private void InitLanguage(LoadEndAction loadend)
    {
        mLoadEnd = loadend;
        language = (LanguageType)PlayerPrefs.GetInt("GameLuange", 1);
        OBVOLIXCoroutineAgent.StartCoroutine_LoadLocalData("GameConfig/LastLanguage.json", OnLocalConfigLoadReturn);
    }
    private void OnLocalConfigLoadReturn(WWW pcWWW)
    {
        // On a read error the dictionary is left as it was, but the callback below still runs, so
        // callers continue even without text.
        if (pcWWW.error != null)
        {
            Debug.LogError("LanguageInfo read fail with error msg:" + pcWWW.error);
        }
        else
        {
            Debug.Log("LanguageInfo step2 pcWWW.text:" + pcWWW.text);
            OBVOLIXJsonAgent_JsonData kJsonDataAgent = OBVOLIXJsonAgent_JsonMapper.ToJsonData(pcWWW.text);
            Debug.Log("LanguageInfo step3 to json success.");
            string[] arruszJSONData = kJsonDataAgent.ToArrayJsonString();

            for (int i = 0; i < arruszJSONData.Length; i++)
            {
                DLanguage Lan = new DLanguage();
                string key = Lan.FromJson(arruszJSONData[i]);
                m_LggDic[key] = Lan;
            }
        }

        if (mLoadEnd != null)
        {
            mLoadEnd();
        }
    }
    /// <summary>
    /// Only stores the callback and re-reads the saved language; it neither loads entries nor
    /// invokes the callback itself.
    /// </summary>
    public void InitSeverLanguage(LoadEndAction loadend)
    {
        mLoadSeverEnd = loadend;
        language = (LanguageType)PlayerPrefs.GetInt("GameLuange", 1);
    }
    private LoadEndAction mLoadSeverEnd;
    private void OnSeverConfigLoadReturn(WWW pcWWW)
    {
        // Unlike the local loader, the callback runs only when the response has no error.
        if (pcWWW.error == null)
        {
            OBVOLIXJsonAgent_JsonData kLanguageDataList = OBVOLIXJsonAgent_JsonMapper.ToJsonData(pcWWW.text);
            string[] arruszJSONData = kLanguageDataList.ToArrayJsonString();
            for (int i = 0; i < arruszJSONData.Length; i++)
            {
                DLanguage Lan = new DLanguage();
                string key = Lan.FromJson(arruszJSONData[i]);
                m_LggDic[key] = Lan;            
            }
            if (mLoadSeverEnd != null)
            {
                mLoadSeverEnd();
            }
        }
    }
    private void OnClick_QuitBtn()
    {
        Application.Quit();
    }

    private void OnClick_ConfirmDownloadBtn()
    {
        // Passes the already stored callback back in, so the callback is kept and only the saved
        // language is re-read.
        InitSeverLanguage(mLoadSeverEnd);
    }

   
    public string GetValue(string key)
    {
        // A missing key is logged and returned unchanged, so untranslated text shows its key; a
        // null key throws from ContainsKey.
        if (!m_LggDic.ContainsKey(key))
        {
            Debug.LogWarning("语言表中未查找到KEY>>>" + key);
            return key;
        }
        DLanguage Lan = null;
        m_LggDic.TryGetValue(key, out Lan);
        // A language value outside the five handled ones yields an empty string.
        if (language == LanguageType.TypeChinise)
        {
            return Lan.Chi;
        }
        else if (language == LanguageType.TypeEnglish)
        {
            return Lan.Eng;
        }
        else if (language == LanguageType.TypeJapanese)
        {
            return Lan.Jap;
        }
        else if (language == LanguageType.TypeKorean)
        {
            return Lan.Kor;
        }
        else if (language == LanguageType.TypeRussian)
        {
            return Lan.Rus;
        }
        else
        {
            return "";
        }

    }
    public string GetValue(string key,params object[] args  )
    {
        // Unlike the overload above, a missing key returns an empty string; string.Format throws
        // FormatException when the text references more arguments than were passed.
        if (!m_LggDic.ContainsKey(key))
        {
            Debug.LogWarning("语言表中未查找到KEY>>>" + key);
            return "";
        }
        DLanguage Lan = null;
        m_LggDic.TryGetValue(key, out Lan);
        if (language == LanguageType.TypeChinise)
        {
            return string.Format(Lan.Chi, args);
        }
        else if (language == LanguageType.TypeEnglish)
        {
            return string.Format(Lan.Eng, args);
        }
        else if (language == LanguageType.TypeJapanese)
        {
            return string.Format(Lan.Jap, args);
        }
        else if (language == LanguageType.TypeKorean)
        {
            return string.Format(Lan.Kor, args);
        }
        else if (language == LanguageType.TypeRussian)
        {
            return string.Format(Lan.Rus, args);
        }
        else
        {
            return "";
        }

    }
}
}
