/*
 * Presents a remote ISidebar2GeneratedRemoteObject as an ISidebar2 on the consuming side. Every
 * property is read from the remote object on each access and returned without conversion.
 * PropertyChanged handlers are each wrapped in an event remote object, tracked in a dictionary
 * keyed by handler, and registered with the remote object, which raises them with this adapter as
 * sender. A ContractHandle keeps the remote object alive until Destroy, which the finalizer also
 * calls, releases it.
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
	public class ISidebar2GeneratedAdapter : ISidebar2, IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;

		[NotNull] private ServiceTypeLibrary _serviceLibrary;
		private ISidebar2GeneratedRemoteObject _remoteObject;
		private Dictionary<PropertyChangedEventHandler, PropertyChangedISidebar2EventGeneratedRemoteObject> _PropertyChangedISidebar2Dictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedISidebar2EventGeneratedRemoteObject>();

		public ISidebar2GeneratedAdapter(ISidebar2GeneratedRemoteObject remoteObject, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// Disposes the far-side sidebar; the handle and the remote reference stay until Destroy.
		/// </summary>
		public void Dispose()
		{
			_remoteObject.Dispose_56182074();
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				if (_PropertyChangedISidebar2Dictionary.ContainsKey(value))
				{
					return;
				}
				// Adding the same delegate twice is ignored before any remote registration.
				var eventGeneratedRemoteObject = new PropertyChangedISidebar2EventGeneratedRemoteObject(this, value, _serviceLibrary);
				_PropertyChangedISidebar2Dictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedISidebar2Event(eventGeneratedRemoteObject));
			}
			remove
			{
				PropertyChangedISidebar2EventGeneratedRemoteObject eventGeneratedRemoteObject;
				_PropertyChangedISidebar2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
					return;
				// Unregistering before disposing stops the far side from raising the wrapper.
				// Disposal then clears its handler, so a late raise is ignored.
				Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedISidebar2Event(eventGeneratedRemoteObject));
				_PropertyChangedISidebar2Dictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// ContentHeader is the only property here that ISidebarGeneratedAdapter lacks; it is
		/// passed through like the rest.
		/// </summary>
		public Zallevia.SuiteUI.Contract.ViewReference ContentHeader { get { return  _remoteObject.ContentHeader; } }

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
		/// Gives up this adapter's lifetime token and discards any exception from that step, so
		/// _remoteObject is still cleared and IsGeneratedPipeElementValid turns false.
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

		~ISidebar2GeneratedAdapter()
		{
			Destroy();
		}
	}
}
