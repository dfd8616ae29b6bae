/*
 * Hosts a CODESYS editor for one device object inside a parameter page. When the lazy CODESYS
 * request yields null, it falls back to a "not available" view and view model. CreatePageViewModel
 * builds a CodesysEditorEthercatSlaveViewModel from the CODESYS request, the view manager's open
 * workspaces, the device object id, two device commands, the host dialog service and the component
 * data service. CreatePageView binds a view model to the editor view and starts its initialization
 * on a background task, and the cached editor view model also serves as data context for the menu
 * header. While registered with the messenger, the page listens for current page key changes and
 * shows the editor again if it has been pulled away.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.CoDeSys.Contract;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.UI.Codesys;
using Zallevia.Plugin.UI.Controls.CodesysEditor.ViewModels;
using Zallevia.Plugin.UI.Controls.CodesysEditor.Views;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Plugin.CPX_AP.UI.Pages.ParamCtx
{
	public class ParamCtxCodesysPage : PageBase, INeedHostDialogService, INeedComponentManager, INeedCodesysViewManager, INeedServiceProvider
	{
		#region Member

		private readonly ILazyRequest<ICoDeSys> _codesys;
		private readonly Guid _deviceObjectId;
		/// <summary>
		/// Set only by CreatePageViewModel when CODESYS is available; it stays null otherwise.
		/// </summary>
		private CodesysEditorEthercatSlaveViewModel _codesysEtherCatSlaveEditorViewModel;

		#endregion

		#region Constructors and destructors

		/// <summary>
		/// The codesys request itself is not null-checked here; every later use goes through ?., so
		/// a null request is handled the same way as an unavailable CODESYS.
		/// </summary>
		public ParamCtxCodesysPage(Action<object> resolveNeeds, ILazyRequest<ICoDeSys> codesys, Guid deviceObjectId,
			string name, string pageKey, Func<string> helpFileName, string fullQualifiedHelpPageName,
			bool keepActiveOnSuspended = false)
			: base(name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
		{
			_codesys = codesys;
			_deviceObjectId = deviceObjectId;
		}

		#endregion

		#region Properties

		public CodesysEditorEthercatSlaveViewModel CodesysEditorViewModel => _codesysEtherCatSlaveEditorViewModel;

		public ILazyRequest<ICodesysViewManager> CodesysViewManager { get; set; }

		public ILazyRequest<IComponentManager> ComponentManager { get; set; }

		#endregion

		#region Methods

		public override object GetMenuView()
		{
			// When CODESYS is unavailable there is no menu; otherwise the header binds to
			// CodesysEditorViewModel, which is still null if the page view model has not been
			// created yet.
			if (_codesys?.Value == null)
			{
				return null;
			}

			return new CodesysEditorViewHeader()
			{
				DataContext = CodesysEditorViewModel,
			};
		}

		protected override PageViewBase CreatePageView()
		{
			if (_codesys?.Value == null)
			{
				return new CodesysNotAvailableView();
			}

			var view = new CodesysEditorView();
			var viewModel = GetOrCreateViewModel();
			view.DataContext = viewModel;

			// Pre-initialization runs before the asynchronous initialization, and both run off the
			// UI thread. The view is returned at once and shows whatever state the view model
			// holds until initialization finishes.
			Task.Run(async () =>
			{
				// We must not wait for the initialization to be complete, because the UI thread is synchronized with
				// initialization thread. Since the view is already created but not visible, a deadlock can happen.
				SpecificViewModelPreInitialize(viewModel);
				await InitializeViewModelAsync(viewModel);
			});
			return view;
		}

		protected override IPageViewModel CreatePageViewModel()
		{
			if (_codesys?.Value == null)
			{
				return new CodesysNotAvailableViewModel();
			}

			// CodesysViewManager and ComponentManager must be set before this runs, because their
			// Value is read without a null check. The host dialog is passed as a factory, so
			// HostDialogService is read only when the editor asks for it. The factory yields null
			// if the service is unset or is not an IHostDialogService2.
			_codesysEtherCatSlaveEditorViewModel =
				new CodesysEditorEthercatSlaveViewModel(
					_codesys,
					CodesysViewManager.Value.OpenWorkspaces,
					_deviceObjectId,
					CodesysCommands.DisableDevice,
					CodesysCommands.DisplayDeviceProperties,
					() => HostDialogService?.Invoke() as IHostDialogService2,
					ComponentManager.Value.ComponentDataService);
			return CodesysEditorViewModel;
		}

		public override IEnumerable<string> GetParameterAddresses()
		{
			// This page exposes no parameter addresses; it returns null rather than an empty
			// sequence.
			return null;
		}

		private void UiContextChangedHandler(object sender, DataMessageArgs<string> args)
		{
			// Messages that arrive after disposal, or before the editor view model exists, are
			// ignored.
			if (IsDisposed)
			{
				return;
			}

			var viewModel = CodesysEditorViewModel;
			if (viewModel == null)
			{
				return;
			}

			// args.Data is a string, so Contains is a substring test: any page key that contains
			// the CODESYS navigation key counts. The display command is then executed through the
			// main-thread dispatcher rather than on the thread that delivered the message.
			if (args.Data.Contains(NavigationKeys.Codesys) && viewModel.IsEditorPulledAway)
			{
				ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
				{
					viewModel.DisplayEditorCommand.Execute(null);
					return Task.CompletedTask;
				});
			}
		}

		protected override void RegisterMessenger(IMessenger messenger)
		{
			base.RegisterMessenger(messenger);
			// Subscribes after the base registration, through the Messenger property rather than
			// the messenger argument.
			Messenger?.Register<DataMessageArgs<string>>(Commissioning.PlugInEssentials.Interfaces.Messenger.PlugInEssentialsMessageTypeDefines.CurrentPageKeyChanged, UiContextChangedHandler);
		}

		protected override void DeregisterMessenger(IMessenger messenger)
		{
			base.DeregisterMessenger(messenger);
			// Uses the same message key and handler as RegisterMessenger, so the same subscription
			// is removed.
			Messenger?.Deregister<DataMessageArgs<string>>(Commissioning.PlugInEssentials.Interfaces.Messenger.PlugInEssentialsMessageTypeDefines.CurrentPageKeyChanged, UiContextChangedHandler);
		}

		#endregion

		#region INeedHostDialogService

		public Func<IToolHostDialogService> HostDialogService { get; set; }

		#endregion Implementation of INeedHostDialogService

		#region Implementation of INeedServiceProvider

		public ILazyRequest<Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider> ServiceProvider { get; set; }

		#endregion
	}
}
