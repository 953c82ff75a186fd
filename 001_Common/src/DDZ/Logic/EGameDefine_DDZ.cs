namespace DDZ.Logic
{
    /// <summary>
    /// 斗地主房间的上限值：seat IDs run from 1 to 3.
    /// </summary>
    public enum EGameMaxValue
    {
        eGameMaxValue_GameSeatCount = 3,
    }

    /// <summary>
    /// 房间操作返回值：成功返回0，失败返回错误码
    /// </summary>
    public enum EGameRlt
    {
        EGameRlt_RltSucess = 0,
        EGameRlt_UserNotFindInRoom = 1,
    }
}
