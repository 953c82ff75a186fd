/*
 * Two mahjong data holders. One is a chosen operation with up to four tile numbers and card IDs, a
 * kong category and the b_IfBuGang flag, which defaults to false. The other is an operation
 * waiting on a seat, with its target tile and three operation tile numbers. Fields only.
 */
using UnityEngine;

using Framework;

namespace Common.Logic
{
    /// <summary>
    /// 麻将游戏操作项选择项
    /// </summary>
    public class SOPChoice_TotalMJ
    {
        public byte bChoiceMJNO1;
        public byte bChoiceMJNO2;
        public byte bChoiceMJNO3;
        public byte bChoiceMJNO4;
        public byte bChoiceCardID1;
        public byte bChoiceCardID2;
        public byte bChoiceCardID3;
        public byte bChoiceCardID4;

        public EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ;
        public bool b_IfBuGang = false;
    }

    /// <summary>
    /// 操作项的类型选择等待
    /// </summary>
    public class SOPCatePendIng
    {
        public int n32OPCatePending;

        public uint un32GameSeatID;

        public byte bTarMJPaiNO;
        public byte bTarMJPaiCardID;

        public byte bOPMJPaiNO1;
        public byte bOPMJPaiNO2;
        public byte bOPMJPaiNO3;
    }
}
