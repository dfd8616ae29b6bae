/*
 * Decides whether an AP master device can exchange process data. It resolves the device's online
 * device, reads its system state and, when that state is Configuration, asks for a switch to
 * Operation. Each of the three private helpers wraps one async device call and waits on it through
 * ResultEx. On a null or unsuccessful result, a helper logs an error and returns null, so
 * GetSupportsProcessData reports any failure as false. Answering the query can therefore change
 * the device's state.
 */
using System.Threading;

using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Methods.AP;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;

using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
	public class ApSystemSupportsProcessDataQuery
	{
		private readonly IDeviceComponentConfigurationManager _deviceComponentConfigurationManager;
		private readonly IOnlineDeviceManager _onlineDeviceManager;
		private readonly IExternalLogger _logger;
		/// <summary>
		/// Invoked once per device request, so each state read or write gets whatever token the
		/// supplier returns at that moment.
		/// </summary>
		private readonly System.Func<CancellationToken> _cancellationTokenSource;

		public ApSystemSupportsProcessDataQuery(IDeviceComponentConfigurationManager deviceComponentConfigurationManager, IOnlineDeviceManager onlineDeviceManager, IExternalLogger logger, System.Func<CancellationToken> cancellationTokenSource)
		{
			_deviceComponentConfigurationManager = deviceComponentConfigurationManager;
			_onlineDeviceManager = onlineDeviceManager;
			_logger = logger;
			_cancellationTokenSource = cancellationTokenSource;
		}

		public bool GetSupportsProcessData(IEngineeringComponent apMasterEngComponent)
		{
			var onlineDevice = GetApMasterOnlineDevice(apMasterEngComponent);
			if (onlineDevice == null)
			{
				return false;
			}

			var systemState = GetSystemState(onlineDevice);
			// A null state from a failed read skips this branch and reaches the final comparison,
			// which yields false.
			if (systemState == ApSystemState.Configuration)
			{
				// The state returned by the write replaces the value that was read, and a failed
				// write gives null and so false.
				systemState = SetSystemState(onlineDevice, ApSystemState.Operation);
			}

			return systemState == ApSystemState.Operation;
		}

		private IOnlineDevice GetApMasterOnlineDevice(IEngineeringComponent apMasterEngComponent)
		{
			var apDevice = _deviceComponentConfigurationManager.GetDevice(apMasterEngComponent.Id);
			var result = _onlineDeviceManager.GetOnlineDeviceAsync(apDevice).ResultEx<IResult<IOnlineDevice>>();

			if (result == null || result.Successful == false)
			{
				_logger?.Error("Failed to get AP master online device.");
				return null;
			}

			return result.Data;
		}

		private ApSystemState? GetSystemState(IOnlineDevice apMasterOnlineDevice)
		{
			var result = apMasterOnlineDevice.GetSystemStateAsync(_cancellationTokenSource()).ResultEx<IResult<ApSystemState>>();

			if (result == null || result.Successful == false)
			{
				_logger?.Error("Failed to get AP master system state.");
				return null;
			}

			return result.Data;
		}

		private ApSystemState? SetSystemState(IOnlineDevice apMasterOnlineDevice, ApSystemState requestedSystemState)
		{
			var result = apMasterOnlineDevice.SetSystemStateAsync(requestedSystemState, _cancellationTokenSource()).ResultEx<IResult<ApSystemState>>();

			if (result == null || result.Successful == false)
			{
				_logger?.Error("Failed to set AP master system state.");
				return null;
			}

			return result.Data;
		}
	}
}
