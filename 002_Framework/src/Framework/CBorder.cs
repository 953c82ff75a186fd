/*
 * Wraps one Vector4 border value, assigned by the constructor.
 */
using UnityEngine;
namespace Framework
{
    public class CBorder
    {
        public Vector4 m_cBorder;
        public CBorder(Vector4 cBorder)
        {
            m_cBorder = cBorder;
        }
    }
}
