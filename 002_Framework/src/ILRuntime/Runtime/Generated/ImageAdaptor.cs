/*
 * Lets scripts run by the ILRuntime interpreter extend Unity's UI Image. ImageAdaptor tells the
 * runtime which CLR base type scripts may inherit from and builds one Adaptor per script object.
 * Adaptor is a real Image subclass that forwards its members to that script object, and the
 * constructor records the script type that every later lookup searches. Each forwarding member
 * takes the same path: it does nothing special when no script object is attached, looks the script
 * method up by name and parameter count on first use, caches it behind a flag, then calls it
 * through AppDomain.Invoke and casts the boxed result. The AppDomain reference and the most
 * recently constructed type are static, so every Adaptor shares them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Generated;
namespace ILRuntime.Runtime.Generated
{
    public class ImageAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// The CLR class a script may name as its base. Script classes deriving from
        /// UnityEngine.UI.Image are matched to this adaptor through this type.
        /// </summary>
        public override Type BaseCLRType
        {
            get { return typeof(UnityEngine.UI.Image); }
        }

        /// <summary>
        /// The CLR class actually instantiated on the native side, the nested Adaptor below, which
        /// inherits from Image and so can be treated as an Image by Unity code.
        /// </summary>
        public override Type AdaptorType
        {
            get { return typeof(Adaptor); }
        }

        /// <summary>
        /// Builds the CLR-side object for one script instance. Every member of the returned Adaptor
        /// forwards to the instance given here, through the appdomain given here, which the
        /// constructor also stores statically for all Adaptors.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        /// <summary>
        /// An Image that hands its behaviour to an interpreted object. Members declared override
        /// take part in virtual dispatch, so Unity's own Image, Graphic and layout code reaches the
        /// script through them. Members declared new only hide the base member, so they run only
        /// when the caller's reference is typed as Adaptor; calls through an Image, Graphic or
        /// Component reference go to Unity's original implementation.
        /// </summary>
        public class Adaptor : UnityEngine.UI.Image, CrossBindingAdaptorType
        {
            /// <summary>
            /// Per Adaptor, so each one looks up methods on the type of its own script object.
            /// </summary>
            ILType s_Type;
            /// <summary>
            /// The type constructed most recently, used only by the static member, which has no
            /// instance of its own.
            /// </summary>
            static ILType s_LastType;
            /// <summary>
            /// Static and overwritten by each constructor. It is also reachable through
            /// the AppDomain property setter, which changes it for every Adaptor at once.
            /// </summary>
            static ILRuntime.Runtime.Enviorment.AppDomain appdomain;
            /// <summary>
            /// The interpreted object every forwarding member targets. While it is null, each
            /// member skips the script and returns its fallback value, or does nothing for void
            /// members.
            /// </summary>
            ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
            /// <summary>
            /// Holds the full name of the script type, copied once in the two-argument constructor.
            /// It is not refreshed when ILInstance is assigned later, so after a swap it can name a
            /// different type from s_Type.
            /// </summary>
            public string m_pszClassName;
            /// <summary>
            /// Each member has a flag and IMethod pair. The flag is set whether or not the lookup
            /// found a method, so each lookup runs at most once per Adaptor; the cached IMethod is
            /// then reused on every later call.
            /// </summary>
            bool m_bIfGotMethod_get_sprite;
            IMethod m_Method_get_sprite;
            bool m_bIfGotMethod_set_sprite;
            IMethod m_Method_set_sprite;
            bool m_bIfGotMethod_get_overrideSprite;
            IMethod m_Method_get_overrideSprite;
            bool m_bIfGotMethod_set_overrideSprite;
            IMethod m_Method_set_overrideSprite;
            bool m_bIfGotMethod_get_type;
            IMethod m_Method_get_type;
            bool m_bIfGotMethod_set_type;
            IMethod m_Method_set_type;
            bool m_bIfGotMethod_get_preserveAspect;
            IMethod m_Method_get_preserveAspect;
            bool m_bIfGotMethod_set_preserveAspect;
            IMethod m_Method_set_preserveAspect;
            bool m_bIfGotMethod_get_fillCenter;
            IMethod m_Method_get_fillCenter;
            bool m_bIfGotMethod_set_fillCenter;
            IMethod m_Method_set_fillCenter;
            bool m_bIfGotMethod_get_fillMethod;
            IMethod m_Method_get_fillMethod;
            bool m_bIfGotMethod_set_fillMethod;
            IMethod m_Method_set_fillMethod;
            bool m_bIfGotMethod_get_fillAmount;
            IMethod m_Method_get_fillAmount;
            bool m_bIfGotMethod_set_fillAmount;
            IMethod m_Method_set_fillAmount;
            bool m_bIfGotMethod_get_fillClockwise;
            IMethod m_Method_get_fillClockwise;
            bool m_bIfGotMethod_set_fillClockwise;
            IMethod m_Method_set_fillClockwise;
            bool m_bIfGotMethod_get_fillOrigin;
            IMethod m_Method_get_fillOrigin;
            bool m_bIfGotMethod_set_fillOrigin;
            IMethod m_Method_set_fillOrigin;
            bool m_bIfGotMethod_get_eventAlphaThreshold;
            IMethod m_Method_get_eventAlphaThreshold;
            bool m_bIfGotMethod_set_eventAlphaThreshold;
            IMethod m_Method_set_eventAlphaThreshold;
            bool m_bIfGotMethod_get_alphaHitTestMinimumThreshold;
            IMethod m_Method_get_alphaHitTestMinimumThreshold;
            bool m_bIfGotMethod_set_alphaHitTestMinimumThreshold;
            IMethod m_Method_set_alphaHitTestMinimumThreshold;
            bool m_bIfGotMethod_get_useSpriteMesh;
            IMethod m_Method_get_useSpriteMesh;
            bool m_bIfGotMethod_set_useSpriteMesh;
            IMethod m_Method_set_useSpriteMesh;
            /// <summary>
            /// Unlike the other pairs these are static, because the member they serve is static.
            /// The first Adaptor-wide lookup settles them for every Adaptor in the process.
            /// </summary>
            static bool m_bIfGotMethod_get_defaultETC1GraphicMaterial;
            static IMethod m_Method_get_defaultETC1GraphicMaterial;
            bool m_bIfGotMethod_get_mainTexture;
            IMethod m_Method_get_mainTexture;
            bool m_bIfGotMethod_get_hasBorder;
            IMethod m_Method_get_hasBorder;
            bool m_bIfGotMethod_get_pixelsPerUnit;
            IMethod m_Method_get_pixelsPerUnit;
            bool m_bIfGotMethod_get_material;
            IMethod m_Method_get_material;
            bool m_bIfGotMethod_set_material;
            IMethod m_Method_set_material;
            bool m_bIfGotMethod_OnBeforeSerialize;
            IMethod m_Method_OnBeforeSerialize;
            bool m_bIfGotMethod_OnAfterDeserialize;
            IMethod m_Method_OnAfterDeserialize;
            bool m_bIfGotMethod_SetNativeSize;
            IMethod m_Method_SetNativeSize;
            bool m_bIfGotMethod_CalculateLayoutInputHorizontal;
            IMethod m_Method_CalculateLayoutInputHorizontal;
            bool m_bIfGotMethod_CalculateLayoutInputVertical;
            IMethod m_Method_CalculateLayoutInputVertical;
            bool m_bIfGotMethod_get_minWidth;
            IMethod m_Method_get_minWidth;
            bool m_bIfGotMethod_get_preferredWidth;
            IMethod m_Method_get_preferredWidth;
            bool m_bIfGotMethod_get_flexibleWidth;
            IMethod m_Method_get_flexibleWidth;
            bool m_bIfGotMethod_get_minHeight;
            IMethod m_Method_get_minHeight;
            bool m_bIfGotMethod_get_preferredHeight;
            IMethod m_Method_get_preferredHeight;
            bool m_bIfGotMethod_get_flexibleHeight;
            IMethod m_Method_get_flexibleHeight;
            bool m_bIfGotMethod_get_layoutPriority;
            IMethod m_Method_get_layoutPriority;
            bool m_bIfGotMethod_IsRaycastLocationValid;
            IMethod m_Method_IsRaycastLocationValid;
            bool m_bIfGotMethod_get_onCullStateChanged;
            IMethod m_Method_get_onCullStateChanged;
            bool m_bIfGotMethod_set_onCullStateChanged;
            IMethod m_Method_set_onCullStateChanged;
            bool m_bIfGotMethod_get_maskable;
            IMethod m_Method_get_maskable;
            bool m_bIfGotMethod_set_maskable;
            IMethod m_Method_set_maskable;
            bool m_bIfGotMethod_GetModifiedMaterial;
            IMethod m_Method_GetModifiedMaterial;
            bool m_bIfGotMethod_Cull;
            IMethod m_Method_Cull;
            bool m_bIfGotMethod_SetClipRect;
            IMethod m_Method_SetClipRect;
            bool m_bIfGotMethod_ParentMaskStateChanged;
            IMethod m_Method_ParentMaskStateChanged;
            bool m_bIfGotMethod_RecalculateClipping;
            IMethod m_Method_RecalculateClipping;
            bool m_bIfGotMethod_RecalculateMasking;
            IMethod m_Method_RecalculateMasking;
            bool m_bIfGotMethod_get_color;
            IMethod m_Method_get_color;
            bool m_bIfGotMethod_set_color;
            IMethod m_Method_set_color;
            bool m_bIfGotMethod_get_raycastTarget;
            IMethod m_Method_get_raycastTarget;
            bool m_bIfGotMethod_set_raycastTarget;
            IMethod m_Method_set_raycastTarget;
            bool m_bIfGotMethod_SetAllDirty;
            IMethod m_Method_SetAllDirty;
            bool m_bIfGotMethod_SetLayoutDirty;
            IMethod m_Method_SetLayoutDirty;
            bool m_bIfGotMethod_SetVerticesDirty;
            IMethod m_Method_SetVerticesDirty;
            bool m_bIfGotMethod_SetMaterialDirty;
            IMethod m_Method_SetMaterialDirty;
            bool m_bIfGotMethod_get_depth;
            IMethod m_Method_get_depth;
            bool m_bIfGotMethod_get_rectTransform;
            IMethod m_Method_get_rectTransform;
            bool m_bIfGotMethod_get_canvas;
            IMethod m_Method_get_canvas;
            bool m_bIfGotMethod_get_canvasRenderer;
            IMethod m_Method_get_canvasRenderer;
            bool m_bIfGotMethod_get_defaultMaterial;
            IMethod m_Method_get_defaultMaterial;
            bool m_bIfGotMethod_get_materialForRendering;
            IMethod m_Method_get_materialForRendering;
            bool m_bIfGotMethod_OnCullingChanged;
            IMethod m_Method_OnCullingChanged;
            bool m_bIfGotMethod_Rebuild;
            IMethod m_Method_Rebuild;
            bool m_bIfGotMethod_LayoutComplete;
            IMethod m_Method_LayoutComplete;
            bool m_bIfGotMethod_GraphicUpdateComplete;
            IMethod m_Method_GraphicUpdateComplete;
            bool m_bIfGotMethod_OnRebuildRequested;
            IMethod m_Method_OnRebuildRequested;
            bool m_bIfGotMethod_Raycast;
            IMethod m_Method_Raycast;
            bool m_bIfGotMethod_PixelAdjustPoint;
            IMethod m_Method_PixelAdjustPoint;
            bool m_bIfGotMethod_GetPixelAdjustedRect;
            IMethod m_Method_GetPixelAdjustedRect;
            bool m_bIfGotMethod_CrossFadeColor;
            IMethod m_Method_CrossFadeColor;
            bool m_bIfGotMethod_CrossFadeAlpha;
            IMethod m_Method_CrossFadeAlpha;
            bool m_bIfGotMethod_RegisterDirtyLayoutCallback;
            IMethod m_Method_RegisterDirtyLayoutCallback;
            bool m_bIfGotMethod_UnregisterDirtyLayoutCallback;
            IMethod m_Method_UnregisterDirtyLayoutCallback;
            bool m_bIfGotMethod_RegisterDirtyVerticesCallback;
            IMethod m_Method_RegisterDirtyVerticesCallback;
            bool m_bIfGotMethod_UnregisterDirtyVerticesCallback;
            IMethod m_Method_UnregisterDirtyVerticesCallback;
            bool m_bIfGotMethod_RegisterDirtyMaterialCallback;
            IMethod m_Method_RegisterDirtyMaterialCallback;
            bool m_bIfGotMethod_UnregisterDirtyMaterialCallback;
            IMethod m_Method_UnregisterDirtyMaterialCallback;
            bool m_bIfGotMethod_IsActive;
            IMethod m_Method_IsActive;
            bool m_bIfGotMethod_IsDestroyed;
            IMethod m_Method_IsDestroyed;
            bool m_bIfGotMethod_IsInvoking;
            IMethod m_Method_IsInvoking;
            bool m_bIfGotMethod_CancelInvoke;
            IMethod m_Method_CancelInvoke;
            bool m_bIfGotMethod_Invoke;
            IMethod m_Method_Invoke;
            bool m_bIfGotMethod_InvokeRepeating;
            IMethod m_Method_InvokeRepeating;
            bool m_bIfGotMethod_StartCoroutine;
            IMethod m_Method_StartCoroutine;
            bool m_bIfGotMethod_StartCoroutine_Auto;
            IMethod m_Method_StartCoroutine_Auto;
            bool m_bIfGotMethod_StopCoroutine;
            IMethod m_Method_StopCoroutine;
            bool m_bIfGotMethod_StopAllCoroutines;
            IMethod m_Method_StopAllCoroutines;
            bool m_bIfGotMethod_get_useGUILayout;
            IMethod m_Method_get_useGUILayout;
            bool m_bIfGotMethod_set_useGUILayout;
            IMethod m_Method_set_useGUILayout;
            bool m_bIfGotMethod_get_runInEditMode;
            IMethod m_Method_get_runInEditMode;
            bool m_bIfGotMethod_set_runInEditMode;
            IMethod m_Method_set_runInEditMode;
            bool m_bIfGotMethod_get_enabled;
            IMethod m_Method_get_enabled;
            bool m_bIfGotMethod_set_enabled;
            IMethod m_Method_set_enabled;
            bool m_bIfGotMethod_get_isActiveAndEnabled;
            IMethod m_Method_get_isActiveAndEnabled;
            bool m_bIfGotMethod_get_transform;
            IMethod m_Method_get_transform;
            bool m_bIfGotMethod_get_gameObject;
            IMethod m_Method_get_gameObject;
            bool m_bIfGotMethod_GetComponent;
            IMethod m_Method_GetComponent;
            bool m_bIfGotMethod_GetComponentInChildren;
            IMethod m_Method_GetComponentInChildren;
            bool m_bIfGotMethod_GetComponentsInChildren;
            IMethod m_Method_GetComponentsInChildren;
            bool m_bIfGotMethod_GetComponentInParent;
            IMethod m_Method_GetComponentInParent;
            bool m_bIfGotMethod_GetComponentsInParent;
            IMethod m_Method_GetComponentsInParent;
            bool m_bIfGotMethod_GetComponents;
            IMethod m_Method_GetComponents;
            bool m_bIfGotMethod_get_tag;
            IMethod m_Method_get_tag;
            bool m_bIfGotMethod_set_tag;
            IMethod m_Method_set_tag;
            bool m_bIfGotMethod_CompareTag;
            IMethod m_Method_CompareTag;
            bool m_bIfGotMethod_SendMessageUpwards;
            IMethod m_Method_SendMessageUpwards;
            bool m_bIfGotMethod_SendMessage;
            IMethod m_Method_SendMessage;
            bool m_bIfGotMethod_BroadcastMessage;
            IMethod m_Method_BroadcastMessage;
            bool m_bIfGotMethod_get_rigidbody;
            IMethod m_Method_get_rigidbody;
            bool m_bIfGotMethod_get_rigidbody2D;
            IMethod m_Method_get_rigidbody2D;
            bool m_bIfGotMethod_get_camera;
            IMethod m_Method_get_camera;
            bool m_bIfGotMethod_get_light;
            IMethod m_Method_get_light;
            bool m_bIfGotMethod_get_animation;
            IMethod m_Method_get_animation;
            bool m_bIfGotMethod_get_constantForce;
            IMethod m_Method_get_constantForce;
            bool m_bIfGotMethod_get_renderer;
            IMethod m_Method_get_renderer;
            bool m_bIfGotMethod_get_audio;
            IMethod m_Method_get_audio;
            bool m_bIfGotMethod_get_guiText;
            IMethod m_Method_get_guiText;
            bool m_bIfGotMethod_get_networkView;
            IMethod m_Method_get_networkView;
            bool m_bIfGotMethod_get_guiElement;
            IMethod m_Method_get_guiElement;
            bool m_bIfGotMethod_get_guiTexture;
            IMethod m_Method_get_guiTexture;
            bool m_bIfGotMethod_get_collider;
            IMethod m_Method_get_collider;
            bool m_bIfGotMethod_get_collider2D;
            IMethod m_Method_get_collider2D;
            bool m_bIfGotMethod_get_hingeJoint;
            IMethod m_Method_get_hingeJoint;
            bool m_bIfGotMethod_get_particleSystem;
            IMethod m_Method_get_particleSystem;
            bool m_bIfGotMethod_GetInstanceID;
            IMethod m_Method_GetInstanceID;
            bool m_bIfGotMethod_GetHashCode;
            IMethod m_Method_GetHashCode;
            bool m_bIfGotMethod_Equals;
            IMethod m_Method_Equals;
            bool m_bIfGotMethod_get_name;
            IMethod m_Method_get_name;
            bool m_bIfGotMethod_set_name;
            IMethod m_Method_set_name;
            bool m_bIfGotMethod_get_hideFlags;
            IMethod m_Method_get_hideFlags;
            bool m_bIfGotMethod_set_hideFlags;
            IMethod m_Method_set_hideFlags;
            bool m_bIfGotMethod_ToString;
            IMethod m_Method_ToString;
            bool m_bIfGotMethod_GetType;
            IMethod m_Method_GetType;


            /// <summary>
            /// Leaves instance and s_Type null, so every member takes its fallback path until
            /// ILInstance is assigned. The static appdomain is not touched here.
            /// </summary>
            public Adaptor()
            {
            }

            /// <summary>
            /// Called from CreateCLRInstance. The order matters only in that pcInstance.Type is
            /// read first, so a null pcInstance throws a NullReferenceException before any field is
            /// assigned.
            /// </summary>
            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain pcAppdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance pcInstance)
            {
                // Fixes which type all lazy lookups on this Adaptor search. Because the IMethod
                // caches are filled later from this value, it must be set before any member is
                // used.
                s_Type = pcInstance.Type;
                // Also records the type statically for defaultETC1GraphicMaterial. When two
                // Adaptors are built in turn, the second one's type wins for that static member.
                s_LastType = s_Type;
                // Overwrites the appdomain shared by all Adaptors. With a single AppDomain in use
                // every constructor writes the same reference; with several, whichever constructor
                // ran last decides where every Adaptor's calls go.
                appdomain = pcAppdomain;
                instance = pcInstance;
                // Reads Type through the field just assigned, so this holds the same FullName as
                // pcInstance.Type.FullName.
                m_pszClassName = instance.Type.FullName;
            }

            /// <summary>
            /// Required by CrossBindingAdaptorType; the interpreter reads and writes the script
            /// object through it. This is the only way an Adaptor built with the parameterless
            /// constructor gets a script object.
            /// </summary>
            public ILRuntime.Runtime.Intepreter.ILTypeInstance ILInstance
            {
                get { return instance; }
                // Assigning null detaches the script, so every member falls back, but s_Type keeps
                // the old type. A non-null value moves s_Type to the new type, yet the cached
                // IMethod fields and their flags are not cleared, so any member already looked up
                // keeps calling the method found on the earlier type.
                set { instance = value; if (value != null) s_Type = value.Type; }
            }
            /// <summary>
            /// Exposes the static appdomain. Writing it redirects the Invoke calls of every
            /// Adaptor, not just this one.
            /// </summary>
            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain
            {
                get { return appdomain; }
                set { appdomain = value; }
            }
			
            /// <summary>
            /// A new property: it hides Image.sprite, so only code holding an Adaptor-typed
            /// reference reaches the script. Unity code that reads sprite through an Image
            /// reference still gets the base value.
            /// </summary>
            public new UnityEngine.Sprite sprite
            {
                get
                {
                    if (instance != null)
                    {
                        // First read: the flag is false, so the lookup runs once; every later read
                        // goes straight to the cached IMethod.
                        if (!m_bIfGotMethod_get_sprite)
                        {
                            // Looks up a zero-parameter get_sprite on this Adaptor's own script
                            // type. The count argument selects by arity, so the getter (0) and
                            // setter (1) are found separately.
                            m_Method_get_sprite = s_Type.GetMethod("get_sprite", 0);
                            // Set straight after the lookup, whatever it returned, so the next
                            // read skips it.
                            m_bIfGotMethod_get_sprite = true;
                        }
                        if (m_bIfGotMethod_get_sprite)
                        {
                            // Invoke returns object; the cast turns it back into a Sprite. A
                            // script value that is not a Sprite makes this cast throw an
                            // InvalidCastException.
                            return (UnityEngine.Sprite)appdomain.Invoke(m_Method_get_sprite, instance);
                        }
                    }
                    // Reached only when no script object is attached. The base Image's own sprite
                    // is not consulted, so a detached Adaptor reports null here even if the base
                    // has one.
                    return null;
                }
                // With no script object the value is dropped: nothing is stored on the base Image
                // either.
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_sprite)
                        {
                            m_Method_set_sprite = s_Type.GetMethod("set_sprite", 1);
                            m_bIfGotMethod_set_sprite = true;
                        }
                        if (m_bIfGotMethod_set_sprite)
                        {
                            // The value is passed through unchanged as the single argument,
                            // matching the parameter count of 1 used in the lookup above.
                            appdomain.Invoke(m_Method_set_sprite, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Same shape as sprite, with its own flag and cache. Hidden with new, so Image code
            /// reading overrideSprite internally still uses the base property.
            /// </summary>
            public new UnityEngine.Sprite overrideSprite
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_overrideSprite)
                        {
                            m_Method_get_overrideSprite = s_Type.GetMethod("get_overrideSprite", 0);
                            m_bIfGotMethod_get_overrideSprite = true;
                        }
                        if (m_bIfGotMethod_get_overrideSprite)
                        {
                            return (UnityEngine.Sprite)appdomain.Invoke(m_Method_get_overrideSprite, instance);
                        }
                    }
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_overrideSprite)
                        {
                            m_Method_set_overrideSprite = s_Type.GetMethod("set_overrideSprite", 1);
                            m_bIfGotMethod_set_overrideSprite = true;
                        }
                        if (m_bIfGotMethod_set_overrideSprite)
                        {
                            appdomain.Invoke(m_Method_set_overrideSprite, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// The nested enum type is Image.Type, written in full because the property itself is
            /// named type. Setting it here only calls the script; the base Image's type field is
            /// left alone.
            /// </summary>
            public new UnityEngine.UI.Image.Type type
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_type)
                        {
                            m_Method_get_type = s_Type.GetMethod("get_type", 0);
                            m_bIfGotMethod_get_type = true;
                        }
                        if (m_bIfGotMethod_get_type)
                        {
                            // The boxed result is unboxed to the enum. A script that returns a
                            // value boxed as some other type makes the cast throw.
                            return (UnityEngine.UI.Image.Type)appdomain.Invoke(m_Method_get_type, instance);
                        }
                    }
                    // default of an enum is the value whose underlying number is 0, returned
                    // whenever no script object is attached.
                    return default(UnityEngine.UI.Image.Type);
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_type)
                        {
                            m_Method_set_type = s_Type.GetMethod("set_type", 1);
                            m_bIfGotMethod_set_type = true;
                        }
                        if (m_bIfGotMethod_set_type)
                        {
                            appdomain.Invoke(m_Method_set_type, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Hides the base flag. For a boolean getter the script result must be a boxed bool;
            /// unboxing null or another type throws rather than falling back to false.
            /// </summary>
            public new bool preserveAspect
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_preserveAspect)
                        {
                            m_Method_get_preserveAspect = s_Type.GetMethod("get_preserveAspect", 0);
                            m_bIfGotMethod_get_preserveAspect = true;
                        }
                        if (m_bIfGotMethod_get_preserveAspect)
                        {
                            // Unboxing requires the exact type, so a script returning an int here
                            // fails at the cast.
                            return (bool)appdomain.Invoke(m_Method_get_preserveAspect, instance);
                        }
                    }
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_preserveAspect)
                        {
                            m_Method_set_preserveAspect = s_Type.GetMethod("set_preserveAspect", 1);
                            m_bIfGotMethod_set_preserveAspect = true;
                        }
                        if (m_bIfGotMethod_set_preserveAspect)
                        {
                            appdomain.Invoke(m_Method_set_preserveAspect, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Forwards both directions to the script; with no script object, reads give false and
            /// writes are ignored.
            /// </summary>
            public new bool fillCenter
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_fillCenter)
                        {
                            m_Method_get_fillCenter = s_Type.GetMethod("get_fillCenter", 0);
                            m_bIfGotMethod_get_fillCenter = true;
                        }
                        if (m_bIfGotMethod_get_fillCenter)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_fillCenter, instance);
                        }
                    }
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_fillCenter)
                        {
                            m_Method_set_fillCenter = s_Type.GetMethod("set_fillCenter", 1);
                            m_bIfGotMethod_set_fillCenter = true;
                        }
                        if (m_bIfGotMethod_set_fillCenter)
                        {
                            appdomain.Invoke(m_Method_set_fillCenter, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Enum-typed like type: reads unbox to Image.FillMethod and fall back to the enum's
            /// zero value.
            /// </summary>
            public new UnityEngine.UI.Image.FillMethod fillMethod
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_fillMethod)
                        {
                            m_Method_get_fillMethod = s_Type.GetMethod("get_fillMethod", 0);
                            m_bIfGotMethod_get_fillMethod = true;
                        }
                        if (m_bIfGotMethod_get_fillMethod)
                        {
                            return (UnityEngine.UI.Image.FillMethod)appdomain.Invoke(m_Method_get_fillMethod, instance);
                        }
                    }
                    return default(UnityEngine.UI.Image.FillMethod);
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_fillMethod)
                        {
                            m_Method_set_fillMethod = s_Type.GetMethod("set_fillMethod", 1);
                            m_bIfGotMethod_set_fillMethod = true;
                        }
                        if (m_bIfGotMethod_set_fillMethod)
                        {
                            appdomain.Invoke(m_Method_set_fillMethod, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Forwards the fill fraction. Nothing here clamps or checks the value: setting 1.5f
            /// passes 1.5f to the script as is, and any limiting is up to the script's setter.
            /// </summary>
            public new float fillAmount
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_fillAmount)
                        {
                            m_Method_get_fillAmount = s_Type.GetMethod("get_fillAmount", 0);
                            m_bIfGotMethod_get_fillAmount = true;
                        }
                        if (m_bIfGotMethod_get_fillAmount)
                        {
                            // Unboxing to float needs a boxed float; a script that returns a
                            // double, say 0.5, makes this cast throw rather than convert.
                            return (float)appdomain.Invoke(m_Method_get_fillAmount, instance);
                        }
                    }
                    // Fallback when detached is 0f, which reads as an empty fill to a caller, not
                    // as the base Image's value.
                    return 0f;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_fillAmount)
                        {
                            m_Method_set_fillAmount = s_Type.GetMethod("set_fillAmount", 1);
                            m_bIfGotMethod_set_fillAmount = true;
                        }
                        if (m_bIfGotMethod_set_fillAmount)
                        {
                            appdomain.Invoke(m_Method_set_fillAmount, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Boolean pair forwarded to the script; detached reads return false.
            /// </summary>
            public new bool fillClockwise
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_fillClockwise)
                        {
                            m_Method_get_fillClockwise = s_Type.GetMethod("get_fillClockwise", 0);
                            m_bIfGotMethod_get_fillClockwise = true;
                        }
                        if (m_bIfGotMethod_get_fillClockwise)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_fillClockwise, instance);
                        }
                    }
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_fillClockwise)
                        {
                            m_Method_set_fillClockwise = s_Type.GetMethod("set_fillClockwise", 1);
                            m_bIfGotMethod_set_fillClockwise = true;
                        }
                        if (m_bIfGotMethod_set_fillClockwise)
                        {
                            appdomain.Invoke(m_Method_set_fillClockwise, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// The origin is exchanged as a plain int in both directions; no range is checked here,
            /// so any int such as 7 reaches the script unchanged.
            /// </summary>
            public new int fillOrigin
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_fillOrigin)
                        {
                            m_Method_get_fillOrigin = s_Type.GetMethod("get_fillOrigin", 0);
                            m_bIfGotMethod_get_fillOrigin = true;
                        }
                        if (m_bIfGotMethod_get_fillOrigin)
                        {
                            return (int)appdomain.Invoke(m_Method_get_fillOrigin, instance);
                        }
                    }
                    return 0;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_fillOrigin)
                        {
                            m_Method_set_fillOrigin = s_Type.GetMethod("set_fillOrigin", 1);
                            m_bIfGotMethod_set_fillOrigin = true;
                        }
                        if (m_bIfGotMethod_set_fillOrigin)
                        {
                            appdomain.Invoke(m_Method_set_fillOrigin, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// A float pair with the same lookup-once rule as fillAmount; detached reads give 0f.
            /// </summary>
            public new float eventAlphaThreshold
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_eventAlphaThreshold)
                        {
                            m_Method_get_eventAlphaThreshold = s_Type.GetMethod("get_eventAlphaThreshold", 0);
                            m_bIfGotMethod_get_eventAlphaThreshold = true;
                        }
                        if (m_bIfGotMethod_get_eventAlphaThreshold)
                        {
                            return (float)appdomain.Invoke(m_Method_get_eventAlphaThreshold, instance);
                        }
                    }
                    return 0f;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_eventAlphaThreshold)
                        {
                            m_Method_set_eventAlphaThreshold = s_Type.GetMethod("set_eventAlphaThreshold", 1);
                            m_bIfGotMethod_set_eventAlphaThreshold = true;
                        }
                        if (m_bIfGotMethod_set_eventAlphaThreshold)
                        {
                            appdomain.Invoke(m_Method_set_eventAlphaThreshold, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Alpha threshold for hit testing, hidden with new. Unity's raycast code that reads
            /// this through an Image reference keeps using the base value, not the script's.
            /// </summary>
            public new float alphaHitTestMinimumThreshold
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_alphaHitTestMinimumThreshold)
                        {
                            m_Method_get_alphaHitTestMinimumThreshold = s_Type.GetMethod("get_alphaHitTestMinimumThreshold", 0);
                            m_bIfGotMethod_get_alphaHitTestMinimumThreshold = true;
                        }
                        if (m_bIfGotMethod_get_alphaHitTestMinimumThreshold)
                        {
                            return (float)appdomain.Invoke(m_Method_get_alphaHitTestMinimumThreshold, instance);
                        }
                    }
                    return 0f;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_alphaHitTestMinimumThreshold)
                        {
                            m_Method_set_alphaHitTestMinimumThreshold = s_Type.GetMethod("set_alphaHitTestMinimumThreshold", 1);
                            m_bIfGotMethod_set_alphaHitTestMinimumThreshold = true;
                        }
                        if (m_bIfGotMethod_set_alphaHitTestMinimumThreshold)
                        {
                            appdomain.Invoke(m_Method_set_alphaHitTestMinimumThreshold, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Boolean pair forwarded to the script; detached reads return false and writes are
            /// dropped.
            /// </summary>
            public new bool useSpriteMesh
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_useSpriteMesh)
                        {
                            m_Method_get_useSpriteMesh = s_Type.GetMethod("get_useSpriteMesh", 0);
                            m_bIfGotMethod_get_useSpriteMesh = true;
                        }
                        if (m_bIfGotMethod_get_useSpriteMesh)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_useSpriteMesh, instance);
                        }
                    }
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_useSpriteMesh)
                        {
                            m_Method_set_useSpriteMesh = s_Type.GetMethod("set_useSpriteMesh", 1);
                            m_bIfGotMethod_set_useSpriteMesh = true;
                        }
                        if (m_bIfGotMethod_set_useSpriteMesh)
                        {
                            appdomain.Invoke(m_Method_set_useSpriteMesh, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Static member: it has no instance guard and invokes with a null target. It depends
            /// on s_LastType and appdomain having been set by at least one constructed Adaptor, and
            /// reads null s_LastType otherwise.
            /// </summary>
            public static new UnityEngine.Material defaultETC1GraphicMaterial
            {
                // Because both the flag and the IMethod are static, the first call fixes the
                // method for the life of the process, even if later Adaptors record other types in
                // s_LastType.
                get
                {
                    if (!m_bIfGotMethod_get_defaultETC1GraphicMaterial)
                    {
                        // Searches whatever type the most recent constructor stored, not the type
                        // of any particular Adaptor.
                        m_Method_get_defaultETC1GraphicMaterial = s_LastType.GetMethod("get_defaultETC1GraphicMaterial", 0);
                        m_bIfGotMethod_get_defaultETC1GraphicMaterial = true;
                    }
                    if (m_bIfGotMethod_get_defaultETC1GraphicMaterial)
                    {
                        // The null second argument is the target, matching a static script member
                        // that has no instance.
                        return (UnityEngine.Material)appdomain.Invoke(m_Method_get_defaultETC1GraphicMaterial, null);
                    }
                    return null;
                }
            }

            /// <summary>
            /// Overrides the texture the base Graphic reads through virtual dispatch, so the script
            /// decides which texture the base rendering path sees. With no script object this
            /// returns null instead of the base Image's texture.
            /// </summary>
            public override UnityEngine.Texture mainTexture
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_mainTexture)
                        {
                            m_Method_get_mainTexture = s_Type.GetMethod("get_mainTexture", 0);
                            m_bIfGotMethod_get_mainTexture = true;
                        }
                        if (m_bIfGotMethod_get_mainTexture)
                        {
                            return (UnityEngine.Texture)appdomain.Invoke(m_Method_get_mainTexture, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Read-only and hidden; detached reads give false regardless of the base Image's
            /// sprite.
            /// </summary>
            public new bool hasBorder
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hasBorder)
                        {
                            m_Method_get_hasBorder = s_Type.GetMethod("get_hasBorder", 0);
                            m_bIfGotMethod_get_hasBorder = true;
                        }
                        if (m_bIfGotMethod_get_hasBorder)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_hasBorder, instance);
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Read-only and hidden; detached reads give 0f, so callers that divide by it must
            /// handle the zero themselves.
            /// </summary>
            public new float pixelsPerUnit
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_pixelsPerUnit)
                        {
                            m_Method_get_pixelsPerUnit = s_Type.GetMethod("get_pixelsPerUnit", 0);
                            m_bIfGotMethod_get_pixelsPerUnit = true;
                        }
                        if (m_bIfGotMethod_get_pixelsPerUnit)
                        {
                            return (float)appdomain.Invoke(m_Method_get_pixelsPerUnit, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// As an override, Unity's rendering path reads this. With no script object attached it
            /// returns the base Image's material.
            /// </summary>
            public override UnityEngine.Material material
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_material)
                        {
                            m_Method_get_material = s_Type.GetMethod("get_material", 0);
                            m_bIfGotMethod_get_material = true;
                        }
                        if (m_bIfGotMethod_get_material)
                        {
                            return (UnityEngine.Material)appdomain.Invoke(m_Method_get_material, instance);
                        }
                    }
                    return base.material;
                }
                // Unlike the getter, the setter has no base fallback: with no script object the
                // assignment is dropped and base.material is left as it was.
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_material)
                        {
                            m_Method_set_material = s_Type.GetMethod("set_material", 1);
                            m_bIfGotMethod_set_material = true;
                        }
                        if (m_bIfGotMethod_set_material)
                        {
                            appdomain.Invoke(m_Method_set_material, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Unity calls this before serializing the component. As an override it replaces the
            /// base callback entirely: with a script object only the script's method runs, and
            /// without one nothing runs, including the base Image's handling.
            /// </summary>
            public override void OnBeforeSerialize()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnBeforeSerialize)
                    {
                        m_Method_OnBeforeSerialize = s_Type.GetMethod("OnBeforeSerialize", 0);
                        m_bIfGotMethod_OnBeforeSerialize = true;
                    }
                    if (m_bIfGotMethod_OnBeforeSerialize)
                    {
                        appdomain.Invoke(m_Method_OnBeforeSerialize, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Counterpart of OnBeforeSerialize, run after Unity deserializes the component. The
            /// base Image's own post-load handling is not called on either path here.
            /// </summary>
            public override void OnAfterDeserialize()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnAfterDeserialize)
                    {
                        m_Method_OnAfterDeserialize = s_Type.GetMethod("OnAfterDeserialize", 0);
                        m_bIfGotMethod_OnAfterDeserialize = true;
                    }
                    if (m_bIfGotMethod_OnAfterDeserialize)
                    {
                        appdomain.Invoke(m_Method_OnAfterDeserialize, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Forwarded as a zero-argument call; without a script object the rect size is left
            /// untouched because the base implementation is not called.
            /// </summary>
            public override void SetNativeSize()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetNativeSize)
                    {
                        m_Method_SetNativeSize = s_Type.GetMethod("SetNativeSize", 0);
                        m_bIfGotMethod_SetNativeSize = true;
                    }
                    if (m_bIfGotMethod_SetNativeSize)
                    {
                        appdomain.Invoke(m_Method_SetNativeSize, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Called by Unity's layout pass through the layout element interface, so it reaches
            /// the script even from non-Adaptor references. Without a script object the step does
            /// nothing.
            /// </summary>
            public override void CalculateLayoutInputHorizontal()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CalculateLayoutInputHorizontal)
                    {
                        m_Method_CalculateLayoutInputHorizontal = s_Type.GetMethod("CalculateLayoutInputHorizontal", 0);
                        m_bIfGotMethod_CalculateLayoutInputHorizontal = true;
                    }
                    if (m_bIfGotMethod_CalculateLayoutInputHorizontal)
                    {
                        appdomain.Invoke(m_Method_CalculateLayoutInputHorizontal, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Vertical counterpart of the previous step; the layout system calls the horizontal
            /// one first, then reads the width values, then calls this one.
            /// </summary>
            public override void CalculateLayoutInputVertical()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CalculateLayoutInputVertical)
                    {
                        m_Method_CalculateLayoutInputVertical = s_Type.GetMethod("CalculateLayoutInputVertical", 0);
                        m_bIfGotMethod_CalculateLayoutInputVertical = true;
                    }
                    if (m_bIfGotMethod_CalculateLayoutInputVertical)
                    {
                        appdomain.Invoke(m_Method_CalculateLayoutInputVertical, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Layout value read by the layout system through virtual dispatch. With no script
            /// object every layout value here is 0 (layoutPriority included), so a layout group
            /// treats the element as having no size preference.
            /// </summary>
            public override float minWidth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_minWidth)
                        {
                            m_Method_get_minWidth = s_Type.GetMethod("get_minWidth", 0);
                            m_bIfGotMethod_get_minWidth = true;
                        }
                        if (m_bIfGotMethod_get_minWidth)
                        {
                            return (float)appdomain.Invoke(m_Method_get_minWidth, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// Read after CalculateLayoutInputHorizontal; the script is expected to have its value
            /// ready by then. Detached reads give 0f, not the sprite's width.
            /// </summary>
            public override float preferredWidth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_preferredWidth)
                        {
                            m_Method_get_preferredWidth = s_Type.GetMethod("get_preferredWidth", 0);
                            m_bIfGotMethod_get_preferredWidth = true;
                        }
                        if (m_bIfGotMethod_get_preferredWidth)
                        {
                            return (float)appdomain.Invoke(m_Method_get_preferredWidth, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// Flexible share of extra width; 0f when detached, meaning the element takes no extra
            /// space.
            /// </summary>
            public override float flexibleWidth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_flexibleWidth)
                        {
                            m_Method_get_flexibleWidth = s_Type.GetMethod("get_flexibleWidth", 0);
                            m_bIfGotMethod_get_flexibleWidth = true;
                        }
                        if (m_bIfGotMethod_get_flexibleWidth)
                        {
                            return (float)appdomain.Invoke(m_Method_get_flexibleWidth, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// Vertical minimum, read after CalculateLayoutInputVertical; 0f when detached.
            /// </summary>
            public override float minHeight
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_minHeight)
                        {
                            m_Method_get_minHeight = s_Type.GetMethod("get_minHeight", 0);
                            m_bIfGotMethod_get_minHeight = true;
                        }
                        if (m_bIfGotMethod_get_minHeight)
                        {
                            return (float)appdomain.Invoke(m_Method_get_minHeight, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// Preferred height from the script, or 0f with no script object.
            /// </summary>
            public override float preferredHeight
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_preferredHeight)
                        {
                            m_Method_get_preferredHeight = s_Type.GetMethod("get_preferredHeight", 0);
                            m_bIfGotMethod_get_preferredHeight = true;
                        }
                        if (m_bIfGotMethod_get_preferredHeight)
                        {
                            return (float)appdomain.Invoke(m_Method_get_preferredHeight, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// Flexible share of extra height; 0f when detached.
            /// </summary>
            public override float flexibleHeight
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_flexibleHeight)
                        {
                            m_Method_get_flexibleHeight = s_Type.GetMethod("get_flexibleHeight", 0);
                            m_bIfGotMethod_get_flexibleHeight = true;
                        }
                        if (m_bIfGotMethod_get_flexibleHeight)
                        {
                            return (float)appdomain.Invoke(m_Method_get_flexibleHeight, instance);
                        }
                    }
                    return 0f;
                }
            }

            /// <summary>
            /// Priority among layout elements on the same object; the int result is unboxed, and
            /// detached reads give 0.
            /// </summary>
            public override int layoutPriority
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_layoutPriority)
                        {
                            m_Method_get_layoutPriority = s_Type.GetMethod("get_layoutPriority", 0);
                            m_bIfGotMethod_get_layoutPriority = true;
                        }
                        if (m_bIfGotMethod_get_layoutPriority)
                        {
                            return (int)appdomain.Invoke(m_Method_get_layoutPriority, instance);
                        }
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Looked up with a parameter count of 2, matching the screen point and camera passed
            /// on. Detached, it returns false, so the element rejects every raycast location.
            /// </summary>
            public override bool IsRaycastLocationValid(UnityEngine.Vector2 arg0, UnityEngine.Camera arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsRaycastLocationValid)
                    {
                        m_Method_IsRaycastLocationValid = s_Type.GetMethod("IsRaycastLocationValid", 2);
                        m_bIfGotMethod_IsRaycastLocationValid = true;
                    }
                    if (m_bIfGotMethod_IsRaycastLocationValid)
                    {
                        // Both arguments are boxed in order, point then camera; the camera can be
                        // null, and it is passed as null.
                        return (bool)appdomain.Invoke(m_Method_IsRaycastLocationValid, instance, arg0, arg1);
                    }
                }
                return false;
            }

            /// <summary>
            /// Event object hidden with new. Only Adaptor-typed callers see the script's event;
            /// Unity code that fires the cull-state event through a base reference uses the base
            /// field.
            /// </summary>
            public new UnityEngine.UI.MaskableGraphic.CullStateChangedEvent onCullStateChanged
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_onCullStateChanged)
                        {
                            m_Method_get_onCullStateChanged = s_Type.GetMethod("get_onCullStateChanged", 0);
                            m_bIfGotMethod_get_onCullStateChanged = true;
                        }
                        if (m_bIfGotMethod_get_onCullStateChanged)
                        {
                            return (UnityEngine.UI.MaskableGraphic.CullStateChangedEvent)appdomain.Invoke(m_Method_get_onCullStateChanged, instance);
                        }
                    }
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_onCullStateChanged)
                        {
                            m_Method_set_onCullStateChanged = s_Type.GetMethod("set_onCullStateChanged", 1);
                            m_bIfGotMethod_set_onCullStateChanged = true;
                        }
                        if (m_bIfGotMethod_set_onCullStateChanged)
                        {
                            appdomain.Invoke(m_Method_set_onCullStateChanged, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Hidden flag; the setter only calls the script, so the base Graphic's masking state
            /// changes only if the script does that itself.
            /// </summary>
            public new bool maskable
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_maskable)
                        {
                            m_Method_get_maskable = s_Type.GetMethod("get_maskable", 0);
                            m_bIfGotMethod_get_maskable = true;
                        }
                        if (m_bIfGotMethod_get_maskable)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_maskable, instance);
                        }
                    }
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_maskable)
                        {
                            m_Method_set_maskable = s_Type.GetMethod("set_maskable", 1);
                            m_bIfGotMethod_set_maskable = true;
                        }
                        if (m_bIfGotMethod_set_maskable)
                        {
                            appdomain.Invoke(m_Method_set_maskable, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// The fallback defers to the base Image, which works from the incoming material while
            /// no script object is attached.
            /// </summary>
            public override UnityEngine.Material GetModifiedMaterial(UnityEngine.Material arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetModifiedMaterial)
                    {
                        m_Method_GetModifiedMaterial = s_Type.GetMethod("GetModifiedMaterial", 1);
                        m_bIfGotMethod_GetModifiedMaterial = true;
                    }
                    if (m_bIfGotMethod_GetModifiedMaterial)
                    {
                        return (UnityEngine.Material)appdomain.Invoke(m_Method_GetModifiedMaterial, instance, arg0);
                    }
                }
                return base.GetModifiedMaterial(arg0);
            }

            /// <summary>
            /// Unity's clipping code calls this override with the clip rect and a validity flag.
            /// Without a script object the call is swallowed and the base Graphic is not culled.
            /// </summary>
            public override void Cull(UnityEngine.Rect arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Cull)
                    {
                        m_Method_Cull = s_Type.GetMethod("Cull", 2);
                        m_bIfGotMethod_Cull = true;
                    }
                    if (m_bIfGotMethod_Cull)
                    {
                        // Arguments go in declaration order, the Rect first and the bool second,
                        // matching the parameter count of 2.
                        appdomain.Invoke(m_Method_Cull, instance, arg0, arg1);
                        return;
                    }
                }
            }

            /// <summary>
            /// Receives the clip rectangle from a parent clipper; forwarded as rect then flag. With
            /// no script object the base Graphic gets no clip rect.
            /// </summary>
            public override void SetClipRect(UnityEngine.Rect arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetClipRect)
                    {
                        m_Method_SetClipRect = s_Type.GetMethod("SetClipRect", 2);
                        m_bIfGotMethod_SetClipRect = true;
                    }
                    if (m_bIfGotMethod_SetClipRect)
                    {
                        appdomain.Invoke(m_Method_SetClipRect, instance, arg0, arg1);
                        return;
                    }
                }
            }

            /// <summary>
            /// Notified when a parent mask changes. Detached, nothing happens, so masking state on
            /// the base Image is not refreshed.
            /// </summary>
            public override void ParentMaskStateChanged()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_ParentMaskStateChanged)
                    {
                        m_Method_ParentMaskStateChanged = s_Type.GetMethod("ParentMaskStateChanged", 0);
                        m_bIfGotMethod_ParentMaskStateChanged = true;
                    }
                    if (m_bIfGotMethod_ParentMaskStateChanged)
                    {
                        appdomain.Invoke(m_Method_ParentMaskStateChanged, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Recalculation hook forwarded with no arguments; detached calls are dropped without a
            /// base call.
            /// </summary>
            public override void RecalculateClipping()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_RecalculateClipping)
                    {
                        m_Method_RecalculateClipping = s_Type.GetMethod("RecalculateClipping", 0);
                        m_bIfGotMethod_RecalculateClipping = true;
                    }
                    if (m_bIfGotMethod_RecalculateClipping)
                    {
                        appdomain.Invoke(m_Method_RecalculateClipping, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Same shape as RecalculateClipping: the script's method runs, or nothing does.
            /// </summary>
            public override void RecalculateMasking()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_RecalculateMasking)
                    {
                        m_Method_RecalculateMasking = s_Type.GetMethod("RecalculateMasking", 0);
                        m_bIfGotMethod_RecalculateMasking = true;
                    }
                    if (m_bIfGotMethod_RecalculateMasking)
                    {
                        appdomain.Invoke(m_Method_RecalculateMasking, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Overrides the tint colour, so Unity's drawing code reads the script's colour. Note
            /// that the detached fallback is opaque black, Color.black = (0, 0, 0, 1), not the base
            /// Image's colour, so an unattached Adaptor reports black whatever it was set to.
            /// </summary>
            public override UnityEngine.Color color
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_color)
                        {
                            m_Method_get_color = s_Type.GetMethod("get_color", 0);
                            m_bIfGotMethod_get_color = true;
                        }
                        if (m_bIfGotMethod_get_color)
                        {
                            return (UnityEngine.Color)appdomain.Invoke(m_Method_get_color, instance);
                        }
                    }
                    return UnityEngine.Color.black;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_color)
                        {
                            m_Method_set_color = s_Type.GetMethod("set_color", 1);
                            m_bIfGotMethod_set_color = true;
                        }
                        if (m_bIfGotMethod_set_color)
                        {
                            // The Color struct is boxed for the call; the script receives a copy,
                            // and changing it there does not affect the caller's variable.
                            appdomain.Invoke(m_Method_set_color, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Raycast participation read through virtual dispatch by Unity's raycasting. Detached
            /// it reports false, which removes the element from raycasts.
            /// </summary>
            public override bool raycastTarget
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_raycastTarget)
                        {
                            m_Method_get_raycastTarget = s_Type.GetMethod("get_raycastTarget", 0);
                            m_bIfGotMethod_get_raycastTarget = true;
                        }
                        if (m_bIfGotMethod_get_raycastTarget)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_raycastTarget, instance);
                        }
                    }
                    return false;
                }
                set
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_set_raycastTarget)
                        {
                            m_Method_set_raycastTarget = s_Type.GetMethod("set_raycastTarget", 1);
                            m_bIfGotMethod_set_raycastTarget = true;
                        }
                        if (m_bIfGotMethod_set_raycastTarget)
                        {
                            appdomain.Invoke(m_Method_set_raycastTarget, instance, value);
                        }
                    }
                }
            }

            /// <summary>
            /// The dirty markers are overrides, so the base Image's own setters also route through
            /// here. With no script object or script method, the base Image marks the rebuild.
            /// </summary>
            public override void SetAllDirty()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetAllDirty)
                    {
                        m_Method_SetAllDirty = s_Type.GetMethod("SetAllDirty", 0);
                        m_bIfGotMethod_SetAllDirty = true;
                    }
                    // This null check, not the flag, decides the branch, so when the script type
                    // has no matching method the base Image still marks everything dirty. Example:
                    // flag true and m_Method_SetAllDirty null leads on to base.SetAllDirty().
                    if (m_Method_SetAllDirty != null)
                    {
                        appdomain.Invoke(m_Method_SetAllDirty, instance);
                        return;
                    }
                }
                base.SetAllDirty();
            }

            /// <summary>
            /// Unlike SetAllDirty, no base call follows; without a script object the layout is not
            /// marked for rebuild.
            /// </summary>
            public override void SetLayoutDirty()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetLayoutDirty)
                    {
                        m_Method_SetLayoutDirty = s_Type.GetMethod("SetLayoutDirty", 0);
                        m_bIfGotMethod_SetLayoutDirty = true;
                    }
                    if (m_bIfGotMethod_SetLayoutDirty)
                    {
                        appdomain.Invoke(m_Method_SetLayoutDirty, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Forwarded to the script, with no base call; detached, vertex data is not marked for
            /// rebuild.
            /// </summary>
            public override void SetVerticesDirty()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetVerticesDirty)
                    {
                        m_Method_SetVerticesDirty = s_Type.GetMethod("SetVerticesDirty", 0);
                        m_bIfGotMethod_SetVerticesDirty = true;
                    }
                    if (m_bIfGotMethod_SetVerticesDirty)
                    {
                        appdomain.Invoke(m_Method_SetVerticesDirty, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Forwarded to the script, with no base call; detached, the material is not marked for
            /// rebuild.
            /// </summary>
            public override void SetMaterialDirty()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SetMaterialDirty)
                    {
                        m_Method_SetMaterialDirty = s_Type.GetMethod("SetMaterialDirty", 0);
                        m_bIfGotMethod_SetMaterialDirty = true;
                    }
                    if (m_bIfGotMethod_SetMaterialDirty)
                    {
                        appdomain.Invoke(m_Method_SetMaterialDirty, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Hidden, so Unity's sorting code keeps reading the base value through its own
            /// references; Adaptor-typed callers get the script's number or 0.
            /// </summary>
            public new int depth
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_depth)
                        {
                            m_Method_get_depth = s_Type.GetMethod("get_depth", 0);
                            m_bIfGotMethod_get_depth = true;
                        }
                        if (m_bIfGotMethod_get_depth)
                        {
                            return (int)appdomain.Invoke(m_Method_get_depth, instance);
                        }
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Hidden, so base code keeps its own cached RectTransform. An Adaptor-typed caller
            /// gets null when detached, even though the component does have one.
            /// </summary>
            public new UnityEngine.RectTransform rectTransform
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rectTransform)
                        {
                            m_Method_get_rectTransform = s_Type.GetMethod("get_rectTransform", 0);
                            m_bIfGotMethod_get_rectTransform = true;
                        }
                        if (m_bIfGotMethod_get_rectTransform)
                        {
                            return (UnityEngine.RectTransform)appdomain.Invoke(m_Method_get_rectTransform, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Hidden; returns the script's canvas, or null when no script object is attached,
            /// regardless of the hierarchy.
            /// </summary>
            public new UnityEngine.Canvas canvas
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_canvas)
                        {
                            m_Method_get_canvas = s_Type.GetMethod("get_canvas", 0);
                            m_bIfGotMethod_get_canvas = true;
                        }
                        if (m_bIfGotMethod_get_canvas)
                        {
                            return (UnityEngine.Canvas)appdomain.Invoke(m_Method_get_canvas, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Hidden; detached reads give null rather than the base Graphic's renderer.
            /// </summary>
            public new UnityEngine.CanvasRenderer canvasRenderer
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_canvasRenderer)
                        {
                            m_Method_get_canvasRenderer = s_Type.GetMethod("get_canvasRenderer", 0);
                            m_bIfGotMethod_get_canvasRenderer = true;
                        }
                        if (m_bIfGotMethod_get_canvasRenderer)
                        {
                            return (UnityEngine.CanvasRenderer)appdomain.Invoke(m_Method_get_canvasRenderer, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Overrides the default material the base Graphic falls back on. Detached it returns
            /// null, unlike the material getter above, which defers to the base.
            /// </summary>
            public override UnityEngine.Material defaultMaterial
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_defaultMaterial)
                        {
                            m_Method_get_defaultMaterial = s_Type.GetMethod("get_defaultMaterial", 0);
                            m_bIfGotMethod_get_defaultMaterial = true;
                        }
                        if (m_bIfGotMethod_get_defaultMaterial)
                        {
                            return (UnityEngine.Material)appdomain.Invoke(m_Method_get_defaultMaterial, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Overridden, so Unity's drawing reads the script's final material. Detached it
            /// returns null and does not run the base chain of modifiers.
            /// </summary>
            public override UnityEngine.Material materialForRendering
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_materialForRendering)
                        {
                            m_Method_get_materialForRendering = s_Type.GetMethod("get_materialForRendering", 0);
                            m_bIfGotMethod_get_materialForRendering = true;
                        }
                        if (m_bIfGotMethod_get_materialForRendering)
                        {
                            return (UnityEngine.Material)appdomain.Invoke(m_Method_get_materialForRendering, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Called when culling changes; forwarded without arguments, and dropped when detached.
            /// </summary>
            public override void OnCullingChanged()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnCullingChanged)
                    {
                        m_Method_OnCullingChanged = s_Type.GetMethod("OnCullingChanged", 0);
                        m_bIfGotMethod_OnCullingChanged = true;
                    }
                    if (m_bIfGotMethod_OnCullingChanged)
                    {
                        appdomain.Invoke(m_Method_OnCullingChanged, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// The update stage is boxed and passed as the only argument, matching the lookup count
            /// of 1; without a script object no rebuild work happens for that stage.
            /// </summary>
            public override void Rebuild(UnityEngine.UI.CanvasUpdate arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Rebuild)
                    {
                        m_Method_Rebuild = s_Type.GetMethod("Rebuild", 1);
                        m_bIfGotMethod_Rebuild = true;
                    }
                    if (m_bIfGotMethod_Rebuild)
                    {
                        appdomain.Invoke(m_Method_Rebuild, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Notification after the layout stage; forwarded, or ignored when detached.
            /// </summary>
            public override void LayoutComplete()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_LayoutComplete)
                    {
                        m_Method_LayoutComplete = s_Type.GetMethod("LayoutComplete", 0);
                        m_bIfGotMethod_LayoutComplete = true;
                    }
                    if (m_bIfGotMethod_LayoutComplete)
                    {
                        appdomain.Invoke(m_Method_LayoutComplete, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Notification after the graphic update stage; forwarded, or ignored when detached.
            /// </summary>
            public override void GraphicUpdateComplete()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GraphicUpdateComplete)
                    {
                        m_Method_GraphicUpdateComplete = s_Type.GetMethod("GraphicUpdateComplete", 0);
                        m_bIfGotMethod_GraphicUpdateComplete = true;
                    }
                    if (m_bIfGotMethod_GraphicUpdateComplete)
                    {
                        appdomain.Invoke(m_Method_GraphicUpdateComplete, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Declared new rather than override, so only Adaptor-typed callers reach the script;
            /// Unity's own editor-side call goes to the base.
            /// </summary>
            public new void OnRebuildRequested()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_OnRebuildRequested)
                    {
                        m_Method_OnRebuildRequested = s_Type.GetMethod("OnRebuildRequested", 0);
                        m_bIfGotMethod_OnRebuildRequested = true;
                    }
                    if (m_bIfGotMethod_OnRebuildRequested)
                    {
                        appdomain.Invoke(m_Method_OnRebuildRequested, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Overridden, so Unity's raycasting gets the script's answer. Detached it returns
            /// false, and the element is never hit.
            /// </summary>
            public override bool Raycast(UnityEngine.Vector2 arg0, UnityEngine.Camera arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Raycast)
                    {
                        m_Method_Raycast = s_Type.GetMethod("Raycast", 2);
                        m_bIfGotMethod_Raycast = true;
                    }
                    if (m_bIfGotMethod_Raycast)
                    {
                        return (bool)appdomain.Invoke(m_Method_Raycast, instance, arg0, arg1);
                    }
                }
                return false;
            }

            /// <summary>
            /// Hidden; with no script object the point comes back as (0, 0), not the input point.
            /// </summary>
            public new UnityEngine.Vector2 PixelAdjustPoint(UnityEngine.Vector2 arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_PixelAdjustPoint)
                    {
                        m_Method_PixelAdjustPoint = s_Type.GetMethod("PixelAdjustPoint", 1);
                        m_bIfGotMethod_PixelAdjustPoint = true;
                    }
                    if (m_bIfGotMethod_PixelAdjustPoint)
                    {
                        return (UnityEngine.Vector2)appdomain.Invoke(m_Method_PixelAdjustPoint, instance, arg0);
                    }
                }
                return UnityEngine.Vector2.zero;
            }

            /// <summary>
            /// Hidden; detached callers get Rect.zero, so x, y, width and height are all 0.
            /// </summary>
            public new UnityEngine.Rect GetPixelAdjustedRect()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetPixelAdjustedRect)
                    {
                        m_Method_GetPixelAdjustedRect = s_Type.GetMethod("GetPixelAdjustedRect", 0);
                        m_bIfGotMethod_GetPixelAdjustedRect = true;
                    }
                    if (m_bIfGotMethod_GetPixelAdjustedRect)
                    {
                        return (UnityEngine.Rect)appdomain.Invoke(m_Method_GetPixelAdjustedRect, instance);
                    }
                }
                return UnityEngine.Rect.zero;
            }

            /// <summary>
            /// All four arguments, the target colour, duration and two flags, go to the script in
            /// order; the lookup count of 4 must match the script's overload.
            /// </summary>
            public override void CrossFadeColor(UnityEngine.Color arg0, float arg1, bool arg2, bool arg3)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CrossFadeColor)
                    {
                        m_Method_CrossFadeColor = s_Type.GetMethod("CrossFadeColor", 4);
                        m_bIfGotMethod_CrossFadeColor = true;
                    }
                    if (m_bIfGotMethod_CrossFadeColor)
                    {
                        appdomain.Invoke(m_Method_CrossFadeColor, instance, arg0, arg1, arg2, arg3);
                        return;
                    }
                }
            }

            /// <summary>
            /// Forwards alpha, duration and one flag, three arguments to match the count of 3;
            /// detached calls start no fade.
            /// </summary>
            public override void CrossFadeAlpha(float arg0, float arg1, bool arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CrossFadeAlpha)
                    {
                        m_Method_CrossFadeAlpha = s_Type.GetMethod("CrossFadeAlpha", 3);
                        m_bIfGotMethod_CrossFadeAlpha = true;
                    }
                    if (m_bIfGotMethod_CrossFadeAlpha)
                    {
                        appdomain.Invoke(m_Method_CrossFadeAlpha, instance, arg0, arg1, arg2);
                        return;
                    }
                }
            }

            /// <summary>
            /// Hidden registration helper; the callback is handed to the script, which then owns
            /// keeping it. Detached, the callback is dropped and never registered with the base
            /// Graphic.
            /// </summary>
            public new void RegisterDirtyLayoutCallback(UnityEngine.Events.UnityAction arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_RegisterDirtyLayoutCallback)
                    {
                        m_Method_RegisterDirtyLayoutCallback = s_Type.GetMethod("RegisterDirtyLayoutCallback", 1);
                        m_bIfGotMethod_RegisterDirtyLayoutCallback = true;
                    }
                    if (m_bIfGotMethod_RegisterDirtyLayoutCallback)
                    {
                        appdomain.Invoke(m_Method_RegisterDirtyLayoutCallback, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Mirrors RegisterDirtyLayoutCallback; removal only reaches the script, so a callback
            /// registered on the base Graphic is not removed here.
            /// </summary>
            public new void UnregisterDirtyLayoutCallback(UnityEngine.Events.UnityAction arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_UnregisterDirtyLayoutCallback)
                    {
                        m_Method_UnregisterDirtyLayoutCallback = s_Type.GetMethod("UnregisterDirtyLayoutCallback", 1);
                        m_bIfGotMethod_UnregisterDirtyLayoutCallback = true;
                    }
                    if (m_bIfGotMethod_UnregisterDirtyLayoutCallback)
                    {
                        appdomain.Invoke(m_Method_UnregisterDirtyLayoutCallback, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Vertex-dirty registration handed to the script; dropped when detached.
            /// </summary>
            public new void RegisterDirtyVerticesCallback(UnityEngine.Events.UnityAction arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_RegisterDirtyVerticesCallback)
                    {
                        m_Method_RegisterDirtyVerticesCallback = s_Type.GetMethod("RegisterDirtyVerticesCallback", 1);
                        m_bIfGotMethod_RegisterDirtyVerticesCallback = true;
                    }
                    if (m_bIfGotMethod_RegisterDirtyVerticesCallback)
                    {
                        appdomain.Invoke(m_Method_RegisterDirtyVerticesCallback, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Removal of a vertex-dirty callback, forwarded to the script only.
            /// </summary>
            public new void UnregisterDirtyVerticesCallback(UnityEngine.Events.UnityAction arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_UnregisterDirtyVerticesCallback)
                    {
                        m_Method_UnregisterDirtyVerticesCallback = s_Type.GetMethod("UnregisterDirtyVerticesCallback", 1);
                        m_bIfGotMethod_UnregisterDirtyVerticesCallback = true;
                    }
                    if (m_bIfGotMethod_UnregisterDirtyVerticesCallback)
                    {
                        appdomain.Invoke(m_Method_UnregisterDirtyVerticesCallback, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Material-dirty registration handed to the script; dropped when detached.
            /// </summary>
            public new void RegisterDirtyMaterialCallback(UnityEngine.Events.UnityAction arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_RegisterDirtyMaterialCallback)
                    {
                        m_Method_RegisterDirtyMaterialCallback = s_Type.GetMethod("RegisterDirtyMaterialCallback", 1);
                        m_bIfGotMethod_RegisterDirtyMaterialCallback = true;
                    }
                    if (m_bIfGotMethod_RegisterDirtyMaterialCallback)
                    {
                        appdomain.Invoke(m_Method_RegisterDirtyMaterialCallback, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Removal of a material-dirty callback, forwarded to the script only.
            /// </summary>
            public new void UnregisterDirtyMaterialCallback(UnityEngine.Events.UnityAction arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_UnregisterDirtyMaterialCallback)
                    {
                        m_Method_UnregisterDirtyMaterialCallback = s_Type.GetMethod("UnregisterDirtyMaterialCallback", 1);
                        m_bIfGotMethod_UnregisterDirtyMaterialCallback = true;
                    }
                    if (m_bIfGotMethod_UnregisterDirtyMaterialCallback)
                    {
                        appdomain.Invoke(m_Method_UnregisterDirtyMaterialCallback, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Unity's UI checks this before drawing and raycasting. The fallback defers to the
            /// base Image's check.
            /// </summary>
            public override bool IsActive()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsActive)
                    {
                        m_Method_IsActive = s_Type.GetMethod("IsActive", 0);
                        m_bIfGotMethod_IsActive = true;
                    }
                    if (m_bIfGotMethod_IsActive)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsActive, instance);
                    }
                }
                return base.IsActive();
            }

            /// <summary>
            /// Hidden; detached it returns false, without asking the base object.
            /// </summary>
            public new bool IsDestroyed()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsDestroyed)
                    {
                        m_Method_IsDestroyed = s_Type.GetMethod("IsDestroyed", 0);
                        m_bIfGotMethod_IsDestroyed = true;
                    }
                    if (m_bIfGotMethod_IsDestroyed)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsDestroyed, instance);
                    }
                }
                return false;
            }

            /// <summary>
            /// Hidden; reports whether the script says invokes are pending, or false when detached.
            /// </summary>
            public new bool IsInvoking()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_IsInvoking)
                    {
                        m_Method_IsInvoking = s_Type.GetMethod("IsInvoking", 0);
                        m_bIfGotMethod_IsInvoking = true;
                    }
                    if (m_bIfGotMethod_IsInvoking)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsInvoking, instance);
                    }
                }
                return false;
            }

            /// <summary>
            /// Hidden; detached calls do not cancel anything scheduled on the base MonoBehaviour.
            /// </summary>
            public new void CancelInvoke()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CancelInvoke)
                    {
                        m_Method_CancelInvoke = s_Type.GetMethod("CancelInvoke", 0);
                        m_bIfGotMethod_CancelInvoke = true;
                    }
                    if (m_bIfGotMethod_CancelInvoke)
                    {
                        appdomain.Invoke(m_Method_CancelInvoke, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// This Invoke is the Unity scheduling method hidden with new; the appdomain.Invoke
            /// inside is a different method on the AppDomain object, so the two names do not
            /// collide. Arguments are the method name and delay, count 2.
            /// </summary>
            public new void Invoke(string arg0, float arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Invoke)
                    {
                        m_Method_Invoke = s_Type.GetMethod("Invoke", 2);
                        m_bIfGotMethod_Invoke = true;
                    }
                    if (m_bIfGotMethod_Invoke)
                    {
                        appdomain.Invoke(m_Method_Invoke, instance, arg0, arg1);
                        return;
                    }
                }
            }

            /// <summary>
            /// Name, start delay and repeat interval go to the script in order, count 3; detached,
            /// nothing is scheduled.
            /// </summary>
            public new void InvokeRepeating(string arg0, float arg1, float arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_InvokeRepeating)
                    {
                        m_Method_InvokeRepeating = s_Type.GetMethod("InvokeRepeating", 3);
                        m_bIfGotMethod_InvokeRepeating = true;
                    }
                    if (m_bIfGotMethod_InvokeRepeating)
                    {
                        appdomain.Invoke(m_Method_InvokeRepeating, instance, arg0, arg1, arg2);
                        return;
                    }
                }
            }

            /// <summary>
            /// Hidden; detached it returns null and starts no coroutine, even though the base
            /// MonoBehaviour could.
            /// </summary>
            public new UnityEngine.Coroutine StartCoroutine(string arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StartCoroutine)
                    {
                        m_Method_StartCoroutine = s_Type.GetMethod("StartCoroutine", 1);
                        m_bIfGotMethod_StartCoroutine = true;
                    }
                    if (m_bIfGotMethod_StartCoroutine)
                    {
                        return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine, instance, arg0);
                    }
                }
                return null;
            }

            /// <summary>
            /// Takes an enumerator, boxed as a reference and passed on; null comes back when
            /// detached.
            /// </summary>
            public new UnityEngine.Coroutine StartCoroutine_Auto(System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        m_Method_StartCoroutine_Auto = s_Type.GetMethod("StartCoroutine_Auto", 1);
                        m_bIfGotMethod_StartCoroutine_Auto = true;
                    }
                    if (m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine_Auto, instance, arg0);
                    }
                }
                return null;
            }

            /// <summary>
            /// Hidden; detached calls stop nothing on the base component.
            /// </summary>
            public new void StopCoroutine(System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopCoroutine)
                    {
                        m_Method_StopCoroutine = s_Type.GetMethod("StopCoroutine", 1);
                        m_bIfGotMethod_StopCoroutine = true;
                    }
                    if (m_bIfGotMethod_StopCoroutine)
                    {
                        appdomain.Invoke(m_Method_StopCoroutine, instance, arg0);
                        return;
                    }
                }
            }

            /// <summary>
            /// Hidden; detached calls leave the base component's coroutines running.
            /// </summary>
            public new void StopAllCoroutines()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_StopAllCoroutines)
                    {
                        m_Method_StopAllCoroutines = s_Type.GetMethod("StopAllCoroutines", 0);
                        m_bIfGotMethod_StopAllCoroutines = true;
                    }
                    if (m_bIfGotMethod_StopAllCoroutines)
                    {
                        appdomain.Invoke(m_Method_StopAllCoroutines, instance);
                        return;
                    }
                }
            }

            /// <summary>
            /// Boolean pair forwarded to the script; detached reads give false.
            /// </summary>
            public new bool useGUILayout
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_useGUILayout)
                        {
                            m_Method_get_useGUILayout = s_Type.GetMethod("get_useGUILayout", 0);
                            m_bIfGotMethod_get_useGUILayout = true;
                        }
                        if (m_bIfGotMethod_get_useGUILayout)
                        {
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
                            m_Method_set_useGUILayout = s_Type.GetMethod("set_useGUILayout", 1);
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
            /// Boolean pair forwarded to the script; detached reads give false and writes are
            /// dropped.
            /// </summary>
            public new bool runInEditMode
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_runInEditMode)
                        {
                            m_Method_get_runInEditMode = s_Type.GetMethod("get_runInEditMode", 0);
                            m_bIfGotMethod_get_runInEditMode = true;
                        }
                        if (m_bIfGotMethod_get_runInEditMode)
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
                            m_Method_set_runInEditMode = s_Type.GetMethod("set_runInEditMode", 1);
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
            /// Hidden, so the setter never writes base.enabled; the component's own enabled state
            /// changes only if the script code does so. Detached reads return false even for an
            /// enabled component.
            /// </summary>
            public new bool enabled
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_enabled)
                        {
                            m_Method_get_enabled = s_Type.GetMethod("get_enabled", 0);
                            m_bIfGotMethod_get_enabled = true;
                        }
                        if (m_bIfGotMethod_get_enabled)
                        {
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
                            m_Method_set_enabled = s_Type.GetMethod("set_enabled", 1);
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
            /// Read-only and hidden; false when detached, whatever the real active state.
            /// </summary>
            public new bool isActiveAndEnabled
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            m_Method_get_isActiveAndEnabled = s_Type.GetMethod("get_isActiveAndEnabled", 0);
                            m_bIfGotMethod_get_isActiveAndEnabled = true;
                        }
                        if (m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_isActiveAndEnabled, instance);
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Hidden; Adaptor-typed callers get the script's value, or null when detached even
            /// though every component has a transform.
            /// </summary>
            public new UnityEngine.Transform transform
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_transform)
                        {
                            m_Method_get_transform = s_Type.GetMethod("get_transform", 0);
                            m_bIfGotMethod_get_transform = true;
                        }
                        if (m_bIfGotMethod_get_transform)
                        {
                            return (UnityEngine.Transform)appdomain.Invoke(m_Method_get_transform, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same fallback as transform: null when detached, although the base component always
            /// has a GameObject.
            /// </summary>
            public new UnityEngine.GameObject gameObject
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_gameObject)
                        {
                            m_Method_get_gameObject = s_Type.GetMethod("get_gameObject", 0);
                            m_bIfGotMethod_get_gameObject = true;
                        }
                        if (m_bIfGotMethod_get_gameObject)
                        {
                            return (UnityEngine.GameObject)appdomain.Invoke(m_Method_get_gameObject, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// The single argument is forwarded unchanged to the script's one-parameter
            /// GetComponent; the result is cast to Component, and null comes back when detached.
            /// </summary>
            public new UnityEngine.Component GetComponent(UnityEngine.UI.Image.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponent)
                    {
                        m_Method_GetComponent = s_Type.GetMethod("GetComponent", 1);
                        m_bIfGotMethod_GetComponent = true;
                    }
                    if (m_bIfGotMethod_GetComponent)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponent, instance, arg0);
                    }
                }
                return null;
            }

            /// <summary>
            /// Two arguments, the type argument and the flag, forwarded in order; null when
            /// detached.
            /// </summary>
            public new UnityEngine.Component GetComponentInChildren(UnityEngine.UI.Image.Type arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentInChildren)
                    {
                        m_Method_GetComponentInChildren = s_Type.GetMethod("GetComponentInChildren", 2);
                        m_bIfGotMethod_GetComponentInChildren = true;
                    }
                    if (m_bIfGotMethod_GetComponentInChildren)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInChildren, instance, arg0, arg1);
                    }
                }
                return null;
            }

            /// <summary>
            /// Result cast to a Component array; a detached call gives null, not an empty array, so
            /// callers must check before iterating.
            /// </summary>
            public new UnityEngine.Component[] GetComponentsInChildren(UnityEngine.UI.Image.Type arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentsInChildren)
                    {
                        m_Method_GetComponentsInChildren = s_Type.GetMethod("GetComponentsInChildren", 2);
                        m_bIfGotMethod_GetComponentsInChildren = true;
                    }
                    if (m_bIfGotMethod_GetComponentsInChildren)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInChildren, instance, arg0, arg1);
                    }
                }
                return null;
            }

            /// <summary>
            /// One-argument lookup forwarded to the script; null when detached.
            /// </summary>
            public new UnityEngine.Component GetComponentInParent(UnityEngine.UI.Image.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentInParent)
                    {
                        m_Method_GetComponentInParent = s_Type.GetMethod("GetComponentInParent", 1);
                        m_bIfGotMethod_GetComponentInParent = true;
                    }
                    if (m_bIfGotMethod_GetComponentInParent)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInParent, instance, arg0);
                    }
                }
                return null;
            }

            /// <summary>
            /// Like GetComponentsInChildren: the array comes from the script, or null when
            /// detached.
            /// </summary>
            public new UnityEngine.Component[] GetComponentsInParent(UnityEngine.UI.Image.Type arg0, bool arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponentsInParent)
                    {
                        m_Method_GetComponentsInParent = s_Type.GetMethod("GetComponentsInParent", 2);
                        m_bIfGotMethod_GetComponentsInParent = true;
                    }
                    if (m_bIfGotMethod_GetComponentsInParent)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInParent, instance, arg0, arg1);
                    }
                }
                return null;
            }

            /// <summary>
            /// One argument, array result; null rather than an empty array when detached.
            /// </summary>
            public new UnityEngine.Component[] GetComponents(UnityEngine.UI.Image.Type arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetComponents)
                    {
                        m_Method_GetComponents = s_Type.GetMethod("GetComponents", 1);
                        m_bIfGotMethod_GetComponents = true;
                    }
                    if (m_bIfGotMethod_GetComponents)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponents, instance, arg0);
                    }
                }
                return null;
            }

            /// <summary>
            /// Hidden string pair. Detached reads return null, and writes are dropped without
            /// touching the base component's tag.
            /// </summary>
            public new string tag
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_tag)
                        {
                            m_Method_get_tag = s_Type.GetMethod("get_tag", 0);
                            m_bIfGotMethod_get_tag = true;
                        }
                        if (m_bIfGotMethod_get_tag)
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
                            m_Method_set_tag = s_Type.GetMethod("set_tag", 1);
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
            /// Hidden; detached it answers false for every tag, including the one the base object
            /// really carries.
            /// </summary>
            public new bool CompareTag(string arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_CompareTag)
                    {
                        m_Method_CompareTag = s_Type.GetMethod("CompareTag", 1);
                        m_bIfGotMethod_CompareTag = true;
                    }
                    if (m_bIfGotMethod_CompareTag)
                    {
                        return (bool)appdomain.Invoke(m_Method_CompareTag, instance, arg0);
                    }
                }
                return false;
            }

            /// <summary>
            /// Method name, argument and options are forwarded in order, count 3; detached, no
            /// message is sent.
            /// </summary>
            public new void SendMessageUpwards(string arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SendMessageUpwards)
                    {
                        m_Method_SendMessageUpwards = s_Type.GetMethod("SendMessageUpwards", 3);
                        m_bIfGotMethod_SendMessageUpwards = true;
                    }
                    if (m_bIfGotMethod_SendMessageUpwards)
                    {
                        appdomain.Invoke(m_Method_SendMessageUpwards, instance, arg0, arg1, arg2);
                        return;
                    }
                }
            }

            /// <summary>
            /// Two-argument form forwarded to the script; dropped when detached.
            /// </summary>
            public new void SendMessage(string arg0, UnityEngine.Object arg1)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_SendMessage)
                    {
                        m_Method_SendMessage = s_Type.GetMethod("SendMessage", 2);
                        m_bIfGotMethod_SendMessage = true;
                    }
                    if (m_bIfGotMethod_SendMessage)
                    {
                        appdomain.Invoke(m_Method_SendMessage, instance, arg0, arg1);
                        return;
                    }
                }
            }

            /// <summary>
            /// Three-argument broadcast forwarded to the script; dropped when detached.
            /// </summary>
            public new void BroadcastMessage(string arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_BroadcastMessage)
                    {
                        m_Method_BroadcastMessage = s_Type.GetMethod("BroadcastMessage", 3);
                        m_bIfGotMethod_BroadcastMessage = true;
                    }
                    if (m_bIfGotMethod_BroadcastMessage)
                    {
                        appdomain.Invoke(m_Method_BroadcastMessage, instance, arg0, arg1, arg2);
                        return;
                    }
                }
            }

            /// <summary>
            /// From here to particleSystem, each component property is typed as plain Component and
            /// follows one rule: cast whatever the script's getter returns to Component, or return
            /// null with no script object.
            /// </summary>
            public new UnityEngine.Component rigidbody
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rigidbody)
                        {
                            m_Method_get_rigidbody = s_Type.GetMethod("get_rigidbody", 0);
                            m_bIfGotMethod_get_rigidbody = true;
                        }
                        if (m_bIfGotMethod_get_rigidbody)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component rigidbody2D
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_rigidbody2D)
                        {
                            m_Method_get_rigidbody2D = s_Type.GetMethod("get_rigidbody2D", 0);
                            m_bIfGotMethod_get_rigidbody2D = true;
                        }
                        if (m_bIfGotMethod_get_rigidbody2D)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody2D, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component camera
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_camera)
                        {
                            m_Method_get_camera = s_Type.GetMethod("get_camera", 0);
                            m_bIfGotMethod_get_camera = true;
                        }
                        if (m_bIfGotMethod_get_camera)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_camera, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component light
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_light)
                        {
                            m_Method_get_light = s_Type.GetMethod("get_light", 0);
                            m_bIfGotMethod_get_light = true;
                        }
                        if (m_bIfGotMethod_get_light)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_light, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component animation
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_animation)
                        {
                            m_Method_get_animation = s_Type.GetMethod("get_animation", 0);
                            m_bIfGotMethod_get_animation = true;
                        }
                        if (m_bIfGotMethod_get_animation)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_animation, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component constantForce
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_constantForce)
                        {
                            m_Method_get_constantForce = s_Type.GetMethod("get_constantForce", 0);
                            m_bIfGotMethod_get_constantForce = true;
                        }
                        if (m_bIfGotMethod_get_constantForce)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_constantForce, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component renderer
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_renderer)
                        {
                            m_Method_get_renderer = s_Type.GetMethod("get_renderer", 0);
                            m_bIfGotMethod_get_renderer = true;
                        }
                        if (m_bIfGotMethod_get_renderer)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_renderer, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component audio
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_audio)
                        {
                            m_Method_get_audio = s_Type.GetMethod("get_audio", 0);
                            m_bIfGotMethod_get_audio = true;
                        }
                        if (m_bIfGotMethod_get_audio)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_audio, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component guiText
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiText)
                        {
                            m_Method_get_guiText = s_Type.GetMethod("get_guiText", 0);
                            m_bIfGotMethod_get_guiText = true;
                        }
                        if (m_bIfGotMethod_get_guiText)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiText, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component networkView
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_networkView)
                        {
                            m_Method_get_networkView = s_Type.GetMethod("get_networkView", 0);
                            m_bIfGotMethod_get_networkView = true;
                        }
                        if (m_bIfGotMethod_get_networkView)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_networkView, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component guiElement
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiElement)
                        {
                            m_Method_get_guiElement = s_Type.GetMethod("get_guiElement", 0);
                            m_bIfGotMethod_get_guiElement = true;
                        }
                        if (m_bIfGotMethod_get_guiElement)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiElement, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component guiTexture
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_guiTexture)
                        {
                            m_Method_get_guiTexture = s_Type.GetMethod("get_guiTexture", 0);
                            m_bIfGotMethod_get_guiTexture = true;
                        }
                        if (m_bIfGotMethod_get_guiTexture)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiTexture, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component collider
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_collider)
                        {
                            m_Method_get_collider = s_Type.GetMethod("get_collider", 0);
                            m_bIfGotMethod_get_collider = true;
                        }
                        if (m_bIfGotMethod_get_collider)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component collider2D
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_collider2D)
                        {
                            m_Method_get_collider2D = s_Type.GetMethod("get_collider2D", 0);
                            m_bIfGotMethod_get_collider2D = true;
                        }
                        if (m_bIfGotMethod_get_collider2D)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider2D, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component hingeJoint
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hingeJoint)
                        {
                            m_Method_get_hingeJoint = s_Type.GetMethod("get_hingeJoint", 0);
                            m_bIfGotMethod_get_hingeJoint = true;
                        }
                        if (m_bIfGotMethod_get_hingeJoint)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_hingeJoint, instance);
                        }
                    }
                    return null;
                }
            }

            public new UnityEngine.Component particleSystem
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_particleSystem)
                        {
                            m_Method_get_particleSystem = s_Type.GetMethod("get_particleSystem", 0);
                            m_bIfGotMethod_get_particleSystem = true;
                        }
                        if (m_bIfGotMethod_get_particleSystem)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_particleSystem, instance);
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Hidden; detached it returns 0 instead of the base object's real instance ID.
            /// </summary>
            public new int GetInstanceID()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetInstanceID)
                    {
                        m_Method_GetInstanceID = s_Type.GetMethod("GetInstanceID", 0);
                        m_bIfGotMethod_GetInstanceID = true;
                    }
                    if (m_bIfGotMethod_GetInstanceID)
                    {
                        return (int)appdomain.Invoke(m_Method_GetInstanceID, instance);
                    }
                }
                return 0;
            }

            /// <summary>
            /// Overridden, so hash-based collections holding Adaptors call into the script. Every
            /// detached Adaptor hashes to 0; the collections still work, but all such entries fall
            /// in the same bucket.
            /// </summary>
            public override int GetHashCode()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetHashCode)
                    {
                        m_Method_GetHashCode = s_Type.GetMethod("GetHashCode", 0);
                        m_bIfGotMethod_GetHashCode = true;
                    }
                    if (m_bIfGotMethod_GetHashCode)
                    {
                        return (int)appdomain.Invoke(m_Method_GetHashCode, instance);
                    }
                }
                return 0;
            }

            /// <summary>
            /// The parameter is UnityEngine.Object, so this is a separate overload, chosen only for
            /// Adaptor-typed receivers with Object-typed arguments; virtual Equals(object) calls,
            /// as from collections, do not reach it. Detached it returns false, even for the same
            /// reference.
            /// </summary>
            public new bool Equals(UnityEngine.Object arg0)
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_Equals)
                    {
                        m_Method_Equals = s_Type.GetMethod("Equals", 1);
                        m_bIfGotMethod_Equals = true;
                    }
                    if (m_bIfGotMethod_Equals)
                    {
                        return (bool)appdomain.Invoke(m_Method_Equals, instance, arg0);
                    }
                }
                return false;
            }

            /// <summary>
            /// Hidden string pair; detached reads give null and writes are dropped, so the base
            /// object's name is left unchanged.
            /// </summary>
            public new string name
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_name)
                        {
                            m_Method_get_name = s_Type.GetMethod("get_name", 0);
                            m_bIfGotMethod_get_name = true;
                        }
                        if (m_bIfGotMethod_get_name)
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
                            m_Method_set_name = s_Type.GetMethod("set_name", 1);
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
            /// Enum pair; detached reads give the zero value of HideFlags, and writes never reach
            /// the base object.
            /// </summary>
            public new UnityEngine.HideFlags hideFlags
            {
                get
                {
                    if (instance != null)
                    {
                        if (!m_bIfGotMethod_get_hideFlags)
                        {
                            m_Method_get_hideFlags = s_Type.GetMethod("get_hideFlags", 0);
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
                            m_Method_set_hideFlags = s_Type.GetMethod("set_hideFlags", 1);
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
            /// Overridden, so any virtual ToString call, string concatenation included, gets the
            /// script's text. Detached it returns null, which string concatenation treats as an
            /// empty string.
            /// </summary>
            public override string ToString()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_ToString)
                    {
                        m_Method_ToString = s_Type.GetMethod("ToString", 0);
                        m_bIfGotMethod_ToString = true;
                    }
                    if (m_bIfGotMethod_ToString)
                    {
                        return (string)appdomain.Invoke(m_Method_ToString, instance);
                    }
                }
                return null;
            }

            /// <summary>
            /// Hides object.GetType, which is not virtual, so only Adaptor-typed callers get the
            /// script's answer; through an object reference GetType still reports Adaptor. Detached
            /// it returns typeof(Image).
            /// </summary>
            public new System.Type GetType()
            {
                if (instance != null)
                {
                    if (!m_bIfGotMethod_GetType)
                    {
                        m_Method_GetType = s_Type.GetMethod("GetType", 0);
                        m_bIfGotMethod_GetType = true;
                    }
                    if (m_bIfGotMethod_GetType)
                    {
                        return (System.Type)appdomain.Invoke(m_Method_GetType, instance);
                    }
                }
                return typeof(UnityEngine.UI.Image);
            }
        }
    }
}
