using System.Collections;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Framework
{
    /// <summary>
    /// Helpers for the hot-fix code: MD5 signatures and images loaded from a URL (run these
    /// through StartCoroutine). Not the same class as Framework_CUtils.
    /// </summary>
    public static class CUtils
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes as 32 lowercase hex characters.
        /// </summary>
        public static string md5(string pszSrc)
        {
            byte[] arrbHash;
            using (MD5 pcMD5 = MD5.Create())
            {
                arrbHash = pcMD5.ComputeHash(Encoding.UTF8.GetBytes(pszSrc ?? ""));
            }
            StringBuilder cBuilder = new StringBuilder(32);
            for (int i = 0; i < arrbHash.Length; i++)
            {
                cBuilder.Append(arrbHash[i].ToString("x2"));
            }
            return cBuilder.ToString();
        }

        /// <summary>
        /// Loads the picture at pszUrl into the Image as a sprite; an empty URL or a failed load
        /// leaves the Image as it is.
        /// </summary>
        public static IEnumerator SetHeadImage(string pszUrl, Image pcImage)
        {
            if (string.IsNullOrEmpty(pszUrl))
            {
                yield break;
            }
            WWW pcWWW = new WWW(pszUrl);
            yield return pcWWW;
            if (null != pcWWW.error)
            {
                Debug.LogError("CUtils.SetHeadImage() url:" + pszUrl + " error:" + pcWWW.error);
            }
            else if (null != pcImage)
            {
                Texture2D pcTexture = pcWWW.texture;
                pcImage.sprite = Sprite.Create(pcTexture, new Rect(0, 0, pcTexture.width, pcTexture.height), new Vector2(0.5f, 0.5f));
            }
        }

        /// <summary>
        /// Loads the picture at pszUrl into the RawImage; an empty URL or a failed load leaves it
        /// as it is.
        /// </summary>
        public static IEnumerator loadWWWImage(string pszUrl, RawImage pcRawImage)
        {
            if (string.IsNullOrEmpty(pszUrl))
            {
                yield break;
            }
            WWW pcWWW = new WWW(pszUrl);
            yield return pcWWW;
            if (null != pcWWW.error)
            {
                Debug.LogError("CUtils.loadWWWImage() url:" + pszUrl + " error:" + pcWWW.error);
            }
            else if (null != pcRawImage)
            {
                pcRawImage.texture = pcWWW.texture;
            }
        }
    }
}
