/*
 * Handles calls from interpreted code to two DOTween methods without reflection. Each function
 * reads its four arguments from the interpreter's stack, converts them to CLR types, calls DOTween
 * directly and writes the returned tween back onto the stack. Each function handles only the exact
 * overload whose argument types it reads.
 */
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class DG_Tweening_DOTween_Binding
    {
        /// <summary>
        /// The other part of this binding: DOTween.To(getter, setter, Vector2 endValue, duration).
        /// Arguments are read from the top down (duration at minus 1, getter at minus 4) and the
        /// tween is pushed where the getter was.
        /// </summary>
        static StackObject* To_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Arguments are pushed first to last, so the first one, the getter, sits four slots
            // below the top. The result goes into that slot, which removes all four arguments in
            // one step.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot, looking into __mStack for object-typed values, and
            // CheckCLRTypes coerces the value to the stated type before the cast.
            float @duration = (float)typeof(float).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.Vector2 @endValue = (UnityEngine.Vector2)typeof(UnityEngine.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free clears the slot once its value has been copied out, releasing any object
            // reference the slot held.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> @setter = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> @getter = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = DG.Tweening.DOTween.To(@getter, @setter, @endValue, @duration);
            // PushObject stores the tween in __mStack and returns the slot above it, which becomes
            // the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// DOTween.ToAlpha(getter, setter, float endValue, duration), with the same stack layout
        /// as To_0.
        /// </summary>
        static StackObject* ToAlpha_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            float @duration = (float)typeof(float).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // Here endValue is a plain float while the getter and setter work on Color, so only
            // the colour's alpha channel is tweened toward it.
            float @endValue = (float)typeof(float).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> @setter = (DG.Tweening.Core.DOSetter<UnityEngine.Color>)typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> @getter = (DG.Tweening.Core.DOGetter<UnityEngine.Color>)typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = DG.Tweening.DOTween.ToAlpha(@getter, @setter, @endValue, @duration);
            // Same return path as To_0: the tween replaces the getter's slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
