/*
 * Presents a remote ISidebarGeneratedRemoteObject as an ISidebar on the consuming side. Id, Name,
 * IconKey, ToolTip, IsVisible and Content are forwarded reads, with no caching and no conversion.
 * Each distinct PropertyChanged handler gets its own event remote object, which is stored under
 * the handler and registered remotely. The ContractHandle keeps the remote object alive until
 * Destroy, which is also run from the finalizer.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;
using System.ComponentModel;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class ISidebarGeneratedAdapter : ISidebar, IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;

		[NotNull] private ServiceTypeLibrary _serviceLibrary;
		private ISidebarGeneratedRemoteObject _remoteObject;
		private Dictionary<PropertyChangedEventHandler, PropertyChangedISidebarEventGeneratedRemoteObject> _PropertyChangedISidebarDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedISidebarEventGeneratedRemoteObject>();

		public ISidebarGeneratedAdapter(ISidebarGeneratedRemoteObject remoteObject, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// Disposes the real sidebar on the far side; releasing the handle is left to Destroy.
		/// </summary>
		public void Dispose()
		{
			_remoteObject.Dispose_56182074();
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				if (_PropertyChangedISidebarDictionary.ContainsKey(value))
				{
					return;
				}
				// A duplicate delegate is ignored before the remote registration.
				var eventGeneratedRemoteObject = new PropertyChangedISidebarEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_PropertyChangedISidebarDictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedISidebarEvent(eventGeneratedRemoteObject));
			}
			remove
			{
				PropertyChangedISidebarEventGeneratedRemoteObject eventGeneratedRemoteObject;
				_PropertyChangedISidebarDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				// A handler that was never added, or was already removed, returns here without any
				// remote call.
				if (eventGeneratedRemoteObject == null)
					return;
				// The remote side stops raising the wrapper before the local entry is dropped and
				// the wrapper is disposed, which nulls its handler.
				Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedISidebarEvent(eventGeneratedRemoteObject));
				_PropertyChangedISidebarDictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// These values come back exactly as the remote side returns them, so each read is a fresh
		/// call across the boundary.
		/// </summary>
		public Guid Id { get { return  _remoteObject.Id; } }

		public string Name { get { return  _remoteObject.Name; } }

		public string IconKey { get { return  _remoteObject.IconKey; } }

		public string ToolTip { get { return  _remoteObject.ToolTip; } }

		public bool IsVisible { get { return  _remoteObject.IsVisible; } }

		public Zallevia.SuiteUI.Contract.ViewReference Content { get { return  _remoteObject.Content; } }

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}

		/// <summary>
		/// Any exception from releasing the token is discarded, and the reference is still cleared.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception ex)
			{
			}
			_remoteObject = null;
		}

		~ISidebarGeneratedAdapter()
		{
			Destroy();
		}
	}
}
