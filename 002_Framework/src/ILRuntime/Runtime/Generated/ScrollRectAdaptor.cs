/*
 * Lets a class written in an ILRuntime script inherit from the engine's ScrollRect component.
 * ScrollRectAdaptor names the engine type it stands for and builds one Adaptor per script object.
 * The Adaptor is the real component. Each of its members looks up the script method with the same
 * name on first use, caches the handle, and runs it through the static AppDomain with the wrapped
 * script instance. Most overrides fall back to the ScrollRect base when the script has no such
 * method, while the hiding members only ever reach the script. Each forwarding member checks
 * instance first and, when it is null, does nothing or returns its type's default.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.CLR.TypeSystem;
    /// <summary>
    /// Descriptor registered with the runtime for this one engine type. It has no fields, so one
    /// descriptor can serve every script class that derives from ScrollRect, and the per-object
    /// state lives in the nested Adaptor.
    /// </summary>
    public class ScrollRectAdaptor : ILRuntime.Runtime.Enviorment.CrossBindingAdaptor
    {
        /// <summary>
        /// Engine type this adaptor stands in for when a script class derives from it.
        /// </summary>
        public override System.Type BaseCLRType
        {
            get
            {
                return typeof(UnityEngine.UI.ScrollRect);
            }
        }

        /// <summary>
        /// Concrete CLR type the runtime uses for objects of such script classes. It must be the
        /// nested Adaptor, which derives from the same ScrollRect so it can be used wherever a
        /// ScrollRect is expected.
        /// </summary>
        public override System.Type AdaptorType
        {
            get
            {
                return typeof(Adaptor);
            }
        }

        /// <summary>
        /// Factory the runtime calls with a freshly built script object. Each call makes a new
        /// Adaptor tied to that one instance, and the constructor also replaces the static domain
        /// shared by every Adaptor.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        /// <summary>
        /// Engine-side component that forwards to the script. Deriving from ScrollRect lets the
        /// engine treat it as a scroll view. Implementing CrossBindingAdaptorType lets the runtime
        /// get the wrapped ILTypeInstance back from it through ILInstance.
        /// </summary>
        public class Adaptor : UnityEngine.UI.ScrollRect, ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType
        {
            /// <summary>
            /// The script type this adaptor resolves method names on. It is set by the constructor
            /// and by the ILInstance setter. Cached handles are kept per object, so an adaptor
            /// keeps whatever it looked up first.
            /// </summary>
            ILType s_Type;
            /// <summary>
            /// Static, so one domain is shared by every Adaptor object. Each two-argument
            /// constructor call and each AppDomain set replaces it for all of them, and every
            /// forwarded call uses whichever value was stored last.
            /// </summary>
            static ILRuntime.Runtime.Enviorment.AppDomain appdomain;
            /// <summary>
            /// The script object passed as the target of every forwarded call. While it is null,
            /// each forwarding member skips the script entirely.
            /// </summary>
            ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
            /// <summary>
            /// Full name of the script type, filled only by the two-argument constructor. Assigning
            /// ILInstance later does not update it, so it can name a different type than s_Type.
            /// </summary>
            public string m_pszClassName;
            /// <summary>
            /// Each member below owns a pair: a flag that records whether its lookup has run, and
            /// the IMethod handle that lookup returned. The flags start false and are never reset.
            /// For example, reading content a hundred times does one GetMethod call and a hundred
            /// Invoke calls.
            /// </summary>
            bool m_bIfGotMethod_get_content = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_content;
            bool m_bIfGotMethod_set_content = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_content;
            bool m_bIfGotMethod_get_horizontal = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_horizontal;
            bool m_bIfGotMethod_set_horizontal = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_horizontal;
            bool m_bIfGotMethod_get_vertical = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_vertical;
            bool m_bIfGotMethod_set_vertical = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_vertical;
            bool m_bIfGotMethod_get_movementType = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_movementType;
            bool m_bIfGotMethod_set_movementType = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_movementType;
            bool m_bIfGotMethod_get_elasticity = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_elasticity;
            bool m_bIfGotMethod_set_elasticity = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_elasticity;
            bool m_bIfGotMethod_get_inertia = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_inertia;
            bool m_bIfGotMethod_set_inertia = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_inertia;
            bool m_bIfGotMethod_get_decelerationRate = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_decelerationRate;
            bool m_bIfGotMethod_set_decelerationRate = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_decelerationRate;
            bool m_bIfGotMethod_get_scrollSensitivity = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_scrollSensitivity;
            bool m_bIfGotMethod_set_scrollSensitivity = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_scrollSensitivity;
            bool m_bIfGotMethod_get_viewport = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_viewport;
            bool m_bIfGotMethod_set_viewport = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_viewport;
            bool m_bIfGotMethod_get_horizontalScrollbar = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_horizontalScrollbar;
            bool m_bIfGotMethod_set_horizontalScrollbar = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_horizontalScrollbar;
            bool m_bIfGotMethod_get_verticalScrollbar = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_verticalScrollbar;
            bool m_bIfGotMethod_set_verticalScrollbar = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_verticalScrollbar;
            bool m_bIfGotMethod_get_horizontalScrollbarVisibility = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_horizontalScrollbarVisibility;
            bool m_bIfGotMethod_set_horizontalScrollbarVisibility = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_horizontalScrollbarVisibility;
            bool m_bIfGotMethod_get_verticalScrollbarVisibility = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_verticalScrollbarVisibility;
            bool m_bIfGotMethod_set_verticalScrollbarVisibility = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_verticalScrollbarVisibility;
            bool m_bIfGotMethod_get_horizontalScrollbarSpacing = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_horizontalScrollbarSpacing;
            bool m_bIfGotMethod_set_horizontalScrollbarSpacing = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_horizontalScrollbarSpacing;
            bool m_bIfGotMethod_get_verticalScrollbarSpacing = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_verticalScrollbarSpacing;
            bool m_bIfGotMethod_set_verticalScrollbarSpacing = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_verticalScrollbarSpacing;
            /// <summary>
            /// Lookup pair for the event property. The adaptor passes the event object through and
            /// never raises it itself.
            /// </summary>
            bool m_bIfGotMethod_get_onValueChanged = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_onValueChanged;
            bool m_bIfGotMethod_set_onValueChanged = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_onValueChanged;
            bool m_bIfGotMethod_get_velocity = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_velocity;
            bool m_bIfGotMethod_set_velocity = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_velocity;
            /// <summary>
            /// Rebuild and the other base-fallback members below also set their flag after one
            /// lookup. Their choice between script and base depends on the handle being null, not
            /// on the flag.
            /// </summary>
            bool m_bIfGotMethod_Rebuild = false;
            ILRuntime.CLR.Method.IMethod m_Method_Rebuild;
            bool m_bIfGotMethod_LayoutComplete = false;
            ILRuntime.CLR.Method.IMethod m_Method_LayoutComplete;
            bool m_bIfGotMethod_GraphicUpdateComplete = false;
            ILRuntime.CLR.Method.IMethod m_Method_GraphicUpdateComplete;
            /// <summary>
            /// IsActive is one of the few value-returning overrides with a base fallback, so its
            /// handle is tested for null before invoking.
            /// </summary>
            bool m_bIfGotMethod_IsActive = false;
            ILRuntime.CLR.Method.IMethod m_Method_IsActive;
            bool m_bIfGotMethod_StopMovement = false;
            ILRuntime.CLR.Method.IMethod m_Method_StopMovement;
            bool m_bIfGotMethod_OnScroll = false;
            ILRuntime.CLR.Method.IMethod m_Method_OnScroll;
            bool m_bIfGotMethod_OnInitializePotentialDrag = false;
            ILRuntime.CLR.Method.IMethod m_Method_OnInitializePotentialDrag;
            bool m_bIfGotMethod_OnBeginDrag = false;
            ILRuntime.CLR.Method.IMethod m_Method_OnBeginDrag;
            bool m_bIfGotMethod_OnEndDrag = false;
            ILRuntime.CLR.Method.IMethod m_Method_OnEndDrag;
            bool m_bIfGotMethod_OnDrag = false;
            ILRuntime.CLR.Method.IMethod m_Method_OnDrag;
            bool m_bIfGotMethod_get_normalizedPosition = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_normalizedPosition;
            bool m_bIfGotMethod_set_normalizedPosition = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_normalizedPosition;
            bool m_bIfGotMethod_get_horizontalNormalizedPosition = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_horizontalNormalizedPosition;
            bool m_bIfGotMethod_set_horizontalNormalizedPosition = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_horizontalNormalizedPosition;
            bool m_bIfGotMethod_get_verticalNormalizedPosition = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_verticalNormalizedPosition;
            bool m_bIfGotMethod_set_verticalNormalizedPosition = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_verticalNormalizedPosition;
            bool m_bIfGotMethod_CalculateLayoutInputHorizontal = false;
            ILRuntime.CLR.Method.IMethod m_Method_CalculateLayoutInputHorizontal;
            bool m_bIfGotMethod_CalculateLayoutInputVertical = false;
            ILRuntime.CLR.Method.IMethod m_Method_CalculateLayoutInputVertical;
            /// <summary>
            /// The layout properties from here to layoutPriority are read-only, so each has a
            /// getter pair only and no setter pair.
            /// </summary>
            bool m_bIfGotMethod_get_minWidth = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_minWidth;
            bool m_bIfGotMethod_get_preferredWidth = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_preferredWidth;
            bool m_bIfGotMethod_get_flexibleWidth = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_flexibleWidth;
            bool m_bIfGotMethod_get_minHeight = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_minHeight;
            bool m_bIfGotMethod_get_preferredHeight = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_preferredHeight;
            bool m_bIfGotMethod_get_flexibleHeight = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_flexibleHeight;
            bool m_bIfGotMethod_get_layoutPriority = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_layoutPriority;
            bool m_bIfGotMethod_SetLayoutHorizontal = false;
            ILRuntime.CLR.Method.IMethod m_Method_SetLayoutHorizontal;
            bool m_bIfGotMethod_SetLayoutVertical = false;
            ILRuntime.CLR.Method.IMethod m_Method_SetLayoutVertical;
            bool m_bIfGotMethod_IsDestroyed = false;
            ILRuntime.CLR.Method.IMethod m_Method_IsDestroyed;
            bool m_bIfGotMethod_IsInvoking = false;
            ILRuntime.CLR.Method.IMethod m_Method_IsInvoking;
            bool m_bIfGotMethod_CancelInvoke = false;
            ILRuntime.CLR.Method.IMethod m_Method_CancelInvoke;
            bool m_bIfGotMethod_Invoke = false;
            ILRuntime.CLR.Method.IMethod m_Method_Invoke;
            bool m_bIfGotMethod_InvokeRepeating = false;
            ILRuntime.CLR.Method.IMethod m_Method_InvokeRepeating;
            /// <summary>
            /// Two separate entries: StartCoroutine takes a method name string and
            /// StartCoroutine_Auto takes an IEnumerator. Each is looked up under its own name, so
            /// the script must define both names to serve both calls.
            /// </summary>
            bool m_bIfGotMethod_StartCoroutine = false;
            ILRuntime.CLR.Method.IMethod m_Method_StartCoroutine;
            bool m_bIfGotMethod_StartCoroutine_Auto = false;
            ILRuntime.CLR.Method.IMethod m_Method_StartCoroutine_Auto;
            bool m_bIfGotMethod_StopCoroutine = false;
            ILRuntime.CLR.Method.IMethod m_Method_StopCoroutine;
            bool m_bIfGotMethod_StopAllCoroutines = false;
            ILRuntime.CLR.Method.IMethod m_Method_StopAllCoroutines;
            bool m_bIfGotMethod_get_useGUILayout = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_useGUILayout;
            bool m_bIfGotMethod_set_useGUILayout = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_useGUILayout;
            bool m_bIfGotMethod_get_runInEditMode = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_runInEditMode;
            bool m_bIfGotMethod_set_runInEditMode = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_runInEditMode;
            bool m_bIfGotMethod_get_enabled = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_enabled;
            bool m_bIfGotMethod_set_enabled = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_enabled;
            bool m_bIfGotMethod_get_isActiveAndEnabled = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_isActiveAndEnabled;
            /// <summary>
            /// transform and gameObject have getter pairs only, matching the read-only engine
            /// properties they hide.
            /// </summary>
            bool m_bIfGotMethod_get_transform = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_transform;
            bool m_bIfGotMethod_get_gameObject = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_gameObject;
            bool m_bIfGotMethod_GetComponent = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetComponent;
            bool m_bIfGotMethod_GetComponentInChildren = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetComponentInChildren;
            bool m_bIfGotMethod_GetComponentsInChildren = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetComponentsInChildren;
            bool m_bIfGotMethod_GetComponentInParent = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetComponentInParent;
            bool m_bIfGotMethod_GetComponentsInParent = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetComponentsInParent;
            bool m_bIfGotMethod_GetComponents = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetComponents;
            bool m_bIfGotMethod_get_tag = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_tag;
            bool m_bIfGotMethod_set_tag = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_tag;
            bool m_bIfGotMethod_CompareTag = false;
            ILRuntime.CLR.Method.IMethod m_Method_CompareTag;
            bool m_bIfGotMethod_SendMessageUpwards = false;
            ILRuntime.CLR.Method.IMethod m_Method_SendMessageUpwards;
            bool m_bIfGotMethod_SendMessage = false;
            ILRuntime.CLR.Method.IMethod m_Method_SendMessage;
            bool m_bIfGotMethod_BroadcastMessage = false;
            ILRuntime.CLR.Method.IMethod m_Method_BroadcastMessage;
            /// <summary>
            /// The component getters from rigidbody to particleSystem are all typed as plain
            /// Component. The script's result reaches callers with no narrower type, and they cast
            /// it themselves.
            /// </summary>
            bool m_bIfGotMethod_get_rigidbody = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_rigidbody;
            bool m_bIfGotMethod_get_rigidbody2D = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_rigidbody2D;
            bool m_bIfGotMethod_get_camera = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_camera;
            bool m_bIfGotMethod_get_light = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_light;
            bool m_bIfGotMethod_get_animation = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_animation;
            bool m_bIfGotMethod_get_constantForce = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_constantForce;
            bool m_bIfGotMethod_get_renderer = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_renderer;
            bool m_bIfGotMethod_get_audio = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_audio;
            bool m_bIfGotMethod_get_guiText = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_guiText;
            bool m_bIfGotMethod_get_networkView = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_networkView;
            bool m_bIfGotMethod_get_guiElement = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_guiElement;
            bool m_bIfGotMethod_get_guiTexture = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_guiTexture;
            bool m_bIfGotMethod_get_collider = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_collider;
            bool m_bIfGotMethod_get_collider2D = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_collider2D;
            bool m_bIfGotMethod_get_hingeJoint = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_hingeJoint;
            bool m_bIfGotMethod_get_particleSystem = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_particleSystem;
            /// <summary>
            /// The last pairs cover members inherited from the engine's object base and from
            /// System.Object, such as identity, hashing, naming and type queries.
            /// </summary>
            bool m_bIfGotMethod_GetInstanceID = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetInstanceID;
            bool m_bIfGotMethod_GetHashCode = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetHashCode;
            bool m_bIfGotMethod_Equals = false;
            ILRuntime.CLR.Method.IMethod m_Method_Equals;
            bool m_bIfGotMethod_get_name = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_name;
            bool m_bIfGotMethod_set_name = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_name;
            bool m_bIfGotMethod_get_hideFlags = false;
            ILRuntime.CLR.Method.IMethod m_Method_get_hideFlags;
            bool m_bIfGotMethod_set_hideFlags = false;
            ILRuntime.CLR.Method.IMethod m_Method_set_hideFlags;
            bool m_bIfGotMethod_ToString = false;
            ILRuntime.CLR.Method.IMethod m_Method_ToString;
            /// <summary>
            /// GetType gets its own lookup pair because the adaptor hides it with a version that
            /// asks the script.
            /// </summary>
            bool m_bIfGotMethod_GetType = false;
            ILRuntime.CLR.Method.IMethod m_Method_GetType;

            /// <summary>
            /// Parameterless constructor for engine-driven creation, such as AddComponent or
            /// deserialization. It leaves instance null, so every forwarded member returns default
            /// until ILInstance is assigned. It also leaves s_Type unset and the static appdomain as
            /// it was.
            /// </summary>
            public Adaptor()
            {
            }

            /// <summary>
            /// Binds the adaptor to one script object. pcInstance must be non-null, since its Type
            /// is read at once. s_Type is set before any forwarding member can run, because every
            /// lookup uses it.
            /// </summary>
            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain pcAppdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance pcInstance)
            {
                // The script type used for this adaptor's method lookups.
                s_Type = pcInstance.Type;
                // Replaces the static domain for every existing adaptor, not just this one.
                appdomain = pcAppdomain;
                instance = pcInstance;
                // Read through instance, which was assigned one line above, so this name and
                // s_Type come from the same script type here.
                m_pszClassName = instance.Type.FullName;
            }

            /// <summary>
            /// Part of CrossBindingAdaptorType. The runtime reads it to reach the script object
            /// behind this component, and code that creates an adaptor with the parameterless
            /// constructor sets it to bind one.
            /// </summary>
            public ILRuntime.Runtime.Intepreter.ILTypeInstance ILInstance
            {
                get
                {
                    return instance;
                }
                set
                {
                    // Assigning null clears instance, which turns every forwarding member into a
                    // no-op or a default return. It leaves s_Type unchanged.
                    instance = value;
                    // Only a non-null value updates s_Type. This is what gives an adaptor built by
                    // the parameterless constructor a type to look methods up on.
                    if (value != null) s_Type = value.Type;
                }
            }

            /// <summary>
            /// Static-backed accessor. Setting it through any one adaptor changes the domain used
            /// by all adaptors.
            /// </summary>
            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain
            {
                get
                {
                    return appdomain;
                }
                set
                {
                    appdomain = value;
                }
            }

            /// <summary>
            /// Declared with new, so only code holding the Adaptor type reaches the script here.
            /// Engine code and any ScrollRect-typed reference still use the base content property.
            /// </summary>
            public new UnityEngine.RectTransform content
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_content)
                        {
                            // Looks up a zero-parameter method by name. The accessor name
                            // get_content is how the script's property getter is found.
                            m_Method_get_content = s_Type.GetMethod("get_content", 0, false);
                            m_bIfGotMethod_get_content = true;
                        }

                        if (m_bIfGotMethod_get_content)
                        {
                            // The script's result comes back as object and is cast to
                            // RectTransform before it is returned.
                            return (UnityEngine.RectTransform)appdomain.Invoke(m_Method_get_content, instance);
                        }
                    }

                    // Reached when instance is null, giving a null RectTransform.
                    return default(UnityEngine.RectTransform);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_content)
                        {
                            // The setter is looked up with one parameter, matching the single
                            // value argument of a property setter.
                            m_Method_set_content = s_Type.GetMethod("set_content", 1, false);
                            m_bIfGotMethod_set_content = true;
                        }

                        if (m_bIfGotMethod_set_content)
                        {
                            // value is passed as the only argument, and the script's setter
                            // decides what to store.
                            appdomain.Invoke(m_Method_set_content, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Whether horizontal scrolling is on, as the script's getter reports it. The returned
            /// object is unboxed to bool, and an unbound adaptor reads false.
            /// </summary>
            public new bool horizontal
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_horizontal)
                        {
                            m_Method_get_horizontal = s_Type.GetMethod("get_horizontal", 0, false);
                            m_bIfGotMethod_get_horizontal = true;
                        }

                        if (m_bIfGotMethod_get_horizontal)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_horizontal, instance);
                        }
                    }

                    return default(bool);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_horizontal)
                        {
                            m_Method_set_horizontal = s_Type.GetMethod("set_horizontal", 1, false);
                            m_bIfGotMethod_set_horizontal = true;
                        }

                        if (m_bIfGotMethod_set_horizontal)
                        {
                            // Forwards the flag to the script's setter. The base ScrollRect field
                            // is not written by this path.
                            appdomain.Invoke(m_Method_set_horizontal, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Vertical counterpart of horizontal, with its own lookup pair. Answering one does not
            /// look up or cache the other.
            /// </summary>
            public new bool vertical
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_vertical)
                        {
                            m_Method_get_vertical = s_Type.GetMethod("get_vertical", 0, false);
                            m_bIfGotMethod_get_vertical = true;
                        }

                        if (m_bIfGotMethod_get_vertical)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_vertical, instance);
                        }
                    }

                    // An unbound adaptor reads false here, the same as horizontal.
                    return default(bool);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_vertical)
                        {
                            m_Method_set_vertical = s_Type.GetMethod("set_vertical", 1, false);
                            m_bIfGotMethod_set_vertical = true;
                        }

                        if (m_bIfGotMethod_set_vertical)
                        {
                            appdomain.Invoke(m_Method_set_vertical, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Hidden with new, so engine code that reads movementType through ScrollRect sees the
            /// base value, not the script's.
            /// </summary>
            public new UnityEngine.UI.ScrollRect.MovementType movementType
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_movementType)
                        {
                            m_Method_get_movementType = s_Type.GetMethod("get_movementType", 0, false);
                            m_bIfGotMethod_get_movementType = true;
                        }

                        if (m_bIfGotMethod_get_movementType)
                        {
                            // The boxed enum from the script is cast back to
                            // ScrollRect.MovementType.
                            return (UnityEngine.UI.ScrollRect.MovementType)appdomain.Invoke(m_Method_get_movementType, instance);
                        }
                    }

                    // Unbound adaptors return the MovementType member whose numeric value is 0.
                    return default(UnityEngine.UI.ScrollRect.MovementType);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_movementType)
                        {
                            m_Method_set_movementType = s_Type.GetMethod("set_movementType", 1, false);
                            m_bIfGotMethod_set_movementType = true;
                        }

                        if (m_bIfGotMethod_set_movementType)
                        {
                            appdomain.Invoke(m_Method_set_movementType, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Float property forwarded to the script. The result is unboxed from object, and an
            /// unbound adaptor reports 0f.
            /// </summary>
            public new float elasticity
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_elasticity)
                        {
                            m_Method_get_elasticity = s_Type.GetMethod("get_elasticity", 0, false);
                            m_bIfGotMethod_get_elasticity = true;
                        }

                        if (m_bIfGotMethod_get_elasticity)
                        {
                            return (float)appdomain.Invoke(m_Method_get_elasticity, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_elasticity)
                        {
                            m_Method_set_elasticity = s_Type.GetMethod("set_elasticity", 1, false);
                            m_bIfGotMethod_set_elasticity = true;
                        }

                        if (m_bIfGotMethod_set_elasticity)
                        {
                            // The new elasticity goes only to the script's setter.
                            appdomain.Invoke(m_Method_set_elasticity, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Bool property forwarded to the script. Reads go through get_inertia and writes
            /// through set_inertia, each looked up on its first use.
            /// </summary>
            public new bool inertia
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_inertia)
                        {
                            m_Method_get_inertia = s_Type.GetMethod("get_inertia", 0, false);
                            m_bIfGotMethod_get_inertia = true;
                        }

                        if (m_bIfGotMethod_get_inertia)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_inertia, instance);
                        }
                    }

                    return default(bool);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_inertia)
                        {
                            m_Method_set_inertia = s_Type.GetMethod("set_inertia", 1, false);
                            m_bIfGotMethod_set_inertia = true;
                        }

                        if (m_bIfGotMethod_set_inertia)
                        {
                            appdomain.Invoke(m_Method_set_inertia, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Float property forwarded to the script. Reading it before binding returns 0f,
            /// whatever the base component holds.
            /// </summary>
            public new float decelerationRate
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_decelerationRate)
                        {
                            m_Method_get_decelerationRate = s_Type.GetMethod("get_decelerationRate", 0, false);
                            m_bIfGotMethod_get_decelerationRate = true;
                        }

                        if (m_bIfGotMethod_get_decelerationRate)
                        {
                            return (float)appdomain.Invoke(m_Method_get_decelerationRate, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_decelerationRate)
                        {
                            m_Method_set_decelerationRate = s_Type.GetMethod("set_decelerationRate", 1, false);
                            m_bIfGotMethod_set_decelerationRate = true;
                        }

                        if (m_bIfGotMethod_set_decelerationRate)
                        {
                            // Passes the new rate to the script. Nothing is clamped or checked on
                            // this side.
                            appdomain.Invoke(m_Method_set_decelerationRate, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Float property forwarded to the script. Its getter and setter each take one lookup,
            /// on their first use.
            /// </summary>
            public new float scrollSensitivity
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_scrollSensitivity)
                        {
                            m_Method_get_scrollSensitivity = s_Type.GetMethod("get_scrollSensitivity", 0, false);
                            m_bIfGotMethod_get_scrollSensitivity = true;
                        }

                        if (m_bIfGotMethod_get_scrollSensitivity)
                        {
                            return (float)appdomain.Invoke(m_Method_get_scrollSensitivity, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_scrollSensitivity)
                        {
                            m_Method_set_scrollSensitivity = s_Type.GetMethod("set_scrollSensitivity", 1, false);
                            m_bIfGotMethod_set_scrollSensitivity = true;
                        }

                        if (m_bIfGotMethod_set_scrollSensitivity)
                        {
                            appdomain.Invoke(m_Method_set_scrollSensitivity, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Viewport rectangle from the script's getter. It is cast to RectTransform, and an
            /// unbound adaptor returns null.
            /// </summary>
            public new UnityEngine.RectTransform viewport
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_viewport)
                        {
                            m_Method_get_viewport = s_Type.GetMethod("get_viewport", 0, false);
                            m_bIfGotMethod_get_viewport = true;
                        }

                        if (m_bIfGotMethod_get_viewport)
                        {
                            return (UnityEngine.RectTransform)appdomain.Invoke(m_Method_get_viewport, instance);
                        }
                    }

                    return default(UnityEngine.RectTransform);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_viewport)
                        {
                            m_Method_set_viewport = s_Type.GetMethod("set_viewport", 1, false);
                            m_bIfGotMethod_set_viewport = true;
                        }

                        if (m_bIfGotMethod_set_viewport)
                        {
                            // The RectTransform reference goes to the script's setter unchanged.
                            appdomain.Invoke(m_Method_set_viewport, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Scrollbar reference from the script, cast to UnityEngine.UI.Scrollbar. The base
            /// component's own scrollbar link is not consulted.
            /// </summary>
            public new UnityEngine.UI.Scrollbar horizontalScrollbar
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_horizontalScrollbar)
                        {
                            m_Method_get_horizontalScrollbar = s_Type.GetMethod("get_horizontalScrollbar", 0, false);
                            m_bIfGotMethod_get_horizontalScrollbar = true;
                        }

                        if (m_bIfGotMethod_get_horizontalScrollbar)
                        {
                            return (UnityEngine.UI.Scrollbar)appdomain.Invoke(m_Method_get_horizontalScrollbar, instance);
                        }
                    }

                    return default(UnityEngine.UI.Scrollbar);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_horizontalScrollbar)
                        {
                            m_Method_set_horizontalScrollbar = s_Type.GetMethod("set_horizontalScrollbar", 1, false);
                            m_bIfGotMethod_set_horizontalScrollbar = true;
                        }

                        if (m_bIfGotMethod_set_horizontalScrollbar)
                        {
                            appdomain.Invoke(m_Method_set_horizontalScrollbar, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Vertical scrollbar, forwarded the same way as the horizontal one but with separate
            /// lookup pairs.
            /// </summary>
            public new UnityEngine.UI.Scrollbar verticalScrollbar
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_verticalScrollbar)
                        {
                            m_Method_get_verticalScrollbar = s_Type.GetMethod("get_verticalScrollbar", 0, false);
                            m_bIfGotMethod_get_verticalScrollbar = true;
                        }

                        if (m_bIfGotMethod_get_verticalScrollbar)
                        {
                            return (UnityEngine.UI.Scrollbar)appdomain.Invoke(m_Method_get_verticalScrollbar, instance);
                        }
                    }

                    return default(UnityEngine.UI.Scrollbar);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_verticalScrollbar)
                        {
                            m_Method_set_verticalScrollbar = s_Type.GetMethod("set_verticalScrollbar", 1, false);
                            m_bIfGotMethod_set_verticalScrollbar = true;
                        }

                        if (m_bIfGotMethod_set_verticalScrollbar)
                        {
                            appdomain.Invoke(m_Method_set_verticalScrollbar, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Visibility mode from the script, unboxed to the ScrollbarVisibility enum. An unbound
            /// adaptor returns the member with value 0.
            /// </summary>
            public new UnityEngine.UI.ScrollRect.ScrollbarVisibility horizontalScrollbarVisibility
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_horizontalScrollbarVisibility)
                        {
                            m_Method_get_horizontalScrollbarVisibility = s_Type.GetMethod("get_horizontalScrollbarVisibility", 0, false);
                            m_bIfGotMethod_get_horizontalScrollbarVisibility = true;
                        }

                        if (m_bIfGotMethod_get_horizontalScrollbarVisibility)
                        {
                            return (UnityEngine.UI.ScrollRect.ScrollbarVisibility)appdomain.Invoke(m_Method_get_horizontalScrollbarVisibility, instance);
                        }
                    }

                    return default(UnityEngine.UI.ScrollRect.ScrollbarVisibility);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_horizontalScrollbarVisibility)
                        {
                            m_Method_set_horizontalScrollbarVisibility = s_Type.GetMethod("set_horizontalScrollbarVisibility", 1, false);
                            m_bIfGotMethod_set_horizontalScrollbarVisibility = true;
                        }

                        if (m_bIfGotMethod_set_horizontalScrollbarVisibility)
                        {
                            appdomain.Invoke(m_Method_set_horizontalScrollbarVisibility, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Vertical visibility mode, with separate cached getter and setter handles.
            /// </summary>
            public new UnityEngine.UI.ScrollRect.ScrollbarVisibility verticalScrollbarVisibility
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_verticalScrollbarVisibility)
                        {
                            m_Method_get_verticalScrollbarVisibility = s_Type.GetMethod("get_verticalScrollbarVisibility", 0, false);
                            m_bIfGotMethod_get_verticalScrollbarVisibility = true;
                        }

                        if (m_bIfGotMethod_get_verticalScrollbarVisibility)
                        {
                            return (UnityEngine.UI.ScrollRect.ScrollbarVisibility)appdomain.Invoke(m_Method_get_verticalScrollbarVisibility, instance);
                        }
                    }

                    return default(UnityEngine.UI.ScrollRect.ScrollbarVisibility);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_verticalScrollbarVisibility)
                        {
                            m_Method_set_verticalScrollbarVisibility = s_Type.GetMethod("set_verticalScrollbarVisibility", 1, false);
                            m_bIfGotMethod_set_verticalScrollbarVisibility = true;
                        }

                        if (m_bIfGotMethod_set_verticalScrollbarVisibility)
                        {
                            appdomain.Invoke(m_Method_set_verticalScrollbarVisibility, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Gap between scrollbar and viewport as a float from the script. An unbound adaptor
            /// returns 0f.
            /// </summary>
            public new float horizontalScrollbarSpacing
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_horizontalScrollbarSpacing)
                        {
                            m_Method_get_horizontalScrollbarSpacing = s_Type.GetMethod("get_horizontalScrollbarSpacing", 0, false);
                            m_bIfGotMethod_get_horizontalScrollbarSpacing = true;
                        }

                        if (m_bIfGotMethod_get_horizontalScrollbarSpacing)
                        {
                            return (float)appdomain.Invoke(m_Method_get_horizontalScrollbarSpacing, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_horizontalScrollbarSpacing)
                        {
                            m_Method_set_horizontalScrollbarSpacing = s_Type.GetMethod("set_horizontalScrollbarSpacing", 1, false);
                            m_bIfGotMethod_set_horizontalScrollbarSpacing = true;
                        }

                        if (m_bIfGotMethod_set_horizontalScrollbarSpacing)
                        {
                            appdomain.Invoke(m_Method_set_horizontalScrollbarSpacing, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Vertical spacing, forwarded through its own get_ and set_ lookups.
            /// </summary>
            public new float verticalScrollbarSpacing
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_verticalScrollbarSpacing)
                        {
                            m_Method_get_verticalScrollbarSpacing = s_Type.GetMethod("get_verticalScrollbarSpacing", 0, false);
                            m_bIfGotMethod_get_verticalScrollbarSpacing = true;
                        }

                        if (m_bIfGotMethod_get_verticalScrollbarSpacing)
                        {
                            return (float)appdomain.Invoke(m_Method_get_verticalScrollbarSpacing, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_verticalScrollbarSpacing)
                        {
                            m_Method_set_verticalScrollbarSpacing = s_Type.GetMethod("set_verticalScrollbarSpacing", 1, false);
                            m_bIfGotMethod_set_verticalScrollbarSpacing = true;
                        }

                        if (m_bIfGotMethod_set_verticalScrollbarSpacing)
                        {
                            appdomain.Invoke(m_Method_set_verticalScrollbarSpacing, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the script's event object. When the adaptor is unbound the result is null,
            /// so callers adding listeners must check for it.
            /// </summary>
            public new UnityEngine.UI.ScrollRect.ScrollRectEvent onValueChanged
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_onValueChanged)
                        {
                            m_Method_get_onValueChanged = s_Type.GetMethod("get_onValueChanged", 0, false);
                            m_bIfGotMethod_get_onValueChanged = true;
                        }

                        if (m_bIfGotMethod_get_onValueChanged)
                        {
                            return (UnityEngine.UI.ScrollRect.ScrollRectEvent)appdomain.Invoke(m_Method_get_onValueChanged, instance);
                        }
                    }

                    return default(UnityEngine.UI.ScrollRect.ScrollRectEvent);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_onValueChanged)
                        {
                            m_Method_set_onValueChanged = s_Type.GetMethod("set_onValueChanged", 1, false);
                            m_bIfGotMethod_set_onValueChanged = true;
                        }

                        if (m_bIfGotMethod_set_onValueChanged)
                        {
                            // Replaces the event object through the script's setter. The base
                            // component's event is untouched.
                            appdomain.Invoke(m_Method_set_onValueChanged, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Scroll velocity as a Vector2 from the script. Unbound adaptors return the zero
            /// vector, the struct default.
            /// </summary>
            public new UnityEngine.Vector2 velocity
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_velocity)
                        {
                            m_Method_get_velocity = s_Type.GetMethod("get_velocity", 0, false);
                            m_bIfGotMethod_get_velocity = true;
                        }

                        if (m_bIfGotMethod_get_velocity)
                        {
                            return (UnityEngine.Vector2)appdomain.Invoke(m_Method_get_velocity, instance);
                        }
                    }

                    return default(UnityEngine.Vector2);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_velocity)
                        {
                            m_Method_set_velocity = s_Type.GetMethod("set_velocity", 1, false);
                            m_bIfGotMethod_set_velocity = true;
                        }

                        if (m_bIfGotMethod_set_velocity)
                        {
                            // The Vector2 value is passed to the script's setter as a single
                            // argument.
                            appdomain.Invoke(m_Method_set_velocity, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Override of the canvas rebuild callback. The engine calls it during canvas updates,
            /// so the script's Rebuild, when it has one, replaces the base work entirely. Otherwise
            /// the base implementation runs. With no instance, nothing happens.
            /// </summary>
            public override void Rebuild(UnityEngine.UI.CanvasUpdate arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Rebuild)
                    {
                        m_Method_Rebuild = s_Type.GetMethod("Rebuild", 1, false);
                        m_bIfGotMethod_Rebuild = true;
                    }

                    // Tests the handle, not the flag. After the first call the flag is true either
                    // way, and a null handle means the script has no one-parameter Rebuild, so the
                    // base runs.
                    if (m_Method_Rebuild != null)
                    {
                        // The CanvasUpdate stage from the engine is passed to the script as its
                        // single argument.
                        appdomain.Invoke(m_Method_Rebuild, instance, arg0);
                    }
                    else
                    {
                        base.Rebuild(arg0);
                    }
                }
            }

            /// <summary>
            /// Engine callback after the layout pass. It goes to the script's method only, and no
            /// base call is made from this override.
            /// </summary>
            public override void LayoutComplete()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_LayoutComplete)
                    {
                        m_Method_LayoutComplete = s_Type.GetMethod("LayoutComplete", 0, false);
                        m_bIfGotMethod_LayoutComplete = true;
                    }

                    if (m_bIfGotMethod_LayoutComplete)
                    {
                        appdomain.Invoke(m_Method_LayoutComplete, instance);
                    }
                }
            }

            /// <summary>
            /// Engine callback after graphic updates. Like LayoutComplete, it forwards to the
            /// script without calling the base version.
            /// </summary>
            public override void GraphicUpdateComplete()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GraphicUpdateComplete)
                    {
                        m_Method_GraphicUpdateComplete = s_Type.GetMethod("GraphicUpdateComplete", 0, false);
                        m_bIfGotMethod_GraphicUpdateComplete = true;
                    }

                    if (m_bIfGotMethod_GraphicUpdateComplete)
                    {
                        appdomain.Invoke(m_Method_GraphicUpdateComplete, instance);
                    }
                }
            }

            /// <summary>
            /// Because this is an override, every caller of IsActive, including the base class's
            /// own code, gets the script's answer when the script defines one, and base.IsActive()
            /// otherwise.
            /// </summary>
            public override bool IsActive()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsActive)
                    {
                        m_Method_IsActive = s_Type.GetMethod("IsActive", 0, false);
                        m_bIfGotMethod_IsActive = true;
                    }

                    if (m_Method_IsActive != null)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsActive, instance);
                    }

                    return base.IsActive();
                }

                // With no instance this reports false, even if the GameObject is active, so an
                // unbound adaptor reads as inactive.
                return default(bool);
            }

            /// <summary>
            /// Override forwarded to the script only. An adaptor whose script lacks StopMovement
            /// does not fall back to the base stop here.
            /// </summary>
            public override void StopMovement()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopMovement)
                    {
                        m_Method_StopMovement = s_Type.GetMethod("StopMovement", 0, false);
                        m_bIfGotMethod_StopMovement = true;
                    }

                    if (m_bIfGotMethod_StopMovement)
                    {
                        appdomain.Invoke(m_Method_StopMovement, instance);
                    }
                }
            }

            /// <summary>
            /// The pointer scroll event goes to the script, or to the base when the script has none.
            /// </summary>
            public override void OnScroll(UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnScroll)
                    {
                        m_Method_OnScroll = s_Type.GetMethod("OnScroll", 1, false);
                        m_bIfGotMethod_OnScroll = true;
                    }

                    // A null handle means the script has no one-parameter OnScroll, which sends
                    // the event to the base handler instead.
                    if (m_Method_OnScroll != null)
                    {
                        // The engine's PointerEventData object is passed to the script, which can
                        // read or change it.
                        appdomain.Invoke(m_Method_OnScroll, instance, arg0);
                    }
                    else
                    {
                        base.OnScroll(arg0);
                    }
                }
            }

            /// <summary>
            /// Drag-start preparation goes to the script, or to the base when the script has none.
            /// </summary>
            public override void OnInitializePotentialDrag(UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnInitializePotentialDrag)
                    {
                        m_Method_OnInitializePotentialDrag = s_Type.GetMethod("OnInitializePotentialDrag", 1, false);
                        m_bIfGotMethod_OnInitializePotentialDrag = true;
                    }

                    // For each event exactly one handler runs: the script's or the base's, never
                    // both.
                    if (m_Method_OnInitializePotentialDrag != null)
                    {
                        appdomain.Invoke(m_Method_OnInitializePotentialDrag, instance, arg0);
                    }
                    else
                    {
                        base.OnInitializePotentialDrag(arg0);
                    }
                }
            }

            /// <summary>
            /// The drag lifecycle events below go to the base handlers when the script does not
            /// define them.
            /// </summary>
            public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnBeginDrag)
                    {
                        m_Method_OnBeginDrag = s_Type.GetMethod("OnBeginDrag", 1, false);
                        m_bIfGotMethod_OnBeginDrag = true;
                    }

                    // Chosen once per adaptor. If the first lookup finds no script OnBeginDrag,
                    // every later drag start uses the base handler.
                    if (m_Method_OnBeginDrag != null)
                    {
                        appdomain.Invoke(m_Method_OnBeginDrag, instance, arg0);
                    }
                    else
                    {
                        base.OnBeginDrag(arg0);
                    }
                }
            }

            /// <summary>
            /// End-of-drag handler. It follows the same rule as begin and drag.
            /// </summary>
            public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnEndDrag)
                    {
                        m_Method_OnEndDrag = s_Type.GetMethod("OnEndDrag", 1, false);
                        m_bIfGotMethod_OnEndDrag = true;
                    }

                    // Same split as OnBeginDrag, decided by the cached handle, with no later
                    // re-check against the script.
                    if (m_Method_OnEndDrag != null)
                    {
                        appdomain.Invoke(m_Method_OnEndDrag, instance, arg0);
                    }
                    else
                    {
                        base.OnEndDrag(arg0);
                    }
                }
            }

            /// <summary>
            /// Runs for each pointer move during a drag. The handle found on the first move is
            /// reused for all the rest.
            /// </summary>
            public override void OnDrag(UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnDrag)
                    {
                        m_Method_OnDrag = s_Type.GetMethod("OnDrag", 1, false);
                        m_bIfGotMethod_OnDrag = true;
                    }

                    if (m_Method_OnDrag != null)
                    {
                        appdomain.Invoke(m_Method_OnDrag, instance, arg0);
                    }
                    else
                    {
                        base.OnDrag(arg0);
                    }
                }
            }

            /// <summary>
            /// Declared without new or override, it still hides the base property, so engine code
            /// and ScrollRect-typed references use the base normalizedPosition.
            /// </summary>
            public UnityEngine.Vector2 normalizedPosition
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_normalizedPosition)
                        {
                            m_Method_get_normalizedPosition = s_Type.GetMethod("get_normalizedPosition", 0, false);
                            m_bIfGotMethod_get_normalizedPosition = true;
                        }

                        if (m_bIfGotMethod_get_normalizedPosition)
                        {
                            // The Vector2 from the script is unboxed, and an unbound adaptor
                            // returns the zero vector.
                            return (UnityEngine.Vector2)appdomain.Invoke(m_Method_get_normalizedPosition, instance);
                        }
                    }

                    return default(UnityEngine.Vector2);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_normalizedPosition)
                        {
                            m_Method_set_normalizedPosition = s_Type.GetMethod("set_normalizedPosition", 1, false);
                            m_bIfGotMethod_set_normalizedPosition = true;
                        }

                        if (m_bIfGotMethod_set_normalizedPosition)
                        {
                            appdomain.Invoke(m_Method_set_normalizedPosition, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Single-axis position, hidden like normalizedPosition. Only callers holding the
            /// Adaptor type reach the script's getter and setter.
            /// </summary>
            public float horizontalNormalizedPosition
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_horizontalNormalizedPosition)
                        {
                            m_Method_get_horizontalNormalizedPosition = s_Type.GetMethod("get_horizontalNormalizedPosition", 0, false);
                            m_bIfGotMethod_get_horizontalNormalizedPosition = true;
                        }

                        if (m_bIfGotMethod_get_horizontalNormalizedPosition)
                        {
                            return (float)appdomain.Invoke(m_Method_get_horizontalNormalizedPosition, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_horizontalNormalizedPosition)
                        {
                            m_Method_set_horizontalNormalizedPosition = s_Type.GetMethod("set_horizontalNormalizedPosition", 1, false);
                            m_bIfGotMethod_set_horizontalNormalizedPosition = true;
                        }

                        if (m_bIfGotMethod_set_horizontalNormalizedPosition)
                        {
                            appdomain.Invoke(m_Method_set_horizontalNormalizedPosition, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Vertical single-axis position. It shares no cached handle with normalizedPosition,
            /// so the script must define each accessor name it wants served.
            /// </summary>
            public float verticalNormalizedPosition
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_verticalNormalizedPosition)
                        {
                            m_Method_get_verticalNormalizedPosition = s_Type.GetMethod("get_verticalNormalizedPosition", 0, false);
                            m_bIfGotMethod_get_verticalNormalizedPosition = true;
                        }

                        if (m_bIfGotMethod_get_verticalNormalizedPosition)
                        {
                            return (float)appdomain.Invoke(m_Method_get_verticalNormalizedPosition, instance);
                        }
                    }

                    return default(float);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_verticalNormalizedPosition)
                        {
                            m_Method_set_verticalNormalizedPosition = s_Type.GetMethod("set_verticalNormalizedPosition", 1, false);
                            m_bIfGotMethod_set_verticalNormalizedPosition = true;
                        }

                        if (m_bIfGotMethod_set_verticalNormalizedPosition)
                        {
                            appdomain.Invoke(m_Method_set_verticalNormalizedPosition, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Layout-system callback. The script computes the horizontal inputs when it defines
            /// it, else the base does.
            /// </summary>
            public override void CalculateLayoutInputHorizontal()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CalculateLayoutInputHorizontal)
                    {
                        m_Method_CalculateLayoutInputHorizontal = s_Type.GetMethod("CalculateLayoutInputHorizontal", 0, false);
                        m_bIfGotMethod_CalculateLayoutInputHorizontal = true;
                    }

                    // Null handle check: a script with no zero-parameter
                    // CalculateLayoutInputHorizontal leaves the work to the base class.
                    if (m_Method_CalculateLayoutInputHorizontal != null)
                    {
                        appdomain.Invoke(m_Method_CalculateLayoutInputHorizontal, instance);
                    }
                    else
                    {
                        base.CalculateLayoutInputHorizontal();
                    }
                }
            }

            /// <summary>
            /// Layout-system callback. The script computes the vertical inputs when it defines it,
            /// else the base does.
            /// </summary>
            public override void CalculateLayoutInputVertical()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CalculateLayoutInputVertical)
                    {
                        m_Method_CalculateLayoutInputVertical = s_Type.GetMethod("CalculateLayoutInputVertical", 0, false);
                        m_bIfGotMethod_CalculateLayoutInputVertical = true;
                    }

                    // Same script-or-base choice for the vertical inputs, decided independently of
                    // the horizontal one.
                    if (m_Method_CalculateLayoutInputVertical != null)
                    {
                        appdomain.Invoke(m_Method_CalculateLayoutInputVertical, instance);
                    }
                    else
                    {
                        base.CalculateLayoutInputVertical();
                    }
                }
            }

            /// <summary>
            /// Read-only layout override. It gives the script getter's value when there is one,
            /// else the base value. Unbound adaptors report 0.
            /// </summary>
            public override float minWidth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_minWidth)
                        {
                            m_Method_get_minWidth = s_Type.GetMethod("get_minWidth", 0, false);
                            m_bIfGotMethod_get_minWidth = true;
                        }

                        // Tests the handle, not the flag. For example, if the script lacks
                        // get_minWidth, the first read caches null and this and every later read
                        // return base.minWidth.
                        if (m_Method_get_minWidth != null)
                        {
                            return (float)appdomain.Invoke(m_Method_get_minWidth, instance);
                        }

                        return base.minWidth;
                    }

                    return default(float);
                }
            }

            /// <summary>
            /// Same pattern as minWidth: script value when the script defines get_preferredWidth,
            /// else the base property.
            /// </summary>
            public override float preferredWidth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_preferredWidth)
                        {
                            m_Method_get_preferredWidth = s_Type.GetMethod("get_preferredWidth", 0, false);
                            m_bIfGotMethod_get_preferredWidth = true;
                        }

                        if (m_Method_get_preferredWidth != null)
                        {
                            return (float)appdomain.Invoke(m_Method_get_preferredWidth, instance);
                        }

                        return base.preferredWidth;
                    }

                    return default(float);
                }
            }

            /// <summary>
            /// Layout override for flexible width. An unbound adaptor returns 0 rather than the
            /// base value.
            /// </summary>
            public override float flexibleWidth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_flexibleWidth)
                        {
                            m_Method_get_flexibleWidth = s_Type.GetMethod("get_flexibleWidth", 0, false);
                            m_bIfGotMethod_get_flexibleWidth = true;
                        }

                        if (m_Method_get_flexibleWidth != null)
                        {
                            return (float)appdomain.Invoke(m_Method_get_flexibleWidth, instance);
                        }

                        return base.flexibleWidth;
                    }

                    return default(float);
                }
            }

            /// <summary>
            /// Height counterpart of minWidth, with its own cached handle.
            /// </summary>
            public override float minHeight
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_minHeight)
                        {
                            m_Method_get_minHeight = s_Type.GetMethod("get_minHeight", 0, false);
                            m_bIfGotMethod_get_minHeight = true;
                        }

                        if (m_Method_get_minHeight != null)
                        {
                            return (float)appdomain.Invoke(m_Method_get_minHeight, instance);
                        }

                        return base.minHeight;
                    }

                    return default(float);
                }
            }

            /// <summary>
            /// Preferred height from the script or, when the script has none, from
            /// base.preferredHeight.
            /// </summary>
            public override float preferredHeight
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_preferredHeight)
                        {
                            m_Method_get_preferredHeight = s_Type.GetMethod("get_preferredHeight", 0, false);
                            m_bIfGotMethod_get_preferredHeight = true;
                        }

                        if (m_Method_get_preferredHeight != null)
                        {
                            return (float)appdomain.Invoke(m_Method_get_preferredHeight, instance);
                        }

                        return base.preferredHeight;
                    }

                    return default(float);
                }
            }

            /// <summary>
            /// Flexible height from the script or the base. An unbound adaptor returns 0.
            /// </summary>
            public override float flexibleHeight
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_flexibleHeight)
                        {
                            m_Method_get_flexibleHeight = s_Type.GetMethod("get_flexibleHeight", 0, false);
                            m_bIfGotMethod_get_flexibleHeight = true;
                        }

                        if (m_Method_get_flexibleHeight != null)
                        {
                            return (float)appdomain.Invoke(m_Method_get_flexibleHeight, instance);
                        }

                        return base.flexibleHeight;
                    }

                    return default(float);
                }
            }

            /// <summary>
            /// Integer layout priority. The boxed result from the script is unboxed to int, and an
            /// unbound adaptor returns 0.
            /// </summary>
            public override int layoutPriority
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_layoutPriority)
                        {
                            m_Method_get_layoutPriority = s_Type.GetMethod("get_layoutPriority", 0, false);
                            m_bIfGotMethod_get_layoutPriority = true;
                        }

                        if (m_Method_get_layoutPriority != null)
                        {
                            return (int)appdomain.Invoke(m_Method_get_layoutPriority, instance);
                        }

                        return base.layoutPriority;
                    }

                    return default(int);
                }
            }

            /// <summary>
            /// Layout callbacks. The script applies the layout when it defines them, else the base does.
            /// </summary>
            public override void SetLayoutHorizontal()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetLayoutHorizontal)
                    {
                        m_Method_SetLayoutHorizontal = s_Type.GetMethod("SetLayoutHorizontal", 0, false);
                        m_bIfGotMethod_SetLayoutHorizontal = true;
                    }

                    // Null handle means no script version, so the base applies the horizontal
                    // layout.
                    if (m_Method_SetLayoutHorizontal != null)
                    {
                        appdomain.Invoke(m_Method_SetLayoutHorizontal, instance);
                    }
                    else
                    {
                        base.SetLayoutHorizontal();
                    }
                }
            }

            public override void SetLayoutVertical()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetLayoutVertical)
                    {
                        m_Method_SetLayoutVertical = s_Type.GetMethod("SetLayoutVertical", 0, false);
                        m_bIfGotMethod_SetLayoutVertical = true;
                    }

                    // Vertical layout application, chosen between script and base by its own
                    // cached handle.
                    if (m_Method_SetLayoutVertical != null)
                    {
                        appdomain.Invoke(m_Method_SetLayoutVertical, instance);
                    }
                    else
                    {
                        base.SetLayoutVertical();
                    }
                }
            }

            /// <summary>
            /// Hides the engine's IsDestroyed. Only calls through the Adaptor type ask the script,
            /// and an unbound adaptor answers false.
            /// </summary>
            public new bool IsDestroyed()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsDestroyed)
                    {
                        m_Method_IsDestroyed = s_Type.GetMethod("IsDestroyed", 0, false);
                        m_bIfGotMethod_IsDestroyed = true;
                    }

                    if (m_bIfGotMethod_IsDestroyed)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsDestroyed, instance);
                    }
                }

                return default(bool);
            }

            /// <summary>
            /// Hides the engine's parameterless IsInvoking. The result comes from the script, not
            /// from the engine's scheduled-call list.
            /// </summary>
            public new bool IsInvoking()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsInvoking)
                    {
                        m_Method_IsInvoking = s_Type.GetMethod("IsInvoking", 0, false);
                        m_bIfGotMethod_IsInvoking = true;
                    }

                    if (m_bIfGotMethod_IsInvoking)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsInvoking, instance);
                    }
                }

                return default(bool);
            }

            /// <summary>
            /// Hides CancelInvoke. Calling it through the Adaptor type runs the script's method
            /// rather than cancelling the engine's scheduled calls directly.
            /// </summary>
            public new void CancelInvoke()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CancelInvoke)
                    {
                        m_Method_CancelInvoke = s_Type.GetMethod("CancelInvoke", 0, false);
                        m_bIfGotMethod_CancelInvoke = true;
                    }

                    if (m_bIfGotMethod_CancelInvoke)
                    {
                        appdomain.Invoke(m_Method_CancelInvoke, instance);
                    }
                }
            }

            /// <summary>
            /// appdomain.Invoke is the runtime's call entry and has nothing to do with this
            /// method's own name. The script method is found by the name Invoke with two
            /// parameters.
            /// </summary>
            public new void Invoke(string arg0, float arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Invoke)
                    {
                        m_Method_Invoke = s_Type.GetMethod("Invoke", 2, false);
                        m_bIfGotMethod_Invoke = true;
                    }

                    if (m_bIfGotMethod_Invoke)
                    {
                        // The method name and delay go to the script in order, as its first and
                        // second arguments.
                        appdomain.Invoke(m_Method_Invoke, instance, arg0, arg1);
                    }
                }
            }

            /// <summary>
            /// Looked up with three parameters, and the name, delay and repeat interval are passed
            /// in that order.
            /// </summary>
            public new void InvokeRepeating(string arg0, float arg1, float arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_InvokeRepeating)
                    {
                        m_Method_InvokeRepeating = s_Type.GetMethod("InvokeRepeating", 3, false);
                        m_bIfGotMethod_InvokeRepeating = true;
                    }

                    if (m_bIfGotMethod_InvokeRepeating)
                    {
                        appdomain.Invoke(m_Method_InvokeRepeating, instance, arg0, arg1, arg2);
                    }
                }
            }

            /// <summary>
            /// String-name overload only. It is looked up by name with one parameter, and an
            /// unbound adaptor returns a null Coroutine.
            /// </summary>
            public new UnityEngine.Coroutine StartCoroutine(string arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StartCoroutine)
                    {
                        m_Method_StartCoroutine = s_Type.GetMethod("StartCoroutine", 1, false);
                        m_bIfGotMethod_StartCoroutine = true;
                    }

                    if (m_bIfGotMethod_StartCoroutine)
                    {
                        // The script's result is cast to UnityEngine.Coroutine, so a script that
                        // returns another object type makes the cast throw.
                        return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine, instance, arg0);
                    }
                }

                return default(UnityEngine.Coroutine);
            }

            /// <summary>
            /// Takes the IEnumerator and hands it to the script's StartCoroutine_Auto. The base
            /// engine method is not called here.
            /// </summary>
            public new UnityEngine.Coroutine StartCoroutine_Auto(System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        m_Method_StartCoroutine_Auto = s_Type.GetMethod("StartCoroutine_Auto", 1, false);
                        m_bIfGotMethod_StartCoroutine_Auto = true;
                    }

                    if (m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine_Auto, instance, arg0);
                    }
                }

                return default(UnityEngine.Coroutine);
            }

            /// <summary>
            /// Forwards the enumerator to the script's StopCoroutine and returns nothing.
            /// </summary>
            public new void StopCoroutine(System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopCoroutine)
                    {
                        m_Method_StopCoroutine = s_Type.GetMethod("StopCoroutine", 1, false);
                        m_bIfGotMethod_StopCoroutine = true;
                    }

                    if (m_bIfGotMethod_StopCoroutine)
                    {
                        appdomain.Invoke(m_Method_StopCoroutine, instance, arg0);
                    }
                }
            }

            /// <summary>
            /// Hides StopAllCoroutines. Engine code calling it through a MonoBehaviour reference
            /// still runs the engine version, not this one.
            /// </summary>
            public new void StopAllCoroutines()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopAllCoroutines)
                    {
                        m_Method_StopAllCoroutines = s_Type.GetMethod("StopAllCoroutines", 0, false);
                        m_bIfGotMethod_StopAllCoroutines = true;
                    }

                    if (m_bIfGotMethod_StopAllCoroutines)
                    {
                        appdomain.Invoke(m_Method_StopAllCoroutines, instance);
                    }
                }
            }

            /// <summary>
            /// Bool property forwarded to the script. Its getter and setter resolve separately on
            /// first use.
            /// </summary>
            public new bool useGUILayout
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_useGUILayout)
                        {
                            m_Method_get_useGUILayout = s_Type.GetMethod("get_useGUILayout", 0, false);
                            m_bIfGotMethod_get_useGUILayout = true;
                        }

                        if (m_bIfGotMethod_get_useGUILayout)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_useGUILayout, instance);
                        }
                    }

                    return default(bool);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_useGUILayout)
                        {
                            m_Method_set_useGUILayout = s_Type.GetMethod("set_useGUILayout", 1, false);
                            m_bIfGotMethod_set_useGUILayout = true;
                        }

                        if (m_bIfGotMethod_set_useGUILayout)
                        {
                            appdomain.Invoke(m_Method_set_useGUILayout, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Bool property forwarded to the script. An unbound adaptor reads false.
            /// </summary>
            public new bool runInEditMode
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_runInEditMode)
                        {
                            m_Method_get_runInEditMode = s_Type.GetMethod("get_runInEditMode", 0, false);
                            m_bIfGotMethod_get_runInEditMode = true;
                        }

                        if (m_bIfGotMethod_get_runInEditMode)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_runInEditMode, instance);
                        }
                    }

                    return default(bool);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_runInEditMode)
                        {
                            m_Method_set_runInEditMode = s_Type.GetMethod("set_runInEditMode", 1, false);
                            m_bIfGotMethod_set_runInEditMode = true;
                        }

                        if (m_bIfGotMethod_set_runInEditMode)
                        {
                            appdomain.Invoke(m_Method_set_runInEditMode, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Hides Behaviour.enabled. Setting it through the Adaptor type goes to the script's
            /// setter and does not itself set the engine flag.
            /// </summary>
            public new bool enabled
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_enabled)
                        {
                            m_Method_get_enabled = s_Type.GetMethod("get_enabled", 0, false);
                            m_bIfGotMethod_get_enabled = true;
                        }

                        if (m_bIfGotMethod_get_enabled)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_enabled, instance);
                        }
                    }

                    return default(bool);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_enabled)
                        {
                            m_Method_set_enabled = s_Type.GetMethod("set_enabled", 1, false);
                            m_bIfGotMethod_set_enabled = true;
                        }

                        if (m_bIfGotMethod_set_enabled)
                        {
                            appdomain.Invoke(m_Method_set_enabled, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Read-only, so only a getter is looked up. An unbound adaptor reads false even when
            /// the component is active.
            /// </summary>
            public new bool isActiveAndEnabled
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            m_Method_get_isActiveAndEnabled = s_Type.GetMethod("get_isActiveAndEnabled", 0, false);
                            m_bIfGotMethod_get_isActiveAndEnabled = true;
                        }

                        if (m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_isActiveAndEnabled, instance);
                        }
                    }

                    return default(bool);
                }
            }

            /// <summary>
            /// Hides Component.transform. Through the Adaptor type the script supplies the
            /// Transform, and an unbound adaptor returns null instead of its own transform.
            /// </summary>
            public new UnityEngine.Transform transform
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_transform)
                        {
                            m_Method_get_transform = s_Type.GetMethod("get_transform", 0, false);
                            m_bIfGotMethod_get_transform = true;
                        }

                        if (m_bIfGotMethod_get_transform)
                        {
                            return (UnityEngine.Transform)appdomain.Invoke(m_Method_get_transform, instance);
                        }
                    }

                    return default(UnityEngine.Transform);
                }
            }

            /// <summary>
            /// Same as transform: the GameObject comes from the script's getter, and an unbound
            /// adaptor returns null.
            /// </summary>
            public new UnityEngine.GameObject gameObject
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_gameObject)
                        {
                            m_Method_get_gameObject = s_Type.GetMethod("get_gameObject", 0, false);
                            m_bIfGotMethod_get_gameObject = true;
                        }

                        if (m_bIfGotMethod_get_gameObject)
                        {
                            return (UnityEngine.GameObject)appdomain.Invoke(m_Method_get_gameObject, instance);
                        }
                    }

                    return default(UnityEngine.GameObject);
                }
            }

            /// <summary>
            /// Type-argument overload only. The System.Type argument is forwarded, and the result
            /// is cast to Component.
            /// </summary>
            public new UnityEngine.Component GetComponent(System.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponent)
                    {
                        m_Method_GetComponent = s_Type.GetMethod("GetComponent", 1, false);
                        m_bIfGotMethod_GetComponent = true;
                    }

                    if (m_bIfGotMethod_GetComponent)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponent, instance, arg0);
                    }
                }

                return default(UnityEngine.Component);
            }

            /// <summary>
            /// Two-parameter overload. The type and the include-inactive flag are passed in that
            /// order.
            /// </summary>
            public new UnityEngine.Component GetComponentInChildren(System.Type arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentInChildren)
                    {
                        m_Method_GetComponentInChildren = s_Type.GetMethod("GetComponentInChildren", 2, false);
                        m_bIfGotMethod_GetComponentInChildren = true;
                    }

                    if (m_bIfGotMethod_GetComponentInChildren)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInChildren, instance, arg0, arg1);
                    }
                }

                return default(UnityEngine.Component);
            }

            /// <summary>
            /// Array-returning lookup. The script's result is cast to Component[], and an unbound
            /// adaptor returns null rather than an empty array.
            /// </summary>
            public new UnityEngine.Component[] GetComponentsInChildren(System.Type arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentsInChildren)
                    {
                        m_Method_GetComponentsInChildren = s_Type.GetMethod("GetComponentsInChildren", 2, false);
                        m_bIfGotMethod_GetComponentsInChildren = true;
                    }

                    if (m_bIfGotMethod_GetComponentsInChildren)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInChildren, instance, arg0, arg1);
                    }
                }

                return default(UnityEngine.Component[]);
            }

            /// <summary>
            /// One-parameter overload, looked up by name and one parameter.
            /// </summary>
            public new UnityEngine.Component GetComponentInParent(System.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentInParent)
                    {
                        m_Method_GetComponentInParent = s_Type.GetMethod("GetComponentInParent", 1, false);
                        m_bIfGotMethod_GetComponentInParent = true;
                    }

                    if (m_bIfGotMethod_GetComponentInParent)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInParent, instance, arg0);
                    }
                }

                return default(UnityEngine.Component);
            }

            /// <summary>
            /// The type and flag are forwarded, and the result is cast to Component[]. An unbound
            /// adaptor returns null.
            /// </summary>
            public new UnityEngine.Component[] GetComponentsInParent(System.Type arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentsInParent)
                    {
                        m_Method_GetComponentsInParent = s_Type.GetMethod("GetComponentsInParent", 2, false);
                        m_bIfGotMethod_GetComponentsInParent = true;
                    }

                    if (m_bIfGotMethod_GetComponentsInParent)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInParent, instance, arg0, arg1);
                    }
                }

                return default(UnityEngine.Component[]);
            }

            /// <summary>
            /// Returns the script's Component[] for the given type, or null when unbound.
            /// </summary>
            public new UnityEngine.Component[] GetComponents(System.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponents)
                    {
                        m_Method_GetComponents = s_Type.GetMethod("GetComponents", 1, false);
                        m_bIfGotMethod_GetComponents = true;
                    }

                    if (m_bIfGotMethod_GetComponents)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponents, instance, arg0);
                    }
                }

                return default(UnityEngine.Component[]);
            }

            /// <summary>
            /// Tag string through the script's getter and setter. An unbound adaptor returns null,
            /// not an empty tag.
            /// </summary>
            public new string tag
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_tag)
                        {
                            m_Method_get_tag = s_Type.GetMethod("get_tag", 0, false);
                            m_bIfGotMethod_get_tag = true;
                        }

                        if (m_bIfGotMethod_get_tag)
                        {
                            return (string)appdomain.Invoke(m_Method_get_tag, instance);
                        }
                    }

                    return default(string);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_tag)
                        {
                            m_Method_set_tag = s_Type.GetMethod("set_tag", 1, false);
                            m_bIfGotMethod_set_tag = true;
                        }

                        if (m_bIfGotMethod_set_tag)
                        {
                            appdomain.Invoke(m_Method_set_tag, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// The tag to test goes to the script, which gives the bool answer. An unbound adaptor
            /// answers false for every tag.
            /// </summary>
            public new bool CompareTag(string arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CompareTag)
                    {
                        m_Method_CompareTag = s_Type.GetMethod("CompareTag", 1, false);
                        m_bIfGotMethod_CompareTag = true;
                    }

                    if (m_bIfGotMethod_CompareTag)
                    {
                        return (bool)appdomain.Invoke(m_Method_CompareTag, instance, arg0);
                    }
                }

                return default(bool);
            }

            /// <summary>
            /// Three-argument form: method name, argument object and SendMessageOptions, forwarded
            /// in order.
            /// </summary>
            public new void SendMessageUpwards(string arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SendMessageUpwards)
                    {
                        m_Method_SendMessageUpwards = s_Type.GetMethod("SendMessageUpwards", 3, false);
                        m_bIfGotMethod_SendMessageUpwards = true;
                    }

                    if (m_bIfGotMethod_SendMessageUpwards)
                    {
                        appdomain.Invoke(m_Method_SendMessageUpwards, instance, arg0, arg1, arg2);
                    }
                }
            }

            /// <summary>
            /// Two-argument form. It is looked up with two parameters, so it does not reach a
            /// script SendMessage with another count.
            /// </summary>
            public new void SendMessage(string arg0, UnityEngine.Object arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SendMessage)
                    {
                        m_Method_SendMessage = s_Type.GetMethod("SendMessage", 2, false);
                        m_bIfGotMethod_SendMessage = true;
                    }

                    if (m_bIfGotMethod_SendMessage)
                    {
                        appdomain.Invoke(m_Method_SendMessage, instance, arg0, arg1);
                    }
                }
            }

            /// <summary>
            /// Same three arguments and order as SendMessageUpwards, with its own cached handle.
            /// </summary>
            public new void BroadcastMessage(string arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_BroadcastMessage)
                    {
                        m_Method_BroadcastMessage = s_Type.GetMethod("BroadcastMessage", 3, false);
                        m_bIfGotMethod_BroadcastMessage = true;
                    }

                    if (m_bIfGotMethod_BroadcastMessage)
                    {
                        appdomain.Invoke(m_Method_BroadcastMessage, instance, arg0, arg1, arg2);
                    }
                }
            }

            /// <summary>
            /// Getter-only. The script's result is cast to Component, and an unbound adaptor
            /// returns null.
            /// </summary>
            public new UnityEngine.Component rigidbody
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rigidbody)
                        {
                            m_Method_get_rigidbody = s_Type.GetMethod("get_rigidbody", 0, false);
                            m_bIfGotMethod_get_rigidbody = true;
                        }

                        if (m_bIfGotMethod_get_rigidbody)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only. The result is cast to Component.
            /// </summary>
            public new UnityEngine.Component rigidbody2D
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rigidbody2D)
                        {
                            m_Method_get_rigidbody2D = s_Type.GetMethod("get_rigidbody2D", 0, false);
                            m_bIfGotMethod_get_rigidbody2D = true;
                        }

                        if (m_bIfGotMethod_get_rigidbody2D)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody2D, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only. Callers get a Component and cast it themselves.
            /// </summary>
            public new UnityEngine.Component camera
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_camera)
                        {
                            m_Method_get_camera = s_Type.GetMethod("get_camera", 0, false);
                            m_bIfGotMethod_get_camera = true;
                        }

                        if (m_bIfGotMethod_get_camera)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_camera, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_light.
            /// </summary>
            public new UnityEngine.Component light
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_light)
                        {
                            m_Method_get_light = s_Type.GetMethod("get_light", 0, false);
                            m_bIfGotMethod_get_light = true;
                        }

                        if (m_bIfGotMethod_get_light)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_light, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_animation.
            /// </summary>
            public new UnityEngine.Component animation
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_animation)
                        {
                            m_Method_get_animation = s_Type.GetMethod("get_animation", 0, false);
                            m_bIfGotMethod_get_animation = true;
                        }

                        if (m_bIfGotMethod_get_animation)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_animation, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_constantForce.
            /// </summary>
            public new UnityEngine.Component constantForce
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_constantForce)
                        {
                            m_Method_get_constantForce = s_Type.GetMethod("get_constantForce", 0, false);
                            m_bIfGotMethod_get_constantForce = true;
                        }

                        if (m_bIfGotMethod_get_constantForce)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_constantForce, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_renderer.
            /// </summary>
            public new UnityEngine.Component renderer
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_renderer)
                        {
                            m_Method_get_renderer = s_Type.GetMethod("get_renderer", 0, false);
                            m_bIfGotMethod_get_renderer = true;
                        }

                        if (m_bIfGotMethod_get_renderer)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_renderer, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_audio.
            /// </summary>
            public new UnityEngine.Component audio
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_audio)
                        {
                            m_Method_get_audio = s_Type.GetMethod("get_audio", 0, false);
                            m_bIfGotMethod_get_audio = true;
                        }

                        if (m_bIfGotMethod_get_audio)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_audio, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_guiText.
            /// </summary>
            public new UnityEngine.Component guiText
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiText)
                        {
                            m_Method_get_guiText = s_Type.GetMethod("get_guiText", 0, false);
                            m_bIfGotMethod_get_guiText = true;
                        }

                        if (m_bIfGotMethod_get_guiText)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiText, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_networkView.
            /// </summary>
            public new UnityEngine.Component networkView
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_networkView)
                        {
                            m_Method_get_networkView = s_Type.GetMethod("get_networkView", 0, false);
                            m_bIfGotMethod_get_networkView = true;
                        }

                        if (m_bIfGotMethod_get_networkView)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_networkView, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_guiElement.
            /// </summary>
            public new UnityEngine.Component guiElement
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiElement)
                        {
                            m_Method_get_guiElement = s_Type.GetMethod("get_guiElement", 0, false);
                            m_bIfGotMethod_get_guiElement = true;
                        }

                        if (m_bIfGotMethod_get_guiElement)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiElement, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_guiTexture.
            /// </summary>
            public new UnityEngine.Component guiTexture
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiTexture)
                        {
                            m_Method_get_guiTexture = s_Type.GetMethod("get_guiTexture", 0, false);
                            m_bIfGotMethod_get_guiTexture = true;
                        }

                        if (m_bIfGotMethod_get_guiTexture)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiTexture, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_collider.
            /// </summary>
            public new UnityEngine.Component collider
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_collider)
                        {
                            m_Method_get_collider = s_Type.GetMethod("get_collider", 0, false);
                            m_bIfGotMethod_get_collider = true;
                        }

                        if (m_bIfGotMethod_get_collider)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_collider2D.
            /// </summary>
            public new UnityEngine.Component collider2D
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_collider2D)
                        {
                            m_Method_get_collider2D = s_Type.GetMethod("get_collider2D", 0, false);
                            m_bIfGotMethod_get_collider2D = true;
                        }

                        if (m_bIfGotMethod_get_collider2D)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider2D, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_hingeJoint.
            /// </summary>
            public new UnityEngine.Component hingeJoint
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hingeJoint)
                        {
                            m_Method_get_hingeJoint = s_Type.GetMethod("get_hingeJoint", 0, false);
                            m_bIfGotMethod_get_hingeJoint = true;
                        }

                        if (m_bIfGotMethod_get_hingeJoint)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_hingeJoint, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Getter-only, forwarded through get_particleSystem.
            /// </summary>
            public new UnityEngine.Component particleSystem
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_particleSystem)
                        {
                            m_Method_get_particleSystem = s_Type.GetMethod("get_particleSystem", 0, false);
                            m_bIfGotMethod_get_particleSystem = true;
                        }

                        if (m_bIfGotMethod_get_particleSystem)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_particleSystem, instance);
                        }
                    }

                    return default(UnityEngine.Component);
                }
            }

            /// <summary>
            /// Hides GetInstanceID. Through the Adaptor type the id comes from the script, and an
            /// unbound adaptor returns 0.
            /// </summary>
            public new int GetInstanceID()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetInstanceID)
                    {
                        m_Method_GetInstanceID = s_Type.GetMethod("GetInstanceID", 0, false);
                        m_bIfGotMethod_GetInstanceID = true;
                    }

                    if (m_bIfGotMethod_GetInstanceID)
                    {
                        return (int)appdomain.Invoke(m_Method_GetInstanceID, instance);
                    }
                }

                return default(int);
            }

            /// <summary>
            /// As an override, this is what hash-based collections call for the adaptor. For
            /// example, two unbound adaptors both hash to 0.
            /// </summary>
            public override int GetHashCode()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetHashCode)
                    {
                        m_Method_GetHashCode = s_Type.GetMethod("GetHashCode", 0, false);
                        m_bIfGotMethod_GetHashCode = true;
                    }

                    if (m_Method_GetHashCode != null)
                    {
                        return (int)appdomain.Invoke(m_Method_GetHashCode, instance);
                    }

                    // The script has no GetHashCode, so the engine object's own hash is used.
                    return base.GetHashCode();
                }

                return default(int);
            }

            /// <summary>
            /// A separate overload taking UnityEngine.Object. Calls with an object-typed argument,
            /// and hash collections, still use the inherited Equals(object).
            /// </summary>
            public new bool Equals(UnityEngine.Object arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Equals)
                    {
                        m_Method_Equals = s_Type.GetMethod("Equals", 1, false);
                        m_bIfGotMethod_Equals = true;
                    }

                    if (m_bIfGotMethod_Equals)
                    {
                        return (bool)appdomain.Invoke(m_Method_Equals, instance, arg0);
                    }
                }

                return default(bool);
            }

            /// <summary>
            /// Name string through the script. An unbound adaptor returns null, not the
            /// GameObject's name.
            /// </summary>
            public new string name
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_name)
                        {
                            m_Method_get_name = s_Type.GetMethod("get_name", 0, false);
                            m_bIfGotMethod_get_name = true;
                        }

                        if (m_bIfGotMethod_get_name)
                        {
                            return (string)appdomain.Invoke(m_Method_get_name, instance);
                        }
                    }

                    return default(string);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_name)
                        {
                            m_Method_set_name = s_Type.GetMethod("set_name", 1, false);
                            m_bIfGotMethod_set_name = true;
                        }

                        if (m_bIfGotMethod_set_name)
                        {
                            appdomain.Invoke(m_Method_set_name, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// HideFlags enum through the script. Unbound reads return the member with value 0.
            /// </summary>
            public new UnityEngine.HideFlags hideFlags
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hideFlags)
                        {
                            m_Method_get_hideFlags = s_Type.GetMethod("get_hideFlags", 0, false);
                            m_bIfGotMethod_get_hideFlags = true;
                        }

                        if (m_bIfGotMethod_get_hideFlags)
                        {
                            return (UnityEngine.HideFlags)appdomain.Invoke(m_Method_get_hideFlags, instance);
                        }
                    }

                    return default(UnityEngine.HideFlags);
                }

                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_hideFlags)
                        {
                            m_Method_set_hideFlags = s_Type.GetMethod("set_hideFlags", 1, false);
                            m_bIfGotMethod_set_hideFlags = true;
                        }

                        if (m_bIfGotMethod_set_hideFlags)
                        {
                            appdomain.Invoke(m_Method_set_hideFlags, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// As an override, string formatting and concatenation of the adaptor use this result.
            /// An unbound adaptor returns null.
            /// </summary>
            public override System.String ToString()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_ToString)
                    {
                        m_Method_ToString = s_Type.GetMethod("ToString", 0, false);
                        m_bIfGotMethod_ToString = true;
                    }

                    if (m_bIfGotMethod_ToString)
                    {
                        return (System.String)appdomain.Invoke(m_Method_ToString, instance);
                    }
                }

                return default(System.String);
            }

            /// <summary>
            /// Hides GetType. For example, ((object)adaptor).GetType() still returns the Adaptor
            /// type, while adaptor.GetType() through the Adaptor type asks the script.
            /// </summary>
            public new System.Type GetType()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetType)
                    {
                        m_Method_GetType = s_Type.GetMethod("GetType", 0, false);
                        m_bIfGotMethod_GetType = true;
                    }

                    if (m_bIfGotMethod_GetType)
                    {
                        return (System.Type)appdomain.Invoke(m_Method_GetType, instance);
                    }
                }

                return default(System.Type);
            }
        }
    }
}
