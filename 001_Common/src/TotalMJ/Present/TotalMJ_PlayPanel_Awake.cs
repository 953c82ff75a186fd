/*
 * Awake prepares the play panel once, when Unity creates the component. It first resets flags,
 * timers and counters to their start values. It then looks up child objects of the panel by name
 * or path, keeps them in fields, and binds button clicks to the class's OnClick_ and OnCilck_
 * handlers. Last, it loads sprites and effect prefabs through Framework_GameModelMgr. Several
 * lookups depend on Framework_Entry.ProductID, where ePID_ZiGong and ePID_JinZhongMaJiang add or
 * move objects, so each product's prefab must contain the children named for it. A required child
 * that is absent makes Find return null, and the chained GetComponent then throws, which ends
 * Awake at that step.
 */
using Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;
using Common.Present;
using TotalMJ.Logic;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Unity calls Awake once per component instance, before Start, so each AddListener below
        /// runs once per panel instance.
        /// </summary>
        private void Awake()
        {
            // The plain values are assigned before any lookup, so they hold these start values
            // even if a later Find throws.
            fGangShangJieHua = 5f;
            n32CountDownNum = 2;
            bIfCanClick = true;
            //------------Play信息 是否显示 的标志位----------
            //------------------------------------------------
            bIsShowPlayInfo1 = true;
            bIsShowPlayInfo2 = true;
            bIsShowPlayInfo3 = true;
            bIsShowPlayInfo4 = true;
            //---剪牌提示标志位----------
            bIsShowJianPaiPanel = true;
            //-------是否刷新交换牌路径-0--------
            IfImplementShowChangeTraList = true;
            //--------最低电量------------------
            m_pcWElectricQuantity = 10f;
            // 接收到服务器端的实际电量值：
            ElectricityQuantity = 0f;
            // 接收到服务器端的剩余时间(秒)：
            fCountDown = 10f;
            //-------------事件规划----------
            m_bIfListenerAdd = false;
            //---------本位置是否点击漂分----
            bIfOnclickPiaoFenBtn = false;
            //-----------自己的玩家数据------------
            m_pcSelfGameUser = null;
            //-----------------游戏的房间数据---------
            m_pcGameRoom = null;

            // Seats are keyed by number 1 to 4, matching the child names GameSeat_1 to GameSeat_4.
            // Dictionary.Add throws on a repeated key, which the loop's distinct values of i never
            // produce.
            TotalMJ_GameSeatTraDic = new Dictionary<uint, TotalMJ_GameSeatTra>();
            // A TotalMJ_GameSeatTra already on the seat object is reused, and one is added only
            // when GetComponent finds none, so a prefab that carries the component is not given a
            // second one.
            for (int i = 1; i <= 4; i++)
            {
                string strGameSeatName = "GameSeat_" + i;
                // Transform.Find with a plain name searches only the panel's direct children. A
                // missing GameSeat_ child gives null, and the GetComponent call on the next line
                // throws.
                Transform pcTra = this.transform.Find(strGameSeatName);
                TotalMJ_GameSeatTra pcGameSeatTra = pcTra.GetComponent<TotalMJ_GameSeatTra>();
                if (pcGameSeatTra == null)
                {
                    pcGameSeatTra = pcTra.gameObject.AddComponent<TotalMJ_GameSeatTra>();
                }
                // The key is cast to uint because the dictionary is keyed by uint. With i = 3, key
                // 3 maps to the component on GameSeat_3.
                TotalMJ_GameSeatTraDic.Add((uint)i, pcGameSeatTra);
            }
            // This lookup keeps only the Transform and calls nothing on it, so a missing
            // EatPaiPanel leaves the field null here instead of throwing.
            mEatPaiHintPanel = this.transform.Find("EatPaiPanel");
            //-----------------定位对象---------------------
            m_pcLocatePanel = null;
            //------聊天表情列表对象----------
            m_pcExpressionList = null;
            //-----------聊天对象的初始化--------
            m_bChatPanelInted = false;
            //---------等待快速开始游戏计时器时间------
            m_fWaitQuickBeginGameTimer = 30f;
            //--------是否测试-----------
            m_bIfTest = false;
            #region 变量的实例化
            //-----宝牌的UI对象------
            m_pcBaoPaiInfoTra = this.transform.Find("BaoPaiInfo");
            #endregion
            /***
             * 退出按钮
             * ***/
            m_pcExitBtn = this.transform.Find("ExitBtn").GetComponent<Button>();
            // The Agree and Deny buttons inside DismissVoteTipsPanel are bound further down, so
            // that panel must exist with both children when those lines run.
            m_pcDismissVoteBtn = this.transform.Find("DismissVoteBtn").GetComponent<Button>();
            // Nothing in Awake looks up a round-end panel. This field is only reset to null.
            m_pcGameRoundEndPanel = null;
            m_pcDismissVoteTipsPanel = this.transform.Find("DismissVoteTipsPanel");
            /***
            * 准备按钮
            * ***/
            m_pcReadyBtn = this.transform.Find("ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn").GetComponent<Button>();
            //-------换桌按钮----------
            m_pcChangeTableBtn = this.transform.Find("ReadyForGameBtnAndChangeTableBtn/ChangeTableBtn").GetComponent<Button>();
            /***
             * 邀请好友按钮
             * ***/
            m_pcInviteBtn = this.transform.Find("InviteBtn/InviteBtn").GetComponent<Button>();
            /***
              * QQ邀请按钮
              * ***/
            m_pcInviteQQBtn = this.transform.Find("InviteBtn/InviteQQBtn").GetComponent<Button>();
            /***
             * WX邀请按钮
             * ***/
            m_pcInviteWXBtn = this.transform.Find("InviteBtn/InviteWXBtn").GetComponent<Button>();
            /***
            * 换牌提示面板
            * ***/
            m_pcHuanPaiTipsPanel = this.transform.Find("HuanPaiTipsPanel");
            /***
             * 定缺提示面板
             * ***/
            m_pcDingQueTipsPanel = this.transform.Find("DingQueTipsPanel");
            /***
             * 快速开始游戏面板
             * ***/
            m_pcWaitQuickBeginGamePanel = this.transform.Find("WaitQuickBeginGamePanel");
            /***
             * 顶部玩家座位1 玩家2 的听牌详情面板对象
             * ***/
            m_pcTingPaiDetailPanel = this.transform.Find("TingPaiDetailPanel");
            /***
             * 开启托管提示面板
             * ****/
            m_pcTuoGuanTipsPanel = this.transform.Find("TuoGuanTipsPanel");
            // Path strings must match the child names exactly as spelled, as with OnLinrePanel
            // here.
            m_pcOnlinrePanel = this.transform.Find("OnLinrePanel");

            //------------赖子麻将信息相关 start-------------
            m_pcLaiZiMJBtnTrans = this.transform.Find("LaiZiMJInfo/LaiZiMJBtn");
            m_pcPiZiMJBtn1Trans = this.transform.Find("LaiZiMJInfo/PiZiMJBtn1");
            m_pcPiZiMJBtn2Trans = this.transform.Find("LaiZiMJInfo/PiZiMJBtn2");
            // The parent LaiZiMJInfo and the three button Transforms found by path just above all
            // refer into one subtree. Because they are kept as Transforms, absent ones leave null
            // fields rather than throwing.
            m_pcLaiZiMJInfo = this.transform.Find("LaiZiMJInfo");
            //------------赖子麻将信息相关 end-------------

            /***
            * 托管提示-取消按钮初始化
            * ****/
            Button pcTuoGuanTipsCancelButton = m_pcTuoGuanTipsPanel.Find("Cancel").GetComponent<Button>();
            // Cancel is searched under m_pcTuoGuanTipsPanel, so a missing TuoGuanTipsPanel throws
            // here even though its own Find above did not.
            pcTuoGuanTipsCancelButton.onClick.AddListener(() => { OnClick_TuoGuanTips_Cancel(); });
            /***
            * 换牌提示-确定按钮
            * ***/
            Button pcHuanPaiConfirmButton = m_pcHuanPaiTipsPanel.Find("Confirm").GetComponent<Button>();
            // The Confirm button and the HuanShanZhngBtn button below both call
            // OnClick_HuanPaiConfirmBtn, so confirming and choosing to change three tiles take the
            // same path.
            pcHuanPaiConfirmButton.onClick.AddListener(()=> { OnClick_HuanPaiConfirmBtn(); });
            //------------换牌成都模式 start---------------

            /***
             * 换牌提示-换3张
             * ***/
            Button pcChangeThreeButton = m_pcHuanPaiTipsPanel.Find("HuanShanZhngBtn").GetComponent<Button>();
            pcChangeThreeButton.onClick.AddListener(() => { OnClick_HuanPaiConfirmBtn(); });
            /***
             * 换牌提示-买牌
             * ***/
            Button pcBuyPaiButton = m_pcHuanPaiTipsPanel.Find("BuyPaiBtn").GetComponent<Button>();
            // Only the buy button has its own handler among the three HuanPaiTipsPanel buttons.
            pcBuyPaiButton.onClick.AddListener(() => { OnClick_BuyPaiConfirmBtn();});

            /***
             * 定缺提示-万
             * ***/
            Button pcDingQueWanBtn = m_pcDingQueTipsPanel.Find("WanBtn").GetComponent<Button>();
            // All three DingQue buttons share one handler and pass the suit as an EMJCate_TotalMJ
            // value: Wan for WanBtn, Tiao for TiaoBtn and Tong for TongBtn. The handler tells them
            // apart by that argument alone.
            pcDingQueWanBtn.onClick.AddListener(() => { OnClick_DingQueBtn(EMJCate_TotalMJ.eMJCate_TotalMJ_Wan); });
            /***
             * 定缺提示-条      
             * ***/
            Button pcDingQueTiaoButton = m_pcDingQueTipsPanel.Find("TiaoBtn").GetComponent<Button>();
            // The enum member passed must match the button it is bound to, or the handler receives
            // the wrong suit.
            pcDingQueTiaoButton.onClick.AddListener(() => { OnClick_DingQueBtn(EMJCate_TotalMJ.eMJCate_TotalMJ_Tiao); });
            /***
             * 定缺提示-筒
             * ***/
            Button pcDingQueTongButton = m_pcDingQueTipsPanel.Find("TongBtn").GetComponent<Button>();
            pcDingQueTongButton.onClick.AddListener(() => { OnClick_DingQueBtn(EMJCate_TotalMJ.eMJCate_TotalMJ_Tong); });
            
            /***************************************按钮事件绑定-开始*****************************************/
            /***
             * 退出按钮-监听
             * **/
            m_pcExitBtn.onClick.AddListener(() => { OnClick_ExitBtn(); });
            /***
             * 解散房间按钮-监听
             * **/
            m_pcDismissVoteBtn.onClick.AddListener(() => { OnClick_DismissVoteBtn(); });
            /***
             * 解散房间按钮-同意-监听
             * **/
            Button btnTmp = m_pcDismissVoteTipsPanel.Find("Agree").GetComponent<Button>();
            // btnTmp is reused for both vote buttons. The lambdas do not capture it, so
            // reassigning it before Deny does not change the listener already added to Agree.
            btnTmp.onClick.AddListener(() => { OnClick_DismissVoteTips_Agree(); });
            /***
             * 解散房间按钮-拒绝-监听
             * **/
            btnTmp = m_pcDismissVoteTipsPanel.Find("Deny").GetComponent<Button>();
            btnTmp.onClick.AddListener(() => { OnClick_DismissVoteTips_Deny(); });
            /***
             * 准备按钮-监听
             * **/
            m_pcReadyBtn.onClick.AddListener(() => { OnClick_ReadyBtn(); });
            /***
             * 换桌按钮-监听
             * **/
            m_pcChangeTableBtn.onClick.AddListener(() => { OnClick_ChangeTableBtn(); });
            //---------初始化游戏服务器弹出操作提示面板对象---------//

            m_pcOperationTipsPanel = this.transform.Find("OperationTipsPanel");
            // MJBtn is kept as a Transform, while each operation button after it must carry a
            // Button component, or its AddListener below runs on null.
            m_pcOPPanel_MJBtn = m_pcOperationTipsPanel.Find("MJBtn");

            /***
             * 对牌操作按钮-空
             * ***/
            m_pcOPPanel_PengPaiBtn = m_pcOperationTipsPanel.Find("PengPaiBtn").GetComponent<Button>();
            /***
             * 杠牌操作按钮-空
             * ***/
            m_pcOPPanel_GangPaiBtn = m_pcOperationTipsPanel.Find("GangPaiBtn").GetComponent<Button>();
            /***
             * 胡牌操作按钮--
             * ***/
            m_pcOPPanel_HuPaiBtn = m_pcOperationTipsPanel.Find("HuPaiBtn").GetComponent<Button>();
            /***
             * 过
             * ***/
            m_pcOPPanel_PassBtn = m_pcOperationTipsPanel.Find("PassBtn").GetComponent<Button>();
            /***
             * 吃
             * ***/
            m_pcOPPanel_EatBtn = m_pcOperationTipsPanel.Find("EatBtn").GetComponent<Button>();
            /***
             * 亮键
             * ***/
            if (Framework_Entry.ProductID == EProductID.ePID_ZiGong)
            {
                // LiangJianBtn is looked up only for ePID_ZiGong, and it calls
                // OnClick_GangPaiBtnn, the same handler as the gang button. For other products
                // m_pcOPPanel_LiangJian is not assigned in Awake.
                m_pcOPPanel_LiangJian = m_pcOperationTipsPanel.Find("LiangJianBtn").GetComponent<Button>();
                m_pcOPPanel_LiangJian.onClick.AddListener(() => { OnClick_GangPaiBtnn(); });
            }
            
            /***
             * 对牌
             * ***/
            PengImage = m_pcOperationTipsPanel.Find("Peng").GetComponent<Image>(); ;
            /***
             * 杠牌
             * ***/
            GangImage = m_pcOperationTipsPanel.Find("Gang").GetComponent<Image>();
            /***
             * 过
             * ***/
            GuoImage = m_pcOperationTipsPanel.Find("Guo").GetComponent<Image>();
            /***
             * 胡牌
             * ***/
            HuImage = m_pcOperationTipsPanel.Find("Hu").GetComponent<Image>();
            /***
             * 吃
             * ***/
            EatImage = m_pcOperationTipsPanel.Find("Eat").GetComponent<Image>();



            // TingPaiBtn is searched under OperationTipsPanel, while JiaoPaiBtn, whose field has
            // the same m_pcAddOPPanel_ prefix, is searched under AddOperationTipsPanel.
            m_pcAddOPPanel_TingPaiBtn = m_pcOperationTipsPanel.Find("TingPaiBtn").GetComponent<Button>();
            /***
             * 听牌
             * ***/

            TingPaiImage = m_pcOperationTipsPanel.Find("Ting").GetComponent<Image>();
            // Two Find calls are chained here, so a missing AddOperationTipsPanel or JiaoPaiBtn
            // throws at this line.
            m_pcAddOPPanel_JiaoPaiBtn = this.transform.Find("AddOperationTipsPanel").Find("JiaoPaiBtn").GetComponent<Button>();
            /***
             * 听牌操作按钮-空
             * ***/
            m_pcAddOPPanel_TingPaiBtn.onClick.AddListener(() => { OnClick_AddOPTingPaiBtn(); });
            /***
             * 叫牌操作按钮-空
             * ***/
            m_pcAddOPPanel_JiaoPaiBtn.onClick.AddListener(() => { OnClick_AddOPJiaoPaiBtn(); });
            /***
             * 对牌操作按钮
             * ***/
            m_pcOPPanel_PengPaiBtn.onClick.AddListener(() => { OnClick_PengPaiBtn(); });
            /***
             * 杠牌操作按钮
             * ***/
            m_pcOPPanel_GangPaiBtn.onClick.AddListener(() => { OnClick_GangPaiBtnn(); });
            /***
             * 胡牌操作按钮
             * ***/
            m_pcOPPanel_HuPaiBtn.onClick.AddListener(() => { OnClick_HuPaiBtn(); });
            /***
            * 过操作按钮
            * ***/
            m_pcOPPanel_PassBtn.onClick.AddListener(() => { OnClick_PassBtn(); });
            /***
             * 吃操作按钮
             * ***/
            m_pcOPPanel_EatBtn.onClick.AddListener(() => { OnClick_EatBtn(); });
            /***
            * 聊天按钮
            * ***/
            m_pcChatBtn = this.transform.Find("ChatBtn").GetComponent<Button>();
            /***
             * 聊天界面
             * ***/
            m_pcChatPanel = this.transform.Find("ChatPanel");
            /***
             * 语音按钮
             * ***/
            m_pcSpeekBtn = this.transform.Find("SpeekBtn").GetComponent<Button>();
            // No GetComponent check comes before these two AddComponent calls. The speak button
            // therefore receives a TotalMJ_SpeekBtn and an OBVOLIXPointerHandler each time Awake
            // runs, which is once per instance.
            m_pcSpeekBtn.gameObject.AddComponent<TotalMJ_SpeekBtn>();
            m_pcSpeekBtn.gameObject.AddComponent<OBVOLIXPointerHandler>();

            /***
             * 语音录制面板
             * ***/
            m_pcSoundRecordingPanel = this.transform.Find("SoundRecordingPanel");
            /***
             * 播放录音源1
             * ***/
            m_pcAudioSource_Play1 = this.transform.Find("Audio_Play1").GetComponent<AudioSource>();
            /***
             * 播放录音源2
             * ***/
            m_pcAudioSource_Play2 = this.transform.Find("Audio_Play2").GetComponent<AudioSource>();
            // If Audio_Play3 exists but has no AudioSource, GetComponent returns null and the
            // field stays null without an error. Only a missing child object throws here.
            m_pcAudioSource_Play3 = this.transform.Find("Audio_Play3").GetComponent<AudioSource>();
            /***
             * 换麻将按钮
             * ***/
            m_pcExchangeMJBtn = this.transform.Find("ExchangeMJBtn").GetComponent<Button>();
            /***
             * 换麻将面板
             * ***/
            m_pcExchangeMJPanelTrans = this.transform.Find("ExchangeMJPanel");
            // The DealMJ button and panel pair up like the ExchangeMJ pair above, a Button plus a
            // Transform. No listener is bound to either button in Awake.
            m_pcDealMJBtn = this.transform.Find("DealMJBtn").GetComponent<Button>();
            m_pcDealMJPanelTrans = this.transform.Find("DealMJPanel");

            /***
             * 表情存在时间
             * ***/
            m_pafChatExpressionLifeTime = new float[4] { 0, 0, 0, 0 };
            /***
             *快语存在时间 
             * ***/
            m_pafChatPhraseLifeTime = new float[4] { 0, 0, 0, 0 };
            /***
             * 剩余牌总数
             * ***/
            m_pcMJCount = this.transform.Find("MJCount");
            /***
             * 系统时间
             * ***/
            m_pcSystemTime = this.transform.Find("SystemTime");
            /***
             * WiFi1
             * ***/
            m_pcWiFiImage_1 = m_pcSystemTime.Find("Wifi_1").GetComponent<Image>();
            /***
             * WiFi2
             * ***/
            m_pcWiFiImage_2 = m_pcSystemTime.Find("Wifi_2").GetComponent<Image>();
            /***
             * WiFi3
             * ***/
            m_pcWiFiImage_3 = m_pcSystemTime.Find("Wifi_3").GetComponent<Image>();
            /***
             * XinHao1
             * ***/
            m_pcXinHaoImage_1 = m_pcSystemTime.Find("XinHao_1").GetComponent<Image>();
            /***
             * XinHao2
             * ***/
            m_pcXinHaoImage_2 = m_pcSystemTime.Find("XinHao_2").GetComponent<Image>();
            /***
             * XinHao3
             * ***/
            m_pcXinHaoImage_3 = m_pcSystemTime.Find("XinHao_3").GetComponent<Image>();
            /***
             * XinHao4
             * ***/
            m_pcXinHaoImage_4 = m_pcSystemTime.Find("XinHao_4").GetComponent<Image>();
            // For ePID_JinZhongMaJiang the SystemTime area itself becomes a click target for
            // OnClick_Game_PlayInfoBtn, so in that product SystemTime must carry a Button, or
            // GetComponent returns null and AddListener throws.
            if (Framework_Entry.ProductID == EProductID.ePID_JinZhongMaJiang)
            {
                m_pcSystemTime.GetComponent<Button>().onClick.AddListener(() => { OnClick_Game_PlayInfoBtn(); });
            }
            /***
             * 电量图片
             * ***/
            m_pcElectricityImage = m_pcSystemTime.Find("Electricity/Image").GetComponent<Image>();
            /***
             * 电量值图片
             * ***/
            m_pcElectricityText = m_pcSystemTime.Find("Electricity/Text").GetComponent<Text>();
            /***
             * 系统时间
             * ***/
            m_pcSystemTimeText = m_pcSystemTime.Find("Time/TimeText").GetComponent<Text>();
            /***
             * 对局信息
             * ***/
            m_pcDuiJuTra = this.transform.Find("DuiJu");
            // The base score and wind cap text fields are assigned only for
            // JinZhongMaJiang. For other products they stay unassigned here. Those prefabs are not
            // required to have DiFenAndFengDing, and DuiJu needs no Button component there.
            if (Framework_Entry.ProductID == EProductID.ePID_JinZhongMaJiang)
            {
                /***
                * 底分和风顶
                * ***/
                m_pcDiFenAndFengDindTra = this.transform.Find("DiFenAndFengDing");
                // In ePID_JinZhongMaJiang, OnClick_Game_PlayInfoBtn is reached from SystemTime,
                // DiFenAndFengDing, DuiJu and Game_PlayInfoBtn below, four click targets for one
                // handler.
                m_pcDiFenAndFengDindTra.GetComponent<Button>().onClick.AddListener(() => { OnClick_Game_PlayInfoBtn(); });
                /***
                * 底分和风顶的显示文本
                * ***/
                m_pcDiText = m_pcDiFenAndFengDindTra.Find("Di/Text").GetComponent<Text>();
                /***
                * 底分和风顶的显示文本
                * ***/
                m_pcFengText = m_pcDiFenAndFengDindTra.Find("Feng/Text").GetComponent<Text>();
                m_pcDuiJuTra.GetComponent<Button>().onClick.AddListener(() => { OnClick_Game_PlayInfoBtn(); });
            }
                /***
                 * 圈的文本
                 * ***/
                m_pcQuanText = m_pcDuiJuTra.Find("Quan/Text").GetComponent<Text>();
                /***
                 * 局的文本
                 * ***/
                m_pcJuText = m_pcDuiJuTra.Find("Ju/Text").GetComponent<Text>();
            /***
             * 碰牌面板
             * ***/
            m_pcPengPaiPanel = this.transform.Find("PengPaiPanel");
            /***
             * 听牌详情列表
             * ***/
            m_pcTingDateInfoList = this.transform.Find("TingPaiDetaInfoList");
            // The JinDou and FenShu sprites are fetched from the TotalMJ group once per panel
            // instance and held in fields.
            JinDouSprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "JinDou");
            FenShuSprite = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "FenShu");
            /***
             * 设置、托管、玩法信息按钮
             * ***/
            Game_SettingBtn = this.transform.Find("GameSet/SetBtn").GetComponent<Button>();
            Game_TuoguanBtn = this.transform.Find("TuoguanBtn").GetComponent<Button>();
            // The path uses PlayInfoBrn, and that string, not the field name, must match the
            // prefab's child.
            Game_PlayInfoBtn = this.transform.Find("GameSet/PlayInfoBrn").GetComponent<Button>();
            // RemoveAllListeners clears listeners added at runtime on these three buttons before
            // one is added to each, so each ends with a single listener from Awake. Listeners set
            // up in the Inspector are not removed by this call.
            Game_SettingBtn.onClick.RemoveAllListeners();
            Game_TuoguanBtn.onClick.RemoveAllListeners();
            Game_PlayInfoBtn.onClick.RemoveAllListeners();
            Game_SettingBtn.onClick.AddListener(() => { OnClick_SoundSettingBtn(); });
            Game_TuoguanBtn.onClick.AddListener(() => { OnClick_TuoguanSettingBtn(); });
            Game_PlayInfoBtn.onClick.AddListener(() => { OnClick_Game_PlayInfoBtn(); });

            //-------------创建卡牌对象存储数组----------
            m_pcGameSeatList = new Logic.GameSeatTra[4] { null, null, null, null };
            // The temporary id list and the dictionaries and lists below start empty, so they are
            // non-null from Awake onward.
            m_pcTempCardIDList = new List<byte>();
            /***
            * 重连AnKe显示存储
            * ***/
            m_pcAnKeMJInfoDic = new Dictionary<int, List<MJInfo_TotalMJ>>();
            // MyImage is searched under m_pcWaitQuickBeginGamePanel, so a missing
            // WaitQuickBeginGamePanel, which its own Find tolerated, throws here.
            MyImage = m_pcWaitQuickBeginGamePanel.Find("Image");

            m_pcShopItemiInfoList = new List<ShopItemiInfo>();
            m_pcOnlineFriendListInfo = new List<FriendListInfo>();

            // For ePID_JinZhongMaJiang the locate button sits under LocateAndJiaoPai, and an
            // OffChatPanelBtn is also wired. Other products find LocateBtn directly under the
            // panel. JiaoPaiBtn uses the same path in both branches.
            if (Framework_Entry.ProductID == EProductID.ePID_JinZhongMaJiang)
            {
                m_pcOffBtn = this.transform.Find("OffChatPanelBtn").GetComponent<Button>();

                m_pcOffBtn.onClick.AddListener(() => { OnCilck_OffBtn(); });
                m_JiaoPaiBtn = this.transform.Find("JiaoPaiBtn").GetComponent<Button>();
                /**
                 * 定位按钮
                 * ***/
                m_pcLocateBtn = this.transform.Find("LocateAndJiaoPai/LocateBtn").GetComponent<Button>();
            }
            else
            {
                m_JiaoPaiBtn = this.transform.Find("JiaoPaiBtn").GetComponent<Button>();
                m_pcLocateBtn = this.transform.Find("LocateBtn").GetComponent<Button>();
            }
            // The LiangDao and LiangDaoReturn buttons are looked up and wired only for
            // ePID_ZiGong.
            if (Framework_Entry.ProductID == EProductID.ePID_ZiGong)
            {
                /**
                 * 两倒按钮
                 * ***/
                m_pcLiangDaoBtn = this.transform.Find("LiangDaoBtn").GetComponent<Button>();
                /**
                 * 两倒还原按钮
                 * ***/
                m_pcLiangDaoReturnBtn = this.transform.Find("LiangDaoReturnBtn").GetComponent<Button>();
                // A missing LiangDaoBtn child already throws at the Find above, so this check only
                // matters when the child exists without a Button. In that case neither listener is
                // bound, since both are added under this one test.
                if (null != m_pcLiangDaoBtn)
                {
                    m_pcLiangDaoBtn.onClick.AddListener(() => { OnCilck_LiangDaoBtn(); });
                    m_pcLiangDaoReturnBtn.onClick.AddListener(() => { OnCilck_LiangDaoReturnBtn(); });
                }
            }
            // PiaoFenPanel is used by both ZiGong and JinZhongMaJiang. Its confirm and cancel
            // buttons are found for both products, while the three toggles are found only for
            // ZiGong. No listener is bound to these controls here.
            if (Framework_Entry.ProductID == EProductID.ePID_ZiGong || Framework_Entry.ProductID == EProductID.ePID_JinZhongMaJiang)
            {
                //------------飘分功能的相关变量的初始化 start-------
                m_pcPiapFenPanel = this.transform.Find("PiaoFenPanel");
                if (Framework_Entry.ProductID == EProductID.ePID_ZiGong)
                {
                    // Toggles 1 to 3 sit under BG/PiaoFenToggeGroup, and each path must match the
                    // prefab's spelling, PiaoTogge_1 to PiaoTogge_3.
                    m_pcPiaoFenTogge_1 = m_pcPiapFenPanel.Find("BG/PiaoFenToggeGroup/PiaoTogge_1").GetComponent<Toggle>();
                    m_pcPiaoFenTogge_2 = m_pcPiapFenPanel.Find("BG/PiaoFenToggeGroup/PiaoTogge_2").GetComponent<Toggle>();
                    m_pcPiaoFenTogge_3 = m_pcPiapFenPanel.Find("BG/PiaoFenToggeGroup/PiaoTogge_3").GetComponent<Toggle>();
                }
                // The confirm button's child is named m_pcPiaoFenConfirmBtn, spelled like a field,
                // while the cancel button's child is PiaoFenCancelBtn.
                m_pcPiaoFenConfirmBtn = m_pcPiapFenPanel.Find("BG/m_pcPiaoFenConfirmBtn").GetComponent<Button>(); ;
                m_pcPiaoFenCancelBtn = m_pcPiapFenPanel.Find("BG/PiaoFenCancelBtn").GetComponent<Button>();
            }
            /**
             * 快进按钮
             * ***/
            m_pcKuaiJinBtn = this.transform.Find("KuanJinBtn").GetComponent<Button>();
            // The path string is KuanJinBtn while the field is m_pcKuaiJinBtn. Only the string has
            // to match the prefab.
            m_pcKuaiJinBtn.onClick.AddListener(() => { OnCilck_KuaiJinBtn(); });

            // Three battery sprites are loaded into a fixed array of length 3. Index i loads
            // DianLiang_(i+1), so index 0 holds DianLiang_1 and index 2 holds DianLiang_3.
            pcDianliangList = new Sprite[3];
            for (int i = 0; i < 3; i++)
            {
                pcDianliangList[i] = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "DianLiang_" + (i + 1));
            }
            // ZhunBei and QuXiao come from the GamePlaza group rather than TotalMJ.
            m_pcZhunBeiImage = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "ZhunBei");
            m_pcQuXiaoImage = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "QuXiao");
            // The effect table maps a short key to an effect prefab. A load that returns null
            // leaves its key absent rather than mapped to null, so indexing the dictionary with
            // that key would throw KeyNotFoundException.
            m_pcSpecialEffectDic = new Dictionary<string, GameObject>();
            // pc is reused for every load, and each result is tested right after its own load, so
            // a null from one asset does not carry over to the next key.
            GameObject pc = null;
            // The direct (GameObject) cast throws InvalidCastException if LoadAsset returns a
            // non-null object of another type. Only a GameObject or null reaches the check.
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Hu(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Hu", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Peng(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Peng", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang", pc); }
            // NorPeng and NorGang hold the assets without the (New) suffix, while Peng and Gang
            // hold the (New) versions, so both variants are kept side by side.
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Peng");
            if (null != pc) { m_pcSpecialEffectDic.Add("NorPeng", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang");
            if (null != pc) { m_pcSpecialEffectDic.Add("NorGang", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_HDLY(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("HDLY", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Eat(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Eat", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_LiuJu(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("LiuJu", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_TongBao(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("TongBao", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Zimo(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Zimo", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_GangShangHua(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("GangShangHua", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_GSP(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("GSP", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_MoBao(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("MoBao", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_QiDui(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("QiDui", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Dabao(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Dabao", pc); }
            // The Gang keys from Gang11 to Gang54 are their asset names with the TotalMJ_ prefix
            // and the (New) suffix dropped, so TotalMJ_Gang11(New) is stored as Gang11.
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang11(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang11", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang19(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang19", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang21(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang21", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang29(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang29", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang31(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang31", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang39(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang39", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang41(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang41", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang42(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang42", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang43(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang43", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang51(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang51", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang52(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang52", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang53(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang53", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_Gang54(New)");
            if (null != pc) { m_pcSpecialEffectDic.Add("Gang54", pc); }
            // The last two effects come from fx_xueliu_ assets, with keys Guafeng and Xiayu that
            // do not follow the naming pattern above. All thirty keys are distinct literals, so
            // Add never throws on a duplicate in this sequence.
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "fx_xueliu_guafeng");
            if (null != pc) { m_pcSpecialEffectDic.Add("Guafeng", pc); }
            pc = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "fx_xueliu_xiayu");
            // After this line the table holds at most 30 entries, fewer when some assets fail to
            // load.
            if (null != pc) { m_pcSpecialEffectDic.Add("Xiayu", pc); }
        }
    }
}
