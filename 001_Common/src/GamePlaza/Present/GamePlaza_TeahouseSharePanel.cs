/*
 * Shows a share dialog for a club with two share targets, each sending an image-only share built
 * from the club's name, its six-digit ID and the local user's game ID. On first start a coroutine
 * downloads the image named by the plaza JSON under data/wx_imgurl and saves it as
 * ScaleScreenShot.png in persistent storage, the file both share calls pass. While enabled, the
 * panel closes on the plaza escape event unless the app itself is exiting. GamePlazaClubInfo must
 * be assigned before either share button is clicked.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_TeahouseSharePanel : Common_UIWindowBase
    {
        private Button m_pcWeiXinBtn;
        private Button m_pcPengYouQuanBtn;
        Common_User m_SelfUser;
        Common_Club m_pcGamePlazaClubInfo;
        public Common_Club GamePlazaClubInfo { get => m_pcGamePlazaClubInfo; set => m_pcGamePlazaClubInfo = value; }
        /// <summary>
        /// Fetched lazily from Common_MainLogic.SelfUser on first access and cached after that.
        /// </summary>
        public Common_User SelfUser
        {
            get
            {
                if (m_SelfUser == null)
                {
                    m_SelfUser = Common_MainLogic.SelfUser;
                }
                return m_SelfUser;
            }
        }

        private void Awake()
        {
            m_pcWeiXinBtn = transform.Find("BG/WeiXinBtn").GetComponent<Button>();
            m_pcWeiXinBtn.onClick.AddListener(delegate {
                OnClick_WeiXinBtn();
            });
            m_pcPengYouQuanBtn = transform.Find("BG/PengYouQuanBrn").GetComponent<Button>();
            m_pcPengYouQuanBtn.onClick.AddListener(delegate {
                OnClick_PengYouQuanBtn();
            });
            Button tButton = transform.Find("BG/ExitBnt").GetComponent<Button>();
            tButton.onClick.RemoveAllListeners();
            tButton.onClick.AddListener(OnClick_BackBtn);
        }

        private void Start()
        {
            // Start runs once per object lifetime rather than on each OnEnable, so the image file
            // is refreshed only when the panel is first created.
            StartCoroutine(ThumbnailToString());
        }
        private void OnEnable()
        {
            CGameFramework_Function.ToScaleView(transform);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        private void OnDisable()
        {
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        /// <summary>
        /// A true argument means the app itself is exiting, so only a false one closes this panel.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }
        // Update is called once per frame
        void Update() { }
        private void OnClick_WeiXinBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // ClubPwd is padded with {0:D6} to six digits, e.g. 42 becomes 000042, in both the
            // title and the link's id parameter; this call and the next differ only in the share
            // target.
            GameFramework_ECCMgr.WeiXin_Share(EShareType.ST_OnlyImage, "【" + m_pcGamePlazaClubInfo.ClubInfo.ClubName + " ID：" + string.Format("{0:D6}", m_pcGamePlazaClubInfo.ClubInfo.ClubPwd) +
                "】邀请您一起玩星河棋牌", "加入" + m_pcGamePlazaClubInfo.ClubInfo.ClubName + "，玩正宗3D吉林麻将，拼牌技，领红包！",
                Application.persistentDataPath + "/ScaleScreenShot.png", "https://share.mahjongclub.example/club/?from=clubIndex&id=" + string.Format("{0:D6}", m_pcGamePlazaClubInfo.ClubInfo.ClubPwd) +
                "&userid=" + SelfUser.GameUserID, EShareTarget.ST_WiXinFriends);
        }
        private void OnClick_PengYouQuanBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GameFramework_ECCMgr.WeiXin_Share(EShareType.ST_OnlyImage, "【" + m_pcGamePlazaClubInfo.ClubInfo.ClubName + " ID：" + string.Format("{0:D6}", m_pcGamePlazaClubInfo.ClubInfo.ClubPwd) +
                "】邀请您一起玩星河棋牌", "加入" + m_pcGamePlazaClubInfo.ClubInfo.ClubName + "，玩正宗3D吉林麻将，拼牌技，领红包！",
                Application.persistentDataPath + "/ScaleScreenShot.png", "https://share.mahjongclub.example/club/?from=clubIndex&id=" + string.Format("{0:D6}", m_pcGamePlazaClubInfo.ClubInfo.ClubPwd) + "&userid=" + SelfUser.GameUserID, EShareTarget.ST_WeiXinCircleFriends);
        }
        private IEnumerator ThumbnailToString()
        {
            // 64x64 is only a starting size; LoadImageIntoTexture replaces the texture's contents
            // and size with the downloaded image.
            Texture2D tex = new Texture2D(64, 64);
            Debug.Log("wx_imgurl:" + GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_imgurl"]);
            WWW www = new WWW(GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_imgurl"].ToString());
            yield return www;
            // On a download error nothing is written, so sharing uses whatever ScaleScreenShot.png
            // an earlier run left, if any.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("ThumbnailToString()" + www.error);
            }
            else if (www.isDone)
            {
                www.LoadImageIntoTexture(tex);
                string filePaht = Application.persistentDataPath + "/ScaleScreenShot.png";
                tex.Apply();
                // Writes to the same path the share handlers pass, overwriting any earlier file.
                File.WriteAllBytes(filePaht, tex.EncodeToPNG());
            }
        }
    }
}
