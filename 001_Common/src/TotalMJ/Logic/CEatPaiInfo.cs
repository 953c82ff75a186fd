/*
 * Plain data record for one eat action: the acting seat, the target seat, the target tile, and a
 * tile list that starts empty.
 */
using System.Collections.Generic;
using Common.Logic;

namespace TotalMJ.Logic
{
    public class CEatPaiInfo
    {
        public uint un32EatPaiGameSeatID;
        public uint un32EatPaiTarGameSeatID;
        public MJInfo_TotalMJ pcTarMJInfo;
        public List<MJInfo_TotalMJ> pcOPMJInfoList = new List<Common.Logic.MJInfo_TotalMJ>();  //吃牌列表
    }
}
