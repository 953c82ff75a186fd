/*
 * Seat result for JLMJ games, with the same four fields as the CQMJ record.
 */
namespace Common.Logic
{
    public struct SGameAccountGameSeatRecord_JLMJ
    {
        public uint un32GameUserID;    // 玩家ID      

        public int n32ScoreChanged;    // 玩家积分变化

        public long dGoldChanged;        // 玩家金币变化

        public string pszNickName;    // 昵称
    }
}
