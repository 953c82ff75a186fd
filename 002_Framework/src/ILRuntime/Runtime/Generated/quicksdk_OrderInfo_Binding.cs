/*
 * Exposes quicksdk.OrderInfo to ILRuntime-interpreted code. Register, run on the AppDomain, binds
 * a getter and a setter for each of six fields and redirects the parameterless constructor to
 * Ctor_0. Unlike the string-only role data, two of these fields are numeric, so their setters
 * unbox and their getters box.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class quicksdk_OrderInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These are the same lookup flags as the role binding uses, so only members declared
            // directly on OrderInfo are found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(quicksdk.OrderInfo);

            field = type.GetField("goodsID", flag);
            app.RegisterCLRFieldGetter(field, get_goodsID_0);
            app.RegisterCLRFieldSetter(field, set_goodsID_0);
            field = type.GetField("goodsName", flag);
            app.RegisterCLRFieldGetter(field, get_goodsName_1);
            app.RegisterCLRFieldSetter(field, set_goodsName_1);
            field = type.GetField("amount", flag);
            app.RegisterCLRFieldGetter(field, get_amount_2);
            app.RegisterCLRFieldSetter(field, set_amount_2);
            field = type.GetField("count", flag);
            app.RegisterCLRFieldGetter(field, get_count_3);
            app.RegisterCLRFieldSetter(field, set_count_3);
            field = type.GetField("cpOrderID", flag);
            app.RegisterCLRFieldGetter(field, get_cpOrderID_4);
            app.RegisterCLRFieldSetter(field, set_cpOrderID_4);
            field = type.GetField("extrasParams", flag);
            app.RegisterCLRFieldGetter(field, get_extrasParams_5);
            app.RegisterCLRFieldSetter(field, set_extrasParams_5);

            args = new Type[] { };
            ConstructorInfo constructorInfo = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(constructorInfo, Ctor_0);
        }

        static object get_goodsID_0(ref object o)
        {
            return ((quicksdk.OrderInfo)o).goodsID;
        }
        static void set_goodsID_0(ref object o, object v)
        {
            ((quicksdk.OrderInfo)o).goodsID = (System.String)v;
        }
        static object get_goodsName_1(ref object o)
        {
            return ((quicksdk.OrderInfo)o).goodsName;
        }
        static void set_goodsName_1(ref object o, object v)
        {
            ((quicksdk.OrderInfo)o).goodsName = (System.String)v;
        }
        /// <summary>
        /// amount is a double, so the getter returns it boxed and script code receives an object
        /// rather than a raw double.
        /// </summary>
        static object get_amount_2(ref object o)
        {
            return ((quicksdk.OrderInfo)o).amount;
        }
        /// <summary>
        /// Unboxing needs v to hold exactly a boxed double. A boxed int such as 10, or a boxed
        /// float, throws InvalidCastException, and null throws NullReferenceException, so callers
        /// must pass 10.0 rather than 10.
        /// </summary>
        static void set_amount_2(ref object o, object v)
        {
            ((quicksdk.OrderInfo)o).amount = (System.Double)v;
        }
        static object get_count_3(ref object o)
        {
            return ((quicksdk.OrderInfo)o).count;
        }
        /// <summary>
        /// The same unboxing rule applies to count. v must be a boxed Int32, so a boxed long, or a
        /// double such as 1.0, throws instead of being converted.
        /// </summary>
        static void set_count_3(ref object o, object v)
        {
            ((quicksdk.OrderInfo)o).count = (System.Int32)v;
        }
        static object get_cpOrderID_4(ref object o)
        {
            return ((quicksdk.OrderInfo)o).cpOrderID;
        }
        static void set_cpOrderID_4(ref object o, object v)
        {
            ((quicksdk.OrderInfo)o).cpOrderID = (System.String)v;
        }
        static object get_extrasParams_5(ref object o)
        {
            return ((quicksdk.OrderInfo)o).extrasParams;
        }
        static void set_extrasParams_5(ref object o, object v)
        {
            ((quicksdk.OrderInfo)o).extrasParams = (System.String)v;
        }


        /// <summary>
        /// Works like the GameRoleInfo constructor. It reads no arguments, pushes the new OrderInfo
        /// at the current stack top and returns a pointer one slot higher.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new quicksdk.OrderInfo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
