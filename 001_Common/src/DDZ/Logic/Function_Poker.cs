using System.Collections.Generic;

namespace Common.Logic
{
    /// <summary>
    /// 扑克(斗地主)的公共方法集合, the poker twin of Function_TotalMJ.
    /// Client card ids are rank*10+suit (suit 1-4): ranks 3-13, A = 14x and 2 = 15x (the server's 1x/2x
    /// plus 130), small joker 161, big joker 171. Ranks order the cards: 3 < ... < A(14) < 2(15) < 16 < 17.
    /// Hints are lists of ranks (card id / 10), as DDZ_PlayPanel matches them.
    /// </summary>
    public class Function_Poker
    {
        /// <summary>
        /// 获取相对座位ID：1=自己，2=下家(next to play)，3=对家，4=上家 (the play panel's GameSeat_1/2/4; with 3
        /// players the one before is 4, as Function_TotalMJ has it); 0 = no such seat
        /// </summary>
        public static uint GetRelativeGameSeatID(int n32GameRoomPlayerNum, uint un32SelfGameSeatID, uint un32TarGameSeatID)
        {
            uint un32Num = (uint)n32GameRoomPlayerNum;
            if (0 == un32TarGameSeatID || un32TarGameSeatID > un32Num)
            {
                return 0;
            }
            uint un32Relative = un32TarGameSeatID;
            if (0 != un32SelfGameSeatID && un32SelfGameSeatID <= un32Num)
            {
                un32Relative = (un32TarGameSeatID + un32Num - un32SelfGameSeatID) % un32Num + 1;
            }
            return (3 == un32Num && 3 == un32Relative) ? 4 : un32Relative;
        }

        public static List<byte> EnablePKToByteList(List<DDZ_PokerInfo> pcPKList)
        {
            List<byte> bCardList = new List<byte>();
            for (int i = 0; i < pcPKList.Count; i++)
            {
                bCardList.Add(pcPKList[i].bRealCardID);
            }
            return bCardList;
        }

        /// <summary>
        /// 客户端牌值转服务器牌值：A and 2 go back from 14x/15x to 1x/2x
        /// </summary>
        public static List<byte> DDZPaiToServerPai(List<byte> bCardList)
        {
            List<byte> bServerList = new List<byte>();
            for (int i = 0; i < bCardList.Count; i++)
            {
                bServerList.Add(bCardList[i] > 140 && bCardList[i] < 160 ? (byte)(bCardList[i] - 130) : bCardList[i]);
            }
            return bServerList;
        }

        /// <summary>
        /// 牌点 3-17 of a card id, in the client or the server encoding
        /// </summary>
        public static int GetPokerRank(byte bCardID)
        {
            int n32Rank = bCardID / 10;
            return (1 == n32Rank || 2 == n32Rank) ? n32Rank + 13 : n32Rank;
        }

        /// <summary>
        /// 牌型；DDZ_PASS when empty or no legal type
        /// </summary>
        public static enum_ddz_paixing checkddzpokertype(List<byte> bCardList)
        {
            int n32Top;
            return GetPaiXing(bCardList, out n32Top);
        }

        /// <summary>
        /// 能否出这手牌：an empty play (不出) only when there is a play to answer; otherwise a legal type
        /// that beats the last play (any legal type when leading)
        /// </summary>
        public static bool bifdealddz(List<byte> bLastList, List<byte> bCardList)
        {
            if (0 == bCardList.Count)
            {
                return bLastList.Count > 0;
            }
            int n32Top, n32LastTop;
            enum_ddz_paixing eType = GetPaiXing(bCardList, out n32Top);
            enum_ddz_paixing eLast = GetPaiXing(bLastList, out n32LastTop);
            if (enum_ddz_paixing.DDZ_PASS == eType)
            {
                return false;
            }
            if (enum_ddz_paixing.DDZ_PASS == eLast || enum_ddz_paixing.KING_BOMB == eType)
            {
                return true;
            }
            if (enum_ddz_paixing.FOUR_BOMB == eType && enum_ddz_paixing.FOUR_BOMB != eLast && enum_ddz_paixing.KING_BOMB != eLast)
            {
                return true;
            }
            return eType == eLast && bCardList.Count == bLastList.Count && n32Top > n32LastTop;
        }

        /// <summary>
        /// 手牌里是否有能出的牌(要得起)
        /// </summary>
        public static bool bifDDZMoreEnable(List<byte> bLastList, List<byte> bHandList)
        {
            return FindDDZPromptCards(bLastList, bHandList).Count > 0;
        }

        /// <summary>
        /// 提示：hint index 0.. -> ranks of a play from the hand that beats the last play (same type from low to
        /// high, then bombs, then the rocket); when leading, every rank group of the hand from low to high
        /// </summary>
        public static Dictionary<byte, List<byte>> FindDDZPromptCards(List<byte> bLastList, List<byte> bHandList)
        {
            Dictionary<byte, List<byte>> dicPrompt = new Dictionary<byte, List<byte>>();
            int[] an32Count = CountRanks(bHandList);
            int n32LastTop, g, k, w, s;
            enum_ddz_paixing eLast = GetPaiXing(bLastList, out n32LastTop);
            if (enum_ddz_paixing.DDZ_PASS == eLast)
            {
                for (int r = 3; r <= 17; r++)
                {
                    AddPrompt(dicPrompt, an32Count[r] > 0 ? TryShape(an32Count, r, an32Count[r], 1, 0, 0) : null);
                }
                return dicPrompt;
            }
            if (enum_ddz_paixing.KING_BOMB == eLast)
            {
                return dicPrompt;
            }
            GetShape(eLast, bLastList.Count, out g, out k, out w, out s);
            for (int t = n32LastTop + 1; t <= 17; t++)
            {
                AddPrompt(dicPrompt, TryShape(an32Count, t, g, k, w, s));
            }
            for (int t = 3; t <= 15 && enum_ddz_paixing.FOUR_BOMB != eLast; t++)
            {
                AddPrompt(dicPrompt, TryShape(an32Count, t, 4, 1, 0, 0));
            }
            if (an32Count[16] > 0 && an32Count[17] > 0)
            {
                AddPrompt(dicPrompt, new List<byte> { 16, 17 });
            }
            return dicPrompt;
        }

        private static void AddPrompt(Dictionary<byte, List<byte>> dicPrompt, List<byte> bRankList)
        {
            if (null != bRankList)
            {
                dicPrompt.Add((byte)dicPrompt.Count, bRankList);
            }
        }

        /// <summary>
        /// Cards per rank (index 3-17); index 0 holds the number of valid cards
        /// </summary>
        private static int[] CountRanks(List<byte> bCardList)
        {
            int[] an32Count = new int[18];
            for (int i = 0; i < bCardList.Count; i++)
            {
                int n32Rank = GetPokerRank(bCardList[i]);
                if (n32Rank >= 3 && n32Rank <= 17 && 0 < bCardList[i] % 10)
                {
                    an32Count[n32Rank]++;
                    an32Count[0]++;
                }
            }
            return an32Count;
        }

        /// <summary>
        /// 牌型 and its top rank (the highest rank of the main part), which decides between plays of a type
        /// </summary>
        private static enum_ddz_paixing GetPaiXing(List<byte> bCardList, out int n32Top)
        {
            int[] an32Count = CountRanks(bCardList);
            int n = bCardList.Count, g, k, w, s;
            n32Top = 17;
            if (2 == n && 1 == an32Count[16] && 1 == an32Count[17])
            {
                return enum_ddz_paixing.KING_BOMB;
            }
            // The bomb is tried first: 3333 also fits triple with single.
            for (int i = 0; i < 13 && n == an32Count[0]; i++)
            {
                enum_ddz_paixing eType = (enum_ddz_paixing)(0 == i ? (int)enum_ddz_paixing.FOUR_BOMB : i);
                if (!GetShape(eType, n, out g, out k, out w, out s))
                {
                    continue;
                }
                for (n32Top = 17; n32Top >= 3; n32Top--)
                {
                    if (null != TryShape(an32Count, n32Top, g, k, w, s))
                    {
                        return eType;
                    }
                }
            }
            n32Top = 0;
            return enum_ddz_paixing.DDZ_PASS;
        }

        /// <summary>
        /// Shape of a type of n cards: k consecutive ranks of g cards each (the main part) plus w wings of s
        /// cards each; false when n cards can't have this type
        /// </summary>
        private static bool GetShape(enum_ddz_paixing eType, int n, out int g, out int k, out int w, out int s)
        {
            g = 1; k = 1; w = 0; s = 0;
            int n32MinRun = 1;
            switch (eType)
            {
                case enum_ddz_paixing.SINGLE: break;
                case enum_ddz_paixing.TWIN: g = 2; break;
                case enum_ddz_paixing.TRIPLE: g = 3; break;
                case enum_ddz_paixing.TRIPLE_WITH_SINGLE: g = 3; w = 1; s = 1; break;
                case enum_ddz_paixing.TRIPLE_WITH_TWIN: g = 3; w = 1; s = 2; break;
                case enum_ddz_paixing.STRAIGHT_SINGLE: k = n; n32MinRun = 5; break;
                case enum_ddz_paixing.STRAIGHT_TWIN: g = 2; k = n / 2; n32MinRun = 3; break;
                case enum_ddz_paixing.PLANE_PURE: g = 3; k = n / 3; n32MinRun = 2; break;
                case enum_ddz_paixing.PLANE_WITH_SINGLE: g = 3; k = w = n / 4; s = 1; n32MinRun = 2; break;
                case enum_ddz_paixing.PLANE_WITH_TWIN: g = 3; k = w = n / 5; s = 2; n32MinRun = 2; break;
                case enum_ddz_paixing.FOUR_WITH_SINGLE: g = 4; w = 2; s = 1; break;
                case enum_ddz_paixing.FOUR_WITH_TWIN: g = 4; w = 2; s = 2; break;
                case enum_ddz_paixing.FOUR_BOMB: g = 4; break;
                default: return false;
            }
            return n == g * k + w * s && k >= n32MinRun;
        }

        /// <summary>
        /// Ranks of a play of the given shape with top rank t taken from the counted cards (the lowest wings,
        /// never of a main-part rank), or null when the cards don't have it. Runs of 2+ ranks stop at A.
        /// </summary>
        private static List<byte> TryShape(int[] an32Count, int t, int g, int k, int w, int s)
        {
            if (t > 17 || t - k + 1 < 3 || (k > 1 && t > 14))
            {
                return null;
            }
            int[] an32Rest = (int[])an32Count.Clone();
            List<byte> bRankList = new List<byte>();
            for (int r = t - k + 1; r <= t; r++)
            {
                if (an32Rest[r] < g)
                {
                    return null;
                }
                for (int i = 0; i < g; i++)
                {
                    bRankList.Add((byte)r);
                }
                an32Rest[r] = 0;
            }
            int n32Size = g * k + w * s;
            for (int r = 3; r <= 17 && s > 0; r++)
            {
                while (an32Rest[r] >= s && bRankList.Count < n32Size)
                {
                    for (int i = 0; i < s; i++)
                    {
                        bRankList.Add((byte)r);
                    }
                    an32Rest[r] -= s;
                }
            }
            return bRankList.Count == n32Size ? bRankList : null;
        }
    }
}
