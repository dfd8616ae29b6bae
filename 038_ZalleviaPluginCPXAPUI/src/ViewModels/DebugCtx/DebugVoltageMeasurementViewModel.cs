/*
 * Runs a debug voltage measurement for one device. StartVoltageMeasurement fetches the online
 * device, reads two device parameters once and builds a plot with a U_elsen series and, when the
 * device has parameter 20088, a U_load series, then optionally starts a timer. On each tick
 * BackgroundVoltageUpdate reads the parameters again, appends points at the seconds elapsed since
 * the start and redraws the plot, throttled by Voltage_UpdatePlotTime. A semaphore shared by the
 * tick handler and ClearVoltageTimer lets only one tick run at a time and lets stopping wait for a
 * running tick. ExportVoltageMeasurement writes each series to a semicolon-separated CSV file
 * chosen through the host save dialog.
 */
namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows.Input;

    using Zallevia.Commissioning.Common.UI.WPF.Helpers;
    using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Engp.Parser.Interface;
    using Zallevia.Engp.Workflows.ParameterOperations;
    using Zallevia.Plugin.CPX_AP.Interfaces;
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;
    using Zallevia.Plugin.CPX_AP.Localization;
    using Zallevia.Plugin.CPX_AP.UI.Helper;
    using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
    using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.SuiteUI.PlugInSide.Dialog;

    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;

    using Timer = System.Timers.Timer;

    /// <summary>
    /// Its services arrive through the public properties at the end of the class. Those properties
    /// are set from outside, so they can be null until then.
    /// </summary>
    public class DebugVoltageMeasurementViewModel : DevicePageViewModelBase, INeedOnlineDeviceManager, INeedDeviceCommunicationCancellationToken, INeedHostDialogService, INeedDeviceComponentConfigurationManager
        , INeedEngpPackageIdProvider
    {
        /// <summary>
        /// True only while a timer-driven measurement runs. StartVoltageMeasurement uses it to
        /// decide between starting and stopping.
        /// </summary>
        private bool _isVoltageMeasurement;

        /// <summary>
        /// Created in StartVoltageMeasurement. It is disposed and nulled in ClearVoltageTimer, or
        /// when a U_elsen read fails during a tick.
        /// </summary>
        private Timer _voltageTimer;

        /// <summary>
        /// Timer interval in milliseconds. It is read only when a measurement starts, so later
        /// edits apply to the next start.
        /// </summary>
        private uint _voltageUpdateTime = 1000;

        /// <summary>
        /// Semaphore with a count of 1. A tick holds it while reading and plotting, and
        /// ClearVoltageTimer waits on it before disposing the timer.
        /// </summary>
        private Semaphore _voltageMeasurementSemaphore;

        /// <summary>
        /// Time origin for the x values: a point's x is the number of seconds between the tick's
        /// SignalTime and this value.
        /// </summary>
        private DateTime _dateStartTime;

        private ObservableCollection<VoltageModule> _voltageModelList = new ObservableCollection<VoltageModule>();

        private bool _voltageView;

        private string _voltageStartButton = LocalizedTexts.CPX_AP_DebugStartVoltageMeasurementButton_Text;

        private string _voltageModelUpdateTime = string.Empty;

        private bool _visibilityVoltageExportButton = false;

        /// <summary>
        /// Counts ticks since the last redraw. It is compared against Voltage_UpdatePlotTime and
        /// shared by all entries of the list.
        /// </summary>
        private uint _voltageUpdatePlotTimeTmp;

        private uint _voltageUpdatePlotTime;

        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("DebugCtx");

        /// <summary>
        /// Sets a 1000 ms interval and builds the plot with a single sample without starting the
        /// timer. StartVoltageMeasurement is async void and hands control back here at its first
        /// await, so the loop below works on the list that is current at that moment.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            this.VoltageModel_UpdateTime = "1000";
            this.StartVoltageMeasurement(false);

            foreach (var model in this.VoltageModelList)
            {
                model.VoltageModel.InvalidatePlot(true);
                model.UpdateVoltageModel();
            }
        }

        public bool VoltageView
        {
            get
            {
                return this._voltageView;
            }

            // Raises PropertyChanged on every set, even when the value is unchanged.
            set
            {
                if (value != this._voltageView)
                {
                    this._voltageView = value;
                }

                this.OnPropertyChanged("VoltageView");
            }
        }

        public ObservableCollection<VoltageModule> VoltageModelList
        {
            get
            {
                return this._voltageModelList;
            }

            set
            {
                this._voltageModelList = value;
                this.OnPropertyChanged("VoltageModelList");
            }
        }

        /// <summary>
        /// Acts as a toggle: a running measurement is stopped, otherwise a new timer-driven one
        /// starts. A new RelayCommand is created on each read of the property.
        /// </summary>
        public ICommand StartVoltageCommand => new RelayCommand(o => { this.StartVoltageMeasurement(); });

        public string VoltageStartButton
        {
            get
            {
                return this._voltageStartButton;
            }

            set
            {
                if (object.Equals(value, this._voltageStartButton))
                {
                    return;
                }

                // Visibility follows the button text. It therefore relies on the localized start
                // text containing "Start" and the stop text not containing it.
                this._voltageStartButton = value;

                // Only show export button while the measurement is stopped
                this.VisibilityVoltageExportButton = this._voltageStartButton.Contains("Start");
                this.OnPropertyChanged("VoltageStartButton");
            }
        }

        public bool VisibilityVoltageExportButton
        {
            get
            {
                return this._visibilityVoltageExportButton;
            }

            set
            {
                if (object.Equals(value, this._visibilityVoltageExportButton))
                {
                    return;
                }

                this._visibilityVoltageExportButton = value;
                this.OnPropertyChanged("VisibilityVoltageExportButton");
            }
        }

        public uint Voltage_UpdateTime
        {
            get
            {
                return this._voltageUpdateTime;
            }
            set
            {
                if (this._voltageUpdateTime != value)
                {
                    this._voltageUpdateTime = value;
                    this.OnPropertyChanged("Voltage_UpdateTime");
                }
            }
        }

        public uint Voltage_UpdatePlotTime
        {
            get
            {
                return this._voltageUpdatePlotTime;
            }
            set
            {
                if (this._voltageUpdatePlotTime != value)
                {
                    this._voltageUpdatePlotTime = value;
                    this.OnPropertyChanged("Voltage_UpdatePlotTime");
                }
            }
        }

        /// <summary>
        /// Text-box counterpart of Voltage_UpdateTime. Only text that parses as uint is accepted:
        /// "500" sets the interval to 500, while "abc" or "-5" leaves both values unchanged and
        /// raises no notification.
        /// </summary>
        public string VoltageModel_UpdateTime
        {
            get
            {
                return this._voltageModelUpdateTime;
            }
            set
            {
                if (this._voltageModelUpdateTime != value)
                {
                    uint var_value;
                    if (uint.TryParse(value, out var_value))
                    {
                        this.Voltage_UpdateTime = var_value;
                        this._voltageModelUpdateTime = value;
                        this.OnPropertyChanged("VoltageModel_UpdateTime");
                    }
                }
            }
        }

        /// <summary>
        /// Resets the button text and the flag even when no timer exists. It waits up to 2000 ms
        /// for a running tick to release the semaphore before disposing the timer and the
        /// semaphore. Any exception is logged and not rethrown.
        /// </summary>
        private void ClearVoltageTimer()
        {
            try
            {
                this.VoltageStartButton = LocalizedTexts.CPX_AP_DebugStartVoltageMeasurementButton_Text;
                this._isVoltageMeasurement = false;

                if (this._voltageTimer != null)
                {
                    this._voltageTimer.Enabled = false;
                    this._voltageTimer.Stop();
                    this._voltageMeasurementSemaphore.WaitOne(2000);
                    this._voltageTimer.Dispose();
                    this._voltageTimer = null;
                    this._voltageMeasurementSemaphore.Dispose();
                    this._voltageMeasurementSemaphore = null;
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Failed to clear voltage timer: {e}");
            }
        }

        /// <summary>
        /// When a measurement runs, this only stops it. Otherwise it fetches the online device,
        /// builds a new plot and replaces VoltageModelList with it. With initTimer false, as when
        /// called from Initialize, it draws only the first sample and leaves the flag, the button
        /// and the timer untouched. Any exception stops the measurement through ClearVoltageTimer.
        /// </summary>
        private async void StartVoltageMeasurement(bool initTimer = true)
        {
            if (this._isVoltageMeasurement)
            {
                this.ClearVoltageTimer();
            }
            else
            {
                try
                {
                    var engineeringComponent = this.DeviceComponentConfigurationManager.Value.GetEngineeringComponent(this.ApDevice?.Value);
                    var getEngpDeviceResult = await this.OnlineDeviceManager?.Value?.GetEngpDeviceAsync(engineeringComponent, this.CancellationToken);

                    // Without an online device nothing is built and no timer starts.
                    if (getEngpDeviceResult == null)
                    {
                        return;
                    }

                    if (this.ApDevice == null)
                    {
                        return;
                    }

                    if (initTimer)
                    {
                        this._isVoltageMeasurement = true;
                        this.VoltageStartButton = LocalizedTexts.CPX_AP_DebugStopVoltageMeasurementButton_Text;
                    }

                    Thread.Sleep(500);

                    var copyList = new ObservableCollection<VoltageModule>();

                    // The y axis starts at 0 to 32 V and cannot be zoomed beyond 0 to 40 V. The x
                    // axis starts at 0 to 50 s and is widened by BackgroundVoltageUpdate.
                    var tmpModel1 = new ViewResolvingPlotModel();
                    tmpModel1.Axes.Add(new LinearAxis { Key = "xAxis", Position = AxisPosition.Bottom, Title = "Time [s]" });
                    tmpModel1.Axes.Add(new LinearAxis { Key = "yAxis", Position = AxisPosition.Left, Title = "Voltage [V]" });
                    tmpModel1.Axes.OfType<LinearAxis>().First(a => a.Key == "yAxis").AbsoluteMinimum = 0;
                    tmpModel1.Axes.OfType<LinearAxis>().First(a => a.Key == "yAxis").Minimum = 0;
                    tmpModel1.Axes.OfType<LinearAxis>().First(a => a.Key == "yAxis").AbsoluteMaximum = 40;
                    tmpModel1.Axes.OfType<LinearAxis>().First(a => a.Key == "yAxis").Maximum = 32;
                    tmpModel1.Axes.OfType<LinearAxis>().First(a => a.Key == "xAxis").AbsoluteMinimum = 0;
                    tmpModel1.Axes.OfType<LinearAxis>().First(a => a.Key == "xAxis").Maximum = 50;
                    // -1.0 remains the value when the parameter is absent, the read fails or the
                    // data is not exactly two bytes long.
                    var uelsen = -1.0;
                    var uload = -1.0;
                    // Parameter 20087 is read only if the device lists a parameter at that
                    // address.
                    if (this.ApDevice?.Value?.GetDeviceParameters(dp => object.Equals(new APDDParameterAddress(20087, 0, 0), dp.ParameterAddress)).FirstOrDefault() is IParameter)
                    {
                        var result = await new ReadParameterValueBytesWorkflow(this.EngpPackageIdProvider.Value, 20087, 0).ExecuteAsync(getEngpDeviceResult.Data, null, this.CancellationToken);
                        if (result != null && result.Successful)
                        {
                            if (result.Data != null && result.Data.Length == 2)
                            {
                                // The two bytes are read as an unsigned 16-bit value and divided
                                // by 1000; a raw value of 24000 gives 24.0 V.
                                uelsen = BitConverter.ToUInt16(result.Data, 0) / 1000.0;
                            }
                        }
                    }

                    // The U_elsen series is added even when its parameter is absent, so it is
                    // always Series[0].
                    LineSeries seriesIn1 = new LineSeries { Title = "U_elsen", Color = OxyColor.FromRgb(249, 166, 2) };
                    seriesIn1.Points.Add(new DataPoint(0, uelsen));

                    // U_load exists only when the device has parameter 20088.
                    // BackgroundVoltageUpdate detects it through Series.Count > 1.
                    LineSeries seriesIn2 = null;
                    if (this.ApDevice?.Value?.GetDeviceParameters(dp => object.Equals(new APDDParameterAddress(20088, 0, 0), dp.ParameterAddress)).FirstOrDefault() is IParameter)
                    {
                        var result = await new ReadParameterValueBytesWorkflow(this.EngpPackageIdProvider.Value, 20088, 0).ExecuteAsync(getEngpDeviceResult.Data, null, this.CancellationToken);
                        if (result != null && result.Successful)
                        {
                            if (result.Data != null && result.Data.Length == 2)
                            {
                                uload = BitConverter.ToUInt16(result.Data, 0) / 1000.0;
                            }
                        }

                        seriesIn2 = new LineSeries { Title = "U_load", Color = OxyColor.FromRgb(0, 97, 62) };
                        seriesIn2.Points.Add(new DataPoint(0, uload));
                    }

                    tmpModel1.Title = LocalizedTexts.CPX_AP_DebugVoltageMeasurementModuleText + this.ApDevice?.Value?.ApAddress;
                    tmpModel1.Series.Add(seriesIn1);
                    if (seriesIn2 != null)
                    {
                        tmpModel1.Series.Add(seriesIn2);
                    }

                    copyList.Add(new VoltageModule(this.ApDevice.Value.ApAddress, tmpModel1));

                    // Each call puts exactly one module in the list, and assigning a new
                    // collection raises the VoltageModelList notification.
                    this.VoltageModelList = new ObservableCollection<VoltageModule>(copyList);

                    if (initTimer)
                    {
                        this._dateStartTime = DateTime.Now;
                        this._voltageTimer = new Timer { Interval = this.Voltage_UpdateTime };

                        // Redraw throttling. Below 1000 ms, 250 ms gives 1000 / 250 = 4, and the
                        // counter then redraws on every fifth tick. At 1000 ms or more the value 0
                        // means a redraw on every tick.
                        if (this.Voltage_UpdateTime < 1000)
                        {
                            this.Voltage_UpdatePlotTime = 1000 / this.Voltage_UpdateTime;
                        }
                        else
                        {
                            this.Voltage_UpdatePlotTime = 0;
                        }

                        this._voltageUpdatePlotTimeTmp = 0;
                        // Created fresh for each run, so each run starts with the count free.
                        this._voltageMeasurementSemaphore = new Semaphore(1, 1);

                        this._voltageTimer.Enabled = true;
                        this._voltageTimer.Elapsed += (src, e) => this.BackgroundVoltageUpdate(src, e);
                    }
                }
                catch (Exception)
                {
                    this.ClearVoltageTimer();
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread for each tick. It returns at once if the semaphore is gone or a
        /// previous tick still holds it, so ticks never overlap. The local copy makes the finally
        /// block release the same semaphore even if ClearVoltageTimer nulls the field meanwhile.
        /// </summary>
        private async void BackgroundVoltageUpdate(object source, ElapsedEventArgs e)
        {
            var voltageMeasurementSemaphore = this._voltageMeasurementSemaphore;
            if (voltageMeasurementSemaphore == null || !voltageMeasurementSemaphore.WaitOne(0))
            {
                return;
            }

            try
            {
                var engineeringComponent = this.DeviceComponentConfigurationManager.Value.GetEngineeringComponent(this.ApDevice?.Value);
                var onlineDeviceManager = this.OnlineDeviceManager?.Value;
                // Early returns still pass through finally and release the semaphore.
                if (onlineDeviceManager == null)
                {
                    return;
                }

                var getEngpDeviceResult = await onlineDeviceManager.GetEngpDeviceAsync(engineeringComponent, this.CancellationToken);
                if (getEngpDeviceResult == null)
                {
                    return;
                }

                if (this.ApDevice == null)
                {
                    return;
                }

                // The x value is the seconds since the measurement started, taken from the tick's
                // SignalTime rather than the current time.
                var dSecondsSinceStart = (e.SignalTime - this._dateStartTime).TotalSeconds;
                for (var i = 0; i < this.VoltageModelList.Count; i++)
                {
                    // Widens the x axis by 50 s once the elapsed time reaches its maximum; at 50 s
                    // the range becomes 0 to 100 s. It grows by at most one step per tick.
                    if (dSecondsSinceStart >= this.VoltageModelList[i].VoltageModel.Axes.OfType <LinearAxis>().First(a => a.Key == "xAxis").Maximum)
                    {
                        this.VoltageModelList[i].VoltageModel.Axes.OfType<LinearAxis>().First(a => a.Key == "xAxis").Maximum += 50;
                    }

                    var uelsen = -1.0;
                    {
                        var result = await new ReadParameterValueBytesWorkflow(this.EngpPackageIdProvider.Value, 20087, 0).ExecuteAsync(getEngpDeviceResult.Data, null, this.CancellationToken);
                        if (result != null && result.Successful)
                        {
                            if (result.Data != null && result.Data.Length == 2)
                            {
                                uelsen = BitConverter.ToUInt16(result.Data, 0) / 1000.0;
                            }
                        }
                        else
                        {
                            // A failed U_elsen read stops the measurement from inside the tick:
                            // the flag and button are reset and the timer is disposed. The
                            // semaphore is not disposed here and is released in finally.
                            this.VoltageStartButton = LocalizedTexts.CPX_AP_DebugStartVoltageMeasurementButton_Text;
                            this._isVoltageMeasurement = false;
                            this._voltageTimer.Enabled = false;
                            this._voltageTimer.Stop();
                            this._voltageTimer.Dispose();
                            this._voltageTimer = null;
                            return;
                        }
                    }

                    (this.VoltageModelList[i].VoltageModel.Series[0] as LineSeries).Points.Add(new DataPoint(dSecondsSinceStart, uelsen));

                    // U_load is read only when the plot has a second series. A failed U_load read
                    // plots -1.0 and does not stop the measurement.
                    if (this.VoltageModelList[i].VoltageModel.Series.Count > 1)
                    {
                        var uload = -1.0;
                        {
                            var result = await new ReadParameterValueBytesWorkflow(this.EngpPackageIdProvider.Value, 20088, 0).ExecuteAsync(getEngpDeviceResult.Data, null, this.CancellationToken);
                            if (result != null && result.Successful)
                            {
                                if (result.Data != null && result.Data.Length == 2)
                                {
                                    uload = BitConverter.ToUInt16(result.Data, 0) / 1000.0;
                                }
                            }
                        }

                        (this.VoltageModelList[i].VoltageModel.Series[1] as LineSeries).Points.Add(new DataPoint(dSecondsSinceStart, uload));
                    }

                    // The counter is reset only after a redraw.
                    if (this.Voltage_UpdatePlotTime > 0)
                    {
                        if (this._voltageUpdatePlotTimeTmp >= this.Voltage_UpdatePlotTime)
                        {
                            this.VoltageModelList[i].VoltageModel.InvalidatePlot(true);
                            this.VoltageModelList[i].UpdateVoltageModel();
                            this._voltageUpdatePlotTimeTmp = 0;
                        }
                        else
                        {
                            this._voltageUpdatePlotTimeTmp++;
                        }
                    }
                    else
                    {
                        this.VoltageModelList[i].VoltageModel.InvalidatePlot(true);
                        this.VoltageModelList[i].UpdateVoltageModel();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Exception in BackgroundVoltageUpdate: {ex}");
            }
            finally
            {
                voltageMeasurementSemaphore.Release();
            }
        }

        /// <summary>
        /// Falls back to CancellationToken.None when no provider delegate is set, so the reads then
        /// cannot be cancelled.
        /// </summary>
        private CancellationToken CancellationToken => this.GetCancellationToken?.Invoke() ?? CancellationToken.None;

        public ICommand ExportVoltageCommand => new RelayCommand(o => { this.ExportVoltageMeasurement(); });

        /// <summary>
        /// Exports Series[0] and, when present, Series[1] of each plot, with one save dialog per
        /// series. An exception thrown outside the file write is shown in an error dialog.
        /// </summary>
        private async void ExportVoltageMeasurement()
        {
            try
            {
                foreach (var viewModel in this.VoltageModelList.Select(vm => vm.VoltageModel).Where(vm => vm.Series != null))
                {
                    if (viewModel.Series.Count > 0)
                    {
                        await this.ExportVoltageLineSeries(viewModel.Series[0] as LineSeries, "Time[s];U_elsen[V]\r\n",
                            LocalizedTexts.DebugVoltageMeasurementProposedUloadExportFileNameText);
                    }

                    if (viewModel.Series.Count > 1)
                    {
                        await this.ExportVoltageLineSeries(viewModel.Series[1] as LineSeries, "Time[s];U_load[V]\r\n",
                            LocalizedTexts.DebugVoltageMeasurementProposedUelsenExportFileNameText);
                    }
                }
            }
            catch (Exception ex)
            {
                await this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Returns without writing when no dialog service exists or the dialog is not confirmed
        /// with OK.
        /// </summary>
        private async Task ExportVoltageLineSeries(LineSeries series, string dataHeader, string proposedExportFileName)
        {
            var saveFileDialog = new FileDialog
            {
                Filter = LocalizedTexts.DebugVoltageMeasurementCSVFileFilterText + " | *.csv",
                FileName = proposedExportFileName,
                Title = LocalizedTexts.DebugVoltageMeasurementExportTitleText
            };

            var dialogService = this.ToolHostDialogService;
            if (dialogService == null)
            {
                return;
            }

            var result = await dialogService.ShowSaveFileDialogAsync(saveFileDialog);
            if (result != DialogResult.OK)
            {
                return;
            }

            // The header is followed by one "x;y" line per point, with numbers formatted by the
            // current culture. With a period as decimal separator, the point (1.5, 24) gives the
            // line "1.5;24".
            var fileContent = series.Points.Aggregate(dataHeader, (current, dataPoint) => current + (dataPoint.X + ";" + dataPoint.Y + "\r\n"));

            try
            {
                // A write failure is shown as an error dialog instead of propagating to the
                // caller.
                System.IO.File.WriteAllText(saveFileDialog.FileName, fileContent);
            }
            catch (Exception ex)
            {
                await dialogService.ShowMessageDialogAsync(ex.Message,
                    LocalizedTexts.MessageControlErrorText, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        private async Task ShowErrorMessage(Exception ex)
        {
            var dialogService = this.ToolHostDialogService;
            if (dialogService != null)
            {
                await dialogService.ShowMessageDialogAsync(ex.Message, LocalizedTexts.MessageControlErrorText, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// Resolved through the HostDialogService delegate on each access, and null when no
        /// delegate is set.
        /// </summary>
        private Commissioning.Common.UI.WPF.Interfaces.HostDialogService.IToolHostDialogService ToolHostDialogService => this.HostDialogService?.Invoke();
        /// <summary>
        /// Nothing in this class assigns these service properties; they are set from outside.
        /// </summary>
        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
        public Func<CancellationToken> GetCancellationToken { get; set; }
        public Func<Commissioning.Common.UI.WPF.Interfaces.HostDialogService.IToolHostDialogService> HostDialogService { get; set; }
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
        public ILazyRequest<Zallevia.Engp.Contract.IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }
    }
}
