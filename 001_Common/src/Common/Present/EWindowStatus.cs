namespace Common.Present
{
    /// <summary>
    /// Active is 0, so a default value means active.
    /// </summary>
    public enum EWindowStatus
    {
        eWindowStatus_Active = 0,
        eWindowStatus_InActive = 1,
        eWindowStatus_Gray = 2,
    }
}
