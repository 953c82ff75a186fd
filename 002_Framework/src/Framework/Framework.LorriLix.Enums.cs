#define GameMaker_24_Game

using DG.Tweening;

namespace Framework
{
    public enum EAnimation
    {
        EAnimation_Move,
        EAnimation_Rotate,
        EAnimation_Scale,
        EAnimation_Fade,
    }

    public enum EDoTweenAgentEase
    {
        eDoTweenAgentEase_Unset = Ease.Unset,//未定义

        eDoTweenAgentEase_Linear = Ease.Linear,//线性
        eDoTweenAgentEase_InSine = Ease.InSine,
        eDoTweenAgentEase_OutSine = Ease.OutSine,
        eDoTweenAgentEase_InOutSine = Ease.InOutSine,
        eDoTweenAgentEase_InQuad = Ease.InQuad,
        eDoTweenAgentEase_OutQuad = Ease.OutQuad,
        eDoTweenAgentEase_InOutQuad = Ease.InOutQuad,
        eDoTweenAgentEase_InCubic = Ease.InCubic,
        eDoTweenAgentEase_OutCubic = Ease.OutCubic,
        eDoTweenAgentEase_InOutCubic = Ease.InOutCubic,
        eDoTweenAgentEase_InQuart = Ease.InQuart,
        eDoTweenAgentEase_OutQuart = Ease.OutQuart,
        eDoTweenAgentEase_InOutQuart = Ease.InOutQuart,
        eDoTweenAgentEase_InQuint = Ease.InQuint,
        eDoTweenAgentEase_OutQuint = Ease.OutQuint,
        eDoTweenAgentEase_InOutQuint = Ease.InOutQuint,
        eDoTweenAgentEase_InExpo = Ease.InExpo,
        eDoTweenAgentEase_OutExpo = Ease.OutExpo,
        eDoTweenAgentEase_InOutExpo = Ease.InOutExpo,
        eDoTweenAgentEase_InCirc = Ease.InCirc,
        eDoTweenAgentEase_OutCirc = Ease.OutCirc,
        eDoTweenAgentEase_InOutCirc = Ease.InOutCirc,
        eDoTweenAgentEase_InElastic = Ease.InElastic,
        eDoTweenAgentEase_OutElastic = Ease.OutElastic,
        eDoTweenAgentEase_InOutElastic = Ease.InOutElastic,
        eDoTweenAgentEase_InBack = Ease.InBack,
        eDoTweenAgentEase_OutBack = Ease.OutBack,
        eDoTweenAgentEase_InOutBack = Ease.InOutBack,
        eDoTweenAgentEase_InBounce = Ease.InBounce,
        eDoTweenAgentEase_OutBounce = Ease.OutBounce,
        eDoTweenAgentEase_InOutBounce = Ease.InOutBounce,
        eDoTweenAgentEase_Flash = Ease.Flash,
        eDoTweenAgentEase_InFlash = Ease.InFlash,
        eDoTweenAgentEase_OutFlash = Ease.OutFlash,
        eDoTweenAgentEase_InOutFlash = Ease.InOutFlash,
        eDoTweenAgentEase_INTERNAL_Zero = Ease.INTERNAL_Zero,
        eDoTweenAgentEase_INTERNAL_Custom = Ease.INTERNAL_Custom,
    }

    public enum EDoTweenAgentRotateMode
    {
        eDoTweenAgentRotateMode_Fast = RotateMode.Fast,
        eDoTweenAgentRotateMode_FastBeyond360 = RotateMode.FastBeyond360,
        eDoTweenAgentRotateMode_WorldAxisAdd = RotateMode.WorldAxisAdd,
        eDoTweenAgentRotateMode_LocalAxisAdd = RotateMode.LocalAxisAdd,
    }

    public enum EDoTweenAgentLoopType
    {
        eDoTweenAgentLoopType_Restart = LoopType.Restart,
        eDoTweenAgentLoopType_Yoyo = LoopType.Yoyo,
        eDoTweenAgentLoopType_Incremental = LoopType.Incremental,
    }

#if GameMaker_24_Game
    public enum EErrorCode_GameFramework
    {
        eEC_Begin = 2000000,


        eGamePlaza_LoadConfigFileFail = 2000001,

        eEC_TheGameHallExist = 2000002,
        eEC_CanNotFindTheDBConnector = 2000003,
        eEC_InvalidGameUserState = 2000004,

        eEC_InsufficientGameRoomCard = 2000005,
        eEC_AddGameRoomFail = 2000006,
        eEC_InvalidGameRoomPwd = 2000007,

        eEC_InvalidGameRoomID = 2000008,

        eEC_CannotJoinWhileGameBegun = 2000009,

        eEC_TheGameRoomIsFull = 2000010,

        eEC_InvalidSeatID = 2000011,

        eEC_UserDonotInTheGameHall = 2000012,

        eEC_UserDonotInTheGameRoom = 2000013,

        //template
        eEC_TemplateDataIrregular = 2000014,
        eEC_TooManyGameRoomTemplate = 2000015,

        eEC_TemplateNameOverlapping = 2000016,
        eEC_DeleteTemplateFail = 2000017,
        eEC_CanNotDeleteSystemTemplate = 2000018,

        eEC_GameRoomDoNotExist = 2000019,
        eEC_GameUserDoNotExist = 2000020,

        //GameSeat
        eEC_InvalidGameSeatID = 2000021,
        eEC_InvalidGameSeatState = 2000022,

        //game start
        eEC_InvalidGameRoomState = 2000023,

        //seat
        eEC_GameUserDoNotInTheGameRoom = 2000024,
        eEC_YouJustInTheTargetGameSeat = 2000025,
        eEC_TheTargetGameSeatIsNotEmpty = 2000026,

        eEC_YouDidNotInAGameSeat = 2000027,

        eEC_YouDoNotHaveEnoughScore = 2000028,
        eEC_InvalidGameUserBet = 2000029,

        eEC_NobadyInTargetGameSeat = 2000030,

        eEC_AnotherGameUserIsAskExchangeGameSeat = 2000031,

        eEC_TheUserDonotInTheRoom = 2000032,

        // vote
        eEC_AnotherVoteIsProcessing = 2000033,
        eEC_NoVoteIsProcessing = 2000034,

        eEc_YouAreNotTheBanker = 2000035,

        eEc_GameUserAlreadyOverdraft = 2000036,

        eEc_MJpaiIsOpened = 2000037,

        //玩家点击了查看上把战绩
        eEC_InvalidGameRoundID = 2000038,

        //准备的时候房间不处于待准备状态
        eEC_CurRoomStateCanNotJoin = 2000039,

        eEC_CanNotFindTheGameHall = 2000040,

        //game
        eEC_InvlidGameVersion = 2000041,
        eEC_InvlidGameUserName = 2000042,
        eEC_GameUserPwdIsWrong = 2000043,

        eEC_TooManyReviewEvent = 2000044,

        eEC_TooMuchReviewData = 2000045,

        eEC_InvalidMsgSize = 2000046,

        eNormal = 0,
    }

    public enum EErrorCode_Common
    {
        eEC_LoadConfigFileFail = -100000,
        eNormal = 0,
    }
#endif



    public enum BtnAnimationType
    {
        small,//小
        medium,//中
        big,//大
        
        //拖拽
        smallAndDragable, 
        mediumAndDragable,
        bigAndDragable
    }

    public enum BlurKernelSize
    {
        Small = 0,
        Medium = 1,
        Big = 2
    }

    public enum EDownLoaderStatus
    {
        EFree = 0,      // 支持下载
        EBusy = 1,      // 正在下载
    }
}
