/**GameSeatPlayInfo.cs
 * 座位玩家信息类
 * */ 
using UnityEngine.UI;

namespace TotalMJ.Logic
{
    /// <summary>
    /// Bundle of Unity UI references for one seat's player details. It creates nothing itself, so
    /// every field is null until a caller assigns the scene components.
    /// </summary>
    public class GameSeatPlayInfo
    {
        public Image m_pcHeadImage;                     //头像图片
        public Text m_pcUserIDText;                     //玩家ID文本
        public Text m_pcUserNameText;                   //玩家名字文本
        public Text m_pcUserGoldText;                   //玩家积分文本
        public Text m_pcUserDiamondText;                //玩家钻石文本
        public Text m_pcUserPlayNumText;                //玩家对局局数文本
        public Text m_pcUserWinNumText;                 //玩家胜利局数文本
    }
}
