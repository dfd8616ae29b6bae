/*
 * Adapts a remote IAddressResolverGeneratedRemoteObject to the IAddressResolver interface on the
 * calling side. Each resolve call wraps its IComponent or IConnector argument with the matching
 * object creator and the service library, forwards it to the remote method with the numeric
 * suffix, and returns the Result unchanged. A null argument is passed on as null. The
 * ContractHandle taken on the remote object keeps its lifetime token until Destroy disposes it and
 * drops the reference; the finalizer also calls Destroy.
 */
using System;
using System.AddIn.Pipeline;
using System.Net;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.ComponentData.Contract
{
    public class IAddressResolverGeneratedAdapter : IAddressResolver, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        IAddressResolverGeneratedRemoteObject _remoteObject;
    
        public IAddressResolverGeneratedAdapter(IAddressResolverGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object is accepted and leaves the handle null.
            // IsGeneratedPipeElementValid then returns false, and every resolve call throws
            // NullReferenceException.
            _handle = remoteObject == null ? null :new ContractHandle(remoteObject);
        }
        public Result<IPAddress> ResolveIpAddress(IComponent component) {
            return _remoteObject.ResolveIpAddress_2043148533(component == null? null: IComponentObjectCreator0.CreateGeneratedRemoteObject(component, _serviceLibrary));
        }
        
        public Result<string> ResolveLogicAddress(IComponent component) {
            return _remoteObject.ResolveLogicAddress_2113250659(component == null? null: IComponentObjectCreator0.CreateGeneratedRemoteObject(component, _serviceLibrary));
        }
        
        public Result<string> ResolveLogicAddressPath(IComponent component) {
            return _remoteObject.ResolveLogicAddressPath_1477478144(component == null? null: IComponentObjectCreator0.CreateGeneratedRemoteObject(component, _serviceLibrary));
        }
        
        /// <summary>
        /// The connector overloads reach remote methods with different suffixes from the component
        /// ones. On the remote side both parameters are typed object, so same-named methods would
        /// have identical signatures.
        /// </summary>
        public Result<string> ResolveLogicAddress(IConnector connector) {
            return _remoteObject.ResolveLogicAddress_2040179163(connector == null? null: IConnectorObjectCreator0.CreateGeneratedRemoteObject(connector, _serviceLibrary));
        }
        
        public Result<string> ResolveLogicAddressPath(IConnector connector) {
            return _remoteObject.ResolveLogicAddressPath_282748008(connector == null? null: IConnectorObjectCreator0.CreateGeneratedRemoteObject(connector, _serviceLibrary));
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }     
        public void Destroy()
        {   
            // Any exception from disposing is swallowed so that Destroy and the finalizer do not
            // throw from here. This includes the NullReferenceException raised when the handle is
            // null.
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            { 
            }
            // Clearing the reference makes IsGeneratedPipeElementValid report false from here on,
            // and later calls throw NullReferenceException.
            _remoteObject = null;
        }     
        ~IAddressResolverGeneratedAdapter()
        {
            Destroy();
        }
    }
}
