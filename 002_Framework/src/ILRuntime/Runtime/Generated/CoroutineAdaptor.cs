/*
 * Wraps an interpreted object that implements IEnumerator<object> in a real CLR object, so engine
 * code that drives enumerators, such as a coroutine scheduler, can step it. CreateCLRInstance
 * builds one Adaptor per interpreted instance. Each interface member then finds the matching
 * interpreted method once through GetMethod and runs it on that instance through the AppDomain.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Lets interpreted iterator methods (coroutines) be handed to the engine as IEnumerator: the
    /// Adaptor forwards MoveNext, Current, Reset and Dispose to the interpreted object.
    /// </summary>
    public class CoroutineAdaptor : ILRuntime.Runtime.Enviorment.CrossBindingAdaptor
    {
        /// <summary>
        /// The CLR interface this adaptor stands in for when an interpreted type implements it.
        /// </summary>
        public override System.Type BaseCLRType
        {
            get
            {
                return typeof(IEnumerator<object>);
            }
        }

        public override System.Type AdaptorType
        {
            get
            {
                return typeof(Adaptor);
            }
        }

        /// <summary>
        /// Called with the interpreted instance that needs a CLR face. The Adaptor keeps the domain
        /// and instance pair for every later call.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        public class Adaptor : IEnumerator<object>, IEnumerator, IDisposable, ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType
        {
            ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
            ILRuntime.Runtime.Enviorment.AppDomain appdomain;

            /// <summary>
            /// Each method slot has its own flag, so a lookup that found nothing is remembered as
            /// well and never repeated.
            /// </summary>
            ILRuntime.CLR.Method.IMethod mMoveNextMethod;
            bool mMoveNextMethodGot;
            ILRuntime.CLR.Method.IMethod mCurrentMethod;
            bool mCurrentMethodGot;
            ILRuntime.CLR.Method.IMethod mResetMethod;
            bool mResetMethodGot;
            ILRuntime.CLR.Method.IMethod mDisposeMethod;
            bool mDisposeMethodGot;

            public Adaptor()
            {
            }

            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain pcAppdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance pcInstance)
            {
                appdomain = pcAppdomain;
                instance = pcInstance;
            }

            public ILRuntime.Runtime.Intepreter.ILTypeInstance ILInstance
            {
                get
                {
                    return instance;
                }
                set
                {
                    instance = value;
                }
            }

            /// <summary>
            /// Looks a method up once by name (compiler-made iterators implement the interface
            /// explicitly, so the qualified name is tried second) and caches the result.
            /// </summary>
            ILRuntime.CLR.Method.IMethod GetMethod(ref ILRuntime.CLR.Method.IMethod pcMethod, ref bool bGot, string pszName, string pszExplicitName)
            {
                if (!bGot)
                {
                    // Zero is the parameter count to match, since all four members take no
                    // arguments.
                    pcMethod = instance.Type.GetMethod(pszName, 0, false);
                    if (pcMethod == null)
                    {
                        pcMethod = instance.Type.GetMethod(pszExplicitName, 0, false);
                    }
                    bGot = true;
                }
                return pcMethod;
            }

            public bool MoveNext()
            {
                ILRuntime.CLR.Method.IMethod pcMethod = GetMethod(ref mMoveNextMethod, ref mMoveNextMethodGot, "MoveNext", "System.Collections.IEnumerator.MoveNext");
                // A missing MoveNext reads as false, so the caller sees a finished sequence rather
                // than an error.
                return pcMethod != null && (bool)appdomain.Invoke(pcMethod, instance);
            }

            public object Current
            {
                get
                {
                    ILRuntime.CLR.Method.IMethod pcMethod = GetMethod(ref mCurrentMethod, ref mCurrentMethodGot, "get_Current", "System.Collections.IEnumerator.get_Current");
                    // Returns whatever the interpreted getter yields, such as a wait object, or
                    // null when no getter was found.
                    return pcMethod != null ? appdomain.Invoke(pcMethod, instance) : null;
                }
            }

            public void Reset()
            {
                ILRuntime.CLR.Method.IMethod pcMethod = GetMethod(ref mResetMethod, ref mResetMethodGot, "Reset", "System.Collections.IEnumerator.Reset");
                // Reset and Dispose do nothing when the interpreted type lacks them.
                if (pcMethod != null)
                {
                    appdomain.Invoke(pcMethod, instance);
                }
            }

            public void Dispose()
            {
                ILRuntime.CLR.Method.IMethod pcMethod = GetMethod(ref mDisposeMethod, ref mDisposeMethodGot, "Dispose", "System.IDisposable.Dispose");
                if (pcMethod != null)
                {
                    appdomain.Invoke(pcMethod, instance);
                }
            }

            public override string ToString()
            {
                // Shows the interpreted type's full name, so logs name the script class rather
                // than Adaptor.
                return instance != null ? instance.Type.FullName : base.ToString();
            }
        }
    }
}
