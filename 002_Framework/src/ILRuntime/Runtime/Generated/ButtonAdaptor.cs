/*
 * Lets classes running in the ILRuntime interpreter derive from the engine's UI Button.
 * ButtonAdaptor tells the runtime which engine type it adapts, and creates one Adaptor per script
 * instance. The Adaptor is the real component the engine sees. Its overrides and same-named
 * members forward each call to a method of the script type, found with ILType.GetMethod by name
 * and parameter count and run through AppDomain.Invoke with the wrapped instance as the target.
 * Each forwarded member keeps its own lookup flag and IMethod field, so a lookup runs on first
 * use. A script object must be attached, by the two-argument constructor or by ILInstance, before
 * any member reaches script code, and all calls go through one static AppDomain shared by every
 * Adaptor.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime;
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    public class ButtonAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// The engine base type that script classes inherit from. The runtime keys this adaptor by
        /// this type, so an interpreted class deriving from Button is handled here and no other
        /// adaptor is involved.
        /// </summary>
        public override Type BaseCLRType
        {
            get
            {
                return typeof(UnityEngine.UI.Button);
            }
        }

        /// <summary>
        /// The CLR type that exists at run time for a script subclass of Button. It is the nested
        /// Adaptor, which itself derives from Button, so the engine can treat the object as an
        /// ordinary Button.
        /// </summary>
        public override Type AdaptorType
        {
            get
            {
                return typeof(Adaptor);
            }
        }

        /// <summary>
        /// Builds the Adaptor for a script object the interpreter has just created, passing in the
        /// domain and the instance. The two-argument constructor reads instance.Type at once, so
        /// instance must not be null here. This is a plain allocation of a Button subclass, and
        /// this call does not attach it to any GameObject.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        /// <summary>
        /// Engine-side Button subclass that forwards events, queries and properties to its
        /// ILTypeInstance. Each member looks up its script method by name and parameter count on
        /// first use and keeps the result in a per-instance field pair. While no instance is
        /// attached, every member skips the script and returns a fixed default; the pointer
        /// handlers, IsInteractable and IsActive then run the base Button's, as they do when the
        /// script does not define them.
        /// </summary>
        public class Adaptor : UnityEngine.UI.Button, CrossBindingAdaptorType
        {
            /// <summary>
            /// Full name of the script type. Only the two-argument constructor copies it in. The
            /// parameterless constructor leaves it null, and the ILInstance setter does not update
            /// it, so after a new instance is assigned it can still name an earlier type.
            /// </summary>
            public string m_pszClassName;
            /// <summary>
            /// Per Adaptor: the type of its own script instance, set by the constructor and by the
            /// ILInstance setter.
            /// </summary>
            private ILType s_Type;
            /// <summary>
            /// Static, so it is shared by all Adaptors and overwritten on each construction, and
            /// the AppDomain setter on any one Adaptor also replaces it for all of them.
            /// </summary>
            private static ILRuntime.Runtime.Enviorment.AppDomain appdomain;
            /// <summary>
            /// The wrapped script object. Null means detached: each forwarding member tests it
            /// first and, when it is null, returns its fixed default or hands over to the base
            /// Button without touching s_Type.
            /// </summary>
            private ILTypeInstance instance;

            /// <summary>
            /// Leaves instance, s_Type and m_pszClassName unset. An Adaptor made this way, for
            /// example by the engine's AddComponent, which passes no arguments, behaves as a
            /// detached one until its script object is assigned through ILInstance.
            /// </summary>
            public Adaptor()
            {
            }

            /// <summary>
            /// Binds a new Adaptor to one script object. pcInstance must be non-null because its
            /// Type is read on the first line. The last line reads through the instance field, so
            /// instance has to be assigned before it.
            /// </summary>
            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain pcAppdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance pcInstance)
            {
                s_Type = pcInstance.Type;
                appdomain = pcAppdomain;
                instance = pcInstance;
                m_pszClassName = instance.Type.FullName;
            }

            /// <summary>
            /// A non-null value also refreshes s_Type, so later lookups search the new type. A null
            /// value detaches the Adaptor but keeps s_Type. The lookup flags and IMethod fields are
            /// left as they are, so a member that was already used keeps the method it found before
            /// the swap.
            /// </summary>
            public ILRuntime.Runtime.Intepreter.ILTypeInstance ILInstance { get { return instance; } set { instance = value; if (value != null) s_Type = value.Type; } }
            /// <summary>
            /// Getter and setter both work on the static field, so this property reads and replaces
            /// the domain for every Adaptor at once. Forwarding getters and methods call Invoke
            /// through this property, and property setters use the field directly; both reach the
            /// same object.
            /// </summary>
            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get { return appdomain; } set { appdomain = value; } }

            //保存originMethod，用于或续子类的ILMethod
            bool m_bIfGotMethod_get_onClick = false;
            /// <summary>
            /// Each forwarded member has a pair like this one: a flag recording that GetMethod has
            /// been tried, and an IMethod holding its result. The flag is set even when no method
            /// was found, so the lookup runs once per Adaptor, and the IMethod can then stay null
            /// for as long as the Adaptor lives.
            /// </summary>
            IMethod m_Method_get_onClick = null;
            bool m_bIfGotMethod_set_onClick = false;
            IMethod m_Method_set_onClick = null;
            ///UnityEngine.UI.Button.ButtonClickedEvent onClick

            public UnityEngine.UI.Button.ButtonClickedEvent onClick
            {
                // Returns the event object that the script's get_onClick returns. This property
                // has no override, so it hides Button.onClick. Only code holding the object as an
                // Adaptor reaches this getter; engine code and code typed as Button reach the base
                // property and its own event.
                get
                {

                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_onClick)
                        {
                            // get_onClick is the method name C# gives a property getter, so a
                            // script that declares an onClick property is found here. The zero is
                            // the parameter count, and it is the only thing besides the name used
                            // to tell methods apart.
                            this.m_Method_get_onClick = s_Type.GetMethod("get_onClick", 0);
                            this.m_bIfGotMethod_get_onClick = true;
                        }
                        if (this.m_bIfGotMethod_get_onClick)
                        {
                            // The result is cast, not converted. Whatever the script method
                            // returns must be a ButtonClickedEvent or null, or the cast throws
                            // InvalidCastException.
                            return (UnityEngine.UI.Button.ButtonClickedEvent)AppDomain.Invoke(this.m_Method_get_onClick, this.instance);
                        }
                    }

                    // Detached path: callers get null, not the base Button's event, so code
                    // chaining AddListener onto this getter needs an attached instance.
                    return null;
                }

                set
                {
                    // With no instance the assigned value is dropped, and the base Button's event
                    // field is left as it was.
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_onClick)
                        {
                            m_Method_set_onClick = s_Type.GetMethod("set_onClick", 1);
                            m_bIfGotMethod_set_onClick = true;
                        }
                        if (m_bIfGotMethod_set_onClick)
                        {
                            // The value goes in as the single element of Invoke's argument list.
                            appdomain.Invoke(m_Method_set_onClick, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_OnPointerClick = false;
            IMethod m_Method_OnPointerClick = null;

            /// <summary>
            /// Override of the pointer click handler. The base Button click handling runs when the
            /// script does not define it or no instance is attached.
            /// </summary>
            public override void OnPointerClick( UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnPointerClick)
                    {
                        // One-parameter lookup; the PointerEventData from the event system is
                        // passed through unchanged.
                        this.m_Method_OnPointerClick = s_Type.GetMethod("OnPointerClick", 1);
                        this.m_bIfGotMethod_OnPointerClick = true;
                    }
                    // Unlike most members below, this tests the IMethod itself rather than the
                    // flag, so a script type without OnPointerClick falls through to the base
                    // handler.
                    if (this.m_Method_OnPointerClick != null)
                    {
                        AppDomain.Invoke(this.m_Method_OnPointerClick, this.instance, arg0);
                        return;
                    }

                }
                // The base handler consults IsActive and IsInteractable before acting. Both are
                // overridden below, so a script that defines them still decides whether this base
                // click goes through.
                base.OnPointerClick(arg0);
            }

            bool m_bIfGotMethod_OnSubmit = false;
            IMethod m_Method_OnSubmit = null;

            /// <summary>
            /// Overrides the submit handler with no base fallback. With no instance nothing
            /// happens. With an instance the base Button's submit handling is never run, so the
            /// script method alone decides what a submit key press does.
            /// </summary>
            public override void OnSubmit( UnityEngine.EventSystems.BaseEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnSubmit)
                    {
                        this.m_Method_OnSubmit = s_Type.GetMethod("OnSubmit", 1);
                        this.m_bIfGotMethod_OnSubmit = true;
                    }
                    if (this.m_bIfGotMethod_OnSubmit)
                    {
                        // arg0 is the BaseEventData from the event system, forwarded as it is.
                        AppDomain.Invoke(this.m_Method_OnSubmit, this.instance, arg0);
                    }

                }
                
            }

            ///UnityEngine.UI.Navigation navigation
             bool m_bIfGotMethod_get_navigation = false;
            IMethod m_Method_get_navigation = null;
             bool m_bIfGotMethod_set_navigation = false;
            IMethod m_Method_set_navigation = null;
            /// <summary>
            /// Hides Selectable.navigation for callers holding an Adaptor reference. The getter
            /// unboxes the script's boxed Navigation struct, so a null return from the script would
            /// throw at the cast. Engine navigation reads the base property, not this one.
            /// </summary>
            public UnityEngine.UI.Navigation navigation
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_navigation)
                        {
                            this.m_Method_get_navigation = s_Type.GetMethod("get_navigation", 0);
                            this.m_bIfGotMethod_get_navigation = true;
                        }
                        if (this.m_bIfGotMethod_get_navigation)
                        {
                            // Unboxing yields a copy of the struct, so changing the returned
                            // Navigation does not change the script's stored value until it is
                            // assigned back through the setter.
                            return (UnityEngine.UI.Navigation)AppDomain.Invoke(this.m_Method_get_navigation, this.instance);
                        }
                    }
                    // Detached default: Navigation.defaultNavigation, not the navigation the base
                    // Selectable holds.
                    return UnityEngine.UI.Navigation.defaultNavigation;
                }

                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_navigation)
                        {
                            m_Method_set_navigation = s_Type.GetMethod("set_navigation", 1);
                            m_bIfGotMethod_set_navigation = true;
                        }
                        if (m_bIfGotMethod_set_navigation)
                        {
                            appdomain.Invoke(m_Method_set_navigation, this.instance, value);
                        }
                    }
                }
            }

            ///UnityEngine.UI.Selectable.Transition transition
             bool m_bIfGotMethod_get_transition = false;
            IMethod m_Method_get_transition = null;
             bool m_bIfGotMethod_set_transition = false;
            IMethod m_Method_set_transition = null;
            /// <summary>
            /// Hides Selectable.transition for Adaptor-typed callers. The getter unboxes the
            /// script's result to the Transition enum. The setter boxes the enum value into the
            /// argument list for set_transition.
            /// </summary>
            public UnityEngine.UI.Selectable.Transition transition
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_transition)
                        {
                            this.m_Method_get_transition = s_Type.GetMethod("get_transition", 0);
                            this.m_bIfGotMethod_get_transition = true;
                        }
                        if (this.m_bIfGotMethod_get_transition)
                        {
                            return (UnityEngine.UI.Selectable.Transition)AppDomain.Invoke(this.m_Method_get_transition, this.instance);
                        }
                    }
                    // Transition.None when detached, whatever the base component is configured
                    // with.
                    return UnityEngine.UI.Selectable.Transition.None;
                }

                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_transition)
                        {
                            m_Method_set_transition = s_Type.GetMethod("set_transition", 1);
                            m_bIfGotMethod_set_transition = true;
                        }
                        if (m_bIfGotMethod_set_transition)
                        {
                            appdomain.Invoke(m_Method_set_transition, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_colors = false;
            IMethod m_Method_get_colors = null;
            bool m_bIfGotMethod_set_colors = false;
            IMethod m_Method_set_colors = null;
            /// <summary>
            /// Hides Selectable.colors. ColorBlock is a struct, so the getter hands back a copy. To
            /// change a colour, a caller reads the block, edits the copy and assigns it back, which
            /// forwards to set_colors.
            /// </summary>
            public UnityEngine.UI.ColorBlock colors
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_colors)
                        {
                            this.m_Method_get_colors = s_Type.GetMethod("get_colors", 0);
                            this.m_bIfGotMethod_get_colors = true;
                        }
                        if (this.m_bIfGotMethod_get_colors)
                        {
                            return (UnityEngine.UI.ColorBlock)AppDomain.Invoke(this.m_Method_get_colors, this.instance);
                        }
                    }
                    // ColorBlock.defaultColorBlock when detached.
                    return UnityEngine.UI.ColorBlock.defaultColorBlock;
                }
                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_colors)
                        {
                            m_Method_set_colors = s_Type.GetMethod("set_colors", 1);
                            m_bIfGotMethod_set_colors = true;
                        }
                        if (m_bIfGotMethod_set_colors)
                        {
                            appdomain.Invoke(m_Method_set_colors, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_spriteState = false;
            IMethod m_Method_get_spriteState = null;
            bool m_bIfGotMethod_set_spriteState = false;
            IMethod m_Method_set_spriteState = null;
            /// <summary>
            /// Hides Selectable.spriteState. It follows the same read, copy and assign-back pattern
            /// as colors, because SpriteState is also a struct.
            /// </summary>
            public UnityEngine.UI.SpriteState spriteState
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_spriteState)
                        {
                            this.m_Method_get_spriteState = s_Type.GetMethod("get_spriteState", 0);
                            this.m_bIfGotMethod_get_spriteState = true;
                        }
                        if (this.m_bIfGotMethod_get_spriteState)
                        {
                            return (UnityEngine.UI.SpriteState)AppDomain.Invoke(this.m_Method_get_spriteState, this.instance);
                        }
                    }
                    // new SpriteState() is the default struct, with every sprite field null, so a
                    // detached Adaptor reports no state sprites at all.
                    return new UnityEngine.UI.SpriteState();
                }
                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_spriteState)
                        {
                            m_Method_set_spriteState = s_Type.GetMethod("set_spriteState", 1);
                            m_bIfGotMethod_set_spriteState = true;
                        }
                        if (m_bIfGotMethod_set_spriteState)
                        {
                            appdomain.Invoke(m_Method_set_spriteState, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_animationTriggers = false;
            IMethod m_Method_get_animationTriggers = null;
            bool m_bIfGotMethod_set_animationTriggers = false;
            IMethod m_Method_set_animationTriggers = null;
            /// <summary>
            /// Hides Selectable.animationTriggers. AnimationTriggers is a class, so the getter
            /// returns whatever reference the script returns, and edits made through it reach that
            /// same object without going through the setter.
            /// </summary>
            public UnityEngine.UI.AnimationTriggers animationTriggers
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_animationTriggers)
                        {
                            this.m_Method_get_animationTriggers = s_Type.GetMethod("get_animationTriggers", 0);
                            this.m_bIfGotMethod_get_animationTriggers = true;
                        }
                        if (this.m_bIfGotMethod_get_animationTriggers)
                        {
                            return (UnityEngine.UI.AnimationTriggers)AppDomain.Invoke(this.m_Method_get_animationTriggers, this.instance);
                        }
                    }
                    // Null when detached, so trigger names read through an Adaptor reference need
                    // an attached instance.
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_animationTriggers)
                        {
                            m_Method_set_animationTriggers = s_Type.GetMethod("set_animationTriggers", 1);
                            m_bIfGotMethod_set_animationTriggers = true;
                        }
                        if (m_bIfGotMethod_set_animationTriggers)
                        {
                            appdomain.Invoke(m_Method_set_animationTriggers, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_targetGraphic = false;
            IMethod m_Method_get_targetGraphic = null;
            bool m_bIfGotMethod_set_targetGraphic = false;
            IMethod m_Method_set_targetGraphic = null;
            /// <summary>
            /// Hides Selectable.targetGraphic. The getter casts the script's result to Graphic.
            /// While detached, assigning does nothing, and the base component's own target graphic
            /// stays as it was configured.
            /// </summary>
            public UnityEngine.UI.Graphic targetGraphic
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_targetGraphic)
                        {
                            this.m_Method_get_targetGraphic = s_Type.GetMethod("get_targetGraphic", 0);
                            this.m_bIfGotMethod_get_targetGraphic = true;
                        }
                        if (this.m_bIfGotMethod_get_targetGraphic)
                        {
                            return (UnityEngine.UI.Graphic)AppDomain.Invoke(this.m_Method_get_targetGraphic, this.instance);
                        }
                    }
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_targetGraphic)
                        {
                            m_Method_set_targetGraphic = s_Type.GetMethod("set_targetGraphic", 1);
                            m_bIfGotMethod_set_targetGraphic = true;
                        }
                        if (m_bIfGotMethod_set_targetGraphic)
                        {
                            appdomain.Invoke(m_Method_set_targetGraphic, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_interactable = false;
            IMethod m_Method_get_interactable = null;
            bool m_bIfGotMethod_set_interactable = false;
            IMethod m_Method_set_interactable = null;
            /// <summary>
            /// Hides Selectable.interactable. It plays no part in the IsInteractable override
            /// below, which asks the script's IsInteractable method and not this property.
            /// </summary>
            public bool interactable
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_interactable)
                        {
                            this.m_Method_get_interactable = s_Type.GetMethod("get_interactable", 0);
                            this.m_bIfGotMethod_get_interactable = true;
                        }
                        if (this.m_bIfGotMethod_get_interactable)
                        {
                            // Unboxes the script's boxed bool. A null return would throw here
                            // rather than read as false.
                            return (System.Boolean)AppDomain.Invoke(this.m_Method_get_interactable, this.instance);
                        }
                    }
                    // new System.Boolean() is false. A detached Adaptor reports itself not
                    // interactable through this property, while the IsInteractable override falls
                    // back to the base check instead, so the two can disagree while detached.
                    return new System.Boolean();
                }
                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_interactable)
                        {
                            m_Method_set_interactable = s_Type.GetMethod("set_interactable", 1);
                            m_bIfGotMethod_set_interactable = true;
                        }
                        if (m_bIfGotMethod_set_interactable)
                        {
                            appdomain.Invoke(m_Method_set_interactable, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_image = false;
            IMethod m_Method_get_image = null;
            bool m_bIfGotMethod_set_image = false;
            IMethod m_Method_set_image = null;
            /// <summary>
            /// Image reference from the script's get_image, or null when detached. Assigning passes
            /// the Image to set_image on an attached instance.
            /// </summary>
            public UnityEngine.UI.Image image
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_image)
                        {
                            this.m_Method_get_image = s_Type.GetMethod("get_image", 0);
                            this.m_bIfGotMethod_get_image = true;
                        }
                        if (this.m_bIfGotMethod_get_image)
                        {
                            return (UnityEngine.UI.Image)AppDomain.Invoke(this.m_Method_get_image, this.instance);
                        }
                    }
                    return null;
                }
                set
                {
                    if (instance != null)
                    {
                        
                        if (!m_bIfGotMethod_set_image)
                        {
                            m_Method_set_image = s_Type.GetMethod("set_image", 1);
                            m_bIfGotMethod_set_image = true;
                        }
                        if (m_bIfGotMethod_set_image)
                        {
                            appdomain.Invoke(m_Method_set_image, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_get_animator = false;
            IMethod m_Method_get_animator = null;
            /// <summary>
            /// Read-only: only a getter is forwarded, so Adaptor-typed code cannot assign animator,
            /// and the getter is null when detached.
            /// </summary>
            public UnityEngine.Animator animator
            {
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_animator)
                        {
                            this.m_Method_get_animator = s_Type.GetMethod("get_animator", 0);
                            this.m_bIfGotMethod_get_animator = true;
                        }
                        if (this.m_bIfGotMethod_get_animator)
                        {
                            return (UnityEngine.Animator)AppDomain.Invoke(this.m_Method_get_animator, this.instance);
                        }
                    }
                    return null;
                }
            }

            bool m_bIfGotMethod_IsInteractable = false;
            IMethod m_Method_IsInteractable = null;

            /// <summary>
            /// Overrides the base check the event system uses. With no instance, or no script
            /// method, the base check answers.
            /// </summary>
            public override bool IsInteractable()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_IsInteractable)
                    {
                        // Zero-parameter lookup of IsInteractable on the script type.
                        this.m_Method_IsInteractable = s_Type.GetMethod("IsInteractable", 0);
                        this.m_bIfGotMethod_IsInteractable = true;
                    }
                    // Tests the method itself, as the pointer handlers do, so a script type
                    // without IsInteractable keeps the Selectable rule from the base class.
                    if (this.m_Method_IsInteractable != null)
                    {
                        return (bool)AppDomain.Invoke(this.m_Method_IsInteractable, this.instance);
                    }

                }
                return base.IsInteractable();
            }

            bool m_bIfGotMethod_FindSelectable = false;
            IMethod m_Method_FindSelectable = null;

            /// <summary>
            /// Hides Selectable.FindSelectable(Vector3) for Adaptor-typed callers. The direction
            /// vector is boxed into the Invoke argument list, and the result must be a Selectable
            /// or null. Null when detached.
            /// </summary>
            public  UnityEngine.UI.Selectable FindSelectable( UnityEngine.Vector3 arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_FindSelectable)
                    {
                        this.m_Method_FindSelectable = s_Type.GetMethod("FindSelectable", 1);
                        this.m_bIfGotMethod_FindSelectable = true;
                    }
                    if (this.m_bIfGotMethod_FindSelectable)
                    {
                        return (UnityEngine.UI.Selectable)AppDomain.Invoke(this.m_Method_FindSelectable, this.instance, arg0);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_FindSelectableOnLeft = false;
            IMethod m_Method_FindSelectableOnLeft = null;

            /// <summary>
            /// Overrides the virtual neighbour query, so any caller, including engine code that
            /// holds a Selectable reference, reaches it. With no instance it returns null rather
            /// than the base result, so callers find nothing to the left of this button.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnLeft()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_FindSelectableOnLeft)
                    {
                        this.m_Method_FindSelectableOnLeft = s_Type.GetMethod("FindSelectableOnLeft", 0);
                        this.m_bIfGotMethod_FindSelectableOnLeft = true;
                    }
                    if (this.m_bIfGotMethod_FindSelectableOnLeft)
                    {
                        return (UnityEngine.UI.Selectable)AppDomain.Invoke(this.m_Method_FindSelectableOnLeft, this.instance);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_FindSelectableOnRight = false;
            IMethod m_Method_FindSelectableOnRight = null;

            /// <summary>
            /// Same shape as the left query, using the name FindSelectableOnRight and no arguments.
            /// Because it is an override, the script method is reached even through a base-typed
            /// reference, unlike the hidden members of this class.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnRight()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_FindSelectableOnRight)
                    {
                        this.m_Method_FindSelectableOnRight = s_Type.GetMethod("FindSelectableOnRight", 0);
                        this.m_bIfGotMethod_FindSelectableOnRight = true;
                    }
                    if (this.m_bIfGotMethod_FindSelectableOnRight)
                    {
                        return (UnityEngine.UI.Selectable)AppDomain.Invoke(this.m_Method_FindSelectableOnRight, this.instance);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_FindSelectableOnUp = false;
            IMethod m_Method_FindSelectableOnUp = null;

            /// <summary>
            /// Upward neighbour from the script's FindSelectableOnUp. It gives null when detached,
            /// where the base Selectable would have searched for one.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnUp()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_FindSelectableOnUp)
                    {
                        this.m_Method_FindSelectableOnUp = s_Type.GetMethod("FindSelectableOnUp", 0);
                        this.m_bIfGotMethod_FindSelectableOnUp = true;
                    }
                    if (this.m_bIfGotMethod_FindSelectableOnUp)
                    {
                        return (UnityEngine.UI.Selectable)AppDomain.Invoke(this.m_Method_FindSelectableOnUp, this.instance);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_FindSelectableOnDown = false;
            IMethod m_Method_FindSelectableOnDown = null;

            /// <summary>
            /// Downward neighbour from the script's FindSelectableOnDown, or null when detached.
            /// The result is cast to Selectable, so the script must return a Selectable or null.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnDown()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_FindSelectableOnDown)
                    {
                        this.m_Method_FindSelectableOnDown = s_Type.GetMethod("FindSelectableOnDown", 0);
                        this.m_bIfGotMethod_FindSelectableOnDown = true;
                    }
                    if (this.m_bIfGotMethod_FindSelectableOnDown)
                    {
                        return (UnityEngine.UI.Selectable)AppDomain.Invoke(this.m_Method_FindSelectableOnDown, this.instance);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_OnMove = false;
            IMethod m_Method_OnMove = null;

            /// <summary>
            /// Overrides the move handler with no base fallback. When detached, or when the script
            /// handles it, the base Selectable move handling does not run, so movement to another
            /// control from this button happens only if the script's OnMove does it.
            /// </summary>
            public override void OnMove( UnityEngine.EventSystems.AxisEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnMove)
                    {
                        // One-parameter lookup; the AxisEventData carrying the move direction is
                        // forwarded unchanged.
                        this.m_Method_OnMove = s_Type.GetMethod("OnMove", 1);
                        this.m_bIfGotMethod_OnMove = true;
                    }
                    if (this.m_bIfGotMethod_OnMove)
                    {
                        AppDomain.Invoke(this.m_Method_OnMove, this.instance, arg0);
                    }

                }
                
            }

            bool m_bIfGotMethod_OnPointerDown = false;
            IMethod m_Method_OnPointerDown = null;

            /// <summary>
            /// Pointer down goes to the script, or, where it has no such method or no instance is
            /// attached, to the base pressed-state handling.
            /// </summary>
            public override void OnPointerDown( UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnPointerDown)
                    {
                        this.m_Method_OnPointerDown = s_Type.GetMethod("OnPointerDown", 1);
                        this.m_bIfGotMethod_OnPointerDown = true;
                    }
                    if (this.m_Method_OnPointerDown != null)
                    {
                        AppDomain.Invoke(this.m_Method_OnPointerDown, this.instance, arg0);
                        return;
                    }

                }
                base.OnPointerDown(arg0);
            }

            bool m_bIfGotMethod_OnPointerUp = false;
            IMethod m_Method_OnPointerUp = null;

            /// <summary>
            /// Pointer release follows the OnPointerDown pattern. The script's method runs when it
            /// exists on an attached instance, and the base release handling runs otherwise; the
            /// return after Invoke keeps both from running.
            /// </summary>
            public override void OnPointerUp( UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnPointerUp)
                    {
                        this.m_Method_OnPointerUp = s_Type.GetMethod("OnPointerUp", 1);
                        this.m_bIfGotMethod_OnPointerUp = true;
                    }
                    // Testing the method rather than the flag is what lets the base handler run
                    // for script types without OnPointerUp.
                    if (this.m_Method_OnPointerUp != null)
                    {
                        AppDomain.Invoke(this.m_Method_OnPointerUp, this.instance, arg0);
                        return;
                    }

                }
                base.OnPointerUp(arg0);
            }

            bool m_bIfGotMethod_OnPointerEnter = false;
            IMethod m_Method_OnPointerEnter = null;

            /// <summary>
            /// Pointer enter. The base highlight handling runs when the script does not handle it.
            /// </summary>
            public override void OnPointerEnter( UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnPointerEnter)
                    {
                        this.m_Method_OnPointerEnter = s_Type.GetMethod("OnPointerEnter", 1);
                        this.m_bIfGotMethod_OnPointerEnter = true;
                    }
                    if (this.m_Method_OnPointerEnter != null)
                    {
                        AppDomain.Invoke(this.m_Method_OnPointerEnter, this.instance, arg0);
                        return;
                    }

                }
                base.OnPointerEnter(arg0);
            }

            bool m_bIfGotMethod_OnPointerExit = false;
            IMethod m_Method_OnPointerExit = null;

            /// <summary>
            /// Pointer exit, ending the hover that OnPointerEnter began. It uses the script method
            /// or the base handling, with the same null test on the method and the same early
            /// return after Invoke.
            /// </summary>
            public override void OnPointerExit( UnityEngine.EventSystems.PointerEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnPointerExit)
                    {
                        this.m_Method_OnPointerExit = s_Type.GetMethod("OnPointerExit", 1);
                        this.m_bIfGotMethod_OnPointerExit = true;
                    }
                    if (this.m_Method_OnPointerExit != null)
                    {
                        AppDomain.Invoke(this.m_Method_OnPointerExit, this.instance, arg0);
                        return;
                    }

                }
                base.OnPointerExit(arg0);
            }

            bool m_bIfGotMethod_OnSelect = false;
            IMethod m_Method_OnSelect = null;

            /// <summary>
            /// Override with no base fallback. A detached Adaptor ignores selection, and an
            /// attached one runs only the script's OnSelect, so whatever the base Selectable does
            /// on select happens only if the script's code does it.
            /// </summary>
            public override void OnSelect( UnityEngine.EventSystems.BaseEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnSelect)
                    {
                        this.m_Method_OnSelect = s_Type.GetMethod("OnSelect", 1);
                        this.m_bIfGotMethod_OnSelect = true;
                    }
                    if (this.m_bIfGotMethod_OnSelect)
                    {
                        AppDomain.Invoke(this.m_Method_OnSelect, this.instance, arg0);
                    }

                }
                
            }

            bool m_bIfGotMethod_OnDeselect = false;
            IMethod m_Method_OnDeselect = null;

            /// <summary>
            /// Mirror of OnSelect for losing selection. The base deselect handling is not called on
            /// either path, so visual state that depends on it is left to the script.
            /// </summary>
            public override void OnDeselect( UnityEngine.EventSystems.BaseEventData arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_OnDeselect)
                    {
                        this.m_Method_OnDeselect = s_Type.GetMethod("OnDeselect", 1);
                        this.m_bIfGotMethod_OnDeselect = true;
                    }
                    if (this.m_bIfGotMethod_OnDeselect)
                    {
                        AppDomain.Invoke(this.m_Method_OnDeselect, this.instance, arg0);
                    }

                }
                
            }

            bool m_bIfGotMethod_Select = false;
            IMethod m_Method_Select = null;

            /// <summary>
            /// Overrides Selectable.Select. With an instance it calls the script's parameterless
            /// Select. When detached it does nothing, and the base Select is not called on either
            /// path.
            /// </summary>
            public override void Select()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_Select)
                    {
                        this.m_Method_Select = s_Type.GetMethod("Select", 0);
                        this.m_bIfGotMethod_Select = true;
                    }
                    if (this.m_bIfGotMethod_Select)
                    {
                        AppDomain.Invoke(this.m_Method_Select, this.instance);
                    }

                }
                
            }

            bool m_bIfGotMethod_IsActive = false;
            IMethod m_Method_IsActive = null;

            /// <summary>
            /// Overrides the check Unity UI uses to decide whether the component is active. With no
            /// instance it defers to the base Button's check.
            /// </summary>
            public override  bool IsActive()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_IsActive)
                    {
                        // Zero-parameter lookup of IsActive on the script type; the result is kept
                        // for the life of the Adaptor like the others.
                        this.m_Method_IsActive = s_Type.GetMethod("IsActive", 0);
                        this.m_bIfGotMethod_IsActive = true;
                    }
                    if (this.m_Method_IsActive != null)
                    {
                        return (bool)AppDomain.Invoke(this.m_Method_IsActive, this.instance);
                    }

                }
                return base.IsActive();
            }

            bool m_bIfGotMethod_IsDestroyed = false;
            IMethod m_Method_IsDestroyed = null;

            /// <summary>
            /// Hides UIBehaviour.IsDestroyed for Adaptor-typed callers. It returns the script's
            /// answer unboxed to bool, or false when detached, without asking the engine whether
            /// the component was destroyed.
            /// </summary>
            public bool IsDestroyed()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_IsDestroyed)
                    {
                        this.m_Method_IsDestroyed = s_Type.GetMethod("IsDestroyed", 0);
                        this.m_bIfGotMethod_IsDestroyed = true;
                    }
                    if (this.m_bIfGotMethod_IsDestroyed)
                    {
                        return (bool)AppDomain.Invoke(this.m_Method_IsDestroyed, this.instance);
                    }

                }
                return false;
            }

            bool m_bIfGotMethod_IsInvoking = false;
            IMethod m_Method_IsInvoking = null;

            /// <summary>
            /// Hides the parameterless MonoBehaviour.IsInvoking. It returns the script's answer, or
            /// false when detached, regardless of delayed calls pending on the base component,
            /// which this method does not consult.
            /// </summary>
            public  bool IsInvoking()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_IsInvoking)
                    {
                        this.m_Method_IsInvoking = s_Type.GetMethod("IsInvoking", 0);
                        this.m_bIfGotMethod_IsInvoking = true;
                    }
                    if (this.m_bIfGotMethod_IsInvoking)
                    {
                        return (bool)AppDomain.Invoke(this.m_Method_IsInvoking, this.instance);
                    }

                }
                return false;
            }

            bool m_bIfGotMethod_CancelInvoke = false;
            IMethod m_Method_CancelInvoke = null;

            /// <summary>
            /// Forwards to the script's parameterless CancelInvoke. While detached it returns
            /// without cancelling anything on the base component, because the base method is not
            /// called here.
            /// </summary>
            public  void CancelInvoke()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_CancelInvoke)
                    {
                        this.m_Method_CancelInvoke = s_Type.GetMethod("CancelInvoke", 0);
                        this.m_bIfGotMethod_CancelInvoke = true;
                    }
                    if (this.m_bIfGotMethod_CancelInvoke)
                    {
                        AppDomain.Invoke(this.m_Method_CancelInvoke, this.instance);
                    }

                }
                
            }

            bool m_bIfGotMethod_Invoke = false;
            IMethod m_Method_Invoke = null;

            /// <summary>
            /// Two-argument lookup: a method name and a delay. The string and the boxed float are
            /// passed in that order. This hides MonoBehaviour.Invoke, so a call through an Adaptor
            /// reference does not itself schedule an engine delayed call.
            /// </summary>
            public  void Invoke( System.String arg0,  System.Single arg1)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_Invoke)
                    {
                        this.m_Method_Invoke = s_Type.GetMethod("Invoke", 2);
                        this.m_bIfGotMethod_Invoke = true;
                    }
                    if (this.m_bIfGotMethod_Invoke)
                    {
                        AppDomain.Invoke(this.m_Method_Invoke, this.instance, arg0, arg1);
                    }

                }
                
            }

            bool m_bIfGotMethod_InvokeRepeating = false;
            IMethod m_Method_InvokeRepeating = null;

            /// <summary>
            /// Three arguments are forwarded in order: name, first delay, repeat interval. For
            /// example InvokeRepeating with 1f and 0.5f becomes Invoke(method, instance, name, 1f,
            /// 0.5f). The lookup matches the name and the count of three, nothing else.
            /// </summary>
            public  void InvokeRepeating( System.String arg0,  System.Single arg1,  System.Single arg2)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_InvokeRepeating)
                    {
                        this.m_Method_InvokeRepeating = s_Type.GetMethod("InvokeRepeating", 3);
                        this.m_bIfGotMethod_InvokeRepeating = true;
                    }
                    if (this.m_bIfGotMethod_InvokeRepeating)
                    {
                        AppDomain.Invoke(this.m_Method_InvokeRepeating, this.instance, arg0, arg1, arg2);
                    }

                }
                
            }

            bool m_bIfGotMethod_StartCoroutine = false;
            IMethod m_Method_StartCoroutine = null;

            /// <summary>
            /// Matched by name and one parameter, so the script type's one-parameter StartCoroutine
            /// methods are not told apart by parameter type. The script's result must be a
            /// Coroutine or null.
            /// </summary>
            public  UnityEngine.Coroutine StartCoroutine( System.String arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_StartCoroutine)
                    {
                        this.m_Method_StartCoroutine = s_Type.GetMethod("StartCoroutine", 1);
                        this.m_bIfGotMethod_StartCoroutine = true;
                    }
                    if (this.m_bIfGotMethod_StartCoroutine)
                    {
                        return (UnityEngine.Coroutine)AppDomain.Invoke(this.m_Method_StartCoroutine, this.instance, arg0);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_StartCoroutine_Auto = false;
            IMethod m_Method_StartCoroutine_Auto = null;

            /// <summary>
            /// Takes an IEnumerator and forwards it under the name StartCoroutine_Auto. Returns
            /// null when detached, so no coroutine is started on the base component by this path.
            /// </summary>
            public  UnityEngine.Coroutine StartCoroutine_Auto( System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        this.m_Method_StartCoroutine_Auto = s_Type.GetMethod("StartCoroutine_Auto", 1);
                        this.m_bIfGotMethod_StartCoroutine_Auto = true;
                    }
                    if (this.m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        return (UnityEngine.Coroutine)AppDomain.Invoke(this.m_Method_StartCoroutine_Auto, this.instance, arg0);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_StopCoroutine = false;
            IMethod m_Method_StopCoroutine = null;

            /// <summary>
            /// Forwards the enumerator to the script's one-parameter StopCoroutine. The same
            /// count-only matching applies as for StartCoroutine.
            /// </summary>
            public  void StopCoroutine( System.Collections.IEnumerator arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_StopCoroutine)
                    {
                        this.m_Method_StopCoroutine = s_Type.GetMethod("StopCoroutine", 1);
                        this.m_bIfGotMethod_StopCoroutine = true;
                    }
                    if (this.m_bIfGotMethod_StopCoroutine)
                    {
                        AppDomain.Invoke(this.m_Method_StopCoroutine, this.instance, arg0);
                    }

                }
                
            }

            bool m_bIfGotMethod_StopAllCoroutines = false;
            IMethod m_Method_StopAllCoroutines = null;

            /// <summary>
            /// Hides MonoBehaviour.StopAllCoroutines for Adaptor-typed callers. The detached path
            /// stops nothing, including coroutines started on the component through a base
            /// reference.
            /// </summary>
            public  void StopAllCoroutines()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_StopAllCoroutines)
                    {
                        this.m_Method_StopAllCoroutines = s_Type.GetMethod("StopAllCoroutines", 0);
                        this.m_bIfGotMethod_StopAllCoroutines = true;
                    }
                    if (this.m_bIfGotMethod_StopAllCoroutines)
                    {
                        AppDomain.Invoke(this.m_Method_StopAllCoroutines, this.instance);
                    }

                }
                
            }

            bool m_bIfGotMethod_get_useGUILayout = false;
            IMethod m_Method_get_useGUILayout = null;
            bool m_bIfGotMethod_set_useGUILayout = false;
            IMethod m_Method_set_useGUILayout = null;

            ///System.Boolean useGUILayout
            public bool useGUILayout
            {
                // Getter of the hidden useGUILayout. The cast on the default changes nothing, and
                // a detached Adaptor reads false.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_useGUILayout)
                        {
                            this.m_Method_get_useGUILayout = s_Type.GetMethod("get_useGUILayout", 0);
                            this.m_bIfGotMethod_get_useGUILayout = true;
                        }
                        if (this.m_bIfGotMethod_get_useGUILayout)
                        {
                           
                            return (System.Boolean)AppDomain.Invoke(this.m_Method_get_useGUILayout, this.instance);
                        }
                    }

                    return (System.Boolean)new System.Boolean();
                }

                // Setter forwards to set_useGUILayout on an attached instance and does nothing to
                // the base component.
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
                            appdomain.Invoke(m_Method_set_useGUILayout, this.instance, value);
                        }
                    }
                }
            }

             bool m_bIfGotMethod_get_runInEditMode = false;
            IMethod m_Method_get_runInEditMode = null;
            bool m_bIfGotMethod_set_runInEditMode = false;
            IMethod m_Method_set_runInEditMode = null;

            ///System.Boolean runInEditMode
            public bool runInEditMode
            {
                // Hides runInEditMode. It reads false when detached, and the setter forwards to
                // set_runInEditMode only when an instance is attached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_runInEditMode)
                        {
                            this.m_Method_get_runInEditMode = s_Type.GetMethod("get_runInEditMode", 0);
                            this.m_bIfGotMethod_get_runInEditMode = true;
                        }
                        if (this.m_bIfGotMethod_get_runInEditMode)
                        {
                            return (System.Boolean)AppDomain.Invoke(this.m_Method_get_runInEditMode, this.instance);
                        }
                    }

                    return (System.Boolean)new System.Boolean();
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
                            appdomain.Invoke(m_Method_set_runInEditMode, this.instance, value);
                        }
                    }
                }
            }

             bool m_bIfGotMethod_get_enabled = false;
            IMethod m_Method_get_enabled = null;
            bool m_bIfGotMethod_set_enabled = false;
            IMethod m_Method_set_enabled = null;

            ///System.Boolean enabled
            public bool enabled
            {
                // Hides Behaviour.enabled for Adaptor-typed callers. Reading it while detached
                // gives false even if the engine component is enabled. Writing it while detached
                // neither enables nor disables anything, because the base property is not touched.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_enabled)
                        {
                            this.m_Method_get_enabled = s_Type.GetMethod("get_enabled", 0);
                            this.m_bIfGotMethod_get_enabled = true;
                        }
                        if (this.m_bIfGotMethod_get_enabled)
                        {
                            return (System.Boolean)AppDomain.Invoke(this.m_Method_get_enabled, this.instance);
                        }
                    }

                    return (System.Boolean)new System.Boolean();
                }

                // Even when attached, this setter only calls the script's set_enabled; whether the
                // engine component changes depends on that script code.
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
                            appdomain.Invoke(m_Method_set_enabled, this.instance, value);
                        }
                    }
                }
            }

             bool m_bIfGotMethod_get_isActiveAndEnabled = false;
            IMethod m_Method_get_isActiveAndEnabled = null;

            ///System.Boolean isActiveAndEnabled
            public bool isActiveAndEnabled
            {
                // Read-only forward of isActiveAndEnabled. False when detached, independent of the
                // component's real state in the scene.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            this.m_Method_get_isActiveAndEnabled = s_Type.GetMethod("get_isActiveAndEnabled", 0);
                            this.m_bIfGotMethod_get_isActiveAndEnabled = true;
                        }
                        if (this.m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            return (System.Boolean)AppDomain.Invoke(this.m_Method_get_isActiveAndEnabled, this.instance);
                        }
                    }

                    return (System.Boolean)new System.Boolean();
                }
            }

             bool m_bIfGotMethod_get_transform = false;
            IMethod m_Method_get_transform = null;

            ///UnityEngine.Transform transform
            public UnityEngine.Transform transform
            {
                // Hides Component.transform for Adaptor-typed code. Such code gets the Transform
                // the script's get_transform returns, or null when detached, not the base
                // component's Transform.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_transform)
                        {
                            this.m_Method_get_transform = s_Type.GetMethod("get_transform", 0);
                            this.m_bIfGotMethod_get_transform = true;
                        }
                        if (this.m_bIfGotMethod_get_transform)
                        {
                            return (UnityEngine.Transform)AppDomain.Invoke(this.m_Method_get_transform, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_gameObject = false;
            IMethod m_Method_get_gameObject = null;

            ///UnityEngine.GameObject gameObject
            public UnityEngine.GameObject gameObject
            {
                // Hides Component.gameObject the same way. Through an Adaptor reference the result
                // comes from the script, or is null when detached. Engine code and base-typed
                // references still see the real GameObject.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_gameObject)
                        {
                            this.m_Method_get_gameObject = s_Type.GetMethod("get_gameObject", 0);
                            this.m_bIfGotMethod_get_gameObject = true;
                        }
                        if (this.m_bIfGotMethod_get_gameObject)
                        {
                            return (UnityEngine.GameObject)AppDomain.Invoke(this.m_Method_get_gameObject, this.instance);
                        }
                    }

                    return null;
                }
            }

            bool m_bIfGotMethod_GetComponent = false;
            IMethod m_Method_GetComponent = null;

             /// <summary>
             /// One-parameter lookup named GetComponent. The System.Type argument goes through
             /// unchanged, and the result must be a Component or null. The generic
             /// GetComponent&lt;T&gt; is a separate member and is not hidden by this one.
             /// </summary>
             public UnityEngine.Component GetComponent( System.Type arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetComponent)
                    {
                        this.m_Method_GetComponent = s_Type.GetMethod("GetComponent", 1);
                        this.m_bIfGotMethod_GetComponent = true;
                    }
                    if (this.m_bIfGotMethod_GetComponent)
                    {
                        return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_GetComponent, this.instance, arg0);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_GetComponentInChildren = false;
            IMethod m_Method_GetComponentInChildren = null;

             /// <summary>
             /// Two arguments, the component type and the include-inactive flag, passed in that
             /// order. The flag is boxed into the argument list.
             /// </summary>
             public  UnityEngine.Component GetComponentInChildren( System.Type arg0,  System.Boolean arg1)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetComponentInChildren)
                    {
                        this.m_Method_GetComponentInChildren = s_Type.GetMethod("GetComponentInChildren", 2);
                        this.m_bIfGotMethod_GetComponentInChildren = true;
                    }
                    if (this.m_bIfGotMethod_GetComponentInChildren)
                    {
                        return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_GetComponentInChildren, this.instance, arg0, arg1);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_GetComponentsInChildren = false;
            IMethod m_Method_GetComponentsInChildren = null;

            /// <summary>
            /// Returns an array, but null rather than an empty array when detached, so callers that
            /// loop over the result must check for null first.
            /// </summary>
            public  UnityEngine.Component[] GetComponentsInChildren( System.Type arg0,  System.Boolean arg1)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetComponentsInChildren)
                    {
                        this.m_Method_GetComponentsInChildren = s_Type.GetMethod("GetComponentsInChildren", 2);
                        this.m_bIfGotMethod_GetComponentsInChildren = true;
                    }
                    if (this.m_bIfGotMethod_GetComponentsInChildren)
                    {
                        return (UnityEngine.Component[])AppDomain.Invoke(this.m_Method_GetComponentsInChildren, this.instance, arg0, arg1);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_GetComponentInParent = false;
            IMethod m_Method_GetComponentInParent = null;

             /// <summary>
             /// One-parameter GetComponentInParent, forwarded with the System.Type unchanged. Null
             /// when detached.
             /// </summary>
             public UnityEngine.Component GetComponentInParent( System.Type arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetComponentInParent)
                    {
                        this.m_Method_GetComponentInParent = s_Type.GetMethod("GetComponentInParent", 1);
                        this.m_bIfGotMethod_GetComponentInParent = true;
                    }
                    if (this.m_bIfGotMethod_GetComponentInParent)
                    {
                        return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_GetComponentInParent, this.instance, arg0);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_GetComponentsInParent = false;
            IMethod m_Method_GetComponentsInParent = null;

             /// <summary>
             /// Array form with the include-inactive flag as second argument; as with
             /// GetComponentsInChildren, the detached result is null, not empty.
             /// </summary>
             public  UnityEngine.Component[] GetComponentsInParent( System.Type arg0,  System.Boolean arg1)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetComponentsInParent)
                    {
                        this.m_Method_GetComponentsInParent = s_Type.GetMethod("GetComponentsInParent", 2);
                        this.m_bIfGotMethod_GetComponentsInParent = true;
                    }
                    if (this.m_bIfGotMethod_GetComponentsInParent)
                    {
                        return (UnityEngine.Component[])AppDomain.Invoke(this.m_Method_GetComponentsInParent, this.instance, arg0, arg1);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_GetComponents = false;
            IMethod m_Method_GetComponents = null;

             /// <summary>
             /// Array of components from the script's GetComponents(Type). Null when detached; the
             /// cast requires the script to return a Component array or null.
             /// </summary>
             public  UnityEngine.Component[] GetComponents( System.Type arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetComponents)
                    {
                        this.m_Method_GetComponents = s_Type.GetMethod("GetComponents", 1);
                        this.m_bIfGotMethod_GetComponents = true;
                    }
                    if (this.m_bIfGotMethod_GetComponents)
                    {
                        return (UnityEngine.Component[])AppDomain.Invoke(this.m_Method_GetComponents, this.instance, arg0);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_get_tag = false;
            IMethod m_Method_get_tag = null;
            bool m_bIfGotMethod_set_tag = false;
            IMethod m_Method_set_tag = null;

            ///System.String tag
            public string tag
            {
                // Hides Component.tag. The getter returns the script's string, or null when
                // detached, so the engine's tag is not reported. The setter forwards to set_tag.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_tag)
                        {
                            this.m_Method_get_tag = s_Type.GetMethod("get_tag", 0);
                            this.m_bIfGotMethod_get_tag = true;
                        }
                        if (this.m_bIfGotMethod_get_tag)
                        {
                            return (System.String)AppDomain.Invoke(this.m_Method_get_tag, this.instance);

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
                            appdomain.Invoke(m_Method_set_tag, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_CompareTag = false;
            IMethod m_Method_CompareTag = null;

            /// <summary>
            /// Returns the script's answer, or false when detached for any tag. It calls the
            /// script's own CompareTag and does not read the tag property above.
            /// </summary>
            public  System.Boolean CompareTag( System.String arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_CompareTag)
                    {
                        this.m_Method_CompareTag = s_Type.GetMethod("CompareTag", 1);
                        this.m_bIfGotMethod_CompareTag = true;
                    }
                    if (this.m_bIfGotMethod_CompareTag)
                    {
                        return (bool)AppDomain.Invoke(this.m_Method_CompareTag, this.instance, arg0);
                    }

                }
                // The cast on the default changes nothing; the value is false.
                return (bool)new bool();
            }

            bool m_bIfGotMethod_SendMessageUpwards = false;
            IMethod m_Method_SendMessageUpwards = null;

            /// <summary>
            /// Three arguments forwarded in order: method name, a value typed UnityEngine.Object,
            /// and the SendMessageOptions enum, which is boxed. Detached, no message is sent.
            /// </summary>
            public  void SendMessageUpwards( System.String arg0,  UnityEngine.Object arg1,  UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_SendMessageUpwards)
                    {
                        this.m_Method_SendMessageUpwards = s_Type.GetMethod("SendMessageUpwards", 3);
                        this.m_bIfGotMethod_SendMessageUpwards = true;
                    }
                    if (this.m_bIfGotMethod_SendMessageUpwards)
                    {
                        AppDomain.Invoke(this.m_Method_SendMessageUpwards, this.instance, arg0, arg1, arg2);
                    }

                }
                
            }

            bool m_bIfGotMethod_SendMessage = false;
            IMethod m_Method_SendMessage = null;

            /// <summary>
            /// Two-argument form of SendMessage: name and a UnityEngine.Object value. It matches
            /// any script method named SendMessage that has two parameters.
            /// </summary>
            public  void SendMessage( System.String arg0,  UnityEngine.Object arg1)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_SendMessage)
                    {
                        this.m_Method_SendMessage = s_Type.GetMethod("SendMessage", 2);
                        this.m_bIfGotMethod_SendMessage = true;
                    }
                    if (this.m_bIfGotMethod_SendMessage)
                    {
                        AppDomain.Invoke(this.m_Method_SendMessage, this.instance, arg0, arg1);
                    }

                }
                
            }

            bool m_bIfGotMethod_BroadcastMessage = false;
            IMethod m_Method_BroadcastMessage = null;

            /// <summary>
            /// Same argument order as SendMessageUpwards; only the looked-up name differs.
            /// Detached, nothing is broadcast.
            /// </summary>
            public  void BroadcastMessage( System.String arg0,  UnityEngine.Object arg1,  UnityEngine.SendMessageOptions arg2)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_BroadcastMessage)
                    {
                        this.m_Method_BroadcastMessage = s_Type.GetMethod("BroadcastMessage", 3);
                        this.m_bIfGotMethod_BroadcastMessage = true;
                    }
                    if (this.m_bIfGotMethod_BroadcastMessage)
                    {
                        AppDomain.Invoke(this.m_Method_BroadcastMessage, this.instance, arg0, arg1, arg2);
                    }

                }
                
            }

            bool m_bIfGotMethod_get_rigidbody = false;
            IMethod m_Method_get_rigidbody = null;

            ///UnityEngine.Component rigidbody
            public UnityEngine.Component rigidbody
            {
                // Read-only forward typed as plain Component. The script's get_rigidbody must
                // return a Component or null, and the getter returns null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_rigidbody)
                        {
                            this.m_Method_get_rigidbody = s_Type.GetMethod("get_rigidbody", 0);
                            this.m_bIfGotMethod_get_rigidbody = true;
                        }
                        if (this.m_bIfGotMethod_get_rigidbody)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_rigidbody, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_rigidbody2D = false;
            IMethod m_Method_get_rigidbody2D = null;

            ///UnityEngine.Component rigidbody2D
            public UnityEngine.Component rigidbody2D
            {
                // Read-only forward of get_rigidbody2D, cast to Component; null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_rigidbody2D)
                        {
                            this.m_Method_get_rigidbody2D = s_Type.GetMethod("get_rigidbody2D", 0);
                            this.m_bIfGotMethod_get_rigidbody2D = true;
                        }
                        if (this.m_bIfGotMethod_get_rigidbody2D)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_rigidbody2D, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_camera = false;
            IMethod m_Method_get_camera = null;

            ///UnityEngine.Component camera
            public UnityEngine.Component camera
            {
                // Forwards get_camera; the result is typed Component here, so callers cast it down
                // themselves.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_camera)
                        {
                            this.m_Method_get_camera = s_Type.GetMethod("get_camera", 0);
                            this.m_bIfGotMethod_get_camera = true;
                        }
                        if (this.m_bIfGotMethod_get_camera)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_camera, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_light = false;
            IMethod m_Method_get_light = null;

            ///UnityEngine.Component light
            public UnityEngine.Component light
            {
                // Forwards get_light as a Component, or null while no instance is attached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_light)
                        {
                            this.m_Method_get_light = s_Type.GetMethod("get_light", 0);
                            this.m_bIfGotMethod_get_light = true;
                        }
                        if (this.m_bIfGotMethod_get_light)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_light, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_animation = false;
            IMethod m_Method_get_animation = null;

            ///UnityEngine.Component animation
            public UnityEngine.Component animation
            {
                // Forwards get_animation; no setter exists, so assignment through an Adaptor
                // reference does not compile.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_animation)
                        {
                            this.m_Method_get_animation = s_Type.GetMethod("get_animation", 0);
                            this.m_bIfGotMethod_get_animation = true;
                        }
                        if (this.m_bIfGotMethod_get_animation)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_animation, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_constantForce = false;
            IMethod m_Method_get_constantForce = null;

            ///UnityEngine.Component constantForce
            public UnityEngine.Component constantForce
            {
                // Forwards get_constantForce, cast to Component; null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_constantForce)
                        {
                            this.m_Method_get_constantForce = s_Type.GetMethod("get_constantForce", 0);
                            this.m_bIfGotMethod_get_constantForce = true;
                        }
                        if (this.m_bIfGotMethod_get_constantForce)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_constantForce, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_renderer = false;
            IMethod m_Method_get_renderer = null;

            ///UnityEngine.Component renderer
            public UnityEngine.Component renderer
            {
                // Forwards get_renderer as a Component. Detached Adaptors report null regardless
                // of any renderer on the base component.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_renderer)
                        {
                            this.m_Method_get_renderer = s_Type.GetMethod("get_renderer", 0);
                            this.m_bIfGotMethod_get_renderer = true;
                        }
                        if (this.m_bIfGotMethod_get_renderer)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_renderer, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_audio = false;
            IMethod m_Method_get_audio = null;

            ///UnityEngine.Component audio
            public UnityEngine.Component audio
            {
                // Forwards get_audio; the cast requires a Component or null from the script.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_audio)
                        {
                            this.m_Method_get_audio = s_Type.GetMethod("get_audio", 0);
                            this.m_bIfGotMethod_get_audio = true;
                        }
                        if (this.m_bIfGotMethod_get_audio)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_audio, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_guiText = false;
            IMethod m_Method_get_guiText = null;

            ///UnityEngine.Component guiText
            public UnityEngine.Component guiText
            {
                // Forwards get_guiText, typed Component, with null as the detached default.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_guiText)
                        {
                            this.m_Method_get_guiText = s_Type.GetMethod("get_guiText", 0);
                            this.m_bIfGotMethod_get_guiText = true;
                        }
                        if (this.m_bIfGotMethod_get_guiText)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_guiText, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_networkView = false;
            IMethod m_Method_get_networkView = null;

            ///UnityEngine.Component networkView
            public UnityEngine.Component networkView
            {
                // Forwards get_networkView, typed Component; null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_networkView)
                        {
                            this.m_Method_get_networkView = s_Type.GetMethod("get_networkView", 0);
                            this.m_bIfGotMethod_get_networkView = true;
                        }
                        if (this.m_bIfGotMethod_get_networkView)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_networkView, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_guiElement = false;
            IMethod m_Method_get_guiElement = null;

            ///UnityEngine.Component guiElement
            public UnityEngine.Component guiElement
            {
                // Forwards get_guiElement as a Component; null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_guiElement)
                        {
                            this.m_Method_get_guiElement = s_Type.GetMethod("get_guiElement", 0);
                            this.m_bIfGotMethod_get_guiElement = true;
                        }
                        if (this.m_bIfGotMethod_get_guiElement)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_guiElement, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_guiTexture = false;
            IMethod m_Method_get_guiTexture = null;

            ///UnityEngine.Component guiTexture
            public UnityEngine.Component guiTexture
            {
                // Forwards get_guiTexture as a Component, with the same null default.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_guiTexture)
                        {
                            this.m_Method_get_guiTexture = s_Type.GetMethod("get_guiTexture", 0);
                            this.m_bIfGotMethod_get_guiTexture = true;
                        }
                        if (this.m_bIfGotMethod_get_guiTexture)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_guiTexture, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_collider = false;
            IMethod m_Method_get_collider = null;

            ///UnityEngine.Component collider
            public UnityEngine.Component collider
            {
                // Forwards get_collider; through an Adaptor reference the script's result replaces
                // the engine's, and it is null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_collider)
                        {
                            this.m_Method_get_collider = s_Type.GetMethod("get_collider", 0);
                            this.m_bIfGotMethod_get_collider = true;
                        }
                        if (this.m_bIfGotMethod_get_collider)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_collider, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_collider2D = false;
            IMethod m_Method_get_collider2D = null;

            ///UnityEngine.Component collider2D
            public UnityEngine.Component collider2D
            {
                // Forwards get_collider2D, cast to Component; null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_collider2D)
                        {
                            this.m_Method_get_collider2D = s_Type.GetMethod("get_collider2D", 0);
                            this.m_bIfGotMethod_get_collider2D = true;
                        }
                        if (this.m_bIfGotMethod_get_collider2D)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_collider2D, this.instance);
                        }
                    }

                    return null;
                }
            }

             bool m_bIfGotMethod_get_hingeJoint = false;
            IMethod m_Method_get_hingeJoint = null;

            ///UnityEngine.Component hingeJoint
            public UnityEngine.Component hingeJoint
            {
                // Forwards get_hingeJoint, cast to Component; null when detached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_hingeJoint)
                        {
                            this.m_Method_get_hingeJoint = s_Type.GetMethod("get_hingeJoint", 0);
                            this.m_bIfGotMethod_get_hingeJoint = true;
                        }
                        if (this.m_bIfGotMethod_get_hingeJoint)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_hingeJoint, this.instance);
                        }
                    }

                    return null;
                }
            }

            
             bool m_bIfGotMethod_get_particleSystem = false;
            IMethod m_Method_get_particleSystem = null;

            ///UnityEngine.Component particleSystem
            public UnityEngine.Component particleSystem
            {
                // Forwards get_particleSystem as a Component; the last of the read-only component
                // getters, all of which share this shape.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_particleSystem)
                        {
                            this.m_Method_get_particleSystem = s_Type.GetMethod("get_particleSystem", 0);
                            this.m_bIfGotMethod_get_particleSystem = true;
                        }
                        if (this.m_bIfGotMethod_get_particleSystem)
                        {
                            return (UnityEngine.Component)AppDomain.Invoke(this.m_Method_get_particleSystem, this.instance);
                        }
                    }

                    return null;
                }
            }

            bool m_bIfGotMethod_GetInstanceID = false;
            IMethod m_Method_GetInstanceID = null;
 
            /// <summary>
            /// Hides Object.GetInstanceID for Adaptor-typed callers. It returns 0 when detached, so
            /// several detached Adaptors report the same ID. The script's result is unboxed to int.
            /// </summary>
            public int GetInstanceID()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetInstanceID)
                    {
                        this.m_Method_GetInstanceID = s_Type.GetMethod("GetInstanceID", 0);
                        this.m_bIfGotMethod_GetInstanceID = true;
                    }
                    if (this.m_bIfGotMethod_GetInstanceID)
                    {
                        return (int)AppDomain.Invoke(this.m_Method_GetInstanceID, this.instance);
                    }

                }
                return 0;
            }

            bool m_bIfGotMethod_GetHashCode = false;
            IMethod m_Method_GetHashCode = null;

            /// <summary>
            /// Overrides object.GetHashCode, so hash-based collections use it even through base
            /// references. It returns 0 when detached and the script's value once attached, so an
            /// Adaptor's hash differs before and after ILInstance is set.
            /// </summary>
            public override int GetHashCode()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetHashCode)
                    {
                        this.m_Method_GetHashCode = s_Type.GetMethod("GetHashCode", 0);
                        this.m_bIfGotMethod_GetHashCode = true;
                    }
                    if (this.m_bIfGotMethod_GetHashCode)
                    {
                        return (int)AppDomain.Invoke(this.m_Method_GetHashCode, this.instance);
                    }

                }
                return 0;
            }

            bool m_bIfGotMethod_Equals = false;
            IMethod m_Method_Equals = null;

            /// <summary>
            /// An overload taking UnityEngine.Object, not an override of object.Equals(object).
            /// Overload resolution picks it only when the argument's static type is
            /// UnityEngine.Object or derived and the call is made through an Adaptor reference.
            /// Returns false when detached, even for the Adaptor itself.
            /// </summary>
            public  bool Equals( UnityEngine.Object arg0)
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_Equals)
                    {
                        this.m_Method_Equals = s_Type.GetMethod("Equals", 1);
                        this.m_bIfGotMethod_Equals = true;
                    }
                    if (this.m_bIfGotMethod_Equals)
                    {
                        return (bool)AppDomain.Invoke(this.m_Method_Equals, this.instance, arg0);
                    }

                }
                return false;
            }

            bool m_bIfGotMethod_get_name = false;
            IMethod m_Method_get_name = null;
            bool m_bIfGotMethod_set_name = false;
            IMethod m_Method_set_name = null;

            ///System.String name
            public string name
            {
                // Hides Object.name. The detached getter returns null rather than the object's
                // engine name, and the detached setter ignores the value, so the engine name is
                // unchanged by either.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_name)
                        {
                            this.m_Method_get_name = s_Type.GetMethod("get_name", 0);
                            this.m_bIfGotMethod_get_name = true;
                        }
                        if (this.m_bIfGotMethod_get_name)
                        {
                            return (System.String)AppDomain.Invoke(this.m_Method_get_name, this.instance);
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
                            appdomain.Invoke(m_Method_set_name, this.instance, value);
                        }
                    }
                }
            }
            

             bool m_bIfGotMethod_get_hideFlags = false;
            IMethod m_Method_get_hideFlags = null;
            bool m_bIfGotMethod_set_hideFlags = false;
            IMethod m_Method_set_hideFlags = null;

            ///UnityEngine.HideFlags hideFlags
            public UnityEngine.HideFlags hideFlags
            {
                // Hides Object.hideFlags. The enum is unboxed from the script's result when
                // attached.
                get
                {
                    if (this.instance != null)
                    {
                        if (!this.m_bIfGotMethod_get_hideFlags)
                        {
                            this.m_Method_get_hideFlags = s_Type.GetMethod("get_hideFlags", 0);
                            this.m_bIfGotMethod_get_hideFlags = true;
                        }
                        if (this.m_bIfGotMethod_get_hideFlags)
                        {
                            return (UnityEngine.HideFlags)AppDomain.Invoke(this.m_Method_get_hideFlags, this.instance);
                        }
                    }

                    // new HideFlags() is 0, which is HideFlags.None.
                    return (UnityEngine.HideFlags)new UnityEngine.HideFlags();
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
                            appdomain.Invoke(m_Method_set_hideFlags, this.instance, value);
                        }
                    }
                }
            }

            bool m_bIfGotMethod_ToString = false;
            IMethod m_Method_ToString = null;

             /// <summary>
             /// Overrides object.ToString, so formatting and string concatenation of this object
             /// use it. When detached it returns null, which String.Concat treats as an empty
             /// string.
             /// </summary>
             public override  System.String ToString()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_ToString)
                    {
                        this.m_Method_ToString = s_Type.GetMethod("ToString", 0);
                        this.m_bIfGotMethod_ToString = true;
                    }
                    if (this.m_bIfGotMethod_ToString)
                    {
                        return (System.String)AppDomain.Invoke(this.m_Method_ToString, this.instance);
                    }

                }
                return null;
            }

            bool m_bIfGotMethod_GetType = false;
            IMethod m_Method_GetType = null;
            
             /// <summary>
             /// Declared with new, since object.GetType cannot be overridden. Only calls made
             /// through an Adaptor-typed reference reach it; they get the Type the script's GetType
             /// returns, or null when detached. A call through object or Button still returns the
             /// Adaptor's CLR type.
             /// </summary>
             public new System.Type GetType()
            {
                if (instance != null)
                {
                    if (!this.m_bIfGotMethod_GetType)
                    {
                        this.m_Method_GetType = s_Type.GetMethod("GetType", 0);
                        this.m_bIfGotMethod_GetType = true;
                    }
                    if (this.m_bIfGotMethod_GetType)
                    {
                        return (System.Type)AppDomain.Invoke(this.m_Method_GetType, this.instance);
                    }

                }
                return null;
            }

        }
    }
}
