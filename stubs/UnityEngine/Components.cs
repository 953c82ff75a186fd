// Stand-in for UnityEngine (the engine is not here): built-in components kept as plain state (AudioSource, Animator,
// Camera, Canvas, CanvasGroup, renderers, particles, colliders), Physics.Raycast against box colliders, and GUI.
// Nothing renders: a camera maps screen points to world points one to one (x, y), looking along +z.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        float m_fEndTime = -1f;
        bool m_bPaused;
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying => !m_bPaused && m_fEndTime >= 0f && (loop || Time.time < m_fEndTime);

        public void Play()
        {
            m_bPaused = false;
            m_fEndTime = Time.time + (clip != null ? clip.length : 0f);
        }

        public void Stop()
        {
            m_fEndTime = -1f;
            m_bPaused = false;
        }

        public void Pause() => m_bPaused = true;
        public void UnPause() => m_bPaused = false;
        /// <summary>
        /// PlayOneShot has an empty body in this stub: no sound starts and isPlaying is unaffected,
        /// unlike Unity, which plays the clip once alongside whatever the source is already
        /// playing.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public struct AnimatorStateInfo
    {
        internal int m_nHash;

        /// <summary>Animations take no time here: every state has already played through.</summary>
        public float normalizedTime => 1f;
        public bool IsName(string name) => name != null && name.GetHashCode() == m_nHash;
    }

    /// <summary>Keeps its parameters and the last state played.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_dictParams = new Dictionary<string, object>();
        string m_strState = "";
        public float speed { get; set; } = 1f;
        public void SetTrigger(string name) { m_dictParams[name] = true; }
        public void SetBool(string name, bool value) { m_dictParams[name] = value; }
        public void SetInteger(string name, int value) { m_dictParams[name] = value; }
        public void SetFloat(string name, float value) { m_dictParams[name] = value; }
        public void Play(string stateName) => m_strState = stateName;
        public void Play(string stateName, int layer) => m_strState = stateName;
        public void Play(string stateName, int layer, float normalizedTime) => m_strState = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { m_nHash = m_strState.GetHashCode() };
    }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_listCameras = new List<Camera>();

        public Camera()
        {
            s_listCameras.Add(this);
        }

        public static Camera[] allCameras
        {
            get
            {
                s_listCameras.RemoveAll(c => c.m_bDestroyed);
                return s_listCameras.FindAll(c => c.isActiveAndEnabled).ToArray();
            }
        }

        public static int allCamerasCount => allCameras.Length;
        public static Camera main => Array.Find(allCameras, c => c.tag == "MainCamera");
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, pos.y, -1E+06f), Vector3.forward);
    }

    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public Camera worldCamera { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        public void SetAlpha(float alpha) => m_fAlpha = alpha;
        public float GetAlpha() => m_fAlpha;
        float m_fAlpha = 1f;
    }

    public class Renderer : Component
    {
        Material m_pcMaterial;
        Material[] m_arrMaterials;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Material material { get => m_pcMaterial = m_pcMaterial ?? new Material(); set => m_pcMaterial = value; }
        public Material[] materials { get => m_arrMaterials = m_arrMaterials ?? new[] { material }; set => m_arrMaterials = value; }
        /// <summary>
        /// The bounds here are centred on the transform and sized by its lossy scale, whatever the
        /// mesh or sprite is; Unity sizes a renderer's bounds from the geometry it draws.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class ParticleSystem : Component
    {
        bool m_bPlaying;
        public bool isPlaying => m_bPlaying;
        public void Play() => m_bPlaying = true;
        public void Stop() => m_bPlaying = false;
        public void Pause() => m_bPlaying = false;
        /// <summary>
        /// Emit does nothing in this stub, while Unity spawns the given number of particles at
        /// once.
        /// </summary>
        public void Emit(int count) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Vector3 v3Scale = transform.lossyScale;
                Vector3 v3Size = Vector3.Scale(size, v3Scale);
                return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(v3Size.x), Math.Abs(v3Size.y), Math.Abs(v3Size.z)));
            }
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    /// <summary>Rays hit the enabled box colliders of active objects (axis-aligned, rotation ignored); the nearest wins.</summary>
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, -1);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, -1);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] arr = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = arr.Length > 0 ? arr[0] : default(RaycastHit);
            return arr.Length > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(new Ray(origin, direction), out RaycastHit hit);
        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity, -1);

        static float OffRay(Ray ray, RaycastHit hit)
        {
            Vector3 v3 = hit.collider.bounds.center - ray.origin;
            return (v3 - ray.direction.normalized * Vector3.Dot(v3, ray.direction.normalized)).sqrMagnitude;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> list = new List<RaycastHit>();
            foreach (BoxCollider pcBox in Object.FindObjectsOfType<BoxCollider>())
            {
                if (!pcBox.enabled || !pcBox.gameObject.activeInHierarchy || (layerMask & (1 << pcBox.gameObject.layer)) == 0)
                {
                    continue;
                }
                Bounds b = pcBox.bounds;
                Vector3 v3Min = b.min, v3Max = b.max, o = ray.origin, d = ray.direction;
                // Because fNear starts at 0, a ray whose origin lies inside a box hits that box at
                // distance 0. Unity's Raycast does not report colliders that contain the ray
                // origin.
                float fNear = 0f, fFar = maxDistance;
                bool bHit = true;
                for (int i = 0; i < 3 && bHit; i++)
                {
                    if (Math.Abs(d[i]) < 1E-09f)
                    {
                        bHit = o[i] >= v3Min[i] && o[i] <= v3Max[i];
                        continue;
                    }
                    float t1 = (v3Min[i] - o[i]) / d[i], t2 = (v3Max[i] - o[i]) / d[i];
                    fNear = Math.Max(fNear, Math.Min(t1, t2));
                    fFar = Math.Min(fFar, Math.Max(t1, t2));
                    bHit = fNear <= fFar;
                }
                if (bHit)
                {
                    // The normal is always the reversed ray direction, not the face normal Unity
                    // reports. For example, a ray along (1,0,1) that strikes a box's -z face gets
                    // (-1,0,-1) here, where Unity would give (0,0,-1).
                    list.Add(new RaycastHit { collider = pcBox, distance = fNear, point = ray.GetPoint(fNear), normal = -d });
                }
            }
            // Placeholder colliders keep the default size, so neighbours may overlap: at the same distance the box whose
            // centre lies nearest the ray is hit first.
            list.Sort((a, c) => a.distance != c.distance ? a.distance.CompareTo(c.distance) : OffRay(ray, a).CompareTo(OffRay(ray, c)));
            return list.ToArray();
        }
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    /// <summary>Immediate-mode GUI draws nothing here.</summary>
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawTexture(Rect position, Texture image) { }
    }
}
