/*
 * Loads UI window prefabs by EWindowType, caches one instance per type, and shows them either
 * alone or stacked on top of the current window. InitCanvas must run first, because it sets up the
 * canvas roots and every registry. ShowWnd then resolves a parent root, loads or reuses a window,
 * and hands it to AloneShow or AppendShow, which keep m_cWndList, m_cCurrentWnd and TotalShowNum
 * in step. Windows report ClosePanel and OnDestroy back through the static callbacks, so that
 * entries leave the registries and the shown count drops.
 */
using Common.Logic;
using DG.Tweening;
using Framework;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Common.Present
{
    public class Common_UIMgr
    {
        /// <summary>
        /// Handle ids start at 1 and grow for the life of the process, so a window recreated for
        /// the same type gets a new id.
        /// </summary>
        static long m_n64WindowHandleIDSeed = 1;  //UI界面身份科码种子
        static Common_UIMgr s_cInstance; //单例模式
        /// <summary>
        /// Indexed by handle id; entries are added in AddWindow and removed only when a window is
        /// destroyed.
        /// </summary>
        static Dictionary<long, Common_UIWindowBase> m_cAllWindowDic;
        static Dictionary<EWindowType, Common_UIWindowBase> m_cCachWndDic;
        //打开的窗口链表
        static List<Common_UIWindowBase> m_cWndList;
        //当前窗口
        public static Common_UIWindowBase m_cCurrentWnd;
        //窗口所处层级
        static Transform m_cMainCanvas;
        static RectTransform m_cBaseUIRoot;
        static RectTransform m_cChildUIRoot;

        /// <summary>
        /// This field belongs to the instance while the others are static; it is filled lazily by
        /// GetRoot, one canvas per sort order.
        /// </summary>
        Dictionary<ECanvesOrder, Transform> m_cCanvasDic;
        //ui入栈语句
        static bool m_bAppend;

        static int s_n32TotalShowNum = 0;

        public static Common_UIMgr Instance
        {
            get
            {
                if (s_cInstance == null)
                {
                    s_cInstance = new Common_UIMgr();
                }
                return s_cInstance;
            }
        }

        /// <summary>
        /// Reuses the BaseUIRoot and ChildUIRoot children if present, and otherwise creates them
        /// under the main canvas. Every call recreates the dictionaries, which drops all earlier
        /// registrations without destroying those windows.
        /// </summary>
        public void InitCanvas(Transform cMainCanvas)
        {
            m_cMainCanvas = cMainCanvas;

            if (null != m_cMainCanvas)
            {
                m_cBaseUIRoot = m_cMainCanvas.Find("m_cBaseUIRoot")?.GetComponent<RectTransform>();
                if (null == m_cBaseUIRoot)
                {
                    m_cBaseUIRoot = new GameObject("m_cBaseUIRoot").AddComponent<RectTransform>();
                    SetParent(m_cBaseUIRoot);
                }
                // Places the base root 1000 units forward along z.
                m_cBaseUIRoot.localPosition = Vector3.forward * 1000;
                m_cChildUIRoot = m_cMainCanvas.Find("ChildUIRoot")?.GetComponent<RectTransform>();
                if (null == m_cChildUIRoot)
                {
                    m_cChildUIRoot = new GameObject("ChildUIRoot").AddComponent<RectTransform>();
                    SetParent(m_cChildUIRoot);
                }
                m_cBaseUIRoot.localPosition = Vector3.forward * 1000;
            }



            m_cCachWndDic = new Dictionary<EWindowType, Common_UIWindowBase>();
            m_cWndList = new List<Common_UIWindowBase>();
            m_cAllWindowDic = new Dictionary<long, Common_UIWindowBase>();

            m_cCanvasDic = new Dictionary<ECanvesOrder, Transform>();
            // The Normal entry is never read back, because GetRoot returns the base root for that
            // order before it looks in this dictionary.
            m_cCanvasDic[ECanvesOrder.eCanvesOrder_Normal] = cMainCanvas;

            TotalShowNum = 0;
        }

        public static int TotalShowNum
        {
            get { return s_n32TotalShowNum; }
            set { s_n32TotalShowNum = value; }
        }

        public static void OnCallBacker_WindowDestroy(Common_UIWindowBase pcWindow)
        {
            // Returns early if InitCanvas has not run.
            if (m_cAllWindowDic == null) return;
            if (m_cAllWindowDic.ContainsKey(pcWindow.WindowHandleID))
            {
                m_cAllWindowDic.Remove(pcWindow.WindowHandleID);
            }
            // Each loop breaks right after Remove, because continuing to enumerate a modified
            // collection throws InvalidOperationException.
            foreach (var item in m_cCachWndDic)
            {
                if (item.Value.WindowHandleID == pcWindow.WindowHandleID)
                {
                    m_cCachWndDic.Remove(item.Key);
                    break;
                }
            }

            foreach (var item in m_cWndList)
            {
                if (item.WindowHandleID == pcWindow.WindowHandleID)
                {
                    m_cWndList.Remove(item);
                    break;
                }
            }

            // An inactive window was already counted down through OnCallBacker_WindowDisable when
            // it closed, so only active or gray windows decrement here.
            if (pcWindow.m_eStatus != EWindowStatus.eWindowStatus_InActive)
            {
                TotalShowNum--;
            }

            if (null != m_cCurrentWnd && m_cCurrentWnd.WindowHandleID == pcWindow.WindowHandleID)
            {

                m_cCurrentWnd = null;
            }
        }

        public static void OnCallBacker_WindowDisable(Common_UIWindowBase pcWindow)
        {
            if (m_cAllWindowDic == null) return;
            TotalShowNum--;
        }

        /// <summary>
        /// Returns the enum name after the first underscore. Example: ECommon_Common_NoticePanel
        /// has '_' at index 7, so the result is "Common_NoticePanel". A name without '_' gets
        /// IndexOf -1 and is returned whole.
        /// </summary>
        public static string GetPanelName(EWindowType windowID)
        {
            string wndName = windowID.ToString();
            int idx1 = wndName.IndexOf('_');
            return wndName.Substring(idx1 + 1, wndName.Length - idx1 - 1);

        }

        /// <summary>
        /// Returns the text between the leading character and the first underscore, which AddWindow
        /// uses as the asset group. For ECommon_Common_NoticePanel that is Substring(1, 6), giving
        /// "Common". A name without '_' makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetPanelRoot(EWindowType windowID)
        {
            string wndName = windowID.ToString();
            int idx1 = wndName.IndexOf('_');

            return wndName.Substring(1, idx1 - 1);
        }

        private void SetParent(RectTransform mCBaseUiRoot)
        {
            Common_Util.SetParent(mCBaseUiRoot, m_cMainCanvas);
        }

        /// <summary>
        /// Normal order uses the base root. Any other order gets its own instance of the
        /// Common_Canvas prefab under the child root, placed at z -1000 with overrideSorting and a
        /// sortingOrder equal to the enum value. That instance is created once and then reused.
        /// </summary>
        private Transform GetRoot(ECanvesOrder eCanvesOrder)
        {
            if (eCanvesOrder == ECanvesOrder.eCanvesOrder_Normal)
            {
                return m_cBaseUIRoot;
            }

            if (!m_cCanvasDic.TryGetValue(eCanvesOrder, out Transform cTransform))
            {
                cTransform = UnityEngine.Object.Instantiate(Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_Canvas.prefab") as GameObject).transform;
                Common_Util.SetParent(cTransform.GetComponent<RectTransform>(), m_cChildUIRoot);
                cTransform.localPosition = Vector3.back * 1000;
                var comtemp = cTransform.GetComponent<Canvas>();
                comtemp.overrideSorting = true;
                comtemp.sortingOrder = (int)eCanvesOrder;
                m_cCanvasDic[eCanvesOrder] = cTransform;
            }

            return cTransform;
        }

        public Common_UIWindowBase ShowWnd(EWindowType eWndID,
            Func<GameObject, Common_UIWindowBase> cAddComHandler, bool bIsAppend = true,
            ECanvesOrder eCanvesOrder = ECanvesOrder.eCanvesOrder_Middle,
            EPanelAnimationType ePanelAnimationType = EPanelAnimationType.ePanelAnimationType_None,
            int localPositionZ = 0)
        {
            Transform UIRoot = GetRoot(eCanvesOrder);

            // Stored before any early return, so even a call that finds the window already active
            // changes the mode RemoveListWnd checks.
            m_bAppend = bIsAppend;

            if (m_cCachWndDic == null)
                m_cCachWndDic = new Dictionary<EWindowType, Common_UIWindowBase>();

            Common_UIWindowBase cCommon_UIWindowBase;
            // The handler is only called when the type is not cached yet; later calls reuse the
            // cached component.
            if (!m_cCachWndDic.ContainsKey(eWndID))
                cCommon_UIWindowBase = AddWindow(cAddComHandler, UIRoot, eWndID, ePanelAnimationType, localPositionZ);
            else
                cCommon_UIWindowBase = m_cCachWndDic[eWndID];

            if (cCommon_UIWindowBase == null)
            {
                Debug.LogError("if (cCommon_UIWindowBase == null) ");
                return null;
            }

            bool bIfException = false;
            // Reading transform on a component whose GameObject was destroyed throws in Unity, and
            // this is how a stale cached window is detected.
            try
            {
                Vector3 localPos1 = cCommon_UIWindowBase.transform.localPosition;
            }
            catch (Exception)
            {
                bIfException = true;
            }
            if (bIfException)
            {
                Debug.LogError("ShowWnd() WndID:" + eWndID + " do not exist so readd it.");
                // Builds the window again and takes the fresh instance from the cache.
                AddWindow(cAddComHandler, UIRoot, eWndID, ePanelAnimationType);
                cCommon_UIWindowBase = m_cCachWndDic[eWndID];
            }

            // An already active window is returned without changing the stack, its depth or the
            // count.
            if (cCommon_UIWindowBase.m_eStatus == EWindowStatus.eWindowStatus_Active)
            {
                return cCommon_UIWindowBase;
            }

            if (bIsAppend)
            {
                AppendShow(eWndID);
            }
            else
            {
                // Without append, a gray window is returned as it stands; only an inactive window
                // goes through AloneShow.
                if (cCommon_UIWindowBase.m_eStatus != EWindowStatus.eWindowStatus_InActive)
                {
                    return cCommon_UIWindowBase;
                }
                AloneShow(eWndID);
            }
            return cCommon_UIWindowBase;
        }

        /// <summary>
        /// Only looks in the cache and never loads, so it returns null for a type that has not been
        /// shown.
        /// </summary>
        public Common_UIWindowBase GetWindow(EWindowType eWndID)
        {
            if (m_cCachWndDic == null)
                m_cCachWndDic = new Dictionary<EWindowType, Common_UIWindowBase>();

            if (!m_cCachWndDic.ContainsKey(eWndID))
            {
                return null;
            }

            return m_cCachWndDic[eWndID];
        }

        /// <summary>
        /// Drops the window from the stack and makes the new last entry current; if the stack
        /// becomes empty, m_cCurrentWnd keeps its old value.
        /// </summary>
        public void RemoveListWnd(Common_UIWindowBase cCommon_UIWindowBase)
        {
            if (!m_bAppend)
                return;
            m_cWndList.Remove(cCommon_UIWindowBase);
            if (m_cWndList.Count == 0)
            {
                return;
            }
            m_cCurrentWnd = m_cWndList[m_cWndList.Count - 1];
        }

        /// <summary>
        /// Notice panels are skipped when the flag is set, but Clear still drops them from the
        /// stack, so they stay open while no longer being tracked. The index loop relies on
        /// ClosePanel reaching OnCallBacker_WindowDisable, which does not change m_cWndList.
        /// </summary>
        public void CloseAllWindow(bool bIfNoticeWndException = true)
        {
            for (int i = 0; i < m_cWndList.Count; i++)
            {
                if (bIfNoticeWndException && (m_cWndList[i].m_eWindowTypeID == EWindowType.ECommon_Common_NoticePanel ||
                    m_cWndList[i].m_eWindowTypeID == EWindowType.ECommon_Common_NoticeWindowPanel))
                {
                    continue;
                }
                m_cWndList[i].ClosePanel();
            }
            m_cWndList.Clear();
        }

        public void CloseWindow(EWindowType eWndID)
        {
            if (!m_cCachWndDic.ContainsKey(eWndID))
            {
                return;
            }
            m_cCachWndDic[eWndID].ClosePanel();
        }

        /// <summary>
        /// Only forgets the cache entry: the GameObject stays alive and in m_cAllWindowDic, and the
        /// next ShowWnd of this type loads a new instance.
        /// </summary>
        public void DeleteWindow(EWindowType eWndID)
        {
            if (m_cCachWndDic.ContainsKey(eWndID))
                m_cCachWndDic.Remove(eWndID);
            else
                Debug.LogError("Remove失败:" + eWndID);

        }

        /// <summary>
        /// Unity's Destroy takes effect at the end of the frame, so each window's OnDestroy
        /// callback runs after these collections are already cleared.
        /// </summary>
        public void Clear()
        {
            foreach (Common_UIWindowBase pcWnd in m_cCachWndDic.Values)
            {
                UnityEngine.Object.Destroy(pcWnd.gameObject);
            }
            m_cCurrentWnd = null;
            m_cWndList.Clear();
            m_cCachWndDic.Clear();
        }

        private void AdjustDepth()
        {
            // The last sibling is drawn after the others under the same parent, which puts the
            // window on top.
            m_cCurrentWnd.transform.SetAsLastSibling();
        }

        /// <summary>
        /// 打开单个窗口，如同关闭所有窗口，知己打开一个窗口
        /// </summary>
        /// <param name="eWndID"></param>
        void AloneShow(EWindowType eWndID)
        {
            ///如果当前已经打开的窗口链表测量大于0则调用CloseAllWindow方法，否则调用CurrentWnd.ClosePanel直接关闭当前窗口
            if (m_cWndList != null && m_cWndList.Count != 0)
            {
                CloseAllWindow();
            }
            else if (m_cCurrentWnd != null)
            {
                m_cCurrentWnd.ClosePanel();
            }

            if ((null != m_cCachWndDic) && m_cCachWndDic.ContainsKey(eWndID))
            {
                m_cCurrentWnd = m_cCachWndDic[eWndID];
            }

            AdjustDepth();

            if (null != m_cCurrentWnd)
            {
                m_cCurrentWnd.OpenPanel();
            }

            // The count is reset to 1 rather than adjusted, since everything on the stack has just
            // been closed.
            TotalShowNum = 1;
        }

        void AppendShow(EWindowType eWndID)
        {
            ////当前窗口为空时
            if (m_cCurrentWnd == null)
            {
                AloneShow(eWndID);
                return;
            }
            // AloneShow does not push its window, so the first append seeds the stack with the
            // current window. Example: after A shown alone, appending B gives the stack [A, B],
            // grays A and raises TotalShowNum to 2.
            if (m_cWndList.Count == 0)
                m_cWndList.Add(m_cCurrentWnd);

            //将当前窗口设置为灰色，新窗口为当前窗口
            m_cCurrentWnd.GrayPanel();
            m_cCurrentWnd = m_cCachWndDic[eWndID];
            WndListAdd(m_cCurrentWnd);
            //设置窗口深度，以保证新窗口位于在最上层
            AdjustDepth();
            //新窗口打开
            m_cCurrentWnd.OpenPanel();
            TotalShowNum++;
        }

        /// <summary>
        /// 向窗口链表中添加一个窗口
        /// </summary>
        /// <param name="cCommon_UIWindowBase"></param>
        /// <returns></returns>
        void WndListAdd(Common_UIWindowBase cCommon_UIWindowBase)
        {
            // Keeps one entry per window and moves a repeated window to the top of the stack.
            if (m_cWndList.Contains(cCommon_UIWindowBase))
                m_cWndList.Remove(cCommon_UIWindowBase);
            m_cWndList.Add(cCommon_UIWindowBase);
        }

        /// <summary>
        /// 加载面板(UIRoot为父节点)
        /// </summary>
        /// <param name="cAddComHandler"></param>
        /// <param name="eWndID"></param>
        Common_UIWindowBase AddWindow(Func<GameObject, Common_UIWindowBase> cAddComHandler,
            Transform cRoot,
            EWindowType eWndID,
            EPanelAnimationType ePanelAnimationType = EPanelAnimationType.ePanelAnimationType_None,
            int localPositionZ = 0)
        {
            // Returns null when the model manager is missing, and ShowWnd logs that and gives up.
            if (Framework_GameModelMgr.Instance == null)
                return null;

            string name = GetPanelName(eWndID);
            string root = GetPanelRoot(eWndID);

            GameObject obj = null;
            obj = Framework_GameModelMgr.Instance.LoadAsset(root, name + ".prefab") as GameObject;
            if (obj == null)
            {
                Debug.LogError(string.Format("Load Panel: {0}:{1} Failed", root, name));
                return null;
            }
            // The handler attaches or finds the window component on the new instance.
            obj = UnityEngine.Object.Instantiate(obj, cRoot);
            Common_UIWindowBase pcCommon_UIWindowBase = cAddComHandler(obj);

            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, 0, localPositionZ);
            obj.name = name;

            // Starts inactive so that the first ShowWnd opens it.
            pcCommon_UIWindowBase.m_eStatus = EWindowStatus.eWindowStatus_InActive;
            pcCommon_UIWindowBase.m_eWindowTypeID = eWndID;
            pcCommon_UIWindowBase.ePanelAnimationType = ePanelAnimationType;
            pcCommon_UIWindowBase.WindowHandleID = m_n64WindowHandleIDSeed++;

            pcCommon_UIWindowBase.AdjustCanvas(pcCommon_UIWindowBase.transform);

            // Registration only happens after InitCanvas. Adding a type that is already cached
            // throws ArgumentException.
            if (null != m_cAllWindowDic && null != m_cCachWndDic)
            {
                m_cAllWindowDic.Add(pcCommon_UIWindowBase.WindowHandleID, pcCommon_UIWindowBase);
                ///添加到面板缓存链表，下次显示面板时不需要加载
                m_cCachWndDic.Add(eWndID, pcCommon_UIWindowBase);
            }

            return pcCommon_UIWindowBase;
        }

        /// <summary>
        /// Resets the scale, punches x and y by 0.2 over 0.3 seconds, then eases back to scale one
        /// over 0.1 seconds.
        /// </summary>
        public static void PaenlVibration(Transform transform)
        {
            transform.localScale = Vector3.one;
            transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.3f, 1, 1f).OnComplete(() =>
            {
                transform.DOScale(Vector3.one, 0.1f);
            });
        }
    }
}
