/*
 * Static client helpers. Two of them map a game kind to its logic module name or to its Chinese
 * play-way name. Another saves login input to PlayerPrefs. SetHeadImage is a coroutine that fills
 * an Image with a player's head picture, caching downloads on disk. It must be started with
 * StartCoroutine. It yields while WWW loads, then assigns the sprite to the Image passed in.
 */
using DG.Tweening;
using Framework;
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace Common.Logic
{
    /// <summary>
    /// 客户端公共方法集合
    /// </summary>
    public class Common_Function
    {
        /// <summary>
        /// 根据游戏ID获取逻辑模块名称
        /// </summary>
        public static string GetModelNameByGameKindID(EGameKindID eGameKindID)
        {
            // Only TotalMJ and DDZ have module names; every other kind returns null, which callers
            // must handle.
            if (EGameKindID.eGameKindID_TotalMJ == eGameKindID)
            {
                return "TotalMJ";
            }

            if (EGameKindID.eGameKindID_DDZ == eGameKindID)
            {
                return "Poker";
            }

            return null;
        }

		/// <summary>
		/// 保存缓存用户输入
		/// </summary>
		public static void SaveUserInput(Common_User pcGameUser)
        {
            // Written under fixed keys; PlayerPrefs reaches disk on PlayerPrefs.Save or on a
            // normal quit.
            PlayerPrefs.SetInt("MerchantID", pcGameUser.MerchantID);
			PlayerPrefs.SetString("GameUserName", pcGameUser.GameUserName);
			PlayerPrefs.SetString("GameUserPwd", pcGameUser.GameUserPwd);
			// Non-third-party logins are also copied to the guest keys, so the last local account
			// is kept apart from a third-party one that later overwrites GameUserName.
			if (!pcGameUser.IfThirdpartyLogin)
            {
				PlayerPrefs.SetString("LocalGuestUserName", pcGameUser.GameUserName);
				PlayerPrefs.SetString("LocalGuestUserPwd", pcGameUser.GameUserPwd);
			}
		}

		/// <summary>
		/// 获取游戏玩法显示名字
		/// </summary>
		public static string GetGameCNName(EGameKindID eGameKindID,int eGamePlaywayID)
		{
			// Stays empty for any kind other than TotalMJ and for any play way not listed below.
			string NameCN = "";

			if (eGameKindID == EGameKindID.eGameKindID_TotalMJ)
			{
				// The int is cast to the TotalMJ play-way enum; a value that matches no case
				// leaves NameCN empty.
				switch ((EGamePlayWayID_TotalMJ)eGamePlaywayID)
				{
					case EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ:
						{
							NameCN = "吉林麻将";
						}break;

					case EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ:
						{
							NameCN = "吉林晃晃";
						}break;

					case EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH:
						{
							NameCN = "血流成河";
						}break;

					case EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD:
						{
							NameCN = "血战到底";
						}break;


				}

			}
			return NameCN;
		}

        public static IEnumerator SetHeadImage(string pszHeadUrl, Image pcHeadImage, Common_User GameUser = null)
        {

            // A null or empty URL loads the default icon from the GamePlaza module and ends after
            // one yielded frame.
            if (pszHeadUrl == null || pszHeadUrl.Length <= 0 || pszHeadUrl == "" || string.IsNullOrEmpty(pszHeadUrl))
            {
               
                Debug.Log(" yield return null" + pszHeadUrl);
                pcHeadImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadIcon_0", (CBorder)null);
                yield return null;
            }
            else
            {
                string localPath = "";
                // The cache folder depends on the platform. On any other platform localPath stays
                // empty, so Path.Combine gives a bare file name relative to the working directory.
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    localPath = Application.dataPath + "/StreamingAssets/Cache" + "";
                }
                else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    localPath = Application.persistentDataPath + "";
                }


                string AssetName = "{0}.png";

                //根据url创建标识文件名
                string identifyId = CUtils.md5(pszHeadUrl);
                WWW www;
                //判定文件不存在则重新下载
                if (!System.IO.File.Exists(System.IO.Path.Combine(localPath, string.Format(AssetName, identifyId))))
                {
                    www = new WWW(pszHeadUrl);

                    yield return www;
                    // On a download error nothing is assigned to the Image and nothing is written,
                    // so the next call tries the download again.
                    if (www.error != null)
                    {
                        Debug.LogError("Load HeadImage error:" + pszHeadUrl);
                    }
                    else
                    {
                        Texture2D texture2d = www.texture;
                        // The sprite spans the whole texture with its pivot at the bottom-left
                        // corner (0,0).
                        Sprite spriteHeadIcon = Sprite.Create(texture2d,
                                                               new Rect(0, 0, texture2d.width, texture2d.height),
                                                               new Vector2(0, 0));
                        pcHeadImage.sprite = spriteHeadIcon;
                        //写入本地
                        byte[] btImage = www.texture.EncodeToPNG();
                        System.IO.File.WriteAllBytes(System.IO.Path.Combine(localPath, string.Format(AssetName, identifyId)), btImage);
                    }
                }
                else
                {
                    string headUrl = "file:///" + System.IO.Path.Combine(localPath, string.Format(AssetName, identifyId));
                    www = new WWW(headUrl);
                    yield return www;
                    Texture2D texture2d = www.texture;
                    Sprite spriteHeadIcon = Sprite.Create(texture2d,
                                                           new Rect(0, 0, texture2d.width, texture2d.height),
                                                           new Vector2(0, 0));
                    pcHeadImage.sprite = spriteHeadIcon;
                }
            }
        }

    }
}
