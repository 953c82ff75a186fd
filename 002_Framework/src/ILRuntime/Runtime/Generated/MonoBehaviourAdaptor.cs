/*
 * Lets a class running inside the ILRuntime interpreter act as a Unity MonoBehaviour: the outer
 * adaptor tells ILRuntime which CLR base type it covers and builds an Adaptor for each interpreted
 * object. The nested Adaptor is the real component. Unity calls its lifecycle methods by name, and
 * C# code calls its forwarding members. Each member looks up the same-named method on the
 * interpreted type once, caches it in a per-object field pair, and runs it through the appdomain.
 * The interpreted type and appdomain live in static fields shared by every Adaptor. Each one
 * therefore needs a bound instance, set by the two-argument constructor or ILInstance, before any
 * forward does work.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    
    
    /// <summary>
    /// Cross-binding adaptor for UnityEngine.MonoBehaviour. It carries no state of its own;
    /// ILRuntime reads its two type properties and asks it to wrap interpreted objects.
    /// </summary>
    public class MonoBehaviourAdaptor : ILRuntime.Runtime.Enviorment.CrossBindingAdaptor
    {
        /// <summary>
        /// The CLR type that interpreted classes derive from when this adaptor is used; here it is
        /// MonoBehaviour.
        /// </summary>
        public override System.Type BaseCLRType
        {
            get
            {
                return typeof(UnityEngine.MonoBehaviour);
            }
        }
        
        /// <summary>
        /// The concrete CLR type that stands in for the interpreted object, which is the nested
        /// Adaptor below.
        /// </summary>
        public override System.Type AdaptorType
        {
            get
            {
                return typeof(Adaptor);
            }
        }
        
        /// <summary>
        /// Wraps one interpreted object in a fresh Adaptor. The constructor it calls also
        /// overwrites the static type and appdomain shared by all Adaptors, so every call here
        /// rebinds them to this appdomain and instance type.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }
        
        /// <summary>
        /// The component Unity actually holds. Forwarding members use the instance and the static
        /// appdomain. Every lookup is lazy and happens on first use, so a freshly built Adaptor has
        /// every flag false and every cached method null.
        /// </summary>
        public class Adaptor : UnityEngine.MonoBehaviour, ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType
        {
            /// <summary>
            /// Static, so it is shared by every Adaptor rather than held per object. The
            /// constructor taking an appdomain and instance sets it, and the static print forward
            /// resolves its method against it.
            /// </summary>
            static ILRuntime.CLR.TypeSystem.ILType s_Type;
            /// <summary>
            /// Static like s_Type, so every Adaptor invokes through whichever appdomain was stored
            /// last, by a constructor or by the AppDomain setter.
            /// </summary>
            static ILRuntime.Runtime.Enviorment.AppDomain appdomain;
            /// <summary>
            /// The interpreted object that forwarded calls run on. While it is null, every
            /// forwarding member skips its lookup and returns its fallback value.
            /// </summary>
            ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
            /// <summary>
            /// Full name of the interpreted type, captured once by the two-argument constructor.
            /// Assigning ILInstance later does not update it.
            /// </summary>
            public string m_pszClassName;
            
            /// <summary>
            /// Each m_bIfGotMethod_ flag records that its lookup has been done, even when the
            /// lookup found nothing. A null m_Method_ field alone could not tell "not yet looked
            /// up" from "absent", so the flag stops a missing method from being searched on every
            /// call.
            /// </summary>
            private bool m_bIfGotMethod_IsInvoking;

            /// <summary>
            /// Cached result of the lookup guarded by the flag above, or null when the interpreted
            /// type has no matching method. The remaining flag/method pairs follow this same
            /// pairing, one pair per forwarded member.
            /// </summary>
            private ILRuntime.CLR.Method.IMethod m_Method_IsInvoking;
            
            private bool m_bIfGotMethod_CancelInvoke;

            private ILRuntime.CLR.Method.IMethod m_Method_CancelInvoke;
            
            private bool m_bIfGotMethod_Invoke;

            private ILRuntime.CLR.Method.IMethod m_Method_Invoke;
            
            private bool m_bIfGotMethod_InvokeRepeating;

            private ILRuntime.CLR.Method.IMethod m_Method_InvokeRepeating;
            
            private bool m_bIfGotMethod_StartCoroutine;

            private ILRuntime.CLR.Method.IMethod m_Method_StartCoroutine;
            
            private bool m_bIfGotMethod_StartCoroutine_Auto;

            private ILRuntime.CLR.Method.IMethod m_Method_StartCoroutine_Auto;
            
            private bool m_bIfGotMethod_StopCoroutine;

            private ILRuntime.CLR.Method.IMethod m_Method_StopCoroutine;
            
            private bool m_bIfGotMethod_StopAllCoroutines;

            private ILRuntime.CLR.Method.IMethod m_Method_StopAllCoroutines;
            
            private bool m_bIfGotMethod_get_useGUILayout;

            private ILRuntime.CLR.Method.IMethod m_Method_get_useGUILayout;
            
            private bool m_bIfGotMethod_set_useGUILayout;

            private ILRuntime.CLR.Method.IMethod m_Method_set_useGUILayout;
            
            private bool m_bIfGotMethod_get_runInEditMode;

            private ILRuntime.CLR.Method.IMethod m_Method_get_runInEditMode;
            
            private bool m_bIfGotMethod_set_runInEditMode;

            private ILRuntime.CLR.Method.IMethod m_Method_set_runInEditMode;
            
            /// <summary>
            /// Static, unlike the other flags, because print is a static method. One lookup is
            /// shared by all Adaptors.
            /// </summary>
            private static bool m_bIfGotMethod_print;

            /// <summary>
            /// Resolved once against s_Type at the first print call. Later constructions that
            /// change s_Type do not refresh it, so it keeps the method of whichever type was
            /// current at that first call.
            /// </summary>
            private static ILRuntime.CLR.Method.IMethod m_Method_print;
            
            private bool m_bIfGotMethod_get_enabled;

            private ILRuntime.CLR.Method.IMethod m_Method_get_enabled;
            
            private bool m_bIfGotMethod_set_enabled;

            private ILRuntime.CLR.Method.IMethod m_Method_set_enabled;
            
            private bool m_bIfGotMethod_get_isActiveAndEnabled;

            private ILRuntime.CLR.Method.IMethod m_Method_get_isActiveAndEnabled;
            
            private bool m_bIfGotMethod_get_transform;

            private ILRuntime.CLR.Method.IMethod m_Method_get_transform;
            
            private bool m_bIfGotMethod_get_gameObject;

            private ILRuntime.CLR.Method.IMethod m_Method_get_gameObject;
            
            private bool m_bIfGotMethod_GetComponent;

            private ILRuntime.CLR.Method.IMethod m_Method_GetComponent;
            
            private bool m_bIfGotMethod_GetComponentInChildren;

            private ILRuntime.CLR.Method.IMethod m_Method_GetComponentInChildren;
            
            private bool m_bIfGotMethod_GetComponentsInChildren;

            private ILRuntime.CLR.Method.IMethod m_Method_GetComponentsInChildren;
            
            private bool m_bIfGotMethod_GetComponentInParent;

            private ILRuntime.CLR.Method.IMethod m_Method_GetComponentInParent;
            
            private bool m_bIfGotMethod_GetComponentsInParent;

            private ILRuntime.CLR.Method.IMethod m_Method_GetComponentsInParent;
            
            private bool m_bIfGotMethod_GetComponents;

            private ILRuntime.CLR.Method.IMethod m_Method_GetComponents;
            
            private bool m_bIfGotMethod_get_tag;

            private ILRuntime.CLR.Method.IMethod m_Method_get_tag;
            
            private bool m_bIfGotMethod_set_tag;

            private ILRuntime.CLR.Method.IMethod m_Method_set_tag;
            
            private bool m_bIfGotMethod_CompareTag;

            private ILRuntime.CLR.Method.IMethod m_Method_CompareTag;
            
            private bool m_bIfGotMethod_SendMessageUpwards;

            private ILRuntime.CLR.Method.IMethod m_Method_SendMessageUpwards;
            
            private bool m_bIfGotMethod_SendMessage;

            private ILRuntime.CLR.Method.IMethod m_Method_SendMessage;
            
            private bool m_bIfGotMethod_BroadcastMessage;

            private ILRuntime.CLR.Method.IMethod m_Method_BroadcastMessage;
            
            private bool m_bIfGotMethod_get_rigidbody;

            private ILRuntime.CLR.Method.IMethod m_Method_get_rigidbody;
            
            private bool m_bIfGotMethod_get_rigidbody2D;

            private ILRuntime.CLR.Method.IMethod m_Method_get_rigidbody2D;
            
            private bool m_bIfGotMethod_get_camera;

            private ILRuntime.CLR.Method.IMethod m_Method_get_camera;
            
            private bool m_bIfGotMethod_get_light;

            private ILRuntime.CLR.Method.IMethod m_Method_get_light;
            
            private bool m_bIfGotMethod_get_animation;

            private ILRuntime.CLR.Method.IMethod m_Method_get_animation;
            
            private bool m_bIfGotMethod_get_constantForce;

            private ILRuntime.CLR.Method.IMethod m_Method_get_constantForce;
            
            private bool m_bIfGotMethod_get_renderer;

            private ILRuntime.CLR.Method.IMethod m_Method_get_renderer;
            
            private bool m_bIfGotMethod_get_audio;

            private ILRuntime.CLR.Method.IMethod m_Method_get_audio;
            
            private bool m_bIfGotMethod_get_guiText;

            private ILRuntime.CLR.Method.IMethod m_Method_get_guiText;
            
            private bool m_bIfGotMethod_get_networkView;

            private ILRuntime.CLR.Method.IMethod m_Method_get_networkView;
            
            private bool m_bIfGotMethod_get_guiElement;

            private ILRuntime.CLR.Method.IMethod m_Method_get_guiElement;
            
            private bool m_bIfGotMethod_get_guiTexture;

            private ILRuntime.CLR.Method.IMethod m_Method_get_guiTexture;
            
            private bool m_bIfGotMethod_get_collider;

            private ILRuntime.CLR.Method.IMethod m_Method_get_collider;
            
            private bool m_bIfGotMethod_get_collider2D;

            private ILRuntime.CLR.Method.IMethod m_Method_get_collider2D;
            
            private bool m_bIfGotMethod_get_hingeJoint;

            private ILRuntime.CLR.Method.IMethod m_Method_get_hingeJoint;
            
            private bool m_bIfGotMethod_get_particleSystem;

            private ILRuntime.CLR.Method.IMethod m_Method_get_particleSystem;
            
            private bool m_bIfGotMethod_GetInstanceID;

            private ILRuntime.CLR.Method.IMethod m_Method_GetInstanceID;
            
            private bool m_bIfGotMethod_GetHashCode;

            private ILRuntime.CLR.Method.IMethod m_Method_GetHashCode;
            
            private bool m_bIfGotMethod_Equals;

            private ILRuntime.CLR.Method.IMethod m_Method_Equals;
            
            private bool m_bIfGotMethod_get_name;

            private ILRuntime.CLR.Method.IMethod m_Method_get_name;
            
            private bool m_bIfGotMethod_set_name;

            private ILRuntime.CLR.Method.IMethod m_Method_set_name;
            
            private bool m_bIfGotMethod_get_hideFlags;

            private ILRuntime.CLR.Method.IMethod m_Method_get_hideFlags;
            
            private bool m_bIfGotMethod_set_hideFlags;

            private ILRuntime.CLR.Method.IMethod m_Method_set_hideFlags;
            
            private bool m_bIfGotMethod_ToString;

            private ILRuntime.CLR.Method.IMethod m_Method_ToString;
            
            private bool m_bIfGotMethod_GetType;

            private ILRuntime.CLR.Method.IMethod m_Method_GetType;
            
            /// <summary>
            /// Caches for the Unity lifecycle messages, using the same lookup-once pairing as the
            /// m_ fields but with the flag after the method.
            /// </summary>
            ILRuntime.CLR.Method.IMethod mAwakeMethod;
            bool mAwakeMethodGot;
            ILRuntime.CLR.Method.IMethod mStartMethod;
            bool mStartMethodGot;
            ILRuntime.CLR.Method.IMethod mUpdateMethod;
            bool mUpdateMethodGot;
            ILRuntime.CLR.Method.IMethod mFixedUpdateMethod;
            bool mFixedUpdateMethodGot;
            ILRuntime.CLR.Method.IMethod mLateUpdateMethod;
            bool mLateUpdateMethodGot;
            ILRuntime.CLR.Method.IMethod mOnDisableMethod;
            bool mOnDisableMethodGot;
            ILRuntime.CLR.Method.IMethod mOnEnableMethod;
            bool mOnEnableMethodGot;
            ILRuntime.CLR.Method.IMethod mOnDestroyMethod;
            bool mOnDestroyMethodGot;
            ILRuntime.CLR.Method.IMethod mOnApplicationFocusMethod;
            bool mOnApplicationFocusMethodGot;
            ILRuntime.CLR.Method.IMethod mOnApplicationPauseMethod;
            bool mOnApplicationPauseMethodGot;
            ILRuntime.CLR.Method.IMethod mOnApplicationQuitMethod;
            bool mOnApplicationQuitMethodGot;
            
            /// <summary>
            /// Leaves instance null, so every forward is a no-op returning its default until
            /// ILInstance is assigned. Unity's AddComponent can only use a parameterless
            /// constructor, which is one way an Adaptor ends up in this state.
            /// </summary>
            public Adaptor()
            {
            }
            
            /// <summary>
            /// Binds this adaptor to the interpreted object. The shared static type and appdomain
            /// are set before the instance, so forwards resolve through the instance's own type and
            /// the appdomain once instance is non-null.
            /// </summary>
            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain pcAppdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance pcInstance)
            {
                // Read from the instance before anything else, so passing a null pcInstance throws
                // here, before any field is changed.
                s_Type = pcInstance.Type;
                appdomain = pcAppdomain;
                instance = pcInstance;
                // Read through the field just assigned, so it names the same type as s_Type.
                m_pszClassName = instance.Type.FullName;
            }
            
            /// <summary>
            /// The interface property the CrossBindingAdaptorType contract exposes. It gives
            /// ILRuntime, or code that created the component, a way to bind the interpreted object
            /// after construction.
            /// </summary>
            public ILRuntime.Runtime.Intepreter.ILTypeInstance ILInstance
            {
                get
                {
                    return instance;
                }
                set
                {
                    // Only swaps the object. The m_Method_ caches and m_pszClassName are not
                    // reset, so already cached methods stay those of the first bound type.
                    // Rebinding to a different interpreted type would run the old type's methods
                    // on the new object.
                    instance = value;
                }
            }
            
            /// <summary>
            /// Reads and writes the static field, so the value seen here is shared by every
            /// Adaptor, not just this one.
            /// </summary>
            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain
            {
                get
                {
                    return appdomain;
                }
                set
                {
                    // Changes the appdomain used by every Adaptor's forwards, including the static
                    // print.
                    appdomain = value;
                }
            }
            
            /// <summary>
            /// Each forwarding member below follows the same pattern. It looks the method up once
            /// by name and parameter count, caches it, and invokes it on the interpreted instance
            /// when one was found; else it returns the default below. The boxed result is cast back
            /// to the declared return type.
            /// </summary>
            public bool IsInvoking()
            {
                // Everything, including the lookup, sits inside this check. An unbound call
                // therefore leaves the flag false, and a later call after binding still performs
                // the lookup.
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsInvoking)
                    {
                        m_Method_IsInvoking = instance.Type.GetMethod("IsInvoking", 0, false);    
                        // Set after the lookup, whatever it returned, so a null result is cached
                        // too and the type is never searched again for this name.
                        m_bIfGotMethod_IsInvoking = true;
                    }
                    
                    if (m_Method_IsInvoking != null)
                    {
             // Unboxes the boxed result. A null result, or one that is not a bool, throws here
             // instead of falling back to false.
             return (bool)appdomain.Invoke(m_Method_IsInvoking, instance);
                    }
                }
                
                return false;
            }
            
            /// <summary>
            /// Runs the interpreted zero-argument CancelInvoke. With no instance or no such method
            /// it simply returns.
            /// </summary>
            public void CancelInvoke()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CancelInvoke)
                    {
                        m_Method_CancelInvoke = instance.Type.GetMethod("CancelInvoke", 0, false);    
                        m_bIfGotMethod_CancelInvoke = true;
                    }
                    
                    if (m_Method_CancelInvoke != null)
                    {
             appdomain.Invoke(m_Method_CancelInvoke, instance);
                    }
                }
            }
            
            /// <summary>
            /// Adaptor method named Invoke, not to be confused with appdomain.Invoke used inside
            /// it. It forwards the string and float to the interpreted two-parameter Invoke.
            /// </summary>
            public void Invoke(System.String arg0, System.Single arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Invoke)
                    {
                        // Only the name and a parameter count of 2 select the method; parameter
                        // types play no part in the lookup.
                        m_Method_Invoke = instance.Type.GetMethod("Invoke", 2, false);    
                        m_bIfGotMethod_Invoke = true;
                    }
                    
                    if (m_Method_Invoke != null)
                    {
             appdomain.Invoke(m_Method_Invoke, instance, arg0, arg1);
                    }
                }
            }
            
            /// <summary>
            /// Forwards the name and both float arguments in order to the interpreted
            /// three-parameter InvokeRepeating.
            /// </summary>
            public void InvokeRepeating(System.String arg0, System.Single arg1, System.Single arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_InvokeRepeating)
                    {
                        m_Method_InvokeRepeating = instance.Type.GetMethod("InvokeRepeating", 3, false);    
                        m_bIfGotMethod_InvokeRepeating = true;
                    }
                    
                    if (m_Method_InvokeRepeating != null)
                    {
             appdomain.Invoke(m_Method_InvokeRepeating, instance, arg0, arg1, arg2);
                    }
                }
            }
            
            /// <summary>
            /// Returns null both when unbound and when the interpreted type has no one-parameter
            /// StartCoroutine. Callers that keep the returned Coroutine must accept null.
            /// </summary>
            public UnityEngine.Coroutine StartCoroutine(System.String arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StartCoroutine)
                    {
                        m_Method_StartCoroutine = instance.Type.GetMethod("StartCoroutine", 1, false);    
                        m_bIfGotMethod_StartCoroutine = true;
                    }
                    
                    if (m_Method_StartCoroutine != null)
                    {
             // The interpreted method's result is cast to Coroutine, so a non-null value of any
             // other type throws InvalidCastException here.
             return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine, instance, arg0);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Same lookup-and-forward as StartCoroutine, but the argument is an IEnumerator and
            /// the name searched is StartCoroutine_Auto.
            /// </summary>
            public UnityEngine.Coroutine StartCoroutine_Auto(System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        m_Method_StartCoroutine_Auto = instance.Type.GetMethod("StartCoroutine_Auto", 1, false);    
                        m_bIfGotMethod_StartCoroutine_Auto = true;
                    }
                    
                    if (m_Method_StartCoroutine_Auto != null)
                    {
             return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine_Auto, instance, arg0);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Forwards the IEnumerator to the interpreted one-parameter StopCoroutine; nothing is
            /// returned either way.
            /// </summary>
            public void StopCoroutine(System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopCoroutine)
                    {
                        m_Method_StopCoroutine = instance.Type.GetMethod("StopCoroutine", 1, false);    
                        m_bIfGotMethod_StopCoroutine = true;
                    }
                    
                    if (m_Method_StopCoroutine != null)
                    {
             appdomain.Invoke(m_Method_StopCoroutine, instance, arg0);
                    }
                }
            }
            
            /// <summary>
            /// Calls the interpreted zero-argument StopAllCoroutines when present; otherwise does
            /// nothing.
            /// </summary>
            public void StopAllCoroutines()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopAllCoroutines)
                    {
                        m_Method_StopAllCoroutines = instance.Type.GetMethod("StopAllCoroutines", 0, false);    
                        m_bIfGotMethod_StopAllCoroutines = true;
                    }
                    
                    if (m_Method_StopAllCoroutines != null)
                    {
             appdomain.Invoke(m_Method_StopAllCoroutines, instance);
                    }
                }
            }
            
            /// <summary>
            /// Declared without override, so it hides MonoBehaviour's useGUILayout only for code
            /// holding an Adaptor-typed reference. The getter and setter each keep their own lookup
            /// pair, so one can be found while the other is not.
            /// </summary>
            public System.Boolean useGUILayout
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_useGUILayout)
                        {
                            m_Method_get_useGUILayout = instance.Type.GetMethod("get_useGUILayout", 0, false);    
                            m_bIfGotMethod_get_useGUILayout = true;
                        }
                        
                        if (m_Method_get_useGUILayout != null)
                        {
                 // Unboxing cast; a null result throws rather than yielding false.
                 return (bool)appdomain.Invoke(m_Method_get_useGUILayout, instance);
                        }
                    }
                    
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_useGUILayout)
                        {
                            m_Method_set_useGUILayout = instance.Type.GetMethod("set_useGUILayout", 1, false);    
                            m_bIfGotMethod_set_useGUILayout = true;
                        }
                        
                        if (m_Method_set_useGUILayout != null)
                        {
                             // The bool is boxed and passed as the single argument of the
                             // interpreted set_useGUILayout.
                             appdomain.Invoke(m_Method_set_useGUILayout, instance, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Forwards to get_runInEditMode and set_runInEditMode on the interpreted type, with
            /// false as the getter's fallback.
            /// </summary>
            public System.Boolean runInEditMode
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_runInEditMode)
                        {
                            m_Method_get_runInEditMode = instance.Type.GetMethod("get_runInEditMode", 0, false);    
                            m_bIfGotMethod_get_runInEditMode = true;
                        }
                        
                        if (m_Method_get_runInEditMode != null)
                        {
                 return (bool)appdomain.Invoke(m_Method_get_runInEditMode, instance);
                        }
                    }
                    
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_runInEditMode)
                        {
                            m_Method_set_runInEditMode = instance.Type.GetMethod("set_runInEditMode", 1, false);    
                            m_bIfGotMethod_set_runInEditMode = true;
                        }
                        
                        if (m_Method_set_runInEditMode != null)
                        {
                             appdomain.Invoke(m_Method_set_runInEditMode, instance, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Static, so it has no instance to check. It resolves against the shared s_Type and
            /// calls through the shared appdomain.
            /// </summary>
            public static void print(UnityEngine.Object arg0)
            {
                if (!m_bIfGotMethod_print)
                {
                    // Needs s_Type to be set, so at least one Adaptor must have been built with
                    // the two-argument constructor before the first call. Otherwise this
                    // dereference throws.
                    m_Method_print = s_Type.GetMethod("print", 1, false);    
                    m_bIfGotMethod_print = true;
                }
                
                if (m_Method_print != null)
                {
             // Passes null as the target object, so only a static interpreted print can be run
             // this way.
             appdomain.Invoke(m_Method_print, null, arg0);
                }
            }
            
            /// <summary>
            /// Hides the inherited enabled for Adaptor-typed callers. Setting it forwards to the
            /// interpreted set_enabled, if any; it does not toggle the Unity component directly
            /// through this path.
            /// </summary>
            public System.Boolean enabled
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_enabled)
                        {
                            m_Method_get_enabled = instance.Type.GetMethod("get_enabled", 0, false);    
                            m_bIfGotMethod_get_enabled = true;
                        }
                        
                        if (m_Method_get_enabled != null)
                        {
                 // Unboxing cast; if the interpreted getter returns null this throws instead of
                 // returning false.
                 return (bool)appdomain.Invoke(m_Method_get_enabled, instance);
                        }
                    }
                    
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_enabled)
                        {
                            m_Method_set_enabled = instance.Type.GetMethod("set_enabled", 1, false);    
                            m_bIfGotMethod_set_enabled = true;
                        }
                        
                        if (m_Method_set_enabled != null)
                        {
                             appdomain.Invoke(m_Method_set_enabled, instance, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Get-only; there is no setter pair for this member, and the fallback is false.
            /// </summary>
            public System.Boolean isActiveAndEnabled
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            m_Method_get_isActiveAndEnabled = instance.Type.GetMethod("get_isActiveAndEnabled", 0, false);    
                            m_bIfGotMethod_get_isActiveAndEnabled = true;
                        }
                        
                        if (m_Method_get_isActiveAndEnabled != null)
                        {
                 return (bool)appdomain.Invoke(m_Method_get_isActiveAndEnabled, instance);
                        }
                    }
                    
                    return false;
                }
            }
            
            /// <summary>
            /// Hides Component.transform for Adaptor-typed callers. If the interpreted type yields
            /// no get_transform, this returns null rather than the component's real Transform.
            /// </summary>
            public UnityEngine.Transform transform
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_transform)
                        {
                            m_Method_get_transform = instance.Type.GetMethod("get_transform", 0, false);    
                            m_bIfGotMethod_get_transform = true;
                        }
                        
                        if (m_Method_get_transform != null)
                        {
                 // The result is cast to Transform, so a non-null result of another type throws
                 // InvalidCastException.
                 return (UnityEngine.Transform)appdomain.Invoke(m_Method_get_transform, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same rule as transform: an unbound Adaptor, or an interpreted type without
            /// get_gameObject, yields null, not the real GameObject.
            /// </summary>
            public UnityEngine.GameObject gameObject
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_gameObject)
                        {
                            m_Method_get_gameObject = instance.Type.GetMethod("get_gameObject", 0, false);    
                            m_bIfGotMethod_get_gameObject = true;
                        }
                        
                        if (m_Method_get_gameObject != null)
                        {
                 return (UnityEngine.GameObject)appdomain.Invoke(m_Method_get_gameObject, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Only the one-argument System.Type overload is forwarded; generic or string forms of
            /// GetComponent on this object are not covered here.
            /// </summary>
            public UnityEngine.Component GetComponent(System.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponent)
                    {
                        m_Method_GetComponent = instance.Type.GetMethod("GetComponent", 1, false);    
                        m_bIfGotMethod_GetComponent = true;
                    }
                    
                    if (m_Method_GetComponent != null)
                    {
             // A null result passes through the Component cast unchanged, so a missing component
             // and a missing method both come back as null.
             return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponent, instance, arg0);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Forwards both the type and the bool flag in that order to the interpreted
            /// two-parameter GetComponentInChildren.
            /// </summary>
            public UnityEngine.Component GetComponentInChildren(System.Type arg0, System.Boolean arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentInChildren)
                    {
                        m_Method_GetComponentInChildren = instance.Type.GetMethod("GetComponentInChildren", 2, false);    
                        m_bIfGotMethod_GetComponentInChildren = true;
                    }
                    
                    if (m_Method_GetComponentInChildren != null)
                    {
             return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInChildren, instance, arg0, arg1);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Returns null, not an empty array, when there is no instance or no matching method,
            /// so callers must check before iterating.
            /// </summary>
            public UnityEngine.Component[] GetComponentsInChildren(System.Type arg0, System.Boolean arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentsInChildren)
                    {
                        m_Method_GetComponentsInChildren = instance.Type.GetMethod("GetComponentsInChildren", 2, false);    
                        m_bIfGotMethod_GetComponentsInChildren = true;
                    }
                    
                    if (m_Method_GetComponentsInChildren != null)
                    {
                 // The boxed result must be a Component[]; an array of a derived element type also
                 // passes this cast, since C# reference arrays are covariant.
                 return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInChildren, instance, arg0, arg1);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Forwards only the type argument; there is no bool parameter on this overload.
            /// </summary>
            public UnityEngine.Component GetComponentInParent(System.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentInParent)
                    {
                        m_Method_GetComponentInParent = instance.Type.GetMethod("GetComponentInParent", 1, false);    
                        m_bIfGotMethod_GetComponentInParent = true;
                    }
                    
                    if (m_Method_GetComponentInParent != null)
                    {
             return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInParent, instance, arg0);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Like GetComponentsInChildren, returns null rather than an empty array on any
            /// fallback path.
            /// </summary>
            public UnityEngine.Component[] GetComponentsInParent(System.Type arg0, System.Boolean arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentsInParent)
                    {
                        m_Method_GetComponentsInParent = instance.Type.GetMethod("GetComponentsInParent", 2, false);    
                        m_bIfGotMethod_GetComponentsInParent = true;
                    }
                    
                    if (m_Method_GetComponentsInParent != null)
                    {
                 return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInParent, instance, arg0, arg1);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Single-argument form; returns the interpreted result cast to Component[], or null.
            /// </summary>
            public UnityEngine.Component[] GetComponents(System.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponents)
                    {
                        m_Method_GetComponents = instance.Type.GetMethod("GetComponents", 1, false);    
                        m_bIfGotMethod_GetComponents = true;
                    }
                    
                    if (m_Method_GetComponents != null)
                    {
                 return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponents, instance, arg0);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Getter fallback is null, not an empty string. The setter forwards the value
            /// unchanged, so a null tag is passed to the interpreted set_tag as is.
            /// </summary>
            public System.String tag
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_tag)
                        {
                            m_Method_get_tag = instance.Type.GetMethod("get_tag", 0, false);    
                            m_bIfGotMethod_get_tag = true;
                        }
                        
                        if (m_Method_get_tag != null)
                        {
                 return (string)appdomain.Invoke(m_Method_get_tag, instance);
                        }
                    }
                    
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_tag)
                        {
                            m_Method_set_tag = instance.Type.GetMethod("set_tag", 1, false);    
                            m_bIfGotMethod_set_tag = true;
                        }
                        
                        if (m_Method_set_tag != null)
                        {
                             appdomain.Invoke(m_Method_set_tag, instance, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Returns false both when the tags differ and when nothing could be forwarded, so a
            /// false result does not show that a forward took place.
            /// </summary>
            public System.Boolean CompareTag(System.String arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CompareTag)
                    {
                        m_Method_CompareTag = instance.Type.GetMethod("CompareTag", 1, false);    
                        m_bIfGotMethod_CompareTag = true;
                    }
                    
                    if (m_Method_CompareTag != null)
                    {
                 return (bool)appdomain.Invoke(m_Method_CompareTag, instance, arg0);
                    }
                }
                
                return false;
            }
            
            /// <summary>
            /// Forwards the method name, the UnityEngine.Object argument and the SendMessageOptions
            /// value in that order to the interpreted three-parameter SendMessageUpwards.
            /// </summary>
            public void SendMessageUpwards(System.String arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SendMessageUpwards)
                    {
                        m_Method_SendMessageUpwards = instance.Type.GetMethod("SendMessageUpwards", 3, false);    
                        m_bIfGotMethod_SendMessageUpwards = true;
                    }
                    
                    if (m_Method_SendMessageUpwards != null)
                    {
             appdomain.Invoke(m_Method_SendMessageUpwards, instance, arg0, arg1, arg2);
                    }
                }
            }
            
            /// <summary>
            /// Two-argument form only: name and a UnityEngine.Object argument. There is no options
            /// parameter here.
            /// </summary>
            public void SendMessage(System.String arg0, UnityEngine.Object arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SendMessage)
                    {
                        m_Method_SendMessage = instance.Type.GetMethod("SendMessage", 2, false);    
                        m_bIfGotMethod_SendMessage = true;
                    }
                    
                    if (m_Method_SendMessage != null)
                    {
             appdomain.Invoke(m_Method_SendMessage, instance, arg0, arg1);
                    }
                }
            }
            
            /// <summary>
            /// Same argument order as SendMessageUpwards, forwarded to the interpreted
            /// BroadcastMessage.
            /// </summary>
            public void BroadcastMessage(System.String arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_BroadcastMessage)
                    {
                        m_Method_BroadcastMessage = instance.Type.GetMethod("BroadcastMessage", 3, false);    
                        m_bIfGotMethod_BroadcastMessage = true;
                    }
                    
                    if (m_Method_BroadcastMessage != null)
                    {
             appdomain.Invoke(m_Method_BroadcastMessage, instance, arg0, arg1, arg2);
                    }
                }
            }
            
            /// <summary>
            /// This and the getters down to particleSystem are all typed as plain Component.
            /// Callers must cast the result to the concrete type they expect, and each returns null
            /// when unbound or unresolved.
            /// </summary>
            public UnityEngine.Component rigidbody
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rigidbody)
                        {
                            m_Method_get_rigidbody = instance.Type.GetMethod("get_rigidbody", 0, false);    
                            m_bIfGotMethod_get_rigidbody = true;
                        }
                        
                        if (m_Method_get_rigidbody != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern as rigidbody, looking up get_rigidbody2D.
            /// </summary>
            public UnityEngine.Component rigidbody2D
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rigidbody2D)
                        {
                            m_Method_get_rigidbody2D = instance.Type.GetMethod("get_rigidbody2D", 0, false);    
                            m_bIfGotMethod_get_rigidbody2D = true;
                        }
                        
                        if (m_Method_get_rigidbody2D != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody2D, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_camera.
            /// </summary>
            public UnityEngine.Component camera
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_camera)
                        {
                            m_Method_get_camera = instance.Type.GetMethod("get_camera", 0, false);    
                            m_bIfGotMethod_get_camera = true;
                        }
                        
                        if (m_Method_get_camera != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_camera, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_light.
            /// </summary>
            public UnityEngine.Component light
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_light)
                        {
                            m_Method_get_light = instance.Type.GetMethod("get_light", 0, false);    
                            m_bIfGotMethod_get_light = true;
                        }
                        
                        if (m_Method_get_light != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_light, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_animation.
            /// </summary>
            public UnityEngine.Component animation
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_animation)
                        {
                            m_Method_get_animation = instance.Type.GetMethod("get_animation", 0, false);    
                            m_bIfGotMethod_get_animation = true;
                        }
                        
                        if (m_Method_get_animation != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_animation, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_constantForce.
            /// </summary>
            public UnityEngine.Component constantForce
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_constantForce)
                        {
                            m_Method_get_constantForce = instance.Type.GetMethod("get_constantForce", 0, false);    
                            m_bIfGotMethod_get_constantForce = true;
                        }
                        
                        if (m_Method_get_constantForce != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_constantForce, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_renderer.
            /// </summary>
            public UnityEngine.Component renderer
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_renderer)
                        {
                            m_Method_get_renderer = instance.Type.GetMethod("get_renderer", 0, false);    
                            m_bIfGotMethod_get_renderer = true;
                        }
                        
                        if (m_Method_get_renderer != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_renderer, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_audio.
            /// </summary>
            public UnityEngine.Component audio
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_audio)
                        {
                            m_Method_get_audio = instance.Type.GetMethod("get_audio", 0, false);    
                            m_bIfGotMethod_get_audio = true;
                        }
                        
                        if (m_Method_get_audio != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_audio, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_guiText.
            /// </summary>
            public UnityEngine.Component guiText
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiText)
                        {
                            m_Method_get_guiText = instance.Type.GetMethod("get_guiText", 0, false);    
                            m_bIfGotMethod_get_guiText = true;
                        }
                        
                        if (m_Method_get_guiText != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiText, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_networkView.
            /// </summary>
            public UnityEngine.Component networkView
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_networkView)
                        {
                            m_Method_get_networkView = instance.Type.GetMethod("get_networkView", 0, false);    
                            m_bIfGotMethod_get_networkView = true;
                        }
                        
                        if (m_Method_get_networkView != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_networkView, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_guiElement.
            /// </summary>
            public UnityEngine.Component guiElement
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiElement)
                        {
                            m_Method_get_guiElement = instance.Type.GetMethod("get_guiElement", 0, false);    
                            m_bIfGotMethod_get_guiElement = true;
                        }
                        
                        if (m_Method_get_guiElement != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiElement, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_guiTexture.
            /// </summary>
            public UnityEngine.Component guiTexture
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiTexture)
                        {
                            m_Method_get_guiTexture = instance.Type.GetMethod("get_guiTexture", 0, false);    
                            m_bIfGotMethod_get_guiTexture = true;
                        }
                        
                        if (m_Method_get_guiTexture != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiTexture, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_collider.
            /// </summary>
            public UnityEngine.Component collider
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_collider)
                        {
                            m_Method_get_collider = instance.Type.GetMethod("get_collider", 0, false);    
                            m_bIfGotMethod_get_collider = true;
                        }
                        
                        if (m_Method_get_collider != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_collider2D.
            /// </summary>
            public UnityEngine.Component collider2D
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_collider2D)
                        {
                            m_Method_get_collider2D = instance.Type.GetMethod("get_collider2D", 0, false);    
                            m_bIfGotMethod_get_collider2D = true;
                        }
                        
                        if (m_Method_get_collider2D != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider2D, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_hingeJoint.
            /// </summary>
            public UnityEngine.Component hingeJoint
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hingeJoint)
                        {
                            m_Method_get_hingeJoint = instance.Type.GetMethod("get_hingeJoint", 0, false);    
                            m_bIfGotMethod_get_hingeJoint = true;
                        }
                        
                        if (m_Method_get_hingeJoint != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_hingeJoint, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Same pattern, looking up get_particleSystem.
            /// </summary>
            public UnityEngine.Component particleSystem
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_particleSystem)
                        {
                            m_Method_get_particleSystem = instance.Type.GetMethod("get_particleSystem", 0, false);    
                            m_bIfGotMethod_get_particleSystem = true;
                        }
                        
                        if (m_Method_get_particleSystem != null)
                        {
                 return (UnityEngine.Component)appdomain.Invoke(m_Method_get_particleSystem, instance);
                        }
                    }
                    
                    return null;
                }
            }
            
            /// <summary>
            /// Hides the inherited GetInstanceID for Adaptor-typed callers and returns 0 when
            /// nothing is forwarded. Code that reaches the object through a UnityEngine.Object
            /// reference still gets Unity's own id.
            /// </summary>
            public System.Int32 GetInstanceID()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetInstanceID)
                    {
                        m_Method_GetInstanceID = instance.Type.GetMethod("GetInstanceID", 0, false);    
                        m_bIfGotMethod_GetInstanceID = true;
                    }
                    
                    if (m_Method_GetInstanceID != null)
                    {
             // Unboxing to int; a null or non-int result throws here.
             return (int)appdomain.Invoke(m_Method_GetInstanceID, instance);
                    }
                }
                
                return 0;
            }
            
            /// <summary>
            /// A real override, so hash-based collections use it even through an object reference.
            /// Every unbound Adaptor hashes to 0, and so does every one whose type has no
            /// GetHashCode, so such adaptors all share one bucket.
            /// </summary>
            public override System.Int32 GetHashCode()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetHashCode)
                    {
                        m_Method_GetHashCode = instance.Type.GetMethod("GetHashCode", 0, false);    
                        m_bIfGotMethod_GetHashCode = true;
                    }
                    
                    if (m_Method_GetHashCode != null)
                    {
             return (int)appdomain.Invoke(m_Method_GetHashCode, instance);
                    }
                }
                
                return 0;
            }
            
            /// <summary>
            /// An overload taking UnityEngine.Object, not an override of object.Equals(object).
            /// Calls whose argument is typed as object, including those made by collections, still
            /// run the inherited Equals.
            /// </summary>
            public System.Boolean Equals(UnityEngine.Object arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Equals)
                    {
                        m_Method_Equals = instance.Type.GetMethod("Equals", 1, false);    
                        m_bIfGotMethod_Equals = true;
                    }
                    
                    if (m_Method_Equals != null)
                    {
             // Whatever the interpreted Equals returns is unboxed to bool; a null return throws.
             return (bool)appdomain.Invoke(m_Method_Equals, instance, arg0);
                    }
                }
                
                return false;
            }
            
            /// <summary>
            /// Hides Object.name for Adaptor-typed callers. The getter returns null when nothing is
            /// forwarded; the setter forwards the string unchanged.
            /// </summary>
            public System.String name
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_name)
                        {
                            m_Method_get_name = instance.Type.GetMethod("get_name", 0, false);    
                            m_bIfGotMethod_get_name = true;
                        }
                        
                        if (m_Method_get_name != null)
                        {
                 return (string)appdomain.Invoke(m_Method_get_name, instance);
                        }
                    }
                    
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_name)
                        {
                            m_Method_set_name = instance.Type.GetMethod("set_name", 1, false);    
                            m_bIfGotMethod_set_name = true;
                        }
                        
                        if (m_Method_set_name != null)
                        {
                             appdomain.Invoke(m_Method_set_name, instance, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Getter and setter each resolve their own accessor; the setter passes the enum boxed.
            /// </summary>
            public UnityEngine.HideFlags hideFlags
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hideFlags)
                        {
                            m_Method_get_hideFlags = instance.Type.GetMethod("get_hideFlags", 0, false);    
                            m_bIfGotMethod_get_hideFlags = true;
                        }
                        
                        if (m_Method_get_hideFlags != null)
                        {
                 // The boxed value must be a HideFlags; a plain boxed int of the same value would
                 // fail this unboxing cast.
                 return (UnityEngine.HideFlags)appdomain.Invoke(m_Method_get_hideFlags, instance);
                        }
                    }
                    
                    // The zero value of the HideFlags enum, returned when unbound or when
                    // get_hideFlags is absent.
                    return default(UnityEngine.HideFlags);
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_hideFlags)
                        {
                            m_Method_set_hideFlags = instance.Type.GetMethod("set_hideFlags", 1, false);    
                            m_bIfGotMethod_set_hideFlags = true;
                        }
                        
                        if (m_Method_set_hideFlags != null)
                        {
                             appdomain.Invoke(m_Method_set_hideFlags, instance, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// An override, so string formatting and concatenation of the Adaptor reach it. It
            /// returns null rather than a type name on any fallback path.
            /// </summary>
            public override System.String ToString()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_ToString)
                    {
                        m_Method_ToString = instance.Type.GetMethod("ToString", 0, false);    
                        m_bIfGotMethod_ToString = true;
                    }
                    
                    if (m_Method_ToString != null)
                    {
             return (string)appdomain.Invoke(m_Method_ToString, instance);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Declared without override, since object.GetType is not virtual, so it only applies
            /// when called through an Adaptor-typed reference. Through object or MonoBehaviour the
            /// CLR type Adaptor is reported instead.
            /// </summary>
            public System.Type GetType()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetType)
                    {
                        m_Method_GetType = instance.Type.GetMethod("GetType", 0, false);    
                        m_bIfGotMethod_GetType = true;
                    }
                    
                    if (m_Method_GetType != null)
                    {
             // The interpreted result is cast to System.Type; a null result is returned as null.
             return (System.Type)appdomain.Invoke(m_Method_GetType, instance);
                    }
                }
                
                return null;
            }
            
            /// <summary>
            /// Unity invokes this message by name on the component. If that happens before the
            /// instance is bound, the call does nothing, and the flag stays false so a later call
            /// can still resolve Awake.
            /// </summary>
            public void Awake()
            {
                if (instance != null)
                {
                    if (!this.mAwakeMethodGot)
                    {
                        // Unlike the forwards above, the lifecycle lookups write the method field
                        // first and the flag second through this., but the rule is the same: look
                        // up once, cache even a null result.
                        this.mAwakeMethod = instance.Type.GetMethod("Awake", 0, false);
                        this.mAwakeMethodGot = true;
                    }
                    
                    if (this.mAwakeMethod != null)
                    {
                         appdomain.Invoke(this.mAwakeMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Unity sends Start before the component's first Update. It forwards only if the
            /// interpreted type has a zero-parameter Start.
            /// </summary>
            public void Start()
            {
                if (instance != null)
                {
                    if (!this.mStartMethodGot)
                    {
                        this.mStartMethod = instance.Type.GetMethod("Start", 0, false);
                        this.mStartMethodGot = true;
                    }
                    
                    if (this.mStartMethod != null)
                    {
                         appdomain.Invoke(this.mStartMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Unity calls this once per frame, so the cached lookup keeps the per-frame cost to
            /// the null checks and the interpreted call.
            /// </summary>
            public void Update()
            {
                if (instance != null)
                {
                    if (!this.mUpdateMethodGot)
                    {
                        this.mUpdateMethod = instance.Type.GetMethod("Update", 0, false);
                        this.mUpdateMethodGot = true;
                    }
                    
                    if (this.mUpdateMethod != null)
                    {
                         appdomain.Invoke(this.mUpdateMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Called by Unity on the physics step, which can run zero or several times in a frame;
            /// each call forwards to the cached interpreted FixedUpdate.
            /// </summary>
            public void FixedUpdate()
            {
                if (instance != null)
                {
                    if (!this.mFixedUpdateMethodGot)
                    {
                        this.mFixedUpdateMethod = instance.Type.GetMethod("FixedUpdate", 0, false);
                        this.mFixedUpdateMethodGot = true;
                    }
                    
                    if (this.mFixedUpdateMethod != null)
                    {
                         appdomain.Invoke(this.mFixedUpdateMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Unity calls this after every Update of the frame has run; it forwards to the
            /// interpreted LateUpdate when present.
            /// </summary>
            public void LateUpdate()
            {
                if (instance != null)
                {
                    if (!this.mLateUpdateMethodGot)
                    {
                        this.mLateUpdateMethod = instance.Type.GetMethod("LateUpdate", 0, false);
                        this.mLateUpdateMethodGot = true;
                    }
                    
                    if (this.mLateUpdateMethod != null)
                    {
                         appdomain.Invoke(this.mLateUpdateMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Forwards Unity's disable notification to the interpreted OnDisable; an unbound
            /// Adaptor ignores it.
            /// </summary>
            public void OnDisable()
            {
                if (instance != null)
                {
                    if (!this.mOnDisableMethodGot)
                    {
                        this.mOnDisableMethod = instance.Type.GetMethod("OnDisable", 0, false);
                        this.mOnDisableMethodGot = true;
                    }
                    
                    if (this.mOnDisableMethod != null)
                    {
                         appdomain.Invoke(this.mOnDisableMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Forwards Unity's enable notification. If Unity sends it before ILInstance is set, it
            /// is dropped, since nothing is queued for later.
            /// </summary>
            public void OnEnable()
            {
                if (instance != null)
                {
                    if (!this.mOnEnableMethodGot)
                    {
                        this.mOnEnableMethod = instance.Type.GetMethod("OnEnable", 0, false);
                        this.mOnEnableMethodGot = true;
                    }
                    
                    if (this.mOnEnableMethod != null)
                    {
                         appdomain.Invoke(this.mOnEnableMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Forwards the destroy notification. The Adaptor keeps its instance reference
            /// afterwards; nothing here clears it.
            /// </summary>
            public void OnDestroy()
            {
                if (instance != null)
                {
                    if (!this.mOnDestroyMethodGot)
                    {
                        this.mOnDestroyMethod = instance.Type.GetMethod("OnDestroy", 0, false);
                        this.mOnDestroyMethodGot = true;
                    }
                    
                    if (this.mOnDestroyMethod != null)
                    {
                         appdomain.Invoke(this.mOnDestroyMethod, instance);
                    }
                }
            }

            /// <summary>
            /// Passes Unity's focus flag, boxed, as the single argument of the interpreted
            /// one-parameter OnApplicationFocus.
            /// </summary>
            public void OnApplicationFocus(bool bIfFocus)
            {
                if (instance != null)
                {
                    if (!this.mOnApplicationFocusMethodGot)
                    {
                        this.mOnApplicationFocusMethod = instance.Type.GetMethod("OnApplicationFocus", 1, false);
                        this.mOnApplicationFocusMethodGot = true;
                    }
                    
                    if (this.mOnApplicationFocusMethod != null)
                    {
                         appdomain.Invoke(this.mOnApplicationFocusMethod, instance, bIfFocus);
                    }
                }
            }

            /// <summary>
            /// Passes Unity's pause flag, boxed, to the interpreted one-parameter
            /// OnApplicationPause.
            /// </summary>
            public void OnApplicationPause(bool bIfPause)
            {
                if (instance != null)
                {
                    if (!this.mOnApplicationPauseMethodGot)
                    {
                        this.mOnApplicationPauseMethod = instance.Type.GetMethod("OnApplicationPause", 1, false);
                        this.mOnApplicationPauseMethodGot = true;
                    }
                    
                    if (this.mOnApplicationPauseMethod != null)
                    {
                         appdomain.Invoke(this.mOnApplicationPauseMethod, instance, bIfPause);
                    }
                }
            }

            /// <summary>
            /// Forwards Unity's quit notification to the interpreted zero-parameter
            /// OnApplicationQuit, if the instance is bound and the method exists.
            /// </summary>
            public void OnApplicationQuit()
            {
                if (instance != null)
                {
                    if (!this.mOnApplicationQuitMethodGot)
                    {
                        this.mOnApplicationQuitMethod = instance.Type.GetMethod("OnApplicationQuit", 0, false);
                        this.mOnApplicationQuitMethodGot = true;
                    }
                    
                    if (this.mOnApplicationQuitMethod != null)
                    {
                         appdomain.Invoke(this.mOnApplicationQuitMethod, instance);
                    }
                }
            }
        }
    }
}
