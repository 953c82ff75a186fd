/*
 * Panels that can be requested to open; ShopPanel, SignPanel and SharePanel take 3, 4 and 5
 * implicitly.
 */
namespace Common.Logic
{
    public enum EOpenPanelType
    {
        eOpenPanelType_None = 0,
        eOpenPanelType_GamePaenl = 1,//资源条
        eOpenPanelType_FriendPlayPanel = 2,
        eOpenPanelType_ShopPanel,
        eOpenPanelType_SignPanel,
        eOpenPanelType_SharePanel //分享面板
    }
}
