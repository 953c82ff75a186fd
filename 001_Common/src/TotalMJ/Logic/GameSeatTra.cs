/**GameSeatTra.cs
 * 座位转换信息类
 * */ 
using UnityEngine.UI;
using UnityEngine;

namespace TotalMJ.Logic
{
    /// <summary>
    /// Bundle of Unity scene references for one seat's on-table display: transforms for panels,
    /// Text and Image components, and GameObjects used as markers that are switched on and off. It
    /// holds no logic, so each reference is null until it is assigned.
    /// </summary>
    public class GameSeatTra
    {
        /// <summary>
        /// Seat position relative to the local player rather than the server seat ID, so the same
        /// seat can sit in a different slot on each client.
        /// </summary>
        public uint un32RelativeGameSeatID;                 //相对ID

        public Transform PlayNameTra;                       //开局后面板
        public Transform FenShuTra;                         //开局分数面板
        public Transform DanNumTra;                         //开局段数面板

        public Text pcUserNameText;                         //座位上玩家名文本
        public Text pcValueTransText;                       //座位上玩家分数名文本
        public Image pcFaceTransImage;                      //座位上玩家头像
        public Transform pcReadyImg;                        //准备按钮标识框
        public Transform pcDingQueImgTrans;                 //定缺图片标识

        public GameObject pcAddGO;                          //加入按钮
        public GameObject pcGameBankerImg;                  //游戏庄家标识
        public GameObject pcDebtImage;                      //破产图片
        public GameObject pcWaitPayImage;                   //破产待支付图片
        public GameObject pcTingPaiImage;                   //听牌提示图片

        public GameObject pcPiaoFenInfo;                    //漂分界面
        public Text pcPiaoFenInfoText;                      //漂分数目

        /// <summary>
        /// Nested holder for the seat's player-detail widgets. It is not created here and stays
        /// null until it is assigned.
        /// </summary>
        public GameSeatPlayInfo m_pcGameSeatPlayInfo;       //座位玩家信息

    }
}
