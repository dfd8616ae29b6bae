/*
 * Hosts a CODESYS device editor inside a plugin page and keeps the page's disabled state, device
 * version choice and editor visibility in step with the CODESYS project. Initialize builds the
 * commands, reads the device identification parameter from the EtherCAT in-connector and starts
 * RefreshViewAsync on the thread pool. RefreshViewAsync shows a progress dialog while CODESYS is
 * not Ready, then resolves the project node and subscribes to its events. It then fills the
 * version list and finally loads the editor view. Picking another version replaces the device in
 * the project and writes the new identification back to the component parameter, and
 * DisposeManaged removes the event handlers added during refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared.EtherCat;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.CoDeSys.Contract.Events;
using Zallevia.CoDeSys.Contract.View;
using ICdsFrame2 = Zallevia.CoDeSys.Contract.View.ICdsFrame2;
using CodesysState = Zallevia.CoDeSys.Contract.CoDeSysState;
using ICdsCommandManager = Zallevia.CoDeSys.Contract.Command.ICdsCommandManager;
using IWorkspace = Zallevia.CoDeSys.Contract.View.IWorkspace;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor.ViewModels
{
    /// <summary>
    /// Derived classes supply InitCodesysEthercatSlave, which refresh calls after the node is
    /// resolved, and UpdateTooltip, which is called whenever the disabled flag is changed here.
    /// </summary>
    public abstract class CodesysEditorBaseViewModel : PageViewModelBase, INeedHost
    {
        private readonly IComponentDataService componentDataService;
        private readonly Guid nodeObjectGuid;
        /// <summary>
        /// These workspaces count as this page's own: they are passed to GetEditorAsync, and an
        /// editor for the node opening in any other workspace marks the page as pulled away.
        /// </summary>
        private readonly IReadOnlyList<IWorkspace> openWorkspaces;
        /// <summary>
        /// Guids of the CODESYS commands for toggling the device's disable flag and showing its
        /// properties, both run through the command manager.
        /// </summary>
        private readonly Guid _cdsCommandsDisableDevice;
        private readonly Guid _cdsCommandsDisplayDeviceProperties;
        protected ILazyRequest<ICoDeSys> _codesysService;
        protected bool _isCodesysDeviceDisabled;
        protected ICdsPSNode _node;
        private ICdsDeviceObject3 _nodeCdsDevice;
        /// <summary>
        /// Position, in the found device list, of the identification currently in the project; -1
        /// before refresh or when FindIndex finds no match. A new selection at the same index is
        /// ignored.
        /// </summary>
        private int _selectedVersionIndex = -1;

        /// <summary>
        /// Factory called on every use; the null-conditional calls mean no dialog is shown when it
        /// or its result is null.
        /// </summary>
        private Func<IHostDialogService2> HostDialogService;
        private DeviceVersionViewModel _deviceVersionContext;
        /// <summary>
        /// Set only when refresh finds CODESYS present but not Ready; when it is non-null, refresh
        /// later completes it and detaches the ActionReported handler.
        /// </summary>
        private ProgressDialog _progressDialog;
        private System.Windows.FrameworkElement codesysEditor;
        /// <summary>
        /// Raw text of the identification parameter, left null when TryGetValue fails; refresh
        /// parses it into type, id and version to filter the device repository.
        /// </summary>
        private string _cdsDeviceIdentificationRegex;
        private ICdsProjectStructure _projectStructure;
        private string _propertyTooltip;
        private string _disabledTooltip;
        protected bool _isCodesysLoaded;
        private bool _isEditorPulledAway;

        public CodesysEditorBaseViewModel(ILazyRequest<ICoDeSys> codesysService, IReadOnlyList<IWorkspace> openWorkspaces, Guid nodeObjectGuid, Guid cdsDisableCommand, Guid cdsPropertiesCommand, Func<IHostDialogService2> HostDialogService, IComponentDataService componentDataService)
        {
            _cdsCommandsDisableDevice = cdsDisableCommand;
            _cdsCommandsDisplayDeviceProperties = cdsPropertiesCommand;
            _codesysService = codesysService;
            this.openWorkspaces = openWorkspaces;
            this.nodeObjectGuid = nodeObjectGuid;
            this.HostDialogService = HostDialogService;
            this.componentDataService = componentDataService;
        }

        public RelayCommand DisplayPropertiesCommand { get; set; }

        public RelayCommand DisplayEditorCommand { get; set; }

        public string CodesysEditorPageDisabledInfoBoxHeader => LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_InfoBoxHeader;

        public string CodesysEditorPageDisabledInfoBoxContent => LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_InfoBoxContent;

        public DeviceVersionViewModel DeviceVersionViewModel
        {
            get => _deviceVersionContext;
            set
            {
                _deviceVersionContext = value;
                OnPropertyChanged(nameof(DeviceVersionViewModel));
            }
        }

        public CodesysNotAvailableViewModel CodesysNotAvailableViewModel { get; }

        public string EditorPulledAwayTextMessage => LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_EditorPulledAwayTextMessage;

        public string EditorPulledAwayCommandMessage => LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_EditorPulledAwayCommandMessage;

        public string PropertyTooltip
        {
            get => _propertyTooltip;
            set
            {
                _propertyTooltip = value;
                OnPropertyChanged("PropertyTooltip");
            }
        }

        public string DisabledTooltip
        {
            get => _disabledTooltip;
            set
            {
                _disabledTooltip = value;
                OnPropertyChanged("DisabledTooltip");
            }
        }

        public bool IsCodesysLoaded
        {
            get => _isCodesysLoaded;
            set
            {
                _isCodesysLoaded = value;
                OnPropertyChanged("IsCodesysLoaded");
                // IsCommandAvailable is derived from the loaded flag, so bindings to it must be
                // told as well.
                OnPropertyChanged("IsCommandAvailable");
            }
        }

        public FrameworkElement CdsEditor
        {
            get => codesysEditor;
            set
            {
                codesysEditor = value;
                OnPropertyChanged(nameof(CdsEditor));
            }
        }

        /// <summary>
        /// Virtual so derived pages can add conditions; change notification comes from the
        /// IsCodesysLoaded setter.
        /// </summary>
        public virtual bool IsCommandAvailable => _isCodesysLoaded;

        public bool IsEditorPulledAway
        {
            get => _isEditorPulledAway;
            set
            {
                _isEditorPulledAway = value;
                OnPropertyChanged(nameof(IsEditorPulledAway));
            }
        }

        public virtual bool IsDeviceDisabled => _isCodesysDeviceDisabled;

        /// <summary>
        /// Caches the structure on the first non-null read; a null result is not stored, so a later
        /// access tries again.
        /// </summary>
        protected ICdsProjectStructure ProjectStructure => _projectStructure ?? (_projectStructure = _codesysService?.Value?.ProjectManager?.ProjectStructure);


        public Func<Zallevia.Tool.Contract.IHost> Host { get; set; }

        protected override void Initialize()
        {
            base.Initialize();
            DisplayPropertiesCommand = new RelayCommand(DisplayProperties);
            DisplayEditorCommand = new RelayCommand(DisplayCodesysEditor);
            PropertyTooltip = LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_Properties;
            componentDataService.Component.MainEngineeringComponent.Product.GetEcInConnector().ParameterSet.TryGetValue(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter, out _cdsDeviceIdentificationRegex);
            // Fire-and-forget: Initialize returns at once and does not observe exceptions thrown
            // by the refresh.
            Task.Run(async () => { await RefreshViewAsync(); });
        }

        /// <summary>
        /// While CODESYS starts up, each reported action text replaces the progress dialog message.
        /// </summary>
        private void CodesysOnActionReported(object sender, string e)
        {
            _progressDialog.Message = e;
        }

        public async Task RefreshViewAsync()
        {
            // Moves the rest of the refresh off the calling thread so that waiting for CODESYS and
            // the repository queries do not block the UI.
            await TaskContext.ToThreadPool();
            if (_codesysService?.Value != null &&
                _codesysService.Value?.State != CodesysState.Ready)
            {
                _progressDialog = new ProgressDialog { Caption = LocalizedTexts.CPX_AP_CtxParam_Codesys_Init };
                await (HostDialogService?.Invoke()?.ShowProgressDialogAsync(_progressDialog));
                _codesysService?.Value?.EventHelper().AddHandler<ICoDeSys, string>(x => x.ActionReported,
                    CodesysOnActionReported);
            }

            // Fields must be initialised first, because the slave setup and the code below rely on
            // _node.
            InitCodesysFields();
            InitCodesysEthercatSlave();

            // With an empty node guid no version list is built, and DeviceVersionViewModel keeps
            // its previous value.
            if (_node.ObjectGuid != Guid.Empty)
            {
                // The identification written back on a version change has the form
                // Type;Id;Version, for example "5000;ABC;1.2".
                Zallevia.Plugin.CPX_AP.Codesys.CodesysHelper.TryParseCodesysDeviceIdentification(_cdsDeviceIdentificationRegex, out int? type, out string id, out string version);

                // Lists the identifications of repository devices matching the parsed type and id,
                // so the entries are the available versions of this device.
                var foundDevices = _codesysService.Value
                    .DeviceRepository.GetAllDevices(true, type, id)
                    .Select(x => x.DeviceIdentification).ToList();

                var cdsObject = _node.GetObject(false) as ICdsDeviceObject;
                var currentDeviceIdentification = cdsObject.GetDeviceIdentification();

                // An entry matches only when version, id and type are all equal to the project's
                // device; no match gives -1.
                _selectedVersionIndex = foundDevices.FindIndex(x => x.Version == currentDeviceIdentification.Version &&
                                                                    x.Id == currentDeviceIdentification.Id &&
                                                                    x.Type == currentDeviceIdentification.Type);

                DeviceVersionViewModel = new DeviceVersionViewModel(foundDevices, _selectedVersionIndex);
                // Each refresh creates a new view model and subscribes to its selection changes.
                DeviceVersionViewModel.PropertyChanged += DeviceVersionContext_PropertyChanged;
            }

            // Closes the startup dialog and removes the ActionReported handler added above.
            if (_progressDialog != null)
            {
                _progressDialog.HasCompleted = true;
                await _progressDialog.FireCompletedAsync();
                _codesysService.Value.EventHelper()
                    .RemoveHandler<ICoDeSys, string>(x => x.ActionReported, CodesysOnActionReported);
            }

            // Loading the editor is the last step; null is passed as the command parameter.
            DisplayCodesysEditor(null);
        }

        private void InitCodesysFields()
        {
            // Looks up the node by its guid in the project tree; the device object taken from it
            // supplies the disable state and events.
            _node = ProjectStructure?.FindNode(nodeObjectGuid, true);

            // Find project object
            _nodeCdsDevice = _node.GetObject(false) as ICdsDeviceObject3;
            _nodeCdsDevice.EventHelper().AddHandler<ICdsDeviceObject3, bool>(x => x.DisableChanged, CodesysDeviceDisabledChangedHandler);
            _isCodesysDeviceDisabled = _nodeCdsDevice.Disable;

            // A disable inherited from a parent marks the page disabled even when the device's own
            // flag is false.
            if (_nodeCdsDevice.InheritedDisable)
            {
                _isCodesysDeviceDisabled = true;
            }

            // Editor-opening notifications are only available when the frame implements
            // ICdsFrame2; otherwise pull-away is never detected.
            if (_codesysService?.Value?.Frame is ICdsFrame2 cdsFrame2)
            {
                cdsFrame2.EventHelper().AddHandler<ICdsFrame2, IOpeningEditorViewEventArgs>(x => x.OpeningEditorView, OpeningEditorViewHandler);
            }
        }

        /// <summary>
        /// Async void event handler that reacts only to SelectedDeviceVersion changes.
        /// </summary>
        private async void DeviceVersionContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedDeviceVersion")
            {
                // The selection's position in the list is compared with the stored index, so
                // choosing the current version again does nothing.
                int selectedIndex = _deviceVersionContext.DeviceVersionList.IndexOf(_deviceVersionContext.SelectedDeviceVersion);

                if (_selectedVersionIndex != selectedIndex)
                {
                    var progressDialog = new ProgressDialog()
                    {
                        Caption = LocalizedTexts.CPX_AP_CtxParam_Codesys_DeviceInfoUpdate
                    };

                    // The dialog is not awaited, so the replace below runs while it is shown.
                    _ = HostDialogService?.Invoke()?.ShowProgressDialogAsync(progressDialog);

                    // The stored index is updated before ReplaceDevice runs, whatever its result.
                    _selectedVersionIndex = selectedIndex;
                    var result = ProjectStructure.ReplaceDevice(_node.ObjectGuid,
                        new DeviceIdentification((int)_deviceVersionContext.SelectedDeviceVersion.Type,
                            _deviceVersionContext.SelectedDeviceVersion.Id,
                            _deviceVersionContext.SelectedDeviceVersion.Version), null);

                    // On error the dialog is closed and only the first message is shown; the
                    // component parameter is left unchanged.
                    if (result.Errors != null && result.Errors.Length>0)
                    {
                        progressDialog.HasCompleted = true;
                        await progressDialog.FireCompletedAsync();
                        await HostDialogService?.Invoke()?.ShowMessageDialogAsync(result.Errors[0], LocalizedTexts.CPX_AP_Ctrls_CommonError, DialogIcon.Error);

                    }
                    else
                    {
                        // Builds the Type;Id;Version text that the identification parameter holds,
                        // so later refreshes match the new device.
                        string deviceIdentification =
                            $"{_deviceVersionContext.SelectedDeviceVersion.Type};{_deviceVersionContext.SelectedDeviceVersion.Id};{_deviceVersionContext.SelectedDeviceVersion.Version}";

                        componentDataService.Component.MainEngineeringComponent.GetEcInConnector().ParameterSet
                            .SetValue(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter, deviceIdentification);
                        progressDialog.HasCompleted = true;
                        await progressDialog.FireCompletedAsync();
                    }

                    progressDialog = null;
                    result = default;
                }
            }
        }

        private async void DisplayCodesysEditor(object obj)
        {
            IsEditorPulledAway = false;
            IsCodesysLoaded = false;
            // Both flags are reset first so the view shows the loading state until the editor for
            // the node is fetched.
            var openEditorResult = await CodesysHelper.GetEditorAsync(_codesysService.Value, _node.ObjectGuid, (IList<IWorkspace>)openWorkspaces);
            if (openEditorResult.Successful)
            {
                var getViewResult =
                    await CodesysHelper.GetCodesysViewAsync(openEditorResult.Data, Host.Invoke());
                if (getViewResult.Successful)
                {
                    // The editor element and loaded flag are set on the main thread, since the
                    // element is a WPF object.
                    await ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
                    {
                        CdsEditor = getViewResult.Data;
                        IsCodesysLoaded = true;
                        return Task.CompletedTask;
                    });

                    return;
                }
            }

            // Reached when either the editor or its view could not be obtained; IsCodesysLoaded
            // stays false.
            var errorMessage = "Failed to load editor for 'CodesysEditorView'";
            Messenger.Logger?.Error(errorMessage);
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Detaches the handlers attached in InitCodesysFields.
            _nodeCdsDevice.EventHelper().RemoveHandler<ICdsDeviceObject3, bool>(x => x.DisableChanged,
                CodesysDeviceDisabledChangedHandler);
            if (_codesysService?.Value?.Frame is ICdsFrame2 cdsFrame2)
            {
                cdsFrame2.EventHelper().RemoveHandler<ICdsFrame2, IOpeningEditorViewEventArgs>(x => x.OpeningEditorView, OpeningEditorViewHandler);
            }
        }

        /// <summary>
        /// With a value, only the local state and tooltip are updated and no command runs. Without
        /// one, the flag is toggled through the disable command, e.g. false becomes true with
        /// "True" sent, and any non-null Errors leaves the state unchanged.
        /// </summary>
        protected async Task SetDisabled(bool? disabled = null)
        {
            bool newValue;

            if (disabled.HasValue)
            {
                newValue = disabled.Value;
            }
            else
            {
                newValue = !_isCodesysDeviceDisabled;

                var executeResult = _codesysService.Value.CommandManager.ExecuteCommand(_cdsCommandsDisableDevice, _codesysService?.Value?.ProjectManager.ProjectHandle.ToString(), _node.ObjectGuid.ToString(), newValue.ToString());

                if (executeResult.Errors != null)
                {
                    return;
                }
            }

            _isCodesysDeviceDisabled = newValue;
            UpdateTooltip(IsDeviceDisabled);
            OnPropertyChanged("IsDeviceDisabled");
        }

        protected abstract void InitCodesysEthercatSlave();

        /// <summary>
        /// The field is set at once, while the tooltip and property notification are marshalled to
        /// the main thread.
        /// </summary>
        private void CodesysDeviceDisabledChangedHandler(object sender, bool e)
        {
            _isCodesysDeviceDisabled = e;
            _ =  ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
            {
                UpdateTooltip(IsDeviceDisabled);
                OnPropertyChanged(nameof(IsDeviceDisabled));
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Marks the page pulled away when an editor for this node opens in a workspace that is not
        /// among openWorkspaces.
        /// </summary>
        private void OpeningEditorViewHandler(object sender, IOpeningEditorViewEventArgs e)
        {
            if (e.ObjectGuid == _node.ObjectGuid &&
                !openWorkspaces.Any(x => x.InstanceGuid == e.WorkspaceInstanceId))
            {
                IsEditorPulledAway = true;
            }
        }

        /// <summary>
        /// Runs the properties command on the thread pool so the UI thread is not blocked.
        /// </summary>
        private void DisplayProperties(object obj)
        {
            Task.Run(() =>
            {
                _codesysService?.Value?.CommandManager.ExecuteCommand(
                    _cdsCommandsDisplayDeviceProperties,
                    _codesysService?.Value?.ProjectManager.ProjectHandle.ToString(),
                    _node.ObjectGuid.ToString());
            });
        }

        /// <summary>
        /// Receives the current IsDeviceDisabled value each time the flag changes.
        /// </summary>
        protected abstract void UpdateTooltip(bool disabled);
    }
}
