/*
 * Window states 0 to 2 plus aliases: Opened, ShowState and OPEN all equal Active, and
 * EWindowStatus_Hiding equals InActive, so ToString on 0 returns one of four names.
 */
namespace Common.Present
{
    public enum EWindowStatus
    {
        eWindowStatus_Active = 0,
        eWindowStatus_InActive = 1,
        eWindowStatus_Gray = 2,

        // Other spellings the callers use.
        eWindowStatus_Opened = eWindowStatus_Active,
        eWindowStatus_ShowState = eWindowStatus_Active,
        OPEN = eWindowStatus_Active,
        EWindowStatus_Hiding = eWindowStatus_InActive,
    }
}
