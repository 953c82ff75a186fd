// Stand-in for the game server and the web back end (neither is here): what they know, in memory —
// the users (guest, account and password, phone, WeChat), SMS codes sent, WeChat codes and channel tokens issued.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Logic;
using LitJson;

namespace StandIn.Servers
{
    public partial class CUser
    {
        public uint m_un32UserID;
        public string m_strName, m_strPwd, m_strNickName, m_strPhone = "", m_strWeiXinID = "", m_strQQID = "", m_strHeadUrl = "";
        public EGameUserLoginPlatform m_ePlatform;
        public EGameUserCate m_eCate = EGameUserCate.eGameUserCate_Player;
        public int m_n32VerifyCode, m_n32Score, m_n32RoomCard, m_n32Coupon, m_n32MerchantID, m_n32LoginNum;
        public long m_n64Gold = StandInState.s_n64NewUserGold;
        public uint m_un32Diamond, m_un32HeadID, m_un32Level = 1, m_un32Charm;
        public ulong m_un64RegistTime = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        public byte m_bSex = 1;
        public CSession m_pcSession;

        public bool Online => m_pcSession != null;
    }

    public partial class StandInState
    {
        public const long s_n64NewUserGold = 10000;

        public readonly List<CUser> m_listUsers = new List<CUser>();
        /// <summary>Phone number → the code last sent to it by SMS.</summary>
        public readonly Dictionary<string, string> m_dictSmsCodes = new Dictionary<string, string>();
        /// <summary>WeChat auth code → the WeChat user it was issued for (each is swapped once).</summary>
        public readonly Dictionary<string, string> m_dictWeiXinCodes = new Dictionary<string, string>();
        /// <summary>Channel user id → the token its channel's server issued and no login has taken yet.</summary>
        public readonly Dictionary<string, string> m_dictChannelTokens = new Dictionary<string, string>();
        public readonly Random m_pcRandom = new Random();
        /// <summary>The operator's settings (StandInSettings.json beside this program, read once when the program starts): the accounts (names) that are
        /// testers, whose user info says so and who may use the mahjong GM tools; the days away after which a login earns the
        /// comeback reward; the diamonds and club corn a new account starts with.</summary>
        public readonly HashSet<string> m_setTesters = new HashSet<string>(s_jdSettings["Testers"].Cast<JsonData>().Select(j => (string)j));
        public int m_n32ReturnAwardDays = (int)s_jdSettings["ReturnAwardDays"];
        readonly int m_n32NewUserDiamond = (int)s_jdSettings["NewUserDiamond"], m_n32NewUserRoomCard = (int)s_jdSettings["NewUserRoomCard"];
        uint m_un32NextUserID = 100001;

        /// <summary>A null name gives the platform's own: guests are Guest_ID.</summary>
        public CUser AddUser(string strName, string strPwd, EGameUserLoginPlatform ePlatform)
        {
            var pcUser = new CUser { m_un32UserID = m_un32NextUserID++, m_strPwd = strPwd, m_ePlatform = ePlatform, m_un32Diamond = (uint)m_n32NewUserDiamond,
                m_n32RoomCard = m_n32NewUserRoomCard };
            pcUser.m_strName = strName ?? "Guest_" + pcUser.m_un32UserID;
            pcUser.m_strNickName = pcUser.m_strName;
            m_listUsers.Add(pcUser);
            return pcUser;
        }

        static readonly JsonData s_jdSettings = JsonMapper.ToObject(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StandInSettings.json")));

        public CUser FindUser(string strName)
        {
            return m_listUsers.Find(u => u.m_strName == strName);
        }

        public string NewCode(int n32Digits)
        {
            return m_pcRandom.Next((int)Math.Pow(10, n32Digits - 1), (int)Math.Pow(10, n32Digits)).ToString();
        }
    }
}
