// Stand-in for UnityEngine (the engine is not here): Object with Unity's null semantics, Instantiate/Destroy,
// Debug logging, Resources and the small enums that go with them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags
    {
        None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8,
        DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public class Object
    {
        static int s_nNextID;
        internal int m_nInstanceID = ++s_nNextID;
        internal string m_strName = "";
        internal bool m_bDestroyed;

        public string name
        {
            get
            {
                Component pcComp = this as Component;
                return pcComp != null && pcComp.m_pcGO != null ? pcComp.m_pcGO.m_strName : m_strName;
            }
            set
            {
                Component pcComp = this as Component;
                if (pcComp != null && pcComp.m_pcGO != null)
                {
                    pcComp.m_pcGO.m_strName = value;
                }
                else
                {
                    m_strName = value;
                }
            }
        }

        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => m_nInstanceID;
        public override int GetHashCode() => m_nInstanceID;

        public override bool Equals(object other)
        {
            Object pcOther = other as Object;
            if (other != null && ReferenceEquals(pcOther, null))
            {
                return false;
            }
            return this == pcOther;
        }

        public override string ToString() => name + " (" + GetType().FullName + ")";
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_bDestroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool bXNull = IsNull(x), bYNull = IsNull(y);
            if (bXNull || bYNull)
            {
                return bXNull && bYNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object exists) => !IsNull(exists);

        // ---- destruction -------------------------------------------------------------------------------------

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                EngineLoop.ScheduleDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj) => EngineLoop.DestroyNow(obj);

        /// <summary>
        /// A child object is not refused here: the root of its tree is marked, so the whole tree is
        /// kept. Unity applies DontDestroyOnLoad only to root objects and warns for a child.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject pcGO = target as GameObject ?? (target as Component)?.gameObject;
            if (pcGO != null)
            {
                pcGO.transform.root.gameObject.m_bDontDestroy = true;
            }
        }

        // ---- instantiation -----------------------------------------------------------------------------------

        public static Object Instantiate(Object original) => Clone(original, null, false);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Clone(original, parent, instantiateInWorldSpace);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, position, rotation, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            Object pcClone = Clone(original, parent, false);
            Transform pcTrans = (pcClone as GameObject)?.transform ?? (pcClone as Component)?.transform;
            if (pcTrans != null)
            {
                pcTrans.position = position;
                pcTrans.rotation = rotation;
            }
            return pcClone;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

        static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject pcGO = original as GameObject;
            Component pcComp = original as Component;
            if (pcGO != null || pcComp != null)
            {
                GameObject pcSrc = pcGO ?? pcComp.gameObject;
                GameObject pcCopy = GameObject.CloneTree(pcSrc, parent, worldPositionStays);
                return pcGO != null ? pcCopy : pcCopy.m_listComponents[pcSrc.m_listComponents.IndexOf(pcComp)];
            }
            // Other objects are copied field by field, so reference-type fields such as lists or
            // arrays stay shared with the original. Unity copies their serialized data into the
            // clone instead.
            Object pcObj = (Object)original.MemberwiseClone();
            pcObj.m_nInstanceID = ++s_nNextID;
            pcObj.m_strName = original.m_strName + "(Clone)";
            return pcObj;
        }

        internal Object ShallowCopy()
        {
            Object pcObj = (Object)MemberwiseClone();
            pcObj.m_nInstanceID = ++s_nNextID;
            return pcObj;
        }

        // ---- finding -----------------------------------------------------------------------------------------

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] arr = FindObjectsOfType<T>();
            return arr.Length > 0 ? arr[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (GameObject pcGO in EngineLoop.AllGameObjects(false))
            {
                if (pcGO is T t)
                {
                    list.Add(t);
                }
                foreach (Component pcComp in pcGO.m_listComponents)
                {
                    if (pcComp is T tc && !pcComp.m_bDestroyed)
                    {
                        list.Add(tc);
                    }
                }
            }
            return list.ToArray();
        }
    }

    /// <summary>Marks fields that the editor would serialize; kept so attribute uses compile.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    /// <summary>Logging goes to the console: Log to standard output, warnings and errors to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(message);
        /// <summary>
        /// The context object is dropped here. Unity uses it to point at that object in the editor
        /// console.
        /// </summary>
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
        public static void LogException(Exception exception, Object context) => LogException(exception);
    }

    /// <summary>
    /// Nothing is packed in Resources here: Load gives a blank placeholder of the asked kind named after the path
    /// (a GameObject, Sprite, Texture2D, ...), or a TextAsset read from a real file when one exists at
    /// streamingAssetsPath/Resources/PATH(.txt|.json|.csv|.xml|.bytes).
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Without a type this loads as a GameObject, unlike Unity's Resources.Load(path), which
        /// accepts an asset of any type.
        /// </summary>
        public static Object Load(string path) => Load(path, typeof(GameObject));

        public static Object Load(string path, Type systemTypeInstance)
        {
            string strName = System.IO.Path.GetFileName(path);
            if (systemTypeInstance == typeof(TextAsset))
            {
                string strBase = System.IO.Path.Combine(Application.streamingAssetsPath, "Resources", path);
                foreach (string strExt in new[] { "", ".txt", ".json", ".csv", ".xml", ".bytes" })
                {
                    if (System.IO.File.Exists(strBase + strExt))
                    {
                        return new TextAsset(System.IO.File.ReadAllBytes(strBase + strExt)) { name = strName };
                    }
                }
                return null;
            }
            return AssetBundle.MakeBlankAsset(strName, systemTypeInstance);
        }

        /// <summary>A sheet's sub-assets: blank ones named by the lines of the text file streamingAssetsPath/Resources/PATH
        /// (as a bundle file names its assets); none when there is no such file.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string strList = System.IO.Path.Combine(Application.streamingAssetsPath, "Resources", path);
            if (!System.IO.File.Exists(strList))
            {
                return new T[0];
            }
            var list = new System.Collections.Generic.List<T>();
            foreach (string strLine in System.IO.File.ReadAllLines(strList))
            {
                if (strLine.Trim().Length > 0 && !strLine.StartsWith("#"))
                {
                    list.Add((T)AssetBundle.MakeBlankAsset(strLine.Trim(), typeof(T)));
                }
            }
            return list.ToArray();
        }
    }
}
