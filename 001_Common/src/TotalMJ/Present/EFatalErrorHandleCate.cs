/*
 * A one-member enum, so BackToGamePlaza is 0 and also its default value.
 */
namespace TotalMJ.Present
{
    public enum EFatalErrorHandleCate
    {
        eFatalErrorHandleCate_BackToGamePlaza,  // 返回大厅
    }
}
