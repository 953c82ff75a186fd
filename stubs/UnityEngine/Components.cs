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
        public void PlayOneShot(AudioClip clip) { }
    }

    public struct AnimatorStateInfo
    {
        internal int m_nHash;

        /// <summary>Animations take no time here: every state has already played through.</summary>
        public float normalizedTime => 1f;
        public float length => 0f;
        public int shortNameHash => m_nHash;
        public bool IsName(string name) => name != null && name.GetHashCode() == m_nHash;
    }

    public class RuntimeAnimatorController : Object
    {
    }

    /// <summary>Keeps its parameters and the last state played.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_dictParams = new Dictionary<string, object>();
        string m_strState = "";
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public bool applyRootMotion { get; set; }
        public string currentStateName => m_strState;
        public void SetTrigger(string name) { m_dictParams[name] = true; }
        public void ResetTrigger(string name) { m_dictParams.Remove(name); }
        public void SetBool(string name, bool value) { m_dictParams[name] = value; }
        public bool GetBool(string name) { return m_dictParams.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { m_dictParams[name] = value; }
        public int GetInteger(string name) { return m_dictParams.TryGetValue(name, out object v) && v is int n ? n : 0; }
        public void SetFloat(string name, float value) { m_dictParams[name] = value; }
        public float GetFloat(string name) { return m_dictParams.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void Play(string stateName) => m_strState = stateName;
        public void Play(string stateName, int layer) => m_strState = stateName;
        public void Play(string stateName, int layer, float normalizedTime) => m_strState = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { m_nHash = m_strState.GetHashCode() };
        public void Rebind() { }
    }

    public enum CameraClearFlags
    {
        Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4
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
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToViewportPoint(Vector3 position) => new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        public Vector3 ViewportToWorldPoint(Vector3 position) => new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, pos.y, -1E+06f), Vector3.forward);
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }

    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public bool pixelPerfect { get; set; }
        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;

        public Canvas rootCanvas
        {
            get
            {
                Canvas pcRoot = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    pcRoot = t.gameObject.m_listComponents.Find(c => c is Canvas) as Canvas ?? pcRoot;
                }
                return pcRoot;
            }
        }

        public static void ForceUpdateCanvases() { }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        Color m_color = Color.white;
        public bool cull { get; set; }
        public void SetColor(Color color) { m_color = color; }
        public Color GetColor() { return m_color; }
        public void SetAlpha(float alpha) { m_color.a = alpha; }
        public float GetAlpha() { return m_color.a; }
    }

    public class Renderer : Component
    {
        Material m_pcMaterial;
        Material[] m_arrMaterials;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public Material sharedMaterial { get => m_pcMaterial; set => m_pcMaterial = value; }
        public Material material { get => m_pcMaterial = m_pcMaterial ?? new Material(); set => m_pcMaterial = value; }
        public Material[] sharedMaterials { get => materials; set => materials = value; }
        public Material[] materials { get => m_arrMaterials = m_arrMaterials ?? new[] { material }; set => m_arrMaterials = value; }
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public sealed class ParticleSystem : Component
    {
        bool m_bPlaying;
        public bool isPlaying => m_bPlaying;
        public bool isStopped => !m_bPlaying;
        public bool isPaused { get; private set; }
        public void Play() { m_bPlaying = true; isPaused = false; }
        public void Play(bool withChildren) { Play(); }
        public void Stop() { m_bPlaying = false; isPaused = false; }
        public void Stop(bool withChildren) { Stop(); }
        public void Pause() { isPaused = true; }
        public void Pause(bool withChildren) { Pause(); }
        public void Clear() { }
        public void Emit(int count) { }
        public void Simulate(float t) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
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
                    list.Add(new RaycastHit { collider = pcBox, distance = fNear, point = ray.GetPoint(fNear), normal = -d });
                }
            }
            list.Sort((a, c) => a.distance.CompareTo(c.distance));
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
        public static int depth { get; set; }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void Label(Rect position, string text) { }
        public static bool Button(Rect position, string text) => false;
    }
}
