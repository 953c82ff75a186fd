/*
 * Seat result for CQMJ games, like the general record but without a diamond change.
 */
namespace Common.Logic
{
    public struct SGameAccountGameSeatRecord_CQMJ
    {
        public uint un32GameUserID;    // 玩家ID      

        public int n32ScoreChanged;    // 玩家积分变化

        public long dGoldChanged;        // 玩家金币变化

        public string pszNickName;    // 昵称
    }

}
