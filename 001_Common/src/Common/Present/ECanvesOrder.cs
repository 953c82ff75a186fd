/*
 * Canvas sorting tiers at 0, 100 and 200, leaving room for orders in between.
 */
namespace Common.Present
{
    /// <summary>
    /// 画布层级
    /// </summary>
    public enum ECanvesOrder
    {
        eCanvesOrder_Normal = 0,
        eCanvesOrder_Middle = 100,
        eCanvesOrder_High = 200,
    }
}
