// Stand-in for UnityEngine (the engine is not here): the player loop that the start pumps (EngineLoop.Tick), the
// messages it sends to MonoBehaviours by name (found by reflection, private ones too, as Unity does), coroutines,
// Invoke, the deferred Destroy, and Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// One call of Tick is one frame: Start for new behaviours, FixedUpdate, Update, Invokes, coroutines, LateUpdate,
    /// OnGUI, end-of-frame coroutines, then the objects destroyed this frame and a pending scene load.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_listRoots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_listBehaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_listCoroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_listInvokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_listDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<AsyncOperation> s_listOperations = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_dictMethods = new Dictionary<(Type, string, int), MethodInfo>();

        sealed class InvokeEntry
        {
            public MonoBehaviour m_pcOwner;
            public string m_strMethod;
            public float m_fTime;
            public float m_fRepeat;
        }

        internal enum Phase
        {
            Now, Fixed, Update, EndOfFrame
        }

        public static void Tick(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (MonoBehaviour pcMB in s_listBehaviours.ToArray())
            {
                if (!pcMB.m_bStarted && pcMB.isActiveAndEnabled)
                {
                    pcMB.m_bStarted = true;
                    Send(pcMB, "Start");
                }
            }
            // FixedUpdate is sent exactly once per Tick, whatever deltaTime, fixedDeltaTime or
            // timeScale are; Unity runs it zero or more times per frame to keep pace with
            // fixedDeltaTime and sends none while timeScale is 0.
            SendToStarted("FixedUpdate");
            RunCoroutines(Phase.Fixed);
            SendToStarted("Update");
            RunInvokes();
            foreach (AsyncOperation pcOp in s_listOperations.ToArray())
            {
                if (pcOp.isDone)
                {
                    s_listOperations.Remove(pcOp);
                }
            }
            RunCoroutines(Phase.Update);
            SendToStarted("LateUpdate");
            // Sent once per frame here, while Unity calls OnGUI several times per frame, at least
            // once for layout and once for repaint, plus once per input event.
            SendToStarted("OnGUI");
            RunCoroutines(Phase.EndOfFrame);
            for (int i = 0; i < s_listDestroy.Count; i++)
            {
                if (s_listDestroy[i].Value <= Time.time)
                {
                    Object pcObj = s_listDestroy[i].Key;
                    s_listDestroy.RemoveAt(i--);
                    DestroyNow(pcObj);
                }
            }
            SceneManagement.SceneManager.ProcessPending();
            s_listBehaviours.RemoveAll(mb => mb.m_bDestroyed);
        }

        /// <summary>Sends OnApplicationPause(paused) to every active behaviour, as the player does on going to the background.</summary>
        public static void SetPause(bool paused) => SendToAll("OnApplicationPause", paused);
        public static void SetFocus(bool focused) => SendToAll("OnApplicationFocus", focused);

        internal static void SendToAll(string strMessage, params object[] args)
        {
            foreach (MonoBehaviour pcMB in s_listBehaviours.ToArray())
            {
                if (pcMB.isActiveAndEnabled)
                {
                    Send(pcMB, strMessage, args);
                }
            }
        }

        static void SendToStarted(string strMessage)
        {
            foreach (MonoBehaviour pcMB in s_listBehaviours.ToArray())
            {
                if (pcMB.m_bStarted && pcMB.isActiveAndEnabled)
                {
                    Send(pcMB, strMessage);
                }
            }
        }

        // ---- messages ----------------------------------------------------------------------------------------

        /// <summary>The instance method <paramref name="strName"/> declared on the type or a base (any access);
        /// nParams -1 takes 0 or 1 parameter.</summary>
        internal static MethodInfo FindMethod(Type type, string strName, int nParams)
        {
            var tKey = (type, strName, nParams);
            if (s_dictMethods.TryGetValue(tKey, out MethodInfo mi))
            {
                return mi;
            }
            for (Type t = type; t != null && mi == null && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int n = m.GetParameters().Length;
                    if (m.Name == strName && !m.ContainsGenericParameters && (n == nParams || (nParams < 0 && n <= 1)))
                    {
                        mi = m;
                        break;
                    }
                }
            }
            s_dictMethods[tKey] = mi;
            return mi;
        }

        internal static bool Send(MonoBehaviour pcMB, string strMessage, params object[] args)
        {
            MethodInfo mi = FindMethod(pcMB.GetType(), strMessage, args.Length);
            if (mi == null)
            {
                return false;
            }
            try
            {
                object pcRet = mi.Invoke(pcMB, BindingFlags.DoNotWrapExceptions, null, args, null);
                if (pcRet is IEnumerator pcRoutine)
                {
                    StartCoroutine(pcMB, pcRoutine, strMessage);
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        internal static bool SendToObject(GameObject pcGO, string strMessage, object value)
        {
            bool bAny = false;
            // Unlike Unity, whose SendMessage reaches no inactive GameObject, this sends to the
            // behaviours even when the object is inactive in the hierarchy.
            foreach (Component pcComp in pcGO.m_listComponents.ToArray())
            {
                if (pcComp is MonoBehaviour pcMB && !pcMB.m_bDestroyed)
                {
                    MethodInfo mi = FindMethod(pcMB.GetType(), strMessage, -1);
                    if (mi != null)
                    {
                        bAny = true;
                        Send(pcMB, strMessage, mi.GetParameters().Length == 0 ? new object[0] : new[] { value });
                    }
                }
            }
            return bAny;
        }

        // ---- life cycle --------------------------------------------------------------------------------------

        internal static void OnComponentAdded(Component pcComp)
        {
            if (pcComp is MonoBehaviour pcMB)
            {
                s_listBehaviours.Add(pcMB);
                if (pcComp.m_pcGO.activeInHierarchy)
                {
                    Activate(pcMB);
                }
            }
        }

        internal static void OnComponentCloned(Component pcComp)
        {
            if (pcComp is MonoBehaviour pcMB)
            {
                s_listBehaviours.Add(pcMB);
            }
        }

        static void Activate(MonoBehaviour pcMB)
        {
            if (!pcMB.m_bAwoken && !pcMB.m_bDestroyed)
            {
                pcMB.m_bAwoken = true;
                Send(pcMB, "Awake");
            }
            if (pcMB.m_bEnabled && !pcMB.m_bEnableSent && pcMB.isActiveAndEnabled)
            {
                pcMB.m_bEnableSent = true;
                Send(pcMB, "OnEnable");
            }
        }

        static void Deactivate(MonoBehaviour pcMB)
        {
            if (pcMB.m_bEnableSent)
            {
                pcMB.m_bEnableSent = false;
                Send(pcMB, "OnDisable");
            }
        }

        internal static void OnEnabledChanged(Behaviour pcBehaviour)
        {
            if (pcBehaviour is MonoBehaviour pcMB && pcMB.m_pcGO != null && pcMB.m_pcGO.activeInHierarchy)
            {
                if (pcMB.m_bEnabled)
                {
                    Activate(pcMB);
                }
                else
                {
                    Deactivate(pcMB);
                }
            }
        }

        /// <summary>The GameObject's activeInHierarchy changed: tell its components and those below it that follow.</summary>
        internal static void OnActiveChanged(GameObject pcGO, bool bActive)
        {
            foreach (Component pcComp in pcGO.m_listComponents.ToArray())
            {
                if (pcComp is MonoBehaviour pcMB && !pcMB.m_bDestroyed && pcGO.activeInHierarchy == bActive)
                {
                    if (bActive)
                    {
                        Activate(pcMB);
                    }
                    else
                    {
                        Deactivate(pcMB);
                        StopCoroutines(pcMB, c => true);
                    }
                }
            }
            foreach (Transform pcChild in pcGO.m_pcTransform.m_listChildren.ToArray())
            {
                if (pcChild.m_pcGO.m_bActiveSelf && !pcChild.m_bDestroyed)
                {
                    OnActiveChanged(pcChild.m_pcGO, bActive);
                }
            }
        }

        internal static IEnumerable<GameObject> Tree(GameObject pcGO, bool bInactive)
        {
            if (pcGO.m_bDestroyed || (!bInactive && !pcGO.activeInHierarchy))
            {
                yield break;
            }
            yield return pcGO;
            foreach (Transform pcChild in pcGO.m_pcTransform.m_listChildren.ToArray())
            {
                foreach (GameObject pcSub in Tree(pcChild.m_pcGO, bInactive))
                {
                    yield return pcSub;
                }
            }
        }

        internal static IEnumerable<GameObject> AllGameObjects(bool bInactive)
        {
            foreach (GameObject pcRoot in s_listRoots.ToArray())
            {
                foreach (GameObject pcGO in Tree(pcRoot, bInactive))
                {
                    yield return pcGO;
                }
            }
        }

        /// <summary>The live root objects in creation order (the start's UI dump walks these).</summary>
        public static GameObject[] GetRootObjects() => s_listRoots.FindAll(g => !g.m_bDestroyed).ToArray();

        // ---- destruction -------------------------------------------------------------------------------------

        internal static void ScheduleDestroy(Object pcObj, float fDelay) => s_listDestroy.Add(new KeyValuePair<Object, float>(pcObj, Time.time + Math.Max(0f, fDelay)));

        internal static void DestroyNow(Object pcObj)
        {
            if (pcObj == null)
            {
                return;
            }
            if (pcObj is GameObject pcGO)
            {
                DestroyTree(pcGO);
                Transform pcParent = pcGO.m_pcTransform.m_pcParent;
                if (pcParent != null)
                {
                    pcParent.m_listChildren.Remove(pcGO.m_pcTransform);
                }
                s_listRoots.Remove(pcGO);
            }
            else if (pcObj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + pcObj.name + "'.");
            }
            else if (pcObj is Component pcComp)
            {
                DestroyComponent(pcComp);
                pcComp.m_pcGO.m_listComponents.Remove(pcComp);
            }
            else
            {
                pcObj.m_bDestroyed = true;
            }
        }

        static void DestroyTree(GameObject pcGO)
        {
            // As in Unity, a behaviour is disabled while the objects below it still exist (OnDisable may look at them).
            foreach (Component pcComp in pcGO.m_listComponents.ToArray())
            {
                if (pcComp is MonoBehaviour pcMB)
                {
                    Deactivate(pcMB);
                }
            }
            foreach (Transform pcChild in pcGO.m_pcTransform.m_listChildren.ToArray())
            {
                DestroyTree(pcChild.m_pcGO);
            }
            foreach (Component pcComp in pcGO.m_listComponents.ToArray())
            {
                DestroyComponent(pcComp);
            }
            pcGO.m_bDestroyed = true;
        }

        static void DestroyComponent(Component pcComp)
        {
            if (pcComp.m_bDestroyed)
            {
                return;
            }
            if (pcComp is MonoBehaviour pcMB)
            {
                Deactivate(pcMB);
                if (pcMB.m_bAwoken)
                {
                    Send(pcMB, "OnDestroy");
                }
                StopCoroutines(pcMB, c => true);
                CancelInvoke(pcMB, null);
            }
            pcComp.m_bDestroyed = true;
        }

        // ---- coroutines --------------------------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour pcMB, IEnumerator pcRoutine, string strMethod)
        {
            if (pcRoutine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (pcMB.m_pcGO == null || !pcMB.m_pcGO.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + pcMB.name + "' is inactive!");
                return null;
            }
            Coroutine pcCo = new Coroutine(pcMB, pcRoutine, strMethod);
            s_listCoroutines.Add(pcCo);
            pcCo.Run();
            return pcCo;
        }

        internal static void StopCoroutines(MonoBehaviour pcMB, Predicate<Coroutine> match)
        {
            foreach (Coroutine pcCo in s_listCoroutines)
            {
                if (pcCo.m_pcOwner == pcMB && match(pcCo))
                {
                    pcCo.m_bDone = true;
                }
            }
        }

        static void RunCoroutines(Phase ePhase)
        {
            foreach (Coroutine pcCo in s_listCoroutines.ToArray())
            {
                pcCo.Resume(ePhase);
            }
            s_listCoroutines.RemoveAll(c => c.m_bDone);
        }

        /// <summary>Keeps an operation polled each frame so that its completed event fires without a reader.</summary>
        internal static void Track(AsyncOperation pcOp) => s_listOperations.Add(pcOp);

        // ---- Invoke ------------------------------------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour pcMB, string strMethod, float fTime, float fRepeat) => s_listInvokes.Add(new InvokeEntry { m_pcOwner = pcMB, m_strMethod = strMethod, m_fTime = Time.time + fTime, m_fRepeat = fRepeat });
        internal static void CancelInvoke(MonoBehaviour pcMB, string strMethod) => s_listInvokes.RemoveAll(e => e.m_pcOwner == pcMB && (strMethod == null || e.m_strMethod == strMethod));
        internal static bool IsInvoking(MonoBehaviour pcMB, string strMethod) => s_listInvokes.Exists(e => e.m_pcOwner == pcMB && (strMethod == null || e.m_strMethod == strMethod));

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_listInvokes.ToArray())
            {
                if (e.m_pcOwner.m_bDestroyed)
                {
                    s_listInvokes.Remove(e);
                    continue;
                }
                if (e.m_fTime > Time.time || !s_listInvokes.Contains(e))
                {
                    continue;
                }
                if (e.m_fRepeat < 0f)
                {
                    s_listInvokes.Remove(e);
                }
                else
                {
                    e.m_fTime += Math.Max(e.m_fRepeat, 0.0001f);
                }
                if (!Send(e.m_pcOwner, e.m_strMethod))
                {
                    Debug.LogError("Trying to Invoke method: " + e.m_pcOwner.GetType().Name + "." + e.m_strMethod + " couldn't be called.");
                }
            }
        }
    }

    /// <summary>Frame time, advanced by EngineLoop.Tick; all clocks are the simulated one.</summary>
    public class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeSinceLevelLoad => time - s_fLevelLoadTime;
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        static float s_fLevelLoadTime;

        internal static void Advance(float fDelta)
        {
            frameCount++;
            unscaledDeltaTime = fDelta;
            unscaledTime += fDelta;
            realtimeSinceStartup += fDelta;
            // Nothing caps the step here: Unity limits deltaTime by Time.maximumDeltaTime, while a
            // large fDelta passes through in full.
            deltaTime = fDelta * timeScale;
            time += deltaTime;
        }

        internal static void LevelLoaded() => s_fLevelLoadTime = time;
    }
}
