/*
 * Picks the single user field that a change request alters, numbered 1 to 5, with 0 for none.
 */
using Common.Logic;

namespace GamePlaza.Logic
{
    public enum EChangGameUserInfoType
    {
        GameUserInfoType_None = 0,
        GameUserInfoType_UserName = 1,
        GameUserInfoType_UserSex = 2,
        GameUserInfoType_UserPwd = 3,
        GameUserInfoType_UserPhone = 4,
        GameUserInfoType_HeadIcon = 5,
    }
}
