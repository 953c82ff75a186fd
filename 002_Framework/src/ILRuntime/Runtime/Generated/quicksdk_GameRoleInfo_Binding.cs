/*
 * Lets ILRuntime-interpreted code read, write and construct quicksdk.GameRoleInfo objects through
 * direct static delegates instead of reflection. Register must run on the AppDomain before script
 * code touches the type. It looks up each of the seventeen fields by name, gives the interpreter a
 * getter and a setter for each, and then redirects the parameterless constructor to Ctor_0. Every
 * accessor receives its target as an object and casts it to GameRoleInfo, so the interpreter must
 * pass a real CLR instance. All seventeen setters take their value as a string.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state; every member is static and is reached only through the delegates that
    /// Register hands to the AppDomain.
    /// </summary>
    unsafe class quicksdk_GameRoleInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on GameRoleInfo itself, so
            // GetField would not find an inherited field. Public with both Instance and Static
            // lets a field of either kind match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // The field names below are plain strings that the compiler does not check. If a field
            // in GameRoleInfo is renamed, its GetField lookup returns null instead of failing to
            // build.
            Type type = typeof(quicksdk.GameRoleInfo);

            // Each field gets a getter and setter pair whose numeric suffix follows this
            // registration order, from gameRoleBalance as 0 to friendlist as 16. The field
            // variable is reused, so each pair must be registered before the next lookup
            // overwrites it.
            field = type.GetField("gameRoleBalance", flag);
            app.RegisterCLRFieldGetter(field, get_gameRoleBalance_0);
            app.RegisterCLRFieldSetter(field, set_gameRoleBalance_0);
            field = type.GetField("gameRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_gameRoleID_1);
            app.RegisterCLRFieldSetter(field, set_gameRoleID_1);
            field = type.GetField("gameRoleLevel", flag);
            app.RegisterCLRFieldGetter(field, get_gameRoleLevel_2);
            app.RegisterCLRFieldSetter(field, set_gameRoleLevel_2);
            field = type.GetField("gameRoleName", flag);
            app.RegisterCLRFieldGetter(field, get_gameRoleName_3);
            app.RegisterCLRFieldSetter(field, set_gameRoleName_3);
            field = type.GetField("partyName", flag);
            app.RegisterCLRFieldGetter(field, get_partyName_4);
            app.RegisterCLRFieldSetter(field, set_partyName_4);
            field = type.GetField("serverID", flag);
            app.RegisterCLRFieldGetter(field, get_serverID_5);
            app.RegisterCLRFieldSetter(field, set_serverID_5);
            field = type.GetField("serverName", flag);
            app.RegisterCLRFieldGetter(field, get_serverName_6);
            app.RegisterCLRFieldSetter(field, set_serverName_6);
            field = type.GetField("vipLevel", flag);
            app.RegisterCLRFieldGetter(field, get_vipLevel_7);
            app.RegisterCLRFieldSetter(field, set_vipLevel_7);
            field = type.GetField("roleCreateTime", flag);
            app.RegisterCLRFieldGetter(field, get_roleCreateTime_8);
            app.RegisterCLRFieldSetter(field, set_roleCreateTime_8);
            field = type.GetField("gameRoleGender", flag);
            app.RegisterCLRFieldGetter(field, get_gameRoleGender_9);
            app.RegisterCLRFieldSetter(field, set_gameRoleGender_9);
            field = type.GetField("gameRolePower", flag);
            app.RegisterCLRFieldGetter(field, get_gameRolePower_10);
            app.RegisterCLRFieldSetter(field, set_gameRolePower_10);
            field = type.GetField("partyId", flag);
            app.RegisterCLRFieldGetter(field, get_partyId_11);
            app.RegisterCLRFieldSetter(field, set_partyId_11);
            field = type.GetField("professionId", flag);
            app.RegisterCLRFieldGetter(field, get_professionId_12);
            app.RegisterCLRFieldSetter(field, set_professionId_12);
            field = type.GetField("profession", flag);
            app.RegisterCLRFieldGetter(field, get_profession_13);
            app.RegisterCLRFieldSetter(field, set_profession_13);
            field = type.GetField("partyRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_partyRoleId_14);
            app.RegisterCLRFieldSetter(field, set_partyRoleId_14);
            field = type.GetField("partyRoleName", flag);
            app.RegisterCLRFieldGetter(field, get_partyRoleName_15);
            app.RegisterCLRFieldSetter(field, set_partyRoleName_15);
            field = type.GetField("friendlist", flag);
            app.RegisterCLRFieldGetter(field, get_friendlist_16);
            app.RegisterCLRFieldSetter(field, set_friendlist_16);

            // An empty argument array selects the parameterless constructor, which matches Ctor_0
            // reading no arguments from the interpreter stack.
            args = new Type[] { };
            ConstructorInfo constructorInfo = type.GetConstructor(flag, null, args, null);
            // Once redirected, a new GameRoleInfo() in script code runs Ctor_0 rather than a
            // reflective constructor call.
            app.RegisterCLRMethodRedirection(constructorInfo, Ctor_0);
        }

        /// <summary>
        /// Getters take the target by ref as object and return the field value as object. Every
        /// field here is a string, so nothing gets boxed on the way out.
        /// </summary>
        static object get_gameRoleBalance_0(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).gameRoleBalance;
        }
        /// <summary>
        /// Setters cast v to string, so a null value is stored as null and a value of any other
        /// type throws InvalidCastException. The cast of o likewise throws when the target is not a
        /// GameRoleInfo.
        /// </summary>
        static void set_gameRoleBalance_0(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).gameRoleBalance = (System.String)v;
        }
        static object get_gameRoleID_1(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).gameRoleID;
        }
        static void set_gameRoleID_1(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).gameRoleID = (System.String)v;
        }
        static object get_gameRoleLevel_2(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).gameRoleLevel;
        }
        static void set_gameRoleLevel_2(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).gameRoleLevel = (System.String)v;
        }
        static object get_gameRoleName_3(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).gameRoleName;
        }
        static void set_gameRoleName_3(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).gameRoleName = (System.String)v;
        }
        static object get_partyName_4(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).partyName;
        }
        static void set_partyName_4(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).partyName = (System.String)v;
        }
        static object get_serverID_5(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).serverID;
        }
        static void set_serverID_5(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).serverID = (System.String)v;
        }
        static object get_serverName_6(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).serverName;
        }
        static void set_serverName_6(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).serverName = (System.String)v;
        }
        static object get_vipLevel_7(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).vipLevel;
        }
        static void set_vipLevel_7(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).vipLevel = (System.String)v;
        }
        static object get_roleCreateTime_8(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).roleCreateTime;
        }
        static void set_roleCreateTime_8(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).roleCreateTime = (System.String)v;
        }
        static object get_gameRoleGender_9(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).gameRoleGender;
        }
        static void set_gameRoleGender_9(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).gameRoleGender = (System.String)v;
        }
        static object get_gameRolePower_10(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).gameRolePower;
        }
        static void set_gameRolePower_10(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).gameRolePower = (System.String)v;
        }
        static object get_partyId_11(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).partyId;
        }
        static void set_partyId_11(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).partyId = (System.String)v;
        }
        static object get_professionId_12(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).professionId;
        }
        static void set_professionId_12(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).professionId = (System.String)v;
        }
        static object get_profession_13(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).profession;
        }
        static void set_profession_13(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).profession = (System.String)v;
        }
        static object get_partyRoleId_14(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).partyRoleId;
        }
        static void set_partyRoleId_14(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).partyRoleId = (System.String)v;
        }
        static object get_partyRoleName_15(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).partyRoleName;
        }
        static void set_partyRoleName_15(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).partyRoleName = (System.String)v;
        }
        static object get_friendlist_16(ref object o)
        {
            return ((quicksdk.GameRoleInfo)o).friendlist;
        }
        static void set_friendlist_16(ref object o, object v)
        {
            ((quicksdk.GameRoleInfo)o).friendlist = (System.String)v;
        }


        /// <summary>
        /// Stack-level constructor. ILRuntime calls it with __esp pointing just past the top of the
        /// evaluation stack and expects back the new stack top after the result has been pushed.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The offset is zero because the constructor takes no arguments. The result therefore
            // goes into the slot at the current top, and the stack grows by exactly one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            // The object is created as a CLR instance, so script code holds a real GameRoleInfo
            // that the field accessors above can cast.
            var result_of_this_method = new quicksdk.GameRoleInfo();

            // PushObject keeps the reference in the managed list __mStack, makes the slot at __ret
            // refer to it and returns the slot after it, which becomes the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
