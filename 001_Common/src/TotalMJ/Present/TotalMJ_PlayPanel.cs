/*
 * Declares the state of a play panel window that derives from Common_UIWindowBase and has no
 * methods of its own. It holds references to scene objects: transforms for tip and sub-panels,
 * buttons for table actions and tile operations, images and texts for battery, signal and clock
 * readouts, and three audio sources. It also holds game data: the current user, room and seats,
 * hu-pai details, friend and shop lists, and timers. No access modifier is written on these
 * fields, so by C# default each is private.
 */
using Common.Logic;
using Common.Present;
using System;
using System.Collections.Generic;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {

        /// <summary>
        /// The Transform, Button, Image, Text and other reference fields in this declaration have
        /// no initializer, so each starts as null.
        /// </summary>
        Transform m_pcHuanPaiTipsPanel;
        Transform m_pcDingQueTipsPanel;
        Transform m_pcTuoGuanTipsPanel;
        Transform m_pcTingPaiDetailPanel;
        /// <summary>
        /// The explicit false is the same value a bool field gets by default.
        /// </summary>
        bool m_bIfListenerAdd = false;
        Button m_pcExitBtn;
        Button m_pcDismissVoteBtn;
        Transform m_pcDismissVoteTipsPanel;
        Button m_pcReadyBtn;
        Button m_pcChangeTableBtn;
        Button m_pcInviteBtn;
        Button m_pcInviteQQBtn;
        Button m_pcInviteWXBtn;
        Transform m_pcOperationTipsPanel;
        Transform m_pcOPPanel_MJBtn;
        Button m_pcOPPanel_PengPaiBtn;
        Button m_pcOPPanel_GangPaiBtn;
        Button m_pcOPPanel_HuPaiBtn;
        Button m_pcOPPanel_PassBtn;
        Button m_pcOPPanel_EatBtn;
        Button m_pcAddOPPanel_TingPaiBtn;
        Button m_pcAddOPPanel_JiaoPaiBtn;
        Button m_pcOPPanel_LiangJian;
        Button m_pcExchangeMJBtn;
        Button m_pcDealMJBtn;
        Button m_JiaoPaiBtn;
        Button m_pcNewGameBtn;
        Transform m_pcExchangeMJPanelTrans;
        Transform m_pcDealMJPanelTrans;
        Transform m_pcMJCount;
        Transform m_pcOnlinrePanel;

        Transform m_pcBaoPaiInfoTra;
        Transform m_pcLaiZiMJInfo;
        
        Transform m_pcLaiZiMJBtnTrans;
        Transform m_pcPiZiMJBtn1Trans;
        Transform m_pcPiZiMJBtn2Trans;

        Transform m_pcTingDateInfoList;

        Common_User m_pcSelfGameUser;
        TotalMJ_GameRoom m_pcGameRoom;
        Image m_pcElectricityImage;
        Text m_pcElectricityText;
        Text m_pcSystemTimeText;
        /// <summary>
        /// byte.MaxValue is 255, the same starting value that m_bCurTingPaiDetailCardID gets from
        /// its literal. A byte cannot hold a negative number.
        /// </summary>
        byte m_bCurSelectdMJNO = byte.MaxValue;
        byte m_bCurSelectedCardID;
        List<SMJHuPaiInfo_TotalMJ> m_pcDetailHuPaiInfoList;
        TotalMJ_LocatePanel m_pcLocatePanel;
        TotalMJ_RulePanel m_pcMJ_RulePanel;
        TotalMJ_GameRoundEndPanel m_pcGameRoundEndPanel;
        TotalMJ_LumpSumPanel_MivoZo m_pcLumpSumPanel_MivoZo;
        TotalMJ_LumpSumPanel_CQMJ m_pcLumpSumPanel_CQMJ;
        TotalMJ_LumpSumPanel m_pcLumpSumPanel;
        TotalMJ_GangShangJieHua m_pcGangShangJieHua;

        /// <summary>
        /// Starts false like the other flags with explicit initializers, apart from bIfCanClick.
        /// </summary>
        bool m_bIfTest = false;

        Transform m_pcWaitQuickBeginGamePanel;
        float m_fWaitQuickBeginGameTimer;

        Button m_pcLiangDaoBtn;
        Button m_pcLiangDaoReturnBtn;

        bool m_bChatPanelInted = false;

        Button m_pcLocateBtn;
        Button m_pcKuaiJinBtn;
        Button m_pcChatBtn;
        Transform m_pcChatPanel;
        Button m_pcSpeekBtn;
        Transform m_pcSoundRecordingPanel;
        AudioSource m_pcAudioSource_Play1;
        AudioSource m_pcAudioSource_Play2;
        AudioSource m_pcAudioSource_Play3;

        byte m_bCurTingPaiDetailCardID = 255;

        List<Sprite> m_pcExpressionList;

        Transform m_pcPengPaiPanel;

        /// <summary>
        /// Both float arrays start as null and have no fixed length here. An array has to be
        /// created before any element can be read or written.
        /// </summary>
        private float[] m_pafChatExpressionLifeTime;
        private float[] m_pafChatPhraseLifeTime;
        string pszGRIDTxt;
        string huobiNum;
        string huobiType;
        double beginTime;
        double endTime;
        int TableMJCount;
        /// <summary>
        /// This one declaration creates five separate bool fields, and all five start as false.
        /// </summary>
        bool bIsShowPlayInfo1, bIsShowPlayInfo2, bIsShowPlayInfo3, bIsShowPlayInfo4, bIsShowJianPaiPanel;
        bool bIfOnclickPiaoFenBtn;
        Button m_pcOffBtn;

        float m_pcWElectricQuantity;

        Image PengImage;
        Image GangImage;
        Image GuoImage;
        Image HuImage;
        Image EatImage;
        Image TingPaiImage;
        Image m_pcWiFiImage_1;
        Image m_pcWiFiImage_2;
        Image m_pcWiFiImage_3;
        Image m_pcXinHaoImage_1;
        Image m_pcXinHaoImage_2;
        Image m_pcXinHaoImage_3;
        Image m_pcXinHaoImage_4;
        /// <summary>
        /// n32CountDown starts at 0, while fCountDown below is a float starting at 15. These are
        /// two distinct counters of different types.
        /// </summary>
        int n32CountDown = 0;
        int n32BatteryLevel;
        float ElectricityQuantity;
        float fCountDown = 15;
        float fGangShangJieHua;
        /// <summary>
        /// DateTime is a struct, so this field can never be null. Without assignment it holds
        /// DateTime.MinValue.
        /// </summary>
        DateTime now;
        Transform mEatPaiHintPanel;

        Transform m_pcPiapFenPanel;

        Toggle m_pcPiaoFenTogge_1;
        Toggle m_pcPiaoFenTogge_2;
        Toggle m_pcPiaoFenTogge_3;

        Button m_pcPiaoFenConfirmBtn;
        Button m_pcPiaoFenCancelBtn;

        private List<TotalMJ_GameSeat> GameSeatList;

        List<Common.Logic.GamePlazaFriendInfo> m_pcGamePlazaFriendInfoList;

        /// <summary>
        /// An array of GameSeatTra, distinct from the List of TotalMJ_GameSeat above and the
        /// dictionary of TotalMJ_GameSeatTra below. It is null until created.
        /// </summary>
        GameSeatTra[] m_pcGameSeatList;

        List<byte> m_pcTempCardIDList;

        Sprite BaoPaiSprite;
        Sprite JinDouSprite;
        Sprite FenShuSprite;

        /// <summary>
        /// bIfCanClick is the only bool flag here that starts as true.
        /// </summary>
        bool bIfCanClick = true;
        int n32CountDownNum = 0;
        
        Button Game_SettingBtn;
        Button Game_TuoguanBtn;
        Button Game_PlayInfoBtn;

        Sprite[] pcDianliangList;

        List<Common.Logic.ShopItemiInfo> m_pcShopItemiInfoList;

        List<Common.Logic.FriendListInfo> m_pcOnlineFriendListInfo;

        /// <summary>
        /// Maps an int key to a list of MJInfo_TotalMJ. Like every dictionary and list field here,
        /// it is null until constructed.
        /// </summary>
        Dictionary<int, List<Common.Logic.MJInfo_TotalMJ>> m_pcAnKeMJInfoDic;

        Sprite m_pcZhunBeiImage;
        Sprite m_pcQuXiaoImage;

        Transform m_pcDiFenAndFengDindTra;
        Text m_pcDiText;
        Text m_pcFengText;

        Transform m_pcDuiJuTra;
        Text m_pcQuanText;
        Text m_pcJuText;

        Transform m_pcSystemTime;

        Transform[] m_pcShowChangeTraList;
        bool IfImplementShowChangeTraList = false;
        Dictionary<string, GameObject> m_pcSpecialEffectDic;

        Transform MyImage;


        /// <summary>
        /// As a uint, this timer cannot hold a negative value and starts at 0.
        /// </summary>
        uint un32Timer = 0;

        /// <summary>
        /// Keyed by uint, unlike the string-keyed m_pcSpecialEffectDic above.
        /// </summary>
        Dictionary<uint, TotalMJ_GameSeatTra> TotalMJ_GameSeatTraDic;       
        int n32NetWorkType;


        TotalMJ_GameSeat pcSelfGameSeat;
        TotalMJ_GameSeat pcTempGameSeat;
        TotalMJ_GameSeatTra pcRelativeGameSeatTrans;
        EUserState tempUserState;
        Transform pcLocalGameSeatTrans;

        /// <summary>
        /// Both fields start as null, which is the same value they would get without an
        /// initializer.
        /// </summary>
        TotalMJ_GameRoom lastCurGameRoom = null;
        TotalMJ_GameSeat lastSelfGameSeat = null;

    }

}
