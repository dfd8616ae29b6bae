/*
 * Backs a diagnosis toolbar that resets the device, acknowledges all, and starts or stops trace
 * recording while showing the elapsed seconds. Initialize registers four messenger handlers that
 * feed in the trace mode, whether channels are selected, the configured duration and recording
 * errors. DisposeManaged deregisters the same four. ToggleTrace sends the start or stop message,
 * and StartTimer runs a timer that updates TraceTime and, in time-based modes, stops the trace
 * once the configured duration is reached.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.Ribbon;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;
using Zallevia.Plugin.IOLink.Common.Timing;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
	public partial class DiagnosisToolbarMenuViewModel : ToolbarMenuViewModelBase, INeedHostDialogService
	{
		/// <summary>
		/// Drives which of the start and stop buttons is visible; it is cleared both by ToggleTrace
		/// and by going offline.
		/// </summary>
		private bool _isTraceStarted;

		/// <summary>
		/// Settable so another timer factory can be supplied; StartTimer uses it to create every
		/// trace timer.
		/// </summary>
		public ITraceElapsedTimerFactory TimerFactory { get; set; } = new TraceElapsedTimerFactory();

		private string _traceTime;

		private bool _traceRecordingReturnedError;

		/// <summary>
		/// Stays false until a channel-selection message arrives, so the start button is disabled
		/// until then.
		/// </summary>
		private bool _hasTraceChannels;

		/// <summary>
		/// Held in seconds, because the timer callback compares it with elapsed seconds.
		/// </summary>
		private double _configuredDuration;

		private ITraceElapsedTimer _traceTimer;

		private RelayCommand _acknowledgeAllCommand;

		private TraceModeType _currentTraceMode;

		public DiagnosisToolbarMenuViewModel()
		{
			ResetDeviceCommand = new RelayCommand(delegate { ResetDevice(); }, () => base.IsOnline);
			TraceToggleCommand = new RelayCommand(delegate { ToggleTrace(); });
			AcknowledgeAllCommand = new RelayCommand(delegate { AcknowledgeAll(); }, () => base.IsOnline);
			_isTraceStarted = false;
			_traceRecordingReturnedError = false;
		}

		public ToolBarControlStatusEnum ShowTraceStatus => ToolBarControlStatusEnum.Info;

		public RelayCommand ResetDeviceCommand { get; private set; }

		public RelayCommand TraceToggleCommand { get; private set; }

		public RelayCommand AcknowledgeAllCommand
		{
			get => _acknowledgeAllCommand;
			private set
			{
				_acknowledgeAllCommand = value;
				OnPropertyChanged("AcknowledgeAllCommand");
			}
		}

		public bool IsTraceStartVisible => !_isTraceStarted;

		public bool IsTraceStopVisible => _isTraceStarted;

		/// <summary>
		/// Both conditions are needed; TraceStartTooltip uses the same check to choose between the
		/// normal text and the disabled text.
		/// </summary>
		public bool IsTraceStartEnabled => base.IsOnline && _hasTraceChannels;

		public string TraceStartTooltip => IsTraceStartEnabled
			? Localization.LocalizedTexts.TraceStart
			: Localization.LocalizedTexts.TraceStartDisabledTooltip;

		public string TraceTime
		{
			get => _traceTime;
			set
			{
				if (value == _traceTime) return;
				_traceTime = value;
				OnPropertyChanged(nameof(TraceTime));
			}
		}

		private void ToggleTrace()
		{
			if (!_isTraceStarted)
			{
				// Resets the shown time before the new recording begins.
				TraceTime = "0";
				// Cleared before sending so that an error message handled while Send runs sets it
				// again, and the check below then keeps the trace from being marked as started or
				// timed.
				_traceRecordingReturnedError = false;
				Messenger.Send(
					MessageTypes.OnlineFeatures.TraceRecordingToggled,
					this,
					new DataMessageArgs<bool>(data: true));

				if (!_traceRecordingReturnedError)
				{
					_isTraceStarted = true;
					StartTimer();
				}
			}
			else
			{
				// The flag is cleared before the stop message goes out, so a pending auto-stop
				// dispatch that runs later finds the trace stopped and does nothing.
				_isTraceStarted = false;
				Messenger.Send(
					MessageTypes.OnlineFeatures.TraceRecordingToggled,
					this,
					new DataMessageArgs<bool>(data: false));
				_traceTimer?.Stop();
			}

			// Raised on both branches, including a failed start, so the buttons always match
			// _isTraceStarted.
			OnPropertyChanged(nameof(IsTraceStartVisible));
			OnPropertyChanged(nameof(IsTraceStopVisible));
			OnPropertyChanged(nameof(ShowTraceStatus));
		}

		private void OnTraceRecordingReturnedError(object arg1, DataMessageArgs<bool> dataMessageArgs)
		{
			_traceRecordingReturnedError = true;
		}

		internal void OnTraceModeChanged(object sender, DataMessageArgs<TraceModeType> args)
		{
			_currentTraceMode = args.Data;
		}

		private void OnTraceChannelSelectionChanged(object sender, DataMessageArgs<bool> args)
		{
			_hasTraceChannels = args.Data;
			OnPropertyChanged(nameof(IsTraceStartEnabled));
			OnPropertyChanged(nameof(TraceStartTooltip));
		}

		private void OnTraceRecordingTimeUpdateReceived(object arg1, DataMessageArgs<double> dataMessageArgs)
		{
			_configuredDuration = dataMessageArgs.Data;
		}

		internal void StartTimer()
		{
			// Stops and disposes any earlier timer so that only one callback updates TraceTime.
			_traceTimer?.Stop();
			_traceTimer?.Dispose();

			// Any mode other than Live counts as time-based. The mode is read once, so a
			// change during recording does not affect this timer.
			var isTimebased = _currentTraceMode != TraceModeType.Live;
			// Local to this timer, so each recording dispatches at most one auto-stop even though
			// ticks keep arriving until the timer is stopped.
			var autoStopped = false;

			_traceTimer = TimerFactory.Create(elapsedMs =>
			{
				// Milliseconds become seconds and are truncated for display; for example, 2750 ms
				// gives 2.75 s and shows "2".
				var elapsedSeconds = elapsedMs / 1000.0;
				TraceTime = ((int)elapsedSeconds).ToString(CultureInfo.InvariantCulture);

				// _configuredDuration is read on every tick, so an update during recording still
				// applies. With a duration of 10, the tick at 10000 ms triggers the stop, and a
				// duration of 0 stops on the first tick.
				if (isTimebased && !autoStopped && elapsedSeconds >= _configuredDuration)
				{
					autoStopped = true;
					// Toggles only if the trace is still running when the dispatched call runs,
					// so a recording that was already stopped is left alone.
					// The timer callback may run off the UI thread, so the toggle, its messages
					// and its property notifications are marshalled to the main thread.
					ApplicationDispatcher.InvokeOnMainThread(() =>
					{
						if (_isTraceStarted)
						{
							ToggleTrace();
						}
					});
				}
			});

			_traceTimer.Start();
		}

		protected override void Initialize()
		{
			base.Initialize();
			InvalidateCommands();

			// Each handler registered here is deregistered in DisposeManaged with the same message
			// type and method.
			Messenger.Register<DataMessageArgs<TraceModeType>>(
				MessageTypes.OnlineFeatures.TraceModeChanged,
				OnTraceModeChanged);

			Messenger.Register<DataMessageArgs<bool>>(
				MessageTypes.OnlineFeatures.TraceChannelSelectionChanged,
				OnTraceChannelSelectionChanged);

			Messenger.Register<DataMessageArgs<double>>(
				MessageTypes.OnlineFeatures.RequestTraceRecordingTimeUpdateSent,
				OnTraceRecordingTimeUpdateReceived);

			Messenger.Register<DataMessageArgs<bool>>(
				MessageTypes.OnlineFeatures.TraceRecordingReturnedError,
				OnTraceRecordingReturnedError);
		}

		protected override void OnlineStateChanged(bool onlineState)
		{
			base.OnlineStateChanged(onlineState);
			// Going offline marks the trace as stopped locally and halts the timer.
			// InvalidateCommands below then refreshes the button state.
			if (!onlineState)
			{
				_isTraceStarted = false;
				_traceTimer?.Stop();
			}

			InvalidateCommands();
		}

		private void ResetDevice()
		{
			Messenger.Send(MessageTypes.OnlineFeatures.ResetDeviceTriggered, this, new MessageArgs());
		}

		private void InvalidateCommands()
		{
			ResetDeviceCommand?.InvalidateCanExecuteAsync();
			AcknowledgeAllCommand?.InvalidateCanExecuteAsync();
			OnPropertyChanged(nameof(IsTraceStartVisible));
			OnPropertyChanged(nameof(IsTraceStopVisible));
			OnPropertyChanged(nameof(IsTraceStartEnabled));
			OnPropertyChanged(nameof(TraceStartTooltip));
		}

		protected override void DisposeManaged()
		{
			Messenger.Deregister<DataMessageArgs<TraceModeType>>(
				MessageTypes.OnlineFeatures.TraceModeChanged,
				OnTraceModeChanged);
			Messenger.Deregister<DataMessageArgs<bool>>(
				MessageTypes.OnlineFeatures.TraceChannelSelectionChanged,
				OnTraceChannelSelectionChanged);
			Messenger.Deregister<DataMessageArgs<double>>(
				MessageTypes.OnlineFeatures.RequestTraceRecordingTimeUpdateSent,
				OnTraceRecordingTimeUpdateReceived);
			Messenger.Deregister<DataMessageArgs<bool>>(
				MessageTypes.OnlineFeatures.TraceRecordingReturnedError,
				OnTraceRecordingReturnedError);
			// The timer is disposed after the handlers are removed; ResetDeviceCommand is set to
			// null after the base cleanup.
			_traceTimer?.Dispose();
			base.DisposeManaged();
			ResetDeviceCommand = null;
		}

		public Func<IToolHostDialogService> HostDialogService { get; set; }
	}
}
