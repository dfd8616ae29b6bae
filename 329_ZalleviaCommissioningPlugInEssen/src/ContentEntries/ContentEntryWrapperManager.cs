/*
 * Keeps a lock-guarded list of content entry wrappers and passes online state, messenger
 * notifications and view lifecycle requests on to them. Broadcast and lookup methods copy the list
 * under the lock and then work on the copy outside it, so wrappers are called without the lock
 * held and the list may change in the meantime. Setting Messenger moves the handlers from the
 * previous messenger to the new one. The role, data model and clipboard handlers fan out to the
 * wrappers in list order, awaiting each async call in turn. Adding, inserting and removing
 * wrappers raise ContentEntryWrappersChanged, and disposal clears the messenger and then removes
 * every wrapper.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.SuiteUI.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries
{
	public class ContentEntryWrapperManager : ObservableBase, IContentEntryWrapperManager
	{
		/// <summary>
		/// Cached so that wrappers added later receive the current online state from Add, Insert
		/// and ResumeViewAsync.
		/// </summary>
		private bool _isOnline;
		private IMessenger _messenger;

		private readonly List<DefaultContentEntryWrapperBase> _contentEntryWrapperList = new List<DefaultContentEntryWrapperBase>();
		/// <summary>
		/// Guards only the list itself; it is released before any wrapper method is called, except
		/// during DisposeManaged.
		/// </summary>
		private readonly object _contentEntryWrapperListLock = new object();

		/// <summary>
		/// Initiates the creation.
		/// </summary>
		public ContentEntryWrapperManager(Action<object> resolveNeeds)
		{
			ResolveNeeds = resolveNeeds;
		}

		/// <summary>
		/// Called with each added or inserted wrapper; it may be null because every call uses
		/// ?.Invoke.
		/// </summary>
		private Action<object> ResolveNeeds { get; }

		/// <summary>
		/// Raised after every add, insert or removal of a non-null wrapper, even when the list did
		/// not change.
		/// </summary>
		public event EventHandler ContentEntryWrappersChanged;

		#region INeedOnlineState & INeedInitialization

		public bool IsOnline
		{
			get { return _isOnline; }
			set
			{
				// Only a real change is passed on, so assigning the same value again never reaches
				// the wrappers.
				if (_isOnline != value)
				{
					_isOnline = value;
					OnlineStateChanged(value);
				}
			}
		}

		private void OnlineStateChanged(bool value)
		{
			List<DefaultContentEntryWrapperBase> contentEntryWrapperListCopy;

			lock (_contentEntryWrapperListLock)
			{
				contentEntryWrapperListCopy = _contentEntryWrapperList.ToList();
			}

			foreach (var contentEntryWrapper in contentEntryWrapperListCopy)
			{
				contentEntryWrapper.IsOnline = value;
			}
		}

		#endregion

		#region INeedMessenger Members

		public IMessenger Messenger
		{
			get { return _messenger; }
			set
			{
				// Assigning the same instance again returns early, so handlers are not registered
				// twice on one messenger.
				if (_messenger == value)
				{
					return;
				}

				// The old messenger loses its handlers before the field is replaced, so it can no
				// longer call into this manager.
				if (_messenger != null)
				{
					_messenger.Deregister<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
					_messenger.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
					_messenger.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
					_messenger.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
					_messenger.Deregister<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);

					DeregisterMessenger(_messenger);
				}

				// The field is set before RegisterMessenger and the Register calls, so _messenger
				// and value are the same instance below.
				_messenger = value;

				if (value != null)
				{
					RegisterMessenger(value);

					// register clipboard change listener
					_messenger.Register<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);

					// register data model changed listener
					_messenger.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
					_messenger.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
					_messenger.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);

					// Register activerole change processing
					_messenger.Register<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
				}
			}
		}

		/// <summary>
		/// Empty hook for derived classes. It gets the new messenger before the base handlers are
		/// registered, and DeregisterMessenger runs after they are removed.
		/// </summary>
		protected virtual void RegisterMessenger(IMessenger messenger)
		{

		}

		protected virtual void DeregisterMessenger(IMessenger messenger)
		{
		}

		#endregion

		#region ActiveRoleChanged

		/// <summary>
		/// This is async void, so exceptions from the awaited broadcast are not returned to the
		/// messenger. Messages whose sender is not an IDataModel are ignored.
		/// </summary>
		private async void ActiveRoleChangedMethod(object sender, DataMessageArgs<IRoleDefinition> args)
		{
			if (sender is IDataModel dataModel)
			{
				await ActiveRoleChangedAsync(dataModel, args.Data);
			}
		}

		/// <summary>
		/// Wrappers are awaited one after another in list order. A wrapper added after the snapshot
		/// is taken misses this notification.
		/// </summary>
		public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
		{
			List<DefaultContentEntryWrapperBase> contentEntryWrapperListCopy;

			lock (_contentEntryWrapperListLock)
			{
				contentEntryWrapperListCopy = _contentEntryWrapperList.ToList();
			}

			foreach (var contentEntryWrapper in contentEntryWrapperListCopy)
			{
				await contentEntryWrapper.ActiveRoleChangedAsync(dataModel, role);
			}
		}

		#endregion ActiveRoleChanged

		#region DataModelChanged

		/// <summary>
		/// Only loaded messages sent by an IDataModel are handled, and the original args are passed
		/// through unchanged.
		/// </summary>
		private async void DataModelLoadedMethod(object sender, DataModelLoadedMessageArgs args)
		{
			if (sender is IDataModel dataModel)
			{
				await DataModelChangedAsync(dataModel, args);
			}
		}

		/// <summary>
		/// Added and Removed messages share this handler. The model comes from args.Data rather
		/// than the sender, and both kinds are reported as a full load with the default logging
		/// level and an empty string.
		/// </summary>
		private void DataModelChangedMethod(object sender, DataMessageArgs<IDataModel> args)
		{
			IDataModel dataModel = args.Data;

			if (dataModel != null)
			{
#pragma warning disable 4014
				DataModelChangedAsync(dataModel, new FullDataModelLoadedMessageArgs(LoggingLevel.Default, string.Empty));
#pragma warning restore 4014
			}
		}

		public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
		{
			List<DefaultContentEntryWrapperBase> contentEntryWrapperListCopy;

			lock (_contentEntryWrapperListLock)
			{
				contentEntryWrapperListCopy = _contentEntryWrapperList.ToList();
			}

			foreach (var contentEntryWrapper in contentEntryWrapperListCopy)
			{
				await contentEntryWrapper.DataModelChangedAsync(dataModel, args);
			}
		}

		#endregion

		#region ClipboardChanged

		private void HandleClipboardChanged(object sender, MessageArgs args)
		{
			List<DefaultContentEntryWrapperBase> contentEntryWrapperListCopy;

			lock (_contentEntryWrapperListLock)
			{
				contentEntryWrapperListCopy = _contentEntryWrapperList.ToList();
			}

			foreach (var contentEntryWrapper in contentEntryWrapperListCopy)
			{
				contentEntryWrapper.ClipboardChanged();
			}
		}

		#endregion

		#region INeedInitialization

		/// <summary>
		/// Initialize only sets this flag and does nothing else.
		/// </summary>
		public bool IsInitialized { get; private set; }

		public void Initialize()
		{
			IsInitialized = true;
		}

		#endregion

		protected override void DisposeManaged()
		{
			base.DisposeManaged();

			// Setting Messenger to null first runs the deregistration above, so no messages fan
			// out while the wrappers are being removed.
			Messenger = null;

			lock (_contentEntryWrapperListLock)
			{
				// The loop iterates over a copy because Remove changes the list. The lock is
				// re-entrant, so RemoveContentEntryWrapper can take it again, and the changed
				// event fires once per wrapper while the lock is held. The wrappers are only taken
				// out of the list, not disposed.
				foreach (DefaultContentEntryWrapperBase contentEntryWrapper in _contentEntryWrapperList.ToList())
				{
					RemoveContentEntryWrapper(contentEntryWrapper);
				}
			}
		}

		#region IUserInterfaceManager

		/// <summary>
		/// Returns the view of the first wrapper whose ViewGuid matches, and the wrapper builds
		/// that view lazily. Returns null when no wrapper matches.
		/// </summary>
		public object GetView(Guid guid)
		{
			List<DefaultContentEntryWrapperBase> contentEntryWrapperListCopy;

			lock (_contentEntryWrapperListLock)
			{
				contentEntryWrapperListCopy = _contentEntryWrapperList.ToList();
			}

			foreach (var contentEntryWrapper in contentEntryWrapperListCopy)
			{
				if (guid == contentEntryWrapper?.Content.ViewGuid)
				{
					return contentEntryWrapper.GetView();
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Each read returns a new copy, so changing the result never affects the manager.
		/// </summary>
		public IReadOnlyList<DefaultContentEntryWrapperBase> ContentEntryWrapperList
		{
			get
			{
				lock (_contentEntryWrapperListLock)
				{
					return _contentEntryWrapperList.ToList();
				}
			}
		}

		/// <summary>
		/// Returns false for null or for a wrapper that is not in the list. For any non-null
		/// argument the changed event is still raised.
		/// </summary>
		public bool RemoveContentEntryWrapper(DefaultContentEntryWrapperBase defaultContentEntryWrapper)
		{
			if (defaultContentEntryWrapper == null)
			{
				return false;
			}

			bool removed;

			lock (_contentEntryWrapperListLock)
			{
				removed = _contentEntryWrapperList.Remove(defaultContentEntryWrapper);
			}

			ContentEntryWrappersChanged?.Invoke(this, EventArgs.Empty);
			return removed;
		}

		/// <summary>
		/// A duplicate is not added a second time, but the call still returns true and reapplies
		/// the online state, ResolveNeeds and the changed event. These three steps run outside the
		/// lock.
		/// </summary>
		public bool AddContentEntryWrapper(DefaultContentEntryWrapperBase defaultContentEntryWrapper)
		{
			if (defaultContentEntryWrapper == null)
			{
				return false;
			}

			lock (_contentEntryWrapperListLock)
			{
				if (!_contentEntryWrapperList.Contains(defaultContentEntryWrapper))
				{
					_contentEntryWrapperList.Add(defaultContentEntryWrapper);
				}
			}

			defaultContentEntryWrapper.IsOnline = IsOnline;
			ResolveNeeds?.Invoke(defaultContentEntryWrapper);
			ContentEntryWrappersChanged?.Invoke(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// The index goes straight to List.Insert, which throws for an index outside 0..Count, but
		/// only when the wrapper is not already present. Duplicates are handled the same way as in
		/// Add.
		/// </summary>
		public bool InsertContentEntryWrapper(int index, DefaultContentEntryWrapperBase defaultContentEntryWrapper)
		{
			if (defaultContentEntryWrapper == null)
			{
				return false;
			}

			lock (_contentEntryWrapperListLock)
			{
				if (!_contentEntryWrapperList.Contains(defaultContentEntryWrapper))
				{
					_contentEntryWrapperList.Insert(index, defaultContentEntryWrapper);
				}
			}

			defaultContentEntryWrapper.IsOnline = IsOnline;
			ResolveNeeds?.Invoke(defaultContentEntryWrapper);
			ContentEntryWrappersChanged?.Invoke(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// The online state is refreshed before resuming. Returns false when no wrapper has the
		/// given view id.
		/// </summary>
		public async Task<bool> ResumeViewAsync(Guid guid)
		{
			var contentEntryWrapper = GetContentEntryWrapperById(guid);

			if (contentEntryWrapper != null)
			{
				contentEntryWrapper.IsOnline = IsOnline;
				return await contentEntryWrapper.ResumeAsync();
			}

			return false;
		}

		public async Task<bool> SuspendViewAsync(Guid guid)
		{
			var contentEntryWrapper = GetContentEntryWrapperById(guid);

			// The && short-circuits, so SuspendAsync runs only when a wrapper is found.
			return contentEntryWrapper != null && await contentEntryWrapper.SuspendAsync();
		}

		/// <summary>
		/// Returns true once disposal completes. The wrapper stays in the list, and only
		/// RemoveContentEntryWrapper takes it out.
		/// </summary>
		public async Task<bool> DisposeViewAsync(Guid guid)
		{
			var contentEntryWrapper = GetContentEntryWrapperById(guid);

			if (contentEntryWrapper != null)
			{
				await contentEntryWrapper.DisposeAsync();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Linear search over a snapshot that returns the first match or null. There is no null
		/// check, because Add and Insert never store null.
		/// </summary>
		private DefaultContentEntryWrapperBase GetContentEntryWrapperById(Guid guid)
		{
			List<DefaultContentEntryWrapperBase> contentEntryWrapperListCopy;

			lock (_contentEntryWrapperListLock)
			{
				contentEntryWrapperListCopy = _contentEntryWrapperList.ToList();
			}

			foreach (var contentEntryWrapper in contentEntryWrapperListCopy)
			{
				if (contentEntryWrapper.Content.ViewGuid == guid)
				{
					return contentEntryWrapper;
				}
			}

			return null;
		}

		/// <summary>
		/// Empty virtual hooks that derived managers can override.
		/// </summary>
		public virtual void SuspendNotifications()
		{
		}

		public virtual void ResumeNotifications()
		{
		}
	}
}
