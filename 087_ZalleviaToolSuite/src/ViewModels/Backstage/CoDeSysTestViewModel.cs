/*
 * Backs a backstage test page that exercises a CODESYS integration from the tool suite. Each
 * command first resolves the CODESYS service lazily through the CoDeSys property, which also picks
 * the view provider from the same source and caches the default workspace. The commands open
 * workspace windows, an IO mapping editor or a two-page test window, run an EtherCAT scan with a
 * progress dialog, or add a fixed device to the project. Every window opened here is tracked in
 * _workspaceWindows and removed on close, and application exit closes all of them. The scan and
 * default-workspace commands share the _progress field, which UpdateProgressMessage writes while
 * it is attached to ActionReported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.CoDeSys.Contract.Runtime;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Common.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Views;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.Theme.Infrastructure;
using Zallevia.CustomWindow;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Remoting;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    internal class CoDeSysTestViewModel
        : BackstageItemViewModel
    {
        /// <summary>
        /// The logger is named after the declaring type found through reflection, so it stays in
        /// step with the class name.
        /// </summary>
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Factory GUIDs passed to frame.OpenView in ExecuteViewTestCommand: the toolbox view opens
        /// when the project has a POU node, the message view when it has none.
        /// </summary>
        static readonly Guid _codesysMessageViewFactoryGuid = new Guid("{0EABD42C-7E07-400B-A13F-644ED86551BC}");
        static readonly Guid _codesysToolBoxViewFactoryGuid = new Guid("{1c243b97-28c7-494b-bf6c-4b158342fa86}");

        /// <summary>
        /// Factory GUID of the view shown as the test window's first page when the project has no
        /// POU node.
        /// </summary>
        static readonly Guid _testControlView = new Guid("{01434EC5-6B31-48F1-A99A-17839E4B1943}");
        /// <summary>
        /// GetCpxSystemNode compares this with the Type of each device node's identification, and
        /// the first match wins.
        /// </summary>
        public const int CPXSYSTEM_DEVICE_TYPE = 33201;

        static string _ipAddressString;

        readonly IToolServiceLocator _serviceLocator;
        private IWpfViewProviderService _viewProviderService;
        private ICdsProjectStructure _projectStructure;
        /// <summary>
        /// Non-null only while the default workspace window is open; its Closed handler resets it,
        /// and while it is set a second open request only activates the window.
        /// </summary>
        private Window _defaultWorkspaceWindow;
        /// <summary>
        /// Holds the default window's content while that window is minimized, as the StateChanged
        /// handler swaps it out and back.
        /// </summary>
        private object _content;
        /// <summary>
        /// Set by the CoDeSys getter from WorkspaceManager.DefaultWorkspace, so it stays null until
        /// that getter first resolves a service.
        /// </summary>
        private IWorkspace _defaultWorkspace;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Holds every workspace, IO mapping and default workspace window currently open, so they
        /// can all be closed on application exit.
        /// </summary>
        private readonly List<Window> _workspaceWindows;
        private readonly Dispatcher _dispatcher;

        public CoDeSysTestViewModel(IToolServiceLocator serviceLocator, BackstageViewModel backstageViewModel)
        {
            _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
            _serviceLocator = serviceLocator;
            BackstageViewModel = backstageViewModel;

            Caption = "CoDeSys Test";

            ViewTestCommand = new RelayCommand(ExecuteViewTestCommand);
            OpenNewWorkspaceCommand = new RelayCommand(ExecuteOpenNewWorkspaceCommand);

            // RelayCommand takes a void action, so the async methods run and their task is handed
            // to ApplyExceptionHandler rather than awaited.
            ShowIoMappingCommand = new RelayCommand(
                (o) => ExecuteShowIoMappingCommandAsync().ApplyExceptionHandler());

            ScanEtherCATSlaves = new RelayCommand(ExecuteScanEtherCATSlaves);
            AddDeviceTestCommand = new RelayCommand(ExecuteAddDeviceTestCommand);
            AddDeviceAsyncTestCommand =
                new RelayCommand((o) => ExecuteAddDeviceAsyncTestCommandAsync().ApplyExceptionHandler());
            AddDeviceAsyncCallbackTestCommand = new RelayCommand(ExecuteAddDeviceAsyncCallbackTestCommand);
            OpenDefaultWorkspaceCommand = new RelayCommand(o => ExecuteOpenDefaultWorkspaceCommandAsync().ApplyExceptionHandler());

            _dialogService = new ZalleviaDialogService();
            _workspaceWindows = new List<Window>();
            // ToList copies the list first because each window's Closed handler removes itself
            // from _workspaceWindows, which would change the list during enumeration. The default
            // window's field is cleared here as well.
            Application.Current.Exit += (object sender, ExitEventArgs args) =>
            {
                _defaultWorkspaceWindow?.Close();
                _defaultWorkspaceWindow = null;
                _workspaceWindows.ToList().ForEach(w => w.Close());
            };
        }

        public ICommand ViewTestCommand { get; }

        public ICommand OpenNewWorkspaceCommand { get; }

        public ICommand ShowIoMappingCommand { get; }

        public ICommand ScanEtherCATSlaves { get; }

        public ICommand AddDeviceTestCommand { get; }

        public ICommand OpenDefaultWorkspaceCommand { get; }

        public ICommand AddDeviceAsyncTestCommand { get; }

        public ICommand AddDeviceAsyncCallbackTestCommand { get; }

        /// <summary>
        /// Returns null when there is no project structure or no match. A node whose identification
        /// reports any error is skipped, not treated as a failure of the whole search.
        /// </summary>
        private IDevicePSNode GetCpxSystemNode()
        {
            ICdsProjectStructure ps = ProjectStructure;
            if (ps == null)
                return null;

            return ps.GetAllNodes()
                .OfType<IDevicePSNode>()
                .FirstOrDefault(deviceNode =>
                {
                    if (deviceNode == null)
                        return false;

                    var devIdResult = deviceNode.GetDeviceIdentification();

                    // A null or empty Errors array counts as success, and only then is Value read.
                    if (devIdResult.Errors != null && devIdResult.Errors.Length != 0)
                        return false;

                    return devIdResult.Value.Type == CPXSYSTEM_DEVICE_TYPE;
                });
        }

        /// <summary>
        /// Returns the second device child (index 1), not the first, and null with fewer than two.
        /// For device children [A, B, C] it yields B. Non-device children are filtered out before
        /// indexing, so they do not shift positions.
        /// </summary>
        private IDevicePSNode GetIOModuleNode(ICdsPSNode cpxSystemNode)
        {
            var childNodes = cpxSystemNode.Nodes.OfType<IDevicePSNode>().ToArray();
            if (childNodes.Length < 2)
                return null;

            return childNodes[1];
        }

        /// <summary>
        /// Creates a fresh workspace, loads its toolbar and content views synchronously through
        /// ResultEx, and shows them in a modeless window owned by the main window.
        /// _viewProviderService is set by the CoDeSys getter called just before.
        /// </summary>
        private void ExecuteOpenNewWorkspaceCommand(object arg)
        {
            if (CoDeSys == null)
                return;

            IWorkspaceManager wsManager = CoDeSys.WorkspaceManager;
            IWorkspace ws = wsManager.CreateWorkspace(Guid.Empty);
            FrameworkElement toolbarView = _viewProviderService.GetViewAsync(ws.ToolbarViewGuid)
                .ResultEx();
            FrameworkElement workspaceView =
                _viewProviderService.GetViewAsync(ws.ContentViewGuid).ResultEx();

            var window = new CoDeSysWorkspaceWindow
            {
                Width = 1000,
                Height = 500,
                ToobarView = toolbarView,
                WorkspaceView = workspaceView,
                Title = string.Format("CODESYS@ToolSuite ({0})", ws.InstanceGuid),
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            _workspaceWindows.Add(window);
            // Ties the workspace's lifetime to the window: closing it destroys the workspace by
            // instance GUID and untracks the window.
            window.Closed += (object sender, EventArgs args) =>
            {
                wsManager.DestroyWorkspace(ws.InstanceGuid);
                _workspaceWindows.Remove((Window)sender);
            };
            window.Show();
        }

        /// <summary>
        /// The scan needs the IScanManager from the generic service. DoScanAsync is started without
        /// being awaited, so the command returns at once.
        /// </summary>
        private void ExecuteScanEtherCATSlaves(object arg)
        {
            if (GenericCoDeSys == null)
                return;

            IScanManager scanManager = GenericCoDeSys.GetInstance<IScanManager>();
            if (scanManager == null)
            {
                MessageBox.Show("ScanManager not available!");
                return;
            }
            // The entered address is kept in a static field, so the box opens pre-filled with the
            // last value, even across instances. Cancelling the box starts no scan.
            var enteredAddress = Microsoft.VisualBasic.Interaction.InputBox(
                "IP-Address",
                "Scan",
                _ipAddressString);
            if (string.IsNullOrEmpty(enteredAddress))
                return;
            _ipAddressString = enteredAddress;
            DoScanAsync(scanManager, _ipAddressString).ApplyExceptionHandler();
        }

        /// <summary>
        /// Overwritten whenever DoScanAsync or ExecuteOpenDefaultWorkspaceCommandAsync opens a
        /// dialog, and UpdateProgressMessage writes to whichever dialog is current.
        /// </summary>
        IProgressDialog _progress;

        /// <summary>
        /// Opens a progress dialog, forwards ActionReported messages into it during the scan, and
        /// reports the outcome in a message dialog.
        /// </summary>
        private async Task DoScanAsync(IScanManager scanManager, string ipAddress)
        {
            _progress = await _dialogService.ShowProgressAsync(
                "Scanning EtherCAT slaves",
                token: null);
            CoDeSys.ActionReported.AddHandler(UpdateProgressMessage);
            IScanResult res;

            // The finally closes the progress dialog and detaches the handler after both success
            // and an exception, so the dialog is never left open. The catch uses the last segment
            // of the full type name as the title, e.g. System.TimeoutException gives
            // TimeoutException.
            try
            {
                res = await scanManager.ScanAsync(ipAddress, 64);
            }
            catch (Exception ex)
            {
                await _dialogService.ShowMessageDialogAsync(
                  ex.GetMessage(),
                  ex.GetFullTypeName().Split('.').LastOrDefault() ?? "Exception",
                  DialogIcon.Information,
                  DialogButtons.Ok);
                return;
            }
            finally
            {
                _progress.FireCompleted();
                CoDeSys.ActionReported.RemoveHandler(UpdateProgressMessage);
            }

            // Only ERR_OK counts as success; any other code shows the result's own error message.
            if (res.ErrorCode != CmpError.ERR_OK)
            {
                await _dialogService.ShowMessageDialogAsync(
                    res.ErrorMessage, "Error", DialogIcon.Information, DialogButtons.Ok);
            }
            else
            {
                // The devices are read into an array once, so Any and the formatting walk the same
                // set.
                var devices = res.ScannedDevices.ToArray();
                if (devices.Any())
                {
                    await _dialogService.ShowMessageDialogAsync(
                        $"{AppendDevicesInfo(new StringBuilder(), devices)}", "Found EtherCAT slaves",
                        DialogIcon.Success, DialogButtons.Ok);
                }
                else
                {
                    await _dialogService.ShowMessageDialogAsync(
                        "No devices found!!", "Found Ethercat slaves",
                        DialogIcon.Success, DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// Copies the field to a local so the null check and the write use the same dialog even if
        /// _progress is replaced in between. The message is shown in parentheses.
        /// </summary>
        private void UpdateProgressMessage(object sender, string message)
        {
            var progress = _progress;
            if (progress != null)
                progress.Message = $"({message})";
        }

        /// <summary>
        /// Recursive: each device writes its fields, additional parameters, description, and
        /// alternative descriptions between dashed rules, then its sub-devices at level + 2. The
        /// indent is level * 4 spaces, so top-level devices get 0, sub-devices 8 and their children
        /// 16. A blank line follows only top-level devices. Null devices return the builder
        /// unchanged, which also ends the recursion.
        /// </summary>
        private StringBuilder AppendDevicesInfo(
            StringBuilder builder, IEnumerable<ICdsScannedDevice> devices, int level = 0)
        {
            if (devices == null)
                return builder;
            var indent = string.Empty.PadLeft(level * 4);
            // A direct cast, so a repository that does not implement ICdsDeviceRepository2 raises
            // InvalidCastException.
            var devRepo = (ICdsDeviceRepository2)CoDeSys.DeviceRepository;
            foreach (ICdsScannedDevice device in devices)
            {
                // The host parameter set is looked up only when the device has a description. The
                // product code falls back to "(unknown)" when the set, the parameter or its value
                // is missing.
                var hostParamSet = device.DevDesc != null
                    ? devRepo.GetHostParameterSet(
                        device.DevDesc.DeviceIdentification, device.DeviceType) : null;
                var productCode = hostParamSet?.GetParameter(1074796546)?.Value ?? "(unknown)";
                builder.Append(indent).Append("DeviceName: " + device.DeviceName + "\n");
                builder.Append(indent).Append("DeviceTypeName: " + device.DeviceTypeName + "\n");
                builder.Append(indent).Append("ProductCode (from Parameter 1074796546): " + productCode + "\n");
                builder.Append(indent).Append("DeviceId: " + device.DeviceID + "\n");
                builder.Append(indent).AppendFormat("DeviceType: {0}\n", device.DeviceType);
                builder.Append(indent).AppendFormat("ModuleType: {0}\n", device.ModuleType);
                builder.Append(indent).AppendFormat("Revision: {0}\n", device.Revision);
                builder.Append(indent).AppendFormat("DeviceError: {0}\n", device.DeviceError);
                builder.Append(indent).AppendFormat("ProductId: {0}\n", device.ProductID);
                builder.Append(indent).AppendFormat("VendorId: {0}\n", device.VendorId);
                builder.Append(indent).AppendFormat("Slotnumber: {0}\n", device.Slotnumber);
                builder.Append(indent).AppendFormat("ExplicitConnectorID: {0}\n", device.ExplicitConnectorID);
                builder.Append(indent).AppendFormat("Index: {0}\n", device.Index);

                foreach (IAdditionalParameter param in device.AdditionalParams) 
                {
                    builder.Append(indent).AppendFormat("Param(Id = {0}) = {1}\n", param.ParameterID, param.Value);
                }

                ICdsDeviceDescription desc = device.DevDesc;
                if (desc != null)
                {
                    builder.Append(indent).AppendFormat(
                        "DevDesc: '{0}',  {1}/{2}/{3}\n",
                        desc.DeviceInfo.Name,
                        desc.DeviceIdentification.Id,
                        desc.DeviceIdentification.Type,
                        desc.DeviceIdentification.Version);
                }

                var alternatives = device.DeviceDescriptions.ToArray();
                if (alternatives.Length != 0)
                {
                    builder.Append(indent).Append("--------------------------------------------------------------------\n");
                    foreach (ICdsDeviceDescription desc2 in alternatives)
                    {
                        builder.Append(indent)
                            .Append("('" + desc2.DeviceInfo.Name + "', " + desc2.DeviceIdentification.Version + ")\n");
                    }
                    builder.Append(indent).Append("--------------------------------------------------------------------\n");
                }

                AppendDevicesInfo(builder, device.SubDevices, level + 2);
                if (level == 0)
                    builder.Append('\n');
            }
            return builder;
        }

        /// <summary>
        /// A worker thread finds the CPX node and its IO module, creates a workspace, opens the
        /// module's device editor frame in it and takes its "IOMappingEditor" page. Each failure
        /// after the workspace exists destroys it before returning false. The lambda fills the
        /// captured locals ioModuleNode, ioMappingEditor and ws, which are read after the await
        /// only when it returned true.
        /// </summary>
        private async Task ExecuteShowIoMappingCommandAsync()
        {
            if (CoDeSys == null)
                return;

            IWorkspaceManager wsManager = CoDeSys.WorkspaceManager;
            ICdsFrame frame = CoDeSys.Frame;

            IDevicePSNode ioModuleNode = null;
            ICdsEditorPage ioMappingEditor = null;

            IWorkspace ws = null;
            if (!await Task.Run(() =>
            {
                var cpxNode = GetCpxSystemNode();
                if (cpxNode == null)
                {
                    MessageBox.Show("CPX system node could not be found!");
                    return false;
                }

                ioModuleNode = GetIOModuleNode(cpxNode);

                if (ioModuleNode == null)
                {
                    MessageBox.Show("IOMapping device not found!");
                    return false;
                }

                ws = wsManager.CreateWorkspace(Guid.Empty);
                ICdsDeviceEditorFrame deviceEditorFrame =
                    frame.OpenEditorView<ICdsDeviceEditorFrame>(ioModuleNode.ObjectGuid, Guid.Empty, null, ws.InstanceGuid);

                if (deviceEditorFrame == null)
                {
                    MessageBox.Show("Could not create device editor frame for node " + ioModuleNode.Name + "!");
                    wsManager.DestroyWorkspace(ws.InstanceGuid);
                    return false;
                }

                ioMappingEditor = deviceEditorFrame.GetEditorPage("IOMappingEditor");
                if (ioMappingEditor == null)
                {
                    MessageBox.Show("Could not create io mapping editor for node " + ioModuleNode.Name + "!");
                    wsManager.DestroyWorkspace(ws.InstanceGuid);
                    return false;
                }
                return true;
            }))
            {
                return;
            }

            FrameworkElement ioMappingEditorView;
            // If loading the view fails, the workspace is destroyed before rethrowing to
            // ApplyExceptionHandler, so it does not outlive the failed command.
            try
            {
                ioMappingEditorView =
                    await _viewProviderService.GetViewAsync(ioMappingEditor.ContentViewGuid);
            }
            catch
            {
                wsManager.DestroyWorkspace(ws.InstanceGuid);
                throw;
            }

            // A plain Window with the editor view as its content. Its Closed handler destroys the
            // workspace like the other workspace windows do.
            var window = new Window
            {
                Width = 1000,
                Height = 500,
                Content = ioMappingEditorView,
                Title = $"IOMapping['{ioModuleNode.Name}'] ({ws.InstanceGuid})",
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            _workspaceWindows.Add(window);
            window.Closed += (object sender, EventArgs args) =>
            {
                wsManager.DestroyWorkspace(ws.InstanceGuid);
                _workspaceWindows.Remove((Window)sender);
            };
            window.Show();
        }

        /// <summary>
        /// Opens the single default workspace window, or activates it if it exists. The progress
        /// dialog opens first, and the finally closes it on every path, including the early
        /// returns.
        /// </summary>
        private async Task ExecuteOpenDefaultWorkspaceCommandAsync()
        {
            if (CoDeSys == null)
                return;

            _progress = await _dialogService.ShowProgressAsync(
                "Opening default workspace",
                token: null);
            CoDeSys.ActionReported.AddHandler(UpdateProgressMessage);

            try
            {
                if (_defaultWorkspaceWindow != null)
                {
                    _defaultWorkspaceWindow.Activate();
                    return;
                }

                if (CoDeSys == null)
                    return;

                // Views are cached in _views by GUID, so reopening after a close reuses the same
                // FrameworkElement instead of asking the provider again.
                if (!_views.TryGetValue(_defaultWorkspace.ContentViewGuid, out var workspaceView))
                {
                    workspaceView =
                        await _viewProviderService.GetViewAsync(_defaultWorkspace.ContentViewGuid);
                    _views.Add(_defaultWorkspace.ContentViewGuid, workspaceView);
                }

                if (!_views.TryGetValue(_defaultWorkspace.ToolbarViewGuid, out var toolbarView))
                {
                    toolbarView =
                        await _viewProviderService.GetViewAsync(_defaultWorkspace.ToolbarViewGuid);
                    _views.Add(_defaultWorkspace.ToolbarViewGuid, toolbarView);
                }

                _defaultWorkspaceWindow = new CoDeSysWorkspaceWindow
                {
                    Width = 1000,
                    Height = 500,
                    ToobarView = toolbarView,
                    WorkspaceView = workspaceView,
                    Title = "CODESYS@ToolSuite (default)",
                    Owner = Application.Current.MainWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                };

                // Each time the window is activated, the default workspace is activated in
                // CODESYS.
                _defaultWorkspaceWindow.Activated += _defaultWorkspaceWindow_Activated;
                _workspaceWindows.Add(_defaultWorkspaceWindow);
                // Unlike the other windows, closing this one does not destroy its workspace. It
                // untracks the window, unhooks the handlers, clears the saved content and resets
                // the field, so the next command builds a new window.
                _defaultWorkspaceWindow.Closed += (object sender, EventArgs args) =>
                {
                    _workspaceWindows.Remove((Window)sender);
                    _defaultWorkspaceWindow.Activated -= _defaultWorkspaceWindow_Activated;
                    _defaultWorkspaceWindow.StateChanged -= _defaultWorkspaceWindow_StateChanged;
                    _content = null;
                    _defaultWorkspaceWindow = null;
                };
                _defaultWorkspaceWindow.Show();
            }
            finally
            {
                _progress.FireCompleted();
                CoDeSys.ActionReported.RemoveHandler(UpdateProgressMessage);
            }
        }

        /// <summary>
        /// Minimizing moves the content into _content, and any other state puts it back. Each swap
        /// runs only if content is present or absent, so repeated events do not overwrite the saved
        /// content with null.
        /// </summary>
        private void _defaultWorkspaceWindow_StateChanged(object sender, EventArgs e)
        {
            if (_defaultWorkspaceWindow.WindowState == WindowState.Minimized)
            {
                if (_defaultWorkspaceWindow.Content != null)
                {
                    _content = _defaultWorkspaceWindow.Content;
                    _defaultWorkspaceWindow.Content = null;
                }
            }
            else
            {
                if (_defaultWorkspaceWindow.Content == null)
                {
                    _defaultWorkspaceWindow.Content = _content;
                    _content = null;
                }
            }
        }

        private void _defaultWorkspaceWindow_Activated(object sender, EventArgs e)
        {
            ActivateDefaultWorkspaceAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Runs ActivateWorkspace on the thread pool so the UI thread stays responsive, and logs
        /// before and after under the handler's name. It reads _codesys directly, which the CoDeSys
        /// getter set before the window was built.
        /// </summary>
        private async Task ActivateDefaultWorkspaceAsync()
        {
            _logger.Debug($"{nameof(_defaultWorkspaceWindow_Activated)}");
            await Task.Run(() =>
            {
                _codesys.WorkspaceManager.ActivateWorkspace(Guid.Empty);
            });
            _logger.Debug($"{nameof(_defaultWorkspaceWindow_Activated)} finished");
        }

        /// <summary>
        /// Activates the default workspace, then fills the test window's two pages with views
        /// opened in that workspace's instance.
        /// </summary>
        private void ExecuteViewTestCommand(object arg)
        {
            if (CoDeSys == null)
                return;

            IWorkspaceManager wsManager = CoDeSys.WorkspaceManager;
            ICdsFrame frame = CoDeSys.Frame;

            IWorkspace defaultWorkspace = wsManager.DefaultWorkspace;
            wsManager.ActivateWorkspace(Guid.Empty);

            var window = new CoDeSysTestWindow(_viewProviderService)
            {
                Owner = Application.Current.MainWindow
            };

            // Without a loaded project ProjectStructure is null, and dp stays null.
            ICdsPSNode dp = ProjectStructure?.GetPouNodes().FirstOrDefault();
            ICdsView view, view2;
            if (dp != null)
            {
                view2 = frame.OpenView(_codesysToolBoxViewFactoryGuid, workspaceInstanceGuid: defaultWorkspace.InstanceGuid);
                view = frame.OpenEditorView<ICdsEditorView>(dp.ObjectGuid, Guid.Empty, workspaceInstanceGuid: defaultWorkspace.InstanceGuid);
            }
            else
            {
                view2 = frame.OpenView(_codesysMessageViewFactoryGuid, workspaceInstanceGuid: defaultWorkspace.InstanceGuid);
                view = frame.OpenView(_testControlView, workspaceInstanceGuid: defaultWorkspace.InstanceGuid);
            }
            window.ViewPage1 = view;
            window.ViewPage2 = view2;
            window.NavigatorViewGuid = defaultWorkspace.NavigatorViewGuid;
            window.Show();
            // The Closed handler closes both views that were opened for the window.
            window.Closed += (object o, EventArgs args) =>
            {
                var win = (CoDeSysTestWindow)o;
                win.ViewPage1?.Close();
                win.ViewPage2?.Close();
            };
        }

        /// <summary>
        /// On first use this blocks on the service locator and takes the first ICoDeSys token. It
        /// then takes the view provider whose SourceGuid matches that token's, and First throws if
        /// none matches. _codesys is assigned only at the end, so a missing token (null) or a throw
        /// leaves nothing cached and the next access retries.
        /// </summary>
        private ICoDeSys CoDeSys
        {
            get
            {
                if (_codesys != null)
                    return _codesys;
                IServiceToken<ICoDeSys> st = _serviceLocator.GetServiceTokensAsync<ICoDeSys>().ResultEx()
                    .FirstOrDefault();
                if (st == null)
                    return null;
                ICoDeSys codesys = st.Service;

                IEnumerable<IServiceToken<IWpfViewProviderService>> viewProviderServices =
                    _serviceLocator.GetServiceTokensAsync<IWpfViewProviderService>().ResultEx();
                _viewProviderService = viewProviderServices.First(_ => _.SourceGuid == st.SourceGuid).Service;

                _defaultWorkspace = codesys.WorkspaceManager.DefaultWorkspace;
                // _defaultWorkspace is already set here, so the setter writes the value back only
                // when it differs from the stored field.
                DefaultWorkspaceVisible = _defaultWorkspace.IsVisible;

                _codesys = codesys;
                return codesys;
            }
        }

        /// <summary>
        /// Same lazy pattern as CoDeSys: the first token's service is cached, and a missing token
        /// returns null without caching, so later calls retry.
        /// </summary>
        private IGenericCoDeSys GenericCoDeSys
        {
            get
            {
                if (_genericCoDeSys != null)
                    return _genericCoDeSys;
                IServiceToken<IGenericCoDeSys> st =
                    _serviceLocator.GetServiceTokensAsync<IGenericCoDeSys>().ResultEx().FirstOrDefault();
                if (st == null)
                    return null;
                return _genericCoDeSys = st.Service;
            }
        }

        /// <summary>
        /// Returns null until CoDeSys reports Ready. Once a structure is obtained it is cached, so
        /// later state changes do not clear it, while a null result from ProjectManager is retried.
        /// </summary>
        private ICdsProjectStructure ProjectStructure
        {
            get
            {
                if (_projectStructure != null)
                    return _projectStructure;
                if (CoDeSys == null || CoDeSys.State != CoDeSysState.Ready)
                    return null;
                return _projectStructure = CoDeSys.ProjectManager.ProjectStructure;
            }
        }

        private readonly Dictionary<Guid, FrameworkElement> _views =
            new Dictionary<Guid, FrameworkElement>();

        /// <summary>
        /// Fixed identification shared by all three add-device commands.
        /// </summary>
        private int deviceType = 4096;
        private string deviceId = "103D 9C4B";
        private string deviceVersion = "3.5.10.41";

        /// <summary>
        /// The task is not awaited, so the command returns at once. ProjectStructure is read again
        /// inside the task on the thread pool.
        /// </summary>
        private void ExecuteAddDeviceTestCommand(object arg)
        {
            if (ProjectStructure == null)
                return;

            Task.Run(() =>
            ProjectStructure.AddDevice(
                new DeviceIdentification(deviceType, deviceId, deviceVersion),
                Guid.Empty,
                pouParentNodename: null));
        }

        /// <summary>
        /// Awaited version: an exception from AddDevice reaches the ApplyExceptionHandler attached
        /// in the constructor.
        /// </summary>
        private async Task ExecuteAddDeviceAsyncTestCommandAsync()
        {
            if (ProjectStructure == null)
                return;

            await Task.Run(() =>
            ProjectStructure.AddDevice(
                new DeviceIdentification(deviceType, deviceId, deviceVersion),
                Guid.Empty,
                pouParentNodename: null));
        }

        /// <summary>
        /// Like ExecuteAddDeviceTestCommand, this starts AddDevice on the thread pool without
        /// awaiting it.
        /// </summary>
        private void ExecuteAddDeviceAsyncCallbackTestCommand(object arg)
        {
            if (ProjectStructure == null)
                return;

            Task.Run(() =>
            ProjectStructure.AddDevice(
                new DeviceIdentification(deviceType, deviceId, deviceVersion),
                Guid.Empty,
                pouParentNodename: null));
        }

        private ICoDeSys _codesys;
        private IGenericCoDeSys _genericCoDeSys;

        /// <summary>
        /// The setter ignores an unchanged value, so no redundant notification is raised. It pushes
        /// the value to the workspace only once the workspace is cached, then raises the change
        /// notification.
        /// </summary>
        public bool DefaultWorkspaceVisible
        {
            get { return _defaultWorkspaceVisible; }
            set
            {
                if (value == _defaultWorkspaceVisible) return;
                _defaultWorkspaceVisible = value;
                if (_defaultWorkspace != null)
                    _defaultWorkspace.IsVisible = value;
                OnPropertyChanged("DefaultWorkspaceVisible");
            }
        }

        private bool _defaultWorkspaceVisible;
    }
}
