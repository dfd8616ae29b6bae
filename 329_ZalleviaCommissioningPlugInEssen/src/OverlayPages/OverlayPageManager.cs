/*
 * Tracks the overlay pages shown through the host dialog service and forwards application events
 * to them. Online state, clipboard changes, data model added, removed or loaded messages, and
 * active role changes are passed to every tracked page. Every reader copies the locked list and
 * iterates the copy outside the lock, so page callbacks can add or remove pages during a loop. A
 * page joins the list in ShowOverlayPageAsync and leaves it on Finished, on replacement as current
 * page, or on dispose. Self-disposing pages are disposed as they leave.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;
using Zallevia.SuiteUI.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages
{
	public class OverlayPageManager : DisposableBase, IOverlayPageManager
	{
		/// <summary>
		/// Last online state, pushed to a page when it is shown, resumed or made current, and to
		/// all pages on assignment.
		/// </summary>
		private bool _isOnline;
		private IMessenger _messenger;
		private IPluginOverlayPage _currentOverlayPage;
		private readonly List<IPluginOverlayPage> _overlayPageList = new List<IPluginOverlayPage>();
		private readonly object _overlayPageListLock = new object();

		public OverlayPageManager(Action<object> resolveNeeds)
		{
			ResolveNeeds = resolveNeeds;
		}


		public bool IsOnline
		{
			get => _isOnline;
			set
			{
				// Every assignment is pushed to all tracked pages, even when the value is
				// unchanged.
				_isOnline = value;

				OnlineStateChanged( value );
			}
		}


		private void OnlineStateChanged( bool value )
		{
			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var pluginOverlayPage in overlayPageList )
			{
				pluginOverlayPage.IsOnline = value;
			}
		}

		internal Action<object> ResolveNeeds { get; }

		/// <summary>
		/// Returns a fresh copy, so callers can enumerate it while pages are added or removed.
		/// </summary>
		public IReadOnlyList<IPluginOverlayPage> OverlayPageList
		{
			get
			{
				lock( _overlayPageListLock )
				{
					return _overlayPageList.ToList();
				}
			}
		}

		/// <summary>
		/// A factory rather than an instance; it is invoked on each show and each finish, and a
		/// null factory or null result makes ShowOverlayPageAsync return null.
		/// </summary>
		public Func<IToolHostDialogService> HostDialogService { get; set; }

		public IMessenger Messenger
		{
			get => _messenger;
			set
			{
				// Handlers come off the previous messenger before the new one is stored, so
				// assigning null only unsubscribes. Derived classes deregister after the built-in
				// handlers and register before them.
				if( _messenger != null )
				{
					_messenger.Deregister<DataMessageArgs<IRoleDefinition>>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod );
					_messenger.Deregister<Commissioning.DataModel.Interfaces.Messenger.DataModelLoadedMessageArgs>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod );
					_messenger.Deregister<DataMessageArgs<IDataModel>>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod );
					_messenger.Deregister<DataMessageArgs<IDataModel>>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod );
					_messenger.Deregister<MessageArgs>( PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged );
					DeregisterMessenger( _messenger );
				}

				_messenger = value;

				if( _messenger != null )
				{
					RegisterMessenger( _messenger );
					_messenger.Register<MessageArgs>( PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged );
					_messenger.Register<DataMessageArgs<IDataModel>>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod );
					_messenger.Register<DataMessageArgs<IDataModel>>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod );
					_messenger.Register<Commissioning.DataModel.Interfaces.Messenger.DataModelLoadedMessageArgs>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod );
					_messenger.Register<DataMessageArgs<IRoleDefinition>>( Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod );
				}
			}
		}

		private void HandleClipboardChanged( object sender, MessageArgs args )
		{
			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var overlayPage in overlayPageList )
			{
				overlayPage.ClipboardChanged();
			}
		}

		/// <summary>
		/// Ignored unless the sender is an IDataModel; the role comes from the message data.
		/// </summary>
		private async void ActiveRoleChangedMethod( object sender, DataMessageArgs<IRoleDefinition> args )
		{
			if( sender is IDataModel dataModel )
			{
				await ActiveRoleChangedAsync( dataModel, args.Data );
			}
		}

		/// <summary>
		/// Ignored unless the sender is an IDataModel; the load arguments are passed on unchanged.
		/// </summary>
		private async void DataModelLoadedMethod( object sender, Commissioning.DataModel.Interfaces.Messenger.DataModelLoadedMessageArgs args )
		{
			if( sender is IDataModel dataModel )
			{
				await DataModelChangedAsync( dataModel, args );
			}
		}

		/// <summary>
		/// Unlike the loaded handler, this takes the data model from the message data. Both added
		/// and removed models reach pages as a full load with silent logging, and the task is not
		/// awaited.
		/// </summary>
		private void DataModelChangedMethod( object sender, DataMessageArgs<IDataModel> args )
		{
			var dataModel = args.Data;

			if( dataModel != null )
			{
				_ = DataModelChangedAsync( dataModel, new Commissioning.DataModel.Interfaces.Messenger.FullDataModelLoadedMessageArgs( LoggingLevel.Silent, string.Empty ) );
			}
		}

		protected virtual void RegisterMessenger( IMessenger messenger )
		{
		}

		protected virtual void DeregisterMessenger( IMessenger messenger )
		{
		}

		public bool IsInitialized { get; private set; }

		public void Initialize()
		{
			// Initialize only sets IsInitialized; no other setup happens here.
			IsInitialized = true;
		}

		/// <summary>
		/// Each page gets DisposeAsync started without awaiting, then is unsubscribed and dropped
		/// from the list. Clearing Messenger last removes the message handlers.
		/// </summary>
		protected override void DisposeManaged()
		{
			base.DisposeManaged();

			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var overlayPage in overlayPageList )
			{
				if( overlayPage != null )
				{
					_ = overlayPage.DisposeAsync();
				}
				RemoveOverlayPage( overlayPage );
			}
			Messenger = null;
		}

		/// <summary>
		/// Returns the view of the first page whose ViewId matches, or null when none does.
		/// </summary>
		public object GetView( Guid guid )
		{
			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var overlayPage in overlayPageList )
			{
				if( guid == overlayPage?.ViewId )
				{
					return overlayPage.GetView();
				}
			}
			return null;
		}

		/// <summary>
		/// Pages are notified one at a time in list order, and each page is awaited before the
		/// next. An exception from one page therefore stops the rest.
		/// </summary>
		public async Task ActiveRoleChangedAsync( IDataModel dataModel, IRoleDefinition role )
		{
			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var overlayPage in overlayPageList )
			{
				await overlayPage.ActiveRoleChangedAsync( dataModel, role );
			}
		}

		/// <summary>
		/// Same sequential fan-out as ActiveRoleChangedAsync, with the load arguments passed
		/// through.
		/// </summary>
		public async Task DataModelChangedAsync( IDataModel dataModel, Commissioning.DataModel.Interfaces.Messenger.DataModelLoadedMessageArgs args )
		{
			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var overlayPage in overlayPageList )
			{
				await overlayPage.DataModelChangedAsync( dataModel, args );
			}
		}

		/// <summary>
		/// Finished is unsubscribed first, so a removed page can no longer hide the host overlay.
		/// Only pages implementing ISelfDisposingOverlayPage are disposed here, and that disposal
		/// is not awaited.
		/// </summary>
		private void RemoveOverlayPage( IPluginOverlayPage overlayPage )
		{
			if( overlayPage == null )
			{
				return;
			}

			overlayPage.Finished -= OverlayPageOnFinished;

			lock( _overlayPageListLock )
			{
				_overlayPageList.Remove( overlayPage );
			}

			if( overlayPage is ISelfDisposingOverlayPage )
			{
				_ = overlayPage.DisposeAsync();
			}
		}

		/// <summary>
		/// Builds a SelfDisposingGenericOverlayPage, so the page is disposed when it leaves the
		/// list. The setup action gets a getter for the page's view model, not the view model
		/// itself, and runs before the page is registered and shown.
		/// </summary>
		public async Task<IPluginOverlayPage> ShowOverlayPageAsync<TView, TViewModel>( string name, Action<Func<IOverlayPageViewModel>> setupViewModelAction )
			where TView : OverlayPageViewBase, new()
			where TViewModel : Pages.Base.PageViewModelBase, IOverlayPageViewModel, new()
		{
			var page = new SelfDisposingGenericOverlayPage<TView, TViewModel>( name, ResolveNeeds );

			setupViewModelAction?.Invoke( () => page.GetViewModel() );

			return await ShowOverlayPageAsync( page );
		}

		public async Task<IPluginOverlayPage> ShowOverlayPageAsync( IPluginOverlayPage page )
		{

			var dialogService = HostDialogService?.Invoke();
			// Without a dialog service or a page, nothing is registered and null is returned.
			if( dialogService == null || page == null )
            {
				return null;
            }

			// The page is subscribed, listed, given the current online state and passed to
			// ResolveNeeds before the host shows it.
			page.Finished += OverlayPageOnFinished;

			lock( _overlayPageListLock )
			{
				_overlayPageList.Add( page );
			}

			page.IsOnline = IsOnline;
			ResolveNeeds?.Invoke( page );

			// The host call runs after TaskContext.ToThreadPool, and the page is returned once the
			// host's ShowOverlayPageAsync completes.
			await TaskContext.ToThreadPool();

			await dialogService.ShowOverlayPageAsync( page.Content );

			return page;
		}

		public async Task<bool> ResumeViewAsync( Guid guid )
		{
			var overlayPage = GetOverlayPageById( guid );

			if( overlayPage != null )
			{
				// Online state is refreshed before resuming; false means no tracked page has that
				// ViewId.
				overlayPage.IsOnline = IsOnline;
				await overlayPage.ResumeAsync();
				return true;
			}
			return false;
		}

		public async Task<bool> SuspendViewAsync( Guid guid )
		{
			var overlayPage = GetOverlayPageById( guid );

			if( overlayPage != null )
			{
				await overlayPage.SuspendAsync();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Disposing here leaves the page in the list; it is removed only by Finished, by
		/// replacement as current page, or by manager disposal.
		/// </summary>
		public async Task<bool> DisposeViewAsync( Guid guid )
		{
			var overlayPage = GetOverlayPageById( guid );

			if( overlayPage != null )
			{
				await overlayPage.DisposeAsync();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first page with a matching ViewId, or null when there is none.
		/// </summary>
		IPluginOverlayPage GetOverlayPageById( Guid guid )
		{
			List<IPluginOverlayPage> overlayPageList;

			lock( _overlayPageListLock )
			{
				overlayPageList = _overlayPageList.ToList();
			}

			foreach( var overlayPage in overlayPageList )
			{
				if( overlayPage.ViewId == guid )
				{
					return overlayPage;
				}
			}

			return default;
		}


		/// <summary>
		/// Finds the tracked page whose Content equals the reference under ==, and with no match
		/// the current page becomes null. For example, if page A is current and the host reports
		/// page B, A is removed from the list and disposed if self-disposing. B then becomes
		/// current with the manager's online state.
		/// </summary>
		public void OverlayPageChanged( ViewReference viewReference )
		{
			var pluginOverlayPage = OverlayPageList?.FirstOrDefault( x => x.Content == viewReference );
			CurrentOverlayPage = pluginOverlayPage;
		}

		public IPluginOverlayPage CurrentOverlayPage
		{
			get => _currentOverlayPage;
			private set
			{
				// Replacing the current page removes the previous one from the list, and disposes
				// it if it is self-disposing, unless the new value is the same page.
				var overlayPage = _currentOverlayPage;
				if( overlayPage != null && !ReferenceEquals( overlayPage, value ) )
				{
					RemoveOverlayPage( overlayPage );
				}

				_currentOverlayPage = value;

				var newOverlayPage = _currentOverlayPage;
				if( newOverlayPage != null )
				{
					newOverlayPage.IsOnline = IsOnline;
				}
			}
		}

		private void OverlayPageOnFinished( object sender, EventArgs e )
		{
			var overlayPage = sender as IPluginOverlayPage;

			// Hiding the host overlay is started without awaiting. A sender that is not an
			// IPluginOverlayPage still hides the overlay but removes nothing.
			_ = HostDialogService?.Invoke()?.HideOverlayPageAsync();

			RemoveOverlayPage( overlayPage );
		}

		public virtual void SuspendNotifications()
		{
		}

		public virtual void ResumeNotifications()
		{
		}

	}
}
