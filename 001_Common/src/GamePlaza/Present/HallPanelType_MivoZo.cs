/*
 * Lists five hall panel kinds, numbered from InitType at 0 to LoginType at 4.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public enum HallPanelType_MivoZo
    {
        InitType,
        CreateType,
        JoinType,
        ConfirmType,
        LoginType,
    }


}
