/*
 * One seat's result after a game; as a struct, its default has zero changes and a null nickname.
 */
namespace Common.Logic
{
    public struct SGameAccountGameSeatRecord
    {
        public uint un32GameUserID;    // 玩家ID      

        public int n32ScoreChanged;    // 玩家积分变化    

        public long n64GoldChanged; // 玩家金币变化

        public long n64DiamondChanged;  // 玩家钻石变化

        public string pszNickName;    // 昵称
    }
}
