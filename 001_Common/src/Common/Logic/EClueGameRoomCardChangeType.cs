/*
 * Kinds of room card change, numbered from None (0) up to All (4), the highest value.
 */
namespace Common.Logic
{
    public enum EClueGameRoomCardChangeType
    {
        eClueGameRoomCardChangeType_None = 0,
        eClueGameRoomCardChangeType_Enter = 1,
        eClueGameRoomCardChangeType_Out = 2,
        eClueGameRoomCardChangeType_CreateGameRoom = 3,
        eClueGameRoomCardChangeType_All = 4,
    }
}
