/*
 * Installs ILRuntime method redirections for two overloads of DOTween's static tween factories.
 * Register builds an exact parameter-type array for each overload, resolves it by reflection on
 * DOTween, and hands the resulting MethodBase to the AppDomain together with its replacement
 * handler.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class DG_Tweening_DOTween_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on DOTween itself, so inherited
            // members are never matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(DG.Tweening.DOTween);

            args = new Type[]{typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), typeof(UnityEngine.Vector2), typeof(System.Single)};
            // Given an exact parameter array, GetMethod picks only the To overload that takes a
            // Vector2 getter and setter; args is then reassigned before the next lookup.
            method = type.GetMethod("To", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, To_0);

            args = new Type[]{typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), typeof(System.Single), typeof(System.Single)};
            method = type.GetMethod("ToAlpha", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ToAlpha_1);
        }
    }
}
