/**CPengPaiInfo.cs
 * 碰牌相关信息类
 * */
using System.Collections.Generic;
using Common.Logic;

namespace TotalMJ.Logic
{
    /// <summary>
    /// Public-field record for one peng action with no logic. pcOPMJInfoList starts empty and
    /// pcTarMJInfo stays null until it is assigned.
    /// </summary>
    public class CPengPaiInfo
    {
        public uint un32PengPaiGameSeatID;                                      //碰操作所属座位ID
        public uint un32PengPaiTarGameSeatID;                                   //被碰操作所属座位ID
        public MJInfo_TotalMJ pcTarMJInfo;                                      //被碰麻将信息
        public List<MJInfo_TotalMJ> pcOPMJInfoList = new List<MJInfo_TotalMJ>();  //碰牌列表
    }
}
