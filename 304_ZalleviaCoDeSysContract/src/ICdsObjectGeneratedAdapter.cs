/*
 * Presents an ICdsObjectGeneratedRemoteObject as an ICdsObject that also supports ICast.
 * FinishModification and Is<T> pass straight through. GetInterfaces adapts the remote
 * IListContract<object> back to strings. As<T> turns the contract returned by the remote side into
 * a T. A FrameworkElement request goes through ServiceTypeLibrary.GlobalViewCache and the
 * native-handle contract adapters, matching the remote side's branch; every other type goes
 * through CreateAdapterObject.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsObjectGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICdsObject, global::Zallevia.CoDeSys.Contract.IBaseObject, global::Zallevia.Common.Contract.ICast, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private ICdsObjectGeneratedRemoteObject _remoteObject;
		public ICdsObjectGeneratedAdapter(ICdsObjectGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		public void FinishModification(bool commitChanges)
		{


			_remoteObject.FinishModification_1699996386(commitChanges);
		}
		public IEnumerable<string> GetInterfaces(string filter)
		{


			// Each element is converted to a string through CreateAdapterObject<string> when read.
			// CreateRemoteObject<string> converts strings passed back into the list.
			return CollectionAdapters.ToIList<object, string>(_remoteObject.GetInterfaces_458138546(filter), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => { return _serviceLibrary.CreateRemoteObject<string>(adapter); });
		}
		public bool Is<T>() where T : class
		{


			return _remoteObject.Is_929312429<T>();
		}
		public T As<T>() where T : class
		{


			// ICdsObjectGeneratedRemoteObject.As_549344241 makes the same typeof test, and both
			// sides must pick the same branch. This branch casts the returned value to
			// INativeHandleContract and converts it with
			// FrameworkElementAdapters.ContractToViewAdapter.
			if(typeof(T) == typeof(global::System.Windows.FrameworkElement))
			{
				return (T)((object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<global::System.Windows.FrameworkElement, global::System.AddIn.Contract.INativeHandleContract>((global::System.AddIn.Contract.INativeHandleContract)_remoteObject.As_549344241<T>(), global::System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter));
			}
			else
			{
				return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.As_549344241<T>());
			}
		}
		public Guid InstanceGuid
		{
			get
			{
				return _remoteObject.InstanceGuid;
			}
		}

        public bool IsGeneratedPipeElementValid(){ return this._remoteObject != null; }

        public void Destroy()
        {
	        try
	        {
		        // Swallows Dispose exceptions, including the one raised when a null remote object
		        // left _handle null, so the finalizer never throws.
		        _handle.Dispose();
	        }
	        catch (Exception)
	        {
	        }
	        _remoteObject = null;
        }

        ~ICdsObjectGeneratedAdapter()
        {
	        Destroy();
        }
	}
}
