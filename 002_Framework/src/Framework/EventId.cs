namespace Framework
{
    /// <summary>
    /// Ids of the native SDK callbacks that UnityPluginListener passes on through
    /// CGameFramework_GameEvent. Hot-fix code listens with the plain numbers (2 WeChat pay,
    /// 11 YYB pay, 13 UC pay, 15 Baidu pay, 16 OPPO video, 18 Alipay, 19 wake-up string, 22 change
    /// user, 24 Huawei pay); 6 and 7 are pay success and pay cancel.
    /// </summary>
    public enum EventId
    {
        GAMEEVENT_ID_WX_LOGIN_RET = 1,
        GAMEEVENT_ID_WX_PAY_RET = 2,
        GAMEEVENT_ID_WX_SHARE_RET = 3,
        GAMEEVENT_ID_GET_IMAGE = 4,
        GAMEEVENT_ID_QUICK_LOGIN_RET = 5,
        GAMEEVENT_ID_UC_LOGIN_RET = 8,
        GAMEEVENT_ID_XIAOMI_LOGIN_RET = 9,
        GAMEEVENT_ID_XIAOMI_PAY_RET = 10,
        GAMEEVENT_ID_YYB_PAY_RET = 11,
        GAMEEVENT_ID_YYB_LOGIN_RET = 12,
        GAMEEVENT_ID_UC_PAY_RET = 13,
        GAMEEVENT_ID_BAIDU_LOGIN_RET = 14,
        GAMEEVENT_ID_BAIDU_PAY_RET = 15,
        GAMEEVENT_ID_OPPO_VIDEO_FINISH = 16,
        GAMEEVENT_ID_HUAWEI_LOGIN_RET = 17,
        GAMEEVENT_ID_ALIPAY_PAY_RET = 18,
        GAMEEVENT_ID_WAKEUP_STRING_RET = 19,
        GAMEEVENT_ID_USER_LOGOUT_RET = 22,
        GAMEEVENT_ID_HUAWEI_PAY_RET = 24,
    }
}
