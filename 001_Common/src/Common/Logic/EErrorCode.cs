namespace Common.Logic
{
    /// <summary>
    /// General error codes count up from -1000000 and stay below the other error ranges. eNormal is
    /// 0.
    /// </summary>
    public enum EErrorCode
    {
        eErrorCode_Begin = -1000000,
        eErrorCode_NoRendLimite = -999999,
        eErrorCode_NoNetwork = -999998,
        eErrorCode_InvalidUserState = -999997,
        eErrorCode_InvalidSeatID = -999996,
        eErrorCode_InvalidCompetitionState = -999995,
        eErrorCode_TheSeatIsNotEmpty = -999994,
        eErrorCode_NullCurCompetition = -999993,
        eErrorCode_InvalidCardIdx = -999992,
        eNormal = 0,
    }
}
