/*
 * Shows the diagnosis data items of the device while it is online and an empty list otherwise.
 * Load either asks the messenger for the current items or clears the list, and both the request
 * reply and DiagnosisDataItemsChanged broadcasts are marshalled through the application dispatcher
 * into UpdateDiagnosisDataItems. That method keeps one collection instance and refills it in
 * place. Load runs on Resume and on every online state change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// DeviceStatePageViewModel class.
/// </summary>
/// <seealso cref="Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.DataPageViewModelBase" />
public class DeviceStatePageViewModel : DataPageViewModelBase
{
    private ObservableCollection<IDiagnosisDataItem>? _diagnosisDataItems;

    /// <summary>
    /// Gets the ShowDeviceStateInfoBox.
    /// </summary>
    public bool ShowDeviceStateInfoBox => !IsOnline;

    /// <summary>
    /// Gets and sets the diagnosis data items.
    /// </summary>
    public ObservableCollection<IDiagnosisDataItem>? DiagnosisDataItems
    {
        get => _diagnosisDataItems;
        set
        {
            if (Equals(value, DiagnosisDataItems))
                return;

            _diagnosisDataItems = value;
            OnPropertyChanged(nameof(DiagnosisDataItems));
        }
    }

    /// <summary>
    /// Broadcast updates take the same dispatcher path as the request reply in Load.
    /// </summary>
    private void OnDiagnosisDataItemsChanged(object? sender, DataMessageArgs<IEnumerable<IDiagnosisDataItem>> dataMessageArgs)
        => ApplicationDispatcher.Current.Invoke(
            () =>
            {
                UpdateDiagnosisDataItems(dataMessageArgs.Data);
            });

    private void UpdateDiagnosisDataItems(IEnumerable<IDiagnosisDataItem> diagnosisDataItems)
    {
        // Created once; later updates clear and refill this same instance instead of replacing it.
        if (DiagnosisDataItems is null)
            DiagnosisDataItems = [];

        // While offline any incoming items are discarded, so a broadcast that arrives after the
        // device goes offline still leaves the list empty.
        if (IsOnline)
        {
            DiagnosisDataItems?.Clear();
            // Null entries in the incoming sequence are skipped.
            foreach (var dataItem in diagnosisDataItems)
                if (dataItem is not null)
                    DiagnosisDataItems?.Add(dataItem);
            OnPropertyChanged(nameof(DiagnosisDataItems));
        }
        else
        {
            DiagnosisDataItems?.Clear();
            OnPropertyChanged(nameof(DiagnosisDataItems));
        }
    }

    /// <summary>
    /// Called when [online state changed].
    /// </summary>
    /// <param name="onlineState">The online state.</param>
    protected override void OnlineStateChanged(bool onlineState)
    {
        base.OnlineStateChanged(onlineState);
        // ShowDeviceStateInfoBox depends only on IsOnline, so it is refreshed here before the
        // items are reloaded.
        OnPropertyChanged(nameof(ShowDeviceStateInfoBox));
        Load();
    }

    /// <summary>
    /// Resumes this instance.
    /// </summary>
    protected override void Resume()
    {
        base.Resume();
        Load();
    }

    private void Load()
    {
        // The request needs Messenger to be set; its callback receives the items and, like the
        // broadcast handler, updates them on the dispatcher.
        if (IsOnline)
            Messenger!.SendRequest(MessageTypes.OnlineFeatures.DiagnosisDataItemsRequest,
                this,
                new RequestMessageArgs<IReadOnlyCollection<IDiagnosisDataItem>>(diagnosisDataItems =>
                {
                    ApplicationDispatcher.Current.Invoke(() => UpdateDiagnosisDataItems(diagnosisDataItems));
                }, LoggingLevel.Presentation, $"Requesting DiagnosisDataItems."));
        else
            ApplicationDispatcher.Current.Invoke(() => UpdateDiagnosisDataItems([]));
    }

    #region IMessenger

    protected override void DeregisterMessenger(IMessenger? messenger)
    {
        base.DeregisterMessenger(messenger);
        messenger?.Deregister<DataMessageArgs<IEnumerable<IDiagnosisDataItem>>>(
            MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, OnDiagnosisDataItemsChanged);
    }

    protected override void RegisterMessenger(IMessenger? messenger)
    {
        base.RegisterMessenger(messenger);
        // Paired with DeregisterMessenger, which must name the same message type and handler.
        messenger?.Register<DataMessageArgs<IEnumerable<IDiagnosisDataItem>>>(
            MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, OnDiagnosisDataItemsChanged);
    }

    #endregion
}
