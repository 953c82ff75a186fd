/*
 * Static helpers for the plaza UI and gold-room logic. They fit a RectTransform to the screen
 * against a 960×640 design size, format counts, durations, UTC timestamps and gold amounts for
 * display, and supply fixed red and green text colours. They also pick the current gold room from
 * the player's gold and saved preferences, gate login on real-name status and a server JSON field,
 * and shrink textures by nearest-pixel sampling. The class holds no state of its own: the room and
 * login checks read and write GamePlaza_MainLogic.Instance and Common_MainLogic.SelfUser, so those
 * must be filled in before calling.
 */
using System;
using System.Linq;
using Framework;
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using LitJson;

namespace GamePlaza.Present
{
    public class CGamePlaza_Function
    {
        #region Common

        /// <summary>
        /// 根据屏幕比例适配屏幕
        /// </summary>
        /// <param name="pcRectTrans"></param>
        public static void AdjustFullScreen(RectTransform pcRectTrans)
        {
            if (null == pcRectTrans)
            {
                return;
            }

            int nScreenWidth = Screen.width;
            int nScreenheight = Screen.height;

            //960 / 640
            int nDesignWidth = 960;
            int nDesignHeight = 640;

            float fDesignAspect = nDesignWidth / (float)nDesignHeight;
            float fScreenAspect = nScreenWidth / (float)nScreenheight;
            // The design rectangle is only ever widened or made taller to match the screen aspect,
            // never shrunk. For example, 1920×1080 has aspect 1.778 > 1.5, so the width becomes
            // floor(640×1.778)=1137 and the height stays 640. A 1024×768 screen (1.333 < 1.5)
            // keeps width 960 and gets height floor(960/1.333)=720.
            if (fDesignAspect < fScreenAspect)
            {
                nDesignWidth = Mathf.FloorToInt(nDesignHeight * fScreenAspect);
            }
            else if(fDesignAspect > fScreenAspect)
            {
                nDesignHeight = Mathf.FloorToInt(nDesignWidth / fScreenAspect);
            }
            var ratio = nDesignWidth / (float)nScreenWidth;

            // Offsets are cleared before sizeDelta is set, so the final size comes only from the
            // extended design size; both anchored positions are then zeroed to centre the rect on
            // its anchors.
            pcRectTrans.offsetMax = Vector2.zero;
            pcRectTrans.offsetMin = Vector2.zero;
            pcRectTrans.sizeDelta = new Vector2(nDesignWidth, nDesignHeight);
            pcRectTrans.anchoredPosition3D = Vector3.zero;
            pcRectTrans.anchoredPosition = Vector2.zero;
        }

        public static void AdjustFullScreen(Transform pcThisTrans)
        {
        }
        private static void ToFullScreen(Transform pcThisTrans)
        {
            // Expects a RectTransform on the object; zero offsets make the rect equal its anchor
            // area, and the scale is reset to one.
            RectTransform rectTrans = pcThisTrans.GetComponent<RectTransform>();

            rectTrans.offsetMin = new Vector2(0,0);
            rectTrans.offsetMax = new Vector2(0, 0);

            pcThisTrans.localScale = Vector3.one;
        }
        /// <summary>
        /// Only stretches this transform and resets its scale; its children are not touched.
        /// </summary>
        public static void ToScaleView(Transform pcThisTrans)
        {
            ToFullScreen(pcThisTrans);
        }
        /// <summary>
        /// Walks direct children that have a RectTransform. Ordinary children get the given scale,
        /// and their anchored position is multiplied by it per axis, e.g. (100, 50) with scale
        /// (0.5, 0.5) becomes (50, 25). Children tagged PanelInPanel are instead stretched to full
        /// size and recursed into, so only their descendants are scaled.
        /// </summary>
        private static void SetViewChild(Transform pTrans, Vector3 scale)
        {
            for (var i = 0; i < pTrans.childCount; i++)
            {
                var child = pTrans.GetChild(i).transform;
                var rectTrans = child.GetComponent<RectTransform>();
                if (null == rectTrans)
                {
                    continue;
                }

                var tmpV = (Vector3)rectTrans.anchoredPosition;

                if (!child.gameObject.CompareTag("PanelInPanel"))
                {
                    child.localScale = scale;
                    rectTrans.anchoredPosition = new Vector2(tmpV.x * scale.x, tmpV.y * scale.y);
                }
                else
                {
                    CGamePlaza_Function.ToFullScreen(child);
                    CGamePlaza_Function.SetViewChild(child, scale);
                }
            }
        }

        /// <summary>
        /// The sign is stripped first and re-added at the end so the unit thresholds apply to the
        /// magnitude. 10^8 and up is divided by 10^8 with suffix 亿, and 10^4 and up by 10^4 with 万.
        /// For example, 123456 becomes 12.3456, then "12.35", giving 12.35万; -50000 gives -5万.
        /// </summary>
        public static string GetStringByNumber(int fInputNumber)
        {
            bool bNegativeSign = false; //负号标示
            if (fInputNumber < 0)
            {
                fInputNumber = -fInputNumber;
                bNegativeSign = true;
            }

            //数字转换
            var fNumber = fInputNumber * 1.0f;
            var strText = "";
            if (fNumber >= 100000000f)
            {
                fNumber /= 100000000f;
                strText = "亿";
            }
            else if (fNumber >= 10000f)
            {
                fNumber /= 10000f;
                strText = "万";
            }

            //小数点后两位处理
            fNumber = float.Parse(fNumber.ToString("#0.00"));
            strText = fNumber + strText;

            if (bNegativeSign)
            {
                return "-" + strText;
            }

            return strText;
        }

        /// <summary>
        /// 以时分秒格式输出
        /// </summary>
        /// <param name="un32Timer"></param>
        /// <returns></returns>
        public static string GetTimeBySecond(uint un32Timer)
        {
            // Hours are not wrapped at 24: 90061 seconds gives 25:01:01, with minutes and seconds
            // taken from the remainders.
            var strHour = (un32Timer / 3600).ToString().PadLeft(2, '0');
            var strMin = (((un32Timer % 3600) / 60).ToString()).PadLeft(2, '0');
            var strSec = ((un32Timer % 60).ToString()).PadLeft(2, '0');

            return strHour + ":" + strMin + ":" + strSec;
        }

        /// <summary>
        /// utc时间转本地时间后，返回输出时间字符串
        /// </summary>
        /// <param name="un32Timer"></param>
        /// <param name="pszFormat"></param>
        /// <returns></returns>
        public static string GetTimeByUTC(uint un32Timer, string pszFormat)
        {
            // The seconds are added to a CDateTime at the Unix epoch, and the result is moved to
            // the local time zone before being formatted with pszFormat.
            var tcTimer = new CDateTime(1970, 1, 1);
            tcTimer.AddSeconds((int)un32Timer);
            tcTimer.ToLocalTimeZoneTime();

            return tcTimer.ToString(pszFormat);
        }


        /// <summary>
        /// 红字
        /// </summary>
        /// <returns></returns>
        public static Color Red()
        {
            return new Color(245 / 255f, 87 / 255f, 87 / 255f);
        }
        /// <summary>
        /// 绿字
        /// </summary>
        /// <returns></returns>
        public static Color Green()
        {
            return new Color(124 / 255f, 216 / 255f, 105 / 255f);
        }

        /// <summary>
        /// 货币数据字符串，用于显示
        /// </summary>
        /// <param name="fMoney"></param>
        /// <returns></returns>
        public static string GetGoldString(double fMoney)
        {
            // Any negative amount is treated as not yet loaded and shows the loading text;
            // otherwise N2 prints group separators and two decimals in the current culture, e.g.
            // 1234.5 as 1,234.50.
            if (fMoney < 0)
                return "加载中";

            return fMoney.ToString("N2");
        }


        /// <summary>
        /// 具体大厅进入游戏前刷新一下默认场次
        /// </summary>
        public static void CheckCurGoldRoom()
        {
            //默认为初级
            int iRoomType = 0;
            //默认是江西麻将
            EGameKindID eKindID = EGameKindID.eGameKindID_TotalMJ;

            // With no current room, the play-way id starts at 9 and the default kind is kept.
            // Otherwise the current room's kind and play way are reused, and the method returns at
            // once when the player's gold lies in [Low, High) for that room.
            if (GamePlaza_MainLogic.Instance != null && GamePlaza_MainLogic.Instance.CurGoldRoom == null)
            {
                iRoomType = 9;
            }
            else
            {
                iRoomType = GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_GamePlayWayID;
                eKindID = (EGameKindID)GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_GameKindID;
                if (Common_MainLogic.SelfUser.Gold >= GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_Low && Common_MainLogic.SelfUser.Gold < GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_High)
                {
                    return;
                }
            }

            // A saved positive GoldLastGameID overrides the play-way id in both branches.
            if (Framework_CUtils.ReadPlayerPrefs("GoldLastGameID", 0) > 0)
            {
                iRoomType = Framework_CUtils.ReadPlayerPrefs("GoldLastGameID", 0);
            }

            // Leaves CurGoldRoom unchanged when the room list is missing or the bucket for this
            // kind and play way holds zero rooms.
            if (GamePlaza_MainLogic.Instance.GoldRoomList == null || GamePlaza_MainLogic.Instance.GoldRoomList[eKindID]?[iRoomType]?.Count <= 0)
            {
                return;
            }

            //这里判断是从数据表里面判断库里是否存在该房间，如果存在，继续判断未来该房间是否满足进入金额，满足进入则继续，不满足刷房间
            for (int i = 0; i < GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType].Count; i++)
            {
                if (GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_ID == Framework_CUtils.ReadPlayerPrefs("GoldLastGameRoom", 0))
                {
                    // A High of 0 means no upper limit, so only gold at or above Low is needed;
                    // other rooms need gold in [Low, High).
                    if (GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_High == 0 && Common_MainLogic.SelfUser.Gold >= GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_Low )
                    {
                        GamePlaza_MainLogic.Instance.CurGoldRoom = GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i];
                        return;
                    }
                    else if (Common_MainLogic.SelfUser.Gold >= GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_Low && Common_MainLogic.SelfUser.Gold < GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_High)
                    {
                        GamePlaza_MainLogic.Instance.CurGoldRoom = GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i];
                        return;
                    }
                }
            }

            //这里如果没有上次游戏的房间号，不能进的情况下刷新默认的房间
            for (int i = 0; i < GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType].Count; i++)
            {
                // Takes the first room in list order whose limits the player's gold meets, using
                // the same two rules as the saved-room search.
                if (GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_High == 0 && Common_MainLogic.SelfUser.Gold >= GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_Low)
                {
                    GamePlaza_MainLogic.Instance.CurGoldRoom = GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i];
                    return;
                }
                else if (Common_MainLogic.SelfUser.Gold >= GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_Low && Common_MainLogic.SelfUser.Gold < GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i].GoldRoom_High)
                {
                    GamePlaza_MainLogic.Instance.CurGoldRoom = GamePlaza_MainLogic.Instance.GoldRoomList[eKindID][iRoomType][i];
                    return;
                }
            }
            // No room in the bucket fits the player's gold, so the current room is cleared.
            GamePlaza_MainLogic.Instance.CurGoldRoom = null;
        }

        /// <summary>
        /// 返回true可以登录，返回false禁止登录
        /// </summary>
        /// <returns></returns>
        public static bool CheckFangChenMiTime()
        {
            //只有指定包名的游戏才需要验证
            if (Application.identifier != "com.norlanix.dalnotix")
            {
                return true;
            }

            //没有认证或者没有返回，就需要验证游戏时间
            if (Common_MainLogic.SelfUser.IfRealNameAuthentication)
            {
                return true;
            }

            // Without the server JSON or its jiejiari field, a user without real-name
            // authentication is refused.
            if (GamePlaza_MainLogic.Instance.pcJsonData == null || GamePlaza_MainLogic.Instance.pcJsonData["data"]["jiejiari"] == null)
            {
                return false;
            }

            // Such a user is let in only when the field equals "2" and the local hour is 20, that
            // is from 20:00 to 20:59; from 21:00 the check fails again.
            if (GamePlaza_MainLogic.Instance.pcJsonData["data"]["jiejiari"].ToString() == "2")
            {
                if (DateTime.Now.Hour >= 20)
                {
                    if (DateTime.Now.Hour < 21)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 截取、缩小图片
        /// </summary>
        /// <param name="tex">图片文件</param>
        /// <param name="ratio">压缩比率</param>
        /// <returns></returns>
        public static Texture2D TextureCut(Texture2D tex, float ratio = 0.8f)
        {
            if (tex == null) return null;
            // A non-positive ratio returns the source texture itself, not a copy.
            if (ratio <= 0) return tex;


            // The output is ratio times the source size, truncated, always RGB24 without mipmaps,
            // so alpha is dropped. Each output pixel copies the source pixel at its coordinates
            // divided by ratio. For example, ratio 0.5 samples every second pixel, turning a
            // 200×100 texture into 100×50. GetPixel needs the source texture to be readable.
            Texture2D newTex = new Texture2D((int)(tex.width * ratio), (int)(tex.height * ratio), TextureFormat.RGB24, false);
            for (int k = 0; k < newTex.height; k++)
            {
                for (int j = 0; j < newTex.width; j++)
                {

                    Color color = tex.GetPixel((int)(j * (1 / ratio)), (int)(k * (1 / ratio)));
                    newTex.SetPixel(j, k, color);
                }
            }
            return newTex;
        }

        #endregion
    }
}
