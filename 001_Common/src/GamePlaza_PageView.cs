/*
 * Snaps a horizontal ScrollRect to whole pages and keeps a row of toggles and optional left/right
 * buttons matched to the current page. Start computes each page's normalized position and hooks
 * drag begin and end through a Framework_EventSystemsHandler; InitUI, called afterwards, wires the
 * toggles and buttons. A toggle turning on calls pageTo, which sets targethorizontal and clears
 * isDrag so Update eases the view there. Ending a drag picks a neighbouring page by drag direction
 * and turns its toggle on.
 */
using System.Collections.Generic;
using Framework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GamePlaza_PageView : MonoBehaviour
{
    private ScrollRect rect; //滑动组件
    private float targethorizontal = 0; //滑动的起始坐标
    private List<float> posList = null; //假设当前有3页，0对应第一页，1对应第二页，2对应第三页
    private bool isDrag = false; //是否拖拽结束
    private float startTime;
    /// <summary>
    /// Compared with the position at drag end to tell the swipe direction.
    /// </summary>
    private float startDragHorizontal;
    private int curIndex = 0; //当前视图下标（第几个视图）
    public float speed; //滑动速度
    public float sensitivity; //拖动灵敏度，建议0.1f
    public Toggle[] toggleArray;
    public Text curPage;
 
    public Button LeftBtn = null;
    public Button RightBtn = null;

    private void Start()
    {
        targethorizontal = startTime = sensitivity = 0f;
        curIndex = 0; //假设，默认从第0个视图开始
        isDrag = true;
        speed = 4f;
        rect = GetComponent<ScrollRect>();
        var maxWidth = rect.content.rect.width - GetComponent<RectTransform>().rect.width; //能够滑动的最大距离
        var oneWidth = GetComponent<RectTransform>().rect.width; //每个视图的宽度
        posList = new List<float>();
        // Page i sits at its left edge over the scrollable range: content 3000 wide in a 1000-wide
        // viewport gives 0, 0.5 and 1 for three pages.
        for (int i = 0; i < rect.content.transform.childCount; i++)
        {
            //这里获取滑动距离  越往后页面,水平值（horizontalNormalizedPosition）越接近1，我们根据显示器宽度比例计算每个视图的水平值水平值
            posList.Add((oneWidth * i) / maxWidth);
        }

        Framework_EventSystemsHandler handler = transform.gameObject.GetComponent<Framework_EventSystemsHandler>();
        if (handler == null)
        {
            handler = transform.gameObject.AddComponent<Framework_EventSystemsHandler>();
        }
        handler.onBeginDrag = OnBeginDrag;
        handler.onEndDrag = OnEndDrag;
    }

    public void InitUI()
    {
        for (int i = 0; i < toggleArray.Length; i++)
        {
            // Clearing first stops repeated InitUI calls from stacking listeners; index copies i
            // so each closure keeps its own page.
            toggleArray[i].onValueChanged.RemoveAllListeners();
            int index = i;
            toggleArray[i].onValueChanged.AddListener((bool bol) => {
                if (bol)
                {
                    pageTo(index);
                    LeftBtn?.gameObject.SetActive(curIndex > 0);
                    RightBtn?.gameObject.SetActive(curIndex + 1 < toggleArray.Length);
                }
            });
        }

        if (LeftBtn != null)
        {
            LeftBtn.onClick.RemoveAllListeners();
            // The arrows only switch toggles; the toggle listener does the paging and updates
            // arrow visibility.
            LeftBtn.onClick.AddListener(() => {
                if (curIndex > 0)
                {
                    toggleArray[curIndex - 1].isOn = true;
                }
            });
        }
        if (RightBtn != null)
        {
            RightBtn.onClick.RemoveAllListeners();
            RightBtn.onClick.AddListener(() => {
                if (curIndex + 1 < toggleArray.Length)
                {
                    toggleArray[curIndex + 1].isOn = true;
                }
            });
        }

        toggleArray[curIndex].isOn = true;
    }
    private void Update()
    {
        if (!isDrag)
        {
            startTime += Time.deltaTime;
            // Lerp clamps t to 1, so at speed 4 the view reaches the target exactly 0.25 s after
            // the snap starts.
            var t = startTime * speed;
            rect.horizontalNormalizedPosition = Mathf.Lerp(rect.horizontalNormalizedPosition,
                targethorizontal, t);
        }
    }

    /// <summary> 开始拖动 /// </summary>
    /// <param name="eventData"></param>
    public void OnBeginDrag(PointerEventData eventData)
    {
        Debug.LogError("开始拖动");
        isDrag = true;
        startDragHorizontal = rect.horizontalNormalizedPosition;
    }

    /// <summary> 结束拖动 /// </summary>
    /// <param name="eventData"></param>
    public void OnEndDrag(PointerEventData eventData)
    {
        var dragHorizontal = rect.horizontalNormalizedPosition;
        // A falling position means a swipe toward earlier pages, e.g. 0.5 to 0.3 lowers curIndex
        // by one; no change keeps the page and just re-snaps.
        if (startDragHorizontal - dragHorizontal > 0) //判断是递减或递增来分左右滑动
        {
            if (curIndex > 0)
            {
                curIndex--;
            }
        }
        else if (startDragHorizontal - dragHorizontal < 0 && curIndex + 1 < toggleArray.Length)
        {
            curIndex++;
        }
        targethorizontal = posList[curIndex];
        isDrag = false;
        startTime = 0;
        // The toggle's listener fires only if it was off.
        toggleArray[curIndex].isOn = true;
    }

    public void pageTo(int index)
    {
        curIndex = index;
        if (curIndex < 0) return;
        if (curIndex + 1 > toggleArray.Length) return;
        targethorizontal = posList[curIndex];
        isDrag = false;
        startTime = 0;
        toggleArray[curIndex].isOn = true;
    }
}
