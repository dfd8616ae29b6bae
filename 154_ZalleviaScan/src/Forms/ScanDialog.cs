/*
 * Shows a device manager window that hosts a ScanUserControl and connects it to a
 * ScanHandlerContainer, which does the scanning. The constructors build a translation-backed
 * EditorServiceProvider, register default settings and load each protocol's enable flag. They then
 * give the container to the user control and register both the control and the dialog as views of
 * the container. A scan starts on F5, or once on first activation when requested. On OK the
 * selected devices are copied into SelectionVar, and on closing the scan is stopped and view and
 * handler settings are written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Utils;
using Zallevia.Sys.Persistance;
using IComponent = System.ComponentModel.IComponent;

namespace Zallevia.Scan.Forms
{
    public class ScanDialog : Form, IControlView
    {
        /// <summary>
        /// Set once in InitializeScanHandlerContainer; most properties and handlers below
        /// dereference it, so it is non-null from then on.
        /// </summary>
        private ScanHandlerContainer scanContainer;

        /// <summary>
        /// Mirror of the container's flag; it starts false, so the property setter below forwards
        /// only values that differ from it.
        /// </summary>
        private bool disableFirmwareCheckOnDownload;

        private readonly bool scanImmediately;
        private readonly bool multiSelectionEnabled;
        /// <summary>
        /// False until the first OnActivated call, which uses it to run its window placement and
        /// immediate scan only once.
        /// </summary>
        private bool virginActivated;

        private Zallevia.EditorSDK.Forms.Button buttonOK;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private EditorServiceProvider serviceProvider;

        private Panel panelButtons;
        private Panel panelMain;
        private ScanUserControl scanUserControl;
              

        public bool EnableGraphic
        {
            get { return scanUserControl.EnableGraphic; }
            set { scanUserControl.EnableGraphic = value; }
        }

        public string HelpFile
        {
            // Uses the current translation language, for example "EN" gives
            // ZalleviaFieldDeviceTool.EN.chm in the application base directory.
            get
            {
                string languageName = ServiceProvider.TransTable.CurrentLanguageName;

                string localizedHelpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                                        string.Format("ZalleviaFieldDeviceTool.{0}.chm",
                                                                      languageName));
                // The fallback path is returned without checking that it exists.
                if (!File.Exists(localizedHelpFile))
                    // use german help as fallback
                    localizedHelpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                                     "ZalleviaFieldDeviceTool.de.chm");

                return localizedHelpFile;
            }
        }

        #region IControlView Members

        /// <summary>
        /// Returns the provider built in InitializeServiceProvider; the setter always throws, so
        /// the dialog keeps its own provider.
        /// </summary>
        public IEditorServiceProvider ServiceProvider { get { return serviceProvider; } set { throw new NotSupportedException("Setting the service provider is NOT allowed!"); } }

        public IList<IDeviceType> DeviceTypeToScanFor
        {
            // Read from the user control, which the constructor seeds with a read-only list
            // holding only the device type it was given.
            get { return scanUserControl.DeviceTypesToScanFor; }
        }

        public bool ShowToolTips
        {
            get { return scanUserControl.ShowToolTips; }
            set { scanUserControl.ShowToolTips = value; }
        }

        public bool EnableDevicesToScanForSelection
        {
            get { return scanUserControl.EnableDevicesToScanForSelection;}
            set { scanUserControl.EnableDevicesToScanForSelection = value;}
        }

        /// <summary>
        /// Backing field of SelectionVar, assigned once in InitializeVariables.
        /// </summary>
        ArrayVar vs;

        /// <summary>
        /// Filled only by buttonOK_Click, which clears it and adds each selected device, so closing
        /// with Cancel leaves it unchanged.
        /// </summary>
        public ArrayVar SelectionVar { get => vs; private set => vs = value; }

        /// <summary>
        /// Gets or sets the IP address of the selected device.
        /// </summary>
        public IPAddress DeviceIPAddress
        {
            // Delegates to the container, so the value is the container's selected device and not
            // state held by the dialog.
            get { return scanContainer.SelectedDeviceIPAddress; }
            set { scanContainer.SelectedDeviceIPAddress = value; }
        }

        #endregion

        /// <summary>
        /// flag defines if the firmware check on download is disabled or not
        /// </summary>
        public bool DisableFirmwareCheckOnDownload {
            get { return disableFirmwareCheckOnDownload; }
            set
            {
                // Example: right after construction the field is false, so setting false does
                // nothing, while setting true updates both the container flag and the field.
                if (value != disableFirmwareCheckOnDownload) //has to be changed?
                {
                    scanContainer.DisableFirmwareCheckOnDownload = value;
                    disableFirmwareCheckOnDownload = value;
                }
            }
        }

        #region InitializeFunctions

        /// <summary>
        /// Creates a new instance of the <b>ScanDialog</b> class.
        /// </summary>
        /// <param name="scanHandlerContainer"></param>
        /// <param name="scanDeviceType"></param>
        /// <param name="scanImmediately"></param>
        /// <param name="multiSelectionEnabled"></param>
        /// <param name="selectedLanguageIndex"></param>
        /// <param name="parentServiceProvider"></param>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately, bool multiSelectionEnabled, int selectedLanguageIndex, System.IServiceProvider parentServiceProvider)
        {                                  
            // Required for Win Form Designer support
            InitializeComponent();
            // Stored before InitializeScanHandlerContainer, which reads it to set the user
            // control's multiselection.
            this.multiSelectionEnabled = multiSelectionEnabled;
            // The provider must exist before the container setup, which hands it to the container,
            // and before SetServiceProvider below passes it on.
            InitializeServiceProvider(parentServiceProvider, selectedLanguageIndex);
            InitializeVariables();
            // Runs after InitializeComponent because the default window size is taken from
            // MinimumSize, and before InitializeScanHandlerContainer so each handler already
            // carries its stored Enable flag when the container is wired to the views.
            InitializeSettings(scanHandlerContainer);
            InitializeScanHandlerContainer(scanHandlerContainer);
            InitializeHelpBookmarks();
            EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
            scanUserControl.SetCommandHandler(scanHandlerContainer);
            // The scan is restricted to the single device type passed in, wrapped in a read-only
            // list.
            scanUserControl.DeviceTypesToScanFor = new List<IDeviceType> { scanDeviceType }.AsReadOnly();
            scanUserControl.ScanHandlerContainer = scanHandlerContainer;

            // Only read in OnActivated, so assigning it this late in the constructor is enough.
            this.scanImmediately = scanImmediately;
            // Must run after InitializeSettings, which guarantees that the ViewDeviceProperties
            // entry exists.
            InitializePersistentSettings();

        }

        /// <summary>
        /// Creates a new instance of the <b>ScanDialog</b> class.
        /// </summary>
        /// <param name="scanHandlerContainer"></param>
        /// <param name="scanDeviceType"></param>    
        /// <param name="scanImmediately"></param>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately)
            : this(scanHandlerContainer, scanDeviceType, scanImmediately, true, -1, null)
        {
        }

        /// <summary>
        /// Creates a new instance of the <b>ScanDialog</b> class.
        /// </summary>
        /// <param name="scanHandlerContainer"></param>
        /// <param name="scanDeviceType"></param>    
        /// <param name="scanImmediately"></param>
        /// <param name="multiSelectionEnabled"></param>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately, bool multiSelectionEnabled, int selectedLanguageIndex)
            : this (scanHandlerContainer, scanDeviceType, scanImmediately, multiSelectionEnabled, selectedLanguageIndex, null)
        {            
        }

        /// <summary>
        /// Scans for a new DeviceType, does not scan on first activation and turns multiselection
        /// off.
        /// </summary>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer)
            : this(scanHandlerContainer, new DeviceType(), false, false, -1)
        {
        }

        /// <summary>
        /// Creates a new instance of the <b>ScanDialog</b> class.
        /// </summary>
        /// <param name="scanHandlerContainer"></param>
        /// <param name="scanDeviceType"></param>    
        /// <param name="scanImmediately"></param>
        /// <param name="applicationName"></param>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately, string applicationName)
            : this(scanHandlerContainer, scanDeviceType, scanImmediately)
        {
        }

        /// <summary>
        /// Adds each setting only when it is missing, so stored values survive and defaults apply
        /// on first use; for example, the size default becomes "900,431" from the designer's
        /// MinimumSize.
        /// </summary>
        void InitializeSettings(ScanHandlerContainer scanHandlerContainer)
        {
            // Initialize Settings
            if (!Settings.Contains("ViewDeviceProperties"))
                Settings.Add(new Setting("ViewDeviceProperties", typeof(bool))
                 {
                     DefaultValue = false
                 });

            if (!Settings.Contains("MainWindowLocation"))
                Settings.Add(new Setting("MainWindowLocation", typeof(string))
                 {
                     DefaultValue = "0,0"
                 });

            if (!Settings.Contains("MainWindowSize"))
                Settings.Add(new Setting("MainWindowSize", typeof(string))
                 {
                     DefaultValue = string.Format("{0},{1}", MinimumSize.Width, MinimumSize.Height)
                 });

            if (!Settings.Contains("MainWindowState"))
                Settings.Add(new Setting("MainWindowState", typeof(Int32))
                 {
                     DefaultValue = 0
                 });

            if (!Settings.Contains("DevicePropertiesWidth"))
                Settings.Add(
                    new Setting("DevicePropertiesWidth", typeof(Int32))
                    {
                        DefaultValue = 200
                    });

            // Each handler's ProtocolName is its setting key: on first use the handler's current
            // Enable is stored, and afterwards the stored value overwrites Enable, so two handlers
            // with the same protocol name share one flag.
            foreach (var handler in scanHandlerContainer.GetScanHandlers())
            {
                // fetch from settings file               
                if (!Settings.Contains(handler.ProtocolName))
                    Settings.Add(
                        new Setting(handler.ProtocolName, typeof(bool))
                        {
                            DefaultValue = handler.Enable
                        });
                //assign to the scanhandler                
                handler.Enable = Settings.Get(handler.ProtocolName).GetBoolValue();
            }
        }


        private void InitializeHelpBookmarks()
        {
            buttonOK.HelpInfo.HelpFile = "Dialog_DeviceManager";
            buttonOK.HelpInfo.Bookmark = " ";

            buttonCancel.HelpInfo.HelpFile = "Dialog_DeviceManager";
            buttonCancel.HelpInfo.Bookmark = " ";
        }

        private void InitializeServiceProvider(System.IServiceProvider parentServiceProvider, int selectedLanguageIndex)
        {
            // Always true when called from the constructor; the check keeps a second call from
            // replacing the existing provider.
            if (serviceProvider == null)
            {
                // A Translation.xml beside the assembly takes precedence; otherwise the table is
                // read from the embedded resource, with the assembly's CodeBase as its Uri.
                string path = System.IO.Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location);
                string translationfile = string.Format(@"{0}\Translation.xml", path);

                serviceProvider = File.Exists(translationfile)
                                      ? new EditorServiceProvider(
                                            new VariableCollection(),
                                            new Zallevia.EditorSDK.Translation.TranslationTable(translationfile), null)
                                      : new EditorServiceProvider(
                                            new VariableCollection(),
                                            new Zallevia.EditorSDK.Translation.TranslationTable(
                                                (Stream)
                                                Assembly.GetExecutingAssembly().GetManifestResourceStream(
                                                    "Zallevia.Scan.EmbeddedResources.Translation.xml"),
                                                new Zallevia.Common.Xml.Uri(
                                                    Assembly.GetExecutingAssembly().CodeBase)), null);
            }

            if (parentServiceProvider != null)
            {
                // Only the parent's EditorHelp service is taken over; a parent without it leaves
                // the dialog's own provider unchanged.
                var parentEditorHelp = parentServiceProvider.GetService(typeof(Zallevia.EditorSDK.HelpSupport.EditorHelp)) as EditorHelp;
                if (parentEditorHelp != null)
                {
                    serviceProvider.SetService(parentEditorHelp);
                }
            }

            // Subscribed before the language is set; Dispose removes this handler again.
            serviceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;

            // -1 means the language is picked from the UI culture; any other value indexes
            // TransTable.Languages.
            if (selectedLanguageIndex == -1)
                InitializeLanguage();
            else
                serviceProvider.TransTable.SetLanguage(serviceProvider.TransTable.Languages[selectedLanguageIndex]);

            Text = serviceProvider.TransTable.Translate("ZalleviaDevicemanager");
        }

        private void InitializeLanguage()
            {
                // Example: a German UI culture gives "de", which is upper-cased with the invariant
                // culture to "DE"; if Languages has no "DE", "EN" is used instead.
                string systemLang = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpper(
                                    System.Globalization.CultureInfo.InvariantCulture);

          
                    serviceProvider.TransTable.SetLanguage(
                            serviceProvider.TransTable.Languages.Contains(systemLang) ? systemLang : "EN");
            }

        

        private void InitializeScanHandlerContainer(ScanHandlerContainer scanHandlerContainer)
        {
            // The dialog keeps this container and disposes it in Dispose, so the caller's
            // container is not usable after the dialog is disposed.
            scanContainer = scanHandlerContainer;
            scanContainer.ServiceProvider = serviceProvider;
            scanContainer.MainWindow = this;            
            scanContainer.EnableViews = true;
            // Both the user control and the dialog are registered as views, and the dialog's view
            // methods forward progress, busy and command notifications to the user control.
            scanContainer.AddMultiCastControlView(scanUserControl);
            scanContainer.AddMultiCastControlView(this);
            // The device list is filled once here from the devices the container reports as
            // scannable.
            scanUserControl.AddDevices(scanContainer.GetScanableDevices());
            scanUserControl.MultiselectionEnable = multiSelectionEnabled;
        }


        private void InitializeVariables()
        {
            SelectionVar = new ArrayVar("SelectionVar");
        }
        #endregion


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    // F5 is ignored while a scan runs, and base processing still follows, so the
                    // key is not consumed here.
                    if (!scanContainer.Scanning)
                        scanContainer.Scan(scanUserControl.SelectedDeviceTypesToScanFor);
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnActivated(EventArgs e)
        {     
            base.OnActivated(e);
            
            // Runs only on the first activation; later activations skip placement and the
            // immediate scan.
            if (!virginActivated)
            {
                virginActivated = true;
                var screen = Screen.FromControl(this);          // aktueller Bildschirm
                // Moves the dialog right when its left edge lies off the current screen; for
                // example, Left -20 on a screen starting at 0 becomes 0.
                if (Left < screen.Bounds.Left)
                    Left = screen.Bounds.Left;

                if (scanImmediately)
                {
                    // Paints the dialog before the scan command is sent, so it is drawn while the
                    // scan starts.
                    Update();
                    // The command name is the enum member name "ActionScan", sent through the
                    // service provider instead of calling the container directly.
                    serviceProvider.SendCommand(
                        Enum.GetName(typeof (ScanHandlerContainer.ServiceProviderCommand),
                                     ScanHandlerContainer.ServiceProviderCommand.ActionScan),
                        new CommandEventArgs(scanUserControl.SelectedDeviceTypesToScanFor));
                }
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Any exception while stopping or saving is swallowed so the form still closes; a
            // failure in Stop also skips both saves.
            try
            {
                scanContainer.Stop();

                UpdateMainWindowSettings();
                UpdatePersistentSettings();
            }
            catch (Exception)
            {}
            base.OnClosing(e);
        }

        private void UpdatePersistentSettings()
        {
            try
            {
                Settings.Get("ViewDeviceProperties").SetValue(
                    scanUserControl.ViewDeviceProperties);

                // Writes each handler's Enable under its ProtocolName; an exception ends the loop,
                // so later handlers keep their old stored value.
                foreach (var handler in scanContainer.GetScanHandlers())
                    Settings.Get(handler.ProtocolName).SetValue(handler.Enable);
            }
            catch (Exception)
            {}
        }

        private void InitializePersistentSettings()
        {
            try
            {
                // On any failure the control keeps the designer's ViewDeviceProperties value of
                // true.
                bool viewDevProps =
                    Settings.Get("ViewDeviceProperties").GetBoolValue();
                scanUserControl.ViewDeviceProperties = viewDevProps;
            }
            catch (Exception)
            {}
        }

        private void UpdateMainWindowSettings()
        {
            try
            {
                // The width is stored only while the properties pane is shown.
                if (scanUserControl.ViewDeviceProperties)
                    Settings.Get("DevicePropertiesWidth").SetValue(
                        scanUserControl.DevicePropertiesWidth);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the window title in the current language whenever the translation table switches.
        /// </summary>
        void TransTableLanguageChanged(object sender, EventArgs e)
        {
            Text = serviceProvider.TransTable.Translate("ZalleviaDevicemanager");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Replaces any previous content with the current selection; the designer gives this
            // button DialogResult OK, so a modal caller sees OK.
            SelectionVar.Clear();
            foreach (ScanInformationVar device in scanUserControl.GetSelectedDevices())
                SelectionVar.Add(device);
            Close();
        }

        #region IViewClient Members

        public void SetCommandHandler(ICommandHandler commandHandler)
        {
        }


        public void SetProgressValue(Double currentValue)
        {
            scanUserControl.SetProgressValue(currentValue);
        }

        public void SetBusy(bool busy)
        {
            scanUserControl.SetBusy(busy);
        }

        public void BeforeCommand(Commands command)
        {
            scanUserControl.BeforeCommand(command);
        }

        public void AfterCommand(Commands command)
        {
            scanUserControl.AfterCommand(command);
        }

        #endregion

        /// <summary>
        /// Undoes the constructor wiring: removes the language handler, stops the container from
        /// updating views, and then disposes the container the dialog was given.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                serviceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;

                scanContainer.EnableViews = false;
                scanContainer.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null in InitializeComponent, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout: the buttons sit in a bottom-docked panel and the user control fills the
        /// rest. Cancel is translated through its TranslationKey, while OK keeps its text
        /// untranslated. MinimumSize 900x431 feeds the default window size setting.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanDialog));
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.scanUserControl = new Zallevia.Scan.Forms.ScanUserControl();
            this.panelButtons.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(815, 5);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(72, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TranslationKey = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Command = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(737, 5);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(72, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.Translate = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 363);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(892, 32);
            this.panelButtons.TabIndex = 10;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelButtons);
            this.panelMain.Controls.Add(this.scanUserControl);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(892, 395);
            this.panelMain.TabIndex = 12;
            // 
            // scanUserControl
            // 
            this.scanUserControl.Command = null;
            this.scanUserControl.DevicePropertiesWidth = 224;
            this.scanUserControl.DeviceTypesToScanFor = null;
            this.scanUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanUserControl.EnableDevicesToScanForSelection = true;
            this.scanUserControl.EnableGraphic = false;
            this.scanUserControl.HelpInfo.Bookmark = "";
            this.scanUserControl.HelpInfo.HelpFile = null;
            this.scanUserControl.LinkedVar = null;
            this.scanUserControl.Location = new System.Drawing.Point(0, 0);
            this.scanUserControl.MinProgressValue = 0;
            this.scanUserControl.MultiselectionEnable = true;
            this.scanUserControl.Name = "scanUserControl";
            this.scanUserControl.ScanHandlerContainer = null;
            this.scanUserControl.ShowToolTips = true;
            this.scanUserControl.Size = new System.Drawing.Size(892, 395);
            this.scanUserControl.TabIndex = 9;
            this.scanUserControl.ViewDeviceProperties = true;
            // 
            // ScanDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(892, 395);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 431);
            this.Name = "ScanDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Devicemanager";
            this.panelButtons.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
