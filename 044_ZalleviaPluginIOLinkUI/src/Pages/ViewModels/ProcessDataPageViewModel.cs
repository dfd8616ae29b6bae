/*
 * Drives the process data page by holding a ProcessDataDefinitionControlViewModel for the selected
 * process data and passing the page's online state into it. The selection arrives two ways: a
 * SelectedProcessDataRequest sent on Initialize and Resume, whose callback supplies the current
 * instance, and SelectedProcessDataChanged messages received while registered. Both paths build a
 * new control view model. Online changes are forwarded to the current control and toggle the
 * device state info box.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.UI.Controls;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

public class ProcessDataPageViewModel : DataPageViewModelBase
{
    private ProcessDataDefinitionControlViewModel _processDataDefinitionWrapper;

    public ProcessDataDefinitionControlViewModel ProcessDataDefinitionWrapper
    {
        get => _processDataDefinitionWrapper;
        set
        {
            if (_processDataDefinitionWrapper == value)
                return;
            _processDataDefinitionWrapper = value;
            // A newly set control takes the page's current online state at once, so it is correct
            // before the next OnlineStateChanged.
            if (_processDataDefinitionWrapper != null)
                _processDataDefinitionWrapper.IsOnline = IsOnline;
            OnPropertyChanged(nameof(ProcessDataDefinitionWrapper));
        }
    }

    /// <summary>
    /// Shown only while offline. It has no setter, so OnlineStateChanged raises its change
    /// notification.
    /// </summary>
    public bool ShowDeviceStateInfoBox => !IsOnline;

    protected override void RegisterMessenger(IMessenger messenger)
    {
        base.RegisterMessenger(messenger);

        messenger?.Register<DataMessageArgs<IProcessDataInstance>>(MessageTypes.Logic.SelectedProcessDataChanged, OnSelectedProcessDataChangedMethod);
    }

    protected override void DeregisterMessenger(IMessenger messenger)
    {
        base.DeregisterMessenger(messenger);

        messenger?.Deregister<DataMessageArgs<IProcessDataInstance>>(MessageTypes.Logic.SelectedProcessDataChanged, OnSelectedProcessDataChangedMethod);
    }

    protected override void Initialize()
    {
        base.Initialize();

        // Asks for the current selection rather than waiting for a change message, so the page is
        // filled when first shown.
        Messenger.SendRequest(MessageTypes.Logic.SelectedProcessDataRequest, this, new RequestMessageArgs<IProcessDataInstance>(OnSelectedProcessDataRequestMethod, loggingLevel: LoggingLevel.Informational, message: "Request Selected Process Data"));
    }

    protected override void Resume()
    {
        base.Resume();

        // Repeats the request so the control is rebuilt from the current selection each time the
        // page resumes.
        Messenger.SendRequest(MessageTypes.Logic.SelectedProcessDataRequest, this, new RequestMessageArgs<IProcessDataInstance>(OnSelectedProcessDataRequestMethod, loggingLevel: LoggingLevel.Informational, message: "Request Selected Process Data"));
    }

    protected override void OnlineStateChanged(bool onlineState)
    {
        base.OnlineStateChanged(onlineState);

        if (ProcessDataDefinitionWrapper != null)
        {
            // Only the current control is updated here. A control set later gets the state from
            // the property setter.
            ProcessDataDefinitionWrapper.IsOnline = onlineState;
        }

        OnPropertyChanged("ShowDeviceStateInfoBox");
    }

    private void OnSelectedProcessDataChangedMethod(object sender, DataMessageArgs<IProcessDataInstance> args)
    {
        UpdateProcessDataWrapper(args.Data);
    }

    private void OnSelectedProcessDataRequestMethod(IProcessDataInstance processDataInstance)
    {
        UpdateProcessDataWrapper(processDataInstance);
    }

    private void UpdateProcessDataWrapper(IProcessDataInstance processDataInstance)
    {
        // Always creates a new control, even for the same instance, so the setter's equality check
        // never skips it. A null instance is passed to the constructor as is.
        ProcessDataDefinitionWrapper = new ProcessDataDefinitionControlViewModel(processDataInstance);
    }
}
