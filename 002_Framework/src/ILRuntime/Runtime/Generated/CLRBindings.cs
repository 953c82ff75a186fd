/*
 * Registers a long, fixed list of CLR binding classes with one ILRuntime AppDomain. Initialize is
 * the entry point: it passes the same AppDomain to each binding's static Register method, one call
 * after another on the calling thread, so that calls from interpreted code into these Unity, .NET
 * and framework types can go through the redirections each binding installs. No state is kept
 * here; everything set up lands in the AppDomain argument. Shutdown is the paired hook and does no
 * work.
 */
using System;
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Has only static members and no fields, so the AppDomain passed in holds every registration
    /// and nothing is cached between calls.
    /// </summary>
    class CLRBindings
    {
        /// <summary>
        /// Runs the Register calls in the order written, with no try/catch, so an exception from
        /// one binding ends the method and leaves the AppDomain with only the earlier bindings in
        /// place. There is no guard against a second call: running Initialize twice on the same
        /// AppDomain calls every Register twice, with whatever effect that has inside each binding.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Base engine types such as Component and Object get their own calls, separate from
            // the types that derive from them. A binding built like DG_Tweening_DOTween_Binding
            // looks members up with DeclaredOnly, which excludes inherited members, so members
            // declared on a base type are reached only through that base type's own binding.
            UnityEngine_Component_Binding.Register(app);
            UnityEngine_Transform_Binding.Register(app);
            UnityEngine_UI_Button_Binding.Register(app);
            UnityEngine_Events_UnityEvent_Binding.Register(app);
            UnityEngine_GameObject_Binding.Register(app);
            UnityEngine_Object_Binding.Register(app);
            // Each closed generic type is a distinct CLR type, so a dictionary of ILTypeInstance
            // keyed by Int32 and one keyed by UInt64 need two separate bindings. ILTypeInstance is
            // ILRuntime's host-side representation of an object whose class is defined in the
            // interpreted assembly, so these are CLR containers that hold script objects.
            System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_ILTypeInstance_Binding.Register(app);
            UnityEngine_Time_Binding.Register(app);
            // A nested type such as Dictionary's Enumerator, and the KeyValuePair it yields, is a
            // different type from the dictionary itself. A foreach over one of the dictionaries
            // registered above therefore touches three bindings: the dictionary, its enumerator
            // and the pair type.
            System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
            // When a foreach loop ends, C# calls Dispose on an enumerator that implements
            // IDisposable, so enumerators used from interpreted code also go through this
            // interface.
            System_IDisposable_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            // Delegate types are bound the same way as classes. Each Action or Func with its own
            // set of type arguments, such as Action<ILTypeInstance> here and Action<bool> or
            // Action<string> further down, is a separate closed type and gets a separate call.
            System_Action_1_ILTypeInstance_Binding.Register(app);
            System_Object_Binding.Register(app);
            System_String_Binding.Register(app);
            UnityEngine_Debug_Binding.Register(app);
            UnityEngine_RectTransform_Binding.Register(app);
            UnityEngine_Vector2_Binding.Register(app);
            UnityEngine_Mathf_Binding.Register(app);
            UnityEngine_Vector3_Binding.Register(app);
            UnityEngine_AnimationCurve_Binding.Register(app);
            // The MonoBehaviourAdaptor.Adaptor type is a host class, unlike ILTypeInstance, so
            // containers whose values are adaptor instances are closed over that class and
            // registered as types of their own; the List, Queue, Action and Func variants over it
            // appear separately further down.
            System_Collections_Generic_Dictionary_2_GameObject_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_List_1_GameObject_Binding.Register(app);
            System_Collections_Generic_List_1_Byte_Binding.Register(app);
            // Framework types are mixed in with engine and base-library types in no namespace
            // order. To add a binding, place its Register call anywhere in this list; nothing here
            // sorts the calls or removes duplicates, and only a missing call leaves a type without
            // its binding.
            Framework_PressDown_Binding.Register(app);
            UnityEngine_Events_UnityEvent_1_PointerEventData_Binding.Register(app);
            UnityEngine_EventSystems_PointerEventData_Binding.Register(app);
            UnityEngine_EventSystems_RaycastResult_Binding.Register(app);
            Framework_CGameFramework_Function_Binding.Register(app);
            UnityEngine_PlayerPrefs_Binding.Register(app);
            System_Action_Binding.Register(app);
            UnityEngine_Quaternion_Binding.Register(app);
            UnityEngine_ParticleSystem_Binding.Register(app);
            UnityEngine_Input_Binding.Register(app);
            UnityEngine_Touch_Binding.Register(app);
            System_Array_Binding.Register(app);
            UnityEngine_GUILayout_Binding.Register(app);
            UnityEngine_GUILayoutOption_Binding.Register(app);
            UnityEngine_Screen_Binding.Register(app);
            System_Int32_Binding.Register(app);
            UnityEngine_Camera_Binding.Register(app);
            System_TimeZone_Binding.Register(app);
            System_DateTime_Binding.Register(app);
            System_TimeSpan_Binding.Register(app);
            UnityEngine_UI_Text_Binding.Register(app);
            // The plugin classes and the delegate types they take, such as Action<Texture2D>,
            // Action<string> and the array-typed Action variants, are each registered, because
            // every delegate signature is its own closed type and is not covered by the binding of
            // the class that uses it.
            NativeGallery_Binding.Register(app);
            NativeCamera_Binding.Register(app);
            UnityEngine_Application_Binding.Register(app);
            System_Action_1_Boolean_Binding.Register(app);
            System_Exception_Binding.Register(app);
            System_Action_1_Texture2D_Binding.Register(app);
            System_Action_1_String_Binding.Register(app);
            UnityEngine_Texture2D_Binding.Register(app);
            System_Action_1_Texture2D_Array_Binding.Register(app);
            System_Action_1_String_Array_Binding.Register(app);
            UnityEngine_UI_ScrollRect_Binding.Register(app);
            UnityEngine_Rect_Binding.Register(app);
            System_Collections_Generic_List_1_Single_Binding.Register(app);
            Framework_Framework_EventSystemsHandler_Binding.Register(app);
            UnityEngine_UI_Toggle_Binding.Register(app);
            UnityEngine_Events_UnityEventBase_Binding.Register(app);
            UnityEngine_Events_UnityEvent_1_Boolean_Binding.Register(app);
            Framework_Framework_GameModelMgr_Binding.Register(app);
            System_Int64_Binding.Register(app);
            Framework_Framework_CUtils_Binding.Register(app);
            UnityEngine_UI_Image_Binding.Register(app);
            Framework_GameFramework_ECCMgr_Binding.Register(app);
            UnityEngine_MonoBehaviour_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Byte_Sprite_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Transform_Binding.Register(app);
            UnityEngine_Color_Binding.Register(app);
            UnityEngine_UI_Graphic_Binding.Register(app);
            System_Math_Binding.Register(app);
            System_Text_StringBuilder_Binding.Register(app);
            System_UInt32_Binding.Register(app);
            // Nested generic containers need a binding at every level that interpreted code
            // touches. The outer Dictionary<int, Dictionary<byte, List<ILTypeInstance>>>, the
            // inner Dictionary<byte, List<ILTypeInstance>>, the KeyCollection of each and the
            // Enumerator of each KeyCollection are six distinct closed types, which is why six
            // consecutive calls appear here.
            System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Byte_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Byte_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Byte_List_1_ILTypeInstance_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Byte_List_1_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Byte_List_1_ILTypeInstance_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Byte_List_1_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            UnityEngine_WaitForSeconds_Binding.Register(app);
            System_NotSupportedException_Binding.Register(app);
            UnityEngine_Physics_Binding.Register(app);
            UnityEngine_RaycastHit_Binding.Register(app);
            Framework_Framework_Entry_Binding.Register(app);
            // Both extension classes hold extension methods, which are static methods on the
            // extension class. An extension call written against a Transform or a tween therefore
            // resolves to the static extension class's binding, not to
            // UnityEngine_Transform_Binding.
            DG_Tweening_ShortcutExtensions_Binding.Register(app);
            DG_Tweening_TweenSettingsExtensions_Binding.Register(app);
            Framework_CSVTable_Binding.Register(app);
            UnityEngine_Renderer_Binding.Register(app);
            Framework_CSVLine_Binding.Register(app);
            UnityEngine_Material_Binding.Register(app);
            System_Collections_Generic_List_1_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Sprite_Binding.Register(app);
            UnityEngine_EventSystems_EventSystem_Binding.Register(app);
            UnityEngine_Animator_Binding.Register(app);
            UnityEngine_BoxCollider_Binding.Register(app);
            UnityEngine_AudioSource_Binding.Register(app);
            System_Byte_Binding.Register(app);
            UnityEngine_Sprite_Binding.Register(app);
            Framework_OBVOLIXDoTweenAgent_Binding.Register(app);
            UnityEngine_SpriteRenderer_Binding.Register(app);
            UnityEngine_AudioClip_Binding.Register(app);
            System_Collections_Generic_List_1_Vector3_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Boolean_Binding.Register(app);
            UnityEngine_WaitForFixedUpdate_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Single_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_GameObject_Binding.Register(app);
            System_Double_Binding.Register(app);
            // Iterating a dictionary's Values uses ValueCollection and its nested Enumerator, two
            // more closed types for each dictionary. This pair covers only Dictionary<int,
            // List<ILTypeInstance>>; the UInt32, UInt64 and adaptor-valued dictionaries each get
            // their own ValueCollection pair further down.
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            Framework_Framework_Event_Binding.Register(app);
            System_Collections_Generic_List_1_UInt32_Binding.Register(app);
            Spine_Unity_SkeletonGraphic_Binding.Register(app);
            Spine_AnimationState_Binding.Register(app);
            Framework_OBVOLIXDoTweenAgent_Tweener_Binding.Register(app);
            Framework_CFrameworkBoolData_Binding.Register(app);
            UnityEngine_UI_Selectable_Binding.Register(app);
            Framework_FramesPlayer_Binding.Register(app);
            UnityEngine_Random_Binding.Register(app);
            System_Collections_Generic_List_1_Sprite_Binding.Register(app);
            System_Collections_Generic_Queue_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_ILTypeInstance_Binding.Register(app);
            System_Text_RegularExpressions_Regex_Binding.Register(app);
            Framework_OBVOLIXPointerHandler_Binding.Register(app);
            UnityEngine_UI_InputField_Binding.Register(app);
            LitJson_JsonData_Binding.Register(app);
            Framework_CUtils_Binding.Register(app);
            UnityEngine_WaitForEndOfFrame_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Int32_ILTypeInstance_Binding.Register(app);
            UnityEngine_Texture_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Int32_Binding.Register(app);
            Framework_CMsg_Binding.Register(app);
            System_Text_Encoding_Binding.Register(app);
            System_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_String_Binding.Register(app);
            UnityEngine_Bounds_Binding.Register(app);
            System_Collections_Generic_Queue_1_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Sprite_Binding.Register(app);
            UnityEngine_Resources_Binding.Register(app);
            Framework_MicroPhoneInput_Binding.Register(app);
            Framework_CGameFramework_GameEvent_Binding.Register(app);
            UnityEngine_LocationService_Binding.Register(app);
            UnityEngine_LocationInfo_Binding.Register(app);
            LitJson_JsonMapper_Binding.Register(app);
            System_Collections_Concurrent_ConcurrentQueue_1_ILTypeInstance_Binding.Register(app);
            Framework_Network_NetConnector_Binding.Register(app);
            UnityEngine_Color32_Binding.Register(app);
            UnityEngine_SceneManagement_SceneManager_Binding.Register(app);
            UnityEngine_SceneManagement_Scene_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_String_Binding.Register(app);
            System_Collections_Generic_Queue_1_String_Binding.Register(app);
            quicksdk_QuickSDK_Binding.Register(app);
            quicksdk_GameRoleInfo_Binding.Register(app);
            System_UInt64_Binding.Register(app);
            quicksdk_OrderInfo_Binding.Register(app);
            UnityEngine_UI_Shadow_Binding.Register(app);
            UnityEngine_Behaviour_Binding.Register(app);
            System_Char_Binding.Register(app);
            System_BitConverter_Binding.Register(app);
            UnityEngine_CanvasGroup_Binding.Register(app);
            Framework_CDateTime_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            // Nullable<int> is a distinct struct type from Int32, so int? values have a binding
            // separate from System_Int32_Binding.
            System_Nullable_1_Int32_Binding.Register(app);
            UnityEngine_Events_UnityEvent_1_String_Binding.Register(app);
            UI_Dates_DatePicker_DateRange_Binding.Register(app);
            UI_Dates_DatePickerConfig_Binding.Register(app);
            UI_Dates_SerializableDate_Binding.Register(app);
            UI_Dates_DatePickerDateRangeConfig_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Int32_Binding.Register(app);
            UnityEngine_WWWForm_Binding.Register(app);
            // MD5 and its base HashAlgorithm are registered separately. MD5 declares the static
            // Create factory, while instance methods such as ComputeHash are declared on
            // HashAlgorithm, so hashing through an MD5 instance reaches the base-class binding.
            System_Security_Cryptography_MD5_Binding.Register(app);
            System_Security_Cryptography_HashAlgorithm_Binding.Register(app);
            Framework_Framework_GFConfig_Binding.Register(app);
            System_TimeZoneInfo_Binding.Register(app);
            System_Collections_Generic_List_1_Int64_Binding.Register(app);
            System_Collections_Generic_List_1_Button_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            UnityEngine_AnimatorStateInfo_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Toggle_Binding.Register(app);
            System_IO_File_Binding.Register(app);
            UnityEngine_ImageConversion_Binding.Register(app);
            System_Collections_Generic_List_1_Transform_Binding.Register(app);
            System_Collections_Generic_List_1_Toggle_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_Transform_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_Sprite_Binding.Register(app);
            UnityEngine_UI_Slider_Binding.Register(app);
            System_Collections_IEnumerator_Binding.Register(app);
            // A foreach over List<KeyValuePair<string, uint>> needs three types: the list, its
            // nested Enumerator and the pair type it yields. The Dictionary<string, uint>
            // registered earlier is another distinct type, and its bindings do not cover this
            // list.
            System_Collections_Generic_List_1_KeyValuePair_2_String_UInt32_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_String_UInt32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_UInt32_Binding.Register(app);
            DG_Tweening_DOTween_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_GameObject_Binding.Register(app);
            System_Random_Binding.Register(app);
            DG_Tweening_Tween_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_AudioSource_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_AudioSource_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_List_1_AudioSource_Binding.Register(app);
            System_Collections_Generic_List_1_AudioSource_Binding.Register(app);
            UnityEngine_UI_LayoutRebuilder_Binding.Register(app);
            DG_Tweening_TweenExtensions_Binding.Register(app);
            DG_Tweening_Tweener_Binding.Register(app);
            System_Collections_Generic_List_1_ABInfo_Binding.Register(app);
            System_Type_Binding.Register(app);
            System_Enum_Binding.Register(app);
            Framework_Framework_EventDownUpListener_Binding.Register(app);
            Framework_Framework_Timer_Binding.Register(app);
            System_Action_1_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            UnityEngine_Events_UnityAction_Binding.Register(app);
            System_Action_1_Single_Binding.Register(app);
            Framework_OBVOLIXJsonAgent_JsonMapper_Binding.Register(app);
            Framework_OBVOLIXJsonAgent_JsonData_Binding.Register(app);
            System_Guid_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int64_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Transform_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_List_1_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            UnityEngine_Canvas_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Func_2_GameObject_ILRuntime_Runtime_Generated_MonoBehaviourAdaptor_Binding_Adaptor_Binding.Register(app);
            // The stream and reader types are registered along their inheritance chain. Read and
            // Write are declared on Stream, while ReadToEnd is declared on TextReader and
            // overridden by StreamReader, so each level has members that only its own binding
            // covers.
            System_IO_MemoryStream_Binding.Register(app);
            System_IO_StreamReader_Binding.Register(app);
            System_IO_TextReader_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_String_Binding.Register(app);
            System_IO_Stream_Binding.Register(app);
            UnityEngine_Vector4_Binding.Register(app);
            UnityEngine_Events_UnityAction_1_GameObject_Binding.Register(app);
            Framework_IAManager_Binding.Register(app);
            Framework_WindowAnimation_Binding.Register(app);
            Framework_SBonusWinner_Binding.Register(app);
            UnityEngine_TextAsset_Binding.Register(app);
            System_Convert_Binding.Register(app);
            UnityEngine_UI_RawImage_Binding.Register(app);
            // Same three-part pattern for Dictionary<int, Delegate>: the dictionary, its
            // Enumerator and KeyValuePair<int, Delegate>. The List<int> enumerator between them is
            // a separate type that belongs to the List<int> registered earlier.
            System_Collections_Generic_Dictionary_2_Int32_Delegate_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Delegate_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_Delegate_Binding.Register(app);
            System_Reflection_MemberInfo_Binding.Register(app);
            // The long run of Action bindings covers one to four type parameters. Each distinct
            // argument list is a separate closed type, so Action<uint, byte> and Action<uint,
            // long> need two calls, and a callback signature missing from this list has no binding
            // of its own here.
            System_Action_1_Byte_Binding.Register(app);
            System_Action_2_Int32_String_Binding.Register(app);
            System_Action_2_Byte_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_1_UInt32_Binding.Register(app);
            System_Action_2_UInt32_Byte_Binding.Register(app);
            System_Action_2_UInt32_Int64_Binding.Register(app);
            System_Action_2_ILTypeInstance_Boolean_Binding.Register(app);
            System_Action_1_Int32_Binding.Register(app);
            System_Action_2_Int32_Int32_Binding.Register(app);
            System_Action_2_ILTypeInstance_UInt32_Binding.Register(app);
            System_Action_3_UInt32_Int32_String_Binding.Register(app);
            System_Action_2_UInt32_Int32_Binding.Register(app);
            System_Action_2_ILTypeInstance_Byte_Binding.Register(app);
            System_Action_3_Int32_Int32_String_Binding.Register(app);
            System_Action_3_UInt32_UInt32_Single_Array_Binding.Register(app);
            System_Action_2_UInt32_String_Binding.Register(app);
            System_Action_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            System_Action_2_UInt32_ILTypeInstance_Binding.Register(app);
            System_Action_2_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_4_ILTypeInstance_Byte_Byte_Byte_Binding.Register(app);
            System_Action_1_UInt64_Binding.Register(app);
            System_Action_1_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_2_Single_Single_Binding.Register(app);
            System_Action_1_CMsg_Binding.Register(app);
            System_Action_2_UInt32_UInt32_Binding.Register(app);
            System_Action_1_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_3_UInt32_UInt32_Boolean_Binding.Register(app);
            System_Action_3_Int32_Int32_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_3_UInt32_List_1_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_4_UInt32_UInt32_UInt32_UInt32_Binding.Register(app);
            System_Action_3_UInt32_UInt32_ILTypeInstance_Binding.Register(app);
            System_Action_3_UInt32_Int32_Int32_Binding.Register(app);
            System_Action_4_Int32_UInt32_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_2_Int32_UInt32_Binding.Register(app);
            System_Action_2_Boolean_String_Binding.Register(app);
            System_Action_2_Int64_UInt32_Binding.Register(app);
            System_Action_1_Int64_Binding.Register(app);
            System_Action_3_UInt32_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Action_2_List_1_ILTypeInstance_Int32_Binding.Register(app);
            // Type-argument order matters as well. Action<long, bool, List<ILTypeInstance>, long>
            // and the next one, Action<List<ILTypeInstance>, long, long, bool>, use the same four
            // element types in a different order, and they are two unrelated closed types with two
            // bindings.
            System_Action_4_Int64_Boolean_List_1_ILTypeInstance_Int64_Binding.Register(app);
            System_Action_4_List_1_ILTypeInstance_Int64_Int64_Boolean_Binding.Register(app);
            System_Action_3_Boolean_UInt32_String_Binding.Register(app);
            System_Action_2_String_UInt64_Binding.Register(app);
            System_Action_2_Int32_Dictionary_2_Int32_Int32_Binding.Register(app);
            System_IO_Path_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Action_1_ILTypeInstance_Binding.Register(app);
            Framework_CSVHelper_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_String_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_UInt32_Binding.Register(app);
            Framework_Framework_NetWrok_HttpRequestMgr_Binding.Register(app);
            Framework_Framework_NetWrok_HttpRequestInfo_Binding.Register(app);
            // Singleton<MessageMgr> and MessageMgr are different types, so each is registered on
            // its own, and a member declared on one is not covered by the other's binding.
            Framework_Singleton_1_Framework_MessageMgr_Binding.Register(app);
            Framework_MessageMgr_Binding.Register(app);
            System_Collections_Generic_List_1_UInt32_Binding_Enumerator_Binding.Register(app);
            UnityEngine_GUIStyle_Binding.Register(app);
            UnityEngine_GUI_Binding.Register(app);
        }

        /// <summary>
        /// The body is empty, so no redirection installed by Initialize is removed. A host that
        /// calls Shutdown and then Initialize again on the same AppDomain registers every binding a
        /// second time.
        /// </summary>
        public static void Shutdown(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
        }
    }
}
