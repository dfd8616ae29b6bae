/*
 * Hosts a device scan panel: a scan button and a device-family combo choose which device types to
 * scan for, and both a click and a combo change send a ChangeDeviceTypesToScan command through the
 * service provider. Results show in either a list view or a graphic view stacked in the same
 * panel. Selection in one view is mirrored into the other and summarized in a properties text box
 * that is bound to a global variable. A progress bar reflects progress and busy state, using
 * marquee style or a background thread that cycles the value. Scanning, translated texts and the
 * property variable all wait until a service provider is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.ServiceProviderCommands;

using UserControl = Zallevia.EditorSDK.Forms.UserControl;

namespace Zallevia.Scan.Forms
{
    public class ScanUserControl : UserControl, IControlView
    {
        /// <summary>
        /// Member names are stored as strings in the ACTIVE_VIEW setting and compared by name when
        /// the view is restored.
        /// </summary>
        private enum View
        {
            Detail,
            Graphic
        }

        private const string ACTIVE_VIEW = "ActiveView";
        /// <summary>
        /// Maps a device type's display name to every distinct device type with that name; the
        /// combo shows one entry per key, and SelectedDeviceTypesToScanFor looks the selected entry
        /// up here.
        /// </summary>
        private readonly Dictionary<string, List<IDeviceType>> _deviceTypeDictionary = new Dictionary<string, List<IDeviceType>>();
        /// <summary>
        /// Created and registered as a global variable only when a service provider is assigned;
        /// the properties text box refers to it through its ValueVar name "DevicePropertyVar".
        /// </summary>
        private Zallevia.EditorSDK.Data.SimpleVar devicePropertyVar;

        private IList<IDeviceType> deviceTypesToScanFor;

        private ScanHandlerContainer scanHandlerContainer;
        private bool enableDevicesToScanForSelection;
        /// <summary>
        /// Designer left edge of the progress bar, captured in the constructor before
        /// UpdateVisibility moves it, so it can be restored when the graphic view is enabled again.
        /// </summary>
        private readonly int progressBarLeft;

        private Thread progressThread;
        /// <summary>
        /// Loop flag for the fallback progress thread; it is cleared before stop is set so the
        /// thread exits after its current wait.
        /// </summary>
        private bool inProgress;
        private AutoResetEvent stop;
        /// <summary>
        /// Holds the label's initial designer text, which is used as the translation key for the
        /// no-device message.
        /// </summary>
        private string nothingScannedLabelKey;
        private bool _enableGraphic;
        private bool _showFavorites;

        private Zallevia.EditorSDK.Forms.Button buttonScan;
        private Zallevia.EditorSDK.Forms.ComboBox deviceFamilyCombo;
        private System.Windows.Forms.ProgressBar commandProgress;
        private ScanUserControlDeviceGraphic deviceDrawer;
        private ScanUserControlDeviceList devices;
        private System.Windows.Forms.Panel panel;
        private Zallevia.EditorSDK.Forms.TextBox devicePropertiesTextBox;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel devicePanel;
        private System.Windows.Forms.RadioButton viewDetail;
        private Zallevia.EditorSDK.Forms.RadioButton viewGrafic;
        private Zallevia.EditorSDK.Forms.Label nothingScannedLabel;

        [DefaultValue(true)]
        [Browsable(true)]
        public bool EnableGraphic
        {
            get { return _enableGraphic; }
            // Only a real change re-runs UpdateVisibility.
            set
            {
                if (value != _enableGraphic)
                {
                    _enableGraphic = value;
                    UpdateVisibility();
                }
            }
        }

        public bool ShowFavorites
        {
            get { return _showFavorites; }
            set
            {
                // The early return means the constructor's assignment of true, with the backing
                // field still false, is what first pushes the setting into both views.
                if (_showFavorites == value) return;
                _showFavorites = value;
                devices.ShowFavorites = _showFavorites;
                deviceDrawer.ShowFavorites = _showFavorites;
            }
        }

        private void UpdateVisibility()
        {
            viewDetail.Visible = EnableGraphic;
            viewGrafic.Visible = EnableGraphic;
            // Outside the process named devenv, the stored ACTIVE_VIEW setting decides the
            // starting view; with graphics disabled the detail list is forced. Inside devenv,
            // Settings is not read and the list simply stays visible.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
                devices.Visible = viewDetail.Checked = !EnableGraphic || Settings.Get(ACTIVE_VIEW).GetStringValue() == Enum.GetName(typeof(View), View.Detail);
            else
                devices.Visible = true;
            deviceDrawer.Visible = viewGrafic.Checked = !viewDetail.Checked;
            // The right edge stays fixed while the left edge moves. Example: the designer right is
            // 351 + 473 = 824; with graphics off the left becomes viewDetail's X of 221, so the
            // width becomes 603 and the bar covers the hidden radio buttons' space.
            int right = commandProgress.Right;
            commandProgress.Left = EnableGraphic ? progressBarLeft : viewDetail.Location.X;
            commandProgress.Width = right - commandProgress.Left;
        }

        public int DevicePropertiesWidth
        {
            get { return devicePropertiesTextBox.Width; }
            set { devicePropertiesTextBox.Width = value; }
        }

        public bool ViewDeviceProperties
        {
            get { return splitter.Visible; }
            set
            {
                splitter.Visible = value;
                devicePropertiesTextBox.Visible = value;
            }
        }

        public int MinProgressValue { get { return commandProgress.Minimum; } set { commandProgress.Minimum = value; } }
        public bool ShowToolTips { get { return devices.ShowToolTips; } set { devices.ShowToolTips = value; deviceDrawer.ShowToolTips = value; } }
        public bool MultiselectionEnable { get { return devices.EnableMultiSelection; } set { devices.EnableMultiSelection = value; deviceDrawer.EnableMultiSelection = value; } }
        public bool DisableFirmwareCheckOnDownload { get { return devices.DisableFirmwareCheckOnDownload; } set { devices.DisableFirmwareCheckOnDownload = value; deviceDrawer.DisableFirmwareCheckOnDownload = value; } }
        public bool EnableDevicesToScanForSelection { get { return enableDevicesToScanForSelection; } set { enableDevicesToScanForSelection = value; this.deviceFamilyCombo.Enabled = value; } }

        public ScanHandlerContainer ScanHandlerContainer
        {
            get { return scanHandlerContainer; }
            set
            {
                // Moves the ScanningChanged subscription from the old container to the new one, so
                // only the current container updates the no-device label; the list view gets the
                // same container.
                if (scanHandlerContainer != null) scanHandlerContainer.ScanningChanged -= scanHandlerContainer_ScanningChanged;
                scanHandlerContainer = value;
                if (scanHandlerContainer != null) scanHandlerContainer.ScanningChanged += scanHandlerContainer_ScanningChanged;
                devices.ScanHandlerContainer = value;
            }
        }

        void scanHandlerContainer_ScanningChanged(object sender, EventArgs e)
        {
            // ScanningChanged may come from a non-UI thread, so the label update is queued onto
            // the UI thread.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(UpdateLabelVisibility));
            else
                UpdateLabelVisibility();
        }

        private void UpdateLabelVisibility()
        {
            // The label has the same bounds as the device panel and is added last, which puts it
            // at the back of the z-order, so it must be brought to the front explicitly to cover
            // the panel when nothing has been scanned.
            nothingScannedLabel.Visible = !scanHandlerContainer.Scanning && scanHandlerContainer.GetScannedDevices().Count == 0;
            if (nothingScannedLabel.Visible)
                nothingScannedLabel.BringToFront();
            else
                nothingScannedLabel.SendToBack();
        }

        /// <summary>
        /// Selects a combo entry that matches the given types with Scan detached, so changing the
        /// selection here never triggers a scan by itself.
        /// </summary>
        public IList<IDeviceType> DeviceTypesToScanFor
        {
            get { return deviceTypesToScanFor; }
            set
            {
                deviceTypesToScanFor = value;
                // Null clears the combo selection.
                if (deviceTypesToScanFor == null)
                {
                    deviceFamilyCombo.SelectedIndexChanged -= Scan;
                    deviceFamilyCombo.SelectedIndex = -1;
                    deviceFamilyCombo.SelectedIndexChanged += Scan;
                    return;
                }

                bool isScanAll = false;
                var noScanAll = new List<IDeviceType>();
                foreach (var deviceTypeToScanFor in deviceTypesToScanFor)
                {
                    if (deviceTypeToScanFor.ScanAll) isScanAll = true;
                    else noScanAll.Add(deviceTypeToScanFor);
                }

                // When every given type has ScanAll set, entry 0 (the all-devices entry) is
                // selected; an empty list leaves the selection unchanged.
                if (noScanAll.Count == 0)
                {
                    if (isScanAll)
                    {
                        deviceFamilyCombo.SelectedIndexChanged -= Scan;
                        deviceFamilyCombo.SelectedIndex = 0;
                        deviceFamilyCombo.SelectedIndexChanged += Scan;
                    }
                }
                else
                {
                    deviceFamilyCombo.SelectedIndexChanged -= Scan;
                    // search first occurance
                    foreach (var dType in noScanAll)
                    {
                        var index = deviceFamilyCombo.Items.IndexOf(dType.ToString());
                        // The check skips index 0, the all-devices entry. If no name matches, the
                        // previous selection is kept.
                        if (index > 0)
                        {
                            deviceFamilyCombo.SelectedIndex = index;
                            break;
                        }
                    }
                    deviceFamilyCombo.SelectedIndexChanged += Scan;
                }
            }
        }

        public IList<IDeviceType> SelectedDeviceTypesToScanFor
        {
            get
            {
                // Throws KeyNotFoundException if the selected entry's text is not a dictionary
                // key; an empty selection yields an empty list, and the result is read-only.
                var x = deviceFamilyCombo.SelectedItem != null
                    ? _deviceTypeDictionary[deviceFamilyCombo.SelectedItem.ToString()]
                    : new List<IDeviceType>();

                return x.AsReadOnly();
            }
        }

        public override IEditorServiceProvider ServiceProvider
        {
            get { return base.ServiceProvider; }
            set
            {
                // Detaches from the old translation table before switching providers, so a
                // replaced provider no longer calls back into this control.
                if (base.ServiceProvider != null)
                    base.ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;
                var transTable = value != null ? value.TransTable : null;
                // Registers the label's text as a translation key, with a default entry, only if
                // the table does not already contain it.
                if (transTable != null && !transTable.Contains(nothingScannedLabelKey))
                    transTable.Add(new Zallevia.EditorSDK.Translation.TranslationItem(new[] { "Kein Gerät gefunden - überprüfen Sie bitte die Ethernetverbindung und führen Sie den Scan erneut aus!" }, nothingScannedLabelKey));
                InitializeVariables(value);

                base.ServiceProvider = value;
                if (base.ServiceProvider != null)
                {
                    // Runs after base.ServiceProvider is set because both the placeholder text and
                    // the all-devices entry are translated through ServiceProvider.
                    SetStandardDevicePropertiesText();
                    TransTableLanguageChanged(null, null);
                    base.ServiceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;
                }
            }
        }
        public ScanUserControl()
        {
            InitializeComponent();
            ShowFavorites = true;
            progressThread = null;
            // Must be read right after InitializeComponent and before UpdateVisibility changes the
            // left edge.
            this.progressBarLeft = commandProgress.Left;
            this.devicePropertiesTextBox.BackColor = this.devices.BackColor;
            // Registering the ACTIVE_VIEW default is skipped in the process named devenv, matching
            // UpdateVisibility, which does not read the setting there.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
                InitializeSettings();
            InitializeHelp();
            InitializeDeviceFamilyComboBox();

            viewDetail.CheckedChanged += CheckedChanged;
            devices.SelectionChanged += DeviceListSelectionChanged;
            deviceDrawer.SelectionChanged += DeviceGraphicSelectionChanged;

            // Sets the field directly because the EnableGraphic setter would ignore a value equal
            // to the field, then applies the visibility explicitly.
            _enableGraphic = true;
            UpdateVisibility();
            nothingScannedLabelKey = nothingScannedLabel.Text;
        }

        protected override void InitSP()
        {
            base.InitSP();
            deviceDrawer.ServiceProvider = ServiceProvider;
        }

        private void InitializeHelp()
        {
            buttonScan.HelpInfo.Bookmark = " ";
            buttonScan.HelpInfo.HelpFile = "Dialog_DeviceManager";
            deviceFamilyCombo.HelpInfo.HelpFile = "Dialog_DeviceManager";
            deviceFamilyCombo.HelpInfo.Bookmark = " ";
            devices.HelpInfo.HelpFile = "Dialog_DeviceManager";
            devices.HelpInfo.Bookmark = " ";
        }

        private void InitializeDeviceFamilyComboBox()
        {
            deviceFamilyCombo.SelectedIndexChanged -= Scan;
            deviceFamilyCombo.Items.Clear();
            // A parameterless DeviceType becomes combo entry 0, the all-devices entry that
            // TransTableLanguageChanged later replaces with a translated one.
            AddDevices(new List<IDeviceType> { new DeviceType() });
            deviceFamilyCombo.SelectedIndex = 0;
            deviceFamilyCombo.SelectedIndexChanged += Scan;
        }

        /// <summary>
        /// Adds the ACTIVE_VIEW setting with Detail as default only if it is not already present,
        /// so a stored choice is kept.
        /// </summary>
        private static void InitializeSettings()
        {
            if (!Settings.Contains(ACTIVE_VIEW))
            {
                Setting s = new Setting(ACTIVE_VIEW, typeof(string));
                s.DefaultValue = Enum.GetName(typeof(View), View.Detail);
                Settings.Add(s);
            }
        }

        /// <summary>
        /// Rebuilds combo entry 0 under the current language while keeping the selected index; Scan
        /// is detached so a language switch does not start a scan. The entry must already exist,
        /// because it is removed first.
        /// </summary>
        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            SetStandardDevicePropertiesText();
            var s = deviceFamilyCombo.SelectedIndex;
            deviceFamilyCombo.SelectedIndexChanged -= Scan;
            deviceFamilyCombo.Items.RemoveAt(0);
            string name = ServiceProvider.TransTable.Translate("All Devices");
            var allDevices = new DeviceType(name);
            // Removing the key first lets a repeated call with the same translated name re-add it
            // without a duplicate-key exception.
            _deviceTypeDictionary.Remove(allDevices.ToString());
            _deviceTypeDictionary.Add(allDevices.ToString(), new List<IDeviceType> { allDevices });
            deviceFamilyCombo.Items.Insert(0, allDevices);

            deviceFamilyCombo.SelectedIndex = s;
            deviceFamilyCombo.SelectedIndexChanged += Scan;
        }

        /// <summary>
        /// Groups types by display name: a type equal to one already under its name is skipped, and
        /// a new name adds one combo entry as a string. Example: two different types that both
        /// display as "X" give one "X" entry whose dictionary list holds both, so selecting it
        /// scans for both.
        /// </summary>
        public void AddDevices(IList<IDeviceType> deviceTypes)
        {
            foreach (var deviceType in deviceTypes)
            {
                List<IDeviceType> devicesWithSameName;
                if (!_deviceTypeDictionary.TryGetValue(deviceType.ToString(), out devicesWithSameName))
                {
                    devicesWithSameName = new List<IDeviceType>();
                    _deviceTypeDictionary.Add(deviceType.ToString(), devicesWithSameName);
                }

                if (devicesWithSameName.Contains(deviceType))
                {
                    continue;
                }

                devicesWithSameName.Add(deviceType);
                if (!deviceFamilyCombo.Items.Contains(deviceType.ToString()))
                    deviceFamilyCombo.Items.Add(deviceType.ToString());
            }
        }

        /// <summary>
        /// Resets the combo and dictionary to the single all-devices entry and selects it, with
        /// Scan detached so no scan is sent.
        /// </summary>
        public void ClearDevices()
        {
            deviceFamilyCombo.SelectedIndexChanged -= Scan;
            deviceFamilyCombo.Items.Clear();
            _deviceTypeDictionary.Clear();
            AddDevices(new List<IDeviceType>{new DeviceType()});
            deviceFamilyCombo.SelectedIndex = 0;
            deviceFamilyCombo.SelectedIndexChanged += Scan;
        }

        public List<ScanInformationVar> GetSelectedDevices()
        {
            // Reads the selection from whichever view is active, based on the detail radio button.
            return viewDetail.Checked ? devices.GetSelectedDevices() : deviceDrawer.GetSelectedDevices();
        }

        public void SetCommandHandler(ICommandHandler commandHandler)
        {
            devices.SetCommandHandler(commandHandler);
            deviceDrawer.SetCommandHandler(commandHandler);
        }

        /// <summary>
        /// From another thread, two calls are queued in order, setting the value and then
        /// repainting the bar; on the UI thread the whole control is repainted synchronously.
        /// </summary>
        public void SetProgressValue(double currentValue)
        {
            if (InvokeRequired)
            {
                commandProgress.BeginInvoke(new MethodInvoker(() => SetProgressBarValue(currentValue)));
                commandProgress.BeginInvoke(new MethodInvoker(() => commandProgress.Update()));
            }
            else
            {
                SetProgressBarValue(currentValue);
                Update();
            }
        }

        public void SetBusy(bool busy)
        {
            if (InvokeRequired)
                commandProgress.BeginInvoke(new MethodInvoker(() => InnerSetBusy(busy)));
            else
                InnerSetBusy(busy);
        }

        /// <summary>
        /// Fallback animation when visual styles are off: steps the value by 0.1 from 0, about
        /// every 100 ms, and wraps to 0 once it passes 1. Because of floating-point accumulation,
        /// the tenth step is just under 1 and is shown; the eleventh wraps. The wait returns early
        /// when stop is set.
        /// </summary>
        private void ProgressThread()
        {
            double currentValue = 0;
            while (inProgress)
            {
                SetProgressValue(currentValue);
                currentValue += 0.1;
                if (currentValue > 1) currentValue = 0;
                stop.WaitOne(100, false);
            }
        }

        private void InnerSetBusy(bool busy)
        {
            // With visual styles the bar's own marquee style shows busy state; otherwise a
            // background thread animates block values.
            if (Application.RenderWithVisualStyles)
            {
                commandProgress.Style = busy ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            }
            else
            {
                // Only one animation thread runs; a second busy call while one exists does
                // nothing.
                if (busy && progressThread == null)
                {
                    progressThread = new Thread(ProgressThread);
                    progressThread.IsBackground = true;
                    stop = new AutoResetEvent(false);
                    inProgress = true;
                    commandProgress.Minimum = 0;
                    commandProgress.Maximum = 100;
                    commandProgress.Style = ProgressBarStyle.Blocks;
                    progressThread.Start();
                }

                if (!busy && progressThread != null)
                {
                    // The flag is cleared before the event is set so the woken thread leaves its
                    // loop; Join waits for it to finish before the event is closed and the thread
                    // reference cleared.
                    inProgress = false;
                    stop.Set();
                    progressThread.Join();
                    stop.Close();
                    progressThread = null;
                }
            }
        }
        #region event handler part
        /// <summary>
        /// Disables scanning controls for the duration of a command and forwards the notification
        /// to both views; AfterCommand undoes this.
        /// </summary>
        public void BeforeCommand(Commands command)
        {
            EnableScanning(false, command);
            devices.BeforeCommand(command);
            deviceDrawer.BeforeCommand(command);
        }

        public void AfterCommand(Commands command)
        {
            EnableScanning(true, command);
            devices.AfterCommand(command);
            deviceDrawer.AfterCommand(command);
        }
        #endregion

        #region cross-thread enable/disable buttons
        private delegate void EnableDelegate(bool enable, Commands command);

        private void EnableScanButton(bool enable, Commands command)
        {
            buttonScan.Enabled = enable;
        }

        private void SetProgressBarValue(double value)
        {
            // Value is a fraction of the range: with Maximum 100, 0.35 gives 35. The result must
            // lie within Minimum and Maximum, or the progress bar rejects it.
            commandProgress.Value = (int)(commandProgress.Maximum * value);
            DateTime now = DateTime.Now;
            Debug.WriteLine(string.Format("ScanUserControl (SetProgressValue - Invoke): {0}, {1}-{2}", value, now, now.Millisecond));
        }

        private void EnableDeviceFamilySelection(bool enable, Commands command)
        {
            // Re-enabling after a command still respects EnableDevicesToScanForSelection, so a
            // combo switched off by that property stays disabled.
            deviceFamilyCombo.Enabled = enable && EnableDevicesToScanForSelection;
        }

        private void EnableScanning(bool enable, Commands command)
        {
            // A finished command resets the bar to 0.
            if (enable) SetProgressValue(0);

            if (buttonScan.InvokeRequired)
                buttonScan.BeginInvoke(new EnableDelegate(EnableScanButton), enable, command);
            else
                EnableScanButton(enable, command);

            if (deviceFamilyCombo.InvokeRequired)
                deviceFamilyCombo.BeginInvoke(new EnableDelegate(EnableDeviceFamilySelection), enable, command);
            else
                EnableDeviceFamilySelection(enable, command);

            // When a Reset command starts, the properties box returns to its placeholder, queued
            // onto the UI thread if needed.
            if (!enable && command == Commands.Reset)
            {
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(SetStandardDevicePropertiesText));
                else
                    SetStandardDevicePropertiesText();
            }
        }
        #endregion

        #region deviceProperty textBox handling

        private void SetDevicePropertyText(List<ScanInformationVar> selectedDevices)
        {
            // Only a single selection shows that device's details, left-aligned; zero or several
            // devices show the centered placeholder.
            if (selectedDevices.Count == 1)
            {
                devicePropertyVar.Value = selectedDevices[0].GetDisplayString(false);
                devicePropertiesTextBox.TextAlign = HorizontalAlignment.Left;
            }
            else
                SetStandardDevicePropertiesText();
        }

        private void SetStandardDevicePropertiesText()
        {
            // Without a service provider only the alignment changes, because the text needs the
            // translation table.
            if (ServiceProvider != null)
                devicePropertyVar.Value = "[" + ServiceProvider.TransTable.Translate("DeviceProperties") + "]";
            devicePropertiesTextBox.TextAlign = HorizontalAlignment.Center;
        }

        private void InitializeVariables(IEditorServiceProvider serviceProvider)
        {
            // A new variable is created and registered for each non-null provider assignment; a
            // null provider leaves the previous variable in place.
            if (serviceProvider != null)
            {
                devicePropertyVar = new SimpleVar(typeof(string), "DevicePropertyVar");
                serviceProvider.GlobalVariables.Add(devicePropertyVar);
            }
        }

        #endregion

        #region event handling
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Shared tail of both view handlers: updates the properties text and then raises this
        /// control's SelectionChanged.
        /// </summary>
        private void DevicesSelectionChange(Object sender, DeviceSelectionEventArgs e)
        {
            if (e.Devices.Count == 0)
                SetStandardDevicePropertiesText();
            else
                SetDevicePropertyText(e.Devices);
            OnSelectionChanged();
        }

        protected virtual void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors the list selection into the graphic view; its handler is detached around
        /// SetSelection so the mirrored change does not call back into this pair of handlers and
        /// loop.
        /// </summary>
        private void DeviceListSelectionChanged(Object sender, DeviceSelectionEventArgs e)
        {
            SetDevicePropertyText(e.Devices);

            deviceDrawer.SelectionChanged -= DeviceGraphicSelectionChanged;
            deviceDrawer.SetSelection(e.Devices);
            deviceDrawer.SelectionChanged += DeviceGraphicSelectionChanged;

            DevicesSelectionChange(sender, e);
        }

        /// <summary>
        /// Mirror of DeviceListSelectionChanged in the other direction, with the list view's
        /// handler detached while its selection is set.
        /// </summary>
        private void DeviceGraphicSelectionChanged(Object sender, DeviceSelectionEventArgs e)
        {
            SetDevicePropertyText(e.Devices);

            devices.SelectionChanged -= DeviceListSelectionChanged;
            devices.SetSelection(e.Devices);
            devices.SelectionChanged += DeviceListSelectionChanged;

            DevicesSelectionChange(sender, e);
        }

        /// <summary>
        /// Switches the visible view and stores the choice only when graphics are enabled, so a
        /// forced detail view is never saved as the preference.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            devices.Visible = viewDetail.Checked;
            deviceDrawer.Visible = !viewDetail.Checked;
            if (_enableGraphic) Settings.Get(ACTIVE_VIEW).SetValue(devices.Visible ? Enum.GetName(typeof(View), View.Detail) : Enum.GetName(typeof(View), View.Graphic), "");
        }

        /// <summary>
        /// Handles both the scan button and combo selection changes: it stores the selected types
        /// in the field, bypassing the DeviceTypesToScanFor setter so the combo is not reselected,
        /// and sends them as a command. Without a service provider nothing happens.
        /// </summary>
        private void Scan(object sender, EventArgs e)
        {
            if (ServiceProvider == null) return;
            deviceTypesToScanFor = SelectedDeviceTypesToScanFor;
            ServiceProvider.SendCommand(Enum.GetName(typeof (ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ChangeDeviceTypesToScan),
                                        new Zallevia.EditorSDK.CommandEventArgs(new CommandParameterDeviceTypes(deviceTypesToScanFor)));
        }
        #endregion

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes handlers from the container and the translation table, since their
                // events would otherwise keep referencing this control.
                if (scanHandlerContainer != null)
                    scanHandlerContainer.ScanningChanged -= scanHandlerContainer_ScanningChanged;
                if (base.ServiceProvider != null)
                    base.ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;
                if (components != null)
                {
                    devices.SelectionChanged -= DeviceListSelectionChanged;
                    deviceDrawer.SelectionChanged -= DeviceGraphicSelectionChanged;
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Initialise the UI elements
        /// <summary>
        /// Builds the layout. The device panel fills the area left of a right-docked splitter and
        /// properties box, and holds both views docked to fill, with only one shown at a time. The
        /// no-device label covers the same rectangle as the outer panel. Both the scan button and
        /// the combo are wired to Scan here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buttonScan = new Zallevia.EditorSDK.Forms.Button();
            deviceFamilyCombo = new Zallevia.EditorSDK.Forms.ComboBox();
            commandProgress = new System.Windows.Forms.ProgressBar();
            panel = new System.Windows.Forms.Panel();
            devicePanel = new System.Windows.Forms.Panel();
            deviceDrawer = new ScanUserControlDeviceGraphic();
            devices = new ScanUserControlDeviceList();
            splitter = new System.Windows.Forms.Splitter();
            devicePropertiesTextBox = new Zallevia.EditorSDK.Forms.TextBox();
            viewDetail = new System.Windows.Forms.RadioButton();
            viewGrafic = new Zallevia.EditorSDK.Forms.RadioButton();
            nothingScannedLabel = new Zallevia.EditorSDK.Forms.Label();
            panel.SuspendLayout();
            devicePanel.SuspendLayout();
            SuspendLayout();
            // 
            // buttonScan
            // 
            buttonScan.Command = null;
            buttonScan.Location = new System.Drawing.Point(8, 8);
            buttonScan.MouseDownCommand = null;
            buttonScan.MouseUpCommand = null;
            buttonScan.Name = "buttonScan";
            buttonScan.Size = new System.Drawing.Size(100, 21);
            buttonScan.TabIndex = 0;
            buttonScan.Text = "Scan for:";
            buttonScan.TranslationKey = "ScanFor";
            buttonScan.Click += Scan;
            // 
            // deviceFamilyCombo
            // 
            deviceFamilyCombo.ComboBoxFilter = null;
            deviceFamilyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            deviceFamilyCombo.Location = new System.Drawing.Point(115, 8);
            deviceFamilyCombo.Name = "deviceFamilyCombo";
            deviceFamilyCombo.Size = new System.Drawing.Size(100, 21);
            deviceFamilyCombo.TabIndex = 1;
            deviceFamilyCombo.Translate = false;
            deviceFamilyCombo.SelectedIndexChanged += Scan;
            // 
            // commandProgress
            // 
            commandProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            commandProgress.BackColor = System.Drawing.Color.White;
            commandProgress.Enabled = false;
            commandProgress.ForeColor = System.Drawing.Color.LimeGreen;
            commandProgress.Location = new System.Drawing.Point(351, 10);
            commandProgress.MarqueeAnimationSpeed = 10;
            commandProgress.Name = "commandProgress";
            commandProgress.Size = new System.Drawing.Size(473, 14);
            commandProgress.TabIndex = 4;
            commandProgress.TabStop = false;
            // 
            // panel
            // 
            panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panel.Controls.Add(devicePanel);
            panel.Controls.Add(splitter);
            panel.Controls.Add(devicePropertiesTextBox);
            panel.Location = new System.Drawing.Point(8, 40);
            panel.Name = "panel";
            panel.Size = new System.Drawing.Size(816, 104);
            panel.TabIndex = 10;
            // 
            // devicePanel
            // 
            devicePanel.Controls.Add(deviceDrawer);
            devicePanel.Controls.Add(devices);
            devicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            devicePanel.Location = new System.Drawing.Point(0, 0);
            devicePanel.Name = "devicePanel";
            devicePanel.Size = new System.Drawing.Size(589, 104);
            devicePanel.TabIndex = 4;
            // 
            // deviceDrawer
            // 
            deviceDrawer.AutoScroll = true;
            deviceDrawer.BackColor = System.Drawing.Color.White;
            deviceDrawer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            deviceDrawer.Command = null;
            deviceDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            deviceDrawer.EnableMultiSelection = false;
            deviceDrawer.LinkedVar = null;
            deviceDrawer.Location = new System.Drawing.Point(0, 0);
            deviceDrawer.Name = "deviceDrawer";
            deviceDrawer.ScanHandlerContainer = null;
            deviceDrawer.ShowToolTips = false;
            deviceDrawer.Size = new System.Drawing.Size(589, 104);
            deviceDrawer.TabIndex = 3;
            // 
            // devices
            // 
            devices.BackColor = System.Drawing.SystemColors.Window;
            devices.Command = null;
            devices.Dock = System.Windows.Forms.DockStyle.Fill;
            devices.EnableMultiSelection = true;
            devices.LinkedVar = null;
            devices.Location = new System.Drawing.Point(0, 0);
            devices.Name = "devices";
            devices.ScanHandlerContainer = null;
            devices.ShowToolTips = true;
            devices.Size = new System.Drawing.Size(589, 104);
            devices.TabIndex = 2;
            // 
            // splitter
            // 
            splitter.Dock = System.Windows.Forms.DockStyle.Right;
            splitter.Location = new System.Drawing.Point(589, 0);
            splitter.Name = "splitter";
            splitter.Size = new System.Drawing.Size(3, 104);
            splitter.TabIndex = 1;
            splitter.TabStop = false;
            // 
            // devicePropertiesTextBox
            // 
            devicePropertiesTextBox.BackColor = System.Drawing.SystemColors.Control;
            devicePropertiesTextBox.DisplayFormat.ReadOnly = false;
            devicePropertiesTextBox.Dock = System.Windows.Forms.DockStyle.Right;
            devicePropertiesTextBox.EditFormat.ReadOnly = false;
            devicePropertiesTextBox.Location = new System.Drawing.Point(592, 0);
            devicePropertiesTextBox.Multiline = true;
            devicePropertiesTextBox.Name = "devicePropertiesTextBox";
            devicePropertiesTextBox.ReadOnly = true;
            devicePropertiesTextBox.Size = new System.Drawing.Size(224, 104);
            devicePropertiesTextBox.TabIndex = 3;
            devicePropertiesTextBox.TabStop = false;
            devicePropertiesTextBox.Text = "[Geräteeigenschaften]";
            devicePropertiesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            devicePropertiesTextBox.ValueVar = "DevicePropertyVar";
            devicePropertiesTextBox.ValueVarLink = null;
            // 
            // viewDetail
            // 
            viewDetail.AutoSize = true;
            viewDetail.Checked = true;
            viewDetail.Location = new System.Drawing.Point(221, 10);
            viewDetail.Name = "viewDetail";
            viewDetail.Size = new System.Drawing.Size(52, 17);
            viewDetail.TabIndex = 11;
            viewDetail.TabStop = true;
            viewDetail.Text = "Detail";
            viewDetail.UseVisualStyleBackColor = true;
            // 
            // viewGrafic
            // 
            viewGrafic.AutoSize = true;
            viewGrafic.Location = new System.Drawing.Point(279, 10);
            viewGrafic.Name = "viewGrafic";
            viewGrafic.Size = new System.Drawing.Size(62, 17);
            viewGrafic.TabIndex = 12;
            viewGrafic.Text = "Graphic";
            viewGrafic.TranslationKey = "Graphic";
            viewGrafic.UseVisualStyleBackColor = true;
            // 
            // nothingScannedLabel
            // 
            nothingScannedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            nothingScannedLabel.DisplayFormat.ReadOnly = false;
            nothingScannedLabel.Location = new System.Drawing.Point(8, 40);
            nothingScannedLabel.Name = "nothingScannedLabel";
            nothingScannedLabel.Size = new System.Drawing.Size(816, 104);
            nothingScannedLabel.TabIndex = 4;
            nothingScannedLabel.Text = "No device found - please check the ethernet connection and rescan the network!";
            nothingScannedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            nothingScannedLabel.TextVarLink = null;
            nothingScannedLabel.TextWrap = true;
            nothingScannedLabel.Visible = false;
            // 
            // ScanUserControl
            // 
            Controls.Add(viewGrafic);
            Controls.Add(viewDetail);
            Controls.Add(panel);
            Controls.Add(commandProgress);
            Controls.Add(deviceFamilyCombo);
            Controls.Add(buttonScan);
            Controls.Add(nothingScannedLabel);
            Name = "ScanUserControl";
            Size = new System.Drawing.Size(832, 152);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            devicePanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
