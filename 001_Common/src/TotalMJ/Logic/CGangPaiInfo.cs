/**CGangPaiInfo.cs
 * 杠牌相关信息类
 * */
using System.Collections.Generic;
using Common.Logic;

namespace TotalMJ.Logic
{
    /// <summary>
    /// Public-field record for one gang action with no logic of its own. pcOPMJInfoList starts as
    /// an empty list, so tiles can be added at once. pcTarMJInfo stays null and the three flags
    /// stay false until they are set.
    /// </summary>
    public class CGangPaiInfo
    {
        public uint un32GangPaiGameSeatID;                                      //杠操作所属座位ID
        public uint un32GangPaiTarGameSeatID;                                   //被杠操作所属座位ID
        public bool b_IfBuGang;
        public bool b_IFRuanGang;
        public MJInfo_TotalMJ pcTarMJInfo;                                      //被杠麻将信息
        public List<MJInfo_TotalMJ> pcOPMJInfoList = new List<Common.Logic.MJInfo_TotalMJ>();      //杠牌列表
        public bool b_QiangGang;
    }
}
