using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.UI.TraceConfigWizard;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// Page that configures the device trace: the channels (parameters and process data items) in the trace channel
/// control, the trace mode and the recording time. It answers the online logic's trace start and stop requests with
/// the checked channels and tells the diagnosis toolbar whether a channel is checked and how long a recording lasts.
/// </summary>
public class TraceConfigurationPageViewModel : PageViewModelBase, INeedTraceConfigurationManager, INeedResolveNeedsMethod
{
    private TraceChannelConfigurationControlViewModel _traceChannelConfigurationControlViewModel;
    private ITraceConfigurationManager _traceConfigurationManagerInstance;
    private TraceModeType _traceMode = TraceModeType.Timebased;

    // Chosen because no file names it: a time-based recording lasts 10 s until the user sets another time.
    private double _recordingTime = 10;

    public Action<object> ResolveNeeds { get; set; }

    public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

    /// <summary>
    /// The configured channels with the row that adds a new one.
    /// </summary>
    public TraceChannelConfigurationControlViewModel TraceChannelConfigurationControlViewModel
    {
        get => _traceChannelConfigurationControlViewModel;
        private set
        {
            if (Equals(value, _traceChannelConfigurationControlViewModel))
                return;

            _traceChannelConfigurationControlViewModel = value;
            OnPropertyChanged(nameof(TraceChannelConfigurationControlViewModel));
        }
    }

    public IEnumerable<TraceModeType> TraceModes => Enum.GetValues(typeof(TraceModeType)).Cast<TraceModeType>();

    /// <summary>
    /// The mode the next recording starts in; the toolbar stops a time-based recording after the recording time.
    /// </summary>
    public TraceModeType TraceMode
    {
        get => _traceMode;
        set
        {
            if (value == _traceMode)
                return;

            _traceMode = value;
            OnPropertyChanged(nameof(TraceMode));
            OnPropertyChanged(nameof(IsRecordingTimeEnabled));
            Messenger?.Send(MessageTypes.OnlineFeatures.TraceModeChanged, this, new DataMessageArgs<TraceModeType>(value));
        }
    }

    /// <summary>
    /// The length of a time-based recording in seconds.
    /// </summary>
    public double RecordingTime
    {
        get => _recordingTime;
        set
        {
            if (value.Equals(_recordingTime))
                return;

            _recordingTime = value;
            OnPropertyChanged(nameof(RecordingTime));
            Messenger?.Send(MessageTypes.OnlineFeatures.RequestTraceRecordingTimeUpdateSent, this, new DataMessageArgs<double>(value));
        }
    }

    public bool IsRecordingTimeEnabled => TraceMode == TraceModeType.Timebased;

    protected override void Initialize()
    {
        base.Initialize();

        TraceChannelConfigurationControlViewModel = new TraceChannelConfigurationControlViewModel();
        ResolveNeeds?.Invoke(TraceChannelConfigurationControlViewModel);

        _traceConfigurationManagerInstance = TraceConfigurationManager?.Invoke();
        if (_traceConfigurationManagerInstance != null)
        {
            _traceConfigurationManagerInstance.TraceChannelsListChanged += OnTraceChannelsChanged;
            _traceConfigurationManagerInstance.TraceChannelsListActiveFlagsChanged += OnTraceChannelsChanged;
        }

        // The toolbar learns the settings the page starts with.
        Messenger?.Send(MessageTypes.OnlineFeatures.TraceModeChanged, this, new DataMessageArgs<TraceModeType>(TraceMode));
        Messenger?.Send(MessageTypes.OnlineFeatures.RequestTraceRecordingTimeUpdateSent, this, new DataMessageArgs<double>(RecordingTime));
        OnTraceChannelsChanged(this, EventArgs.Empty);
    }

    protected override void RegisterMessenger(IMessenger messenger)
    {
        base.RegisterMessenger(messenger);

        messenger?.RegisterRequest(MessageTypes.OnlineFeatures.StartTraceRecordingRequest, OnTraceConfigurationRequest);
        messenger?.RegisterRequest(MessageTypes.OnlineFeatures.StopTraceRecordingRequest, OnTraceConfigurationRequest);
    }

    protected override void DeregisterMessenger(IMessenger messenger)
    {
        base.DeregisterMessenger(messenger);

        messenger?.DeregisterRequest(MessageTypes.OnlineFeatures.StartTraceRecordingRequest, OnTraceConfigurationRequest);
        messenger?.DeregisterRequest(MessageTypes.OnlineFeatures.StopTraceRecordingRequest, OnTraceConfigurationRequest);
    }

    protected override void DisposeManaged()
    {
        if (_traceConfigurationManagerInstance != null)
        {
            _traceConfigurationManagerInstance.TraceChannelsListChanged -= OnTraceChannelsChanged;
            _traceConfigurationManagerInstance.TraceChannelsListActiveFlagsChanged -= OnTraceChannelsChanged;
        }

        base.DisposeManaged();
    }

    private void OnTraceConfigurationRequest(object sender, RequestMessageArgs<TraceConfiguration> args)
    {
        args?.AnswerMethod?.Invoke(CreateTraceConfiguration());
    }

    private void OnTraceChannelsChanged(object sender, EventArgs e)
    {
        Messenger?.Send(MessageTypes.OnlineFeatures.TraceChannelSelectionChanged, this,
            new DataMessageArgs<bool>(CreateTraceConfiguration().IsValid()));
    }

    /// <summary>
    /// The checked channels: their parameters, and the process data items they trace, split by direction.
    /// </summary>
    private TraceConfiguration CreateTraceConfiguration()
    {
        var signals = TraceConfigurationManager?.Invoke()?.TraceChannelsList?
            .Where(x => x.IsChecked)
            .Select(x => x.Signal)
            .ToList() ?? [];
        var processDataSignals = signals.OfType<ProcessDataSignal>().ToList();

        return new TraceConfiguration
        {
            Parameters = signals.OfType<ParameterSignal>().Select(x => x.Parameter).ToList(),
            ProcessDataIn = processDataSignals.Where(x => x.InData).Select(x => x.ProcessDataItem).ToList(),
            ProcessDataOut = processDataSignals.Where(x => !x.InData).Select(x => x.ProcessDataItem).ToList(),
            Mode = TraceMode
        };
    }
}
