/*
 * Lets ILRuntime script classes derive from UnityEngine.UI.Toggle. ToggleAdaptor tells the runtime
 * which CLR base type it bridges and creates one Adaptor per script object. Adaptor is itself a
 * Toggle component, and it forwards calls into the script object it wraps. Every forwarding member
 * follows one pattern: while a script instance is attached, it looks up the script method by name
 * and parameter count on first use, caches the result in a paired flag and IMethod field, and
 * passes the call with boxed arguments through the shared appdomain. Without an instance, most
 * members return a fixed default or do nothing, while the pointer-event, IsInteractable and
 * IsActive overrides fall back to the base Toggle.
 */
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ILRuntime.Reflection;


namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// ILRuntime的跨域继承框架
    /// </summary>
    public class ToggleAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Names Toggle as the CLR class this adaptor stands in for, so script classes that inherit
        /// from Toggle are bridged through this adaptor and not handled as plain interpreted types.
        /// </summary>
        public override System.Type BaseCLRType
        {
            get { return typeof(Toggle); }
        }

        /// <summary>
        /// The CLR class actually created for such script objects. It has to be the nested Adaptor,
        /// because that class both derives from Toggle and implements CrossBindingAdaptorType,
        /// which exposes the script object back to the runtime.
        /// </summary>
        public override System.Type AdaptorType
        {
            get { return typeof(Adaptor); }
        }

        /// <summary>
        /// Receives the interpreter domain and the freshly created script object, and returns a new
        /// Adaptor bound to that one instance. Because the Adaptor constructor writes the static
        /// domain field, every call here also replaces the domain that all existing adaptors
        /// forward through.
        /// </summary>
        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }


        /// <summary>
        /// A real Toggle subclass whose virtual members and hiding members route into the wrapped
        /// script object. The per-member caches are instance fields, so each adaptor resolves its
        /// own script methods independently, while the domain it invokes through is shared.
        /// </summary>
        public class Adaptor : Toggle, CrossBindingAdaptorType
        {
            /// <summary>
            /// appdomain is static and shared by every Adaptor; s_Type belongs to each adaptor and
            /// holds the type of its own script instance.
            /// </summary>
            private ILType s_Type;
            /// <summary>
            /// Static, so the most recent constructor call or AppDomain assignment decides the
            /// domain for every Adaptor at once, not only for the adaptor that set it.
            /// </summary>
            static private AppDomain appdomain;
            /// <summary>
            /// The script object that all forwarding targets. While it is null, every member takes
            /// its fallback branch, no method lookups happen, and the per-member flags stay false.
            /// </summary>
            ILTypeInstance instance;
            /// <summary>
            /// Full name of the script class, set once from the instance's type in the two-argument
            /// constructor. The ILInstance setter does not touch it, and after the parameterless
            /// constructor it stays null.
            /// </summary>
            public string m_pszClassName;

            /// <summary>
            /// Leaves instance, s_Type and m_pszClassName null and does not touch the static
            /// domain. The adaptor then acts as a Toggle whose forwarders return defaults until
            /// ILInstance is assigned.
            /// </summary>
            public Adaptor()
            {

            }

            /// <summary>
            /// pcInstance must be non-null, because its Type is read on the first line of the body
            /// before anything else is stored.
            /// </summary>
            public Adaptor(AppDomain pcAppdomain, ILTypeInstance pcInstance)
            {
                // Records this adaptor's own script type.
                s_Type = pcInstance.Type;
                // Overwrites the static field, so creating any adaptor redirects the forwarding of
                // all adaptors to this domain.
                appdomain = pcAppdomain;
                instance = pcInstance;
                // Reads through the instance field just assigned, so this line depends on the
                // previous one running first.
                m_pszClassName = instance.Type.FullName;

            }

            /// <summary>
            /// The CrossBindingAdaptorType property through which the runtime reaches the script
            /// object behind this component.
            /// </summary>
            public ILTypeInstance ILInstance { 
                get { return instance; } 
                // Keeps s_Type in step with the instance so later lookups search the new object's
                // type. Assigning null clears both, which puts every member back on its fallback
                // branch.
                set { instance = value; s_Type = value == null ? null : value.Type; } 
            }

            /// <summary>
            /// Reads and writes the static field, so assigning through any one adaptor changes the
            /// domain used by every adaptor.
            /// </summary>
            public AppDomain AppDomain { 
                get { return appdomain; } 
                set {  appdomain = value; ; }
            }
  
            /// <summary>
            /// Each forwarded member owns a pair like this one. The flag records that the lookup
            /// has run, and the IMethod holds what the lookup returned, so GetMethod runs at most
            /// once per adaptor and member. For read-write properties, the pair for the setter is
            /// declared just below the property.
            /// </summary>
            bool m_bIfGotMethod_get_group = false;
            IMethod m_Method_get_group;     
            /// <summary>
            /// Declared with new, so it hides Toggle.group and does not override it. Code holding a
            /// Toggle reference reaches the base property, and only code typed as Adaptor reaches
            /// this script-backed version.
            /// </summary>
            public new ToggleGroup group 
            
            {            
                get
                { 
                    // With no instance, the lookup is skipped and the getter yields null. The flag
                    // stays false, so the lookup happens later, once an instance has been
                    // attached.
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_group)
                        {
                            // Finds the method by name and parameter count on the script's type.
                            // Property accessors are found through their compiled names, get_group
                            // with zero parameters and set_group with one.
                            m_Method_get_group = s_Type.GetMethod("get_group",0,false);
                            m_bIfGotMethod_get_group = true;
                        }
                        // The flag is always true at this point once the lookup has run, because
                        // nothing resets it. The call therefore goes through with whatever
                        // GetMethod returned. The pointer-event overrides further down test the
                        // cached method itself and not the flag.
                        if(m_bIfGotMethod_get_group)
                        {
                            // Invoke returns object, so the result is cast back to ToggleGroup
                            // before it is returned.
                            return (ToggleGroup)appdomain.Invoke(m_Method_get_group,instance);
                        }

                    }
                    return null;
                } 
                set
                {
                    // Without an instance, the assigned value is dropped. Nothing is stored on the
                    // adaptor itself, so a later read also goes to the script, or yields null.
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_group)
                        {
                            m_Method_set_group = s_Type.GetMethod("set_group",1,false);
                            m_bIfGotMethod_set_group = true;
                        }
                        if(m_bIfGotMethod_set_group)
                        {
                            // value is boxed into Invoke's argument array as the single argument
                            // of the script's set_group.
                            appdomain.Invoke(m_Method_set_group,instance,value);
                        }

                    }
                }
            }

  
            /// <summary>
            /// Declared after the property that reads them. Field initializers run before any
            /// member body, so this placement does not change when they take their initial values.
            /// </summary>
            bool m_bIfGotMethod_set_group = false;
            IMethod m_Method_set_group;     

  
            bool m_bIfGotMethod_Rebuild = false;
            IMethod m_Method_Rebuild;     
            /// <summary>
            /// Overrides the canvas rebuild callback. With no instance attached, it does nothing,
            /// and base Toggle.Rebuild is not called on either branch.
            /// </summary>
            public override void Rebuild(UnityEngine.UI.CanvasUpdate arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_Rebuild)
                    {
                        m_Method_Rebuild = s_Type.GetMethod("Rebuild",1,false);
                        m_bIfGotMethod_Rebuild = true;
                    }
                    if(m_bIfGotMethod_Rebuild)
                    {
                        // The CanvasUpdate stage is boxed and passed unchanged, so the script sees
                        // the same stage the canvas supplied.
                        appdomain.Invoke(m_Method_Rebuild,instance,arg0);
                    }
                }
            }


  
            bool m_bIfGotMethod_LayoutComplete = false;
            IMethod m_Method_LayoutComplete;     
            /// <summary>
            /// LayoutComplete and GraphicUpdateComplete are the other canvas-element callbacks.
            /// Like Rebuild, they forward to the script when an instance is attached and otherwise
            /// return without calling base.
            /// </summary>
            public override void LayoutComplete()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_LayoutComplete)
                    {
                        m_Method_LayoutComplete = s_Type.GetMethod("LayoutComplete",0,false);
                        m_bIfGotMethod_LayoutComplete = true;
                    }
                    if(m_bIfGotMethod_LayoutComplete)
                    {
                        appdomain.Invoke(m_Method_LayoutComplete,instance);
                    }
                }
            }


  
            bool m_bIfGotMethod_GraphicUpdateComplete = false;
            IMethod m_Method_GraphicUpdateComplete;     
            /// <summary>
            /// Follows the same shape as LayoutComplete: a zero-argument lookup, then a call with
            /// no extra arguments.
            /// </summary>
            public override void GraphicUpdateComplete()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GraphicUpdateComplete)
                    {
                        m_Method_GraphicUpdateComplete = s_Type.GetMethod("GraphicUpdateComplete",0,false);
                        m_bIfGotMethod_GraphicUpdateComplete = true;
                    }
                    if(m_bIfGotMethod_GraphicUpdateComplete)
                    {
                        appdomain.Invoke(m_Method_GraphicUpdateComplete,instance);
                    }
                }
            }

  
            bool m_bIfGotMethod_get_isOn = false;
            IMethod m_Method_get_isOn;     
            /// <summary>
            /// Hides Toggle.isOn. The Toggle's own stored state is neither read nor written here,
            /// so the value seen through an Adaptor reference depends entirely on the script's
            /// get_isOn and set_isOn.
            /// </summary>
            public new bool isOn 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_isOn)
                        {
                            m_Method_get_isOn = s_Type.GetMethod("get_isOn",0,false);
                            m_bIfGotMethod_get_isOn = true;
                        }
                        if(m_bIfGotMethod_get_isOn)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_isOn,instance);
                        }

                    }
                    // An unattached adaptor reports false whatever state the base Toggle holds.
                    return false;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_isOn)
                        {
                            m_Method_set_isOn = s_Type.GetMethod("set_isOn",1,false);
                            m_bIfGotMethod_set_isOn = true;
                        }
                        if(m_bIfGotMethod_set_isOn)
                        {
                            appdomain.Invoke(m_Method_set_isOn,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_isOn = false;
            IMethod m_Method_set_isOn;     

  
            bool m_bIfGotMethod_OnPointerClick = false;
            IMethod m_Method_OnPointerClick;     
            /// <summary>
            /// Pointer clicks from the event system arrive through the override; the base Toggle
            /// handles them when the script does not define it or no instance is attached.
            /// </summary>
            public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnPointerClick)
                    {
                        m_Method_OnPointerClick = s_Type.GetMethod("OnPointerClick",1,false);
                        m_bIfGotMethod_OnPointerClick = true;
                    }
                    // Tests the cached method and not the flag. If the script type has no
                    // OnPointerClick, the lookup yields null and control falls through to base, so
                    // clicks still reach the base Toggle's handling.
                    if(m_Method_OnPointerClick != null)
                    {
                        appdomain.Invoke(m_Method_OnPointerClick,instance,arg0);
                        // Returning here means the script's handler fully replaces the base click
                        // handling. Base is not run after the script method.
                        return;
                    }
                }
                // Reached when there is no instance or the script type has no matching method. The
                // base Toggle then handles the click as usual.
                base.OnPointerClick(arg0);
            }


  
            bool m_bIfGotMethod_OnSubmit = false;
            IMethod m_Method_OnSubmit;     
            /// <summary>
            /// Has no base fallback, unlike OnPointerClick. An unattached adaptor ignores submit
            /// events entirely, and base Toggle.OnSubmit is never called from here.
            /// </summary>
            public override void OnSubmit(UnityEngine.EventSystems.BaseEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnSubmit)
                    {
                        m_Method_OnSubmit = s_Type.GetMethod("OnSubmit",1,false);
                        m_bIfGotMethod_OnSubmit = true;
                    }
                    if(m_bIfGotMethod_OnSubmit)
                    {
                        // The event data object is passed by reference inside the argument array,
                        // so changes the script makes to it, such as marking it used, apply to the
                        // caller's object.
                        appdomain.Invoke(m_Method_OnSubmit,instance,arg0);
                    }
                }
            }

  
            bool m_bIfGotMethod_get_navigation = false;
            IMethod m_Method_get_navigation;     
            /// <summary>
            /// Hides Selectable.navigation, so the serialized navigation setting on the base
            /// Selectable is not consulted by this property.
            /// </summary>
            public new UnityEngine.UI.Navigation navigation 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_navigation)
                        {
                            m_Method_get_navigation = s_Type.GetMethod("get_navigation",0,false);
                            m_bIfGotMethod_get_navigation = true;
                        }
                        if(m_bIfGotMethod_get_navigation)
                        {
                            return (UnityEngine.UI.Navigation)appdomain.Invoke(m_Method_get_navigation,instance);
                        }

                    }
                    // An unattached adaptor reports Navigation.defaultNavigation, not the value
                    // stored on the base component.
                    return Navigation.defaultNavigation;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_navigation)
                        {
                            m_Method_set_navigation = s_Type.GetMethod("set_navigation",1,false);
                            m_bIfGotMethod_set_navigation = true;
                        }
                        if(m_bIfGotMethod_set_navigation)
                        {
                            appdomain.Invoke(m_Method_set_navigation,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_navigation = false;
            IMethod m_Method_set_navigation;     

  
            bool m_bIfGotMethod_get_transition = false;
            IMethod m_Method_get_transition;     
            /// <summary>
            /// Hides Selectable.transition. Reads and writes through an Adaptor reference go to the
            /// script's accessors, and the component's own transition field is not used here.
            /// </summary>
            public new UnityEngine.UI.Selectable.Transition transition 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_transition)
                        {
                            m_Method_get_transition = s_Type.GetMethod("get_transition",0,false);
                            m_bIfGotMethod_get_transition = true;
                        }
                        if(m_bIfGotMethod_get_transition)
                        {
                            return (UnityEngine.UI.Selectable.Transition)appdomain.Invoke(m_Method_get_transition,instance);
                        }

                    }
                    // Transition.None is the fixed answer when no instance is attached, even if
                    // the base component has a different transition set.
                    return UnityEngine.UI.Selectable.Transition.None;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_transition)
                        {
                            m_Method_set_transition = s_Type.GetMethod("set_transition",1,false);
                            m_bIfGotMethod_set_transition = true;
                        }
                        if(m_bIfGotMethod_set_transition)
                        {
                            appdomain.Invoke(m_Method_set_transition,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_transition = false;
            IMethod m_Method_set_transition;     

  
            bool m_bIfGotMethod_get_colors = false;
            IMethod m_Method_get_colors;     
            /// <summary>
            /// Hides Selectable.colors. The ColorBlock struct is boxed on the way into the script
            /// and unboxed on the way back, so the caller works on a copy either way.
            /// </summary>
            public new UnityEngine.UI.ColorBlock colors 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_colors)
                        {
                            m_Method_get_colors = s_Type.GetMethod("get_colors",0,false);
                            m_bIfGotMethod_get_colors = true;
                        }
                        if(m_bIfGotMethod_get_colors)
                        {
                            return (UnityEngine.UI.ColorBlock)appdomain.Invoke(m_Method_get_colors,instance);
                        }

                    }
                    // Falls back to ColorBlock.defaultColorBlock, not to the colors configured on
                    // the base component.
                    return ColorBlock.defaultColorBlock;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_colors)
                        {
                            m_Method_set_colors = s_Type.GetMethod("set_colors",1,false);
                            m_bIfGotMethod_set_colors = true;
                        }
                        if(m_bIfGotMethod_set_colors)
                        {
                            appdomain.Invoke(m_Method_set_colors,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_colors = false;
            IMethod m_Method_set_colors;     

  
            bool m_bIfGotMethod_get_spriteState = false;
            IMethod m_Method_get_spriteState;     
            /// <summary>
            /// Hides Selectable.spriteState, which is a struct, so every get returns a separate
            /// copy of the script's value.
            /// </summary>
            public new UnityEngine.UI.SpriteState spriteState 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_spriteState)
                        {
                            m_Method_get_spriteState = s_Type.GetMethod("get_spriteState",0,false);
                            m_bIfGotMethod_get_spriteState = true;
                        }
                        if(m_bIfGotMethod_get_spriteState)
                        {
                            return (UnityEngine.UI.SpriteState)appdomain.Invoke(m_Method_get_spriteState,instance);
                        }

                    }
                    // default(SpriteState) has every field at its default, so each sprite
                    // reference in it is null.
                    return default(UnityEngine.UI.SpriteState);
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_spriteState)
                        {
                            m_Method_set_spriteState = s_Type.GetMethod("set_spriteState",1,false);
                            m_bIfGotMethod_set_spriteState = true;
                        }
                        if(m_bIfGotMethod_set_spriteState)
                        {
                            appdomain.Invoke(m_Method_set_spriteState,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_spriteState = false;
            IMethod m_Method_set_spriteState;     

  
            bool m_bIfGotMethod_get_animationTriggers = false;
            IMethod m_Method_get_animationTriggers;     
            /// <summary>
            /// AnimationTriggers is a class, so unlike the struct-valued properties above, the
            /// object returned from the script is shared with the caller and not copied.
            /// </summary>
            public new UnityEngine.UI.AnimationTriggers animationTriggers 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_animationTriggers)
                        {
                            m_Method_get_animationTriggers = s_Type.GetMethod("get_animationTriggers",0,false);
                            m_bIfGotMethod_get_animationTriggers = true;
                        }
                        if(m_bIfGotMethod_get_animationTriggers)
                        {
                            return (UnityEngine.UI.AnimationTriggers)appdomain.Invoke(m_Method_get_animationTriggers,instance);
                        }

                    }
                    // Yields null, and not the trigger names stored on the base component, when no
                    // instance is attached.
                    return null;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_animationTriggers)
                        {
                            m_Method_set_animationTriggers = s_Type.GetMethod("set_animationTriggers",1,false);
                            m_bIfGotMethod_set_animationTriggers = true;
                        }
                        if(m_bIfGotMethod_set_animationTriggers)
                        {
                            appdomain.Invoke(m_Method_set_animationTriggers,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_animationTriggers = false;
            IMethod m_Method_set_animationTriggers;     

  
            bool m_bIfGotMethod_get_targetGraphic = false;
            IMethod m_Method_get_targetGraphic;     
            /// <summary>
            /// Hides Selectable.targetGraphic. Setting it here goes only to the script's setter and
            /// does not change the graphic the base component tints.
            /// </summary>
            public new UnityEngine.UI.Graphic targetGraphic 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_targetGraphic)
                        {
                            m_Method_get_targetGraphic = s_Type.GetMethod("get_targetGraphic",0,false);
                            m_bIfGotMethod_get_targetGraphic = true;
                        }
                        if(m_bIfGotMethod_get_targetGraphic)
                        {
                            return (UnityEngine.UI.Graphic)appdomain.Invoke(m_Method_get_targetGraphic,instance);
                        }

                    }
                    return null;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_targetGraphic)
                        {
                            m_Method_set_targetGraphic = s_Type.GetMethod("set_targetGraphic",1,false);
                            m_bIfGotMethod_set_targetGraphic = true;
                        }
                        if(m_bIfGotMethod_set_targetGraphic)
                        {
                            appdomain.Invoke(m_Method_set_targetGraphic,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_targetGraphic = false;
            IMethod m_Method_set_targetGraphic;     

  
            bool m_bIfGotMethod_get_interactable = false;
            IMethod m_Method_get_interactable;     
            /// <summary>
            /// Hides Selectable.interactable. An unattached adaptor returns false here, while
            /// IsInteractable below falls back to the base check instead.
            /// </summary>
            public new bool interactable 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_interactable)
                        {
                            m_Method_get_interactable = s_Type.GetMethod("get_interactable",0,false);
                            m_bIfGotMethod_get_interactable = true;
                        }
                        if(m_bIfGotMethod_get_interactable)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_interactable,instance);
                        }

                    }
                    // The same false holds whether or not the base component is marked
                    // interactable.
                    return false;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_interactable)
                        {
                            m_Method_set_interactable = s_Type.GetMethod("set_interactable",1,false);
                            m_bIfGotMethod_set_interactable = true;
                        }
                        if(m_bIfGotMethod_set_interactable)
                        {
                            appdomain.Invoke(m_Method_set_interactable,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_interactable = false;
            IMethod m_Method_set_interactable;     

  
            bool m_bIfGotMethod_get_image = false;
            IMethod m_Method_get_image;     
            /// <summary>
            /// Hides Toggle.image. The base member's own lookup is bypassed for calls typed as
            /// Adaptor.
            /// </summary>
            public new UnityEngine.UI.Image image 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_image)
                        {
                            m_Method_get_image = s_Type.GetMethod("get_image",0,false);
                            m_bIfGotMethod_get_image = true;
                        }
                        if(m_bIfGotMethod_get_image)
                        {
                            return (UnityEngine.UI.Image)appdomain.Invoke(m_Method_get_image,instance);
                        }

                    }
                    return null;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_image)
                        {
                            m_Method_set_image = s_Type.GetMethod("set_image",1,false);
                            m_bIfGotMethod_set_image = true;
                        }
                        if(m_bIfGotMethod_set_image)
                        {
                            appdomain.Invoke(m_Method_set_image,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_image = false;
            IMethod m_Method_set_image;     

  
            bool m_bIfGotMethod_get_animator = false;
            IMethod m_Method_get_animator;     
            /// <summary>
            /// Getter only, so there is no set pair for this property and assignments through an
            /// Adaptor reference do not compile.
            /// </summary>
            public new UnityEngine.Animator animator 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_animator)
                        {
                            m_Method_get_animator = s_Type.GetMethod("get_animator",0,false);
                            m_bIfGotMethod_get_animator = true;
                        }
                        if(m_bIfGotMethod_get_animator)
                        {
                            return (UnityEngine.Animator)appdomain.Invoke(m_Method_get_animator,instance);
                        }

                    }
                    // Null when unattached, whatever animator the GameObject carries.
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_IsInteractable = false;
            IMethod m_Method_IsInteractable;     
            /// <summary>
            /// Override, so the base Selectable logic that consults IsInteractable sees the
            /// script's answer, or the base check's when there is no instance or script method.
            /// </summary>
            public override bool IsInteractable()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_IsInteractable)
                    {
                        m_Method_IsInteractable = s_Type.GetMethod("IsInteractable",0,false);
                        m_bIfGotMethod_IsInteractable = true;
                    }
                    // Like the pointer overrides, this tests the cached method. A script type
                    // without IsInteractable falls through to base, so interactable checks keep
                    // working.
                    if(m_Method_IsInteractable != null)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsInteractable,instance);
                    }
                }
                // With no instance, the base Selectable decides, so an unattached adaptor is
                // interactable exactly as a plain Toggle would be.
                return base.IsInteractable();
            }


  
            bool m_bIfGotMethod_FindSelectable = false;
            IMethod m_Method_FindSelectable;     
            /// <summary>
            /// Declared without override, so calls bound through a Selectable reference go to the
            /// base method and never arrive here.
            /// </summary>
            public  UnityEngine.UI.Selectable FindSelectable(UnityEngine.Vector3 arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_FindSelectable)
                    {
                        m_Method_FindSelectable = s_Type.GetMethod("FindSelectable",1,false);
                        m_bIfGotMethod_FindSelectable = true;
                    }
                    if(m_bIfGotMethod_FindSelectable)
                    {
                        return (UnityEngine.UI.Selectable)appdomain.Invoke(m_Method_FindSelectable,instance,arg0);
                    }
                }
                // Null means no target was found. For an unattached adaptor, that is the answer
                // for every direction vector.
                return null;
            }


  
            bool m_bIfGotMethod_FindSelectableOnLeft = false;
            IMethod m_Method_FindSelectableOnLeft;     
            /// <summary>
            /// The four directional overrides are virtual on Selectable, so navigation code that
            /// asks this component for a neighbour reaches the script. Unattached, each one returns
            /// null, meaning no neighbour in that direction, and base is not consulted.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnLeft()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_FindSelectableOnLeft)
                    {
                        m_Method_FindSelectableOnLeft = s_Type.GetMethod("FindSelectableOnLeft",0,false);
                        m_bIfGotMethod_FindSelectableOnLeft = true;
                    }
                    if(m_bIfGotMethod_FindSelectableOnLeft)
                    {
                        return (UnityEngine.UI.Selectable)appdomain.Invoke(m_Method_FindSelectableOnLeft,instance);
                    }
                }
                // With no instance, this returns null instead of the base result, so explicit or
                // automatic navigation set on the base component gives no left neighbour here.
                return null;
            }


  
            bool m_bIfGotMethod_FindSelectableOnRight = false;
            IMethod m_Method_FindSelectableOnRight;     
            /// <summary>
            /// Same shape as FindSelectableOnLeft: a zero-parameter lookup and a cast of the result
            /// to Selectable.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnRight()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_FindSelectableOnRight)
                    {
                        m_Method_FindSelectableOnRight = s_Type.GetMethod("FindSelectableOnRight",0,false);
                        m_bIfGotMethod_FindSelectableOnRight = true;
                    }
                    if(m_bIfGotMethod_FindSelectableOnRight)
                    {
                        return (UnityEngine.UI.Selectable)appdomain.Invoke(m_Method_FindSelectableOnRight,instance);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_FindSelectableOnUp = false;
            IMethod m_Method_FindSelectableOnUp;     
            /// <summary>
            /// Same forwarding for upward navigation. An unattached adaptor reports no neighbour
            /// above.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnUp()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_FindSelectableOnUp)
                    {
                        m_Method_FindSelectableOnUp = s_Type.GetMethod("FindSelectableOnUp",0,false);
                        m_bIfGotMethod_FindSelectableOnUp = true;
                    }
                    if(m_bIfGotMethod_FindSelectableOnUp)
                    {
                        return (UnityEngine.UI.Selectable)appdomain.Invoke(m_Method_FindSelectableOnUp,instance);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_FindSelectableOnDown = false;
            IMethod m_Method_FindSelectableOnDown;     
            /// <summary>
            /// Same forwarding for downward navigation. An unattached adaptor reports no neighbour
            /// below.
            /// </summary>
            public override UnityEngine.UI.Selectable FindSelectableOnDown()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_FindSelectableOnDown)
                    {
                        m_Method_FindSelectableOnDown = s_Type.GetMethod("FindSelectableOnDown",0,false);
                        m_bIfGotMethod_FindSelectableOnDown = true;
                    }
                    if(m_bIfGotMethod_FindSelectableOnDown)
                    {
                        return (UnityEngine.UI.Selectable)appdomain.Invoke(m_Method_FindSelectableOnDown,instance);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_OnMove = false;
            IMethod m_Method_OnMove;     
            /// <summary>
            /// Overrides the move handler without a base fallback. Without an instance, arrow or
            /// axis moves do nothing at this component, and base Selectable.OnMove is not called.
            /// </summary>
            public override void OnMove(UnityEngine.EventSystems.AxisEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnMove)
                    {
                        m_Method_OnMove = s_Type.GetMethod("OnMove",1,false);
                        m_bIfGotMethod_OnMove = true;
                    }
                    if(m_bIfGotMethod_OnMove)
                    {
                        // The AxisEventData reference goes to the script as is, so the script
                        // reads the same move direction the event system supplied.
                        appdomain.Invoke(m_Method_OnMove,instance,arg0);
                    }
                }
            }


  
            bool m_bIfGotMethod_OnPointerDown = false;
            IMethod m_Method_OnPointerDown;     
            /// <summary>
            /// Pointer down, up, enter and exit drive the pressed and highlighted states in the
            /// base class. The overrides call base when the script does not handle them or no
            /// instance is attached.
            /// </summary>
            public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnPointerDown)
                    {
                        m_Method_OnPointerDown = s_Type.GetMethod("OnPointerDown",1,false);
                        m_bIfGotMethod_OnPointerDown = true;
                    }
                    // Checks the cached method, so a missing script OnPointerDown leads to base
                    // and the pressed state still updates.
                    if(m_Method_OnPointerDown != null)
                    {
                        appdomain.Invoke(m_Method_OnPointerDown,instance,arg0);
                        return;
                    }
                }
                // Fallback for an unattached adaptor or a script type without the handler.
                base.OnPointerDown(arg0);
            }


  
            bool m_bIfGotMethod_OnPointerUp = false;
            IMethod m_Method_OnPointerUp;     
            /// <summary>
            /// Mirrors OnPointerDown. When the script handles the release, base is skipped, so the
            /// base pressed state changes only if the script arranges it.
            /// </summary>
            public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnPointerUp)
                    {
                        m_Method_OnPointerUp = s_Type.GetMethod("OnPointerUp",1,false);
                        m_bIfGotMethod_OnPointerUp = true;
                    }
                    if(m_Method_OnPointerUp != null)
                    {
                        appdomain.Invoke(m_Method_OnPointerUp,instance,arg0);
                        return;
                    }
                }
                base.OnPointerUp(arg0);
            }


  
            bool m_bIfGotMethod_OnPointerEnter = false;
            IMethod m_Method_OnPointerEnter;     
            /// <summary>
            /// Same null-check and base fallback as the other pointer overrides, here for the
            /// pointer entering the component.
            /// </summary>
            public override void OnPointerEnter(UnityEngine.EventSystems.PointerEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnPointerEnter)
                    {
                        m_Method_OnPointerEnter = s_Type.GetMethod("OnPointerEnter",1,false);
                        m_bIfGotMethod_OnPointerEnter = true;
                    }
                    if(m_Method_OnPointerEnter != null)
                    {
                        appdomain.Invoke(m_Method_OnPointerEnter,instance,arg0);
                        return;
                    }
                }
                base.OnPointerEnter(arg0);
            }


  
            bool m_bIfGotMethod_OnPointerExit = false;
            IMethod m_Method_OnPointerExit;     
            /// <summary>
            /// Same null-check and base fallback, here for the pointer leaving the component.
            /// </summary>
            public override void OnPointerExit(UnityEngine.EventSystems.PointerEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnPointerExit)
                    {
                        m_Method_OnPointerExit = s_Type.GetMethod("OnPointerExit",1,false);
                        m_bIfGotMethod_OnPointerExit = true;
                    }
                    if(m_Method_OnPointerExit != null)
                    {
                        appdomain.Invoke(m_Method_OnPointerExit,instance,arg0);
                        return;
                    }
                }
                base.OnPointerExit(arg0);
            }


  
            bool m_bIfGotMethod_OnSelect = false;
            IMethod m_Method_OnSelect;     
            /// <summary>
            /// No base fallback. An unattached adaptor does not run base Selectable.OnSelect when
            /// the event system selects it.
            /// </summary>
            public override void OnSelect(UnityEngine.EventSystems.BaseEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnSelect)
                    {
                        m_Method_OnSelect = s_Type.GetMethod("OnSelect",1,false);
                        m_bIfGotMethod_OnSelect = true;
                    }
                    if(m_bIfGotMethod_OnSelect)
                    {
                        appdomain.Invoke(m_Method_OnSelect,instance,arg0);
                    }
                }
            }


  
            bool m_bIfGotMethod_OnDeselect = false;
            IMethod m_Method_OnDeselect;     
            /// <summary>
            /// No base fallback either, so deselection of an unattached adaptor skips base
            /// Selectable.OnDeselect.
            /// </summary>
            public override void OnDeselect(UnityEngine.EventSystems.BaseEventData arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_OnDeselect)
                    {
                        m_Method_OnDeselect = s_Type.GetMethod("OnDeselect",1,false);
                        m_bIfGotMethod_OnDeselect = true;
                    }
                    if(m_bIfGotMethod_OnDeselect)
                    {
                        appdomain.Invoke(m_Method_OnDeselect,instance,arg0);
                    }
                }
            }


  
            bool m_bIfGotMethod_Select = false;
            IMethod m_Method_Select;     
            /// <summary>
            /// Overrides Select without a base call. On an unattached adaptor, calling Select does
            /// nothing.
            /// </summary>
            public override void Select()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_Select)
                    {
                        m_Method_Select = s_Type.GetMethod("Select",0,false);
                        m_bIfGotMethod_Select = true;
                    }
                    if(m_bIfGotMethod_Select)
                    {
                        appdomain.Invoke(m_Method_Select,instance);
                    }
                }
            }


  
            bool m_bIfGotMethod_IsActive = false;
            IMethod m_Method_IsActive;     
            /// <summary>
            /// Override used by UI components to decide whether to draw and react. An unattached
            /// adaptor defers to the base Toggle's check.
            /// </summary>
            public override bool IsActive()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_IsActive)
                    {
                        m_Method_IsActive = s_Type.GetMethod("IsActive",0,false);
                        m_bIfGotMethod_IsActive = true;
                    }
                    // Tests the cached method, so a script type without IsActive falls back to the
                    // base check.
                    if(m_Method_IsActive != null)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsActive,instance);
                    }
                }
                return base.IsActive();
            }


  
            bool m_bIfGotMethod_IsDestroyed = false;
            IMethod m_Method_IsDestroyed;     
            /// <summary>
            /// Declared without override, so only calls made through an Adaptor reference reach
            /// this forwarder.
            /// </summary>
            public  bool IsDestroyed()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_IsDestroyed)
                    {
                        m_Method_IsDestroyed = s_Type.GetMethod("IsDestroyed",0,false);
                        m_bIfGotMethod_IsDestroyed = true;
                    }
                    if(m_bIfGotMethod_IsDestroyed)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsDestroyed,instance);
                    }
                }
                // An unattached adaptor reports false here, whether or not the underlying object
                // has been destroyed.
                return false;
            }


  
            bool m_bIfGotMethod_IsInvoking = false;
            IMethod m_Method_IsInvoking;     
            /// <summary>
            /// Plain forwarder with no override. It returns false when unattached.
            /// </summary>
            public  bool IsInvoking()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_IsInvoking)
                    {
                        m_Method_IsInvoking = s_Type.GetMethod("IsInvoking",0,false);
                        m_bIfGotMethod_IsInvoking = true;
                    }
                    if(m_bIfGotMethod_IsInvoking)
                    {
                        return (bool)appdomain.Invoke(m_Method_IsInvoking,instance);
                    }
                }
                return false;
            }


  
            bool m_bIfGotMethod_CancelInvoke = false;
            IMethod m_Method_CancelInvoke;     
            /// <summary>
            /// Forwards to the script. Calls bound through a MonoBehaviour reference still reach
            /// the engine's own CancelInvoke.
            /// </summary>
            public  void CancelInvoke()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_CancelInvoke)
                    {
                        m_Method_CancelInvoke = s_Type.GetMethod("CancelInvoke",0,false);
                        m_bIfGotMethod_CancelInvoke = true;
                    }
                    if(m_bIfGotMethod_CancelInvoke)
                    {
                        appdomain.Invoke(m_Method_CancelInvoke,instance);
                    }
                }
            }


  
            bool m_bIfGotMethod_Invoke = false;
            IMethod m_Method_Invoke;     
            /// <summary>
            /// Hides MonoBehaviour.Invoke. The appdomain.Invoke calls inside every member are made
            /// on the domain field, so they do not resolve to this method despite sharing its name.
            /// </summary>
            public  void Invoke(System.String arg0, System.Single arg1)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_Invoke)
                    {
                        m_Method_Invoke = s_Type.GetMethod("Invoke",2,false);
                        m_bIfGotMethod_Invoke = true;
                    }
                    if(m_bIfGotMethod_Invoke)
                    {
                        // The string and the float are boxed into the argument array in
                        // declaration order, matching the two-parameter method found above.
                        appdomain.Invoke(m_Method_Invoke,instance,arg0, arg1);
                    }
                }
            }


  
            bool m_bIfGotMethod_InvokeRepeating = false;
            IMethod m_Method_InvokeRepeating;     
            /// <summary>
            /// Three-argument forwarder. The lookup matches any script method named InvokeRepeating
            /// with three parameters.
            /// </summary>
            public  void InvokeRepeating(System.String arg0, System.Single arg1, System.Single arg2)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_InvokeRepeating)
                    {
                        m_Method_InvokeRepeating = s_Type.GetMethod("InvokeRepeating",3,false);
                        m_bIfGotMethod_InvokeRepeating = true;
                    }
                    if(m_bIfGotMethod_InvokeRepeating)
                    {
                        appdomain.Invoke(m_Method_InvokeRepeating,instance,arg0, arg1, arg2);
                    }
                }
            }


  
            bool m_bIfGotMethod_StartCoroutine = false;
            IMethod m_Method_StartCoroutine;     
            /// <summary>
            /// Returns null when unattached, so callers must be prepared for a null Coroutine from
            /// an Adaptor reference.
            /// </summary>
            public  UnityEngine.Coroutine StartCoroutine(System.String arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_StartCoroutine)
                    {
                        m_Method_StartCoroutine = s_Type.GetMethod("StartCoroutine",1,false);
                        m_bIfGotMethod_StartCoroutine = true;
                    }
                    if(m_bIfGotMethod_StartCoroutine)
                    {
                        return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine,instance,arg0);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_StartCoroutine_Auto = false;
            IMethod m_Method_StartCoroutine_Auto;     
            /// <summary>
            /// Forwards an IEnumerator to the script's StartCoroutine_Auto. The enumerator is
            /// passed by reference and is not run here.
            /// </summary>
            public  UnityEngine.Coroutine StartCoroutine_Auto(System.Collections.IEnumerator arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        m_Method_StartCoroutine_Auto = s_Type.GetMethod("StartCoroutine_Auto",1,false);
                        m_bIfGotMethod_StartCoroutine_Auto = true;
                    }
                    if(m_bIfGotMethod_StartCoroutine_Auto)
                    {
                        return (UnityEngine.Coroutine)appdomain.Invoke(m_Method_StartCoroutine_Auto,instance,arg0);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_StopCoroutine = false;
            IMethod m_Method_StopCoroutine;     
            /// <summary>
            /// Only the IEnumerator overload is forwarded. Other StopCoroutine forms called on an
            /// Adaptor bind to the inherited MonoBehaviour members.
            /// </summary>
            public  void StopCoroutine(System.Collections.IEnumerator arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_StopCoroutine)
                    {
                        m_Method_StopCoroutine = s_Type.GetMethod("StopCoroutine",1,false);
                        m_bIfGotMethod_StopCoroutine = true;
                    }
                    if(m_bIfGotMethod_StopCoroutine)
                    {
                        appdomain.Invoke(m_Method_StopCoroutine,instance,arg0);
                    }
                }
            }


  
            bool m_bIfGotMethod_StopAllCoroutines = false;
            IMethod m_Method_StopAllCoroutines;     
            /// <summary>
            /// Zero-argument forwarder. Unattached, it does nothing, so coroutines running on the
            /// component are not stopped through this path.
            /// </summary>
            public  void StopAllCoroutines()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_StopAllCoroutines)
                    {
                        m_Method_StopAllCoroutines = s_Type.GetMethod("StopAllCoroutines",0,false);
                        m_bIfGotMethod_StopAllCoroutines = true;
                    }
                    if(m_bIfGotMethod_StopAllCoroutines)
                    {
                        appdomain.Invoke(m_Method_StopAllCoroutines,instance);
                    }
                }
            }


  
            bool m_bIfGotMethod_get_useGUILayout = false;
            IMethod m_Method_get_useGUILayout;     
            /// <summary>
            /// Declared without new, yet still hides the inherited MonoBehaviour property. The same
            /// binding rule applies as for the new members above.
            /// </summary>
            public  bool useGUILayout 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_useGUILayout)
                        {
                            m_Method_get_useGUILayout = s_Type.GetMethod("get_useGUILayout",0,false);
                            m_bIfGotMethod_get_useGUILayout = true;
                        }
                        if(m_bIfGotMethod_get_useGUILayout)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_useGUILayout,instance);
                        }

                    }
                    return false;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_useGUILayout)
                        {
                            m_Method_set_useGUILayout = s_Type.GetMethod("set_useGUILayout",1,false);
                            m_bIfGotMethod_set_useGUILayout = true;
                        }
                        if(m_bIfGotMethod_set_useGUILayout)
                        {
                            appdomain.Invoke(m_Method_set_useGUILayout,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_useGUILayout = false;
            IMethod m_Method_set_useGUILayout;     

  
            bool m_bIfGotMethod_get_runInEditMode = false;
            IMethod m_Method_get_runInEditMode;     
            /// <summary>
            /// Another hiding property. Reads return false and writes are dropped when no instance
            /// is attached.
            /// </summary>
            public  bool runInEditMode 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_runInEditMode)
                        {
                            m_Method_get_runInEditMode = s_Type.GetMethod("get_runInEditMode",0,false);
                            m_bIfGotMethod_get_runInEditMode = true;
                        }
                        if(m_bIfGotMethod_get_runInEditMode)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_runInEditMode,instance);
                        }

                    }
                    return false;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_runInEditMode)
                        {
                            m_Method_set_runInEditMode = s_Type.GetMethod("set_runInEditMode",1,false);
                            m_bIfGotMethod_set_runInEditMode = true;
                        }
                        if(m_bIfGotMethod_set_runInEditMode)
                        {
                            appdomain.Invoke(m_Method_set_runInEditMode,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_runInEditMode = false;
            IMethod m_Method_set_runInEditMode;     

  
            bool m_bIfGotMethod_get_enabled = false;
            IMethod m_Method_get_enabled;     
            /// <summary>
            /// Hides Behaviour.enabled. Code typed as Behaviour or Toggle still reaches the
            /// engine's own property, while code typed as Adaptor reaches the script.
            /// </summary>
            public  bool enabled 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_enabled)
                        {
                            m_Method_get_enabled = s_Type.GetMethod("get_enabled",0,false);
                            m_bIfGotMethod_get_enabled = true;
                        }
                        if(m_bIfGotMethod_get_enabled)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_enabled,instance);
                        }

                    }
                    // Unattached adaptors report false here even when the component is enabled.
                    return false;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_enabled)
                        {
                            m_Method_set_enabled = s_Type.GetMethod("set_enabled",1,false);
                            m_bIfGotMethod_set_enabled = true;
                        }
                        if(m_bIfGotMethod_set_enabled)
                        {
                            appdomain.Invoke(m_Method_set_enabled,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_enabled = false;
            IMethod m_Method_set_enabled;     

  
            bool m_bIfGotMethod_get_isActiveAndEnabled = false;
            IMethod m_Method_get_isActiveAndEnabled;     
            /// <summary>
            /// Getter only. It is false when unattached, whatever the real active and enabled state
            /// is.
            /// </summary>
            public  bool isActiveAndEnabled 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            m_Method_get_isActiveAndEnabled = s_Type.GetMethod("get_isActiveAndEnabled",0,false);
                            m_bIfGotMethod_get_isActiveAndEnabled = true;
                        }
                        if(m_bIfGotMethod_get_isActiveAndEnabled)
                        {
                            return (bool)appdomain.Invoke(m_Method_get_isActiveAndEnabled,instance);
                        }

                    }
                    return false;
                } 
            }


  
            bool m_bIfGotMethod_get_transform = false;
            IMethod m_Method_get_transform;     
            /// <summary>
            /// Hides Component.transform. The transform returned comes from the script, and null is
            /// returned when unattached.
            /// </summary>
            public  UnityEngine.Transform transform 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_transform)
                        {
                            m_Method_get_transform = s_Type.GetMethod("get_transform",0,false);
                            m_bIfGotMethod_get_transform = true;
                        }
                        if(m_bIfGotMethod_get_transform)
                        {
                            return (UnityEngine.Transform)appdomain.Invoke(m_Method_get_transform,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_gameObject = false;
            IMethod m_Method_get_gameObject;     
            /// <summary>
            /// Hides Component.gameObject. Without an instance this yields null even though the
            /// component is on a GameObject.
            /// </summary>
            public  UnityEngine.GameObject gameObject 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_gameObject)
                        {
                            m_Method_get_gameObject = s_Type.GetMethod("get_gameObject",0,false);
                            m_bIfGotMethod_get_gameObject = true;
                        }
                        if(m_bIfGotMethod_get_gameObject)
                        {
                            return (UnityEngine.GameObject)appdomain.Invoke(m_Method_get_gameObject,instance);
                        }

                    }
                    // Through an Adaptor reference, an unattached adaptor cannot reach its own
                    // GameObject via this property. A Component-typed reference still can.
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_GetComponent = false;
            IMethod m_Method_GetComponent;     
            /// <summary>
            /// Forwards the Type-based GetComponent. Generic and string overloads are not forwarded
            /// here and bind to the inherited members.
            /// </summary>
            public  UnityEngine.Component GetComponent(System.Type arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetComponent)
                    {
                        // The lookup matches by name and parameter count only, so the System.Type
                        // parameter plays no part in choosing which one-parameter method is found.
                        m_Method_GetComponent = s_Type.GetMethod("GetComponent",1,false);
                        m_bIfGotMethod_GetComponent = true;
                    }
                    if(m_bIfGotMethod_GetComponent)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponent,instance,arg0);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_GetComponentInChildren = false;
            IMethod m_Method_GetComponentInChildren;     
            /// <summary>
            /// Two-argument forwarder, passing the type and the boolean through unchanged.
            /// </summary>
            public  UnityEngine.Component GetComponentInChildren(System.Type arg0, System.Boolean arg1)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetComponentInChildren)
                    {
                        m_Method_GetComponentInChildren = s_Type.GetMethod("GetComponentInChildren",2,false);
                        m_bIfGotMethod_GetComponentInChildren = true;
                    }
                    if(m_bIfGotMethod_GetComponentInChildren)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInChildren,instance,arg0,arg1);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_GetComponentsInChildren = false;
            IMethod m_Method_GetComponentsInChildren;     
            /// <summary>
            /// The script result is cast to Component[], so the script must return an array of
            /// exactly that element type or a compatible array.
            /// </summary>
            public  UnityEngine.Component[] GetComponentsInChildren(System.Type arg0, System.Boolean arg1)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetComponentsInChildren)
                    {
                        m_Method_GetComponentsInChildren = s_Type.GetMethod("GetComponentsInChildren",2,false);
                        m_bIfGotMethod_GetComponentsInChildren = true;
                    }
                    if(m_bIfGotMethod_GetComponentsInChildren)
                    {
                        // Null, and not an empty array, is returned when unattached.
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInChildren,instance,arg0,arg1);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_GetComponentInParent = false;
            IMethod m_Method_GetComponentInParent;     
            /// <summary>
            /// Single-argument parent search, forwarded like GetComponent.
            /// </summary>
            public  UnityEngine.Component GetComponentInParent(System.Type arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetComponentInParent)
                    {
                        m_Method_GetComponentInParent = s_Type.GetMethod("GetComponentInParent",1,false);
                        m_bIfGotMethod_GetComponentInParent = true;
                    }
                    if(m_bIfGotMethod_GetComponentInParent)
                    {
                        return (UnityEngine.Component)appdomain.Invoke(m_Method_GetComponentInParent,instance,arg0);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_GetComponentsInParent = false;
            IMethod m_Method_GetComponentsInParent;     
            /// <summary>
            /// Forwards the parent search that takes the boolean flag. The result is cast to a
            /// Component array.
            /// </summary>
            public  UnityEngine.Component[] GetComponentsInParent(System.Type arg0, System.Boolean arg1)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetComponentsInParent)
                    {
                        m_Method_GetComponentsInParent = s_Type.GetMethod("GetComponentsInParent",2,false);
                        m_bIfGotMethod_GetComponentsInParent = true;
                    }
                    if(m_bIfGotMethod_GetComponentsInParent)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponentsInParent,instance,arg0,arg1);
                    }
                }
                return null;
            }


  
            bool m_bIfGotMethod_GetComponents = false;
            IMethod m_Method_GetComponents;     
            /// <summary>
            /// One-parameter lookup again. Overloads with other parameter counts bind to the
            /// inherited members.
            /// </summary>
            public  UnityEngine.Component[] GetComponents(System.Type arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetComponents)
                    {
                        m_Method_GetComponents = s_Type.GetMethod("GetComponents",1,false);
                        m_bIfGotMethod_GetComponents = true;
                    }
                    if(m_bIfGotMethod_GetComponents)
                    {
                        return (UnityEngine.Component[])appdomain.Invoke(m_Method_GetComponents,instance,arg0);
                    }
                }
                return null;
            }

  
            bool m_bIfGotMethod_get_tag = false;
            IMethod m_Method_get_tag;     
            /// <summary>
            /// Hides Component.tag. The string is read from and written to the script only.
            /// </summary>
            public  string tag 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_tag)
                        {
                            m_Method_get_tag = s_Type.GetMethod("get_tag",0,false);
                            m_bIfGotMethod_get_tag = true;
                        }
                        if(m_bIfGotMethod_get_tag)
                        {
                            return (string)appdomain.Invoke(m_Method_get_tag,instance);
                        }

                    }
                    // Null, not an empty string, is returned when unattached.
                    return null;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_tag)
                        {
                            m_Method_set_tag = s_Type.GetMethod("set_tag",1,false);
                            m_bIfGotMethod_set_tag = true;
                        }
                        if(m_bIfGotMethod_set_tag)
                        {
                            appdomain.Invoke(m_Method_set_tag,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_tag = false;
            IMethod m_Method_set_tag;     

  
            bool m_bIfGotMethod_CompareTag = false;
            IMethod m_Method_CompareTag;     
            /// <summary>
            /// Returns false when unattached, for any tag passed in.
            /// </summary>
            public  bool CompareTag(System.String arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_CompareTag)
                    {
                        m_Method_CompareTag = s_Type.GetMethod("CompareTag",1,false);
                        m_bIfGotMethod_CompareTag = true;
                    }
                    if(m_bIfGotMethod_CompareTag)
                    {
                        return (bool)appdomain.Invoke(m_Method_CompareTag,instance,arg0);
                    }
                }
                return false;
            }


  
            bool m_bIfGotMethod_SendMessageUpwards = false;
            IMethod m_Method_SendMessageUpwards;     
            /// <summary>
            /// Three arguments are boxed in order: the method name, the UnityEngine.Object argument
            /// and the SendMessageOptions value.
            /// </summary>
            public  void SendMessageUpwards(System.String arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_SendMessageUpwards)
                    {
                        m_Method_SendMessageUpwards = s_Type.GetMethod("SendMessageUpwards",3,false);
                        m_bIfGotMethod_SendMessageUpwards = true;
                    }
                    if(m_bIfGotMethod_SendMessageUpwards)
                    {
                        appdomain.Invoke(m_Method_SendMessageUpwards,instance,arg0, arg1, arg2);
                    }
                }
            }


  
            bool m_bIfGotMethod_SendMessage = false;
            IMethod m_Method_SendMessage;     
            /// <summary>
            /// Only the (string, UnityEngine.Object) form is forwarded. Other SendMessage overloads
            /// called on an Adaptor bind to the inherited members.
            /// </summary>
            public  void SendMessage(System.String arg0, UnityEngine.Object arg1)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_SendMessage)
                    {
                        m_Method_SendMessage = s_Type.GetMethod("SendMessage",2,false);
                        m_bIfGotMethod_SendMessage = true;
                    }
                    if(m_bIfGotMethod_SendMessage)
                    {
                        appdomain.Invoke(m_Method_SendMessage,instance,arg0, arg1);
                    }
                }
            }


  
            bool m_bIfGotMethod_BroadcastMessage = false;
            IMethod m_Method_BroadcastMessage;     
            /// <summary>
            /// Same argument order as SendMessageUpwards, forwarded to the script's three-parameter
            /// BroadcastMessage.
            /// </summary>
            public  void BroadcastMessage(System.String arg0, UnityEngine.Object arg1, UnityEngine.SendMessageOptions arg2)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_BroadcastMessage)
                    {
                        m_Method_BroadcastMessage = s_Type.GetMethod("BroadcastMessage",3,false);
                        m_bIfGotMethod_BroadcastMessage = true;
                    }
                    if(m_bIfGotMethod_BroadcastMessage)
                    {
                        appdomain.Invoke(m_Method_BroadcastMessage,instance,arg0, arg1, arg2);
                    }
                }
            }


  
            bool m_bIfGotMethod_get_rigidbody = false;
            IMethod m_Method_get_rigidbody;     
            /// <summary>
            /// This and the shortcut properties after it are typed as UnityEngine.Component, so
            /// callers get the base type and need a cast to use members of the concrete component.
            /// </summary>
            public  UnityEngine.Component rigidbody 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_rigidbody)
                        {
                            m_Method_get_rigidbody = s_Type.GetMethod("get_rigidbody",0,false);
                            m_bIfGotMethod_get_rigidbody = true;
                        }
                        if(m_bIfGotMethod_get_rigidbody)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_rigidbody2D = false;
            IMethod m_Method_get_rigidbody2D;     
            /// <summary>
            /// Getter-only shortcut, null when unattached.
            /// </summary>
            public  UnityEngine.Component rigidbody2D 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_rigidbody2D)
                        {
                            m_Method_get_rigidbody2D = s_Type.GetMethod("get_rigidbody2D",0,false);
                            m_bIfGotMethod_get_rigidbody2D = true;
                        }
                        if(m_bIfGotMethod_get_rigidbody2D)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_rigidbody2D,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_camera = false;
            IMethod m_Method_get_camera;     
            /// <summary>
            /// Typed as Component, not Camera, so camera members need a cast on the returned value.
            /// </summary>
            public  UnityEngine.Component camera 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_camera)
                        {
                            m_Method_get_camera = s_Type.GetMethod("get_camera",0,false);
                            m_bIfGotMethod_get_camera = true;
                        }
                        if(m_bIfGotMethod_get_camera)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_camera,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_light = false;
            IMethod m_Method_get_light;     
            /// <summary>
            /// Getter-only shortcut forwarded to get_light.
            /// </summary>
            public  UnityEngine.Component light 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_light)
                        {
                            m_Method_get_light = s_Type.GetMethod("get_light",0,false);
                            m_bIfGotMethod_get_light = true;
                        }
                        if(m_bIfGotMethod_get_light)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_light,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_animation = false;
            IMethod m_Method_get_animation;     
            /// <summary>
            /// Forwards to get_animation. It is null when unattached.
            /// </summary>
            public  UnityEngine.Component animation 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_animation)
                        {
                            m_Method_get_animation = s_Type.GetMethod("get_animation",0,false);
                            m_bIfGotMethod_get_animation = true;
                        }
                        if(m_bIfGotMethod_get_animation)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_animation,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_constantForce = false;
            IMethod m_Method_get_constantForce;     
            /// <summary>
            /// Same forwarding shape as the shortcuts above it.
            /// </summary>
            public  UnityEngine.Component constantForce 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_constantForce)
                        {
                            m_Method_get_constantForce = s_Type.GetMethod("get_constantForce",0,false);
                            m_bIfGotMethod_get_constantForce = true;
                        }
                        if(m_bIfGotMethod_get_constantForce)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_constantForce,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_renderer = false;
            IMethod m_Method_get_renderer;     
            /// <summary>
            /// Typed as Component, so renderer-specific members need a cast.
            /// </summary>
            public  UnityEngine.Component renderer 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_renderer)
                        {
                            m_Method_get_renderer = s_Type.GetMethod("get_renderer",0,false);
                            m_bIfGotMethod_get_renderer = true;
                        }
                        if(m_bIfGotMethod_get_renderer)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_renderer,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_audio = false;
            IMethod m_Method_get_audio;     
            /// <summary>
            /// Getter-only shortcut forwarded to get_audio.
            /// </summary>
            public  UnityEngine.Component audio 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_audio)
                        {
                            m_Method_get_audio = s_Type.GetMethod("get_audio",0,false);
                            m_bIfGotMethod_get_audio = true;
                        }
                        if(m_bIfGotMethod_get_audio)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_audio,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_guiText = false;
            IMethod m_Method_get_guiText;     
            /// <summary>
            /// Forwards to get_guiText. The result is cast only to Component.
            /// </summary>
            public  UnityEngine.Component guiText 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_guiText)
                        {
                            m_Method_get_guiText = s_Type.GetMethod("get_guiText",0,false);
                            m_bIfGotMethod_get_guiText = true;
                        }
                        if(m_bIfGotMethod_get_guiText)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiText,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_networkView = false;
            IMethod m_Method_get_networkView;     
            /// <summary>
            /// Getter-only shortcut, null when unattached.
            /// </summary>
            public  UnityEngine.Component networkView 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_networkView)
                        {
                            m_Method_get_networkView = s_Type.GetMethod("get_networkView",0,false);
                            m_bIfGotMethod_get_networkView = true;
                        }
                        if(m_bIfGotMethod_get_networkView)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_networkView,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_guiElement = false;
            IMethod m_Method_get_guiElement;     
            /// <summary>
            /// Forwards to get_guiElement, with the same default as the shortcuts above.
            /// </summary>
            public  UnityEngine.Component guiElement 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_guiElement)
                        {
                            m_Method_get_guiElement = s_Type.GetMethod("get_guiElement",0,false);
                            m_bIfGotMethod_get_guiElement = true;
                        }
                        if(m_bIfGotMethod_get_guiElement)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiElement,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_guiTexture = false;
            IMethod m_Method_get_guiTexture;     
            /// <summary>
            /// Getter-only shortcut forwarded to get_guiTexture.
            /// </summary>
            public  UnityEngine.Component guiTexture 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_guiTexture)
                        {
                            m_Method_get_guiTexture = s_Type.GetMethod("get_guiTexture",0,false);
                            m_bIfGotMethod_get_guiTexture = true;
                        }
                        if(m_bIfGotMethod_get_guiTexture)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_guiTexture,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_collider = false;
            IMethod m_Method_get_collider;     
            /// <summary>
            /// Typed as Component, so collider-specific members need a cast.
            /// </summary>
            public  UnityEngine.Component collider 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_collider)
                        {
                            m_Method_get_collider = s_Type.GetMethod("get_collider",0,false);
                            m_bIfGotMethod_get_collider = true;
                        }
                        if(m_bIfGotMethod_get_collider)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_collider2D = false;
            IMethod m_Method_get_collider2D;     
            /// <summary>
            /// Same as collider, for the two-dimensional variant.
            /// </summary>
            public  UnityEngine.Component collider2D 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_collider2D)
                        {
                            m_Method_get_collider2D = s_Type.GetMethod("get_collider2D",0,false);
                            m_bIfGotMethod_get_collider2D = true;
                        }
                        if(m_bIfGotMethod_get_collider2D)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_collider2D,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_hingeJoint = false;
            IMethod m_Method_get_hingeJoint;     
            /// <summary>
            /// Getter-only shortcut forwarded to get_hingeJoint.
            /// </summary>
            public  UnityEngine.Component hingeJoint 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_hingeJoint)
                        {
                            m_Method_get_hingeJoint = s_Type.GetMethod("get_hingeJoint",0,false);
                            m_bIfGotMethod_get_hingeJoint = true;
                        }
                        if(m_bIfGotMethod_get_hingeJoint)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_hingeJoint,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_get_particleSystem = false;
            IMethod m_Method_get_particleSystem;     
            /// <summary>
            /// The final component shortcut, with the same null default when unattached.
            /// </summary>
            public  UnityEngine.Component particleSystem 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_particleSystem)
                        {
                            m_Method_get_particleSystem = s_Type.GetMethod("get_particleSystem",0,false);
                            m_bIfGotMethod_get_particleSystem = true;
                        }
                        if(m_bIfGotMethod_get_particleSystem)
                        {
                            return (UnityEngine.Component)appdomain.Invoke(m_Method_get_particleSystem,instance);
                        }

                    }
                    return null;
                } 
            }


  
            bool m_bIfGotMethod_GetInstanceID = false;
            IMethod m_Method_GetInstanceID;     
            /// <summary>
            /// Hides Object.GetInstanceID for Adaptor-typed calls. An unattached adaptor reports 0,
            /// not its engine instance id.
            /// </summary>
            public  System.Int32 GetInstanceID()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetInstanceID)
                    {
                        m_Method_GetInstanceID = s_Type.GetMethod("GetInstanceID",0,false);
                        m_bIfGotMethod_GetInstanceID = true;
                    }
                    if(m_bIfGotMethod_GetInstanceID)
                    {
                        return (int)appdomain.Invoke(m_Method_GetInstanceID,instance);
                    }
                }
                return 0;
            }


  
            bool m_bIfGotMethod_GetHashCode = false;
            IMethod m_Method_GetHashCode;     
            /// <summary>
            /// A real override, so hashing through any reference type reaches the script's
            /// GetHashCode once an instance is attached.
            /// </summary>
            public override System.Int32 GetHashCode()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetHashCode)
                    {
                        m_Method_GetHashCode = s_Type.GetMethod("GetHashCode",0,false);
                        m_bIfGotMethod_GetHashCode = true;
                    }
                    if(m_bIfGotMethod_GetHashCode)
                    {
                        return (int)appdomain.Invoke(m_Method_GetHashCode,instance);
                    }
                }
                // Every unattached adaptor hashes to 0. Two such adaptors in a hash set therefore
                // share one bucket and are told apart only by Equals.
                return 0;
            }


  
            bool m_bIfGotMethod_Equals = false;
            IMethod m_Method_Equals;     
            /// <summary>
            /// An overload and not an override of object.Equals(object). It is chosen only when the
            /// argument's static type is UnityEngine.Object or derived from it; with an
            /// object-typed argument, the inherited Equals runs instead.
            /// </summary>
            public  System.Boolean Equals(UnityEngine.Object arg0)
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_Equals)
                    {
                        m_Method_Equals = s_Type.GetMethod("Equals",1,false);
                        m_bIfGotMethod_Equals = true;
                    }
                    if(m_bIfGotMethod_Equals)
                    {
                        return (bool)appdomain.Invoke(m_Method_Equals,instance,arg0);
                    }
                }
                return false;
            }

  
            bool m_bIfGotMethod_get_name = false;
            IMethod m_Method_get_name;     
            /// <summary>
            /// Hides Object.name. Reads and writes through an Adaptor reference go to the script,
            /// not to the engine object's name.
            /// </summary>
            public  string name 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_name)
                        {
                            m_Method_get_name = s_Type.GetMethod("get_name",0,false);
                            m_bIfGotMethod_get_name = true;
                        }
                        if(m_bIfGotMethod_get_name)
                        {
                            return (string)appdomain.Invoke(m_Method_get_name,instance);
                        }

                    }
                    // Null when unattached, even though the underlying engine object has a name.
                    return null;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_name)
                        {
                            m_Method_set_name = s_Type.GetMethod("set_name",1,false);
                            m_bIfGotMethod_set_name = true;
                        }
                        if(m_bIfGotMethod_set_name)
                        {
                            appdomain.Invoke(m_Method_set_name,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_name = false;
            IMethod m_Method_set_name;     

  
            bool m_bIfGotMethod_get_hideFlags = false;
            IMethod m_Method_get_hideFlags;     
            /// <summary>
            /// Hides Object.hideFlags. The flags enum is boxed into and out of the script call.
            /// </summary>
            public  UnityEngine.HideFlags hideFlags 
            
            {            
                get
                { 
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_get_hideFlags)
                        {
                            m_Method_get_hideFlags = s_Type.GetMethod("get_hideFlags",0,false);
                            m_bIfGotMethod_get_hideFlags = true;
                        }
                        if(m_bIfGotMethod_get_hideFlags)
                        {
                            return (UnityEngine.HideFlags)appdomain.Invoke(m_Method_get_hideFlags,instance);
                        }

                    }
                    // HideFlags.None when unattached, whatever flags are set on the engine object.
                    return UnityEngine.HideFlags.None;
                } 
                set
                {
                    if(instance != null)
                    {
                        if(!m_bIfGotMethod_set_hideFlags)
                        {
                            m_Method_set_hideFlags = s_Type.GetMethod("set_hideFlags",1,false);
                            m_bIfGotMethod_set_hideFlags = true;
                        }
                        if(m_bIfGotMethod_set_hideFlags)
                        {
                            appdomain.Invoke(m_Method_set_hideFlags,instance,value);
                        }

                    }
                }
            }

  
            bool m_bIfGotMethod_set_hideFlags = false;
            IMethod m_Method_set_hideFlags;     

  
            bool m_bIfGotMethod_ToString = false;
            IMethod m_Method_ToString;     
            /// <summary>
            /// A real override, so string formatting and concatenation of the adaptor reach the
            /// script's ToString.
            /// </summary>
            public override System.String ToString()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_ToString)
                    {
                        m_Method_ToString = s_Type.GetMethod("ToString",0,false);
                        m_bIfGotMethod_ToString = true;
                    }
                    if(m_bIfGotMethod_ToString)
                    {
                        return (string)appdomain.Invoke(m_Method_ToString,instance);
                    }
                }
                // Returns null when unattached. String concatenation treats that null as an empty
                // string.
                return null;
            }


  
            bool m_bIfGotMethod_GetType = false;
            IMethod m_Method_GetType;     
            /// <summary>
            /// Hides object.GetType. Calls typed as Adaptor get the script's GetType result, while
            /// calls through an object or base-class reference still get the CLR type Adaptor.
            /// </summary>
            public  System.Type GetType()
            
            {
                if(instance != null)
                {
                    if(!m_bIfGotMethod_GetType)
                    {
                        m_Method_GetType = s_Type.GetMethod("GetType",0,false);
                        m_bIfGotMethod_GetType = true;
                    }
                    if(m_bIfGotMethod_GetType)
                    {
                        return (System.Type)appdomain.Invoke(m_Method_GetType,instance);
                    }
                }
                // Null when unattached, so an Adaptor-typed GetType call can yield no type at all.
                return null;
            }


        }
    }
}
