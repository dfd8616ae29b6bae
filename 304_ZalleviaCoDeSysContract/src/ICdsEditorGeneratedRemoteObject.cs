/*
 * Exposes an ICdsEditor across an add-in contract boundary: Reload, Save and the three identity
 * properties forward to the wrapped editor. PropertyChanged subscriptions are bridged through
 * adapter objects that are kept in a dictionary keyed by the caller's event remote object.
 * Unregister can only find a handler that Register stored. OnFinalRevoke detaches the object from
 * its remoting lease.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsEditorGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsEditor _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsEditorGeneratedRemoteObject(ICdsEditor baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        // serviceLibrary is dereferenced here, so a null service library throws during
	        // construction.
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void Reload_1167060486()
		{


			this._baseObject.Reload();
		}
		public void Save_686851712(bool commit)
		{


			this._baseObject.Save(commit);
		}
		/// <summary>
		/// Keeps the exact adapter whose Handler was attached to the editor, so that the same
		/// delegate can be detached later.
		/// </summary>
		private readonly Dictionary<PropertyChangedICdsEditorEventGeneratedRemoteObject, PropertyChangedICdsEditorEventGeneratedAdapter> _PropertyChangedICdsEditorDictionary = new Dictionary<PropertyChangedICdsEditorEventGeneratedRemoteObject, PropertyChangedICdsEditorEventGeneratedAdapter>();
		public void RegisterPropertyChangedICdsEditorEvent(PropertyChangedICdsEditorEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new PropertyChangedICdsEditorEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Dictionary.Add throws ArgumentException when the same event object is registered
			// twice. That happens before the handler is attached, so the editor gets no duplicate
			// subscription.
			_PropertyChangedICdsEditorDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			this._baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
		}
		public void UnregisterPropertyChangedICdsEditorEvent(PropertyChangedICdsEditorEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
				PropertyChangedICdsEditorEventGeneratedAdapter eventHandler;
		
				// TryGetValue leaves eventHandler null for an unknown key, so unregistering an
				// event object that was never registered or is already removed does nothing.
				_PropertyChangedICdsEditorDictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandler);
		
				if (eventHandler == null) return;

				this._baseObject.PropertyChanged -= eventHandler.Handler;
				_PropertyChangedICdsEditorDictionary.Remove(eventGeneratedRemoteObject);
		}
		public Guid ObjectGuid
		{
			get
			{
				return this._baseObject.ObjectGuid;
			}
		}
		public int ProjectHandle
		{
			get
			{
				return this._baseObject.ProjectHandle;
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
		/// Runs once the last lifetime token is revoked. The object removes itself as its lease's
		/// sponsor and swallows any exception so the next step still runs. It then invokes the
		/// first non-public instance method named Cancel on the lease's runtime type, if one
		/// exists.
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
