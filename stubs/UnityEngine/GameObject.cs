// Stand-in for UnityEngine (the engine is not here): GameObject, Component, Behaviour and MonoBehaviour.
// Placeholders for missing art: a GameObject made by GameObject.CreatePlaceholder (or found under one) is a
// "placeholder"; Transform.Find on it gives a blank placeholder child of the asked name and GetComponent<T> on it
// adds T when T is the engine's or a library's (the project's own scripts are never on a prefab here: the code adds
// them). GameObject.AutoPlaceholderRoots makes GameObject.Find create a missing root as a placeholder too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        /// <summary>When set, GameObject.Find of a root that does not exist creates it as a blank placeholder.</summary>
        public static bool AutoPlaceholderRoots;
        internal List<Component> m_listComponents = new List<Component>();
        internal Transform m_pcTransform;
        internal bool m_bActiveSelf = true;
        internal bool m_bPlaceholder;
        internal bool m_bDontDestroy;
        internal bool m_bAsset;
        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            m_strName = name;
            m_pcTransform = (Transform)CreateComponent(typeof(Transform));
            m_listComponents.Add(m_pcTransform);
            EngineLoop.s_listRoots.Add(this);
        }

        internal GameObject(string name, bool bRect, bool bPlaceholder)
        {
            m_strName = name;
            m_bPlaceholder = bPlaceholder;
            m_pcTransform = (Transform)CreateComponent(bRect ? typeof(RectTransform) : typeof(Transform));
            m_listComponents.Add(m_pcTransform);
            EngineLoop.s_listRoots.Add(this);
        }

        /// <summary>Makes a blank UI object named <paramref name="name"/> standing for art that is not here.</summary>
        public static GameObject CreatePlaceholder(string name) => new GameObject(name, true, true);

        /// <summary>True for a blank object made in place of missing art.</summary>
        public bool isPlaceholder { get => m_bPlaceholder; set => m_bPlaceholder = value; }
        public Transform transform => m_pcTransform;
        public GameObject gameObject => this;
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted here, while in Unity setting a tag that is not defined in the
        /// project's tag list fails with an error.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Always the active scene here, even for an object marked not to be destroyed on load; in
        /// Unity an object reports the scene it actually belongs to.
        /// </summary>
        public Scene scene => SceneManager.GetActiveScene();
        public bool activeSelf => m_bActiveSelf;

        public bool activeInHierarchy
        {
            get
            {
                if (m_bDestroyed || !m_bActiveSelf)
                {
                    return false;
                }
                Transform pcParent = m_pcTransform.m_pcParent;
                return pcParent == null ? !m_bAsset : pcParent.m_pcGO.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value || m_bDestroyed)
            {
                return;
            }
            bool bWas = activeInHierarchy;
            m_bActiveSelf = value;
            if (bWas != activeInHierarchy)
            {
                EngineLoop.OnActiveChanged(this, !bWas);
            }
        }

        public bool CompareTag(string tag) => this.tag == tag;

        // ---- components --------------------------------------------------------------------------------------

        internal Component CreateComponent(Type type)
        {
            Component.s_pcPendingGO = this;
            try
            {
                return (Component)Activator.CreateInstance(type, true);
            }
            finally
            {
                Component.s_pcPendingGO = null;
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(m_pcTransform is RectTransform))
                {
                    MakeRectTransform();
                    return m_pcTransform;
                }
                return componentType.IsInstanceOfType(m_pcTransform) ? m_pcTransform : null;
            }
            if (typeof(EventSystems.UIBehaviour).IsAssignableFrom(componentType) || componentType == typeof(Canvas))
            {
                MakeRectTransform();
            }
            Component pcComp = CreateComponent(componentType);
            m_listComponents.Add(pcComp);
            EngineLoop.OnComponentAdded(pcComp);
            return pcComp;
        }

        void MakeRectTransform()
        {
            Transform pcOld = m_pcTransform;
            if (pcOld is RectTransform)
            {
                return;
            }
            RectTransform pcNew = (RectTransform)CreateComponent(typeof(RectTransform));
            pcNew.CopyFrom(pcOld);
            m_pcTransform = pcNew;
            m_listComponents[m_listComponents.IndexOf(pcOld)] = pcNew;
            pcOld.m_bDestroyed = true;
        }

        Component PlaceholderAdd(Type type)
        {
            // Unlike Unity, where GetComponent only looks and gives null when nothing matches, an
            // object flagged as placeholder gets a new component here, but only a concrete
            // Component type from the same assembly as Component.
            if (!m_bPlaceholder || m_bDestroyed || type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)
                || type.Assembly != typeof(Component).Assembly)
            {
                return null;
            }
            return AddComponent(type);
        }

        public T GetComponent<T>()
        {
            foreach (Component pcComp in m_listComponents)
            {
                if (pcComp is T t && !pcComp.m_bDestroyed)
                {
                    return t;
                }
            }
            Component pcAdded = PlaceholderAdd(typeof(T));
            return pcAdded is T tAdded ? tAdded : default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component pcComp in m_listComponents)
            {
                if (type.IsInstanceOfType(pcComp) && !pcComp.m_bDestroyed)
                {
                    return pcComp;
                }
            }
            return PlaceholderAdd(type);
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component pcComp in m_listComponents)
            {
                if (pcComp is T t && !pcComp.m_bDestroyed)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public Component[] GetComponents(Type type) => m_listComponents.FindAll(c => type.IsInstanceOfType(c) && !c.m_bDestroyed).ToArray();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] arr = GetComponentsInChildren<T>(includeInactive);
            if (arr.Length > 0)
            {
                return arr[0];
            }
            // Unlike Unity, a placeholder with no matching component anywhere in its tree gets one
            // added on itself here instead of giving null.
            Component pcAdded = PlaceholderAdd(typeof(T));
            return pcAdded is T tAdded ? tAdded : default(T);
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(this, includeInactive, c => { if (c is T t) list.Add(t); });
            return list.ToArray();
        }

        static void CollectInChildren(GameObject pcGO, bool bInactive, Action<Component> add)
        {
            if (!bInactive && !pcGO.activeInHierarchy)
            {
                return;
            }
            foreach (Component pcComp in pcGO.m_listComponents.ToArray())
            {
                if (!pcComp.m_bDestroyed)
                {
                    add(pcComp);
                }
            }
            foreach (Transform pcChild in pcGO.m_pcTransform.m_listChildren.ToArray())
            {
                CollectInChildren(pcChild.m_pcGO, bInactive, add);
            }
        }

        public T GetComponentInParent<T>()
        {
            // This walks inactive parents too and returns their components, while Unity's
            // GetComponentInParent without arguments only returns components on active objects.
            for (Transform t = m_pcTransform; t != null; t = t.m_pcParent)
            {
                foreach (Component pcComp in t.m_pcGO.m_listComponents)
                {
                    if (pcComp is T tc && !pcComp.m_bDestroyed)
                    {
                        return tc;
                    }
                }
            }
            return default(T);
        }

        // ---- messages ----------------------------------------------------------------------------------------

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!EngineLoop.SendToObject(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        // ---- finding -----------------------------------------------------------------------------------------

        /// <summary>Finds an active object by name, or by path "root/child/..." from a root.</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject pcGO in EngineLoop.AllGameObjects(false))
                {
                    if (pcGO.m_strName == name)
                    {
                        return pcGO;
                    }
                }
                return AutoPlaceholderRoots ? CreatePlaceholder(name) : null;
            }
            string strPath = name.TrimStart('/');
            int nSlash = strPath.IndexOf('/');
            string strRoot = nSlash < 0 ? strPath : strPath.Substring(0, nSlash);
            GameObject pcRoot = EngineLoop.s_listRoots.Find(g => !g.m_bDestroyed && g.m_strName == strRoot && g.activeInHierarchy);
            if (pcRoot == null && AutoPlaceholderRoots)
            {
                pcRoot = CreatePlaceholder(strRoot);
            }
            if (pcRoot == null)
            {
                return null;
            }
            Transform pcFound = nSlash < 0 ? pcRoot.transform : pcRoot.transform.Find(strPath.Substring(nSlash + 1));
            return pcFound != null && pcFound.gameObject.activeInHierarchy ? pcFound.gameObject : null;
        }

        // ---- cloning (Object.Instantiate) --------------------------------------------------------------------

        /// <summary>
        /// Copies the tree: each component is a field-by-field copy whose references into the copied tree are
        /// pointed at the copies; UnityEvents start without the listeners added at run time, as in Unity.
        /// </summary>
        internal static GameObject CloneTree(GameObject pcSrc, Transform pcParent, bool bWorldStays)
        {
            Dictionary<Object, Object> dictMap = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Component> listNew = new List<Component>();
            GameObject pcCopy = CopyObject(pcSrc, dictMap, listNew);
            pcCopy.m_strName = pcSrc.m_strName + "(Clone)";
            foreach (Component pcComp in listNew)
            {
                RemapFields(pcComp, dictMap);
                pcComp.OnCloned();
            }
            EngineLoop.s_listRoots.Add(pcCopy);
            if (pcParent != null)
            {
                pcCopy.m_pcTransform.SetParent(pcParent, bWorldStays);
            }
            foreach (Component pcComp in listNew)
            {
                EngineLoop.OnComponentCloned(pcComp);
            }
            if (pcCopy.activeInHierarchy)
            {
                EngineLoop.OnActiveChanged(pcCopy, true);
            }
            return pcCopy;
        }

        static GameObject CopyObject(GameObject pcSrc, Dictionary<Object, Object> dictMap, List<Component> listNew)
        {
            GameObject pcGO = (GameObject)pcSrc.ShallowCopy();
            pcGO.m_listComponents = new List<Component>();
            pcGO.m_bDontDestroy = pcGO.m_bAsset = false;
            dictMap[pcSrc] = pcGO;
            foreach (Component pcComp in pcSrc.m_listComponents)
            {
                if (pcComp.m_bDestroyed)
                {
                    continue;
                }
                Component pcNew = (Component)pcComp.ShallowCopy();
                pcNew.m_pcGO = pcGO;
                pcGO.m_listComponents.Add(pcNew);
                dictMap[pcComp] = pcNew;
                if (pcComp == pcSrc.m_pcTransform)
                {
                    Transform pcTrans = (Transform)pcNew;
                    pcGO.m_pcTransform = pcTrans;
                    pcTrans.m_pcParent = null;
                    pcTrans.m_listChildren = new List<Transform>();
                    foreach (Transform pcChild in pcSrc.m_pcTransform.m_listChildren)
                    {
                        GameObject pcChildCopy = CopyObject(pcChild.m_pcGO, dictMap, listNew);
                        pcChildCopy.m_pcTransform.m_pcParent = pcTrans;
                        pcTrans.m_listChildren.Add(pcChildCopy.m_pcTransform);
                    }
                }
                else
                {
                    listNew.Add(pcNew);
                }
            }
            return pcGO;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_dictRefFields = new Dictionary<Type, FieldInfo[]>();

        static void RemapFields(Component pcComp, Dictionary<Object, Object> dictMap)
        {
            Type type = pcComp.GetType();
            if (!s_dictRefFields.TryGetValue(type, out FieldInfo[] arrFields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Readonly fields, strings and every value-type field are left out, so a
                        // struct field holding a reference into the tree is never redirected to
                        // the copy.
                        if (!fi.FieldType.IsValueType && fi.FieldType != typeof(string) && !fi.IsInitOnly)
                        {
                            list.Add(fi);
                        }
                    }
                }
                arrFields = s_dictRefFields[type] = list.ToArray();
            }
            foreach (FieldInfo fi in arrFields)
            {
                object pcValue = fi.GetValue(pcComp);
                // Only a field that directly holds an Object from the copied tree is redirected;
                // references inside lists, arrays or nested classes keep pointing at the source
                // tree, whereas Unity's Instantiate also redirects those when they are serialized.
                if (pcValue is Object pcObj && dictMap.TryGetValue(pcObj, out Object pcMapped))
                {
                    fi.SetValue(pcComp, pcMapped);
                }
                else if (pcValue is Events.UnityEventBase)
                {
                    fi.SetValue(pcComp, Activator.CreateInstance(pcValue.GetType(), true));
                }
            }
        }
    }

    public class Component : Object
    {
        [ThreadStatic]
        internal static GameObject s_pcPendingGO;
        internal GameObject m_pcGO;

        public Component()
        {
            m_pcGO = s_pcPendingGO;
            s_pcPendingGO = null;
        }

        /// <summary>Called on a fresh copy made by Instantiate, after its references were pointed at the copies.</summary>
        internal virtual void OnCloned() { }
        public GameObject gameObject => m_pcGO;
        public Transform transform => m_pcGO?.m_pcTransform;
        public string tag { get => m_pcGO.tag; set => m_pcGO.tag = value; }
        public bool CompareTag(string tag) => m_pcGO.CompareTag(tag);
        public T GetComponent<T>() => m_pcGO.GetComponent<T>();
        public Component GetComponent(Type type) => m_pcGO.GetComponent(type);
        public T[] GetComponents<T>() => m_pcGO.GetComponents<T>();
        public Component[] GetComponents(Type type) => m_pcGO.GetComponents(type);
        public T GetComponentInChildren<T>() => m_pcGO.GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => m_pcGO.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => m_pcGO.GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_pcGO.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_pcGO.GetComponentInParent<T>();
        public void SendMessage(string methodName) => m_pcGO.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => m_pcGO.SendMessage(methodName, value);
        public void SendMessage(string methodName, SendMessageOptions options) => m_pcGO.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => m_pcGO.SendMessage(methodName, value, options);
    }

    public class Behaviour : Component
    {
        internal bool m_bEnabled = true;

        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (m_bEnabled != value)
                {
                    m_bEnabled = value;
                    EngineLoop.OnEnabledChanged(this);
                }
            }
        }

        public bool isActiveAndEnabled => m_bEnabled && !m_bDestroyed && m_pcGO != null && m_pcGO.activeInHierarchy;
    }

    /// <summary>Script component: the frame loop (EngineLoop) sends it Awake/OnEnable/Start/Update/... by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_bAwoken;
        internal bool m_bEnableSent;
        internal bool m_bStarted;
        internal override void OnCloned() => m_bAwoken = m_bEnableSent = m_bStarted = false;
        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo mi = EngineLoop.FindMethod(GetType(), methodName, value == null ? -1 : 1);
            if (mi == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = mi.GetParameters().Length == 1 ? new[] { value } : null;
            return EngineLoop.StartCoroutine(this, (IEnumerator)mi.Invoke(this, args), methodName);
        }

        public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(this, c => c.m_pcRoutine == routine);
        public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutines(this, c => c == routine);
        public void StopCoroutine(string methodName) => EngineLoop.StopCoroutines(this, c => c.m_strMethod == methodName);
        public void StopAllCoroutines() => EngineLoop.StopCoroutines(this, c => true);
        public void Invoke(string methodName, float time) => EngineLoop.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => EngineLoop.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => EngineLoop.CancelInvoke(this, methodName);
        public bool IsInvoking() => EngineLoop.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => EngineLoop.IsInvoking(this, methodName);
    }
}
