using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal partial class UnityEngine_WaitForSeconds_Binding
    {
        /// <summary>
        /// The other part of this binding: new WaitForSeconds(float) for scripts. The one argument
        /// sits at the stack top and the new object takes its slot.
        /// </summary>
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            float @seconds = (float)typeof(float).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = new UnityEngine.WaitForSeconds(@seconds);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
