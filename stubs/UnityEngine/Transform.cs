// Stand-in for UnityEngine (the engine is not here): the Transform tree (parents, children, sibling order, Find
// with placeholder children) and RectTransform as plain layout state.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_pcParent;
        internal List<Transform> m_listChildren = new List<Transform>();
        Vector3 m_v3LocalPosition;
        Quaternion m_qLocalRotation = Quaternion.identity;
        Vector3 m_v3LocalScale = Vector3.one;
        protected Transform() { }

        internal void CopyFrom(Transform pcOld)
        {
            m_v3LocalPosition = pcOld.m_v3LocalPosition;
            m_qLocalRotation = pcOld.m_qLocalRotation;
            m_v3LocalScale = pcOld.m_v3LocalScale;
            m_pcParent = pcOld.m_pcParent;
            if (m_pcParent != null)
            {
                m_pcParent.m_listChildren[m_pcParent.m_listChildren.IndexOf(pcOld)] = this;
            }
            m_listChildren = pcOld.m_listChildren;
            foreach (Transform pcChild in m_listChildren)
            {
                pcChild.m_pcParent = this;
            }
            pcOld.m_listChildren = new List<Transform>();
        }

        public Vector3 localPosition { get => m_v3LocalPosition; set => m_v3LocalPosition = value; }
        public Quaternion localRotation { get => m_qLocalRotation; set => m_qLocalRotation = value; }
        public Vector3 localScale { get => m_v3LocalScale; set => m_v3LocalScale = value; }
        public Vector3 localEulerAngles { get => m_qLocalRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 position { get => m_pcParent == null ? m_v3LocalPosition : m_pcParent.TransformPoint(m_v3LocalPosition); set => localPosition = m_pcParent == null ? value : m_pcParent.InverseTransformPoint(value); }
        public Quaternion rotation { get => m_pcParent == null ? m_qLocalRotation : m_pcParent.rotation * m_qLocalRotation; set => localRotation = m_pcParent == null ? value : Quaternion.Inverse(m_pcParent.rotation) * value; }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => m_pcParent == null ? m_v3LocalScale : Vector3.Scale(m_pcParent.lossyScale, m_v3LocalScale);
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 v = m_v3LocalPosition + m_qLocalRotation * Vector3.Scale(m_v3LocalScale, position);
            return m_pcParent == null ? v : m_pcParent.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 v = m_pcParent == null ? position : m_pcParent.InverseTransformPoint(position);
            v = Quaternion.Inverse(m_qLocalRotation) * (v - m_v3LocalPosition);
            return new Vector3(Div(v.x, m_v3LocalScale.x), Div(v.y, m_v3LocalScale.y), Div(v.z, m_v3LocalScale.z));
        }

        static float Div(float a, float b) => b == 0f ? 0f : a / b;
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.Self ? TransformDirection(translation) : translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                localRotation = m_qLocalRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        public void Rotate(Vector3 axis, float angle) => localRotation = m_qLocalRotation * Quaternion.AngleAxis(angle, axis);
        // ---- hierarchy ---------------------------------------------------------------------------------------

        public Transform parent { get => m_pcParent; set => SetParent(value); }
        public Transform root => m_pcParent == null ? this : m_pcParent.root;
        public int childCount => m_listChildren.Count;

        /// <summary>On a placeholder (missing art) the children up to index are made blank, as Find makes a named one.</summary>
        public Transform GetChild(int index)
        {
            while (index >= m_listChildren.Count && m_pcGO.m_bPlaceholder && !m_bDestroyed)
            {
                GameObject.CreatePlaceholder(m_pcGO.m_strName + m_listChildren.Count).transform.SetParent(this, false);
            }
            if (index < 0 || index >= m_listChildren.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return m_listChildren[index];
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, m_pcParent) || m_bDestroyed)
            {
                return;
            }
            if (parent != null && parent.IsChildOf(this))
            {
                Debug.LogError("SetParent: the new parent is a child of " + name);
                return;
            }
            bool bWasActive = m_pcGO.activeInHierarchy;
            Vector3 v3Pos = position;
            Quaternion qRot = rotation;
            Vector3 v3Scale = lossyScale;
            if (m_pcParent != null)
            {
                m_pcParent.m_listChildren.Remove(this);
            }
            else
            {
                EngineLoop.s_listRoots.Remove(m_pcGO);
            }
            m_pcParent = parent;
            if (parent != null)
            {
                parent.m_listChildren.Add(this);
            }
            else
            {
                EngineLoop.s_listRoots.Add(m_pcGO);
            }
            if (worldPositionStays)
            {
                position = v3Pos;
                rotation = qRot;
                Vector3 v3Parent = parent == null ? Vector3.one : parent.lossyScale;
                localScale = new Vector3(v3Parent.x == 0f ? m_v3LocalScale.x : v3Scale.x / v3Parent.x,
                    v3Parent.y == 0f ? m_v3LocalScale.y : v3Scale.y / v3Parent.y, v3Parent.z == 0f ? m_v3LocalScale.z : v3Scale.z / v3Parent.z);
            }
            bool bNowActive = m_pcGO.activeInHierarchy;
            if (bWasActive != bNowActive)
            {
                EngineLoop.OnActiveChanged(m_pcGO, bNowActive);
            }
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t.m_pcParent)
            {
                if (ReferenceEquals(t, parent))
                {
                    return true;
                }
            }
            return false;
        }

        public int GetSiblingIndex() => m_pcParent == null ? EngineLoop.s_listRoots.IndexOf(m_pcGO) : m_pcParent.m_listChildren.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            // For a root object the call does nothing, unlike Unity, where roots are reordered
            // among the scene's root objects.
            if (m_pcParent == null)
            {
                return;
            }
            List<Transform> list = m_pcParent.m_listChildren;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        /// <summary>Finds a child by name or by path "a/b/c"; under a placeholder a missing child is made blank.</summary>
        public Transform Find(string n)
        {
            if (n == null)
            {
                throw new ArgumentNullException(nameof(n));
            }
            Transform pcCur = this;
            foreach (string strPart in n.Split('/'))
            {
                if (strPart.Length == 0)
                {
                    continue;
                }
                Transform pcNext = pcCur.m_listChildren.Find(c => c.m_pcGO.m_strName == strPart);
                if (pcNext == null)
                {
                    if (!pcCur.m_pcGO.m_bPlaceholder || pcCur.m_bDestroyed)
                    {
                        return null;
                    }
                    pcNext = GameObject.CreatePlaceholder(strPart).transform;
                    pcNext.SetParent(pcCur, false);
                }
                pcCur = pcNext;
            }
            return pcCur;
        }

        /// <summary>
        /// Enumerates a copy of the child list taken at the start, so children added, removed or
        /// reordered during the loop are not seen. Unity's enumerator reads the live children by
        /// index.
        /// </summary>
        public IEnumerator GetEnumerator() => m_listChildren.ToArray().GetEnumerator();
    }

    public sealed class RectTransform : Transform
    {
        Vector2 m_v2AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_v2AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_v2SizeDelta = new Vector2(100f, 100f);
        Vector2 m_v2Pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin { get => m_v2AnchorMin; set => m_v2AnchorMin = value; }
        public Vector2 anchorMax { get => m_v2AnchorMax; set => m_v2AnchorMax = value; }
        public Vector2 sizeDelta { get => m_v2SizeDelta; set => m_v2SizeDelta = value; }
        public Vector2 pivot { get => m_v2Pivot; set => m_v2Pivot = value; }

        /// <summary>Kept as the local position's x and y (anchors are taken to meet at the pivot).</summary>
        public Vector2 anchoredPosition { get => new Vector2(localPosition.x, localPosition.y); set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
        public Vector3 anchoredPosition3D { get => localPosition; set => localPosition = value; }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_v2SizeDelta, m_v2Pivot); }
            set
            {
                Vector2 v2Offset = value - offsetMin;
                m_v2SizeDelta -= v2Offset;
                anchoredPosition += Vector2.Scale(v2Offset, Vector2.one - m_v2Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_v2SizeDelta, Vector2.one - m_v2Pivot); }
            set
            {
                Vector2 v2Offset = value - offsetMax;
                m_v2SizeDelta += v2Offset;
                anchoredPosition += Vector2.Scale(v2Offset, m_v2Pivot);
            }
        }

        public Rect rect
        {
            get
            {
                RectTransform pcParent = m_pcParent as RectTransform;
                Vector2 v2Parent = pcParent != null ? pcParent.rect.size : new Vector2(Screen.width, Screen.height);
                Vector2 v2Size = m_v2SizeDelta + Vector2.Scale(m_v2AnchorMax - m_v2AnchorMin, v2Parent);
                return new Rect(-m_v2Pivot.x * v2Size.x, -m_v2Pivot.y * v2Size.y, v2Size.x, v2Size.y);
            }
        }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
}
