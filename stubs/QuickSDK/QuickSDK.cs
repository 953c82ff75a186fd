// Stand-in for the QuickSDK channel SDK (namespace quicksdk; the native SDK is not here): calls are
// recorded; a login answers as after the phone's user signs in (OnQuickLoginRet with the user id and a token the
// channel's stand-in server issued), exit ends the game; no payment ever succeeds by itself.
using System.Collections.Generic;
using UnityEngine;

namespace quicksdk
{
    /// <summary>Function ids for callFunction; the code only casts numbers to it.</summary>
    public enum FuncType
    {
    }

    public class GameRoleInfo
    {
        public string gameRoleBalance;
        public string gameRoleID;
        public string gameRoleLevel;
        public string gameRoleName;
        public string partyName;
        public string serverID;
        public string serverName;
        public string vipLevel;
        public string roleCreateTime;
        public string gameRoleGender;
        public string gameRolePower;
        public string partyId;
        public string professionId;
        public string profession;
        public string partyRoleId;
        public string partyRoleName;
        public string friendlist;
    }

    public class OrderInfo
    {
        public string goodsID;
        public string goodsName;
        public double amount;
        public int count;
        public string cpOrderID;
        public string extrasParams;
    }

    /// <summary>Receives SDK callbacks: here the login's.</summary>
    public abstract class QuickSDKListener : MonoBehaviour
    {
    }

    public class QuickSDK
    {
        static QuickSDK s_pcInstance;
        public QuickSDKListener m_pcListener;
        public bool m_bLoginAsked;
        public GameRoleInfo m_pcRoleInfo;
        public readonly List<OrderInfo> m_listOrders = new List<OrderInfo>();
        public readonly List<FuncType> m_listFunctions = new List<FuncType>();

        public static QuickSDK getInstance()
        {
            return s_pcInstance ?? (s_pcInstance = new QuickSDK());
        }

        public void setListener(QuickSDKListener listener) { m_pcListener = listener; }
        public void login()
        {
            m_bLoginAsked = true;
            m_pcListener.StartCoroutine(StandInPhone.Send(m_pcListener.gameObject, "OnQuickLoginRet", StandInPhone.SignIn(StandInPhone.s_szChannelUser), 0));
        }

        public void logout() { m_bLoginAsked = false; }
        public void exit() { Application.Quit(); }
        public void createRole(GameRoleInfo gameRoleInfo) { m_pcRoleInfo = gameRoleInfo; }
        public void pay(OrderInfo orderInfo, GameRoleInfo roleInfo) { m_listOrders.Add(orderInfo); m_pcRoleInfo = roleInfo; }
        public int channelType() { return 0; }
        public void callFunction(FuncType type) { m_listFunctions.Add(type); }
    }
}
