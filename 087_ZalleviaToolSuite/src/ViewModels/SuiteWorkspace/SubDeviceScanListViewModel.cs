/*
 * Lists the devices found under one host, given as a SuiteComponent or an IPDevice. Discovery,
 * item creation and adding to the project are delegated to an injected ISubDeviceScan<TDevice>.
 * Each scan records its host in one of two fields and nulls the other, so the parameterless
 * ScanAsync repeats the last scan and adding devices passes both to the scanner. A per-scan
 * CancellationTokenSource is cancelled by CancelScan or when the view model becomes inactive, and
 * a scan that ends this way shows no error. The scanner's progress event drives ProgressText, and
 * the add button's title and enabled state follow the current selection.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Extensions;
using Zallevia.ToolSuite.Core.Logic;
using Zallevia.ToolSuite.Core.Remoting;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Async;
using Zallevia.ToolSuite.SDK.Threading;
using GongSolutions.Wpf.DragDrop;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.Core.Managers.CoDeSys;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class SubDeviceScanListViewModel<TDevice> : ScanlistViewModelBase<TDevice>, ISubDeviceScanListViewModel
    {
        protected readonly SystemInstances _systemInstances;
        
        protected ISubDeviceScan<TDevice> _subDeviceScan;
        /// <summary>
        /// Non-null only while a scan is running; each ScanAsync overload clears it in its finally
        /// block.
        /// </summary>
        protected CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// After a scan, only one of this field and _lastHost is non-null, which tells the
        /// parameterless ScanAsync which overload to repeat.
        /// </summary>
        protected SuiteComponent _lastHostComponent;

        protected IPDevice _lastHost;
        private string _progressText;
        private readonly bool _canDrag;

        /// <summary>
        /// The add button stays disabled until a scan has run and UpdateCommandButtonSettings finds
        /// a valid selection.
        /// </summary>
        public SubDeviceScanListViewModel(string title, SystemInstances systemInstances, IFunctionViewModel previousFunctionViewModel,
            IScanFunctionHost functionHost, ISubDeviceScan<TDevice> subDeviceScan, bool canDrag = true) : base(systemInstances, previousFunctionViewModel, functionHost)
        {
            Title = title;
            _systemInstances = systemInstances;
            _subDeviceScan = subDeviceScan;
            _canDrag = canDrag;

            _subDeviceScan.ProgressUpdated += SubDeviceScanOnProgressUpdated;

            CommandButtonSettings.IsEnabled = false;
        }

        public string ProgressText
        {
            get => _progressText;
            set => SetProperty(ref _progressText, value);
        }

        /// <summary>
        /// Before any scan both hosts are null, so this reaches ScanAsync(SuiteComponent) with null
        /// and returns at once.
        /// </summary>
        public override Task ScanAsync()
        {
            if (_lastHost == null)
                return ScanAsync(_lastHostComponent);
            else
                return ScanAsync(_lastHost);
        }
        
        /// <summary>
        /// Ignored while a scan is running or when there is no host. The list is cleared before the
        /// await, so it stays empty until results arrive.
        /// </summary>
        public async Task ScanAsync(SuiteComponent hostComponent)
        {
            if (IsScanning || hostComponent == null)
                return;
            Title = hostComponent.Name;
            ProgressText = Resources.Suite_ScanningForDevices;
            _lastHostComponent = hostComponent;
            _lastHost = null;
            // A local copy is kept so the finally block disposes this scan's source even though
            // the field is nulled.
            var cts = _cancellationTokenSource = new CancellationTokenSource();
            try
            {
                IsScanning = true;
                Devices.Clear();

                // Any exception raised after cancellation was requested is swallowed, so
                // cancelling through CancelScan or deactivation shows no dialog; other failures
                // show an error dialog.
                var scanDevices = await _subDeviceScan.ScanAsync(hostComponent, cts);
                foreach (var item in scanDevices)
                {
                    var deviceItem = _subDeviceScan.CreateDeviceItem(item, FunctionHost, this, SystemInstances);

                    Devices.Add(deviceItem);
                }
                
                UpdateCommandButtonSettings();
            }
            catch (Exception) when (cts.IsCancellationRequested)
            {
            }
            catch (Exception e)
            {
                await SystemInstances.DialogService.ShowMessageDialogAsync(e.GetMessage(), Resources.Suite_Error,
                    DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                IsScanning = false;
                ProgressText = string.Empty;
                _cancellationTokenSource = null;
                cts.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the SuiteComponent overload. This one also swallows a TaskCanceledException
        /// even when its own token was not cancelled.
        /// </summary>
        public async Task ScanAsync(IPDevice host)
        {
            if (IsScanning || host == null)
                return;
            Title  = host.Name;
            ProgressText = Resources.Suite_ScanningForDevices;
            _lastHost = host;
            _lastHostComponent = null;
            var cts = _cancellationTokenSource = new CancellationTokenSource();
            try
            {
                IsScanning = true;
                Devices.Clear();
                
                var scanDevices = await _subDeviceScan.ScanAsync(host, cts);
                foreach (var item in scanDevices)
                {
                    var deviceItem = _subDeviceScan.CreateDeviceItem(item, FunctionHost, this, SystemInstances);

                    Devices.Add(deviceItem);
                }
                
                UpdateCommandButtonSettings();
            }
            catch (TaskCanceledException)
            {
            }
            catch (Exception) when (cts.IsCancellationRequested)
            {
            }
            catch (Exception e)
            {
                await SystemInstances.DialogService.ShowMessageDialogAsync(e.GetMessage(), Resources.Suite_Error,
                    DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                _cancellationTokenSource = null;
                cts.Dispose();
                IsScanning = false;
                ProgressText = string.Empty;
            }
        }
        
        public override Task ScanAsyncAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Cancels the base view model's scan state as well as this list's own token.
        /// </summary>
        public override void CancelScan()
        {
            base.CancelScan();
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Passes both stored hosts; after any scan one of them is null. The add runs without being
        /// awaited, and its exceptions go to ApplyExceptionHandler.
        /// </summary>
        public override void AddSelectedDevicesToProject()
        {
            var deviceItems = Devices.Where(d => d.IsSelected).ToList();
            _subDeviceScan.AddDevicesToProjectAsync(deviceItems, _lastHostComponent, _lastHost).ApplyExceptionHandler();
        }

        /// <summary>
        /// For example, two selected and valid items give the plural title and an enabled button.
        /// One selected but invalid item disables it. No selection gives the singular title and a
        /// disabled button.
        /// </summary>
        protected internal void UpdateCommandButtonSettings()
        {
            var selectedCount = Devices.Count(d => d.IsSelected);
            CommandButtonSettings.Title = selectedCount > 1 ? Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AddDevices: Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AddDevice;
            var invalid = Devices.Any(d => !d.IsValid && d.IsSelected);
            CommandButtonSettings.IsEnabled = selectedCount > 0 && !invalid;
        }

        /// <summary>
        /// Only selected and valid CdsScannedDeviceItem entries are dragged, unwrapped to their
        /// Device objects; items of any other type drop out, which can leave an empty array.
        /// </summary>
        public override void StartDrag(IDragInfo dragInfo)
        {
            dragInfo.Data = dragInfo.SourceItems.OfType<CoDeSysScanlistViewModel.CdsScannedDeviceItem>()
                .Where(i => i.IsSelectedAndValid).Select(i => i.Device).ToArray();
            new CustomDragHandler().StartDrag(dragInfo);
        }

        public override bool CanStartDrag(IDragInfo dragInfo)
        {
            return _canDrag;
        }

        /// <summary>
        /// Leaving the view stops a running scan; returning recomputes the button, because the
        /// selection may have changed.
        /// </summary>
        protected override void IsActiveChanged()
        {
            base.IsActiveChanged();
            if (!IsActive)
            {
                _cancellationTokenSource?.Cancel();
            }

            if (IsActive)
            {
                UpdateCommandButtonSettings();
            }
        }

        /// <summary>
        /// Objects that are not DeviceItemBase items are always hidden; the others decide for
        /// themselves against the current filter text.
        /// </summary>
        protected override bool Filter(object o)
        {
            return (o is ScanlistViewModelBase<TDevice>.DeviceItemBase deviceItem) && deviceItem.Filter(CurrentfilterText);
        }

        /// <summary>
        /// Replaced with an empty string when a scan finishes.
        /// </summary>
        private void SubDeviceScanOnProgressUpdated(object sender, string e)
        {
            ProgressText = e;
        }
    }
}
