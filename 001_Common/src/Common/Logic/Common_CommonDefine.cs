/*
 * Holds shared static values: a default panel position 1000 units along z, and two integer
 * constants.
 */
using UnityEngine;

namespace Common.Logic
{
    public class Common_CommonDefine
    {
        public static Vector3 s_DefaultUIPanelPos = new Vector3(0, 0, 1000);

        public const int s_n32ErrorCodeInter = 100000;
        public const int s_n32GameEventInter = 100000;
    }
}
