/*
 * Holds the client's record of a player, each item exposed through a property: identity and login
 * data, balances, round counts, room and club membership, location, referral settings and display
 * choices. InitGameUser resets most of it to zero, empty strings or false, and clears the position
 * records, room dictionary and friend list. The constructor sets only the ID, name, password,
 * state and withdraw flag. The three position records, the room dictionary and the friend list are
 * created on first read, so their getters never return null. Setting GameUserState also records
 * the time of the change.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common.Logic
{
    public class Common_User   //游戏用户基本数据
    {
        /// <summary>
        /// Internal, so code in the same assembly can assign it directly, and that path skips the
        /// timestamp the GameUserState setter records.
        /// </summary>
        internal EUserState m_eGameUserState;                          //游戏用户状态
        
        uint m_un3GameUserID;                       //游戏用户ID
        int m_n32VerifyCode;                        //游戏用户校验码
        EGameUserCate m_eGameUserCate;              //游戏用户类型

        string m_pszGameUserName;                   //游戏用户名
        string m_pszGameUserWeiXinID;               //游戏用户微信ID
        string m_pszGameUserQQID;                   //游戏用户QQID
        string m_pszNickName;                       //游戏用户昵称
        string m_pszGameUserPwd;                    //游戏用推密码
        /// <summary>
        /// Reset to eGameUserLoginPlatform_None by InitGameUser and exposed as
        /// GameUserLoginPlatform.
        /// </summary>
        EGameUserLoginPlatform eGameUserLoginPlatform;
        int m_n32MerchantID;                        //商户ID

        byte m_bSex;                                //游戏用户性别

        long m_n64Score;                            //玩家积分
        long m_dGold;                               //玩家金币
        int m_n32GameRoomCard;                     //玩家游戏卡
        long m_n64Diamond;                          //玩家钻石
        int m_dCoupon;                             //玩家点卷

        int m_n32Payment; // 玩家付款总额
        bool m_bifPaymentAward; // 充值奖励

        /// <summary>
        /// Both this and the state-change second are reset to 0 by InitGameUser.
        /// </summary>
        ulong m_un64RegistTime;                     //用户注册时间
        uint m_un32LastGameUserStateChangeUTCSecond;        //玩家状态切换时间

        //游戏用户位置信息
        Common_UserPosInfo m_pCurPosInfo;  //玩家当前位置

        //游戏用户位置信息
        Common_UserPosInfo m_pcLastPosInfo;

        //游戏用户位置信息
        Common_UserPosInfo m_pcNewPosInfo;

        /// <summary>
        /// Held as a double, while the Gold balance above is a long.
        /// </summary>
        double m_dCurGoldInRoom;                //已下注金额

        int m_n32AppendedScore;                 //已补充的积分


        /// <summary>
        /// This and the two position properties below create their record on first read.
        /// InitGameUser's Clean calls therefore also allocate any record not used yet.
        /// </summary>
        public Common_UserPosInfo NewPosInfo    //游戏用户新的位置信息管理器指针
        {
            get
            {
                if (m_pcNewPosInfo == null)
                {
                    m_pcNewPosInfo = new Common_UserPosInfo();
                }

                return m_pcNewPosInfo;
            }
        }

        public Common_UserPosInfo CurPosInfo    //游戏用户当前位置信息管理器指针
        {
            get
            {
                if (m_pCurPosInfo == null)
                {
                    m_pCurPosInfo = new Common_UserPosInfo();
                }

                return m_pCurPosInfo;
            }
        }


        public Common_UserPosInfo LastPosInfo   //游戏用户老的位置信息管理器指针
        {
            get
            {
                if (m_pcLastPosInfo == null)
                {
                    m_pcLastPosInfo = new Common_UserPosInfo();
                }

                return m_pcLastPosInfo;
            }
        }

        /// <summary>
        /// All four round counters are zeroed by InitGameUser and have plain get/set properties
        /// below.
        /// </summary>
        uint m_un32PlayAllGameRoundNum;         //游戏玩家总局数
        uint m_un32WinAllGameRoundNum;          //游戏玩家总胜局数

        uint m_un32PlayThisGameRoundNum;        //游戏玩家玩游戏总局数
        uint m_un32WinThisGameRoundNum;         //游戏玩家赢了的总局数

        uint m_un32HeadImgID;                   //玩家头像的ID
        uint m_un32Level;                       //玩家等级
        uint m_un32Charm;                       //玩家魅力值
        string m_ps32Phone;                     //玩家手机号
        string m_pszHeaderIconURL;              //玩家头像URL

        bool bifAFK;                            //玩家是否取消了银行自动吸取游戏币

        bool m_bIfReturnAward;                  //是否有返水奖励反馈

        uint un32CurGSID;                       //玩家当前游戏服务器ID

        double m_dLongitude;                    //经度

        double m_dLatitude;                     //纬度


        uint un32ReferrerID;                           //推广员ID
        uint                        m_un32AwardPhoneNumPriceSec;                   //推广机制的配置：当返奖时的总下注大于这个总下注时的推广比，才获取奖励
        uint                         m_un32AwardAgentPriceSec;                     //推广机制的配置：当返奖时的总下注小于这个总下注时的推广比，才获取奖励

        public uint CurGSID
        {
            get { return un32CurGSID; }
            set { un32CurGSID = value; }
        }
        public bool bIfReturnAward
        {
            set { m_bIfReturnAward = value; }
            get { return m_bIfReturnAward; }
        }

        public bool BIfAFK
        {
            get { return bifAFK; }
            set { bifAFK = value; }
        }
        public uint ReferrerID
        {
            set { un32ReferrerID = value; }
            get { return un32ReferrerID; }
        }
        public uint AwardPhoneNumPriceSec
        {

            set { m_un32AwardPhoneNumPriceSec = value; }
            get { return m_un32AwardPhoneNumPriceSec; }
        }
        public uint AwardAgentPriceSec
        {

            set { m_un32AwardAgentPriceSec = value; }
            get { return m_un32AwardAgentPriceSec; }
        }

        bool b_IfLeaveGameRoom;                 //是否离开了游戏房间(是否退出房间)

        bool b_IfBuyMonthCard;                  //是否购买月卡

        /// <summary>
        /// Keyed by ulong and created lazily by EstablishGameRoomDic.
        /// </summary>
        Dictionary<ulong, SOPGameRoomInfo> m_pcEstablishGameRoomDic;  //登陆玩家创建的游戏房间

        /// <summary>
        /// Created lazily by GameUserFriendListInfo, and cleared rather than replaced by
        /// InitGameUser.
        /// </summary>
        List<FriendListInfo> m_pcGameUserFriendListInfo;  //玩家的好友列表

        public string GameUserPhone
        {
            get { return m_ps32Phone; }
            set { m_ps32Phone = value; }
        }
        
        public string GameUserName
        {
            get { return m_pszGameUserName; }
            set { m_pszGameUserName = value; }
        }
        public string GameUserPwd
        {
            get { return m_pszGameUserPwd; }
            set { m_pszGameUserPwd = value; }
        }
        public string NickName
        {
            get { return m_pszNickName; }
            set { m_pszNickName = value; }
        }
        public string WeiXinID
        {
            get { return m_pszGameUserWeiXinID; }
            set { m_pszGameUserWeiXinID = value; }
        }
        public string GameUserQQID
        {
            get { return m_pszGameUserQQID; }
            set { m_pszGameUserQQID = value; }
        }
        public int MerchantID
        {
            get { return m_n32MerchantID; }
            set { m_n32MerchantID = value; }
        }
        /// <summary>
        /// Returns the record to a baseline. It leaves these untouched, so they keep their values:
        /// sex, user category, GameUserState, payment total, payment award flag, the AFK,
        /// return-award, pause, third-party-login, login-succeeded and voluntary-withdraw flags,
        /// the club fields, GamePlazaClubInfo and CurGameMoudelID.
        /// </summary>
        public void InitGameUser()
        {
            m_un3GameUserID = 0;
            m_n32VerifyCode = 0;
            
            m_pszGameUserName = "";
            m_pszGameUserWeiXinID = "";
            m_pszGameUserQQID = "";
            m_pszNickName = "";
            m_pszGameUserPwd = "";
            eGameUserLoginPlatform = EGameUserLoginPlatform.eGameUserLoginPlatform_None;
            m_n32MerchantID = 0;
            m_n64Score = 0;
            m_dGold = 0;
            m_n32GameRoomCard = 0;
            m_n64Diamond = 0;
            m_dCoupon = 0;
            m_un64RegistTime = 0;
            m_un32LastGameUserStateChangeUTCSecond = 0;
            // These calls go through the lazy getters, so each position record is created first if
            // it was still null.
            CurPosInfo.Clean();
            LastPosInfo.Clean();
            NewPosInfo.Clean();
            m_dCurGoldInRoom = 0;
            m_n32AppendedScore = 0;
            m_un32PlayAllGameRoundNum = 0;
            m_un32WinAllGameRoundNum = 0;
            m_un32PlayThisGameRoundNum = 0;
            m_un32WinThisGameRoundNum = 0;
            m_un32HeadImgID = 0;
            m_un32Level = 0;
            m_un32Charm = 0;
            m_ps32Phone = "";
            m_pszHeaderIconURL = "";
            un32CurGSID = 0;
            m_dLongitude = 0;
            m_dLatitude = 0;

            un32ReferrerID = 0;
            m_un32AwardPhoneNumPriceSec = 0;
            m_un32AwardAgentPriceSec = 0;
            // Set to true here, while a newly constructed record holds false until this method
            // runs.
            b_IfLeaveGameRoom = true;
            b_IfBuyMonthCard = false;
            // Cleared in place through the getters. A dictionary or list supplied through a setter
            // is emptied rather than replaced, so every other holder of the same instance sees it
            // empty too.
            EstablishGameRoomDic.Clear();
            GameUserFriendListInfo.Clear();
            m_eLastState = EGameQuitGameRoomState.eGameQuitGameRoomState_None;
            // Drops only this reference to the head sprite; the Sprite object is not destroyed
            // here.
            m_pcGameUserHaed = null;
            m_bIfRealNameAuthentication = false;
            m_bIfIntoRoom = false;
            m_n32RoleModel = 0;
            m_n32TableModel = 0;
            m_n32BackGroundModel = 0;
        }
        bool m_bIfUserPause;       //用户暂停中   
        public bool IfUserPause
        {
            set { m_bIfUserPause = value; }
            get { return m_bIfUserPause; }
        }
        bool m_bIfThirdpartyLogin; // 是否第三方登录
        public bool IfThirdpartyLogin
        {
            set { m_bIfThirdpartyLogin = value; }
            get { return m_bIfThirdpartyLogin; }
        }

        bool m_bIfLoginSucceed; // 是否登陆成功
        public bool IfLoginSucceed
        {
            set { m_bIfLoginSucceed = value; }
            get { return m_bIfLoginSucceed; }
        }
        bool m_bIfRealNameAuthentication;       // 是否通过了实名认证
        public bool IfRealNameAuthentication
        {
            set { m_bIfRealNameAuthentication = value; }
            get { return m_bIfRealNameAuthentication; }
        }

        public byte Sex
        {
            set { m_bSex = value; }
            get { return m_bSex; }
        }
        public long Score
        {
            set { m_n64Score = value; }
            get { return m_n64Score; }
        }
        public long Diamond
        {
            set { m_n64Diamond = value; }
            get { return m_n64Diamond; }
        }
        public int Coupon
        {
            set { m_dCoupon = value; }
            get { return m_dCoupon; }
        }

        public EUserState GameUserState
        {
            set 
            { 
                // Each assignment through this setter also stores the current client UTC second,
                // narrowed to uint, even when the new state equals the old one.
                m_eGameUserState = value;
               LastGameUserStateChangeUTCSecond =(uint)CTools.GetClientUTCSec();
            }
            get { return m_eGameUserState; }
        }
        public double CurGoldInRoom
        {
            set { m_dCurGoldInRoom = value; }
            get { return m_dCurGoldInRoom; }
        }
        public int AppendedScore
        {
            set { m_n32AppendedScore = value; }
            get { return m_n32AppendedScore; }
        }

        bool m_bIfIntoRoom;

        bool m_bIfVoluntarilyWithdrawFromTheRoom;
        public bool IfVoluntarilyWithdrawFromTheRoom
        {
            set { m_bIfVoluntarilyWithdrawFromTheRoom = value; }
            get { return m_bIfVoluntarilyWithdrawFromTheRoom; }
        }

        public long Gold
        {
            set { m_dGold = value; }
            get { return m_dGold; }
        }
      public  int  GameRoomCard
        {
            set { m_n32GameRoomCard = value; }
            get { return m_n32GameRoomCard; }
        }
        public ulong RegistTime
        {
            set { m_un64RegistTime = value; }
            get { return m_un64RegistTime; }
        }
        public uint LastGameUserStateChangeUTCSecond
        {
            set { m_un32LastGameUserStateChangeUTCSecond = value; }
            get { return m_un32LastGameUserStateChangeUTCSecond; }
        }
 
        EGameQuitGameRoomState m_eLastState;    //游戏用户上次离开游戏桌子的离开类型
        //--------玩家在客户端选择的游戏场景和个人喜好信息

        int m_n32RoleModel;         //玩家所选择的的角色皮肤1 
        int m_n32TableModel;        //玩家所选择的的桌布皮肤1  
        int m_n32BackGroundModel;   //玩家所选择的的背景音乐皮肤1

        public int RoleModel
        {
            set { m_n32RoleModel = value; }
            get { return m_n32RoleModel; }
        }
        public int TableModel
        {
            set { m_n32TableModel = value; }
            get { return m_n32TableModel; }
        }
        public int BackGroundModel
        {
            set { m_n32BackGroundModel = value; }
            get { return m_n32BackGroundModel; }
        }

        UnityEngine.Sprite m_pcGameUserHaed;   //玩家的头像

        uint m_un32ClubID;
        uint m_un32FloorID;
        uint m_un32GameRoomNO;
        int m_n32ClubPwd;

        string m_ClubName;
        Common_Club m_pcCommon_Club;
        public bool IfBuyMonthCard
        {
            set { b_IfBuyMonthCard = value; }
            get { return b_IfBuyMonthCard; }
        }
        /// <summary>
        /// Reset to false by InitGameUser, independently of IfLeaveGameRoom, which InitGameUser
        /// sets to true.
        /// </summary>
        public bool bIfIntoRoom { get => m_bIfIntoRoom; set => m_bIfIntoRoom = value; }

        public string ClubName { get => m_ClubName; set => m_ClubName = value; }
        public int n32ClubPwd { get => m_n32ClubPwd; set => m_n32ClubPwd = value; }
        public uint un32ClubID { get => m_un32ClubID; set => m_un32ClubID = value; }
        public uint un32FloorID { get => m_un32FloorID; set => m_un32FloorID = value; }
        public uint un32GameRoomNO { get => m_un32GameRoomNO; set => m_un32GameRoomNO = value; }
        public EGameUserLoginPlatform GameUserLoginPlatform { get => eGameUserLoginPlatform; set => eGameUserLoginPlatform = value; }
        public Common_Club GamePlazaClubInfo { get => m_pcCommon_Club; set => m_pcCommon_Club = value; }
        public Sprite GameUserHaed { get => m_pcGameUserHaed; set => m_pcGameUserHaed = value; }
        public EGameQuitGameRoomState LastQuitState
        {
            set { m_eLastState = value; }
            get { return m_eLastState; }
        }

        public bool IfLeaveGameRoom
        {
            set { b_IfLeaveGameRoom = value; }
            get { return b_IfLeaveGameRoom; }
        }
        public uint WinAllGameRoundNum {
            get { return m_un32WinAllGameRoundNum; }
            set { m_un32WinAllGameRoundNum = value; }
        }
        public uint PlayAllGameRoundNum {
            get { return m_un32PlayAllGameRoundNum; }
            set { m_un32PlayAllGameRoundNum = value; }
        }
        public uint WinThisGameRoundNum {
            get { return m_un32WinThisGameRoundNum; }
            set { m_un32WinThisGameRoundNum = value; }
        }
        public uint PlayThisGameRoundNum {
            get { return m_un32PlayThisGameRoundNum; }
            set { m_un32PlayThisGameRoundNum = value; }
        }
        public uint CurLevel {
            get { return m_un32Level; }
            set { m_un32Level = value; }
        }

        public uint CurCharm
        {
            get { return m_un32Charm; }
            set { m_un32Charm = value; }
        }
        public uint HeadImgID
        {
            get { return m_un32HeadImgID; }
            set { m_un32HeadImgID = value; }
        }

        public string HeaderIconURL
        {
            set { m_pszHeaderIconURL = value; }
            get { return m_pszHeaderIconURL; }
        }


        public uint GameUserID
        {
            set { m_un3GameUserID = value; }
            get { return m_un3GameUserID; }
        }

        public EGameUserCate GameUserCate   //玩家登陆渠道
        {
            set { m_eGameUserCate = value; }
            get { return m_eGameUserCate; }
        }

        public int VerifyCode             //校验码
        {
            set { m_n32VerifyCode = value; }
            get { return m_n32VerifyCode; }
        }

        public int n32Payment
        {
            set { m_n32Payment = value; }
            get { return m_n32Payment; }
        }

        public bool bifPaymentAward
        {
            set { m_bifPaymentAward = value; }
            get { return m_bifPaymentAward; }
        }

        /// <summary>
        /// Sets only a few fields, so the other strings stay null until InitGameUser runs;
        /// WeiXinID, for example, reads null on a new object and "" after InitGameUser. The state
        /// is written to the field directly, so LastGameUserStateChangeUTCSecond stays 0.
        /// </summary>
        public Common_User()
        {
            m_un3GameUserID = 0;
            m_pszGameUserName = "";
            m_pszGameUserPwd = "";
           
            m_eGameUserState = EUserState.eUserState_None;
            IfVoluntarilyWithdrawFromTheRoom = false;
        }

        public Dictionary<ulong, SOPGameRoomInfo> EstablishGameRoomDic  //登陆玩家创建的游戏房间
        {
            // Accepts null, in which case the next get replaces it with a new empty dictionary.
            set { m_pcEstablishGameRoomDic = value; }
            get{
                if ( m_pcEstablishGameRoomDic == null )
                {
                    m_pcEstablishGameRoomDic = new Dictionary<ulong, SOPGameRoomInfo>();
                }
                   
                return m_pcEstablishGameRoomDic;}
        }

        //用户的好友列表
        public List<FriendListInfo> GameUserFriendListInfo
        {
            // Accepts null, in which case the next get replaces it with a new empty list.
            set { m_pcGameUserFriendListInfo = value; }
            get
            {
                if (m_pcGameUserFriendListInfo == null)
                {
                    m_pcGameUserFriendListInfo = new List<FriendListInfo>();
                }

                return m_pcGameUserFriendListInfo;
            }
        }

        //地理位置经度
        public double Longitude  //经度
        {
            set { m_dLongitude = value; }
            get { return m_dLongitude; }
        }
  
        //地理位置纬度
        public double Latitude  
        {
            set { m_dLatitude = value; }
            get { return m_dLatitude; }
        }

      

        /// <summary>
        /// 记录用户当前切换到的游戏模块ID（用于切换账号时判断）
        /// </summary>
        public uint CurGameMoudelID
        {
            // InitGameUser does not reset this, so the value stays the same when InitGameUser
            // runs.
            set { curGameMoudelID = value; }
            get { return curGameMoudelID; }
        }
        uint curGameMoudelID;
    }
}
