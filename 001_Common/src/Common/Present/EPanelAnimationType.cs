/*
 * Size of a panel's opening animation, from 0 for none up to 3 for the largest.
 */
namespace Common.Present
{
    public enum EPanelAnimationType
    {
        ePanelAnimationType_None = 0,// 无动画
        ePanelAnimationType_Small = 1,// 小
        ePanelAnimationType_NMiddle = 2,//中
        ePanelAnimationType_Big = 3, // 大
    }
}
