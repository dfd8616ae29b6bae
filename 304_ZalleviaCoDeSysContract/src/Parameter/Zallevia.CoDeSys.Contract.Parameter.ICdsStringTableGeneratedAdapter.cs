/*
 * Presents a remote ICdsStringTableGeneratedRemoteObject as a local ICdsStringTable and
 * IInnerObjectInfo, forwarding each call to the remote method with the matching suffixed name. A
 * ContractHandle keeps the remote contract alive until Destroy runs, either explicitly or from the
 * finalizer.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Security.Principal;
using Zallevia.Common;

namespace Zallevia.CoDeSys.Contract.Parameter
{ 
    public class ICdsStringTableGeneratedAdapter : ICdsStringTable, Zallevia.CoDeSys.Contract.IInnerObjectInfo, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsStringTableGeneratedRemoteObject _remoteObject;

        public ICdsStringTableGeneratedAdapter(ICdsStringTableGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
           _remoteObject = remoteObject;
           _serviceLibrary = serviceLibrary;
           // A null remote object gives no handle and an adapter that reports itself invalid; any
           // forwarded call on it throws NullReferenceException.
           _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
         }

    public  void AddLocalizedString(System.String stNamespace, System.String stLanguage, System.String stIdentifier, System.String stValue) 
    {
        _remoteObject.AddLocalizedString_202700350(stNamespace, stLanguage, stIdentifier, stValue);
    }

    public  Zallevia.CoDeSys.Contract.StringRef CreateStringRef(System.String stNamespace, System.String stIdentifier, System.String stDefault) 
    {
        // The StringRef returned by the remote table is passed back unchanged, without any
        // wrapping.
        return _remoteObject.CreateStringRef_2008585976(stNamespace, stIdentifier, stDefault);
    }

    public  void RemoveLocalizedString(System.String stNamespace, System.String stLanguage, System.String stIdentifier) 
    {
        _remoteObject.RemoveLocalizedString_1048796403(stNamespace, stLanguage, stIdentifier);
    }

    public  System.String InnerTypeName
    {
        get { return _remoteObject.InnerTypeName; }
    }

    public  System.String[] InnerInterfaces
    {
        get { return _remoteObject.InnerInterfaces; }
    }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        /// <summary>
        /// Errors from disposing the handle are swallowed, including those from a null handle.
        /// Clearing _remoteObject then makes IsGeneratedPipeElementValid return false.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) {}
            _remoteObject = null;
        }
        /// <summary>
        /// Covers the case where the adapter is collected without an explicit Destroy.
        /// </summary>
        ~ICdsStringTableGeneratedAdapter()
        {
            Destroy();
        }
    }
}
