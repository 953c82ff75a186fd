/*
 * Defines three internal message-number enums for MJ, each counting up by one from a base of
 * 100000. Two have names reading FromGS and the third has names reading FromGC. Because they share
 * the base, the same integer names different messages in different enums. The two FromGS enums
 * also diverge in order from offset 13, so casting a value from one to the other gives a different
 * message.
 */
namespace TotalMJ.Logic
{
    /// <summary>
    /// Internal, so visible only within its assembly. The trailing // N comments count members
    /// after the base, so comment N matches value 100000 + N; for example,
    /// eMsgToGCMJFromGS_NotifyGameUserDiscardMJPai, marked 17, is 100017.
    /// </summary>
    enum EMsgToGCMJFromGS
    {
        /// <summary>
        /// Base value; it shares both its name and the number 100000 with the base of
        /// EMsgToGCSCMJFromGS, which is legal because enum members are scoped to their own enum.
        /// </summary>
        eMsgToGCMJFromGS_Begin = 100000,
        /// <summary>
        /// Value 100001. The eMsgToGCFromGS_ prefix used here and on a few later members does not
        /// affect numbering, which is by position only.
        /// </summary>
        eMsgToGCFromGS_AskRet,                          // 1.    应答
        eMsgToGCFromGS_NotifyGSGameUserInfo,            // 2.    游戏玩家数据
        eMsgToGCMJFromGS_NotifyGameHallBaseInfo,        // 3.    游戏大厅基础数据
        eMsgToGCFromGS_NotifyGameBankerChange,          // 4.    游戏庄家通知
        eMsgToGCMJFromGS_NotifyGameUserEnterGameRoom,   // 5.    游戏用户进入房间
        eMsgToGCMJFromGS_NotifyGameUserLeaveGameRoom,   // 6.    游戏用户离开房间
        eMsgToGCMJFromGS_NotifyGameRoomDetailInfo,      // 7.    游戏房间详细信息
        eMsgToGCMJFromGS_NotifyGameSeatStateChange,     // 8.    游戏座位状态通知
        eMsgToGCMJFromGS_NotifyGameRoomStateChange,     // 9.    游戏房间状态通知
        eMsgToGCMJFromGS_NotifyGameRoundBegin,          // 10.   游戏局开始通知
        eMsgToGCMJFromGS_NotifyDiceInfo,                // 11.   游戏骰子信息
        eMsgToGCMJFromGS_NotifyDealMJPai,               // 12.   派牌
        eMsgToGCMJFromGS_NotifyGameUserHuanSanZhangInfo,// 13.   游戏换三章信息
        eMsgToGCMJFromGS_NotifyHuanSanZhangResult,      // 14.   换三章结果
        eMsgToGCMJFromGS_NotifyGameUserConnectionState, // 15.   游戏玩家连接状态
        eMsgToGCMJFromGS_NotifyGameUserDingQueResult,   // 16.   游戏玩家定缺结果
        eMsgToGCMJFromGS_NotifyGameUserDiscardMJPai,    // 17.   游戏用户打牌
        eMsgToGCMJFromGS_NotifyGameUserEatMJPai,        // 18.   游戏用户吃牌
        eMsgToGCMJFromGS_NotifyGameUserPengMJPai,       // 19.   游戏用户碰牌
        eMsgToGCMJFromGS_NotifyGameUserGangMJPai,       // 20.   游戏用户杠牌
        eMsgToGCMJFromGS_NotifyGameUserHuMJPai,         // 21.   游戏用户胡牌
        eMsgToGCMJFromGS_NotifyGameUserHandMJPaiList,   // 22.   游戏用户手牌
        eMsgToGCMJFromGS_NotifyGameUserSpeek,           // 23.   游戏用户喊话
        eMsgToGCMJFromGS_NotifyCanTingPaiList,          // 24.   可听牌列表
        /// <summary>
        /// From here most offset comments carry no description, but their numbers still match
        /// positions: this member is 100025.
        /// </summary>
        eMsgToGCMJFromGS_NotifyTingPaiFlag,             // 25.   
        eMsgToGCMJFromGS_NotifyGameAccount,             // 26.   
        eMsgToGCMJFromGS_NotifyGameRoundEndInfo,        // 27.   
        eMsgToGCMJFromGS_NotifyDismissVoteInfo,         // 28.   
        eMsgToGCMJFromGS_NotifyDismissVoteResult,       // 29.   
        eMsgToGCMJFromGS_NotifyGameSeatBaoJiao,         // 30.   
        eMsgToGCMJFromGS_NotifyGameUserEarthPos,        // 31.   
        eMsgToGCMJFromGS_NotifyHuanShanZhangTips,       // 32.   
        eMsgToGCMJFromGS_NotifyTuoGuanInfo,             // 33.   
        eMsgToGCMJFromGS_NotifyExchangeMJPai,           // 34.  
        eMsgToGCMJFromGS_NotifyTipsInfo,                // 35.   
        eMsgToGCMJFromGS_NotifyGameSeatBankrupt,        // 36.   破产
        eMsgToGCMJFromGS_NotifyGameUserChatExpression,  // 37.  
        eMsgToGCMJFromGS_NotifyGameUserChatPhrase,      // 38.   
        eMsgToGCMJFromGS_NotifyGameRoomEndInfo,         // 39.   
        eMsgToGCMJFromGS_NotifyKickoutGameRoom,         // 40.   
        eMsgToGCMJFromGS_NotifyTableMJPaiNum,           // 41.   
        eMsgToGCMJFromGS_NotifyLaiZiPiMJInfo,           // 42.   
        eMsgToGCMJFromGS_NotifyRepayDebtInfo,           // 43.   
        eMsgToGCMJFromGS_NotifyRollBackQiangGangMJPaiToPengMJPai,// 44.   
        eMsgToGCMJFromGS_NotifyGameUserConnectionCollide,// 45.  
        eMsgToGCMJFromGS_NotifyCurJiaoPaiList,          // 46.  
        eMsgToGCMJFromGS_NotifyBaoMJPaiInfo,            // 47.  
        eMsgToGCMJFromGS_NotifyGameSeatHuanShuInfo,     // 48.  
        eMsgToGCMJFromGS_NotifyGameSeatScoreChange,     // 49.  
        eMsgToGCMJFromGS_NotifyGameSeatGoldChange,      // 50.  
        eMsgToGCMJFromGS_NotifyGameSeatDiamondChange,   // 51.  
        eMsgToGCMJFromGS_NotifyGameUserGangPaiFenShu,   // 52.  
        eMsgToGCMJFromGS_TingPaiDetailInfo,             // 53.  
        eMsgToGCMJFromGS_NotifyGameSeatPiaoFen,         // 54.  

        /// <summary>
        /// Value 100055; the blank lines around it do not affect the count.
        /// </summary>
        eMsgToGCMJFromGS_NotifyMaiMaMJPaiList,          // 55.  

        /// <summary>
        /// Value 100056, matching its offset comment.
        /// </summary>
        eMsgToGCFromGS_JSONMsg,                         //56
        eMsgToGCFromGS_NotifyTimer,                     // 57. 定时器通知
        /// <summary>
        /// Value 100058, the last in this enum; a member added after it takes 100059 and leaves
        /// every earlier value unchanged.
        /// </summary>
        eMsgToGCFromGS_NotifyGangShangJieHuaMJPaiList,  // 58. 通知杠上开华的牌
        
    }
    /// <summary>
    /// Same base and many of the same names as EMsgToGCMJFromGS, but with fewer members in a
    /// different order, so the two disagree from offset 13 on. There 100013 is
    /// eMsgToGCMJFromGS_NotifyGameUserHuanSanZhangInfo; here it is
    /// eMsgToGCMJFromGS_NotifyHuanSanZhangResult. An explicit cast between the two enums keeps the
    /// number, not the meaning.
    /// </summary>
    enum EMsgToGCSCMJFromGS
    {
        /// <summary>
        /// Value 100000. This enum has no per-member number comments, so each value must be counted
        /// from here; eMsgToGCMJFromGS_AskRet, the next member, is 100001.
        /// </summary>
        eMsgToGCMJFromGS_Begin = 100000,
        eMsgToGCMJFromGS_AskRet,
        eMsgToGCMJFromGS_NotifyGSGameUserInfo,
        eMsgToGCMJFromGS_NotifyGameHallBaseInfo,
        eMsgToGCMJFromGS_NotifyGameBankerChange,
        eMsgToGCMJFromGS_NotifyGameUserEnterGameRoom,
        eMsgToGCMJFromGS_NotifyGameUserLeaveGameRoom,
        eMsgToGCMJFromGS_NotifyGameRoomDetailInfo,
        eMsgToGCMJFromGS_NotifyGameSeatStateChange,
        eMsgToGCMJFromGS_NotifyGameRoomStateChange,
        eMsgToGCMJFromGS_NotifyGameRoundBegin,
        eMsgToGCMJFromGS_NotifyDiceInfo,
        eMsgToGCMJFromGS_NotifyDealMJPai,
        /// <summary>
        /// Value 100013. No HuanSanZhangInfo member precedes it as in EMsgToGCMJFromGS, so it sits
        /// one lower than its namesake there at 100014.
        /// </summary>
        eMsgToGCMJFromGS_NotifyHuanSanZhangResult,
        eMsgToGCMJFromGS_NotifyGameUserConnectionState,
        eMsgToGCMJFromGS_NotifyGameUserDingQueResult,
        /// <summary>
        /// Value 100016, while eMsgToGCMJFromGS_NotifyGameUserDiscardMJPai in the other enum is
        /// 100017; names in this enum also drop the Pai suffix.
        /// </summary>
        eMsgToGCMJFromGS_NotifyGameUserDiscardMJ,
        eMsgToGCMJFromGS_NotifyGameUserPengMJ,
        eMsgToGCMJFromGS_NotifyGameUserGangMJ,
        eMsgToGCMJFromGS_NotifyGameUserHuMJ,
        eMsgToGCMJFromGS_NotifyGameUserChat,
        eMsgToGCMJFromGS_NotifyGameUserSpeek,
        eMsgToGCMJFromGS_NotifyKickOutGameUser,
        eMsgToGCMJFromGS_NotifyAgreeKickOutGameUser,
        eMsgToGCMJFromGS_NotifyDenyKickOutGameUser,
        eMsgToGCMJFromGS_NotifyKickOutGameUserResult,
        eMsgToGCMJFromGS_NotifyOperationTips,
        eMsgToGCMJFromGS_NotifyCanTingPaiList,
        eMsgToGCMJFromGS_NotifyTingPaiFlag,
        eMsgToGCMJFromGS_NotifyGameAccount,
        eMsgToGCMJFromGS_NotifyHuanSanZhangAskDone,
        eMsgToGCMJFromGS_NotifyDingQueAskDone,
        eMsgToGCMJFromGS_NotifyGameRoundEndInfo,
        eMsgToGCMJFromGS_NotifyDismissVoteInfo,
        eMsgToGCMJFromGS_NotifyDismissVoteResult,
        eMsgToGCMJFromGS_NotifyGameRoomCombatGainsResult,
        eMsgToGCMJFromGS_NotifyGameSeatJaoPaiList,
        eMsgToGCMJFromGS_NotifyGameUserEarthPos,
        eMsgToGCMJFromGS_NotifyHuanShanZhangTips,
        eMsgToGCMJFromGS_NotifyTuoGuanInfo,
        eMsgToGCMJFromGS_NotifyExchangeMJPai,
        eMsgToGCMJFromGS_NotifyTipsInfo,
        eMsgToGCMJFromGS_TingPaiDetailInfo,
        eMsgToGCMJFromGS_NotifyGameUserChatExpression,
        eMsgToGCMJFromGS_NotifyGameUserChatPhrase,
        eMsgToGCMJFromGS_NotifyGameRoomEndInfo,
        eMsgToGCMJFromGS_NotifyKickoutGameRoom,
        eMsgToGCMJFromGS_NotifyTableMJNum,
        eMsgToGCMJFromGS_NotifyGameUserEatMJ,
        eMsgToGCMJFromGS_NotifyLaiZiPiMJInfo,
        eMsgToGCMJFromGS_NotifyGameSeatKaiKouInfo,
        eMsgToGCMJFromGS_NotifyGameRoomBankruptInfo,
        /// <summary>
        /// Value 100052 from its position; the shorter prefix has no effect on numbering.
        /// </summary>
        eMsgToGC_NotifyRepayDebtInfo,
        /// <summary>
        /// Value 100053, the last in this enum; appending after it keeps every earlier number.
        /// </summary>
        eMsgToGCMJFromGS_NotifyGameUserLogout,//匹配场回房间之前发的一条信息
      
    }
    /// <summary>
    /// Same 100000 base as the two enums above, so its values overlap theirs:
    /// eMsgToGSFromGC_HeartBeat and eMsgToGCMJFromGS_AskRet are both 100001. The semicolon after
    /// the closing brace is allowed by C# and has no effect.
    /// </summary>
    enum EMsgToGSSCMJFromGC
    {
        /// <summary>
        /// Base 100000; eMsgToGSMJFromGC_AskPiaoFen, the last member, is 100029.
        /// </summary>
        eMsgToGSFromGC_Begin = 100000,
        /// <summary>
        /// Value 100001, followed by eMsgToGSFromGC_AskLogin at 100002 and eMsgToGSFromGC_AskLogout
        /// at 100003; the members with the MJ prefix start at 100004.
        /// </summary>
        eMsgToGSFromGC_HeartBeat,
        eMsgToGSFromGC_AskLogin,
        eMsgToGSFromGC_AskLogout,
        eMsgToGSMJFromGC_AskEnterGameRoom,
        eMsgToGSMJFromGC_AskLeaveGameRoom,
        eMsgToGSMJFromGC_AskReadyForPlay,
        eMsgToGSMJFromGC_AskHuanSanZhang,
        eMsgToGSMJFromGC_AskDingQue,
        eMsgToGSMJFromGC_AskEatMJPai,
        eMsgToGSMJFromGC_AskDiscardMJPai,
        eMsgToGSMJFromGC_AskPengMJPai,
        eMsgToGSMJFromGC_AskGangMJPai,
        eMsgToGSMJFromGC_AskHuMJPai,
        eMsgToGSMJFromGC_AskPassOperation,
        eMsgToGSMJFromGC_AskChatExpression,
        eMsgToGSMJFromGC_AskChatPhrase,
        eMsgToGSMJFromGC_AskSpeek,
        eMsgToGSMJFromGC_AskDismissVote,
        eMsgToGSMJFromGC_AskTingPai,
        eMsgToGSMJFromGC_AskBaoJiao,
        eMsgToGSMJFromGC_AskBuyHuanSanZhang,
        eMsgToGSMJFromGC_ReportGCPosition,
        eMsgToGSMJFromGC_AskSetTuoGuan,
        eMsgToGSMJFromGC_AskDealSpecifiedMJPai,
        eMsgToGSMJFromGC_AskExchangeMJPai,
        eMsgToGSMJFromGC_AskBankrup,
        eMsgToGSMJFromGC_AskShowHandMJPai,
        eMsgToGSMJFromGC_AskTingPaiDetailInfo,
        /// <summary>
        /// Value 100029; members added after it take 100030 onward.
        /// </summary>
        eMsgToGSMJFromGC_AskPiaoFen,
    };
}
