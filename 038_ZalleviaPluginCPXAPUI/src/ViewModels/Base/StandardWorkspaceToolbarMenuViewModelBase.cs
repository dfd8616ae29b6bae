/*
 * Drives the device identification toggle of a workspace toolbar menu by tracking one online
 * device while the workspace is online. Initialize decides from the plugin type whether
 * identification is offered at all. Both Initialize and online-state changes fetch the online
 * device and wait for it when none is held. The device's property changes are forwarded as changes
 * to the toggle's enabled and checked state. Going offline, disposal of the device or disposal of
 * this model turns identification off and drops the device, and setting the checked state switches
 * identification on the device and blocks until that completes.
 */
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.Base
{
	public class StandardWorkspaceToolbarMenuViewModelBase : ToolbarMenuViewModelBase, INeedOnlineDeviceManager, INeedDeviceComponentConfigurationManager, INeedPluginTypeManager
	{
		#region Member

		private IOnlineDevice _onlineDevice;

		#endregion

		#region Methods

		protected override void Initialize()
		{
			base.Initialize();

			// Identification is offered only for the AP_A plugin type; otherwise
			// UpdateOnlineDeviceAsync returns at once and no device is tracked.
			IsIdentifyAvailable = PluginTypeManager.Value.Type == ApPluginType.AP_A;
			OnPropertyChanged(nameof(IsIdentifyAvailable));
			if ((_onlineDevice == null) && IsOnline)
			{
				UpdateOnlineDeviceAsync().WaitEx();
			}
		}

		private void OnlineDeviceOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(IOnlineDevice.CanIdentify))
			{
				OnPropertyChanged(nameof(IsToggleDeviceIdentificationModeEnabled));
			}
			else if (e.PropertyName == nameof(IOnlineDevice.IsIdentificationEnabled))
			{
				OnPropertyChanged(nameof(IsCheckedToggleDeviceIdentificationMode));
			}
			else if (e.PropertyName == nameof(IOnlineDevice.IsDisposed))
			{
				// A disposed device is released, so the toggle then reports itself disabled and
				// unchecked.
				DisposeOnlineDevice();
			}
		}

		protected override void OnlineStateChanged(bool onlineState)
		{
			base.OnlineStateChanged(onlineState);

			if ((_onlineDevice == null) && IsOnline)
			{
				UpdateOnlineDeviceAsync().WaitEx();
			}
			else if (!IsOnline)
			{
				DisposeOnlineDevice();
			}
		}

		private void DisposeOnlineDevice()
		{
			if (_onlineDevice == null)
			{
				return;
			}

			// Identification is switched off and waited for before unsubscribing, so the device is
			// not left in identification mode after it is dropped.
			_onlineDevice.EnableIdentificationAsync(false).Wait();
			_onlineDevice.PropertyChanged -= OnlineDeviceOnPropertyChanged;
			_onlineDevice = null;
			OnPropertyChanged(nameof(IsToggleDeviceIdentificationModeEnabled));
			OnPropertyChanged(nameof(IsCheckedToggleDeviceIdentificationMode));
		}

		private async Task UpdateOnlineDeviceAsync()
		{
			if (!IsIdentifyAvailable)
			{
				return;
			}

			// Single throws unless the mapping holds exactly one entry; if the configuration
			// manager request is null, apDevice is null and is passed on as such.
			var apDevice = DeviceComponentConfigurationManager?.Value.DeviceComponentMapping.Single().Value;
			var serviceResult = await OnlineDeviceManager.Value.GetOnlineDeviceAsync(apDevice);
			// A failed result is only logged; its Data is still taken as the device below, so the
			// outcome depends on what the result carries.
			if (!serviceResult.Successful)
			{
				Messenger?.Logger?.Error("Failed to update online device.");
			}

			_onlineDevice = serviceResult.Data;
			if (_onlineDevice != null)
			{
				_onlineDevice.PropertyChanged += OnlineDeviceOnPropertyChanged;
				OnPropertyChanged(nameof(IsToggleDeviceIdentificationModeEnabled));
			}
		}

		private bool CanToggleDeviceIdentificationMode()
		{
			return (_onlineDevice != null) && _onlineDevice.CanIdentify;
		}

		#endregion

		#region Properties

		public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

		public bool IsCheckedToggleDeviceIdentificationMode
		{
			get => _onlineDevice?.IsIdentificationEnabled ?? false;
			set
			{
				// Requires a tracked device, because _onlineDevice is read directly here; setting
				// the current value does nothing.
				if (value == _onlineDevice.IsIdentificationEnabled)
				{
					return;
				}

				_onlineDevice.EnableIdentificationAsync(value).Wait();
				OnPropertyChanged(nameof(IsCheckedToggleDeviceIdentificationMode));
			}
		}

		#endregion

		#region Overrides

		protected override void DisposeManaged()
		{
			base.DisposeManaged();

			// Base disposal runs first; after that, identification is turned off and the device is
			// dropped.
			DisposeOnlineDevice();
		}

		#endregion

		#region INeedOnlineDeviceManager implementation.

		public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }

		#endregion

		#region Implementation of INeedPluginTypeManager

		/// <summary>
		/// True only while a device is tracked and that device reports CanIdentify.
		/// </summary>
		public bool IsToggleDeviceIdentificationModeEnabled => CanToggleDeviceIdentificationMode();

		public bool IsIdentifyAvailable { get; private set; }

		public ILazyRequest<IPluginTypeManager> PluginTypeManager { get; set; }

		#endregion
	}
}
