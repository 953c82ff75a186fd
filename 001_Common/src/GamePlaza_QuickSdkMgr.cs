/*
 * Wraps the QuickSDK singleton for channel builds: login, role upload, payment, logout, exit,
 * channel type and an anti-addiction call. The component stores itself in the static Instance on
 * Awake; the plaza main logic adds it when channels are enabled and calls PayQuickSDK from its
 * payment handler. Role and order data are copied from a Common_User into the SDK's string fields.
 */
using Common.Logic;
using UnityEngine;
using quicksdk;
/// <summary>
/// QuickSDK管理器
/// </summary>
public class GamePlaza_QuickSdkMgr : MonoBehaviour
{
	
	/// <summary>
	/// Set by the most recent Awake; null until a component has been added.
	/// </summary>
	public static GamePlaza_QuickSdkMgr Instance = null;
	void Awake()
	{
		Instance = this;
	}
	// Use this for initialization
	void Start () {
        // Gets the SDK instance early and discards the result.
        QuickSDK.getInstance();

    }

    //登录SDK
    public void LoginQuickSDK()
    {
        QuickSDK.getInstance().login();
    }

   
    /// <summary>
    /// Numbers become strings by concatenation. A Sex of 1 maps to male and any other value to
    /// female, and the fields with no user data get fixed placeholders.
    /// </summary>
    public void UploadRoleInfoQuickSDK(Common_User m_pcGameUser)
    {
        GameRoleInfo gameRoleInfo = new GameRoleInfo();
        {           
            gameRoleInfo.gameRoleBalance = "0";
            gameRoleInfo.gameRoleID = m_pcGameUser.GameUserID+"";
            gameRoleInfo.gameRoleLevel = m_pcGameUser.CurLevel+"";
            gameRoleInfo.gameRoleName = m_pcGameUser.NickName;
            gameRoleInfo.partyName = "无"; 
            gameRoleInfo.serverID = m_pcGameUser.CurGSID+"";
            gameRoleInfo.serverName = m_pcGameUser.CurGSID + "";
            gameRoleInfo.vipLevel = "0"; 
            gameRoleInfo.roleCreateTime = m_pcGameUser.RegistTime + "";
            if (m_pcGameUser.Sex == 1)
            {
                gameRoleInfo.gameRoleGender = "男";
            }
            else
            {
                gameRoleInfo.gameRoleGender = "女";
            }
            gameRoleInfo.gameRolePower = "0";        
            gameRoleInfo.partyId = "0";       
            gameRoleInfo.professionId = "0";       
            gameRoleInfo.profession = "无";       
            gameRoleInfo.partyRoleId = "0";       
            gameRoleInfo.partyRoleName = "0";       
            gameRoleInfo.friendlist = "无";
        }
        QuickSDK.getInstance().createRole(gameRoleInfo);
    }

    public void PayQuickSDK(ShopItemiInfo shopItemiInfo,Common_User m_pcGameUser,string cpOrderID)
    {
        OrderInfo orderInfo = new OrderInfo();
        GameRoleInfo gameRoleInfo = new GameRoleInfo();
        orderInfo.goodsID = shopItemiInfo.n32ItemID+""; 
        // Item IDs 9 through 16 inclusive are named diamonds and all others a monthly card, so ID
        // 12 gives 钻石 and ID 17 gives 月卡.
        if (shopItemiInfo.n32ItemID >= 9 && shopItemiInfo.n32ItemID <= 16)
        {
            orderInfo.goodsName = "钻石";
        }
        else
        {
            orderInfo.goodsName = "月卡";
        }
       
        orderInfo.amount = shopItemiInfo.n32MoneyRequire;
        orderInfo.count =(int) shopItemiInfo.n64ItemNum;
        //订单的唯一编号，回调通知时会发送给CP服务器，用于防止重复发货
        orderInfo.cpOrderID = cpOrderID;       
        orderInfo.extrasParams = "0";
        
        // The order's role info fills only some of the fields UploadRoleInfoQuickSDK sets; the
        // rest are left at the SDK's defaults.
        gameRoleInfo.gameRoleBalance = "0";
        gameRoleInfo.gameRoleID = m_pcGameUser.GameUserID.ToString();
        gameRoleInfo.gameRoleLevel = m_pcGameUser.CurLevel.ToString();
        gameRoleInfo.gameRoleName = m_pcGameUser.NickName;
        gameRoleInfo.partyName = "无";
        gameRoleInfo.serverID = m_pcGameUser.CurGSID+"";
        gameRoleInfo.serverName =m_pcGameUser.CurGSID+"";
        gameRoleInfo.vipLevel = "0";
        gameRoleInfo.roleCreateTime = m_pcGameUser.RegistTime + "";
       
        QuickSDK.getInstance().pay(orderInfo, gameRoleInfo);
    }


    //调用渠道SDK的登出接口
    public void LogoutQuickSDK()
    {
            QuickSDK.getInstance().logout();
    }

    //退出游戏
    public void ExitQuickSDK()
    {
            QuickSDK.getInstance().exit();
    }

    public int channelType()
    {
        return QuickSDK.getInstance().channelType();
    }

    /// 防沉迷接口
    /// 通过 QuickSDK.getInstance().callFunction(FuncType functionType)接口实现功能的执行
    public void FangChenMi()
    {
        // The anti-addiction function is called only for one application identifier; every other
        // build does nothing here.
        if (Application.identifier == "com.norlanix.dalnotix.g.baidu")
        {
            QuickSDK.getInstance().callFunction((FuncType)105);
        }
    }
}
