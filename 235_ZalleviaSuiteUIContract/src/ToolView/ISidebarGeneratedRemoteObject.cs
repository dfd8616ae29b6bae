/*
 * Exposes a real ISidebar across the add-in boundary as a ContractBase. Each property is read from
 * the base object on each call and returned unchanged. RegisterPropertyChangedISidebarEvent wraps
 * the caller's event remote object in an event adapter, records the pair and subscribes the
 * adapter's Handler to the base object's PropertyChanged. Unregister finds the pair, unsubscribes
 * it and forgets it. OnFinalRevoke detaches the object from its lease once the last lifetime token
 * is gone.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using JetBrains.Annotations;
using Zallevia.Plugin.Contract.Services;
using System.Reflection;
using System.Linq;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class ISidebarGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		[CanBeNull] private ISidebar _baseObject;
		private ServiceTypeLibrary _serviceLibrary;

		[NotNull] private readonly IDispatcherService _uiDispatcher;

		private readonly Dictionary<PropertyChangedISidebarEventGeneratedRemoteObject, PropertyChangedISidebarEventGeneratedAdapter> _PropertyChangedISidebarDictionary = new Dictionary<PropertyChangedISidebarEventGeneratedRemoteObject, PropertyChangedISidebarEventGeneratedAdapter>();

		public ISidebarGeneratedRemoteObject(ISidebar baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		/// <summary>
		/// Disposes the base sidebar itself.
		/// </summary>
		public void Dispose_56182074()
		{
			_baseObject.Dispose();
		}

		public void RegisterPropertyChangedISidebarEvent(PropertyChangedISidebarEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new PropertyChangedISidebarEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Keyed by the event remote object because Unregister receives only that object and
			// must find the adapter whose Handler was subscribed.
			_PropertyChangedISidebarDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			_baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
		}

		public void UnregisterPropertyChangedISidebarEvent(PropertyChangedISidebarEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedISidebarEventGeneratedAdapter eventGeneratedAdapter;
			_PropertyChangedISidebarDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
			if (eventGeneratedAdapter == null)
				return;
			// Handler yields a delegate equal to the subscribed one, since the target and method
			// are the same, so it is removed.
			_baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
			_PropertyChangedISidebarDictionary.Remove(eventGeneratedRemoteObject);
		}

		public Guid Id { get { return  _baseObject.Id; } }

		public string Name { get { return  _baseObject.Name; } }

		public string IconKey { get { return  _baseObject.IconKey; } }

		public string ToolTip { get { return  _baseObject.ToolTip; } }

		public bool IsVisible { get { return  _baseObject.IsVisible; } }

		public Zallevia.SuiteUI.Contract.ViewReference Content { get { return  _baseObject.Content; } }

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Removes this object as a lease sponsor, ignoring failures, then invokes a non-public
		/// instance method named Cancel on the lease when the lease's type has one.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lifetime = GetLifetimeService() as ILease;
			try
			{
				lifetime?.Unregister(this);
			}
			catch 
			{
			}
			var cancelMethod = lifetime?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethod?.Invoke(lifetime, null);
		}
	}
}
