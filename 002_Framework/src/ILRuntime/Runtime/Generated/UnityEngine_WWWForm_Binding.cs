/*
 * Lets interpreted ILRuntime code call UnityEngine.WWWForm members through static handlers.
 * Register looks up four WWWForm members by their exact parameter lists and maps each one to a
 * handler. When a call runs, its handler reads the arguments from the interpreter stack, starting
 * with the last one. It converts each argument to a CLR value, frees the slots that hold object
 * references, and calls the real WWWForm member. It then returns the stack pointer where any
 * result sits.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class UnityEngine_WWWForm_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out inherited members, so only members that WWWForm itself
            // declares can match the lookups below.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.WWWForm);

            // WWWForm has two AddField overloads that differ in their second parameter type, so
            // this args array decides which overload AddField_0 handles.
            args = new Type[] { typeof(string), typeof(string) };
            method = type.GetMethod("AddField", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(AddField_0));

            // Here the int parameter type picks the other AddField overload, which is bound to
            // AddField_1.
            args = new Type[] { typeof(string), typeof(int) };
            method = type.GetMethod("AddField", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(AddField_1));

            args = new Type[] { typeof(string), typeof(byte[]) };
            method = type.GetMethod("AddBinaryData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(AddBinaryData_2));

            // An empty type array selects the parameterless constructor.
            args = new Type[0];
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        /// <summary>
        /// For this instance call the stack holds the WWWForm at esp-3, fieldName at esp-2 and
        /// value at esp-1.
        /// </summary>
        private static unsafe StackObject* AddField_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // AddField returns void, so the return position is the slot where the instance was.
            // For example, with esp at slot 10 the result pointer is slot 7, which drops all three
            // arguments.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // String arguments are kept in the managed object list, so ToObject fetches them and
            // Free releases the slot once it has been read.
            string value = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            string fieldName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.WWWForm instance_of_this_method = (UnityEngine.WWWForm)typeof(UnityEngine.WWWForm).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddField(fieldName, value);

            return __ret;
        }

        private static unsafe StackObject* AddField_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int is stored inline in the slot's Value field, so it is read directly and,
            // unlike the string and instance slots, is not freed.
            int value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            string fieldName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.WWWForm instance_of_this_method = (UnityEngine.WWWForm)typeof(UnityEngine.WWWForm).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddField(fieldName, value);

            return __ret;
        }

        private static unsafe StackObject* AddBinaryData_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The stack layout is the same as in AddField_0, except that the last slot holds a
            // byte array reference.
            byte[] contents = (byte[])typeof(byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            string fieldName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.WWWForm instance_of_this_method = (UnityEngine.WWWForm)typeof(UnityEngine.WWWForm).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddBinaryData(fieldName, contents);

            return __ret;
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A parameterless constructor takes no stack slots, so the result goes into the slot
            // at esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new UnityEngine.WWWForm();

            // PushObject writes the new form into the result slot and returns the updated stack
            // top, which leaves one value for the caller.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}
