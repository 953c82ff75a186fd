/*
 * Shows a club's records in five tabs, each listing one day's rows in a scroll view that pages by
 * moving its content a fixed height per page. Awake wires the tab, page, day and exit buttons.
 * OnEnable registers the reply events and turns the first tab on, and InitPanel resets every tab's
 * day and hides tabs by the member's position. Clicks send requests carrying a server page index
 * and a day value, and the matching reply handler rebuilds the rows from a template row. Three
 * tabs fetch several display pages per request, and a per-tab flag blocks paging while such a
 * request is pending.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Framework;
using Common.Logic;
using Common.Present;

namespace GamePlaza.Present
{
    /// <summary>
    /// 战绩面板功能
    /// </summary>
    public class GamePlaza_DailyPerformancePanel : Common_UIWindowBase
    {
        /// <summary>
        /// 当日战况面板（当亲友圈创建者或者管理员时）
        /// </summary>
        private Transform m_pcDangRiZhanKuangPanel;

        /// <summary>
        /// 每局对战面板
        /// </summary>
        private Transform m_pcMeiJuDuiZhanPanel;

        /// <summary>
        /// 排行统计
        /// </summary>
        private Transform m_pcPaiHangTongJiPanel;

        /// <summary>
        /// 玉米消耗面板
        /// </summary>
        private Transform m_pcYuMiXiaoHaoPanel;

        /// <summary>
        /// 亲友圈战绩
        /// </summary>
        private Transform m_pcQinYouQuanZhanJiPanel;

        /// <summary>
        /// 查询中
        /// </summary>
        private Transform m_pcMivoZoLoading;

        /// <summary>
        /// 无信息
        /// </summary>
        private Transform m_pcNOInfoText;

        /// <summary>
        /// 当日战况直接
        /// </summary>
        private RectTransform m_pcDangRiZhanKuangContent;

        /// <summary>
        /// 每局对战内容
        /// </summary>
        private RectTransform m_pcMeiJuDuiZhanContent;

        /// <summary>
        /// 排行统计内容
        /// </summary>
        private RectTransform m_pcPaiHangTongJiContent;

        /// <summary>
        /// 玉米消耗内容
        /// </summary>
        private RectTransform m_pcYuMiXiaoHaoContent;

        /// <summary>
        /// 亲友圈战绩内容
        /// </summary>
        private RectTransform m_pcQinYouQuanZhanContent;

        /// <summary>
        /// 亲友圈战绩
        /// </summary>
        private Toggle m_pcDailyPerformanceTogge_1;

        /// <summary>
        /// 当日战况
        /// </summary>
        private Toggle m_pcDailyPerformanceTogge_2;

        /// <summary>
        /// 玉米消耗
        /// </summary>
        private Toggle m_pcDailyPerformanceTogge_3;

        /// <summary>
        /// 每局对战
        /// </summary>
        private Toggle m_pcDailyPerformanceTogge_4;

        /// <summary>
        /// 排行统计
        /// </summary>
        private Toggle m_pcDailyPerformanceTogge_5;

        /// <summary>
        /// 退出
        /// </summary>
        private Button m_pcDailyPerformanceExitBtn;

        /// <summary>
        /// 亲友圈战绩前一页
        /// </summary>
        private Button m_pcQinYouQuanZhanJiPreviousPageBtn;

        /// <summary>
        /// 亲友圈战绩下一页
        /// </summary>
        private Button m_pcQinYouQuanZhanJiNextPageBtn;

        /// <summary>
        /// 亲友圈战绩天数前一天
        /// </summary>
        private Button m_pcQinYouQuanZhanJiForwardBtn;

        /// <summary>
        /// 亲友圈战绩天数后一天
        /// </summary>
        private Button m_pcQinYouQuanZhanJiBackOffBtn;

        /// <summary>
        /// 当日战况前一页
        /// </summary>
        private Button m_pcDangRiZhanKuangPreviousPageBtn;

        /// <summary>
        /// 当日战况下一页
        /// </summary>
        private Button m_pcDangRiZhanKuangNextPageBtn;      
        
        /// <summary>
        /// 当日战况前一天
        /// </summary>
        private Button m_pcDangRiZhanKuangForwardBtn;

        /// <summary>
        /// 当日战况后一天
        /// </summary>
        private Button m_pcDangRiZhanKuangBackOffBtn;

        /// <summary>
        /// 每局对战前一页
        /// </summary>
        private Button m_pcMeiJuDuiZhanPreviousPageBtn;

        /// <summary>
        /// 每局对战下一页
        /// </summary>
        private Button m_pcMeiJuDuiZhanNextPageBtn;

        /// <summary>
        /// 每局对战前一天
        /// </summary>
        private Button m_pcMeiJuDuiZhanForwardBtn;

        /// <summary>
        /// 每局对战后一天
        /// </summary>
        private Button m_pcMeiJuDuiZhanBackOffBtn;

        /// <summary>
        /// 排行统计前一天
        /// </summary>
        private Button m_pcPaiHangTongJiForwardBtn;

        /// <summary>
        /// 排行统计后一天
        /// </summary>
        private Button m_pcPaiHangTongJiBackOffBtn;

        /// <summary>
        /// 玉米消耗前一页
        /// </summary>
        private Button m_pcYuMiXiaoHaoPreviousPageBtn;

        /// <summary>
        /// 玉米消耗下一页
        /// </summary>
        private Button m_pcYuMiXiaoHaoNextPageBtn;

        /// <summary>
        /// 玉米消耗前一天
        /// </summary>
        private Button m_pcYuMiXiaoHaoForwardBtn;

        /// <summary>
        /// 玉米消耗后一天
        /// </summary>
        private Button m_pcYuMiXiaoHaoBackOffBtn;

        /// <summary>
        /// 亲友圈战绩当前页数
        /// </summary>
        private Text m_pcQinYouQuanZhanJiPanelText;

        /// <summary>
        /// 当日战况当前页数
        /// </summary>
        private Text m_pcDangRiZhanKuangPanelText;

        /// <summary>
        /// 玉米消耗当前页数
        /// </summary>
        private Text m_pcYuMiXiaoHaoPanelText;

        /// <summary>
        /// 每局对战当前页数
        /// </summary>
        private Text m_pcMeiJuDuiZhanPanelText;

        /// <summary>
        /// 亲友圈战绩当前天数
        /// </summary>
        private Text m_pcQinYouQuanZhanJiPanelPeriodText;

        /// <summary>
        /// 当日战况当前天数
        /// </summary>
        private Text m_pcDangRiZhanKuangPanelPeriodText;

        /// <summary>
        /// 玉米消耗当前天数
        /// </summary>
        private Text m_pcYuMiXiaoHaoPanelPeriodText;

        /// <summary>
        /// 每局对战当前天数
        /// </summary>
        private Text m_pcMeiJuDuiZhanPanelPeriodText;

        /// <summary>
        /// 排行统计当前天数
        /// </summary>
        private Text m_pcPaiHangTongJiPanelPeriodText;

        /// <summary>
        /// 亲友圈战绩信息条
        /// </summary>
        private GameObject m_pcQinYouQuanZhanJiInfoGO;

        /// <summary>
        /// 玉米消耗信息条
        /// </summary>
        private GameObject m_pcYuMiXiaoHaoInfoInfoGO;

        /// <summary>
        /// 排行统计信息条
        /// </summary>
        private GameObject m_pcPaiHangTongJiInfoGO;

        /// <summary>
        /// 每局对战信息条
        /// </summary>
        private GameObject m_pcMeiJuDuiZhanInfoGO;

        /// <summary>
        /// 当日战况信息条
        /// </summary>
        private GameObject m_pcDangRiZhanKuangInfoGO;

        /// <summary>
        /// 当日战况总页数
        /// </summary>
        int n32DangRiZhanKuangPanelPageNumber;

        /// <summary>
        /// 当日战况当前所在页数
        /// </summary>
        int n32DangRiZhanKuangPanelCurrentLocation;

        /// <summary>
        /// 这个面板的总页数
        /// </summary>
        int n32DangRiZhanKuangPageNumber;

        /// <summary>
        /// 每局对战总页数
        /// </summary>
        int n32MeiJuDuiZhanPanelPageNumber;

        /// <summary>
        /// 每局对战当前所在页数
        /// </summary>
        int n32MeiJuDuiZhanPanelCurrentLocation;

        /// <summary>
        /// 这个面板的总页数
        /// </summary>
        int n32MeiJuDuiZhanPageNumber;

        /// <summary>
        /// 排行统计总页数
        /// </summary>
        int n32PaiHangTongJiPanelPageNumber;


        /// <summary>
        /// 排行统计当前所在页数
        /// </summary>
        int n32PaiHangTongJiPanelCurrentLocation;

        /// <summary>
        /// 玉米消耗总页数
        /// </summary>
        int n32YuMiXiaoHaoPanelPageNumber;

        /// <summary>
        /// 玉米消耗当前所在页数
        /// </summary>
        int n32YuMiXiaoHaoPanelCurrentLocation;

        /// <summary>
        /// 亲友圈战绩信息面板UTC时间
        /// </summary>
        uint un32QinYouQuanZhanJiPanelUTCTime;

        /// <summary>
        /// 当日战况信息面板UTC时间
        /// </summary>
        uint un32DangRiZhanKuangPanelUTCTime;

        /// <summary>
        /// 玉米消耗信息面板UTC时间
        /// </summary>
        uint un32YuMiXiaoHaoPanelTCTime;

        /// <summary>
        /// 每局对战信息面板UTC时间
        /// </summary>
        uint un32MeiJuDuiZhanPanelTCTime;

        /// <summary>
        /// 排行统计信息面板UTC时间
        /// </summary>
        uint un32PaiHangTongJiPanelTCTime;

        /// <summary>
        /// 亲友圈战绩总页数
        /// </summary>
        int n32QinYouQuanZhanJiPanelPageNumber;

        /// <summary>
        /// 亲友圈战绩当前所在页数
        /// </summary>
        int n32QinYouQuanZhanJiPanelCurrentLocation;

        /// <summary>
        /// 现在面板的总页数
        /// </summary>
        int n32QinYouQuanZhanJiPageNumber;

        /// <summary>
        /// 日期类
        /// </summary>
        DateTime m_pcDateTime;

        /// <summary>
        /// 现在这个时刻的UTC时间
        /// </summary>
        uint un32NowUTCTime;

        /// <summary>
        /// 贴上监听
        /// </summary>
        private bool m_bIfListenerAdd;

        /// <summary>
        /// 是否正在查询亲友圈战绩
        /// </summary>
        private bool m_bIfInquiryQinYouQuanZhanJi;

        /// <summary>
        /// 是否正在查询当日战况
        /// </summary>
        private bool m_bIfInquiryDangRiZhanKuang;

        /// <summary>
        /// 是否正在查询每局对战
        /// </summary>
        private bool m_bIfInquiryMeiJuDuiZhan;

        /// <summary>
        /// 亲友圈信息类
        /// </summary>
        Common_Club m_pcClubInfo;

        /// <summary>
        /// Returns the club data, creating an empty Common_Club on the first read if none was set,
        /// so the getter never returns null. The day-back handlers read the field m_pcClubInfo
        /// directly, so they need club data set through the setter or created here first.
        /// </summary>
        public Common_Club GamePlazaClubInfo
        {
            get
            {
                if(m_pcClubInfo == null)
                {
                    m_pcClubInfo = new Common_Club();
                }
                return m_pcClubInfo;
            }
            set
            {
                // Assigning null is accepted; the next read through the getter then replaces it
                // with a new empty instance.
                m_pcClubInfo = value;
            }
        }


        /// <summary>
        /// 面板类型
        /// </summary>        
        enum EOpenPanelType
        {
            /// <summary>
            /// 亲友圈战绩
            /// </summary>
            eOpenPanelType_QYQ,
            /// <summary>
            /// 当日战况
            /// </summary>
            eOpenPanelType_DRZK,
            /// <summary>
            /// 玉米消耗
            /// </summary>
            eOpenPanelType_MYXH,
            /// <summary>
            /// 每局对战
            /// </summary>
            eOpenPanelType_MJDZ,
            /// <summary>
            /// 排行统计
            /// </summary>
            eOpenPanelType_PH,
        }



        /// <summary>
        /// Caches every child the window needs by hierarchy path and attaches the click and toggle
        /// listeners once for the object's life. Transform.Find returns null for a missing path, so
        /// renaming a child in the prefab makes the following GetComponent or Find call throw here.
        /// It also captures the current time once, and InitPanel later uses that value as every
        /// tab's starting day.
        /// </summary>
        void Awake()
        {
            // The five tab panels sit under BG/DownImage, and the toggle handler shows one of them
            // at a time.
            m_pcDangRiZhanKuangPanel = transform.Find("BG/DownImage/DangRiZhanKuangPanel");

            m_pcMeiJuDuiZhanPanel = transform.Find("BG/DownImage/MeiJuDuiZhanPanel");

            m_pcPaiHangTongJiPanel = transform.Find("BG/DownImage/PaiHangTongJiPanel");

            m_pcYuMiXiaoHaoPanel = transform.Find("BG/DownImage/YuMiXiaoHaoPanel");

            m_pcQinYouQuanZhanJiPanel = transform.Find("BG/DownImage/QinYouQuanZhanJiPanel");

            // The loading marker and the no-data text are shared by all five tabs, so every
            // request site and every reply handler sets them.
            m_pcMivoZoLoading = transform.Find("BG/MivoZoLoading");

            m_pcNOInfoText = transform.Find("BG/NOInfoText"); 

            // Each Content is the scroll content. The reply handlers set its height to rows times
            // row height, and the page buttons move its local y by one page height.
            m_pcDangRiZhanKuangContent = m_pcDangRiZhanKuangPanel.Find("ScrollView/Viewport/Content").GetComponent<RectTransform>();

            m_pcMeiJuDuiZhanContent = m_pcMeiJuDuiZhanPanel.Find("ScrollView/Viewport/Content").GetComponent<RectTransform>();

            m_pcPaiHangTongJiContent = m_pcPaiHangTongJiPanel.Find("ScrollView/Viewport/Content").GetComponent<RectTransform>();

            m_pcYuMiXiaoHaoContent = m_pcYuMiXiaoHaoPanel.Find("ScrollView/Viewport/Content").GetComponent<RectTransform>();

            m_pcQinYouQuanZhanContent = m_pcQinYouQuanZhanJiPanel.Find("ScrollView/Viewport/Content").GetComponent<RectTransform>();

            // The listener ignores its argument and passes the toggle's isOn and its GameObject
            // name. The handler picks the tab by that name, so the object must stay named Togge_1
            // to match.
            m_pcDailyPerformanceTogge_1 = transform.Find("BG/HeadTogges/Togge_1").GetComponent<Toggle>();
            this.m_pcDailyPerformanceTogge_1.onValueChanged.AddListener((bool IsOn) =>
            {
                this.OnClick_DailyPerformanceTogge(m_pcDailyPerformanceTogge_1.isOn, m_pcDailyPerformanceTogge_1.name);
            });

            m_pcDailyPerformanceTogge_2 = transform.Find("BG/HeadTogges/Togge_2").GetComponent<Toggle>();
            this.m_pcDailyPerformanceTogge_2.onValueChanged.AddListener((bool IsOn) =>
            {
                this.OnClick_DailyPerformanceTogge(m_pcDailyPerformanceTogge_2.isOn, m_pcDailyPerformanceTogge_2.name);
            });

            // Togge_3 and Togge_5 may be hidden by InitPanel depending on the member's position,
            // but their listeners stay attached either way.
            m_pcDailyPerformanceTogge_3 = transform.Find("BG/HeadTogges/Togge_3").GetComponent<Toggle>();
            this.m_pcDailyPerformanceTogge_3.onValueChanged.AddListener((bool IsOn) =>
            {
                this.OnClick_DailyPerformanceTogge(m_pcDailyPerformanceTogge_3.isOn, m_pcDailyPerformanceTogge_3.name);
            });

            m_pcDailyPerformanceTogge_4 = transform.Find("BG/HeadTogges/Togge_4").GetComponent<Toggle>();
            this.m_pcDailyPerformanceTogge_4.onValueChanged.AddListener((bool IsOn) =>
            {
                this.OnClick_DailyPerformanceTogge(m_pcDailyPerformanceTogge_4.isOn, m_pcDailyPerformanceTogge_4.name);
            });

            m_pcDailyPerformanceTogge_5 = transform.Find("BG/HeadTogges/Togge_5").GetComponent<Toggle>();
            this.m_pcDailyPerformanceTogge_5.onValueChanged.AddListener((bool IsOn) =>
            {
                this.OnClick_DailyPerformanceTogge(m_pcDailyPerformanceTogge_5.isOn, m_pcDailyPerformanceTogge_5.name);
            });

            m_pcDailyPerformanceExitBtn = transform.Find("BG/EixtBtn").GetComponent<Button>();
            // The exit button closes the window through OnClick_BackBtn, the same call the escape
            // event makes in OnGamePlazaEvent_OnCilckEscape.
            m_pcDailyPerformanceExitBtn.onClick.AddListener(() =>
            {
                OnClick_BackBtn();
            });

            // Each paged tab has previous and next page buttons and two day buttons under
            // ButtonDown. The enum value passed tells the shared handlers whose counters, content
            // and label to use.
            m_pcQinYouQuanZhanJiPreviousPageBtn = m_pcQinYouQuanZhanJiPanel.transform.Find("ButtonDown/PreviousPageBtn").GetComponent<Button>();

            m_pcQinYouQuanZhanJiPreviousPageBtn.onClick.AddListener(() =>
            {
                OnClick_PreviousPageBtn(EOpenPanelType.eOpenPanelType_QYQ);
            });

            m_pcQinYouQuanZhanJiNextPageBtn = m_pcQinYouQuanZhanJiPanel.Find("ButtonDown/NextPageBtn").GetComponent<Button>();
            m_pcQinYouQuanZhanJiNextPageBtn.onClick.AddListener(() =>
            {
                onClick_NextPageBtn(EOpenPanelType.eOpenPanelType_QYQ);
            });

            // ForwardBtn goes to onClick_ForwardBtn, which moves the tab's day one day later.
            // BackOffBtn goes to onClick_BackOffBtn, which moves it one day earlier.
            m_pcQinYouQuanZhanJiForwardBtn = m_pcQinYouQuanZhanJiPanel.Find("ButtonDown/ForwardBtn").GetComponent<Button>();
            m_pcQinYouQuanZhanJiForwardBtn.onClick.AddListener(() =>
            {
                onClick_ForwardBtn(EOpenPanelType.eOpenPanelType_QYQ);
            });

            m_pcQinYouQuanZhanJiBackOffBtn = m_pcQinYouQuanZhanJiPanel.Find("ButtonDown/BackOffBtn").GetComponent<Button>();
            m_pcQinYouQuanZhanJiBackOffBtn.onClick.AddListener(() =>
            {
                onClick_BackOffBtn(EOpenPanelType.eOpenPanelType_QYQ);
            });


            m_pcDangRiZhanKuangPreviousPageBtn = m_pcDangRiZhanKuangPanel.transform.Find("ButtonDown/PreviousPageBtn").GetComponent<Button>();

            m_pcDangRiZhanKuangPreviousPageBtn.onClick.AddListener(() =>
            {
                OnClick_PreviousPageBtn(EOpenPanelType.eOpenPanelType_DRZK);
            });

            m_pcDangRiZhanKuangNextPageBtn = m_pcDangRiZhanKuangPanel.Find("ButtonDown/NextPageBtn").GetComponent<Button>();
            m_pcDangRiZhanKuangNextPageBtn.onClick.AddListener(() =>
            {
                onClick_NextPageBtn(EOpenPanelType.eOpenPanelType_DRZK);
            });

            m_pcDangRiZhanKuangForwardBtn = m_pcDangRiZhanKuangPanel.Find("ButtonDown/ForwardBtn").GetComponent<Button>();
            m_pcDangRiZhanKuangForwardBtn.onClick.AddListener(() =>
            {
                onClick_ForwardBtn(EOpenPanelType.eOpenPanelType_DRZK);
            });

            m_pcDangRiZhanKuangBackOffBtn = m_pcDangRiZhanKuangPanel.Find("ButtonDown/BackOffBtn").GetComponent<Button>();
            m_pcDangRiZhanKuangBackOffBtn.onClick.AddListener(() =>
            {
                onClick_BackOffBtn(EOpenPanelType.eOpenPanelType_DRZK);
            });

            m_pcMeiJuDuiZhanPreviousPageBtn = m_pcMeiJuDuiZhanPanel.transform.Find("ButtonDown/PreviousPageBtn").GetComponent<Button>();

            m_pcMeiJuDuiZhanPreviousPageBtn.onClick.AddListener(() =>
            {
                OnClick_PreviousPageBtn(EOpenPanelType.eOpenPanelType_MJDZ);
            });

            m_pcMeiJuDuiZhanNextPageBtn = m_pcMeiJuDuiZhanPanel.Find("ButtonDown/NextPageBtn").GetComponent<Button>();
            m_pcMeiJuDuiZhanNextPageBtn.onClick.AddListener(() =>
            {
                onClick_NextPageBtn(EOpenPanelType.eOpenPanelType_MJDZ);
            });

            m_pcMeiJuDuiZhanForwardBtn = m_pcMeiJuDuiZhanPanel.Find("ButtonDown/ForwardBtn").GetComponent<Button>();
            m_pcMeiJuDuiZhanForwardBtn.onClick.AddListener(() =>
            {
                onClick_ForwardBtn(EOpenPanelType.eOpenPanelType_MJDZ);
            });

            m_pcMeiJuDuiZhanBackOffBtn = m_pcMeiJuDuiZhanPanel.Find("ButtonDown/BackOffBtn").GetComponent<Button>();
            m_pcMeiJuDuiZhanBackOffBtn.onClick.AddListener(() =>
            {
                onClick_BackOffBtn(EOpenPanelType.eOpenPanelType_MJDZ);
            });

            // The ranking tab has only day buttons and no page buttons, so the page handlers never
            // receive eOpenPanelType_PH from this wiring.
            m_pcPaiHangTongJiForwardBtn = m_pcPaiHangTongJiPanel.Find("ButtonDown/ForwardBtn").GetComponent<Button>();
            m_pcPaiHangTongJiForwardBtn.onClick.AddListener(() =>
            {
                onClick_ForwardBtn(EOpenPanelType.eOpenPanelType_PH);
            });

            m_pcPaiHangTongJiBackOffBtn = m_pcPaiHangTongJiPanel.Find("ButtonDown/BackOffBtn").GetComponent<Button>();
            m_pcPaiHangTongJiBackOffBtn.onClick.AddListener(() =>
            {
                onClick_BackOffBtn(EOpenPanelType.eOpenPanelType_PH);
            });

            m_pcYuMiXiaoHaoPreviousPageBtn = m_pcYuMiXiaoHaoPanel.transform.Find("ButtonDown/PreviousPageBtn").GetComponent<Button>();

            m_pcYuMiXiaoHaoPreviousPageBtn.onClick.AddListener(() =>
            {
                OnClick_PreviousPageBtn(EOpenPanelType.eOpenPanelType_MYXH);
            });

            m_pcYuMiXiaoHaoNextPageBtn = m_pcYuMiXiaoHaoPanel.Find("ButtonDown/NextPageBtn").GetComponent<Button>();
            m_pcYuMiXiaoHaoNextPageBtn.onClick.AddListener(() =>
            {
                onClick_NextPageBtn(EOpenPanelType.eOpenPanelType_MYXH);
            });

            m_pcYuMiXiaoHaoForwardBtn = m_pcYuMiXiaoHaoPanel.Find("ButtonDown/ForwardBtn").GetComponent<Button>();
            m_pcYuMiXiaoHaoForwardBtn.onClick.AddListener(() =>
            {
                onClick_ForwardBtn(EOpenPanelType.eOpenPanelType_MYXH);
            });

            m_pcYuMiXiaoHaoBackOffBtn = m_pcYuMiXiaoHaoPanel.Find("ButtonDown/BackOffBtn").GetComponent<Button>();
            m_pcYuMiXiaoHaoBackOffBtn.onClick.AddListener(() =>
            {
                onClick_BackOffBtn(EOpenPanelType.eOpenPanelType_MYXH);
            });

            // PageNum labels show the current display page over the total display pages. The
            // ranking tab has no such label.
            m_pcQinYouQuanZhanJiPanelText = m_pcQinYouQuanZhanJiPanel.transform.Find("ButtonDown/PageNum").GetComponent<Text>();

            m_pcDangRiZhanKuangPanelText = m_pcDangRiZhanKuangPanel.transform.Find("ButtonDown/PageNum").GetComponent<Text>();

            m_pcYuMiXiaoHaoPanelText = m_pcYuMiXiaoHaoPanel.transform.Find("ButtonDown/PageNum").GetComponent<Text>();

            m_pcMeiJuDuiZhanPanelText = m_pcMeiJuDuiZhanPanel.transform.Find("ButtonDown/PageNum").GetComponent<Text>();

            // PeriodText labels show the day each tab is set to, as year-month-day with the month
            // and day padded to two digits.
            m_pcQinYouQuanZhanJiPanelPeriodText = m_pcQinYouQuanZhanJiPanel.transform.Find("ButtonDown/PeriodText").GetComponent<Text>();

            m_pcDangRiZhanKuangPanelPeriodText = m_pcDangRiZhanKuangPanel.transform.Find("ButtonDown/PeriodText").GetComponent<Text>();

            m_pcYuMiXiaoHaoPanelPeriodText = m_pcYuMiXiaoHaoPanel.transform.Find("ButtonDown/PeriodText").GetComponent<Text>();

            m_pcMeiJuDuiZhanPanelPeriodText = m_pcMeiJuDuiZhanPanel.transform.Find("ButtonDown/PeriodText").GetComponent<Text>();

            m_pcPaiHangTongJiPanelPeriodText = m_pcPaiHangTongJiPanel.transform.Find("ButtonDown/PeriodText").GetComponent<Text>();

            // These row templates are cloned once per row in a reply. The handlers call
            // SetActive(true) on each clone, so the template itself can stay hidden inside its
            // panel.
            m_pcQinYouQuanZhanJiInfoGO = m_pcQinYouQuanZhanJiPanel.transform.Find("QinYouQuanZhanJiInfo").gameObject;

            m_pcYuMiXiaoHaoInfoInfoGO = m_pcYuMiXiaoHaoPanel.transform.Find("YuMiXiaoHaoInfo").gameObject;

            m_pcPaiHangTongJiInfoGO = m_pcPaiHangTongJiPanel.transform.Find("PaiHangTongJiInfo").gameObject;

            m_pcMeiJuDuiZhanInfoGO = m_pcMeiJuDuiZhanPanel.transform.Find("MeiJuDuiZhanInfo").gameObject;

            m_pcDangRiZhanKuangInfoGO = m_pcDangRiZhanKuangPanel.transform.Find("DangRiZhanKuangInfo").gameObject;

            // This time is taken once when the object wakes, not on each opening. InitPanel sets
            // every tab's day to it, while the day-forward check compares against a fresh reading
            // of the clock.
            un32NowUTCTime = UTC.ConvertDateTimeInt(System.DateTime.Now);


            transform.Find("BG/EixtBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);

        }

        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// Listeners are registered on enable and removed on disable, so replies that arrive while
        /// the window is inactive are not handled. A Unity Toggle raises onValueChanged only when
        /// its value actually changes, so if Togge_1 is already on, this line sends no request.
        /// </summary>
        void OnEnable()
        {
            CheckAddGameEventListener();
            m_pcDailyPerformanceTogge_1.isOn = true;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitPanel()
        {
            // Resets all five tabs to the time captured in Awake and sets each day label from the
            // clock. The three batched tabs go back to display page 1, and the consumption and
            // ranking tabs get no location reset here. It then asks for the first server page of
            // club records and marks that request as pending.
            Common_UIMgr.PaenlVibration(this.transform);
            /// 亲友圈战绩信息面板UTC时间
           
            un32QinYouQuanZhanJiPanelUTCTime = un32NowUTCTime;

            /// 当日战况信息面板UTC时间
            un32DangRiZhanKuangPanelUTCTime = un32NowUTCTime;

            /// 玉米消耗信息面板UTC时间
            un32YuMiXiaoHaoPanelTCTime = un32NowUTCTime;

            /// 每局对战信息面板UTC时间
            un32MeiJuDuiZhanPanelTCTime = un32NowUTCTime;

            /// 排行统计信息面板UTC时间
            un32PaiHangTongJiPanelTCTime = un32NowUTCTime;

            // D2 pads the month and day, so month 3 prints as 03.
            m_pcQinYouQuanZhanJiPanelPeriodText.text = System.DateTime.Now.Year.ToString() + "-" + String.Format("{0:D2}", System.DateTime.Now.Month) + "-" + String.Format("{0:D2}", System.DateTime.Now.Day);

            m_pcDangRiZhanKuangPanelPeriodText.text = System.DateTime.Now.Year.ToString() + "-" + String.Format("{0:D2}", System.DateTime.Now.Month) + "-" + String.Format("{0:D2}", System.DateTime.Now.Day);

            m_pcYuMiXiaoHaoPanelPeriodText.text = System.DateTime.Now.Year.ToString() + "-" + String.Format("{0:D2}", System.DateTime.Now.Month) + "-" + String.Format("{0:D2}", System.DateTime.Now.Day);

            m_pcMeiJuDuiZhanPanelPeriodText.text = System.DateTime.Now.Year.ToString() + "-" + String.Format("{0:D2}", System.DateTime.Now.Month) + "-" + String.Format("{0:D2}", System.DateTime.Now.Day);

            m_pcPaiHangTongJiPanelPeriodText.text = System.DateTime.Now.Year.ToString() + "-" + String.Format("{0:D2}", System.DateTime.Now.Month) + "-" + String.Format("{0:D2}", System.DateTime.Now.Day);

            // Display page 1 is the first page of server page 0. The reply handler's back-jump
            // needs a location other than 1, so with 1 the list shows from the top.
            n32QinYouQuanZhanJiPanelCurrentLocation = 1;

            n32DangRiZhanKuangPanelCurrentLocation = 1;

            n32MeiJuDuiZhanPanelCurrentLocation = 1;

            // Page index 0 asks for the first batch. The pending flag set next stops the page
            // buttons from moving until OnGameEvent_NotifyClubRecord clears it.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRecord(0, un32QinYouQuanZhanJiPanelUTCTime);
            m_bIfInquiryQinYouQuanZhanJi = true;

            

            // Both optional tabs are shown first, so a later call for a member of a different
            // position brings them back before the checks below hide them again.
            m_pcDailyPerformanceTogge_3.gameObject.SetActive(true);
            m_pcDailyPerformanceTogge_5.gameObject.SetActive(true);
            // Ordinary members lose the consumption tab.
            if (GamePlazaClubInfo.eMyCurrentIdentity == EClubMemberPosition.eClubMemberPosition_Normal)
            {
                m_pcDailyPerformanceTogge_3.gameObject.SetActive(false);
            }

            if (GamePlazaClubInfo.eMyCurrentIdentity == EClubMemberPosition.eClubMemberPosition_Normal&&GamePlazaClubInfo.IfViewRankingList)//普通成员身份并被亲友圈赋予查看排行榜权限
            {
                m_pcDailyPerformanceTogge_5.gameObject.SetActive(false);
            }


            // Visible tab headers are laid out left to right from x = -653.5, 325 apart, so hidden
            // headers leave no gap. With all five shown they sit at -653.5, -328.5, -3.5, 321.5
            // and 646.5. With Togge_3 hidden, the remaining four take the first four of those
            // positions.
            Transform TogglePanel = transform.Find("BG/HeadTogges");

            Vector3 worldPos = Vector3.zero;       

            worldPos.x = -653.5f;

            for (int n32Count = 0; n32Count < TogglePanel.childCount; n32Count++)
            {

                // activeInHierarchy also requires active parents. SetActive takes effect at once,
                // so this test sees the choices made just above.
                if (TogglePanel.GetChild(n32Count).gameObject.activeInHierarchy == true)
                {
                    TogglePanel.GetChild(n32Count).localPosition = worldPos;

                    worldPos.x += 325;
                }

            }
           
        }

        /// <summary>
        /// Pairs with OnEnable, so the event callbacks of this window are detached while it is
        /// inactive.
        /// </summary>
        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// 检查并添加监听
        /// </summary>
        void CheckAddGameEventListener()
        {
            // The flag keeps a second enable from registering the same handlers again.
            if (m_bIfListenerAdd)
            {
                return;
            }

            // Ids 200107 to 200111 carry the replies for the five tabs in tab order: club records,
            // that day's results, consumption, each game and ranking. Each reply passes a total
            // count, the server page index and the rows.
            CGameEvent.AddListener<int, int, List<CSClubRecordInfo>>(200107, OnGameEvent_NotifyClubRecord);

            CGameEvent.AddListener<int, int, List<CSWarSituationOnThatDayInfo>>(200108, OnGameEvent_NotifyClubWarSituationOnThatDay);

            CGameEvent.AddListener<int, int, List<CSThisFloorConsumeRoomCardInfo>>(200109, OnGameEvent_NotifyClubThisFloorConsumeRoomCard);

            CGameEvent.AddListener<int, int, List<ClubRecordEachBattleSituation>>(200110, OnGameEvent_NotifyClubEachBattleSituation);

            CGameEvent.AddListener<int, int, List<RankingListInfo>>(200111, OnGameEvent_NotifyClubRankingList);

            // The escape event reaches OnGamePlazaEvent_OnCilckEscape, which closes this window
            // only when the flag it receives is false.
            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = true;
        }

        /// <summary>
        /// 检查并移除事件监听
        /// </summary>
        void CheckRemoveGameEventListener()
        {
            // The flag makes a disable without a prior enable do nothing.
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<int, int, List<CSClubRecordInfo>>(200107, OnGameEvent_NotifyClubRecord);

            CGameEvent.RemoveListener<int, int, List<CSWarSituationOnThatDayInfo>>(200108, OnGameEvent_NotifyClubWarSituationOnThatDay);

            CGameEvent.RemoveListener<int, int, List<CSThisFloorConsumeRoomCardInfo>>(200109, OnGameEvent_NotifyClubThisFloorConsumeRoomCard);

            CGameEvent.RemoveListener<int, int, List<ClubRecordEachBattleSituation>>(200110, OnGameEvent_NotifyClubEachBattleSituation);

            CGameEvent.RemoveListener<int, int, List<RankingListInfo>>(200111, OnGameEvent_NotifyClubRankingList);

            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            
            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// 安卓返回响应
        /// </summary>
        /// <param name="IfEscapeAPP"></param>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (IfEscapeAPP == false)
            {
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// 通知亲友圈记录
        /// </summary>
        /// <param name="n32TotalNum"></param>
        /// <param name="n32PageNumber"></param>
        /// <param name="m_pcClubRecordInfos"></param>
        void OnGameEvent_NotifyClubRecord(int n32TotalNum, int n32PageNumber, List<CSClubRecordInfo> m_pcClubRecordInfos)
        {
            // Rebuilds the club record list from one server page of rows. It hides the loading
            // marker, shows the no-data text for an empty reply and destroys the old rows. It then
            // clones the template once per record, 110 units per row, works out the display page
            // count, and decides whether to jump to the last display page of the batch.
            m_pcMivoZoLoading.gameObject.SetActive(false);

            if (m_pcClubRecordInfos.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            // Children are collected into a list before any Destroy call, so the destroy loop does
            // not walk the hierarchy while changing it. Destroy takes effect at the end of the
            // frame, so the old rows sit beside the new ones until then.
            List<GameObject> GameObjectList = new List<GameObject>();

            for (int n32Count = 0; n32Count < m_pcQinYouQuanZhanContent.childCount; n32Count++)
            {
                GameObjectList.Add(m_pcQinYouQuanZhanContent.GetChild(n32Count).gameObject);
            }

            for (int n32Count = 0; n32Count < GameObjectList.Count; n32Count++)
            {

                UnityEngine.Object.Destroy(GameObjectList[n32Count]);
            }


            // If the template is missing, the old rows are still cleared, but nothing after this
            // point runs: no rows, height or label update.
            if (m_pcQinYouQuanZhanJiInfoGO == null)
            {
                return;
            }
            


            // The height is rows times 110. For example, 20 rows give 2200, which is four display
            // pages of 550 with five rows each. Resetting the position shows the first display
            // page of this reply.
            m_pcQinYouQuanZhanContent.sizeDelta = new Vector2(1622, m_pcClubRecordInfos.Count*110);

            m_pcQinYouQuanZhanContent.localPosition = Vector3.zero;

     
            for (int n32Count = 0; n32Count < m_pcClubRecordInfos.Count; n32Count++)
            {
                // SetParent without a second argument keeps the world position and scale, so both
                // are reset afterwards to match the content's space.
                GameObject m_pEnterGameGO = UnityEngine.Object.Instantiate(m_pcQinYouQuanZhanJiInfoGO);

                m_pEnterGameGO.transform.SetParent(m_pcQinYouQuanZhanContent);

                m_pEnterGameGO.transform.localPosition = Vector3.zero;

                m_pEnterGameGO.transform.localScale = Vector3.one;

                m_pEnterGameGO.SetActive(true);

                // The time fields are joined without padding, so a minute of 5 prints as 5, not
                // 05. The clock line is wrapped in a Size rich-text tag.
                DateTime DateInfo = UTC.ConvertIntDatetime(m_pcClubRecordInfos[n32Count].n32GameTime);

                m_pEnterGameGO.transform.Find("GameTimeText").GetComponent<Text>().text = DateInfo.Year + "-" + DateInfo.Month + "-" + DateInfo.Day + "\n" + "<Size=35>" + DateInfo.Hour + ":"+ DateInfo.Minute+ ":"+ DateInfo.Second+"</Size>";
       
                m_pEnterGameGO.transform.Find("TableNumberText/Text").GetComponent<Text>().text = m_pcClubRecordInfos[n32Count].un32GameRoomNO.ToString();

                m_pEnterGameGO.transform.Find("ConsumeYuMiText/Text").GetComponent<Text>().text = m_pcClubRecordInfos[n32Count].n32ConsumeRoomCard.ToString();

                // With no name, an ID of 0 shows the fixed no-result text. A nonzero ID still
                // shows the empty name with the ID below it.
                if (m_pcClubRecordInfos[n32Count].BigWinnerName == null || m_pcClubRecordInfos[n32Count].BigWinnerName == "")
                {
                    if (m_pcClubRecordInfos[n32Count].un32BigWinnerID == 0)
                    {
                        m_pEnterGameGO.transform.Find("BigWinner").GetComponent<Text>().text = "本轮没有输赢";
                    }
                    else
                    {
                        m_pEnterGameGO.transform.Find("BigWinner").GetComponent<Text>().text = m_pcClubRecordInfos[n32Count].BigWinnerName + "\n"+"<Size=35>id:" + m_pcClubRecordInfos[n32Count].un32BigWinnerID + "</Size>";
                    }
                }
                else
                {
                    m_pEnterGameGO.transform.Find("BigWinner").GetComponent<Text>().text = m_pcClubRecordInfos[n32Count].BigWinnerName + "\n" + "<Size=35>id:" + m_pcClubRecordInfos[n32Count].un32BigWinnerID + "</Size>";
                }


                m_pEnterGameGO.transform.Find("VictoryCount/Text").GetComponent<Text>().text = m_pcClubRecordInfos[n32Count].n32VictoryCount.ToString();              
            }


            // This is the ceiling of total over 5 rows per display page. Total 12 gives 12 % 5 =
            // 2, so 12 / 5 + 1 = 3 pages, and total 10 gives 2. Total 0 gives 0, and the label
            // then reads 1/0.
            if (n32TotalNum % 5 > 0)
            {
                n32QinYouQuanZhanJiPanelPageNumber = (n32TotalNum / 5) + 1;
            }
            else
            {
                n32QinYouQuanZhanJiPanelPageNumber = (n32TotalNum / 5);
            }

            // A server page lower than the one stored means the user paged back into the previous
            // batch, so the view jumps to that batch's fourth display page at 3 × 550 = 1650. The
            // stored page is still the old one here because it is overwritten only below.
            if (n32PageNumber < n32QinYouQuanZhanJiPageNumber && n32QinYouQuanZhanJiPanelCurrentLocation != 1)
            {
                m_pcQinYouQuanZhanContent.localPosition = new Vector3(0, 1650, 0);
            }

            // Clearing the flag lets the page buttons move again.
            m_bIfInquiryQinYouQuanZhanJi = false;

             // Kept so the page buttons can ask for the server page before or after this reply's.
             n32QinYouQuanZhanJiPageNumber = n32PageNumber;

            // Pairs the display page stored by the page buttons with the count just computed, for
            // example 5/12.
            m_pcQinYouQuanZhanJiPanelText.text = n32QinYouQuanZhanJiPanelCurrentLocation + "/" + n32QinYouQuanZhanJiPanelPageNumber;

        }

        /// <summary>
        /// 当天战况通知
        /// </summary>
        /// <param name="n32TotalNum"></param>
        /// <param name="n32PageNumber"></param>
        void OnGameEvent_NotifyClubWarSituationOnThatDay(int n32TotalNum, int n32PageNumber, List<CSWarSituationOnThatDayInfo> m_pcWarSituationOnThatDayInfoList)
        {
            // Same rebuild as the club records, for that day's per-player results: rows are 135
            // units high, with four rows per display page and five display pages per server batch.
            m_pcMivoZoLoading.gameObject.SetActive(false);

            if (m_pcWarSituationOnThatDayInfoList.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            List<GameObject> GameObjectList = new List<GameObject>();

            for (int n32Count = 0; n32Count < m_pcDangRiZhanKuangContent.childCount; n32Count++)
            {
                GameObjectList.Add(m_pcDangRiZhanKuangContent.GetChild(n32Count).gameObject);
            }

            for (int n32Count = 0; n32Count < GameObjectList.Count; n32Count++)
            {

                UnityEngine.Object.Destroy(GameObjectList[n32Count]);
            }

            if (m_pcDangRiZhanKuangInfoGO == null)
            {
                return;
            }

                


            // For example, 20 rows give a height of 2700, which is five pages of 540.
            m_pcDangRiZhanKuangContent.sizeDelta = new Vector2(1622, m_pcWarSituationOnThatDayInfoList.Count * 135);

            m_pcDangRiZhanKuangContent.localPosition = Vector3.zero;

            for (int n32Count = 0; n32Count < m_pcWarSituationOnThatDayInfoList.Count; n32Count++)
            {
                GameObject m_pEnterGameGO = UnityEngine.Object.Instantiate(m_pcDangRiZhanKuangInfoGO);

                m_pEnterGameGO.transform.SetParent(m_pcDangRiZhanKuangContent);

                m_pEnterGameGO.transform.localPosition = Vector3.zero;

                m_pEnterGameGO.transform.localScale = Vector3.one;

                m_pEnterGameGO.SetActive(true);

                m_pEnterGameGO.transform.Find("Name").GetComponent<Text>().text = m_pcWarSituationOnThatDayInfoList[n32Count].GameUserName;

                m_pEnterGameGO.transform.Find("ID/Text").GetComponent<Text>().text = m_pcWarSituationOnThatDayInfoList[n32Count].un32GameUserD.ToString();

                m_pEnterGameGO.transform.Find("NumberOfGamesOnThatDay/Text").GetComponent<Text>().text = m_pcWarSituationOnThatDayInfoList[n32Count].un32GameNum.ToString();

                m_pEnterGameGO.transform.Find("WinningOrLosingPointsOnThatDay/Text").GetComponent<Text>().text = m_pcWarSituationOnThatDayInfoList[n32Count].n32Fraction.ToString();

            }

            // This is the ceiling of total over 4 rows per page: total 9 gives 9 / 4 + 1 = 3
            // pages, and total 8 gives 2.
            if (n32TotalNum % 4 > 0)
            {
                n32DangRiZhanKuangPanelPageNumber = (n32TotalNum / 4) + 1;
            }
            else
            {
                n32DangRiZhanKuangPanelPageNumber = (n32TotalNum / 4);
            }

            // Going back into an earlier batch lands on its fifth display page, at 4 × 540 = 2160.
            if (n32PageNumber < n32DangRiZhanKuangPageNumber && n32DangRiZhanKuangPanelCurrentLocation != 1)
            {
                m_pcDangRiZhanKuangContent.localPosition = new Vector3(0, 2160, 0);
            }

            m_bIfInquiryDangRiZhanKuang = false;

            n32DangRiZhanKuangPageNumber = n32PageNumber;

            m_pcDangRiZhanKuangPanelText.text = n32DangRiZhanKuangPanelCurrentLocation + "/" + n32DangRiZhanKuangPanelPageNumber;
        }

        /// <summary>
        /// 玉米消耗通知
        /// </summary>
        /// <param name="n32TotalNum"></param>
        /// <param name="n32PageNumber"></param>
        /// <param name="m_pcThisFloorConsumeRoomCardInfoList"></param>
        void OnGameEvent_NotifyClubThisFloorConsumeRoomCard(int n32TotalNum, int n32PageNumber, List<CSThisFloorConsumeRoomCardInfo> m_pcThisFloorConsumeRoomCardInfoList)
        {
            // Rebuilds the consumption rows, one per floor, 110 units high. This tab is not
            // batched: the page count comes from the rows in this reply, the display page resets
            // to 1, and no pending flag is used.
            m_pcMivoZoLoading.gameObject.SetActive(false);

            if (m_pcThisFloorConsumeRoomCardInfoList.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            List<GameObject> GameObjectList = new List<GameObject>();

            for (int n32Count = 0; n32Count < m_pcYuMiXiaoHaoContent.childCount; n32Count++)
            {
                GameObjectList.Add(m_pcYuMiXiaoHaoContent.GetChild(n32Count).gameObject);
            }

            for (int n32Count = 0; n32Count < GameObjectList.Count; n32Count++)
            {

                UnityEngine.Object.Destroy(GameObjectList[n32Count]);
            }


            if (m_pcYuMiXiaoHaoInfoInfoGO == null)
            {
                return;
            }

            // For example, seven floors give a height of 770: two pages of 550, the second holding
            // two rows.
            m_pcYuMiXiaoHaoContent.sizeDelta = new Vector2(1622, m_pcThisFloorConsumeRoomCardInfoList.Count * 110);

            m_pcYuMiXiaoHaoContent.localPosition = Vector3.zero;

            for (int n32Count = 0; n32Count < m_pcThisFloorConsumeRoomCardInfoList.Count; n32Count++)
            {
                GameObject m_pEnterGameGO = UnityEngine.Object.Instantiate(m_pcYuMiXiaoHaoInfoInfoGO);

                m_pEnterGameGO.transform.SetParent(m_pcYuMiXiaoHaoContent);

                m_pEnterGameGO.transform.localPosition = Vector3.zero;

                m_pEnterGameGO.transform.localScale = Vector3.one;

                m_pEnterGameGO.SetActive(true);

                // Both labels put the floor ID into a fixed sentence, while the consumption and
                // player counts go into their own text children.
                m_pEnterGameGO.transform.Find("Consume").GetComponent<Text>().text = ("第" + m_pcThisFloorConsumeRoomCardInfoList[n32Count].un32FloorID  + "层酒馆玉米总消耗");

                m_pEnterGameGO.transform.Find("ConsumeText/Text").GetComponent<Text>().text = m_pcThisFloorConsumeRoomCardInfoList[n32Count].n32ConsumeRoomCard.ToString();

                m_pEnterGameGO.transform.Find("Number").GetComponent<Text>().text = ("第" + m_pcThisFloorConsumeRoomCardInfoList[n32Count].un32FloorID + "层酒馆该日参与游戏");

                m_pEnterGameGO.transform.Find("NumberText/Text").GetComponent<Text>().text = m_pcThisFloorConsumeRoomCardInfoList[n32Count].n32SThisFloorPeopleNum.ToString();
            }

            // Seven rows give 7 % 5 = 2, so 7 / 5 + 1 = 2 pages. Five rows give 1 page, and no
            // rows give 0.
            if ((m_pcThisFloorConsumeRoomCardInfoList.Count) % 5 > 0)
            {
                n32YuMiXiaoHaoPanelPageNumber = (m_pcThisFloorConsumeRoomCardInfoList.Count / 5) + 1;
            }
            else
            {
                n32YuMiXiaoHaoPanelPageNumber = (m_pcThisFloorConsumeRoomCardInfoList.Count / 5);
            }

            // Set here because neither the tab handler nor InitPanel resets this tab's location,
            // so each reply starts at page 1 with the content at the top.
            n32YuMiXiaoHaoPanelCurrentLocation = 1;

            m_pcYuMiXiaoHaoPanelText.text = n32YuMiXiaoHaoPanelCurrentLocation + "/" + n32YuMiXiaoHaoPanelPageNumber;

        }

        /// <summary>
        /// 每局战况通知
        /// </summary>
        /// <param name="n32TotalNum"></param>
        /// <param name="n32PageNumber"></param>
        /// <param name="m_pcClubRecordEachBattleSituationList"></param>
        void OnGameEvent_NotifyClubEachBattleSituation(int n32TotalNum, int n32PageNumber, List<ClubRecordEachBattleSituation> m_pcClubRecordEachBattleSituationList)
        {
            // Rebuilds the per-game list at 180 units per game, three games per display page of
            // 540, and six display pages per server batch. Each game row has one child per player
            // slot.
            m_pcMivoZoLoading.gameObject.SetActive(false);

            if (m_pcClubRecordEachBattleSituationList.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            List<GameObject> GameObjectList = new List<GameObject>();

            for (int n32Count = 0; n32Count < m_pcMeiJuDuiZhanContent.childCount; n32Count++)
            {
                GameObjectList.Add(m_pcMeiJuDuiZhanContent.GetChild(n32Count).gameObject);
            }

            for (int n32Count = 0; n32Count < GameObjectList.Count; n32Count++)
            {

                UnityEngine.Object.Destroy(GameObjectList[n32Count]);
            }


            if (m_pcMeiJuDuiZhanInfoGO == null)
            {
                return;
            }

            // For example, 18 games give 3240, which is six pages of 540.
            m_pcMeiJuDuiZhanContent.sizeDelta = new Vector2(1622, m_pcClubRecordEachBattleSituationList.Count * 180);

            m_pcMeiJuDuiZhanContent.localPosition = Vector3.zero;

            for (int n32Count = 0; n32Count < m_pcClubRecordEachBattleSituationList.Count; n32Count++)
            {
                GameObject m_pEnterGameGO = UnityEngine.Object.Instantiate(m_pcMeiJuDuiZhanInfoGO);

                m_pEnterGameGO.transform.SetParent(m_pcMeiJuDuiZhanContent);

                m_pEnterGameGO.transform.localPosition = Vector3.zero;

                m_pEnterGameGO.transform.localScale = Vector3.one;

                m_pEnterGameGO.SetActive(true);

                // Uses the same unpadded time format as the club record rows, without the size
                // tag.
                DateTime DateInfo = UTC.ConvertIntDatetime(m_pcClubRecordEachBattleSituationList[n32Count].un32GameTime);

                m_pEnterGameGO.transform.Find("TimeText").GetComponent<Text>().text = DateInfo.Year + "-" + DateInfo.Month + "-" + DateInfo.Day + "\n" + DateInfo.Hour + ":" + DateInfo.Minute + ":" + DateInfo.Second;              

                for (int n32i = 0; n32i < m_pcClubRecordEachBattleSituationList[n32Count].pcGamePlayerRecordList.Count; n32i++)
                {
                    // Slots are named Player_1, Player_2 and so on, by list index plus one. The
                    // template needs a slot for every player entry; otherwise Find returns null
                    // and the next access throws.
                    Transform UserGameRecord = m_pEnterGameGO.transform.Find("Player_" + (n32i + 1));

                    // A player ID of 0 marks an empty seat and shows 无 for both the name and the
                    // score.
                    if (m_pcClubRecordEachBattleSituationList[n32Count].pcGamePlayerRecordList[n32i].un32GameUserID == 0)
                    {
                        UserGameRecord.Find("NameText").GetComponent<Text>().text = "无";

                        UserGameRecord.Find("Score/Text").GetComponent<Text>().text = "无";
                    }
                    else
                    {
                        UserGameRecord.Find("NameText").GetComponent<Text>().text = m_pcClubRecordEachBattleSituationList[n32Count].pcGamePlayerRecordList[n32i].GameUserName + "\n" + "(<Size=30>ID:" + m_pcClubRecordEachBattleSituationList[n32Count].pcGamePlayerRecordList[n32i].un32GameUserID.ToString() + "</Size>)";

                        UserGameRecord.Find("Score/Text").GetComponent<Text>().text = m_pcClubRecordEachBattleSituationList[n32Count].pcGamePlayerRecordList[n32i].n32GameUserFraction.ToString();
                    }

                }

            }

            // This is the ceiling of total over 3 games per page: total 7 gives 7 / 3 + 1 = 3
            // pages, and total 6 gives 2.
            if (n32TotalNum % 3 > 0)
            {
                n32MeiJuDuiZhanPanelPageNumber = (n32TotalNum / 3) + 1;
            }
            else
            {
                n32MeiJuDuiZhanPanelPageNumber = (n32TotalNum / 3);
            }

            // Going back into an earlier batch lands on its sixth display page, at 5 × 540 = 2700.
            if (n32PageNumber < n32MeiJuDuiZhanPageNumber && n32MeiJuDuiZhanPanelCurrentLocation != 1)
            {
                m_pcMeiJuDuiZhanContent.localPosition = new Vector3(0, 2700, 0);
            }

            m_bIfInquiryMeiJuDuiZhan = false;

            n32MeiJuDuiZhanPageNumber = n32PageNumber;

            m_pcMeiJuDuiZhanPanelText.text = n32MeiJuDuiZhanPanelCurrentLocation + "/" + n32MeiJuDuiZhanPanelPageNumber;
        }

        /// <summary>
        /// 排行榜数据通知
        /// </summary>
        /// <param name="n32PageNumber"></param>
        /// <param name="m_pRankingListInfoList"></param>
        void OnGameEvent_NotifyClubRankingList(int n32TotalNum, int n32PageNumber, List<RankingListInfo> m_pRankingListInfoList)
        {

            // Rebuilds the ranking rows, 135 units each, and the viewer's own bar at the bottom.
            // This tab has no page buttons, so all received rows scroll in one list, and no
            // pending flag is used.
            m_pcMivoZoLoading.gameObject.SetActive(false);

            if (m_pRankingListInfoList.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            List<GameObject> GameObjectList = new List<GameObject>();

            for (int n32Count = 0; n32Count < m_pcPaiHangTongJiContent.childCount; n32Count++)
            {
                GameObjectList.Add(m_pcPaiHangTongJiContent.GetChild(n32Count).gameObject);
            }

            for (int n32Count = 0; n32Count < GameObjectList.Count; n32Count++)
            {

                UnityEngine.Object.Destroy(GameObjectList[n32Count]);
            }



            if (m_pcPaiHangTongJiInfoGO == null)
            {
                return;
            }



            // For example, 10 rows give a height of 1350.
            m_pcPaiHangTongJiContent.sizeDelta = new Vector2(1622, m_pRankingListInfoList.Count * 135);

            m_pcPaiHangTongJiContent.localPosition = Vector3.zero;

            // The viewer's score, wins, losses and rank are cleared first, so values from an
            // earlier day do not remain when the viewer is missing from this reply.
            m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/ScoreText").GetComponent<Text>().text = "";

            m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/WinText").GetComponent<Text>().text = "";

            m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/NegativeText").GetComponent<Text>().text = "";

            m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/RankingText").GetComponent<Text>().text = "";


            for (int n32Count = 0; n32Count < m_pRankingListInfoList.Count; n32Count++)
            {
                GameObject m_pEnterGameGO = UnityEngine.Object.Instantiate(m_pcPaiHangTongJiInfoGO);

                m_pEnterGameGO.transform.SetParent(m_pcPaiHangTongJiContent);

                m_pEnterGameGO.transform.localPosition = Vector3.zero;

                m_pEnterGameGO.transform.localScale = Vector3.one;

                m_pEnterGameGO.SetActive(true);

                m_pEnterGameGO.transform.Find("NameText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].GameUserName;

                m_pEnterGameGO.transform.Find("IDText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].un32GameUserID.ToString();

                m_pEnterGameGO.transform.Find("ScoreText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32Score.ToString();

                m_pEnterGameGO.transform.Find("WinText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32WinNum.ToString();

                m_pEnterGameGO.transform.Find("NegativeText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32SnegativeNum.ToString();

                // The head image URL is loaded by coroutine unless it is null, empty, or the text
                // made of two double quotes; otherwise a built-in sprite is used. The C# string ==
                // operator handles null, so the order of the three tests does not matter.
                if (m_pRankingListInfoList[n32Count].un32GameUsereadURl != "\"\"" && m_pRankingListInfoList[n32Count].un32GameUsereadURl != "" && m_pRankingListInfoList[n32Count].un32GameUsereadURl != null)
                {
                    StartCoroutine(CUtils.SetHeadImage(m_pRankingListInfoList[n32Count].un32GameUsereadURl, m_pEnterGameGO.transform.Find("HaedImage").GetComponent<Image>()));
                }
                else
                {
                    // The fallback sprite is loaded by name from the GamePlaza resources.
                    m_pEnterGameGO.transform.Find("HaedImage").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }

                // Badges come from the row's position in the list, not from n32Ranking. The first
                // three rows get images 1 to 3, and later rows get image 4 with their number; for
                // example, the eighth row (index 7) shows 8.
                if (n32Count == 0)
                {
                    m_pEnterGameGO.transform.Find("RankingImage_1").gameObject.SetActive(true);
                }
                else if (n32Count == 1)
                {
                    m_pEnterGameGO.transform.Find("RankingImage_2").gameObject.SetActive(true);
                }
                else if (n32Count == 2)
                {
                    m_pEnterGameGO.transform.Find("RankingImage_3").gameObject.SetActive(true);
                }
                else
                {
                    m_pEnterGameGO.transform.Find("RankingImage_4").gameObject.SetActive(true);

                    m_pEnterGameGO.transform.Find("RankingImage_4").GetComponent<Text>().text = (n32Count + 1).ToString();
                }

                // When the viewer's own row is in the list, its numbers fill the bar at the
                // bottom. The bar is left empty if the viewer is not listed.
                if (m_pRankingListInfoList[n32Count].un32GameUserID == Common_MainLogic.SelfUser.GameUserID)//这是玩家自己的信息
                {
                    
                    m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/ScoreText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32Score.ToString();

                    m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/WinText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32WinNum.ToString();

                    m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/NegativeText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32SnegativeNum.ToString();

                    // The bar's rank comes from the row's n32Ranking, unlike the row badges, which
                    // count list positions.
                    m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/RankingText").GetComponent<Text>().text = m_pRankingListInfoList[n32Count].n32Ranking.ToString();
                }


            }

            /// 没有参加亲友圈游戏
            m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/NameText").GetComponent<Text>().text = Common_MainLogic.SelfUser.NickName;

            // Together with the name set just above, the viewer's ID and head picture are filled
            // after the loop whether or not the viewer appears in the list.
            m_pcPaiHangTongJiPanel.Find("ButtonDown/MyInfo/IDText").GetComponent<Text>().text = Common_MainLogic.SelfUser.GameUserID.ToString();

            m_pcPaiHangTongJiPanel.transform.Find("ButtonDown/MyInfo/HaedImage").GetComponent<Image>().sprite = Common_MainLogic.SelfUser.GameUserHaed;
        }

        /// <summary>
        /// 切换页签点击响应
        /// </summary>
        /// <param name="IsOn"></param>
        /// <param name="ToggeName"></param>
        void OnClick_DailyPerformanceTogge(bool IsOn, string ToggeName)
        {

            // A change to off returns here, so only a toggle being turned on plays the sound,
            // hides the panels, shows its own panel and requests data.
            if (IsOn == false)
            {
                return;
            }
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // All five panels are hidden first, so one is visible after the name match below, and
            // a name that matches no tab leaves all of them hidden.
            m_pcDangRiZhanKuangPanel.gameObject.SetActive(false);

            m_pcMeiJuDuiZhanPanel.gameObject.SetActive(false);

            m_pcPaiHangTongJiPanel.gameObject.SetActive(false);

            m_pcYuMiXiaoHaoPanel.gameObject.SetActive(false);

            m_pcQinYouQuanZhanJiPanel.gameObject.SetActive(false);

            // The tab is chosen by GameObject name, matching the Togge_n paths used in Awake.
            if (ToggeName == "Togge_1")
            {
                m_pcQinYouQuanZhanJiPanel.gameObject.SetActive(true);

                m_pcMivoZoLoading.gameObject.SetActive(true);

                m_pcNOInfoText.gameObject.SetActive(false);

                // Returns to display page 1 with the content at the top, then asks for server page
                // 0 of the day this tab was last set to. The day itself is kept across tab
                // switches.
                n32QinYouQuanZhanJiPanelCurrentLocation = 1;

                m_pcQinYouQuanZhanContent.localPosition = Vector3.zero;

                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRecord(0, un32QinYouQuanZhanJiPanelUTCTime);
                // This is the same pending flag that InitPanel sets, cleared by the club record
                // reply.
                m_bIfInquiryQinYouQuanZhanJi = true;
            }
            else if (ToggeName == "Togge_2")
            {
                m_pcDangRiZhanKuangPanel.gameObject.SetActive(true);

                m_pcMivoZoLoading.gameObject.SetActive(true);

                m_pcNOInfoText.gameObject.SetActive(false);

                n32DangRiZhanKuangPanelCurrentLocation = 1;

                m_pcDangRiZhanKuangContent.localPosition = Vector3.zero;

                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubWarSituationOnThatDay(0, un32DangRiZhanKuangPanelUTCTime);
                m_bIfInquiryDangRiZhanKuang = true;
            }
            else if (ToggeName == "Togge_3")
            {
                m_pcYuMiXiaoHaoPanel.gameObject.SetActive(true);

                m_pcMivoZoLoading.gameObject.SetActive(true);

                m_pcNOInfoText.gameObject.SetActive(false);

                // The consumption tab sends page 0 without resetting its location or setting a
                // flag; its reply handler resets the location itself.
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubThisFloorConsumeRoomCard(0, un32YuMiXiaoHaoPanelTCTime);
            }
            else if (ToggeName == "Togge_4")
            {
                m_pcMeiJuDuiZhanPanel.gameObject.SetActive(true);

                m_pcMivoZoLoading.gameObject.SetActive(true);

                m_pcNOInfoText.gameObject.SetActive(false);

                n32MeiJuDuiZhanPanelCurrentLocation = 1;

                m_pcMeiJuDuiZhanContent.localPosition = Vector3.zero;

                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubEachBattleSituation(0, un32MeiJuDuiZhanPanelTCTime);
                m_bIfInquiryMeiJuDuiZhan = true;
            }
            else if (ToggeName == "Togge_5")
            {
                m_pcPaiHangTongJiPanel.gameObject.SetActive(true);

                m_pcMivoZoLoading.gameObject.SetActive(true);

                m_pcNOInfoText.gameObject.SetActive(false);

                // The ranking request also sends page 0, and its reply handler lists every row it
                // receives.
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRankingList(0, un32PaiHangTongJiPanelTCTime);
            }


        }

        /// <summary>
        /// 不同面板前一页Btn是这个噢
        /// </summary>
        /// <param name="eOpenPanelType"></param>
        void OnClick_PreviousPageBtn(EOpenPanelType eOpenPanelType)
        {
            // Moves one display page up on a paged tab. The tab's counters, page height, content
            // and label are copied into locals, and the view moves first. For a batched tab, the
            // move is undone if a request is pending. When leaving the first display page of a
            // later batch, the method asks for the previous server page.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            int n32CurrentLocation = 0;
            int n32PageNumber = 0;
            // n32OneYQ is the height of one display page: 5 × 110 = 550 for club records and
            // consumption, 4 × 135 = 540 for that day's results, and 3 × 180 = 540 for each game.
            int n32OneYQ = 0;
            RectTransform RT_Content = null;
            Text m_pcCurrentPage = null;

            // The ranking tab has no case, so for it the location stays 0 and the check below
            // returns before the null content is used.
            switch (eOpenPanelType)
            {
                case EOpenPanelType.eOpenPanelType_QYQ:

                    n32CurrentLocation = n32QinYouQuanZhanJiPanelCurrentLocation;

                    n32PageNumber = n32QinYouQuanZhanJiPanelPageNumber;

                    n32OneYQ = 550;

                    RT_Content = m_pcQinYouQuanZhanContent;

                    m_pcCurrentPage = m_pcQinYouQuanZhanJiPanelText;
                    break;
                case EOpenPanelType.eOpenPanelType_DRZK:

                    n32CurrentLocation = n32DangRiZhanKuangPanelCurrentLocation;

                    n32PageNumber = n32DangRiZhanKuangPanelPageNumber;

                    n32OneYQ = 540;

                    RT_Content = m_pcDangRiZhanKuangContent;

                    m_pcCurrentPage = m_pcDangRiZhanKuangPanelText;
                    break;
                case EOpenPanelType.eOpenPanelType_MYXH:

                    n32CurrentLocation = n32YuMiXiaoHaoPanelCurrentLocation;

                    n32PageNumber = n32YuMiXiaoHaoPanelPageNumber;

                    n32OneYQ = 550;

                    RT_Content = m_pcYuMiXiaoHaoContent;

                    m_pcCurrentPage = m_pcYuMiXiaoHaoPanelText;
                    break;
                case EOpenPanelType.eOpenPanelType_MJDZ:

                    n32CurrentLocation = n32MeiJuDuiZhanPanelCurrentLocation;

                    n32PageNumber = n32MeiJuDuiZhanPanelPageNumber;

                    n32OneYQ = 540;

                    RT_Content = m_pcMeiJuDuiZhanContent;

                    m_pcCurrentPage = m_pcMeiJuDuiZhanPanelText;
                    break;
            }

            if (n32CurrentLocation <= 1)//是第一页不用动
            {
                return;
            }

            // The moved position is kept in WorldPos, so a pending request can restore it exactly
            // by adding the page height back.
            Vector3 WorldPos = RT_Content.localPosition;

            // A lower local y scrolls the content back toward its first rows.
            WorldPos.y -= n32OneYQ;

            RT_Content.localPosition = WorldPos;

            n32CurrentLocation--;

            m_pcCurrentPage.text = n32CurrentLocation + "/" + n32PageNumber;


            switch (eOpenPanelType)
            {
                case EOpenPanelType.eOpenPanelType_QYQ:
                    // While a request for this list is pending, no second request is sent. The
                    // scroll and the label above are put back, and the stored location is
                    // left as it was.
                    if(m_bIfInquiryQinYouQuanZhanJi == true)
                    {
                        WorldPos.y += n32OneYQ;
                        RT_Content.localPosition = WorldPos;
                        m_pcCurrentPage.text = n32QinYouQuanZhanJiPanelCurrentLocation + "/" + n32PageNumber;
                        Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                        return;
                    }
                    /// n32QinYouQuanZhanJiPanelCurrentLocation%4==1  表明已经到那个请求这个面板界面数据的临界点了
                    if (n32QinYouQuanZhanJiPanelCurrentLocation != 1 && n32QinYouQuanZhanJiPanelCurrentLocation % 4 == 1)
                    {
                        // The test uses the location before this click. With four display pages
                        // per batch, pages 5, 9 and 13 open batches 1, 2 and 3. Stepping from 5 to
                        // 4 reaches the previous server page, so that page is requested, and its
                        // reply jumps the view to its last display page.
                        m_pcMivoZoLoading.gameObject.SetActive(true);
                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRecord(n32QinYouQuanZhanJiPageNumber - 1, un32QinYouQuanZhanJiPanelUTCTime);
                        m_bIfInquiryQinYouQuanZhanJi = true;
                    }
                    // Stored only after the test above, which needs the old value.
                    n32QinYouQuanZhanJiPanelCurrentLocation = n32CurrentLocation;

                   break;
                case EOpenPanelType.eOpenPanelType_DRZK:
                    if (m_bIfInquiryDangRiZhanKuang == true)
                    {
                        WorldPos.y += n32OneYQ;
                        RT_Content.localPosition = WorldPos;
                        m_pcCurrentPage.text = n32DangRiZhanKuangPanelCurrentLocation + "/" + n32PageNumber;
                        Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                        return;
                    }
                    /// n32DangRiZhanKuangPanelCurrentLocation % 5 == 1  表明已经到那个请求这个面板界面数据的临界点了
                    if (n32DangRiZhanKuangPanelCurrentLocation != 1 && n32DangRiZhanKuangPanelCurrentLocation % 5 == 1)
                    {
                        // Five display pages per batch: leaving page 6, 11 or 16 requests the
                        // server page before the stored one.
                        m_pcMivoZoLoading.gameObject.SetActive(true);
                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubWarSituationOnThatDay(n32DangRiZhanKuangPageNumber - 1, un32DangRiZhanKuangPanelUTCTime);
                        m_bIfInquiryDangRiZhanKuang = true;
                    }
                    n32DangRiZhanKuangPanelCurrentLocation = n32CurrentLocation;

                    break;
                case EOpenPanelType.eOpenPanelType_MYXH:

                    // Consumption is not batched, so only the location is stored.
                    n32YuMiXiaoHaoPanelCurrentLocation = n32CurrentLocation;

                    break;
                case EOpenPanelType.eOpenPanelType_MJDZ:
                    if (m_bIfInquiryMeiJuDuiZhan == true)
                    {
                        WorldPos.y += n32OneYQ;
                        RT_Content.localPosition = WorldPos;
                        m_pcCurrentPage.text = n32MeiJuDuiZhanPanelCurrentLocation + "/" + n32PageNumber;
                        Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                        return;
                    }

                    /// n32MeiJuDuiZhanPanelCurrentLocation % 6 == 1  表明已经到那个请求这个面板界面数据的临界点了
                    if (n32MeiJuDuiZhanPanelCurrentLocation != 1 && n32MeiJuDuiZhanPanelCurrentLocation % 6 == 1)
                    {
                        // Six display pages per batch: leaving page 7, 13 or 19 requests the
                        // previous server page.
                        m_pcMivoZoLoading.gameObject.SetActive(true);
                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubEachBattleSituation(n32MeiJuDuiZhanPageNumber - 1, un32MeiJuDuiZhanPanelTCTime);
                        m_bIfInquiryMeiJuDuiZhan = true;
                    }
                    n32MeiJuDuiZhanPanelCurrentLocation = n32CurrentLocation;
                    break;
            }
        }

        /// <summary>
        /// 不同面板后一页Btn是这个噢
        /// </summary>
        /// <param name="eOpenPanelType"></param>
        void onClick_NextPageBtn(EOpenPanelType eOpenPanelType)
        {
            // Moves one display page down. It has the same structure as OnClick_PreviousPageBtn,
            // but the batch request is made when leaving the last display page of a batch.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            int n32CurrentLocation = 0;
            int n32PageNumber = 0;
            int n32OneYQ = 0;
            RectTransform RT_Content = null;
            Text m_pcCurrentPage = null;

            switch (eOpenPanelType)
            {
                case EOpenPanelType.eOpenPanelType_QYQ:

                    n32CurrentLocation = n32QinYouQuanZhanJiPanelCurrentLocation;

                    n32PageNumber = n32QinYouQuanZhanJiPanelPageNumber;

                    n32OneYQ = 550;

                    RT_Content = m_pcQinYouQuanZhanContent;

                    m_pcCurrentPage = m_pcQinYouQuanZhanJiPanelText;
                    break;
                case EOpenPanelType.eOpenPanelType_DRZK:

                    n32CurrentLocation = n32DangRiZhanKuangPanelCurrentLocation;

                    n32PageNumber = n32DangRiZhanKuangPanelPageNumber;

                    n32OneYQ = 540;

                    RT_Content = m_pcDangRiZhanKuangContent;

                    m_pcCurrentPage = m_pcDangRiZhanKuangPanelText;
                    break;
                case EOpenPanelType.eOpenPanelType_MYXH:

                    n32CurrentLocation = n32YuMiXiaoHaoPanelCurrentLocation;

                    n32PageNumber = n32YuMiXiaoHaoPanelPageNumber;

                    n32OneYQ = 550;

                    RT_Content = m_pcYuMiXiaoHaoContent;

                    m_pcCurrentPage = m_pcYuMiXiaoHaoPanelText;
                    break;
                case EOpenPanelType.eOpenPanelType_MJDZ:

                    n32CurrentLocation = n32MeiJuDuiZhanPanelCurrentLocation;

                    n32PageNumber = n32MeiJuDuiZhanPanelPageNumber;

                    n32OneYQ = 540;

                    RT_Content = m_pcMeiJuDuiZhanContent;

                    m_pcCurrentPage = m_pcMeiJuDuiZhanPanelText;
                    break;
            }

            // With 3 pages at location 3, or with an empty reply where the count is 0, nothing
            // moves.
            if (n32PageNumber <= n32CurrentLocation)//是最后一页不用动
            {
                return;
            }

            Vector3 WorldPos = RT_Content.localPosition;

            // A higher local y scrolls the content on toward later rows.
            WorldPos.y += n32OneYQ;

            RT_Content.localPosition = WorldPos;

            n32CurrentLocation++;

            m_pcCurrentPage.text = n32CurrentLocation + "/" + n32PageNumber;


            switch (eOpenPanelType)
            {
                case EOpenPanelType.eOpenPanelType_QYQ:
                    // A pending request blocks a new one, and the tip asks the user to wait. The
                    // scroll and the label are put back, and the stored location keeps its old value.
                    if(m_bIfInquiryQinYouQuanZhanJi == true)
                    {
                        WorldPos.y -= n32OneYQ;
                        RT_Content.localPosition = WorldPos;
                        m_pcCurrentPage.text = n32QinYouQuanZhanJiPanelCurrentLocation + "/" + n32PageNumber;
                        Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                        return;
                    }
                    /// n32QinYouQuanZhanJiPanelCurrentLocation % 4 == 0  表明已经到那个请求这个面板界面数据的临界点了
                    if (n32QinYouQuanZhanJiPanelCurrentLocation % 4 == 0)
                    {
                        // Leaving page 4, 8 or 12 asks for the server page after the stored one.
                        // Its reply is not lower than the stored page, so the handler leaves the
                        // content at the top, which is the first display page of the new batch.
                        m_pcMivoZoLoading.gameObject.SetActive(true);
                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRecord(n32QinYouQuanZhanJiPageNumber + 1, un32QinYouQuanZhanJiPanelUTCTime);
                        m_bIfInquiryQinYouQuanZhanJi = true;
                    }
                    n32QinYouQuanZhanJiPanelCurrentLocation = n32CurrentLocation;

                    break;
                case EOpenPanelType.eOpenPanelType_DRZK:
                    if (m_bIfInquiryDangRiZhanKuang == true)
                    {
                        WorldPos.y -= n32OneYQ;
                        RT_Content.localPosition = WorldPos;
                        m_pcCurrentPage.text = n32DangRiZhanKuangPanelCurrentLocation + "/" + n32PageNumber;
                        Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                        return;
                    }
                    /// n32DangRiZhanKuangPanelCurrentLocation % 5 == 0  表明已经到那个请求这个面板界面数据的临界点了
                    if (n32DangRiZhanKuangPanelCurrentLocation % 5 == 0)
                    {
                        // The same happens at pages 5, 10 and 15 for the five-page batches.
                        m_pcMivoZoLoading.gameObject.SetActive(true);
                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubWarSituationOnThatDay(n32DangRiZhanKuangPageNumber + 1, un32DangRiZhanKuangPanelUTCTime);
                        m_bIfInquiryDangRiZhanKuang = true;
                    }
                    n32DangRiZhanKuangPanelCurrentLocation = n32CurrentLocation;

                    break;
                case EOpenPanelType.eOpenPanelType_MYXH:

                    n32YuMiXiaoHaoPanelCurrentLocation = n32CurrentLocation;

                    break;
                case EOpenPanelType.eOpenPanelType_MJDZ:

                    if (m_bIfInquiryMeiJuDuiZhan == true)
                    {
                        WorldPos.y -= n32OneYQ;
                        RT_Content.localPosition = WorldPos;
                        m_pcCurrentPage.text = n32MeiJuDuiZhanPanelCurrentLocation + "/" + n32PageNumber;
                        Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                        return;
                    }

                    /// n32MeiJuDuiZhanPanelCurrentLocation % 6 == 0  表明已经到那个请求这个面板界面数据的临界点了
                    if (n32MeiJuDuiZhanPanelCurrentLocation % 6 == 0)
                    {
                        // The same happens at pages 6, 12 and 18 for the six-page batches.
                        m_pcMivoZoLoading.gameObject.SetActive(true);
                        Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubEachBattleSituation(n32MeiJuDuiZhanPageNumber + 1, un32MeiJuDuiZhanPanelTCTime);
                        m_bIfInquiryMeiJuDuiZhan = true;
                    }
                    n32MeiJuDuiZhanPanelCurrentLocation = n32CurrentLocation;
                    break;
            }

        }

        /// <summary>
        /// 不同面板前一天按钮是这个噢
        /// </summary>
        /// <param name="eOpenPanelType"></param>
        void onClick_ForwardBtn(EOpenPanelType eOpenPanelType)
        {
            // Moves a tab's day one day later, by 86400 seconds, and requests server page 0 for
            // it. The step is undone when the new value is later than the current time. The
            // content position is not reset here; each reply handler resets it.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

           
            switch (eOpenPanelType)
            {
                case EOpenPanelType.eOpenPanelType_QYQ:
                    // For example, a day value 90000 seconds before now moves to 3600 seconds
                    // before now and is kept. A value 1000 seconds before now would pass now, so
                    // it is put back.
                    un32QinYouQuanZhanJiPanelUTCTime = un32QinYouQuanZhanJiPanelUTCTime + 86400;

                    // The bound is a fresh clock reading, not the value taken in Awake.
                    if(un32QinYouQuanZhanJiPanelUTCTime > UTC.ConvertDateTimeInt(System.DateTime.Now))
                    {
                        un32QinYouQuanZhanJiPanelUTCTime = un32QinYouQuanZhanJiPanelUTCTime - 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32QinYouQuanZhanJiPanelUTCTime);

                    m_pcQinYouQuanZhanJiPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRecord(0, un32QinYouQuanZhanJiPanelUTCTime);

                    // The location returns to 1, so the label and the reply handler's back-jump
                    // test start from the first display page of the new day.
                    n32QinYouQuanZhanJiPanelCurrentLocation = 1;

                    break;
                case EOpenPanelType.eOpenPanelType_DRZK:
                    un32DangRiZhanKuangPanelUTCTime = un32DangRiZhanKuangPanelUTCTime + 86400;

                    if (un32DangRiZhanKuangPanelUTCTime > UTC.ConvertDateTimeInt(System.DateTime.Now))
                    {
                        un32DangRiZhanKuangPanelUTCTime = un32DangRiZhanKuangPanelUTCTime - 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32DangRiZhanKuangPanelUTCTime);

                    m_pcDangRiZhanKuangPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubWarSituationOnThatDay( 0, un32DangRiZhanKuangPanelUTCTime);

                    n32DangRiZhanKuangPanelCurrentLocation = 1;

                    break;
                case EOpenPanelType.eOpenPanelType_MYXH:
                    un32YuMiXiaoHaoPanelTCTime = un32YuMiXiaoHaoPanelTCTime + 86400;

                    if (un32YuMiXiaoHaoPanelTCTime > UTC.ConvertDateTimeInt(System.DateTime.Now))
                    {
                        un32YuMiXiaoHaoPanelTCTime = un32YuMiXiaoHaoPanelTCTime - 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32YuMiXiaoHaoPanelTCTime);

                    m_pcYuMiXiaoHaoPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    // Consumption keeps no location here; its reply handler resets it to 1.
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubThisFloorConsumeRoomCard(0, un32YuMiXiaoHaoPanelTCTime);

                    break;
                case EOpenPanelType.eOpenPanelType_MJDZ:
                    un32MeiJuDuiZhanPanelTCTime = un32MeiJuDuiZhanPanelTCTime + 86400;

                    if (un32MeiJuDuiZhanPanelTCTime > UTC.ConvertDateTimeInt(System.DateTime.Now))
                    {
                        un32MeiJuDuiZhanPanelTCTime = un32MeiJuDuiZhanPanelTCTime - 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32MeiJuDuiZhanPanelTCTime);

                    m_pcMeiJuDuiZhanPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubEachBattleSituation(0, un32MeiJuDuiZhanPanelTCTime);

                    n32MeiJuDuiZhanPanelCurrentLocation = 1;

                    break;
                case EOpenPanelType.eOpenPanelType_PH:
                    un32PaiHangTongJiPanelTCTime = un32PaiHangTongJiPanelTCTime + 86400;

                    if (un32PaiHangTongJiPanelTCTime > UTC.ConvertDateTimeInt(System.DateTime.Now))
                    {
                        un32PaiHangTongJiPanelTCTime = un32PaiHangTongJiPanelTCTime - 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32PaiHangTongJiPanelTCTime);

                    m_pcPaiHangTongJiPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    // Ranking has its own day value, so only its label and request change.
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRankingList(0, un32PaiHangTongJiPanelTCTime);
                    break;
            }
        }

        /// <summary>
        /// 不同面板后一天按钮是这个噢
        /// </summary>
        /// <param name="eOpenPanelType"></param>
        void onClick_BackOffBtn(EOpenPanelType eOpenPanelType)
        {
            // Moves a tab's day one day earlier and requests server page 0 for it. The step is
            // undone when the result falls before the club's CoinerTime, which is read from
            // m_pcClubInfo directly rather than through GamePlazaClubInfo.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            switch (eOpenPanelType)
            {
                case EOpenPanelType.eOpenPanelType_QYQ:
                    // For example, a value one hour after CoinerTime becomes 82800 seconds before
                    // it and is put back. A value two days after becomes one day after and is
                    // kept.
                    un32QinYouQuanZhanJiPanelUTCTime = un32QinYouQuanZhanJiPanelUTCTime - 86400;

                    if (un32QinYouQuanZhanJiPanelUTCTime < m_pcClubInfo.ClubInfo.CoinerTime)
                    {
                        un32QinYouQuanZhanJiPanelUTCTime = un32QinYouQuanZhanJiPanelUTCTime + 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32QinYouQuanZhanJiPanelUTCTime);

                    m_pcQinYouQuanZhanJiPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRecord(0, un32QinYouQuanZhanJiPanelUTCTime);

                   // Starts the earlier day at its first display page, as in onClick_ForwardBtn.
                   n32QinYouQuanZhanJiPanelCurrentLocation = 1;

                    break;
                case EOpenPanelType.eOpenPanelType_DRZK:
                    un32DangRiZhanKuangPanelUTCTime = un32DangRiZhanKuangPanelUTCTime - 86400;

                    if (un32DangRiZhanKuangPanelUTCTime < m_pcClubInfo.ClubInfo.CoinerTime)
                    {
                        un32DangRiZhanKuangPanelUTCTime = un32DangRiZhanKuangPanelUTCTime + 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32DangRiZhanKuangPanelUTCTime);

                    m_pcDangRiZhanKuangPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubWarSituationOnThatDay( 0, un32DangRiZhanKuangPanelUTCTime);

                    n32DangRiZhanKuangPanelCurrentLocation = 1;

                    break;
                case EOpenPanelType.eOpenPanelType_MYXH:
                    un32YuMiXiaoHaoPanelTCTime = un32YuMiXiaoHaoPanelTCTime - 86400;

                    if (un32YuMiXiaoHaoPanelTCTime < m_pcClubInfo.ClubInfo.CoinerTime)
                    {
                        un32YuMiXiaoHaoPanelTCTime = un32YuMiXiaoHaoPanelTCTime + 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32YuMiXiaoHaoPanelTCTime);

                    m_pcYuMiXiaoHaoPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    // As in the forward case, this tab's location is reset by its reply handler,
                    // not here.
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubThisFloorConsumeRoomCard(0, un32YuMiXiaoHaoPanelTCTime);

                    break;
                case EOpenPanelType.eOpenPanelType_MJDZ:
                    un32MeiJuDuiZhanPanelTCTime = un32MeiJuDuiZhanPanelTCTime - 86400;

                    if (un32MeiJuDuiZhanPanelTCTime < m_pcClubInfo.ClubInfo.CoinerTime)
                    {
                        un32MeiJuDuiZhanPanelTCTime = un32MeiJuDuiZhanPanelTCTime + 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32MeiJuDuiZhanPanelTCTime);

                    m_pcMeiJuDuiZhanPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubEachBattleSituation(0, un32MeiJuDuiZhanPanelTCTime);

                    n32MeiJuDuiZhanPanelCurrentLocation = 1;

                    break;
                case EOpenPanelType.eOpenPanelType_PH:
                    un32PaiHangTongJiPanelTCTime = un32PaiHangTongJiPanelTCTime - 86400;

                    if (un32PaiHangTongJiPanelTCTime < m_pcClubInfo.ClubInfo.CoinerTime)
                    {
                        un32PaiHangTongJiPanelTCTime = un32PaiHangTongJiPanelTCTime + 86400;
                        return;
                    }

                    m_pcDateTime = UTC.ConvertIntDatetime(un32PaiHangTongJiPanelTCTime);

                    m_pcPaiHangTongJiPanelPeriodText.text = m_pcDateTime.Year.ToString() + "-" + String.Format("{0:D2}", m_pcDateTime.Month) + "-" + String.Format("{0:D2}", m_pcDateTime.Day);

                    m_pcMivoZoLoading.gameObject.SetActive(true);

                    // The ranking reply clears the list and the viewer's bar for the earlier day
                    // before filling them.
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRankingList(0, un32PaiHangTongJiPanelTCTime);
                    break;
            }
        }


    }

}
