/*
 * Redirects the WaitForSeconds constructor that takes one float to the Ctor_0 handler. The
 * constructor is looked up by its exact parameter types, and only constructors that WaitForSeconds
 * declares itself can match.
 */
using System;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;

namespace ILRuntime.Runtime.Generated
{
    internal partial class UnityEngine_WaitForSeconds_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.WaitForSeconds);

            args = new Type[] { typeof(float) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }
    }
}
