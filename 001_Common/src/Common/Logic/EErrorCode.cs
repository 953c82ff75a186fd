/*
 * Result codes. Client-side failures count up from -1000000, zero means normal or success, and a
 * final group gives new names to mahjong error codes.
 */
namespace Common.Logic
{
    public enum EErrorCode
    {
        /// <summary>
        /// Each failure code is one above the previous one, running from -999999 to -999990.
        /// </summary>
        eErrorCode_Begin = -1000000,
        eErrorCode_NoRendLimite = -999999,
        eErrorCode_NoNetwork = -999998,
        eErrorCode_InvalidUserState = -999997,
        eErrorCode_InvalidSeatID = -999996,
        eErrorCode_InvalidCompetitionState = -999995,
        eErrorCode_TheSeatIsNotEmpty = -999994,
        eErrorCode_NullCurCompetition = -999993,
        eErrorCode_InvalidCardIdx = -999992,
        eErrorCode_InvalidParam = -999991,
        eErrorCode_PreconditionFail = -999990,
        eNormal = 0,

        // Return codes of the TotalMJ OnUIAsk_* methods: the mahjong codes of EErrorCode_TotalMJ.
        eErrorCode_Success = eNormal,
        /// <summary>
        /// These casts copy the EErrorCode_TotalMJ values (-299995 and nearby), so an int returned
        /// under either enum compares equal. Changing a TotalMJ value changes these members too.
        /// </summary>
        eErrorCode_GameRoomNotFound = (int)EErrorCode_TotalMJ.eMJErrorCode_NullGameRoom,
        eErrorCode_GameSeatNotFound = (int)EErrorCode_TotalMJ.eMJErrorCode_NullGameSeat,
        eErrorCode_GameRoomNotPlaying = (int)EErrorCode_TotalMJ.eMJErrorCode_InvalidGameRoomStae,
        eErrorCode_GameSeatNotInOPState = (int)EErrorCode_TotalMJ.eMJErrorCode_InvalidGameSeatStae,
        eErrorCode_OperationNotAllowed = (int)EErrorCode_TotalMJ.eMJErrorCode_InvalidOperation,
        eErrorCode_MJPaiNotFind = (int)EErrorCode_TotalMJ.eMJErrorCode_CantNotFindTheMJNO,
        eErrorCode_ThisMJPaiCanNotDiscard = (int)EErrorCode_TotalMJ.eMJErrorCode_InvalidMJState,
    }
}
