/*
 * Shared poker definitions: two integer constants, a rule set that adds four on/off flags to
 * CGameKindRule, and a card record that links a card ID to its scene object, which DDZ_PokerInfo
 * inherits unchanged.
 */
namespace Common.Logic
{
    using Framework;
    using UnityEngine;

    internal class Common_CommonDefine_Poker
    {
        public const int c_n32JipaiqiItemID = 20;
        public const int c_n32MaxGameSeatInRoom_Poker = 4;
    }

    public class CGameKindRule_DDZ : CGameKindRule
    {
        public bool rule_other_must_call;
        public bool rule_other_no_345;
        public bool rule_other_no_4with2;
        public bool rule_other_no_shuffle;
    }
    public class DDZ_PokerInfo : PokerInfo
    {
    }
    public class PokerInfo
    {
        public byte bRealCardID;
        public GameObject pcPKPaiGO;
    }
}
