/*
 * Registers seven cross-binding adaptors on an ILRuntime AppDomain so interpreted script classes
 * can derive from the host types they wrap.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Generated;
namespace ILRuntime.Runtime.Generated
{
    public class CAdaptorMgr
    {
        /// <summary>
        /// Call this before script code creates objects of classes that derive from these host
        /// types, because ILRuntime cannot build such objects without a registered adaptor.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain pcAppDomain)
        {
            pcAppDomain.RegisterCrossBindingAdaptor(new ExceptionAdaptor());
            pcAppDomain.RegisterCrossBindingAdaptor(new CoroutineAdaptor());
            pcAppDomain.RegisterCrossBindingAdaptor(new MonoBehaviourAdaptor());
            pcAppDomain.RegisterCrossBindingAdaptor(new ButtonAdaptor());
            pcAppDomain.RegisterCrossBindingAdaptor(new ImageAdaptor());
            pcAppDomain.RegisterCrossBindingAdaptor(new ScrollRectAdaptor());
            pcAppDomain.RegisterCrossBindingAdaptor(new ToggleAdaptor());
            }
    }
}
