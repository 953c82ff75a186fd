/*
 * Shows up to four players' head images and names around a table, with the distance between each
 * pair of players worked out from their latitude and longitude. Awake maps absolute seats 1 to 4
 * to relative seat IDs and keeps the users in pcGameUser_1 to pcGameUser_4, which feed the down,
 * right, top and left heads. Start then calls UpdateUI, which writes the six pairwise distance
 * texts. UpdateUI then hides the heads, lines and texts that the room's player count does not use.
 * The exit button only destroys the panel.
 */
using Common.Logic;
using Framework;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Logic
{
    public class TotalMJ_LocatePanel : MonoBehaviour
    {
        private Button m_pcExitBtn;
        private GameObject m_pcTip;
        private Image m_pcLeftHead;
        private Image m_pcDownHead;
        private Image m_pcRightHead;
        private Image m_pcTopHead;
        private Text m_pcLeftTopText;
        private Text m_pcLeftRightText;
        private Text m_pcLeftDownText;
        private Text m_pcRightDownText;
        private Text m_pcRightTopText;
        private Text m_pcDownTopText;
        private Text m_pcLeftNameText;
        private Text m_pcDownNameText;
        private Text m_pcRightNameText;
        private Text m_pcTopNameText;
        /// <summary>
        /// Xian_1 to Xian_6 are found in Awake and only ever hidden, by player count, in UpdateUI.
        /// </summary>
        private Transform m_pcXian_1;
        private Transform m_pcXian_2;
        private Transform m_pcXian_3;
        private Transform m_pcXian_4;
        private Transform m_pcXian_5;
        private Transform m_pcXian_6;
        private static Color m_pcColor = new Color(0.43529412f, 0.17254902f, 0.003921569f, 1f);

        /// <summary>
        /// Users indexed by relative seat ID. 1 goes to the down head, 2 to right, 3 to top and 4
        /// to left. A field stays null when no seat maps to that ID or the seat is empty, and every
        /// distance getter then returns -1 for pairs that include it.
        /// </summary>
        Common.Logic.Common_User pcGameUser_1;
        Common.Logic.Common_User pcGameUser_2;
        Common.Logic.Common_User pcGameUser_3;
        Common.Logic.Common_User pcGameUser_4;
        private void Awake()
        {
            // Needs TotalMJ_MainLogic.Instance with a room and self user already in place. Without
            // them CurGameRoom and SelfGameUser return null and the member accesses below would
            // throw.
            for (int i = 0; i < 4; i++)
            {
                TotalMJ_GameSeat nextGameSeat = CurGameRoom.GetGameSeatByID((uint)(i + 1));

                // Turns the absolute seat ID into one relative to the local player's seat, given
                // the room's player count. A result outside 1 to 4 assigns no field.
                uint relativeGameSeatID = Common.Logic.Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum,
                SelfGameUser.CurPosInfo.un32GameSeatID, (uint)(i + 1));
                if (relativeGameSeatID == 1)
                {
                    pcGameUser_1 = nextGameSeat.GameUser;
                }
                else if (relativeGameSeatID == 2)
                {
                    pcGameUser_2 = nextGameSeat.GameUser;
                }
                else if (relativeGameSeatID == 3)
                {
                    pcGameUser_3 = nextGameSeat.GameUser;
                }
                else if (relativeGameSeatID == 4)
                {
                    pcGameUser_4 = nextGameSeat.GameUser;
                }
            }

            this.m_pcExitBtn = this.transform.Find("ExitBtn").GetComponent<Button>();
            m_pcExitBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_ExitBtn();
            });

            // Each head's name Text sits at the child path Name/Text. Left gets relative seat 4,
            // down 1, right 2 and top 3, the same mapping the distance getters use.
            this.m_pcLeftHead = this.transform.Find("TransparentBg/LeftHead").GetComponent<Image>();
            this.m_pcLeftNameText = m_pcLeftHead.transform.Find("Name/Text").GetComponent<Text>();
            SetHeadImageAndName(pcGameUser_4, m_pcLeftHead, m_pcLeftNameText);
            this.m_pcDownHead = this.transform.Find("TransparentBg/DownHead").GetComponent<Image>();
            this.m_pcDownNameText = m_pcDownHead.transform.Find("Name/Text").GetComponent<Text>();
            SetHeadImageAndName(pcGameUser_1, m_pcDownHead, m_pcDownNameText);
            this.m_pcRightHead = this.transform.Find("TransparentBg/RightHead").GetComponent<Image>();
            this.m_pcRightNameText = m_pcRightHead.transform.Find("Name/Text").GetComponent<Text>();
            SetHeadImageAndName(pcGameUser_2, m_pcRightHead, m_pcRightNameText);
            this.m_pcTopHead = this.transform.Find("TransparentBg/TopHead").GetComponent<Image>();
            this.m_pcTopNameText = m_pcTopHead.transform.Find("Name/Text").GetComponent<Text>();
            SetHeadImageAndName(pcGameUser_3, m_pcTopHead, m_pcTopNameText);

            // The six texts cover every pair among the four heads. They stay as in the prefab
            // until UpdateUI writes them.
            this.m_pcLeftTopText = this.transform.Find("TransparentBg/LeftTopDistanceText").GetComponent<Text>();
            this.m_pcLeftRightText = this.transform.Find("TransparentBg/LeftRightDistanceText").GetComponent<Text>();
            this.m_pcLeftDownText = this.transform.Find("TransparentBg/LeftDownDistanceText").GetComponent<Text>();
            this.m_pcRightDownText = this.transform.Find("TransparentBg/RightDownDistanceText").GetComponent<Text>();
            this.m_pcRightTopText = this.transform.Find("TransparentBg/RightTopDistanceText").GetComponent<Text>();
            this.m_pcDownTopText = this.transform.Find("TransparentBg/DownTopDistanceText").GetComponent<Text>();

            this.m_pcXian_1 = this.transform.Find("TransparentBg/Xian_1");
            this.m_pcXian_2 = this.transform.Find("TransparentBg/Xian_2");
            this.m_pcXian_3 = this.transform.Find("TransparentBg/Xian_3");
            this.m_pcXian_4 = this.transform.Find("TransparentBg/Xian_4");
            this.m_pcXian_5 = this.transform.Find("TransparentBg/Xian_5");
            this.m_pcXian_6 = this.transform.Find("TransparentBg/Xian_6");
        }



        /// <summary>
        /// Runs after Awake, so UpdateUI finds the users and components Awake set up.
        /// </summary>
        private void Start()
        {
            UpdateUI();
        }

        /// <summary>
        /// A null user leaves both the image and the name as they are. Otherwise a cached
        /// GameUserHaed sprite wins, then a download from HeaderIconURL, then the default sprite.
        /// </summary>
        private void SetHeadImageAndName(Common_User pcGameUser, Image pcImage, Text pcNameText)
        {
            if (pcGameUser != null)
            {
                if (pcGameUser.GameUserHaed == null)
                {
                    // The URL counts as absent when it is null, empty, or the two-character string
                    // made of a pair of double quotes. In that case HeadImg_0 is loaded through
                    // Framework_GameModelMgr with "GamePlaza".
                    if (pcGameUser.HeaderIconURL != "\"\"" && pcGameUser.HeaderIconURL != "" && pcGameUser.HeaderIconURL != null)
                    {
                        // The coroutine belongs to this MonoBehaviour, so destroying the panel
                        // stops a download still in progress.
                        StartCoroutine(Common_Function.SetHeadImage(pcGameUser.HeaderIconURL, pcImage, pcGameUser));
                    }
                    else
                    {
                        pcImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                    }
                }
                else
                {
                    pcImage.sprite = pcGameUser.GameUserHaed;
                }

                pcNameText.text = pcGameUser.NickName;
            }
        }

        /// <summary>
        /// All six texts are written first and then hidden by player count. With four players
        /// nothing is hidden.
        /// </summary>
        private void UpdateUI()
        {
            SetDistanceText(m_pcLeftTopText, GetLeftTopDistance());
            SetDistanceText(m_pcLeftRightText, GetLeftRightDistance());
            SetDistanceText(m_pcLeftDownText, GetLeftDownDistance());
            SetDistanceText(m_pcRightDownText, GetRightDownDistance());
            SetDistanceText(m_pcRightTopText, GetRightTopDistance());
            SetDistanceText(m_pcDownTopText, GetDownTopDistance());

            // Two players: only the down and top heads, the DownTop text and Xian_5 stay visible.
            // Everything involving left or right is hidden.
            if (CurGameRoom.GameKindRule.un32PlayerNum == 2)
            {
                m_pcLeftTopText.gameObject.SetActive(false);
                m_pcLeftRightText.gameObject.SetActive(false);
                m_pcLeftDownText.gameObject.SetActive(false);
                m_pcRightDownText.gameObject.SetActive(false);
                m_pcRightTopText.gameObject.SetActive(false);
                m_pcXian_1.gameObject.SetActive(false);
                m_pcXian_2.gameObject.SetActive(false);
                m_pcXian_3.gameObject.SetActive(false);
                m_pcXian_4.gameObject.SetActive(false);
                m_pcXian_6.gameObject.SetActive(false);
                m_pcLeftHead.gameObject.SetActive(false);
                m_pcRightHead.gameObject.SetActive(false);
            }
            // Three players: the top head is hidden, along with Xian_1, Xian_2, Xian_5 and every
            // text involving top. The LeftRight, LeftDown and RightDown distances stay.
            if (CurGameRoom.GameKindRule.un32PlayerNum == 3)
            {
                m_pcTopHead.gameObject.SetActive(false);
                m_pcXian_1.gameObject.SetActive(false);
                m_pcXian_2.gameObject.SetActive(false);
                m_pcXian_5.gameObject.SetActive(false);
                m_pcRightTopText.gameObject.SetActive(false);
                m_pcLeftTopText.gameObject.SetActive(false);
                m_pcDownTopText.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Writes two decimals plus KM, so 35.127 becomes "35.13KM" and 0.5 becomes "0.50KM". A
        /// negative value, the -1 used for missing data, is replaced by "无数据" (no data). Anything
        /// above 200 becomes "200KM以上" (over 200KM), while exactly 200 still shows "200.00KM".
        /// </summary>
        private void SetDistanceText(Text pcText, float fDistance)
        {
            pcText.text = fDistance.ToString("F2") + "KM";
            if (fDistance <= 1 && fDistance >= 0)
            {
                return;
            }
            if (fDistance < 0)
            {
                pcText.text = "无数据";
            }
            else if (fDistance > 200)
            {
                pcText.text = "200KM以上";
            }
        }

        /// <summary>
        /// 获取左右距离
        /// </summary>
        private float GetLeftRightDistance()
        {
            // Left is relative seat 4 and right is seat 2. -1 means one of them is empty.
            Common.Logic.Common_User pcLeft = pcGameUser_4;
            Common.Logic.Common_User pcRight = pcGameUser_2;
            if (pcLeft == null || pcRight == null)
            {
                return -1;
            }
            // The double coordinates are narrowed to float, which keeps about seven significant
            // digits.
            return GetDistance((float)(pcLeft.Latitude), (float)pcLeft.Longitude, (float)pcRight.Latitude, (float)pcRight.Longitude);
        }

        /// <summary>
        /// 获取左上角距离
        /// </summary>
        private float GetLeftTopDistance()
        {
            // Top is seat 3 and left is seat 4. Left is passed as the first point.
            Common.Logic.Common_User pcTop = pcGameUser_3;
            Common.Logic.Common_User pcLeft = pcGameUser_4;
            if (pcTop == null || pcLeft == null)
            {
                return -1;
            }
            return GetDistance((float)pcLeft.Latitude, (float)pcLeft.Longitude, (float)pcTop.Latitude, (float)pcTop.Longitude);
        }

        /// <summary>
        /// 获取左下角距离
        /// </summary>
        private float GetLeftDownDistance()
        {
            // Down is seat 1 and left is seat 4. Left is passed first.
            Common.Logic.Common_User pcDown = pcGameUser_1;
            Common.Logic.Common_User pcLeft = pcGameUser_4;
            if (pcDown == null || pcLeft == null)
            {
                return -1;
            }
            return GetDistance((float)pcLeft.Latitude, (float)pcLeft.Longitude, (float)pcDown.Latitude, (float)pcDown.Longitude);
        }

        /// <summary>
        /// 获取右下角距离
        /// </summary>
        private float GetRightDownDistance()
        {
            // Down is seat 1 and right is seat 2. Right is passed first.
            Common.Logic.Common_User pcDown = pcGameUser_1;
            Common.Logic.Common_User pcRight = pcGameUser_2;
            if (pcDown == null || pcRight == null)
            {
                return -1;
            }
            return GetDistance((float)pcRight.Latitude, (float)pcRight.Longitude, (float)pcDown.Latitude, (float)pcDown.Longitude);
        }

        /// <summary>
        /// 获取右上角距离
        /// </summary>
        private float GetRightTopDistance()
        {
            // Top is seat 3 and right is seat 2. Right is passed first.
            Common.Logic.Common_User pcTop = pcGameUser_3;
            Common.Logic.Common_User pcRight = pcGameUser_2;
            if (pcTop == null || pcRight == null)
            {
                return -1;
            }
            return GetDistance((float)pcRight.Latitude, (float)pcRight.Longitude, (float)pcTop.Latitude, (float)pcTop.Longitude);
        }

        /// <summary>
        /// 获取上下距离
        /// </summary>
        private float GetDownTopDistance()
        {
            // Down is seat 1 and top is seat 3. Down is passed first, and this is the only
            // distance left visible with two players.
            Common.Logic.Common_User pcDown = pcGameUser_1;
            Common.Logic.Common_User pcTop = pcGameUser_3;
            if (pcDown == null || pcTop == null)
            {
                return -1;
            }
            return GetDistance((float)pcDown.Latitude, (float)pcDown.Longitude, (float)pcTop.Latitude, (float)pcTop.Longitude);
        }

        private void OnClick_ExitBtn()
        {
            // Closes the panel by destroying its GameObject. Nothing else is reset.
            Destroy(this.gameObject);
        }

        /// <summary>
        /// Read from TotalMJ_MainLogic.Instance on every access, never cached. Returns null when no
        /// instance exists.
        /// </summary>
        public TotalMJ_GameRoom CurGameRoom
        {
            get
            {
                if (null == TotalMJ_MainLogic.Instance)
                {
                    return null;
                }

                return TotalMJ_MainLogic.Instance.CurGameRoom;
            }
        }

        public Common.Logic.Common_User SelfGameUser
        {
            get
            {
                if (null == TotalMJ_MainLogic.Instance)
                {
                    return null;
                }

                return TotalMJ_MainLogic.Instance.SelfGameUser;
            }
        }

        /// <summary>
        /// Haversine great-circle distance in kilometres, with R = 6378137 m, the WGS-84 equatorial
        /// radius. a is the latitude difference and b the longitude difference, both in radians,
        /// and the result is 2R·asin(√(sin²(a/2) + cos φ1·cos φ2·sin²(b/2))). Example: two points
        /// one degree of latitude apart on one meridian give a ≈ 0.017453, so the result is about
        /// 6378137·0.017453 ≈ 111319 m, or 111.32 km.
        /// </summary>
        public static float GetDistance(float lat1, float lng1, float lat2, float lng2)
        {
            // The check is not symmetric. The first point counts as missing only when both of its
            // coordinates are 0, but the second counts as missing when either one is 0. Swapping
            // the arguments can therefore change whether -1 is returned.
            if ((lat1 == 0 && lng1 == 0) || lat2 == 0 || lng2 == 0)
            {
                return -1;
            }
            float radLat1 = Rad(lat1);
            float radLat2 = Rad(lat2);
            float a = radLat1 - radLat2;
            float b = Rad(lng1 - lng2);
            float result = 2 * 6378137 * Mathf.Asin(Mathf.Sqrt(Mathf.Pow(Mathf.Sin(a / 2), 2) + Mathf.Cos(radLat1) * Mathf.Cos(radLat2) * Mathf.Pow(Mathf.Sin(b / 2), 2)));
            // Converts metres to the kilometres that SetDistanceText labels.
            result = result / 1000;
            return result;
        }

        private static float Rad(float d)
        {
            // Converts degrees to radians using pi written as a float literal.
            return d * 3.1415926535898f / 180.0f;
        }
    }
}
