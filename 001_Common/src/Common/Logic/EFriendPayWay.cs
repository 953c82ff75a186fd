/*
 * Payment modes for friend rooms: None is 0, AAPay is 1 and HouseOwnerPay is 2.
 */
namespace Common.Logic
{
    public enum EFriendPayWay
    {
        eFriendPayWay_None = 0,
        eFriendPayWay_AAPay = 1,
        eFriendPayWay_HouseOwnerPay = 2,
    }
}
