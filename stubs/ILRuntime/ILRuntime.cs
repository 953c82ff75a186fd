// Stand-in for ILRuntime (the hot-fix interpreter is not here): the hot-fix DLL is loaded with
// System.Reflection and called through it; registrations from the generated bindings are only kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
        string Name { get; }
        int ParameterCount { get; }
        bool IsStatic { get; }
    }

    /// <summary>A host (CLR) method, as handed to redirections.</summary>
    public class CLRMethod : IMethod
    {
        public MethodBase Method { get; }
        public CLRMethod(MethodBase pcMethod) { Method = pcMethod; }
        public string Name => Method.Name;
        public int ParameterCount => Method.GetParameters().Length;
        public bool IsStatic => Method.IsStatic;
    }

    /// <summary>A method of a type from the loaded hot-fix assembly.</summary>
    public class ILMethod : IMethod
    {
        public MethodInfo ReflectionMethodInfo { get; }
        public ILMethod(MethodInfo pcMethod) { ReflectionMethodInfo = pcMethod; }
        public string Name => ReflectionMethodInfo.Name;
        public int ParameterCount => ReflectionMethodInfo.GetParameters().Length;
        public bool IsStatic => ReflectionMethodInfo.IsStatic;
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
        string FullName { get; }
        Type ReflectionType { get; }
    }

    /// <summary>A type of the loaded hot-fix assembly.</summary>
    public class ILType : IType
    {
        public Type ReflectionType { get; }
        public ILType(Type pcType) { ReflectionType = pcType; }
        public string FullName => ReflectionType.FullName;

        /// <summary>First method with this name and parameter count; null when there is none.</summary>
        public IMethod GetMethod(string name, int paramCount, bool declaredOnly = false)
        {
            BindingFlags eFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            if (declaredOnly)
                eFlags |= BindingFlags.DeclaredOnly;
            foreach (MethodInfo pcMethod in ReflectionType.GetMethods(eFlags))
            {
                if (pcMethod.Name == name && pcMethod.GetParameters().Length == paramCount)
                    return new ILMethod(pcMethod);
            }
            return null;
        }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        /// <summary>Turns a value from the interpreter stack into the CLR type pt expects.</summary>
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            if (obj == null)
                return null;
            if (obj is ILTypeInstance pcInstance)
                return pcInstance.CLRInstance;
            if (pt.IsEnum && !pt.IsInstanceOfType(obj))
                return Enum.ToObject(pt, obj);
            if (pt == typeof(bool) && obj is int n32Value)
                return n32Value != 0;
            return obj;
        }
    }
}

namespace ILRuntime.Other
{
    public class UncheckedList<T> : List<T>
    {
    }
}

namespace ILRuntime.Reflection
{
    /// <summary>System.Type face of a hot-fix type; here the hot-fix types are CLR types already.</summary>
    public class ILRuntimeType
    {
        public ILType ILType { get; }
        public ILRuntimeType(ILType pcType) { ILType = pcType; }
    }
}

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        Object,
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer: return esp->Value;
                case ObjectTypes.Long: return ((long)esp->Value << 32) | (uint)esp->ValueLow;
                case ObjectTypes.Float: return BitConverter.Int32BitsToSingle(esp->Value);
                case ObjectTypes.Double: return BitConverter.Int64BitsToDouble(((long)esp->Value << 32) | (uint)esp->ValueLow);
                case ObjectTypes.Object: return mStack[esp->Value];
                default: return null;
            }
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    /// <summary>An object of a hot-fix type; here it wraps the CLR object made by reflection.</summary>
    public class ILTypeInstance
    {
        public ILType Type { get; }
        public object CLRInstance { get; set; }
        public ILTypeInstance(ILType pcType, object pcInstance) { Type = pcType; CLRInstance = pcInstance; }
    }

    public class ILIntepreter
    {
        public Enviorment.AppDomain AppDomain { get; }
        public ILIntepreter(Enviorment.AppDomain pcDomain) { AppDomain = pcDomain; }

        public static unsafe StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public unsafe void Free(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Null;
        }

        public static unsafe StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            // isBox is ignored and only an int is written into the slot as a value; every other
            // value, including bool, long, float and double, is added to mStack as an object,
            // whereas ILRuntime stores such primitives in the stack slot itself.
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
            }
            else if (obj is int n32Value)
            {
                esp->ObjectType = ObjectTypes.Integer;
                esp->Value = n32Value;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }
    }
}

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public delegate object CLRCreateArrayInstanceDelegate(int size);

    public abstract class CrossBindingAdaptor
    {
        public abstract Type BaseCLRType { get; }
        public abstract Type AdaptorType { get; }
        public abstract object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance);
    }

    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }

    /// <summary>Keeps the delegate shapes the host registers; nothing converts through them here.</summary>
    public class DelegateManager
    {
        public readonly List<Type[]> m_listMethodDelegates = new List<Type[]>();
        public readonly List<Type[]> m_listFunctionDelegates = new List<Type[]>();
        public readonly Dictionary<Type, Func<Delegate, Delegate>> m_dicConvertors = new Dictionary<Type, Func<Delegate, Delegate>>();

        public void RegisterMethodDelegate<T1>() { m_listMethodDelegates.Add(new[] { typeof(T1) }); }
        public void RegisterMethodDelegate<T1, T2>() { m_listMethodDelegates.Add(new[] { typeof(T1), typeof(T2) }); }
        public void RegisterMethodDelegate<T1, T2, T3>() { m_listMethodDelegates.Add(new[] { typeof(T1), typeof(T2), typeof(T3) }); }
        public void RegisterMethodDelegate<T1, T2, T3, T4>() { m_listMethodDelegates.Add(new[] { typeof(T1), typeof(T2), typeof(T3), typeof(T4) }); }
        public void RegisterFunctionDelegate<TResult>() { m_listFunctionDelegates.Add(new[] { typeof(TResult) }); }
        public void RegisterFunctionDelegate<T1, TResult>() { m_listFunctionDelegates.Add(new[] { typeof(T1), typeof(TResult) }); }
        public void RegisterFunctionDelegate<T1, T2, TResult>() { m_listFunctionDelegates.Add(new[] { typeof(T1), typeof(T2), typeof(TResult) }); }
        public void RegisterFunctionDelegate<T1, T2, T3, TResult>() { m_listFunctionDelegates.Add(new[] { typeof(T1), typeof(T2), typeof(T3), typeof(TResult) }); }
        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action) { m_dicConvertors[typeof(T)] = action; }
    }

    public class AppDomain
    {
        public readonly List<Assembly> m_listAssemblies = new List<Assembly>();
        public readonly Dictionary<MethodBase, CLRRedirectionDelegate> m_dicRedirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> m_dicFieldGetters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> m_dicFieldSetters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        public readonly Dictionary<Type, CLRCreateArrayInstanceDelegate> m_dicArrayCreators = new Dictionary<Type, CLRCreateArrayInstanceDelegate>();
        public readonly Dictionary<Type, CrossBindingAdaptor> m_dicAdaptors = new Dictionary<Type, CrossBindingAdaptor>();
        public DelegateManager DelegateManager { get; } = new DelegateManager();

        public void LoadAssembly(Stream stream)
        {
            LoadAssembly(stream, null, null);
        }

        /// <summary>Loads the hot-fix DLL (and its symbols, when given) with System.Reflection.</summary>
        public void LoadAssembly(Stream stream, Stream symbol, object symbolReader)
        {
            // symbolReader is ignored: the symbol bytes, when given, go to Assembly.Load beside
            // the DLL, whereas ILRuntime reads them through the symbol reader provider passed in.
            byte[] arrbDll = ReadAll(stream);
            byte[] arrbPdb = symbol == null ? null : ReadAll(symbol);
            m_listAssemblies.Add(arrbPdb == null ? Assembly.Load(arrbDll) : Assembly.Load(arrbDll, arrbPdb));
        }

        static byte[] ReadAll(Stream pcStream)
        {
            MemoryStream pcMem = new MemoryStream();
            pcStream.CopyTo(pcMem);
            return pcMem.ToArray();
        }

        /// <summary>A type of the loaded assemblies by full name; null when none has it.</summary>
        public IType GetType(string fullname)
        {
            // Only the loaded hot-fix assemblies are searched, so a host type such as
            // System.String gives null here, whereas ILRuntime also resolves CLR types by name.
            foreach (Assembly pcAssembly in m_listAssemblies)
            {
                Type pcType = pcAssembly.GetType(fullname);
                if (pcType != null)
                    return new ILType(pcType);
            }
            return null;
        }

        /// <summary>Calls the method of that name whose parameter count matches p.</summary>
        public object Invoke(string type, string method, object instance, params object[] p)
        {
            ILType pcType = GetType(type) as ILType;
            // A type or method that cannot be found throws here, whereas ILRuntime's Invoke
            // returns null in either case.
            if (pcType == null)
                throw new TypeLoadException("ILRuntime stand-in: no loaded type " + type);
            IMethod pcMethod = pcType.GetMethod(method, p == null ? 0 : p.Length);
            if (pcMethod == null)
                throw new MissingMethodException(type, method);
            return Invoke(pcMethod, instance, p);
        }

        public object Invoke(IMethod m, object instance, params object[] p)
        {
            MethodBase pcMethod = (m as ILMethod)?.ReflectionMethodInfo ?? (m as CLRMethod)?.Method;
            if (instance is ILTypeInstance pcInstance)
                instance = pcInstance.CLRInstance;
            try
            {
                return pcMethod.Invoke(pcMethod.IsStatic ? null : instance, p);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor)
        {
            m_dicAdaptors[adaptor.BaseCLRType] = adaptor;
        }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            if (mi != null)
                m_dicRedirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            if (f != null)
                m_dicFieldGetters[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            if (f != null)
                m_dicFieldSetters[f] = setter;
        }

        public void RegisterCLRCreateArrayInstance(Type t, CLRCreateArrayInstanceDelegate createArray)
        {
            m_dicArrayCreators[t] = createArray;
        }
    }
}
