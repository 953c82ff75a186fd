/*
 * Persistent singleton that shows three kinds of notice: a floating tip, a full-screen static
 * waiting panel and modal message boxes. The Instance getter instantiates the manager prefab and
 * adds this component. Awake then records s_pcInstance, keeps the object across scene loads and
 * builds the mask and the message box root when the prefab lacks them. Start subscribes to network
 * and error events, so other code can raise notices by broadcasting, and OnDestroy unsubscribes.
 * Each ShowMsgBox call creates a new box under the root and replays a shared scale-in tween; boxes
 * tagged NetWorkMsg are also tracked so CloseMsgBoxByType can destroy them as a group.
 */
using Common.Logic;
using DG.Tweening;
using Framework;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Present
{
    public class Common_TipsMgr : MonoBehaviour
    {
        public static Common_TipsMgr Instance
        {
            get
            {

                // Once a manager exists, every call returns it without loading anything.
                if (null != s_pcInstance) return s_pcInstance;

                var pcGo = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_TipsMgr.prefab"));
                pcGo.name = "TipsMgr";

                // On an active object, AddComponent runs Awake straight away, and Awake is where
                // s_pcInstance is assigned, so the return below sees the new manager.
                pcGo.AddComponent<Common_TipsMgr>();
                // The static dictionary is created only here, when the getter builds a manager;
                // ShowMsgBox and CloseMsgBoxByType both rely on it existing.
                m_msgBoxTypeDic = new Dictionary<MsgBoxType, List<Common_MsgBox>>();
                return s_pcInstance;
            }
        }

        private static Common_TipsMgr s_pcInstance;
        
        private GameObject m_cFloatTipsPrefab;
        private GameObject m_cMsgBoxPrefab;

        private UInt64 m_un64TipsID;
        private Common_FloatTips m_cFloatTipsGo;
        private Common_StaticTips m_StaticTips;
        //一个界面只能出现一种NetWorkMsg的提示，防止后面的又把前面的给删除了
        private static Dictionary<MsgBoxType, List<Common_MsgBox>> m_msgBoxTypeDic;

        //Ui部分子界面遮罩
        private GameObject m_cChildUIMask;
        //主界面父节点
        private RectTransform m_cBaseUIRoot;
        /// <summary>
        /// A single reusable tween on m_cBaseUIRoot, so every open box scales in together.
        /// </summary>
        private Tweener m_cScaleAnimation;

        private void Awake()
        {
            // A second manager destroys its own GameObject and stops, so the first one stays the
            // only instance.
            if (null != s_pcInstance)
            {
                Destroy(this.gameObject);
                return;
            }
            s_pcInstance = this;

            DontDestroyOnLoad(this.gameObject);
            m_cFloatTipsPrefab = null;
            m_cMsgBoxPrefab = null;
            // Loaded once here; every ShowMsgBox instantiates from it. The float-tip prefab, by
            // contrast, is loaded on first use.
            m_cMsgBoxPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_MsgBox.prefab");

            m_cChildUIMask = transform.Find("ChildUIMask")?.gameObject;
            if (null == m_cChildUIMask)
            {
                // Adding an Image also adds a RectTransform, which is why the next line can fetch
                // one; the fallback mask is 50% transparent black.
                m_cChildUIMask = new GameObject("ChildUIMask");
                m_cChildUIMask.AddComponent<Image>().color = new Color(0,0,0,0.5f);
                Common_Util.SetParent(m_cChildUIMask.GetComponent<RectTransform>(), transform);
            }
            // Hidden until a message box opens.
            m_cChildUIMask.gameObject.SetActive(false);

            m_cBaseUIRoot = transform.Find("m_cBaseUIRoot")?.GetComponent<RectTransform>();
            if (null == m_cBaseUIRoot)
            {
                m_cBaseUIRoot = new GameObject("m_cBaseUIRoot").AddComponent<RectTransform>();
                Common_Util.SetParent(m_cBaseUIRoot, transform);
            }
            //普通窗口打开动画
            m_cScaleAnimation = m_cBaseUIRoot.DOScale(Vector3.one, .2f).ChangeStartValue(Vector3.zero).SetAutoKill(false).Pause();
        }



        private void Start()
        {
            // Placed last among its siblings so it draws above the other UI under the same parent.
            transform.SetAsLastSibling();
            CheckAddEventListener();
        }

        private void OnDestroy()
        {
            CheckRemoveEventListener();
        }

        private void CheckAddEventListener()
        {
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_ConnectionTimerWarning, OnGameEvent_ConnectionTimerWarning);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_ConnectionTimerTimeout, OnGameEvent_ConnectionTimerTimeout);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_WarningTimerNumChange, OnGameEvent_WarningTimerNumChange);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, OnGameEvent_ErrorFloatTipsInfo);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_LoadGameModelFail, OnGameEvent_LoadGameModelFail);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_ErrorMsgBox, OnGameEvent_ErrorMsgBox);
        }

        private void CheckRemoveEventListener()
        {
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_ErrorMsgBox, OnGameEvent_ErrorMsgBox);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_ConnectionTimerWarning, OnGameEvent_ConnectionTimerWarning);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_ConnectionTimerTimeout, OnGameEvent_ConnectionTimerTimeout);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_WarningTimerNumChange, OnGameEvent_WarningTimerNumChange);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, OnGameEvent_ErrorFloatTipsInfo);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_LoadGameModelFail, OnGameEvent_LoadGameModelFail);
        }

        /// <summary>
        /// 加载游戏模块失败
        /// </summary>
        private void OnGameEvent_LoadGameModelFail(CGameEventDataBase cData)
        {
            // The cast expects StringData; event data of any other type throws
            // InvalidCastException here.
            StringData _cData = (StringData)cData;
            ShowMsgBox("错误", "加载模块" + _cData.m_pszSData + "失败", EMsgBoxStyle.eMsgBoxStyle_OneBtn, null);
        }

        /// <summary>
        /// 错误浮动提示状态
        /// </summary>
        private void OnGameEvent_ErrorFloatTipsInfo(CGameEventDataBase cData)
        {
            StringData _cData = (StringData)cData;
            ShowFloatTips(_cData.m_pszSData);
        }

        /// <summary>
        /// 重连过程中的状态和倒计时
        /// </summary>
        private void OnGameEvent_WarningTimerNumChange(CGameEventDataBase cData)
        {
            CGameEventData_WarningTimerNumChange _cData = (CGameEventData_WarningTimerNumChange)cData;
            // Only a positive count shows the waiting panel; zero or below leaves it as it is.
            if (0 < _cData.n32Num)
            {
                ShowStaticTips("");
            }
        }

        /// <summary>
        /// 当请求超时，界面显示超时等待UI
        /// </summary>
        private void OnGameEvent_ConnectionTimerWarning(CGameEventDataBase cData)
        {
            ShowStaticTips("");
        }

        /// <summary>
        /// 收到网络超时消息！
        /// </summary>
        private void OnGameEvent_ConnectionTimerTimeout(CGameEventDataBase cData)
        {
            //关闭静态提示板。
            CloseStaticTips();
            //显示MsgBox 错误弹窗。
            CGameEventData_ConnectionTimeOut _cData = (CGameEventData_ConnectionTimeOut)cData;
            ShowMsgBox(_cData.szTitle, _cData.szContent, _cData.eStyle, _cData.cBtnAct, "确 定", MsgBoxType.NetWorkMsg);
        }

        private void OnGameEvent_ErrorMsgBox(CGameEventDataBase cData)
        {
            CGameEventData_ErrorMsgBox _cData = (CGameEventData_ErrorMsgBox)cData;
            // Uses the default confirm text and type None, so these boxes are not tracked for
            // CloseMsgBoxByType.
            ShowMsgBox(_cData.szTitle, _cData.szContent, _cData.eStyle, _cData.cBtnAct);
        }

        /// <summary>
        /// 显示浮动提示板
        /// </summary>
        /// <param name="szContent">提示内容</param>
        public void ShowFloatTips(string szContent)
        {
            // The first call loads the prefab and builds a box of 1000 by 200 anchored at the
            // centre; later calls reuse it and only change the text.
            if (m_cFloatTipsGo == null)
            {
                m_cFloatTipsPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_FloatTips.prefab");
                // With worldPositionStays set to true the copy keeps its world transform, so scale
                // and position are reset to local defaults right after.
                GameObject _cGo = GameObject.Instantiate(m_cFloatTipsPrefab, this.transform, true);
                _cGo.transform.localScale = Vector3.one;
                _cGo.transform.localPosition = Vector3.zero;
                RectTransform _cRt = _cGo.GetComponent<RectTransform>();
                _cRt.anchorMax = new Vector2(0.5f, 0.5f);
                _cRt.anchorMin = new Vector2(0.5f, 0.5f);
                _cRt.sizeDelta = new Vector2(1000, 200);
                _cGo.name = "Common_FloatTips";
                m_cFloatTipsGo = _cGo.AddComponent<Common_FloatTips>();
            }

            m_cFloatTipsGo.SetText(szContent);
        }
        /// <summary>
        /// 关闭静态提示板
        /// </summary>
        public void CloseStaticTips()
        {
            // The panel is only hidden, never destroyed; ShowStaticTips reactivates the same
            // object.
            if (m_StaticTips != null)
            {
                m_StaticTips.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 显示静态提示板
        /// </summary>
        /// <param name="szContent">提示文本</param>
        public void ShowStaticTips(string szContent)
        {
            // The first call creates the panel and stretches it over the whole parent with anchors
            // from 0 to 1 and zero offsets; later calls only reactivate it.
            if (m_StaticTips == null)
            {
                GameObject _cGo = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_StaticTips.prefab"), this.transform, true);
                _cGo.transform.localScale = Vector3.one;
                _cGo.transform.localPosition = Vector3.zero;
                RectTransform _cRt = _cGo.GetComponent<RectTransform>();
                _cRt.anchorMax = Vector2.one;
                _cRt.anchorMin = Vector2.zero;
                _cRt.offsetMax = Vector2.zero;
                _cRt.offsetMin = Vector2.zero;
                _cGo.name = "Common_StaticTips";
                m_StaticTips = _cGo.AddComponent<Common_StaticTips>();
            }
            else
            {
                m_StaticTips.gameObject.SetActive(true);
            }
            m_StaticTips.SetText(szContent);
        }

        /// <summary>
        /// 显示模态提示板
        /// </summary>
        /// <param name="szTitle">页面标题</param>
        /// <param name="szContent">展示的文本内容</param>
        /// <param name="eStyle">选项类型 "确 定" "是","否" "放弃","确认"</param>
        /// <param name="pcAct">回调事件</param>
        public UInt64 ShowMsgBox(string szTitle, string szContent, EMsgBoxStyle eStyle = EMsgBoxStyle.eMsgBoxStyle_OneBtn, System.Action<bool> pcAct = null, string Confirm = "确 定", MsgBoxType type = MsgBoxType.None)
        {
            // No reuse: each call instantiates a fresh box, and boxes stack under m_cBaseUIRoot.
            GameObject go = GameObject.Instantiate(m_cMsgBoxPrefab);
            Common_Util.SetParent(go.GetComponent<RectTransform>(), m_cBaseUIRoot);
            go.name = "Common_MsgBox";
            //播放弹窗背景图和提示板的打开动画
            ShowMsgBox();

            //生成提示板
            Common_MsgBox cMsgBox = go.AddComponent<Common_MsgBox>();
            // This overload always returns the new box's PanelID, which the caller can keep to
            // identify it.
            cMsgBox.SetTitle(szTitle);
            cMsgBox.SetContent(szContent);
            cMsgBox.SetStyle(eStyle);
            cMsgBox.SetConfirmText(Confirm);
            // The wrapper first updates the mask and then runs the caller's action, if one was
            // given, with the chosen state.
            cMsgBox.SetAction((state) =>
            {
                //关闭弹窗背景图
                ShowMsgBox(false);
                if (pcAct != null)
                    pcAct(state);
            });
            // Only NetWorkMsg boxes are recorded; boxes of any other type can be closed only
            // through their own buttons.
            if (type == MsgBoxType.NetWorkMsg)
            {
                List<Common_MsgBox> list;
                if (!m_msgBoxTypeDic.TryGetValue(type, out list))
                {
                    list = new List<Common_MsgBox>();
                }
                list.Add(cMsgBox);
                // Writing the list back stores it when it was just created; for an existing list
                // it is the same object.
                m_msgBoxTypeDic[type] = list;
            }
            return cMsgBox.PanelID;
        }


        /// <summary>
        /// 界面ui父节点的遮罩管理
        /// </summary>
        /// <param name="state"></param>
        private void ShowMsgBox(bool state = true)
        {
            // Opening always shows the mask. On closing, the mask stays only while the root has
            // more than one child: two children keep it, one hides it.
            m_cChildUIMask.gameObject.SetActive(state || m_cBaseUIRoot.childCount > 1);
            if (state)
            {
                // Restart replays from scale zero, and since the tween scales the root, boxes that
                // are already open pop in again with the new one.
                m_cScaleAnimation.Restart(true);
            }
        }

        /// <summary>
        /// 关闭具有NetWorkMsg的网务提示窗口，
        /// 防止后面创建的窗口将要退出的界面在Stack中给删除了
        /// 第二次进入该界面会添加新的窗口
        /// </summary>
        public void CloseMsgBoxByType(MsgBoxType type)
        {
            List<Common_MsgBox> cMsgBoxPanels;
            if (!m_msgBoxTypeDic.TryGetValue(type, out cMsgBoxPanels))
            {
                return;
            }
            // Boxes already destroyed elsewhere compare as null under Unity's object equality and
            // are skipped.
            for (int i = 0; i < cMsgBoxPanels.Count; i++)
            {
                GameObject cGo = cMsgBoxPanels[i] ? cMsgBoxPanels[i].gameObject : null;
                if (cGo)
                {
                    Destroy(cGo);
                }
            }
            // Emptying and removing the entry means the next NetWorkMsg box starts a fresh list;
            // Destroy itself takes effect at the end of the frame.
            cMsgBoxPanels.Clear();
            m_msgBoxTypeDic.Remove(type);
        }

    }

}
