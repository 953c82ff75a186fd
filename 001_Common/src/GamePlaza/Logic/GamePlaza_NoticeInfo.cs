/*
 * Holds one notice's title and text, plus a static list created on first use that the plaza
 * refills from each notice message and UI code reads by index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Logic
{
    public class GamePlaza_NoticeInfo
    {
        public string Title;
        public string Info;

        static List<GamePlaza_NoticeInfo> _noticeInfos;
        static List<GamePlaza_NoticeInfo> NoticeInfos
        {
            get
            {
                return _noticeInfos ?? (_noticeInfos = new List<GamePlaza_NoticeInfo>());
            }
        }

        public static void ClearData()
        {
            NoticeInfos.Clear();
        }
        public static int GetNoticeCount
        {
            get
            {
                return NoticeInfos.Count;
            }
        }
        /// <summary>
        /// Out-of-range or negative indexes return null instead of throwing; with 3 notices, index
        /// 3 gives null.
        /// </summary>
        public static GamePlaza_NoticeInfo GetDataByID(int index)
        {
            if (index>=0 && index < GetNoticeCount)
            {
                return NoticeInfos[index];
            }
            return null;
        }
        public static void AddNoticeInfo(GamePlaza_NoticeInfo data)
        {
            NoticeInfos.Add(data);
        }        
    }
}
