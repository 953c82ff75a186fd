/*
 * Resizes Unity UI elements: ToFullScreen zeroes a RectTransform's offsets and resets its scale,
 * and SetViewChild walks a view's children, scaling ordinary ones and expanding nested panels
 * before recursing into them.
 */
using UnityEngine;


namespace Framework
{
    public class FwCFunction
    {

        private static void ToFullScreen(Transform pcThisTrans)
        {
            RectTransform sCRectTransform;
            sCRectTransform = pcThisTrans.GetComponent<RectTransform>();

            // Zero offsets make the rect match its anchors exactly, so it fills the parent only
            // when the anchors are stretched.
            sCRectTransform.offsetMin = new Vector2(0, 0);
            sCRectTransform.offsetMax = new Vector2(0, 0);
            pcThisTrans.transform.localScale = Vector3.one;
        }


        public static void ToScaleView(Transform pcThisTrans)
        {
            ToFullScreen(pcThisTrans);

        }

        private static void SetViewChild(Transform pTrans, Vector3 scale)
        {
            // Only direct children are scaled here; deeper levels are reached only through
            // children tagged PanelInPanel.
            for (int i = 0; i < pTrans.childCount; i++)
            {
                var childTrans = pTrans.GetChild(i).transform;
                RectTransform sCRectTransform = childTrans.GetComponent<RectTransform>();
                if (sCRectTransform == null)
                {
                    // Children without a RectTransform are left untouched.
                    continue;
                }
                Vector3 anchoredPos = sCRectTransform.anchoredPosition;
                if (childTrans.gameObject.CompareTag("PanelInPanel") == false)
                {
                    childTrans.localScale = scale;
                    // The position is scaled with the size so spacing shrinks in step: anchored
                    // position (100, -50) with scale (0.5, 0.5) becomes (50, -25).
                    sCRectTransform.anchoredPosition = new Vector2(anchoredPos.x * scale.x, anchoredPos.y * scale.y);
                }
                else //子节点View,需要加载满屏
                {
                    ToFullScreen(childTrans);
                    // The nested panel itself stays at full scale while its own children get the
                    // scale.
                    SetViewChild(childTrans, scale);
                }
            }
        }
    }
}
