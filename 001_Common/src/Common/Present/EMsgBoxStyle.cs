/*
 * Button layout of a message box; E_MSGBOXSTYLE_OK is a second name for the one-button style.
 */
namespace Common.Present
{
    public enum EMsgBoxStyle
    {
        eMsgBoxStyle_OneBtn = 0,
        eMsgBoxStyle_TwoBtn = 1,
        E_MSGBOXSTYLE_OK = eMsgBoxStyle_OneBtn,
    }
}
