/*
 * Lazily provides one shared Rockwell export parameter page and the export options for the current
 * component. The page is created on first request and disposed together with the manager, and its
 * view id yields a view reference. The options are created on first read from the component name.
 * Each read then overwrites their IP address with the current device connection string.
 */
using System;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Export;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ExportParameterCtx;
using Zallevia.Plugin.CPX_AP.UI.Views.ExportParameterCtx;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Plugin.CPX_AP.UI.Rockwell
{
	public class RockwellParamManager : IRockwellParamManager, INeedComponentManager, INeedDeviceConnectionServiceManager
	{
		private readonly Action<object> _resolveNeeds;

		private IRockwellOptions _rockwellOptions;

		private IPluginPage _rockwellParamPage;

		public RockwellParamManager(Action<object> resolveNeeds)
		{
			_resolveNeeds = resolveNeeds;
		}

		public void Dispose()
		{
			_rockwellParamPage?.Dispose();
		}

		public ILazyRequest<IComponentManager> ComponentManager { get; set; }

		public ILazyRequest<IDeviceConnectionServiceManager> DeviceConnectionServiceManager { get; set; }

		public IPluginPage GetRockwellParamPage()
		{
			if (_rockwellParamPage == null)
			{
				// Created once; every later call returns this same instance until the manager is
				// disposed.
				_rockwellParamPage = new GenericPluginPage<RockwellParamView, RockwellParamViewModel>(
					"Rockwell Export Parameters", NavigationKeys.RockwellParam, resolveNeeds: _resolveNeeds);
			}

			return _rockwellParamPage;
		}

		public IRockwellOptions RockwellOptions
		{
			get
			{
				if (_rockwellOptions == null)
				{
					// Creating the options requires ComponentManager to be set, because its Value
					// is read without a null check.
					_rockwellOptions = new RockwellOptions(ComponentManager.Value.ComponentDataService.Component.Name.ToString());
				}

				// Runs on every get, so the address follows the current connection even for
				// options assigned through the setter; it requires DeviceConnectionServiceManager
				// to be set.
				_rockwellOptions.IpAddress = DeviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString.Value;

				return _rockwellOptions;
			}

			set
			{
				// Assigns the new value when no options are held or it is not Equal to the current
				// one; an equal value keeps the existing instance.
				if ((_rockwellOptions == null) || !_rockwellOptions.Equals(value as IRockwellOptions))
				{
					_rockwellOptions = value;
				}
			}
		}

		public bool HasOptions()
		{
			// Checks the backing field, so this stays false until options are read or assigned,
			// whereas the getter creates them on demand.
			return _rockwellOptions != null;
		}

		public ViewReference GetRockWellParamViewReference()
		{
			return new ViewReference(GetRockwellParamPage().ViewId);
		}
	}
}
