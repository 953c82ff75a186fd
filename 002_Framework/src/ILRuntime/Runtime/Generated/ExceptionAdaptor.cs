/*
 * Lets interpreted classes inherit from System.Exception. CreateCLRInstance wraps each interpreted
 * instance in an Adaptor, and that Adaptor is the real CLR exception the host throws and catches.
 * On first use the Adaptor looks up the script's get_Message and ToString overrides and caches the
 * result, including a miss. It invokes them through the stored AppDomain and falls back to the
 * System.Exception behaviour when there is no instance or no override.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;

    /// <summary>
    /// Lets interpreted classes derive from System.Exception; the Adaptor is the exception the
    /// host sees and forwards Message and ToString to the interpreted object when it has them.
    /// </summary>
    public class ExceptionAdaptor : ILRuntime.Runtime.Enviorment.CrossBindingAdaptor
    {
        /// <summary>
        /// This is the CLR type that interpreted classes may inherit from; AdaptorType is the
        /// concrete class the runtime creates in its place.
        /// </summary>
        public override System.Type BaseCLRType
        {
            get
            {
                return typeof(Exception);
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
        /// Called for each new interpreted object of a derived type. The Adaptor keeps both the
        /// AppDomain and the instance, and all the forwarding below depends on them.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        public class Adaptor : Exception, ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType
        {
            ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
            ILRuntime.Runtime.Enviorment.AppDomain appdomain;

            ILRuntime.CLR.Method.IMethod mMessageMethod;
            /// <summary>
            /// A separate flag means a lookup that found nothing (null) is cached too, so GetMethod
            /// does not run again on every read.
            /// </summary>
            bool mMessageMethodGot;
            ILRuntime.CLR.Method.IMethod mToStringMethod;
            bool mToStringMethodGot;
            /// <summary>
            /// Message and ToString share this flag, so while either override is running, both
            /// members answer from System.Exception.
            /// </summary>
            bool m_bIsInvoking;

            /// <summary>
            /// Leaves instance null, so Message and ToString both go straight to the
            /// System.Exception versions.
            /// </summary>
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
            /// A script override that calls base reaches this adaptor again; the flag sends that
            /// call to System.Exception instead of back into the script.
            /// </summary>
            public override string Message
            {
                get
                {
                    if (instance != null && !m_bIsInvoking)
                    {
                        if (!mMessageMethodGot)
                        {
                            mMessageMethod = instance.Type.GetMethod("get_Message", 0, true);
                            mMessageMethodGot = true;
                        }
                        if (mMessageMethod != null)
                        {
                            m_bIsInvoking = true;
                            try
                            {
                                return (string)appdomain.Invoke(mMessageMethod, instance);
                            }
                            finally
                            {
                                m_bIsInvoking = false;
                            }
                        }
                    }
                    return base.Message;
                }
            }

            public override string ToString()
            {
                if (instance != null && !m_bIsInvoking)
                {
                    if (!mToStringMethodGot)
                    {
                        mToStringMethod = instance.Type.GetMethod("ToString", 0, true);
                        mToStringMethodGot = true;
                    }
                    if (mToStringMethod != null)
                    {
                        m_bIsInvoking = true;
                        try
                        {
                            return (string)appdomain.Invoke(mToStringMethod, instance);
                        }
                        finally
                        {
                            m_bIsInvoking = false;
                        }
                    }
                    // An interpreted type without its own ToString prints its full type name
                    // rather than System.Exception's text.
                    return instance.Type.FullName;
                }
                // Reached when there is no instance, or when the script's own ToString calls back
                // in while the flag is set.
                return base.ToString();
            }
        }
    }
}
