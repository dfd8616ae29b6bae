/*
 * Carries logging calls across an add-in boundary by pairing two kinds of wrapper. Remote objects
 * derive from ContractBase and wrap a real ILogAdapter or ILogManager. Adapters hold a
 * ContractHandle on such a remote object and forward calls to it. Lazy message delegates travel
 * the other way: a Func<string> is wrapped in a numbered remote object, and on the receiving side
 * a numbered adapter wraps that remote object so its Invoke method group can be handed to the
 * logger as a Func<string>. The static creator classes turn an object into the matching remote
 * object or adapter, returning null for null, mismatched or invalid input, and GetLogger uses them
 * to move a logger between sides.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Security.Permissions;

namespace Zallevia.Common.Contract.Log
{
    /// <summary>
    /// Receiving-side wrapper for a message delegate: Info_2131683915 builds one around the
    /// incoming remote object and hands its Invoke method group to the logger as the
    /// Func&lt;string&gt;.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter12
    {
        /// <summary>
        /// Keeps the remote object alive for as long as this wrapper lives; stays null when no
        /// remote object was given.
        /// </summary>
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject12 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter12(ILogAdaptercreateMessageGeneratedRemoteObject12 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle is taken only for a non-null remote object, so a null one leaves
                // nothing to hold or release.
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            // Calls through to the remote object, which runs the sender's delegate; with no remote
            // object the result is null instead of an exception, so the logger receives a null
            // message.
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Sending-side wrapper that makes a Func&lt;string&gt; callable across the boundary;
    /// Warn_1102733397 receives it and wraps it in ILogAdaptercreateMessageGeneratedAdapter15.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject15 : System.AddIn.Pipeline.ContractBase
    {
        /// <summary>
        /// The caller's message factory; it runs only when Invoke is called, so the text is built
        /// on demand and not when the log call is made.
        /// </summary>
        private readonly Func<string> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedRemoteObject15(Func<string> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            
        }

        #region original Method creating the Generated Remote Object
     

    
        public string Invoke()
        {
            // Runs the delegate on every call with no caching, so a logger that reads the message
            // twice builds it twice; a null delegate gives null.
            return _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Turns the remote object carrying Warn's lazy message back into something the logger can call
    /// as a plain Func&lt;string&gt;.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter15
    {
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject15 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter15(ILogAdaptercreateMessageGeneratedRemoteObject15 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // Same rule as the other adapters: a handle only when there is a remote object to
                // hold.
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            // Each call crosses back to the sending side and runs the delegate there.
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Remote object for the lazy message of Warn_435939969, the overload that also carries an
    /// exception.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject16 : System.AddIn.Pipeline.ContractBase
    {
        private readonly Func<string> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedRemoteObject16(Func<string> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            
        }

        #region original Method creating the Generated Remote Object
     

    
        public string Invoke()
        {
            return _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Adapter paired with the remote object above; the exception travels separately as its own
    /// argument.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter16
    {
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject16 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter16(ILogAdaptercreateMessageGeneratedRemoteObject16 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Remote object for the lazy message of Error_1123774537.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject19 : System.AddIn.Pipeline.ContractBase
    {
        private readonly Func<string> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedRemoteObject19(Func<string> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            
        }

        #region original Method creating the Generated Remote Object
     

    
        public string Invoke()
        {
            return _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Adapter used by Error_1123774537 to present the remote message factory as a
    /// Func&lt;string&gt;.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter19
    {
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject19 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter19(ILogAdaptercreateMessageGeneratedRemoteObject19 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Remote object for the lazy message of Error_1204877099, the overload with an exception.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject20 : System.AddIn.Pipeline.ContractBase
    {
        private readonly Func<string> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedRemoteObject20(Func<string> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            
        }

        #region original Method creating the Generated Remote Object
     

    
        public string Invoke()
        {
            return _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Adapter used by Error_1204877099.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter20
    {
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject20 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter20(ILogAdaptercreateMessageGeneratedRemoteObject20 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Remote object for the lazy message of Fatal_2084476473.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject23 : System.AddIn.Pipeline.ContractBase
    {
        private readonly Func<string> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedRemoteObject23(Func<string> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            
        }

        #region original Method creating the Generated Remote Object
     

    
        public string Invoke()
        {
            return _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Adapter used by Fatal_2084476473.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter23
    {
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject23 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter23(ILogAdaptercreateMessageGeneratedRemoteObject23 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Remote object for the lazy message of Fatal_1229121595, the overload with an exception.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedRemoteObject24 : System.AddIn.Pipeline.ContractBase
    {
        private readonly Func<string> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedRemoteObject24(Func<string> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            
        }

        #region original Method creating the Generated Remote Object
     

    
        public string Invoke()
        {
            return _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }
    /// <summary>
    /// Adapter used by Fatal_1229121595; like the others, Invoke yields null when built without a
    /// remote object.
    /// </summary>
    public class ILogAdaptercreateMessageGeneratedAdapter24
    {
        private ContractHandle _handle;
        private readonly ILogAdaptercreateMessageGeneratedRemoteObject24 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ILogAdaptercreateMessageGeneratedAdapter24(ILogAdaptercreateMessageGeneratedRemoteObject24 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }


            #region original Method creating the Generated Adapter


        public string Invoke()
        {
            return  _wrappedObject?.Invoke() ?? null;
        }
        #endregion
    }

    /// <summary>
    /// Remote-object face of an ILogAdapter in which every member forwards straight to _baseObject.
    /// Each overload of Debug, Info, Warn, Error and Fatal gets its own suffixed name, so the
    /// caller selects an overload by name instead of by signature.
    /// </summary>
    public class ILogAdapterGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase , IGeneratedTypesBase
    {
        /// <summary>
        /// The real logger; when it is null, IsGeneratedPipeElementValid returns false and
        /// ILogAdapterObjectCreator0 discards this wrapper.
        /// </summary>
        private ILogAdapter _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ILogAdapterGeneratedRemoteObject(ILogAdapter baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // serviceLibrary must not be null, because its DispatcherService is read here during
            // construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #region generated Methods of Remote Object for ILogAdapter

      



        /// <summary>
        /// String and exception overloads pass their arguments through unchanged.
        /// </summary>
        public  void Debug_1213974522(System.String message)
        {
            _baseObject.Debug( message)
;        }
        public  void Debug_1610264720(System.String message, System.Exception exception)
        {
            _baseObject.Debug( message,  exception)
;        }
        /// <summary>
        /// The incoming remote object is wrapped in a new adapter on each call and only that
        /// adapter's Invoke is passed on, so the logger alone decides whether the message is ever
        /// built on the other side.
        /// </summary>
        public  void Debug_970274646(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject7 createMessage)
        {
            _baseObject.Debug(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter7(createMessage, _serviceLibrary).Invoke)
; }
        /// <summary>
        /// Same as the delegate overload above, with the exception passed directly beside the
        /// wrapped factory.
        /// </summary>
        public  void Debug_1742894676(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject8 createMessage, System.Exception exception)
        {
            _baseObject.Debug(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter8(createMessage, _serviceLibrary).Invoke,  exception)
;        }
        public  void Info_2104142837(System.String message)
        {
            _baseObject.Info( message)
;        }
        public  void Info_2125259903(System.String message, System.Exception exception)
        {
            _baseObject.Info( message,  exception)
;        }
        /// <summary>
        /// Info counterpart of the lazy-message pattern, using the wrapper pair numbered 11.
        /// </summary>
        public  void Info_1851145481(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject11 createMessage)
        {
            _baseObject.Info(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter11(createMessage, _serviceLibrary).Invoke)
; }
        public  void Info_2131683915(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject12 createMessage, System.Exception exception)
        {
            _baseObject.Info(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter12(createMessage, _serviceLibrary).Invoke,  exception)
;        }
        public  void Warn_897050269(System.String message)
        {
            _baseObject.Warn( message)
;        }
        public  void Warn_1319708841(System.String message, System.Exception exception)
        {
            _baseObject.Warn( message,  exception)
;        }
        public  void Warn_1102733397(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject15 createMessage)
        {
            _baseObject.Warn(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter15(createMessage, _serviceLibrary).Invoke)
; }
        public  void Warn_435939969(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject16 createMessage, System.Exception exception)
        {
            _baseObject.Warn(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter16(createMessage, _serviceLibrary).Invoke,  exception)
;        }
        public  void Error_1473694603(System.String message)
        {
            _baseObject.Error( message)
;        }
        public  void Error_275208001(System.String message, System.Exception exception)
        {
            _baseObject.Error( message,  exception)
;        }
        public  void Error_1123774537(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject19 createMessage)
        {
            _baseObject.Error(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter19(createMessage, _serviceLibrary).Invoke)
; }
        public  void Error_1204877099(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject20 createMessage, System.Exception exception)
        {
            _baseObject.Error(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter20(createMessage, _serviceLibrary).Invoke,  exception)
;        }
        public  void Fatal_1506000391(System.String message)
        {
            _baseObject.Fatal( message)
;        }
        public  void Fatal_1427041595(System.String message, System.Exception exception)
        {
            _baseObject.Fatal( message,  exception)
;        }
        public  void Fatal_2084476473(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject23 createMessage)
        {
            _baseObject.Fatal(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter23(createMessage, _serviceLibrary).Invoke)
; }
        public  void Fatal_1229121595(Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedRemoteObject24 createMessage, System.Exception exception)
        {
            _baseObject.Fatal(new Zallevia.Common.Contract.Log.ILogAdaptercreateMessageGeneratedAdapter24(createMessage, _serviceLibrary).Invoke,  exception)
;        }
        /// <summary>
        /// Each level check is read from the real logger on every access, so changes to its
        /// configuration show through without any cached copy here.
        /// </summary>
        public  System.Boolean IsDebugEnabled
        {
            get
            {
                return _baseObject.IsDebugEnabled;
            }
        }
        public  System.Boolean IsInfoEnabled
        {
            get
            {
                return _baseObject.IsInfoEnabled;
            }
        }
        public  System.Boolean IsWarnEnabled
        {
            get
            {
                return _baseObject.IsWarnEnabled;
            }
        }
        public  System.Boolean IsErrorEnabled
        {
            get
            {
                return _baseObject.IsErrorEnabled;
            }
        }
        public  System.Boolean IsFatalEnabled
        {
            get
            {
                return _baseObject.IsFatalEnabled;
            }
        }

        #endregion

        #region IGeneratedPipeElement Implementation
        /// <summary>
        /// Reports whether a logger was supplied; the creator uses this to drop wrappers around
        /// nothing.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        #endregion

        #region OnFinalRevoke Override

        /// <summary>
        /// stop the remote-object from being kept alive after all handles have been closed
        /// </summary>
        [SecurityCritical]
        protected override void OnFinalRevoke()
        {
            // The base revoke runs first, then the lease clean-up below.
            base.OnFinalRevoke();
            
            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
            // With no lease there is nothing to unregister or cancel.
            if (lifetimeService == null) return;

            {
                try
                {
                    // Any error from Unregister is ignored so the Cancel step below still runs.
                    lifetimeService.Unregister(this);
                }
                catch
                {
                }
            }

            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // calls it with no arguments if one exists; if the lease type has no such method,
            // nothing happens.
            var method = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lifetimeService, null);
        }

        #endregion
    }  
    /// <summary>
    /// Calling-side ILogManager that forwards to an ILogManagerGeneratedRemoteObject and turns each
    /// returned remote logger into an ILogAdapter through ILogAdapterObjectCreator0.
    /// </summary>
    public class ILogManagerGeneratedAdapter : ILogManager, IGeneratedTypesBase
    {
        /// <summary>
        /// Keeps the remote manager alive until Destroy disposes it.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ILogManagerGeneratedRemoteObject _remoteObject;

        public ILogManagerGeneratedAdapter(ILogManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object gives a null handle; Destroy then absorbs the resulting
            // NullReferenceException from Dispose.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

            #region Adapter Methods of ILogManager


        public ILogAdapter GetLogger(System.String name)
        {
            // The remote call returns either null or an ILogAdapterGeneratedRemoteObject, and
            // CreateGeneratedAdapter wraps the latter and returns null for anything else. Casting
            // null to ILogAdapter is legal, so a missing logger comes back as null. After Destroy,
            // _remoteObject is null and this call throws NullReferenceException.
            return (ILogAdapter)ILogAdapterObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetLogger_1369381231(name), _serviceLibrary);
        }

        #endregion

        #region IGeneratedPipeElement Implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        #endregion

        #region Destroy
        /// <summary>
        /// Releases the handle and forgets the remote object. Any exception from Dispose is
        /// swallowed, so Destroy can run from the finalizer or more than once without throwing.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Finalizer path, so the handle is let go even when no caller ran Destroy.
        /// </summary>
        ~ILogManagerGeneratedAdapter()
        {
            Destroy();
        }
        #endregion

    }

    /// <summary>
    /// Remote-object face of an ILogManager; GetLogger_1369381231 wraps each logger it returns so
    /// that logger can cross the boundary as well.
    /// </summary>
    public class ILogManagerGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase , IGeneratedTypesBase
    {
        private ILogManager _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ILogManagerGeneratedRemoteObject(ILogManager baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // As with the logger wrapper, serviceLibrary must be non-null because
            // DispatcherService is read here.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #region generated Methods of Remote Object for ILogManager

      



        public  object GetLogger_1369381231(System.String name)
        {
            // Returns object and not a typed remote object; the result is null when the manager
            // returns null or a wrapper that fails validation.
            return ILogAdapterObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetLogger( name), _serviceLibrary)
;        }


        #endregion

        #region IGeneratedPipeElement Implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        #endregion

        #region OnFinalRevoke Override

        /// <summary>
        /// stop the remote-object from being kept alive after all handles have been closed
        /// </summary>
        [SecurityCritical]
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            
            // Same lease clean-up as in ILogAdapterGeneratedRemoteObject: unregister while
            // ignoring errors, then call a non-public Cancel if the lease type has one.
            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
            if (lifetimeService == null) return;

            {
                try
                {
                    lifetimeService.Unregister(this);
                }
                catch
                {
                }
            }

            var method = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lifetimeService, null);
        }

        #endregion
    }  

    /// <summary>
    /// Converts a logger to and from its boundary wrappers. Both methods answer null instead of
    /// throwing when the input is null, of the wrong type, or produces an invalid wrapper.
    /// </summary>
    public static class ILogAdapterObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            // Uses as, so an object that is not an ILogAdapter falls through to the final null
            // return.
            var originalObjectCasted = originalObject as ILogAdapter;
            if (originalObjectCasted != null)
            {
                var generatedRemoteObject = new ILogAdapterGeneratedRemoteObject(originalObjectCasted, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid()) return null;
                
                return generatedRemoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            // Accepts only the remote-object type; passing an ILogAdapter itself yields null.
            var originalObjectCasted = originalObject as ILogAdapterGeneratedRemoteObject;
            if (originalObjectCasted != null)
            {
                var generatedRemoteObject = new ILogAdapterGeneratedAdapter(originalObjectCasted, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid()) return null;
                
                return generatedRemoteObject;
            }

            return null;
        }
    }
    /// <summary>
    /// Same conversions for ILogManager: a manager becomes an ILogManagerGeneratedRemoteObject, and
    /// that remote object becomes an ILogManagerGeneratedAdapter.
    /// </summary>
    public static class ILogManagerObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            var originalObjectCasted = originalObject as ILogManager;
            if (originalObjectCasted != null)
            {
                var generatedRemoteObject = new ILogManagerGeneratedRemoteObject(originalObjectCasted, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid()) return null;
                
                return generatedRemoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            // As with loggers, only an ILogManagerGeneratedRemoteObject is turned into an adapter;
            // other objects give null.
            var originalObjectCasted = originalObject as ILogManagerGeneratedRemoteObject;
            if (originalObjectCasted != null)
            {
                var generatedRemoteObject = new ILogManagerGeneratedAdapter(originalObjectCasted, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid()) return null;
                
                return generatedRemoteObject;
            }

            return null;
        }
    }
}
