/*
 * Routes ILRuntime-interpreted calls on quicksdk.QuickSDK straight to the CLR object. Register
 * looks up eight methods by name and exact parameter types and redirects each one to a static
 * handler. Each handler reads its arguments from the interpreter's evaluation stack from the top
 * down: the last argument sits at __esp - 1 and the instance, where there is one, lies deepest.
 * Each slot is freed right after it is read. The handler then calls the real method and returns
 * the new stack top.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class quicksdk_QuickSDK_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is included because getInstance is looked up with the same flags as the
            // instance methods. DeclaredOnly excludes anything inherited.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(quicksdk.QuickSDK);
            // The args array picks the overload: each GetMethod call matches only a method with
            // exactly these parameter types. If a signature in QuickSDK changes, the lookup
            // returns null.
            args = new Type[] { };
            method = type.GetMethod("getInstance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, getInstance_0);
            args = new Type[] { };
            method = type.GetMethod("login", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, login_1);
            args = new Type[] { typeof(quicksdk.GameRoleInfo) };
            method = type.GetMethod("createRole", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, createRole_2);
            // pay is matched with OrderInfo first and GameRoleInfo second; the handler pops them
            // in the reverse order.
            args = new Type[] { typeof(quicksdk.OrderInfo), typeof(quicksdk.GameRoleInfo) };
            method = type.GetMethod("pay", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, pay_3);
            args = new Type[] { };
            method = type.GetMethod("logout", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, logout_4);
            args = new Type[] { };
            method = type.GetMethod("exit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, exit_5);
            args = new Type[] { };
            method = type.GetMethod("channelType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, channelType_6);
            args = new Type[] { typeof(quicksdk.FuncType) };
            method = type.GetMethod("callFunction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, callFunction_7);

        }


        /// <summary>
        /// A static call with no arguments pops nothing, so the returned instance is pushed at the
        /// current top and the stack grows by one.
        /// </summary>
        static unsafe StackObject* getInstance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = quicksdk.QuickSDK.getInstance();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* login_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // Instance calls without arguments occupy one slot. Returning __ret, the instance's
            // own slot, removes it, because login returns nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The cast throws InvalidCastException if the slot held something other than a
            // QuickSDK.
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after its value is read, while the object itself stays
            // reachable through the local variable.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.login();

            return __ret;
        }

        static unsafe StackObject* createRole_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            quicksdk.GameRoleInfo gameRole = (quicksdk.GameRoleInfo)typeof(quicksdk.GameRoleInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.createRole(gameRole);

            return __ret;
        }

        static unsafe StackObject* pay_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // Three slots are in use. With __esp one past the top, __esp - 1 is gameRole, __esp -
            // 2 is order and __esp - 3 is the QuickSDK instance. __ret also points at the instance
            // slot, so the call leaves the stack three slots shorter.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            quicksdk.GameRoleInfo gameRole = (quicksdk.GameRoleInfo)typeof(quicksdk.GameRoleInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            quicksdk.OrderInfo order = (quicksdk.OrderInfo)typeof(quicksdk.OrderInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed back in declaration order, order then gameRole, which
            // undoes the top-down read.
            instance_of_this_method.pay(order, gameRole);

            return __ret;
        }

        static unsafe StackObject* logout_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.logout();

            return __ret;
        }

        static unsafe StackObject* exit_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.exit();

            return __ret;
        }

        static unsafe StackObject* channelType_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.channelType();
            // channelType returns a value, which is written straight into the instance's old slot
            // as an Integer, with no boxing.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 keeps that one result slot on the stack. One slot is popped and
            // one pushed, so the depth is unchanged.
            return __ret + 1;
        }

        static unsafe StackObject* callFunction_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The FuncType argument sits at the top, above the instance, so it is read and its
            // slot freed before the instance is read.
            quicksdk.FuncType type = (quicksdk.FuncType)typeof(quicksdk.FuncType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            quicksdk.QuickSDK instance_of_this_method = (quicksdk.QuickSDK)typeof(quicksdk.QuickSDK).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.callFunction(type);

            // Two slots are consumed and nothing is pushed, so the caller's stack top drops to
            // where the instance was.
            return __ret;
        }



    }
}
