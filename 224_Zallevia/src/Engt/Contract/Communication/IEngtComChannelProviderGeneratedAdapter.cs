/*
 * Presents a remote IEngtComChannelProviderGeneratedRemoteObject to local callers as an
 * IEngtComChannelProvider. GetComChannel forwards the address path to the remote object and wraps
 * the object it returns through IComChannelObjectCreator0. A ContractHandle taken at construction
 * keeps the remote contract alive until Destroy or the finalizer disposes it.
 */
#pragma warning disable

namespace Zallevia.Engt.Contract.Communication
{
    using System;
	using System.AddIn;
	using System.AddIn.Pipeline;
   	using Plugin.Contract.Services;
	using Common.Contract;
   	using Common.Contract.Net;

    public class IEngtComChannelProviderGeneratedAdapter : global::Zallevia.Engt.Contract.Communication.IEngtComChannelProvider, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngtComChannelProviderGeneratedRemoteObject _remoteObject;
        
        public IEngtComChannelProviderGeneratedAdapter(IEngtComChannelProviderGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object no handle is taken, so Destroy's Dispose call then throws
            // and the exception is swallowed.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
		public global::Zallevia.Common.Contract.Net.IComChannel GetComChannel(global::Zallevia.Engt.Contract.LogicAddressPath addressPath)
        {
            // A null result from the creator casts to a null IComChannel instead of throwing.
            return (global::Zallevia.Common.Contract.Net.IComChannel) global::Zallevia.Common.Contract.Net.IComChannelObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetComChannel_1282830163(addressPath), _serviceLibrary);
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
		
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

		~IEngtComChannelProviderGeneratedAdapter()
		{
			Destroy();
		}
    }
}
