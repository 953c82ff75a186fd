/*
 * Per-seat TotalMJ value holding one int, which is 0 in a new struct.
 */
namespace Common.Logic
{
    public struct SMJHuPaiInfo_GameSeatInfo_TotalMJ
    {
        public int n32PayFenShu;                     //码分
    }

}
