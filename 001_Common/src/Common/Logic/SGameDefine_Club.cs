/*
 * Club member ranks and the states of a club application, each with None at zero.
 */
namespace Common.Logic
{
    public enum EClubMemberPosition
    {
        eClubMemberPosition_None = 0,
        eClubMemberPosition_Owner = 1,
        eClubMemberPosition_Manager = 2,
        eClubMemberPosition_Normal = 3,
    }

    public enum EClubApplicationType
    {
        eClubApplicationType_None = 0,
        eClubApplicationType_WaitFor = 1,
        eClubApplicationType_Success = 2,
        eClubApplicationType_Fail = 3,
    }
}
