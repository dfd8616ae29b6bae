    using System.Drawing;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using Zallevia.Common.Translation;

    namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Settings
    {
        #region Class ControllerPanel
        /// <summary>
        /// Class ControllerPanel
        /// </summary>
        internal class ControllerPanel : CmmpAsMainPage
        {
            ///////////////////////////////////////////////////////////////////////////////////////
            // UI controls
            ///////////////////////////////////////////////////////////////////////////////////////
            #region UI controls
            #region Group online
            private GroupBox groupBoxOnlineGroup;
            private ValuePanel valuePanelControllerType;
            private ValuePanel valuePanelSerialNumber;
            private ValuePanel valuePanelFwVersion;
            private ValuePanel valuePanelHwVersion;
            private IndexedPictureBox controllerPictureBox;
            #endregion
            #region Group power state options
            private GroupBox groupBoxPowerStateOptions;
            private CheckBox checkBoxExternalResistor;
            private CheckBox checkBoxPowerFactorControl;
            private CheckBox checkBoxEnhancedSineCommutation;
            #endregion
            #region Group Enable logic
            private GroupBox groupBoxEnableLogic;
            private ComboPanel comboPanelLogicEnabledBy;
            #endregion
            #region Group undervoltage detection
            private GroupBox groupBoxUndervoltageDetection;
            private ValuePanel valuePanelSwitchingThreshold;
            #endregion
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////////
            // Private memebers
            ///////////////////////////////////////////////////////////////////////////////////////
            #region Private memebers
            private System.ComponentModel.IContainer components = null;
            private MessageUserControl messageUserControl;
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////////
            // Constructor
            ///////////////////////////////////////////////////////////////////////////////////////
            #region Constructor
            /// <summary>
            /// Constructs a ControllerPanel instance.
            /// </summary>
            public ControllerPanel()
            {
                InitializeComponent();

                /////////////////////////////////////////////////////////////////////////////

                comboPanelLogicEnabledBy.ComboBoxFilter = new Filters.EnableLogicFilter();
            }
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////////
            // Overriden CmmpAsMainPage members for messages and variables
            ///////////////////////////////////////////////////////////////////////////////////////
            #region Overriden CmmpAsMainPage members for messages and variables
            #region CmmpAsMainPage initialization and cleanup
            /// <summary>
            /// Initializes the controller panel.
            /// </summary>
            protected override void InitSP()
            {
                base.InitSP();

                ////////////////////////////////////////////////////////////////

                Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
                Params.CmmpAs.Configuration.Controller.Description.ValueChanged += Controller_ValueChanged;
                Params.CmmpAs.Configuration.Controller.PowerSupply.ValueChanged += PowerSupply_ValueChanged;
                Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.ValueChanged += Parameters_ValueChanged;
                Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.ValueChanged += Parameters_ValueChanged;

                /////////////////////////////////////////////////////////////////

                UpdateControls();
                UpdateControllerImage();

                /////////////////////////////////////////////////////////////////

                messageUserControl.Hide ();
            }
            /// <summary>
            /// Cleans up the controller panel.
            /// </summary>
            protected override void CleanupSP()
            {
                Params.Drives.Device.Status.Online.ValueChanged   -= Online_ValueChanged;
                Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= Controller_ValueChanged;
                Params.CmmpAs.Configuration.Controller.PowerSupply.ValueChanged -= PowerSupply_ValueChanged;
                Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.ValueChanged -= Parameters_ValueChanged;
                Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.ValueChanged -= Parameters_ValueChanged;

                /////////////////////////////////////////////////////////////////

                base.CleanupSP();
            }
            #endregion
            #region CmmpAsMainPage data binding
            /// <summary>
            /// Updates the data binding.
            /// </summary>
            protected override void SetupDataBinding()
            {
                valuePanelControllerType.ValueVarLink = Params.CmmpAs.Configuration.Controller.Description;

                valuePanelSwitchingThreshold.ValueVar = Params.CmmpAs.Controller.Settings.UndervoltageDetection.SwitchingThreshold.FullName;
                comboPanelLogicEnabledBy.ValueVar = Params.CmmpAs.Controller.Settings.EnableLogic.EnabledBy.FullName;

                checkBoxEnhancedSineCommutation.CheckedVar = Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.FullName;
                checkBoxPowerFactorControl.CheckedVar = Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorControl.FullName;
                checkBoxExternalResistor.CheckedVar = Params.CmmpAs.Controller.Settings.PowerStateOptions.ExternalResistor.FullName;
            }
            #endregion
            #region CmmpAsMainPage unit types
            /// <summary>
            /// Updates the unit types.
            /// </summary>
            protected override void SetupUnitTypes()
            {
                valuePanelSwitchingThreshold.UnitType = "Voltage";
            }
            #endregion
            #region CmmpAsMainPage translation
            /// <summary>
            /// Updates the translation.
            /// </summary>
            protected override void SetupTranslations()
            {
                groupBoxOnlineGroup.TranslationKey = Translations.ControllerOnline.ID;
                valuePanelControllerType.LabelTranslationKey = Translations.OnlineControllerType.ID;
                valuePanelSerialNumber.LabelTranslationKey   = Translations.OnlineSerialNumber.ID;
                valuePanelFwVersion.LabelTranslationKey      = Translations.OnlineFWVersion.ID;
                valuePanelHwVersion.LabelTranslationKey      = Translations.OnlineHWVersion.ID;

                groupBoxPowerStateOptions.TranslationKey = Translations.ControllerPowerStateOptions.ID;
                groupBoxEnableLogic.TranslationKey = Translations.ControllerEnableLogic.ID;
                groupBoxUndervoltageDetection.TranslationKey = Translations.ControllerUndervoltageDetection.ID;

                valuePanelSwitchingThreshold.LabelTranslationKey = Translations.ControllerSwitchingThreshold.ID;
                comboPanelLogicEnabledBy.LabelTranslationKey = Translations.ControllerLogicEnabledBy.ID;

                checkBoxEnhancedSineCommutation.TranslationKey = Translations.ControllerEnhancedSineCommutation.ID;
                checkBoxPowerFactorControl.TranslationKey = Translations.ControllerPowerFactorControl.ID;
                checkBoxExternalResistor.TranslationKey = Translations.ControllerExternalResistor.ID;

                messageUserControl.MessageTranslationKey = Translations.WarningTextResetRequired.ID;
            }
            #endregion
            #region CmmpAsMainPage help
            /// <summary>
            /// Updates the help.
            /// </summary>
            protected override void SetupHelp()
            {
                HelpInfo.HelpFile = GetType().Name;

                valuePanelControllerType.HelpInfo.Bookmark = valuePanelControllerType.LabelTranslationKey;
                valuePanelSerialNumber.HelpInfo.Bookmark = valuePanelSerialNumber.LabelTranslationKey;
                valuePanelFwVersion.HelpInfo.Bookmark    = valuePanelFwVersion.LabelTranslationKey;
                valuePanelHwVersion.HelpInfo.Bookmark    = valuePanelHwVersion.LabelTranslationKey;

                valuePanelSwitchingThreshold.HelpInfo.Bookmark = valuePanelSwitchingThreshold.LabelTranslationKey;
                comboPanelLogicEnabledBy.HelpInfo.Bookmark = comboPanelLogicEnabledBy.LabelTranslationKey;   
                comboPanelLogicEnabledBy.HelpInfo.Bookmark = comboPanelLogicEnabledBy.LabelTranslationKey;   

                checkBoxEnhancedSineCommutation.HelpInfo.Bookmark = checkBoxEnhancedSineCommutation.TranslationKey;
                checkBoxPowerFactorControl.HelpInfo.Bookmark = checkBoxPowerFactorControl.TranslationKey;
                checkBoxExternalResistor.HelpInfo.Bookmark = checkBoxExternalResistor.TranslationKey;
            }
            #endregion
            #region CmmpAsMainPage communication
            /// <summary>
            /// Gets the communication adapter.
            /// </summary>
            public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
            {
                get
                {
                    System.Collections.ArrayList synchronisationUnits = new System.Collections.ArrayList();
                    string controllerDescription = Params.CmmpAs.Configuration.Controller.Description.Value;

                    synchronisationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(checkBoxEnhancedSineCommutation));

                    if (!Managers.CmmpAsLogic.IsThreePhaseController(controllerDescription))
                    {
                        synchronisationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(checkBoxPowerFactorControl));
                    }

                    if (!Managers.CmmpAsLogic.IsThreePhaseController(controllerDescription) || Managers.CmmpAsLogic.Is12kWController(controllerDescription))
                    {
                        synchronisationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(checkBoxExternalResistor));
                    }

                    synchronisationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(comboPanelLogicEnabledBy));
                    synchronisationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(valuePanelSwitchingThreshold));

                    /////////////////////////////////////////////////////////////

                    return new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter(Translations.TreeViewController.ID,
                                                                        new string[] { "UploadPageControllerSettings" },
                                                                        new string[] { "DownloadPageControllerSettings" },
                                                                        (Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[])synchronisationUnits.ToArray (typeof (Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit)));
                }
            }
            #endregion
            #region CmmpAsMainPage validation
            /// <summary>
            /// Checks whether the page is valid.
            /// </summary>
            /// <returns>true, if page is valid</returns>
            public override bool IsValid()
            {
                return Params.CmmpAs.Controller.Settings.GetVar().Valid;
            }
            #endregion
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////////
            // Layout controls
            ///////////////////////////////////////////////////////////////////////////////////////
            #region Layout controls
            /// <summary>
            /// Updates the online controls (if required).
            /// </summary>
            private void Online_ValueChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
            }
            /// <summary>
            /// Updates the controls.
            /// </summary>
            private void Controller_ValueChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
                UpdateControllerImage();
            }
            /// <summary>
            /// Updates the PowerSupply controls.
            /// </summary>
            private void PowerSupply_ValueChanged(object sender, System.EventArgs e)
            {
                UpdatePFCEnabled();
            }
            /// <summary>
            /// Shows the message.
            /// </summary>
            private void Parameters_ValueChanged(object sender, System.EventArgs e)
            {
                messageUserControl.Show();
            }
            /// <summary>
            /// Updates the controls.
            /// </summary>
            private void UpdateControls()
            {
                bool online = Params.Drives.Device.Status.Online.Value;
                if (online)
                {
                    valuePanelSerialNumber.ValueVar = Params.Runtime.Device.Data.SerialNumber.FullName;

                    UpdateFirmwareVersion();
                    UpdateHardwareVersion();
                }
                else
                {                    
                    valuePanelSerialNumber.ValueVar = null;
                    valuePanelSerialNumber.ValueText = string.Empty;

                    valuePanelFwVersion.ValueText = string.Empty;
                    valuePanelHwVersion.ValueText = string.Empty;
                }

                string controllerDescription = Params.CmmpAs.Configuration.Controller.Description.Value;

                checkBoxExternalResistor.Enabled = !Managers.CmmpAsLogic.IsThreePhaseController(controllerDescription) || Managers.CmmpAsLogic.Is12kWController(controllerDescription);
                checkBoxExternalResistor.Visible = !Managers.CmmpAsLogic.IsM3Controller(controllerDescription);

                UpdatePFCEnabled();
            }
            /// <summary>
            /// Updates the PFC.
            /// </summary>
            private void UpdatePFCEnabled()
            {
                bool isThreePhaseController = Managers.CmmpAsLogic.IsThreePhaseController(Params.CmmpAs.Configuration.Controller.Description.Value);
                checkBoxPowerFactorControl.Enabled = (!isThreePhaseController) && (Params.CmmpAs.Configuration.Controller.PowerSupply.Value != Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum.Yes);
            }
            /// <summary>
            /// Updates the firmware version.
            /// </summary>
            private void UpdateFirmwareVersion()
            {
                long firmwareVersion = Params.Runtime.Device.Data.FirmwareVersion.Value;
                long applicationVersion = Params.Runtime.Device.Data.FirmwareVersionApplication.Value;
                long razorVersion = Params.Runtime.Device.Data.FirmwareVersionRazor.Value;

                valuePanelFwVersion.ValueText = FormatVersion(firmwareVersion) + "." + applicationVersion + "." + FormatVersion(razorVersion);
            }
            /// <summary>
            /// Updates the hardware version.
            /// </summary>
            private void UpdateHardwareVersion()
            {
                long hardwareVersion = Params.Runtime.Device.Data.HardwareVersion.Value;
                
                valuePanelHwVersion.ValueText = FormatVersion(hardwareVersion);
            }
            /// <summary>
            /// Formats the version.
            /// </summary>
            /// <returns>The version</returns>
            private string FormatVersion (long version)
            {
                return (version >> 16) + "." + (version & 0xFFFF);
            }
            /// <summary>
            /// Updates the controller image.
            /// </summary>
            private void UpdateControllerImage()
            {
                int id = Params.CmmpAs.Configuration.Controller.Id.Value;

                if (id != -1)
                {
                    controllerPictureBox.Image = RepositoryFactory.GetControllerRepository().GetControllerImage(id);
                }
                else
                {
                    controllerPictureBox.Image = null;
                }
            }
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////////
            // Dispose and initialization
            ///////////////////////////////////////////////////////////////////////////////////////
            #region Dispose and initialization
            /// <summary>
            /// Releases the unmanaged resources used by the Windows.Forms.UserControl and optionally releases the managed resources.
            /// </summary>
            /// <param name="disposing">
            /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
            /// </param>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            /// <summary>
            /// InitializeComponent
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.groupBoxOnlineGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
                this.valuePanelControllerType = new Zallevia.EditorSDK.Forms.ValuePanel();
                this.valuePanelSerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
                this.valuePanelFwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
                this.valuePanelHwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
                this.controllerPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
                this.groupBoxPowerStateOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
                this.checkBoxExternalResistor = new Zallevia.EditorSDK.Forms.CheckBox();
                this.checkBoxPowerFactorControl = new Zallevia.EditorSDK.Forms.CheckBox();
                this.checkBoxEnhancedSineCommutation = new Zallevia.EditorSDK.Forms.CheckBox();
                this.groupBoxEnableLogic = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
                this.comboPanelLogicEnabledBy = new Zallevia.EditorSDK.Forms.ComboPanel();
                this.groupBoxUndervoltageDetection = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
                this.valuePanelSwitchingThreshold = new Zallevia.EditorSDK.Forms.ValuePanel();
                this.messageUserControl = new MessageUserControl();
                this.groupBoxOnlineGroup.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).BeginInit();
                this.groupBoxPowerStateOptions.SuspendLayout();
                this.groupBoxEnableLogic.SuspendLayout();
                this.groupBoxUndervoltageDetection.SuspendLayout();
                this.SuspendLayout();
                //
                // groupBoxOnlineGroup
                //
                this.groupBoxOnlineGroup.ComponentsEnabled = true;
                this.groupBoxOnlineGroup.Controls.Add(this.valuePanelControllerType);
                this.groupBoxOnlineGroup.Controls.Add(this.valuePanelSerialNumber);
                this.groupBoxOnlineGroup.Controls.Add(this.valuePanelFwVersion);
                this.groupBoxOnlineGroup.Controls.Add(this.valuePanelHwVersion);
                this.groupBoxOnlineGroup.Location = new System.Drawing.Point(8, 8);
                this.groupBoxOnlineGroup.Name = "groupBoxOnlineGroup";
                this.groupBoxOnlineGroup.Size = new System.Drawing.Size(400, 117);
                this.groupBoxOnlineGroup.TabIndex = 0;
                this.groupBoxOnlineGroup.TabStop = false;
                this.groupBoxOnlineGroup.Text = "groupBoxOnlineGroup";
                this.groupBoxOnlineGroup.TranslationKey = null;
                //
                // valuePanelControllerType
                //
                this.valuePanelControllerType.AutoHeight = true;
                this.valuePanelControllerType.Command = null;
                this.valuePanelControllerType.DisplayFormat.ReadOnly = false;
                this.valuePanelControllerType.Editable = false;
                this.valuePanelControllerType.EditFormat.ReadOnly = false;
                this.valuePanelControllerType.LabelText = "valuePanelControllerType";
                this.valuePanelControllerType.LabelWidth = 144;
                this.valuePanelControllerType.LinkedVar = null;
                this.valuePanelControllerType.Location = new System.Drawing.Point(8, 19);
                this.valuePanelControllerType.MaxValue = 0;
                this.valuePanelControllerType.MinValue = 0;
                this.valuePanelControllerType.Name = "valuePanelControllerType";
                this.valuePanelControllerType.Size = new System.Drawing.Size(384, 20);
                this.valuePanelControllerType.TabIndex = 3;
                this.valuePanelControllerType.TabStop = false;
                this.valuePanelControllerType.UnitTranslate = false;
                this.valuePanelControllerType.UnitWidth = 0;
                this.valuePanelControllerType.ValueBackColor = System.Drawing.SystemColors.Control;
                this.valuePanelControllerType.ValueText = "";
                this.valuePanelControllerType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.valuePanelControllerType.ValueTranslate = false;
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
                this.valuePanelSerialNumber.Location = new System.Drawing.Point(8, 93);
                this.valuePanelSerialNumber.MaxValue = 0;
                this.valuePanelSerialNumber.MinValue = 0;
                this.valuePanelSerialNumber.Name = "valuePanelSerialNumber";
                this.valuePanelSerialNumber.Size = new System.Drawing.Size(384, 20);
                this.valuePanelSerialNumber.TabIndex = 2;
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
                this.valuePanelFwVersion.Location = new System.Drawing.Point(8, 69);
                this.valuePanelFwVersion.MaxValue = 0;
                this.valuePanelFwVersion.MinValue = 0;
                this.valuePanelFwVersion.Name = "valuePanelFwVersion";
                this.valuePanelFwVersion.Size = new System.Drawing.Size(384, 20);
                this.valuePanelFwVersion.TabIndex = 1;
                this.valuePanelFwVersion.TabStop = false;
                this.valuePanelFwVersion.UnitTranslate = false;
                this.valuePanelFwVersion.UnitWidth = 0;
                this.valuePanelFwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
                this.valuePanelFwVersion.ValueText = "";
                this.valuePanelFwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.valuePanelFwVersion.ValueTranslate = false;
                //
                // valuePanelHwVersion
                //
                this.valuePanelHwVersion.AutoHeight = true;
                this.valuePanelHwVersion.Command = null;
                this.valuePanelHwVersion.DisplayFormat.ReadOnly = false;
                this.valuePanelHwVersion.Editable = false;
                this.valuePanelHwVersion.EditFormat.ReadOnly = false;
                this.valuePanelHwVersion.LabelText = "valuePanelHwVersion";
                this.valuePanelHwVersion.LabelWidth = 144;
                this.valuePanelHwVersion.LinkedVar = null;
                this.valuePanelHwVersion.Location = new System.Drawing.Point(8, 45);
                this.valuePanelHwVersion.MaxValue = 0;
                this.valuePanelHwVersion.MinValue = 0;
                this.valuePanelHwVersion.Name = "valuePanelHwVersion";
                this.valuePanelHwVersion.Size = new System.Drawing.Size(384, 20);
                this.valuePanelHwVersion.TabIndex = 0;
                this.valuePanelHwVersion.TabStop = false;
                this.valuePanelHwVersion.UnitTranslate = false;
                this.valuePanelHwVersion.UnitWidth = 0;
                this.valuePanelHwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
                this.valuePanelHwVersion.ValueText = "";
                this.valuePanelHwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.valuePanelHwVersion.ValueTranslate = false;
                //
                // controllerPictureBox
                //
                this.controllerPictureBox.BackColor = System.Drawing.Color.White;
                this.controllerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.controllerPictureBox.Location = new System.Drawing.Point(416, 13);
                this.controllerPictureBox.Name = "controllerPictureBox";
                this.controllerPictureBox.Size = new System.Drawing.Size(168, 112);
                this.controllerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                this.controllerPictureBox.TabIndex = 7;
                this.controllerPictureBox.TabStop = false;
                //
                // groupBoxPowerStateOptions
                //
                this.groupBoxPowerStateOptions.ComponentsEnabled = true;
                this.groupBoxPowerStateOptions.Controls.Add(this.checkBoxExternalResistor);
                this.groupBoxPowerStateOptions.Controls.Add(this.checkBoxPowerFactorControl);
                this.groupBoxPowerStateOptions.Controls.Add(this.checkBoxEnhancedSineCommutation);
                this.groupBoxPowerStateOptions.Location = new System.Drawing.Point(8, 131);
                this.groupBoxPowerStateOptions.Name = "groupBoxPowerStateOptions";
                this.groupBoxPowerStateOptions.Size = new System.Drawing.Size(264, 128);
                this.groupBoxPowerStateOptions.TabIndex = 1;
                this.groupBoxPowerStateOptions.TabStop = false;
                this.groupBoxPowerStateOptions.Text = "groupBoxPowerStateOptions";
                this.groupBoxPowerStateOptions.TranslationKey = null;
                //
                // checkBoxExternalResistor
                //
                this.checkBoxExternalResistor.CheckedVarLink = null;
                this.checkBoxExternalResistor.Location = new System.Drawing.Point(8, 72);
                this.checkBoxExternalResistor.Name = "checkBoxExternalResistor";
                this.checkBoxExternalResistor.Size = new System.Drawing.Size(250, 23);
                this.checkBoxExternalResistor.TabIndex = 3;
                this.checkBoxExternalResistor.Text = "checkBoxExternalResistor";
                //
                // checkBoxPowerFactorControl
                //
                this.checkBoxPowerFactorControl.CheckedVarLink = null;
                this.checkBoxPowerFactorControl.Location = new System.Drawing.Point(8, 48);
                this.checkBoxPowerFactorControl.Name = "checkBoxPowerFactorControl";
                this.checkBoxPowerFactorControl.Size = new System.Drawing.Size(250, 24);
                this.checkBoxPowerFactorControl.TabIndex = 2;
                this.checkBoxPowerFactorControl.Text = "checkBoxPowerFactorControl";
                //
                // checkBoxEnhancedSineCommutation
                //
                this.checkBoxEnhancedSineCommutation.CheckedVarLink = null;
                this.checkBoxEnhancedSineCommutation.Location = new System.Drawing.Point(8, 24);
                this.checkBoxEnhancedSineCommutation.Name = "checkBoxEnhancedSineCommutation";
                this.checkBoxEnhancedSineCommutation.Size = new System.Drawing.Size(250, 24);
                this.checkBoxEnhancedSineCommutation.TabIndex = 0;
                this.checkBoxEnhancedSineCommutation.Text = "checkBoxEnhancedSineCommutation";
                //
                // groupBoxEnableLogic
                //
                this.groupBoxEnableLogic.ComponentsEnabled = true;
                this.groupBoxEnableLogic.Controls.Add(this.comboPanelLogicEnabledBy);
                this.groupBoxEnableLogic.Location = new System.Drawing.Point(280, 131);
                this.groupBoxEnableLogic.Name = "groupBoxEnableLogic";
                this.groupBoxEnableLogic.Size = new System.Drawing.Size(304, 56);
                this.groupBoxEnableLogic.TabIndex = 2;
                this.groupBoxEnableLogic.TabStop = false;
                this.groupBoxEnableLogic.Text = "groupBoxEnableLogic";
                this.groupBoxEnableLogic.TranslationKey = null;
                //
                // comboPanelLogicEnabledBy
                //
                this.comboPanelLogicEnabledBy.ComboBoxFilter = null;
                this.comboPanelLogicEnabledBy.Command = null;
                this.comboPanelLogicEnabledBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboPanelLogicEnabledBy.LabelText = "comboPanelLogicEnabledBy";
                this.comboPanelLogicEnabledBy.LabelWidth = 124;
                this.comboPanelLogicEnabledBy.LinkedVar = null;
                this.comboPanelLogicEnabledBy.Location = new System.Drawing.Point(8, 24);
                this.comboPanelLogicEnabledBy.Name = "comboPanelLogicEnabledBy";
                this.comboPanelLogicEnabledBy.SelectedIndex = -1;
                this.comboPanelLogicEnabledBy.SelectedItem = null;
                this.comboPanelLogicEnabledBy.SelectedValue = null;
                this.comboPanelLogicEnabledBy.Size = new System.Drawing.Size(280, 24);
                this.comboPanelLogicEnabledBy.TabIndex = 0;
                //
                // groupBoxUndervoltageDetection
                //
                this.groupBoxUndervoltageDetection.ComponentsEnabled = true;
                this.groupBoxUndervoltageDetection.Controls.Add(this.valuePanelSwitchingThreshold);
                this.groupBoxUndervoltageDetection.Location = new System.Drawing.Point(280, 203);
                this.groupBoxUndervoltageDetection.Name = "groupBoxUndervoltageDetection";
                this.groupBoxUndervoltageDetection.Size = new System.Drawing.Size(304, 56);
                this.groupBoxUndervoltageDetection.TabIndex = 3;
                this.groupBoxUndervoltageDetection.TabStop = false;
                this.groupBoxUndervoltageDetection.Text = "groupBoxUndervoltageDetection";
                this.groupBoxUndervoltageDetection.TranslationKey = null;
                //
                // valuePanelSwitchingThreshold
                //
                this.valuePanelSwitchingThreshold.Command = null;
                this.valuePanelSwitchingThreshold.DisplayFormat.ReadOnly = false;
                this.valuePanelSwitchingThreshold.EditFormat.ReadOnly = false;
                this.valuePanelSwitchingThreshold.LabelText = "valuePanelSwitchingThreshold";
                this.valuePanelSwitchingThreshold.LabelWidth = 124;
                this.valuePanelSwitchingThreshold.LinkedVar = null;
                this.valuePanelSwitchingThreshold.Location = new System.Drawing.Point(8, 24);
                this.valuePanelSwitchingThreshold.MaxValue = 0;
                this.valuePanelSwitchingThreshold.MinValue = 0;
                this.valuePanelSwitchingThreshold.Name = "valuePanelSwitchingThreshold";
                this.valuePanelSwitchingThreshold.Size = new System.Drawing.Size(288, 24);
                this.valuePanelSwitchingThreshold.TabIndex = 0;
                this.valuePanelSwitchingThreshold.UnitWidth = 40;
                this.valuePanelSwitchingThreshold.ValueMaxLength = 30;
                this.valuePanelSwitchingThreshold.ValueText = "";
                //
                // messageUserControl
                //
                this.messageUserControl.Command = null;
                this.messageUserControl.LinkedVar = null;
                this.messageUserControl.Location = new System.Drawing.Point(8, 265);
                this.messageUserControl.MessageText = "";
                this.messageUserControl.MessageTranslationKey = null;
                this.messageUserControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
                this.messageUserControl.Name = "messageUserControl";
                this.messageUserControl.Size = new System.Drawing.Size(576, 69);
                this.messageUserControl.TabIndex = 8;
                this.messageUserControl.Translate = true;
                //
                // ControllerPanel
                //
                this.Controls.Add(this.messageUserControl);
                this.Controls.Add(this.groupBoxUndervoltageDetection);
                this.Controls.Add(this.groupBoxEnableLogic);
                this.Controls.Add(this.groupBoxPowerStateOptions);
                this.Controls.Add(this.controllerPictureBox);
                this.Controls.Add(this.groupBoxOnlineGroup);
                this.HelpInfo.Bookmark = "";
                this.HelpInfo.HelpFile = null;
                this.Name = "ControllerPanel";
                this.Size = new System.Drawing.Size(1248, 875);
                this.groupBoxOnlineGroup.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).EndInit();
                this.groupBoxPowerStateOptions.ResumeLayout(false);
                this.groupBoxEnableLogic.ResumeLayout(false);
                this.groupBoxUndervoltageDetection.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion
        }
        #endregion
    }
