/*
 * A device-manager dialog that wraps a ScanUserControl and drives scans through a
 * ScanHandlerContainer, which it disposes along with itself. The constructor builds the service
 * provider and language first, then registers settings, wires the container to the user control
 * and to the dialog, and only then restores persisted view options. On first activation it may
 * start a scan at once, and F5 starts one later. OK copies the selected devices into SelectionVar,
 * while closing stops scanning and writes settings back, dropping any exception so the form still
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Scan;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.Sys.Persistance;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Reflection;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Unit;
using System.Net;
using Zallevia.Common.Xml;

namespace Zallevia.Scan.Forms
{
    public class ScanDialog:Form, IControlView
    {
        private readonly bool scanImmediately;
        private bool virginActivated;
        private readonly bool multiSelectionEnabled;
        /// <summary>
        /// Mirrored into the user control and the container by the property setter; only changes
        /// are pushed.
        /// </summary>
        private bool disableFirmwareCheckOnDownload=false;
        private EditorServiceProvider serviceProvider;
        private ScanHandlerContainer scanContainer;
        private Zallevia.EditorSDK.Forms.Button buttonOK;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelMain;
        private ScanUserControl scanUserControl;

        public bool EnableGraphic
        {
            get
            {
                return scanUserControl.EnableGraphic;
            }
            set
            {
                scanUserControl.EnableGraphic=value;
            }
        }

        public string HelpFile
        {
            get
            {
                // Example: a current language name of EN looks for ZalleviaFieldDeviceTool.EN.chm
                // in the application folder; if that file does not exist, the fixed default help
                // file is returned without checking that it exists.
                string culterSpecHelpFile=ServiceProvider.TransTable.CurrentLanguageName;
                string helpFile=Path.Combine(AppDomain.CurrentDomain.BaseDirectory, String.Format("ZalleviaFieldDeviceTool.{0}.chm", culterSpecHelpFile));

                if(!File.Exists(helpFile))
                    helpFile=Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalleviaFieldDeviceTool.de.chm");

                return helpFile;
            }
        }

        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            // The dialog builds its own provider in the constructor; callers can read it, but any
            // assignment throws NotSupportedException.
            set { throw new NotSupportedException("Setting the service provider is NOT allowed!"); }
        }

        public IList<IDeviceType> DeviceTypeToScanFor
        {
            get { return scanUserControl.DeviceTypesToScanFor; }
        }

        public bool ShowToolTips
        {
            get { return scanUserControl.ShowToolTips; }
            set { scanUserControl.ShowToolTips=value; }
        }
        
        public bool EnableDevicesToScanForSelection
        {
            get { return scanUserControl.EnableDevicesToScanForSelection; }
            set { scanUserControl.EnableDevicesToScanForSelection=value; }
        }

        /// <summary>
        /// Only the OK handler fills this, clearing earlier contents first, so closing any other
        /// way adds nothing to it.
        /// </summary>
        public ArrayVar SelectionVar { get; private set; }

        /// <summary>
        /// Reads and writes go straight to the container's selected device address.
        /// </summary>
        public IPAddress DeviceIPAddress
        {
            get { return this.scanContainer.SelectedDeviceIPAddress; }
            set { this.scanContainer.SelectedDeviceIPAddress = value; }
        }

        public bool DisableFirmwareCheckOnDownload
        {
            get
            {
                return disableFirmwareCheckOnDownload;
            }
            set
            {
                // Unchanged values are ignored; a change is forwarded to the user control and the
                // container before the field is updated.
                if(value!=disableFirmwareCheckOnDownload)
                {
                    scanUserControl.DisableFirmwareCheckOnDownload=value;
                    scanContainer.DisableFirmwareCheckOnDownload=value;
                    disableFirmwareCheckOnDownload=value;
                }
            }
        }

        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately, bool multiSelectionEnabled, int selectedLanguageIndex, IServiceProvider parentServiceProvider)
        {
            // Designer controls must exist first: every later step touches scanUserControl or the
            // buttons, and InitializeSettings reads MinimumSize.
            InitializeComponent();

            this.multiSelectionEnabled=multiSelectionEnabled;
            
            // The provider must be built before the container and the user control receive it.
            InitializeServiceProvider(parentServiceProvider, selectedLanguageIndex);

            InitializeVariables();

            InitializeSettings(scanHandlerContainer);

            InitializeScanHandlerContainer(scanHandlerContainer);

            InitializeHelpBookmarks();

            Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, this.serviceProvider);

            // DisableFirmwareCheckOnDownload is read here, before any caller could set it, so the
            // handler is built with the field's initial false.
            scanUserControl.SetCommandHandler(new CommandHandler(ServiceProvider, DisableFirmwareCheckOnDownload));
            
            // The single requested type is wrapped in a read-only list.
            scanUserControl.DeviceTypesToScanFor=new List<IDeviceType>() { scanDeviceType }.AsReadOnly();
            scanUserControl.ScanHandlerContainer=scanHandlerContainer;

            this.scanImmediately=scanImmediately;

            // Runs last so a stored ViewDeviceProperties value replaces the designer default.
            InitializePersistentSettings();
        }

        /// <summary>
        /// Defaults: multi-selection on, language chosen from the UI culture (-1), no parent
        /// provider.
        /// </summary>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer,IDeviceType scanDeviceType,bool scanImmediately)
            : this(scanHandlerContainer, scanDeviceType, scanImmediately, true, -1, null) { }

        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately, bool multiSelectionEnabled, int selectedLanguageIndex)
            : this(scanHandlerContainer, scanDeviceType, scanImmediately, multiSelectionEnabled, selectedLanguageIndex, null)
        {
        }

        /// <summary>
        /// Scans for a fresh DeviceType, does not scan on open, and allows only single selection.
        /// </summary>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer)
            : this(scanHandlerContainer, new DeviceType(), false, false, -1) { }

        public ScanDialog(ScanHandlerContainer scanHandlerContainer,IDeviceType scanDeviceType, bool scanImmediately, string applicationName)
            : this(scanHandlerContainer, scanDeviceType, scanImmediately)
        {
        }

        private void InitializeSettings(ScanHandlerContainer scanHandlerContainer)
        {
            // Each setting is registered only when absent, so values already stored are not reset
            // to defaults.
            if(!Settings.Contains("ViewDeviceProperties"))
                Settings.Add(new Setting("ViewDeviceProperties",typeof(bool)) { DefaultValue=false });

            if(!Settings.Contains("MainWindowLocation"))
                Settings.Add(new Setting("MainWindowLocation",typeof(string)) { DefaultValue="0,0" });

            // Because InitializeComponent ran first, MinimumSize is 900 by 431 here, giving the
            // default "900,431".
            if(!Settings.Contains("MainWindowSize"))
                Settings.Add(new Setting("MainWindowSize",typeof(string)) { DefaultValue=string.Format("{0},{1}",MinimumSize.Width,MinimumSize.Height) });

            if(!Settings.Contains("MainWindowState"))
                Settings.Add(new Setting("MainWindowState",typeof(int)) { DefaultValue=0 });

            if(!Settings.Contains("DevicePropertiesWidth"))
                Settings.Add(new Setting("DevicePropertiesWidth",typeof(int)) { DefaultValue=200 });

            // One bool setting per protocol name, seeded with the handler's current Enable; the
            // handler then takes whatever value the setting holds, so a stored choice overrides
            // the handler's own default.
            foreach(IScanHandler scanHandler in scanHandlerContainer.GetScanHandlers()) {
                if(!Settings.Contains(scanHandler.ProtocolName))
                    Settings.Add(new Setting(scanHandler.ProtocolName,typeof(bool)) { DefaultValue=scanHandler.Enable });
                scanHandler.Enable=Settings.Get(scanHandler.ProtocolName).GetBoolValue();
            }
        }

        private void InitializeHelpBookmarks()
        {
            buttonOK.HelpInfo.HelpFile="Dialog_DeviceManager";
            buttonOK.HelpInfo.Bookmark=" ";

            buttonCancel.HelpInfo.HelpFile="Dialog_DeviceManager";
            buttonCancel.HelpInfo.Bookmark=" ";
        }

        private void InitializeServiceProvider(IServiceProvider parentServiceProvider,int selectedLanguageIndex)
        {
            // The constructor is the only caller and the field is still null then, so a new
            // provider is built for each dialog.
            if(serviceProvider==null) {
                string folder=Path.GetDirectoryName(Assembly.GetAssembly(this.GetType()).Location);
                string translationFile=string.Format("{0}\\Translation.xml",folder);
                
                // A Translation.xml beside this assembly takes precedence; otherwise the table is
                // loaded from the resource embedded in the ScanHandlerContainer assembly.
                serviceProvider=File.Exists(translationFile)?
                    new EditorServiceProvider(
                        new VariableCollection(),
                        new TranslationTable(translationFile),
                        null
                   ):new EditorServiceProvider(
                        new VariableCollection(),
                        new TranslationTable(
                            Assembly.GetAssembly(typeof(ScanHandlerContainer)).GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.Translation.xml"),
                            new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)
                        ),
                        null
                    );
            }

            if(parentServiceProvider!=null) {
                // Only the help service is taken over from the parent provider; nothing else is
                // copied.
                EditorHelp editorHelp=parentServiceProvider.GetService(typeof(EditorHelp)) as EditorHelp;

                if(editorHelp!=null)
                    serviceProvider.SetService(editorHelp);
            }
            
            serviceProvider.TransTable.LanguageChanged+=new EventHandler(TransTableLanguageChanged);

            // Example: with three languages, index 0 to 2 selects that language, while -1 or 3
            // falls back to the UI culture.
            if(selectedLanguageIndex==-1 || selectedLanguageIndex>serviceProvider.TransTable.Languages.Count-1)
                InitializeLanguage();
            else
                serviceProvider.TransTable.SetLanguage(serviceProvider.TransTable.Languages[selectedLanguageIndex]);

            // The title is translated now and again on each LanguageChanged.
            Text=serviceProvider.TransTable.Translate("ZalleviaDevicemanager");
        }

        private void InitializeLanguage()
        {
            // Example: UI culture de-DE gives "DE"; if the table has no DE language, "EN" is
            // chosen instead.
            string userLanguge=CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture);
            serviceProvider.TransTable.SetLanguage(
                serviceProvider.TransTable.Languages.Contains(userLanguge)?userLanguge:"EN"
            );
        }

        private void InitializeScanHandlerContainer(ScanHandlerContainer scanHandlerContainer)
        {
            this.scanContainer=scanHandlerContainer;
            this.scanContainer.ServiceProvider=serviceProvider;
            this.scanContainer.EnableViews=true;
            
            this.scanContainer.AddMultiCastControlView(scanUserControl);
            this.scanContainer.AddMultiCastControlView(this);

            List<IDeviceType> deviceTypes=scanContainer.GetScanableDevices();
            deviceTypes.Sort(new DeviceTypeNameComparer());
            scanUserControl.AddDevices(deviceTypes);
            scanUserControl.MultiselectionEnable=multiSelectionEnabled;
        }

        private void InitializeVariables()
        {
            SelectionVar=new ArrayVar("SelectionVar");
        }

        protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
        {
            switch(keyData)
            {
                case Keys.F5:
                // F5 starts a scan of the selected device types unless one is running; the key is
                // still passed to the base handler in every case.
                if(!scanContainer.Scanning)
                    scanContainer.Scan(scanUserControl.SelectedDeviceTypesToScanFor);
                break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // The setup below runs only on the first activation, not each time the dialog regains
            // focus.
            if(!virginActivated)
            {
                virginActivated = true;

                Screen thisScreen=Screen.FromControl(this);
                // If the form opens left of its screen, its left edge is moved onto the screen.
                if (this.Left < thisScreen.Bounds.Left )
                    this.Left = thisScreen.Bounds.Left;

                if(scanImmediately)
                {
                    // Update paints the dialog before the scan command is sent.
                    this.Update();
                    serviceProvider.SendCommand(Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.SelectScanTypes), new Zallevia.EditorSDK.CommandEventArgs(new Zallevia.Scan.ServiceProviderCommands.CommandParameterDeviceTypes(scanUserControl.SelectedDeviceTypesToScanFor)));
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Stopping the scan and saving settings are best effort; any exception is dropped so
            // closing continues.
            try
            {
                scanContainer.Stop();
                UpdateMainWindowSettings();
                UpdatePersistentSettings();
            }
            catch(Exception)
            {}

            base.OnClosing(e);
        }

        private void UpdatePersistentSettings()
        {
            try
            {
                // Each handler's Enable flag is written back under its protocol name, the same key
                // InitializeSettings reads.
                Settings.Get("ViewDeviceProperties").SetValue(scanUserControl.ViewDeviceProperties,true);
                foreach(IScanHandler scanHandler in scanContainer.GetScanHandlers())
                    Settings.Get(scanHandler.ProtocolName).SetValue(scanHandler.Enable, true);
            }
            catch(Exception)
            {}
        }

        private void InitializePersistentSettings()
        {
            try
            {
                // If reading fails, the exception is dropped and the designer default of true
                // stays.
                bool viewDeviceProperties=Settings.Get("ViewDeviceProperties").GetBoolValue();

                scanUserControl.ViewDeviceProperties=viewDeviceProperties;
            }
            catch(Exception)
            {}
        }

        private void UpdateMainWindowSettings()
        {
            try
            { 
                // The width is saved only while the properties panel is shown.
                if(scanUserControl.ViewDeviceProperties)
                    Settings.Get("DevicePropertiesWidth").SetValue(scanUserControl.DevicePropertiesWidth,0);
            }
            catch(Exception)
            {}
        }

        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            Text=serviceProvider.TransTable.Translate("ZalleviaDevicemanager");
        }

        private void buttonOK_Click(object sender,EventArgs e)
        {
            // Cleared first so a repeated OK does not duplicate entries; the button's OK
            // DialogResult is what ShowDialog then reports.
            SelectionVar.Clear();
            foreach(ScanInformationVar scanInformationVar in scanUserControl.GetSelectedDevices())
                SelectionVar.Add(scanInformationVar);

            Close();
        }

        #region nothing_yet
        public void SetCommandHandler(ICommandHandler commandHandler)
        {}
        /// <summary>
        /// Progress, busy state and command notifications are forwarded unchanged to the user
        /// control.
        /// </summary>
        public void SetProgressValue(double currentValue)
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

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Unsubscribe so the translation table no longer references this dialog, then
                // disable views before disposing the container the dialog was given.
                serviceProvider.TransTable.LanguageChanged-=new EventHandler(TransTableLanguageChanged);
                scanContainer.EnableViews=false;
                scanContainer.Dispose();
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
        #endregion
    }}
