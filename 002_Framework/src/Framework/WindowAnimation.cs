using System;
using DG.Tweening;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// Window close animation. A window carrying it is left alone by
    /// CGameFramework_Function.ToScaleView.
    /// </summary>
    public class WindowAnimation : MonoBehaviour
    {
        public WindowAnimationType windowType = WindowAnimationType.MoveFromCenter;

        public float m_fDuration = 0.2f;

        /// <summary>
        /// Shrinks the window into its centre, restores its scale and then calls onClosed with the
        /// window's GameObject, which the caller hides or destroys.
        /// </summary>
        public void OnWindowClose(Action<GameObject> onClosed)
        {
            Vector3 sOriScale = transform.localScale;
            transform.DOScale(Vector3.zero, m_fDuration).SetEase(Ease.InBack).OnComplete(() =>
            {
                transform.localScale = sOriScale;
                if (null != onClosed)
                {
                    onClosed(gameObject);
                }
            });
        }
    }
}
