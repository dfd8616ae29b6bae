/*
 * Exposes an ICdsObject as a contract object. It reaches GetInterfaces, Is and As by casting the
 * wrapped object to ICast, which throws InvalidCastException when the object does not implement
 * it. Results leave as contract-level values. Interface names go out as an IListContract<object>,
 * FrameworkElement views as a native-handle contract wrapper, and other As<T> results through
 * CreateRemoteObject. FinishModification and InstanceGuid pass straight through.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsObjectGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsObject _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsObjectGeneratedRemoteObject(ICdsObject baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        // Dereferences serviceLibrary, so a null service library throws during construction.
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void FinishModification_1699996386(bool commitChanges)
		{


			this._baseObject.FinishModification(commitChanges);
		}
		public global::System.AddIn.Contract.IListContract<object> GetInterfaces_458138546(string filter)
		{


			// ToList enumerates the filtered interface names once, at call time, so the returned
			// contract is a snapshot of that list. A null result from GetInterfaces throws
			// ArgumentNullException.
			return CollectionAdapters.ToIListContract<string, object>(((global::Zallevia.Common.Contract.ICast)(this._baseObject)).GetInterfaces(filter).ToList(), realValue => this._serviceLibrary.CreateRemoteObject<string>(realValue), generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject));
		}
		public bool Is_929312429<T>() where T : class
		{


			return ((global::Zallevia.Common.Contract.ICast)(this._baseObject)).Is<T>();
		}
		public object As_549344241<T>() where T : class
		{


			// This must agree with the typeof test in ICdsObjectGeneratedAdapter.As, because that
			// side handles this branch's result differently from every other type.
			if(typeof(T) == typeof(global::System.Windows.FrameworkElement))
			{
				// The element returned by As<T> is passed to
				// GlobalViewCache.GetCachedViewToContract. The factory given to it runs
				// FrameworkElementAdapters.ViewToContractAdapter on the element's own Dispatcher
				// through Env.InvokeUi, because WPF elements may only be touched on their
				// dispatcher's thread. It then wraps the resulting INativeHandleContract in a
				// NativeHandleContractWrapper.
				return global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<global::System.Windows.FrameworkElement, global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)((global::Zallevia.Common.Contract.ICast)(this._baseObject)).As<T>()), c => new global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(global::Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<global::System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, () => global::System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			else
			{
				// Any T other than FrameworkElement is handed to the service library, which
				// produces the contract object that the adapter later turns back with
				// CreateAdapterObject<T>.
				return this._serviceLibrary.CreateRemoteObject<T>(((global::Zallevia.Common.Contract.ICast)(this._baseObject)).As<T>());
			}
		}
		public Guid InstanceGuid
		{
			get
			{
				return this._baseObject.InstanceGuid;
			}
		}

        public bool IsGeneratedPipeElementValid(){ return this._baseObject != null; }

        /// <summary>
        /// After the last lifetime token is revoked, the object removes itself as sponsor of its
        /// lease and discards any exception from that call. If reflection finds a non-public
        /// instance method named Cancel on the lease's runtime type, the object invokes it;
        /// otherwise the null-conditional call does nothing.
        /// </summary>
        protected override void OnFinalRevoke()
		{
				base.OnFinalRevoke();
				var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
				if (lease == null) return;

				try
				{
						lease.Unregister(this);
				}
				catch { }

				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				cancelMethod?.Invoke(lease, null);
		}
	}
}
