/*
 * A parameter page that shows the safety module's serial number, revision, version, firmware
 * version and current safety status, with a status LED that can blink. OnSelection subscribes one
 * handler per display to the device's Online flag and to that display's own module variable, then
 * refreshes every display once; OnDeselection and CleanupSP take the subscriptions away again.
 * Each Update method checks Online first: when online it links or formats the module value, and
 * when offline it unlinks and blanks the display. UpdateModuleLabels picks the status text, the
 * LED colour and whether the 500 ms timer runs, and each timer tick calls UpdateLedState to flip
 * the LED.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Commands;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.UI ;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
	/// <summary>
	/// This is the UserControl presenting the safety module info for Safe Move Module(SMM)
	/// in TORNETOR (Parameter view)
	/// </summary>
	public class SafeMoveModulePage : BaseSafetyPage
	{
        #region Control Declarations

        #region Form, Group and Panel
        /// <summary>
        /// Holds the four value panels; it is created with the components container, so Dispose
        /// releases it through that container.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProperties;
        private Zallevia.EditorSDK.Forms.Button buttonStartSafetyTool;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxState;
        /// <summary>
        /// Linked to the serial number variable only while the device is online; it is unlinked and
        /// blanked otherwise.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSerialNumber;        
        /// <summary>
        /// Linked to the firmware version variable only while online, in the same way as the serial
        /// number panel.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFwVersion;
        #endregion Form, Group and Panel

        #endregion Control Declarations
        
        #region Designer generated code
        /// <summary>
        /// Container for the designer components that take it in their constructors (the two group
        /// boxes and the LED picture box), so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose, not when called from a
            // finalizer, where managed objects must not be touched.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so the base control releases its own resources.
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafeMoveModulePage));
            this.groupBoxProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRevision = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonStartSafetyTool = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxState = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledStateControlState = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelState = new Zallevia.EditorSDK.Forms.Label();
            this.buttonConfirmModule = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxProperties.SuspendLayout();
            this.groupBoxState.SuspendLayout();
            this.ledStateControlState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.ComponentsEnabled = true;
            this.groupBoxProperties.Controls.Add(this.valuePanelVersion);
            this.groupBoxProperties.Controls.Add(this.valuePanelRevision);
            this.groupBoxProperties.Controls.Add(this.valuePanelSerialNumber);
            this.groupBoxProperties.Controls.Add(this.valuePanelFwVersion);
            this.groupBoxProperties.Location = new System.Drawing.Point(10, 105);
            this.groupBoxProperties.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new System.Drawing.Size(408, 125);
            this.groupBoxProperties.TabIndex = 0;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "groupBoxProperties";
            this.groupBoxProperties.TranslationKey = null;
            // 
            // valuePanelVersion
            // 
            this.valuePanelVersion.AutoHeight = true;
            this.valuePanelVersion.Command = null;
            this.valuePanelVersion.DisplayFormat.ReadOnly = false;
            this.valuePanelVersion.Editable = false;
            this.valuePanelVersion.EditFormat.ReadOnly = false;
            this.valuePanelVersion.LabelText = "valuePanelVersion";
            this.valuePanelVersion.LabelWidth = 144;
            this.valuePanelVersion.LinkedVar = null;
            this.valuePanelVersion.Location = new System.Drawing.Point(6, 71);
            this.valuePanelVersion.MaxValue = 0D;
            this.valuePanelVersion.MinValue = 0D;
            this.valuePanelVersion.Name = "valuePanelVersion";
            this.valuePanelVersion.Size = new System.Drawing.Size(384, 20);
            this.valuePanelVersion.TabIndex = 6;
            this.valuePanelVersion.TabStop = false;
            this.valuePanelVersion.UnitTranslate = false;
            this.valuePanelVersion.UnitWidth = 0;
            this.valuePanelVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelVersion.ValueText = "";
            this.valuePanelVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelVersion.ValueTranslate = false;
            // 
            // valuePanelRevision
            // 
            this.valuePanelRevision.AutoHeight = true;
            this.valuePanelRevision.Command = null;
            this.valuePanelRevision.DisplayFormat.ReadOnly = false;
            this.valuePanelRevision.Editable = false;
            this.valuePanelRevision.EditFormat.ReadOnly = false;
            this.valuePanelRevision.LabelText = "valuePanelRevision";
            this.valuePanelRevision.LabelWidth = 144;
            this.valuePanelRevision.LinkedVar = null;
            this.valuePanelRevision.Location = new System.Drawing.Point(6, 45);
            this.valuePanelRevision.MaxValue = 0D;
            this.valuePanelRevision.MinValue = 0D;
            this.valuePanelRevision.Name = "valuePanelRevision";
            this.valuePanelRevision.Size = new System.Drawing.Size(384, 20);
            this.valuePanelRevision.TabIndex = 5;
            this.valuePanelRevision.TabStop = false;
            this.valuePanelRevision.UnitTranslate = false;
            this.valuePanelRevision.UnitWidth = 0;
            this.valuePanelRevision.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelRevision.ValueText = "";
            this.valuePanelRevision.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelRevision.ValueTranslate = false;
            // 
            // valuePanelSerialNumber
            // 
            this.valuePanelSerialNumber.AutoHeight = true;
            this.valuePanelSerialNumber.Command = null;
            this.valuePanelSerialNumber.DisplayFormat.ReadOnly = false;
            this.valuePanelSerialNumber.Editable = false;
            this.valuePanelSerialNumber.EditFormat.ReadOnly = false;
            this.valuePanelSerialNumber.LabelText = "valuePanelSerialNumber";
            this.valuePanelSerialNumber.LabelWidth = 144;
            this.valuePanelSerialNumber.LinkedVar = null;
            this.valuePanelSerialNumber.Location = new System.Drawing.Point(6, 19);
            this.valuePanelSerialNumber.MaxValue = 0D;
            this.valuePanelSerialNumber.MinValue = 0D;
            this.valuePanelSerialNumber.Name = "valuePanelSerialNumber";
            this.valuePanelSerialNumber.Size = new System.Drawing.Size(384, 20);
            this.valuePanelSerialNumber.TabIndex = 4;
            this.valuePanelSerialNumber.TabStop = false;
            this.valuePanelSerialNumber.UnitTranslate = false;
            this.valuePanelSerialNumber.UnitWidth = 0;
            this.valuePanelSerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSerialNumber.ValueText = "";
            this.valuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSerialNumber.ValueTranslate = false;
            // 
            // valuePanelFwVersion
            // 
            this.valuePanelFwVersion.AutoHeight = true;
            this.valuePanelFwVersion.Command = null;
            this.valuePanelFwVersion.DisplayFormat.ReadOnly = false;
            this.valuePanelFwVersion.Editable = false;
            this.valuePanelFwVersion.EditFormat.ReadOnly = false;
            this.valuePanelFwVersion.LabelText = "valuePanelFwVersion";
            this.valuePanelFwVersion.LabelWidth = 144;
            this.valuePanelFwVersion.LinkedVar = null;
            this.valuePanelFwVersion.Location = new System.Drawing.Point(6, 97);
            this.valuePanelFwVersion.MaxValue = 0D;
            this.valuePanelFwVersion.MinValue = 0D;
            this.valuePanelFwVersion.Name = "valuePanelFwVersion";
            this.valuePanelFwVersion.Size = new System.Drawing.Size(384, 20);
            this.valuePanelFwVersion.TabIndex = 3;
            this.valuePanelFwVersion.TabStop = false;
            this.valuePanelFwVersion.UnitTranslate = false;
            this.valuePanelFwVersion.UnitWidth = 0;
            this.valuePanelFwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFwVersion.ValueText = "";
            this.valuePanelFwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelFwVersion.ValueTranslate = false;
            // 
            // buttonStartSafetyTool
            // 
            this.buttonStartSafetyTool.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStartSafetyTool.Command = null;
            this.buttonStartSafetyTool.Location = new System.Drawing.Point(19, 288);
            this.buttonStartSafetyTool.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.buttonStartSafetyTool.MouseDownCommand = null;
            this.buttonStartSafetyTool.MouseUpCommand = null;
            this.buttonStartSafetyTool.Name = "buttonStartSafetyTool";
            this.buttonStartSafetyTool.Size = new System.Drawing.Size(170, 27);
            this.buttonStartSafetyTool.TabIndex = 1;
            this.buttonStartSafetyTool.Text = "buttonStartSafetyTool";
            this.buttonStartSafetyTool.UseVisualStyleBackColor = false;
            // 
            // groupBoxState
            // 
            this.groupBoxState.ComponentsEnabled = true;
            this.groupBoxState.Controls.Add(this.ledStateControlState);
            this.groupBoxState.Controls.Add(this.labelState);
            this.groupBoxState.Location = new System.Drawing.Point(10, 236);
            this.groupBoxState.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBoxState.Name = "groupBoxState";
            this.groupBoxState.Size = new System.Drawing.Size(408, 46);
            this.groupBoxState.TabIndex = 1;
            this.groupBoxState.TabStop = false;
            this.groupBoxState.Text = "groupBoxState";
            this.groupBoxState.TranslationKey = null;
            // 
            // ledStateControlState
            // 
            this.ledStateControlState.Command = null;
            this.ledStateControlState.Controls.Add(this.ledIndexedPictureBox);
            this.ledStateControlState.LabelText = "Normalbetrieb";
            this.ledStateControlState.LabelTranslationKey = null;
            this.ledStateControlState.LabelWidth = 200;
            this.ledStateControlState.LEDLeftSide = true;
            this.ledStateControlState.LEDOnOff = false;
            this.ledStateControlState.LinkedVar = null;
            this.ledStateControlState.Location = new System.Drawing.Point(156, 19);
            this.ledStateControlState.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlState.Name = "ledStateControlState";
            this.ledStateControlState.Size = new System.Drawing.Size(234, 20);
            this.ledStateControlState.TabIndex = 4;
            // 
            // ledIndexedPictureBox
            // 
            this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
            this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
            this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
            this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledIndexedPictureBox.TabIndex = 1;
            this.ledIndexedPictureBox.TabStop = false;
            // 
            // labelState
            // 
            this.labelState.DisplayFormat.ReadOnly = false;
            this.labelState.Location = new System.Drawing.Point(6, 19);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(144, 20);
            this.labelState.TabIndex = 3;
            this.labelState.Text = "labelState";
            this.labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelState.TextVarLink = null;
            // 
            // buttonConfirmModule
            // 
            this.buttonConfirmModule.Command = null;
            this.buttonConfirmModule.Location = new System.Drawing.Point(248, 288);
            this.buttonConfirmModule.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.buttonConfirmModule.MouseDownCommand = null;
            this.buttonConfirmModule.MouseUpCommand = null;
            this.buttonConfirmModule.Name = "buttonConfirmModule";
            this.buttonConfirmModule.Size = new System.Drawing.Size(170, 27);
            this.buttonConfirmModule.TabIndex = 85;
            this.buttonConfirmModule.Text = "buttonConfirmModule";
            // 
            // SafeMoveModulePage
            // 
            this.Controls.Add(this.buttonConfirmModule);
            this.Controls.Add(this.groupBoxState);
            this.Controls.Add(this.buttonStartSafetyTool);
            this.Controls.Add(this.groupBoxProperties);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "SafeMoveModulePage";
            this.Name = "SafeMoveModulePage";
            this.Size = new System.Drawing.Size(1315, 1028);
            this.Controls.SetChildIndex(this.groupBoxProperties, 0);
            this.Controls.SetChildIndex(this.buttonStartSafetyTool, 0);
            this.Controls.SetChildIndex(this.groupBoxState, 0);
            this.Controls.SetChildIndex(this.buttonConfirmModule, 0);
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxState.ResumeLayout(false);
            this.ledStateControlState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Only its caption and help bookmark are set here; no click handling is attached in this
        /// class.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Button buttonConfirmModule;
        /// <summary>
        /// Shows the safety status; its label key, LED colour and LEDOnOff are driven by
        /// UpdateModuleLabels and UpdateLedState.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlState;
        /// <summary>
        /// Built in the constructor, not by the designer; while enabled, each Elapsed event flips
        /// the status LED, which makes it blink.
        /// </summary>
        private System.Timers.Timer ledStateControlTimer;
        /// <summary>
        /// Child of ledStateControlState and placed at its origin; its image comes from the page's
        /// resources.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
        /// <summary>
        /// Caption in front of the status LED; its text comes from a translation key.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelState;
        /// <summary>
        /// Receives formatted text from the high byte of ModuleRevision; it is never linked to a
        /// variable.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRevision;
        /// <summary>
        /// Receives formatted text from the low byte of ModuleRevision; it is never linked to a
        /// variable.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVersion;
        #region Construction	
        /// <summary>
        /// Constructor of this class.
        /// </summary>
        public SafeMoveModulePage()
		{
            // Builds the controls first, since later steps and SetupTranslations/SetupHelp refer
            // to these fields.
            InitializeComponent();

            // Timer Initialization
            ledStateControlTimer = new System.Timers.Timer(500);
            // With the page as SynchronizingObject, each Elapsed handler is marshalled onto the
            // thread that owns the control.
            ledStateControlTimer.SynchronizingObject = this;
            // The timer stays off until UpdateModuleLabels sees a status that needs blinking:
            // Service, FunctionRequested or ErrorSafetyCircuit.
            ledStateControlTimer.Enabled = false;
            
            // Sets the base page's SafetyRelated flag; nothing in this class reads it.
            this.SafetyRelated = true ;
		}
        #endregion Construction

		#region Event Handler

		#region Public members

        /// <summary>
        /// Called when this pages gets active. 
        /// Responsible for initializing data and binaing to events.
        /// </summary>
        public override void OnSelection()
        {
            // The base selection logic runs before any handler is attached here.
            base.OnSelection();

            // Bind Events
            // Because of not online capable module variables. We need to bind these timer.
            Params.Drives.Device .Status.Online.ValueChanged += new EventHandler(this.ModuleSerialNumber_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber.ValueChanged += new EventHandler(this.ModuleSerialNumber_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.ModuleRevision_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleRevision.ValueChanged += new EventHandler(this.ModuleRevision_ValueChanged);
            
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.ModuleFirmwareVersion_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion.ValueChanged += new EventHandler(this.ModuleFirmwareVersion_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.ModuleStateLabel_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.ValueChanged += new EventHandler(this.ModuleStateLabel_ValueChanged);

            // Hooked to Online so that UpdateLedState can stop the timer when the device goes
            // offline. Multicast handlers run in the order they were added, so this one runs after
            // ModuleStateLabel_ValueChanged.
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(LedFlashingState_ValueChanged);
            // The page is the timer's SynchronizingObject, so the toggle in UpdateLedState runs on
            // the UI thread.
            ledStateControlTimer.Elapsed += new System.Timers.ElapsedEventHandler(LedFlashingState_ValueChanged);

            // Manually update the status label and LED first.
            UpdateModuleSerialNumber();
            // Revision and version are split from one raw value rather than linked, so they need
            // this explicit first refresh too.
            UpdateModuleRevisionAndVersion();
            UpdateModuleFirmwareVersion();
            // Besides setting the text and the LED, this also starts or stops the blink timer for
            // the status that holds right now.
            UpdateModuleLabels();
        }

        /// <summary>
        /// Called when the page is to be made inactive.
        /// Unbinds events.
        /// </summary>
        public override void OnDeselection()
        {
            // Removing a newly built delegate works because delegate equality compares target and
            // method, so it matches the instance added in OnSelection.
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleSerialNumber_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber.ValueChanged -= new EventHandler(this.ModuleSerialNumber_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleRevision_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleRevision.ValueChanged -= new EventHandler(this.ModuleRevision_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleFirmwareVersion_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion.ValueChanged -= new EventHandler(this.ModuleFirmwareVersion_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleStateLabel_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.ValueChanged -= new EventHandler(this.ModuleStateLabel_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(LedFlashingState_ValueChanged);
            // With Elapsed detached, timer ticks no longer reach UpdateLedState, even if the timer
            // is still enabled.
            ledStateControlTimer.Elapsed -= new System.Timers.ElapsedEventHandler(LedFlashingState_ValueChanged);

            // The base deselection runs last, the mirror of OnSelection, which calls the base
            // first.
            base.OnDeselection();
        }

        #endregion Public members
        #endregion Event Handler

        #region Nonpublic members
        /// <summary>
        /// Overrides base.CleanupSP.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removing a delegate that is not subscribed has no effect, so running this after
            // OnDeselection leaves the events unchanged.
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleSerialNumber_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber.ValueChanged -= new EventHandler(this.ModuleSerialNumber_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleFirmwareVersion_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion.ValueChanged -= new EventHandler(this.ModuleFirmwareVersion_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleStateLabel_ValueChanged);
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.ValueChanged -= new EventHandler(this.ModuleStateLabel_ValueChanged);

            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(LedFlashingState_ValueChanged);
            ledStateControlTimer.Elapsed -= new System.Timers.ElapsedEventHandler(LedFlashingState_ValueChanged);
            
            // The base cleanup runs after this page's own handlers are detached.
            base.CleanupSP();
        }
        
        /// <summary>
        /// Overrides base.SetupTranslations.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // Each key is built by joining two string pieces; the page and property parts name the
            // text entry looked up for that control.
            groupBoxProperties.TranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModulePropertiesTitle";
            valuePanelSerialNumber.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleProperties.SerialNumber";
            valuePanelRevision.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleProperties.Revision";
            valuePanelVersion.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleProperties.Version";
            valuePanelFwVersion.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleProperties.FirmwareVersion";

            groupBoxState.TranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleStateTitle";
            labelState.TranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleState.Status";
            // Starts with the Undefined status text; UpdateModuleLabels replaces it with the
            // current status when the page is selected.
            ledStateControlState.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.CurrentStatus.Undefined";

            buttonStartSafetyTool.TranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.SafeMoveModulePage.Text.ModuleState.SafeParameterization";
            // This key lies under BaseSafetyPage rather than this page, so the confirm caption is
            // shared with that base page's text.
            buttonConfirmModule.TranslationKey = "CmmpAs.UI.ParameterPages.Controller."
                        + "Safety.BaseSafetyPage.Text.ConfirmModule";
        }

        /// <summary>
        /// Overrides base.SetupHelp.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            // Bookmarks point into the help file SafeMoveModulePage, which InitializeComponent
            // sets on the page's HelpInfo.
            buttonStartSafetyTool.HelpInfo.Bookmark = "StartSafetyTool";
            buttonConfirmModule.HelpInfo.Bookmark = "ConfirmModule";

            valuePanelSerialNumber.HelpInfo.Bookmark = "SerialNumber";
            valuePanelRevision.HelpInfo.Bookmark = "Revision";
            valuePanelVersion.HelpInfo.Bookmark = "Version";
            valuePanelFwVersion.HelpInfo.Bookmark = "FwVersion";
        }
        #region Event Handler

        /// <summary>
        /// Update when module serial number changes.
        /// </summary>
        private void ModuleSerialNumber_ValueChanged(object sender, EventArgs e)
        {
            // Reached both from Online changes and from serial number changes; the sender is not
            // used, because the update rereads everything.
            UpdateModuleSerialNumber();
        }

        /// <summary>
        /// Update when module firmware revision changes.
        /// </summary>
        private void ModuleRevision_ValueChanged(object sender, EventArgs e)
        {
            // Fires on Online and ModuleRevision changes; one raw value feeds both the revision
            // panel and the version panel.
            UpdateModuleRevisionAndVersion();
        }

        /// <summary>
        /// Update when module firmware version changes.
        /// </summary>
        private void ModuleFirmwareVersion_ValueChanged(object sender, EventArgs e)
        {
            // Fires on Online and ModuleFirmwareVersion changes.
            UpdateModuleFirmwareVersion();
        }

        /// <summary>
        /// Update when module safety status changes.
        /// </summary>
        private void ModuleStateLabel_ValueChanged(object sender, EventArgs e)
        {
            // Fires on Online and ModuleSafetyStatus changes, so text, colour and timer follow the
            // status.
            UpdateModuleLabels();
        }

        /// <summary>
        /// Update when timer event changes.
        /// </summary>
        private void LedFlashingState_ValueChanged(object sender, EventArgs e)
        {
            // Handles both EventHandler and ElapsedEventHandler, because ElapsedEventArgs derives
            // from EventArgs and so this signature fits both.
            UpdateLedState();
        }

        /// <summary>
        /// Update SMM serial number information.
        /// </summary>
        private void UpdateModuleSerialNumber()
        {
            // Linking lets the panel follow the variable itself; this is done only while online.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Link with Variables
                this.valuePanelSerialNumber.ValueVarLink = 
                    Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber;
            }
            else
            {
                //  Unlink with Variables and clear value text
                this.valuePanelSerialNumber.ValueVarLink = null;
                // Set after unlinking, so the panel shows nothing while the device is offline.
                this.valuePanelSerialNumber.ValueText = string.Empty;
            }
        }

        /// <summary>
        /// Update SMM revision and version information.
        /// </summary>
        private void UpdateModuleRevisionAndVersion()
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                // The raw int packs two fields, which are split below.
                int readValue = Params.CmmpAs.Controller.Safety.S3.ModuleRevision.Value;

                // Worked example: readValue 786 (0x0312) gives a revision of 786 >> 8 = 3 and a
                // version of 786 & 255 = 18, so the panels show "03" and "18".
                int revisionPart = readValue >> 8;
                int versionPart = readValue & 255;

                // for the BCD coding of this value the minimal value to be displayed 
                // should be '00' instead of '0'
                valuePanelRevision.ValueText = string.Format("{0:00}", revisionPart);
                // Version has no zero padding, so a low byte of 5 is shown as "5".
                valuePanelVersion.ValueText = string.Format("{0}", versionPart);
            }
            else
            {
                // Both panels are blanked while offline, since they hold plain text and have no
                // variable link to drop.
                valuePanelRevision.ValueText = string.Empty;
                valuePanelVersion.ValueText = string.Empty;
            }
        }

        /// <summary>
        /// Update SMM firmware version information.
        /// </summary>
        private void UpdateModuleFirmwareVersion()
        {
            // Same link-or-clear pattern as UpdateModuleSerialNumber, for the firmware version
            // panel.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Link with Variables
                this.valuePanelFwVersion.ValueVarLink = 
                    Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion ;
            }
            else
            {
                //  Unlink with Variables and clear value text
                this.valuePanelFwVersion.ValueVarLink = null;
                this.valuePanelFwVersion.ValueText = string.Empty;
            }
        }

        /// <summary>
        /// Update Safety Status and LEDs.
        /// </summary>
        private void UpdateModuleLabels()
        {
            // Status mapping: Service gives blinking Rote, NormalOperation steady Rote,
            // FunctionRequested blinking Gruen, FunctionReached steady Gruen, FunctionViolated
            // steady Gelb, ErrorSafetyCircuit blinking Gelb, and any other value steady Aus with
            // the Undefined text.
            if (Params.Drives.Device.Status.Online.Value)
            {   
                switch (Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.Value )
                {
                    case CMMPASVarsT.SafetyCurrentStatusEnum.Service:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.Service";

                        // Switching the LED off, setting the colour, then switching it on again
                        // means every status change starts with the LED on, whatever phase the
                        // blink toggle was in.
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Rote;
                        ledStateControlState.LEDOnOff = true;

                        // While enabled, UpdateLedState flips LEDOnOff every 500 ms, so one on/off
                        // cycle takes one second.
                        ledStateControlTimer.Enabled = true;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.NormalOperation:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.Normal";

                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Rote;
                        ledStateControlState.LEDOnOff = true;

                        // A disabled timer leaves the LED steadily on in the colour just set.
                        ledStateControlTimer.Enabled = false;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.FunctionRequested:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.FunctionRequested";

                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Gruen;
                        ledStateControlState.LEDOnOff = true;

                        ledStateControlTimer.Enabled = true;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.FunctionReached:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.FunctionReached";

                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Gruen;
                        ledStateControlState.LEDOnOff = true;

                        ledStateControlTimer.Enabled = false;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.FunctionViolated:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.FunctionViolated";

                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Gelb;
                        ledStateControlState.LEDOnOff = true;

                        ledStateControlTimer.Enabled = false;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.ErrorSafetyCircuit:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.ErrorSafetyCircuit";

                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Gelb;
                        ledStateControlState.LEDOnOff = true;

                        ledStateControlTimer.Enabled = true;
                        break;
                    // Catches any enum value not listed above and shows it as Undefined with the
                    // Aus colour.
                    default:
                        ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.Undefined";

                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = LedColorType.Aus;
                        ledStateControlState.LEDOnOff = true;

                        ledStateControlTimer.Enabled = false;
                        break;
                }   
            }
            else
            {
                // Offline gives the same Undefined text, Aus colour and stopped timer as an
                // unknown status.
                ledStateControlState.LabelTranslationKey = "CmmpAs.UI."
                            + "ParameterPages.Controller.Safety.SafeMoveModulePage."
                            + "Text.CurrentStatus.Undefined";

                ledStateControlState.LEDOnOff = false;
                ledStateControlState.LEDColor = LedColorType.Aus;
                ledStateControlState.LEDOnOff = true;

                ledStateControlTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Update Safety Status and LEDs.
        /// </summary>
        private void UpdateLedState()
        {
            // Each call while online flips LEDOnOff once; repeated timer ticks produce the blink.
            if (Params.Drives.Device.Status.Online.Value)
            {
                if (ledStateControlState.LEDOnOff )
                    ledStateControlState.LEDOnOff = false;
                else
                    ledStateControlState.LEDOnOff = true;
            }
            else
            {
                // Going offline stops the timer and leaves LEDOnOff true. On the same Online
                // change, UpdateModuleLabels has already run and set the Aus colour.
                ledStateControlTimer.Enabled = false;
                ledStateControlState.LEDOnOff = true;
            }
        }

        #endregion Event Handler
        #endregion Nonpublic members

	}
}
