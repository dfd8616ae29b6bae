using System.AddIn.Contract;
using System.AddIn.Pipeline;

using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Common.Contract.Log
{
    /// <summary>
    /// Plugin-side ILogAdapter. String messages are sent as they are. Func&lt;string&gt; messages
    /// are first wrapped in a remote object, so the delegate runs only when the host side calls
    /// back into it. That keeps the message lazy across the boundary.
    /// </summary>
    public class ILogAdapterGeneratedAdapter : Zallevia.Common.Contract.Log.ILogAdapter, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ILogAdapterGeneratedRemoteObject _remoteObject;

        public ILogAdapterGeneratedAdapter(ILogAdapterGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public void Debug(System.String message)
        {
            _remoteObject.Debug_1213974522(message);
        }

        public void Debug(System.String message, System.Exception exception)
        {
            _remoteObject.Debug_1610264720(message, exception);
        }

        /// <summary>
        /// Each Func overload has its own numbered wrapper class, and the number must match the
        /// parameter type of the remote method. The wrapper is created even when the level is
        /// disabled, so callers who want to avoid that cost should check IsDebugEnabled first.
        /// </summary>
        public void Debug(System.Func<System.String> createMessage)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject7 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject7(createMessage, _serviceLibrary);

            _remoteObject.Debug_970274646(paramcreateMessage);
        }

        /// <summary>
        /// The exception is passed straight through with no wrapper, unlike the message delegate.
        /// </summary>
        public void Debug(System.Func<System.String> createMessage, System.Exception exception)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject8 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject8(createMessage, _serviceLibrary);

            _remoteObject.Debug_1742894676(paramcreateMessage, exception);
        }

        public void Info(System.String message)
        {
            _remoteObject.Info_2104142837(message);
        }

        public void Info(System.String message, System.Exception exception)
        {
            _remoteObject.Info_2125259903(message, exception);
        }

        public void Info(System.Func<System.String> createMessage)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject11 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject11(createMessage, _serviceLibrary);

            _remoteObject.Info_1851145481(paramcreateMessage);
        }

        public void Info(System.Func<System.String> createMessage, System.Exception exception)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject12 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject12(createMessage, _serviceLibrary);

            _remoteObject.Info_2131683915(paramcreateMessage, exception);
        }

        public void Warn(System.String message)
        {
            _remoteObject.Warn_897050269(message);
        }

        public void Warn(System.String message, System.Exception exception)
        {
            _remoteObject.Warn_1319708841(message, exception);
        }

        public void Warn(System.Func<System.String> createMessage)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject15 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject15(createMessage, _serviceLibrary);

            _remoteObject.Warn_1102733397(paramcreateMessage);
        }

        public void Warn(System.Func<System.String> createMessage, System.Exception exception)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject16 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject16(createMessage, _serviceLibrary);

            _remoteObject.Warn_435939969(paramcreateMessage, exception);
        }

        public void Error(System.String message)
        {
            _remoteObject.Error_1473694603(message);
        }

        public void Error(System.String message, System.Exception exception)
        {
            _remoteObject.Error_275208001(message, exception);
        }

        public void Error(System.Func<System.String> createMessage)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject19 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject19(createMessage, _serviceLibrary);

            _remoteObject.Error_1123774537(paramcreateMessage);
        }

        public void Error(System.Func<System.String> createMessage, System.Exception exception)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject20 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject20(createMessage, _serviceLibrary);

            _remoteObject.Error_1204877099(paramcreateMessage, exception);
        }

        public void Fatal(System.String message)
        {
            _remoteObject.Fatal_1506000391(message);
        }

        public void Fatal(System.String message, System.Exception exception)
        {
            _remoteObject.Fatal_1427041595(message, exception);
        }

        public void Fatal(System.Func<System.String> createMessage)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject23 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject23(createMessage, _serviceLibrary);

            _remoteObject.Fatal_2084476473(paramcreateMessage);
        }

        public void Fatal(System.Func<System.String> createMessage, System.Exception exception)
        {
            ILogAdaptercreateMessageGeneratedRemoteObject24 paramcreateMessage = new ILogAdaptercreateMessageGeneratedRemoteObject24(createMessage, _serviceLibrary);

            _remoteObject.Fatal_1229121595(paramcreateMessage, exception);
        }

        /// <summary>
        /// Each level check is a call across the boundary, so its value reflects the host logger's
        /// current configuration.
        /// </summary>
        public System.Boolean IsDebugEnabled
        {
            get
            {
                return _remoteObject.IsDebugEnabled;
            }
        }

        public System.Boolean IsInfoEnabled
        {
            get
            {
                return _remoteObject.IsInfoEnabled;
            }
        }

        public System.Boolean IsWarnEnabled
        {
            get
            {
                return _remoteObject.IsWarnEnabled;
            }
        }

        public System.Boolean IsErrorEnabled
        {
            get
            {
                return _remoteObject.IsErrorEnabled;
            }
        }

        public System.Boolean IsFatalEnabled
        {
            get
            {
                return _remoteObject.IsFatalEnabled;
            }
        }

        public System.Boolean IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Exceptions during handle release are ignored because this also runs from the finalizer,
        /// possibly after the other domain is gone. Afterwards every log call throws because
        /// _remoteObject is null.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }

            _remoteObject = null;
        }

        ~ILogAdapterGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Turns a remote message-builder back into something callable on the receiving side. The
    /// handle keeps the remote builder alive while this adapter holds it.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter7
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject7 _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedAdapter7(ILogAdaptercreateMessageGeneratedRemoteObject7 wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // A null builder gets no handle. Invoke then returns null without crossing the
            // boundary.
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public System.String Invoke()
        {
            var returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject.Invoke());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Carries a plugin Func&lt;string&gt; across the boundary. The delegate runs on the plugin
    /// side only when the host invokes it, and a null delegate yields a null message.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject7 : System.AddIn.Pipeline.ContractBase
    {
        private readonly System.Func<System.String> _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedRemoteObject7(System.Func<System.String> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public System.String Invoke()
        {
            // Exceptions thrown by the delegate are not caught here; they propagate to whichever
            // side invoked it.
            System.String returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Counterpart of adapter 7, for the Debug overload that also takes an exception.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter8
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject8 _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedAdapter8(ILogAdaptercreateMessageGeneratedRemoteObject8 wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public System.String Invoke()
        {
            var returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject.Invoke());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Remote message builder used by the Debug overload that takes an exception. It returns null
    /// when no delegate was given.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject8 : System.AddIn.Pipeline.ContractBase
    {
        private readonly System.Func<System.String> _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedRemoteObject8(System.Func<System.String> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public System.String Invoke()
        {
            System.String returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Counterpart of adapter 7, for the Info overload that takes only a builder.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter11
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject11 _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedAdapter11(ILogAdaptercreateMessageGeneratedRemoteObject11 wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public System.String Invoke()
        {
            var returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject.Invoke());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Remote message builder for Info without an exception. A null delegate gives a null message.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject11 : System.AddIn.Pipeline.ContractBase
    {
        private readonly System.Func<System.String> _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedRemoteObject11(System.Func<System.String> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public System.String Invoke()
        {
            System.String returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }

#if false // repeat of ILogAdaptercreateMessageGeneratedAdapter12 in AddInViews.cs, which is built
    /// <summary>
    /// Counterpart of adapter 7, for the Info overload that also takes an exception.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter12
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject12 _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedAdapter12(ILogAdaptercreateMessageGeneratedRemoteObject12 wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public System.String Invoke()
        {
            var returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject.Invoke());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }
#endif

    /// <summary>
    /// Remote message builder for Info with an exception. The delegate is run only when Invoke is
    /// called.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject12 : System.AddIn.Pipeline.ContractBase
    {
        private readonly System.Func<System.String> _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public ILogAdaptercreateMessageGeneratedRemoteObject12(System.Func<System.String> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public System.String Invoke()
        {
            System.String returnValue = (_wrappedObject == null) ? (null) : (_wrappedObject());
            if (returnValue == null)
            {
                return null;
            }

            return returnValue;
        }
    }
}
