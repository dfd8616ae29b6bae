/*
 * A WinForms parameter page for the FHPP fieldbus settings (port, timeout and a timeout-active
 * flag), shown next to read-only panels with the controller's runtime values. Selecting the page
 * subscribes to the online status and to TimeoutActive, refreshes which controls can be edited,
 * and sends "UploadStatusFhppPage"; deselecting it removes both handlers. Controls are editable
 * only when the control interface is Fieldbus, and the runtime panels also need the device to be
 * online. CommunicationAdapter picks the controls to synchronise by comparing the configured
 * TimeoutActive flag with the runtime timeout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    /// <summary>
    /// Parameter editor page to set up the parameters of the fhpp.
    /// </summary>
    public class FhppFieldbusPage : FieldbusParametersPage
    {
        private GroupBox groupBoxParameter;
        /// <summary>
        /// Editable port, bound to the configured setting; readOnlyValuePanelPort shows the runtime
        /// value beside it.
        /// </summary>
        private CmmoBaseValuePanel valuePanelPort;
        private GroupBox groupBoxControllerSettings;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelPort;
        private CmmoBaseWarningControl warningControl;
        private CmmoBaseValuePanel valuePanelTimeout;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelTimeout;
        private CheckBox checkBoxActive;
        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor



        /// <summary>
        /// Initializes a new instance of the <see cref="FhppFieldbusPage"/> class.
        /// </summary>
        public FhppFieldbusPage()
        {
            // Must run first, because it creates the panels that the following lines set bookmarks
            // on; before it they are null.
            this.InitializeComponent();
            this.HelpInfo.HelpFile = "FhppPage";
            this.valuePanelPort.Bookmark = "Port";
            this.valuePanelTimeout.Bookmark = "Timeout";
            this.checkBoxActive.HelpInfo.Bookmark = "TimeoutActive";
        }

        #endregion

        #region Properties



        /// <summary>
        /// Gets the module's communication adapter, which contains names of commands to be executed by the Communication Wizard in order to download/upload the parameter settings.
        /// </summary>   
        /// <value>
        /// The object containing the command names.
        /// </value>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Stays empty when the control interface is not Fieldbus, so the adapter then
                // carries no synchronisation units.
                List<SynchronisationUnit> objects = new List<SynchronisationUnit>();

                if (Params.CmmoBase.Data.ApplicationData.ControlInterface.Value == CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus)
                {
                    objects.Add(new SynchronisationUnitCmmoBase(this.valuePanelPort));

                    // True when the configured flag and the runtime timeout disagree: active with
                    // a runtime timeout of 0, or inactive with a runtime timeout above 0. Example:
                    // configured active and runtime 0 means only the checkbox is synchronised
                    // here, not the timeout value.
                    if ((Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value && (int)Params.CmmoBase.Runtime.FhppSettings.Timeout.Value == 0) || (!Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value && (int)Params.CmmoBase.Runtime.FhppSettings.Timeout.Value > 0))
                    {
                        objects.Add(new SynchronisationUnit(this.checkBoxActive));
                    }
                    else
                    {
                        // This is reached only when flag and runtime agree; the timeout value is
                        // synchronised just when active. Inactive with runtime 0 adds nothing for
                        // the timeout.
                        if (Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value)
                        {
                            objects.Add(new SynchronisationUnitCmmoBase(this.valuePanelTimeout));
                        }
                    }
                }

                // A new adapter is built on each get, so it reflects the settings current at that
                // moment.
                return new CommunicationAdapter(
                     Translations.ParameterPageFieldbus.ID,
                     new string[] { "UploadFhppPage" },
                     new string[] { "DownloadFhppPage" },
                     objects.ToArray()
                     );
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Handles the selection of the editor page.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Paired with the removals in OnDeselection; removing a new delegate works because
            // delegates compare equal by target and method.
            this.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);
            this.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.ValueChanged += new EventHandler(this.ConnectionTimeoutActive_ValueChanged);
            // Editability is set from the current state before the status upload is requested.
            this.UpdateEditability();
            this.ServiceProvider.SendCommand("UploadStatusFhppPage");
        }

        /// <summary>
        /// Handles the deselection of the editor page.
        /// </summary>
        public override void OnDeselection()
        {
            this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);
            this.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.ValueChanged -= new EventHandler(this.ConnectionTimeoutActive_ValueChanged);
            base.OnDeselection();
        }

        /// <summary>
        /// Gets the valid flag.
        /// </summary>
        /// <returns>
        ///  <c>true</c> if the object is valid, <c>false</c> otherwise.
        /// </returns>
        public override bool IsValid()
        {
            // Validity comes only from the FHPP settings variable group.
            return this.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.GetVar().Valid;
        }

        /// <summary>
        /// Setup all necessary data bindings.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Editable controls bind to Data.Controller (configured) values, while the read-only
            // panels below bind to Runtime values.
            this.valuePanelPort.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.Port;
            this.valuePanelTimeout.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.Timeout;
            this.checkBoxActive.CheckedVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive;

            this.readOnlyValuePanelPort.ValueVarLink = this.Params.CmmoBase.Runtime.FhppSettings.Port;
            this.readOnlyValuePanelTimeout.ValueVarLink = this.Params.CmmoBase.Runtime.FhppSettings.Timeout;
        }

        /// <summary>
        /// Set up all necessary translation tags.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            this.groupBoxParameter.TranslationKey = this.Translations.ParameterPageFieldbusOperationParametersParameter.ID;
            this.valuePanelPort.LabelTranslationKey = this.Translations.ParameterPageFieldbusModbusPort.ID;
            this.valuePanelTimeout.LabelTranslationKey = this.Translations.ParameterPageFieldbusModbusTimeout.ID;
            this.checkBoxActive.TranslationKey = this.Translations.ParameterPageNetworkSettingsTimeoutActive.ID;

            this.groupBoxControllerSettings.TranslationKey = this.Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
            this.readOnlyValuePanelPort.LabelTranslationKey = this.Translations.ParameterPageFieldbusModbusPort.ID;
            this.readOnlyValuePanelTimeout.LabelTranslationKey = this.Translations.ParameterPageFieldbusModbusTimeout.ID;

            // A literal key, unlike the other keys, which come from Translations IDs.
            this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }

        /// <summary>
        /// Sets the unit indicators for the unit label in dependence of the dimension system.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            base.SetupUnitTypes();
            // Both timeout panels use the same unit type, so configured and runtime timeouts show
            // in the same unit.
            this.valuePanelTimeout.UnitType = "Time";
            this.readOnlyValuePanelTimeout.UnitType = "Time";
        }

        /// <summary>
        /// Activates the serviceprovider.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Resizing follows base.InitSP so the warning text is already set up when it is
            // measured.
            this.warningControl.AutoResize();
        }


        /// <summary>
        /// Updates the edit ability according to the communication status.
        /// </summary> 
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // A change in online state requests fresh runtime status and then recomputes which
            // panels are active.
            this.ServiceProvider.SendCommand("UploadStatusFhppPage");
            this.UpdateEditability();
        }

        /// <summary>
        /// Runs when TimeoutActive changes; it does no ServiceProvider check, unlike
        /// UpdateEditability.
        /// </summary>
        private void ConnectionTimeoutActive_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTimeoutInfo();
        }

        /// <summary>
        /// Updates the edit ability according to the communication.
        /// </summary>
        private void UpdateEditability()
        {
            // Without a service provider nothing is updated, including the timeout controls.
            if (this.ServiceProvider != null)
            {
                bool online = Params.Drives.Device.Status.Online.Value;

                // Editing the port depends only on the interface; the read-only panels below also
                // need the device to be online.
                this.valuePanelPort.Deactivated = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus;

                this.readOnlyValuePanelPort.Deactivated = !online || Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus;
                this.readOnlyValuePanelTimeout.Deactivated = !online || Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus;

                this.UpdateTimeoutInfo();
            }
        }

        private void UpdateTimeoutInfo()
        {
            if (Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus)
            {
                // Writes to the data model rather than only the UI: when the interface is not
                // Fieldbus, the timeout is forced to inactive with a value of 100 on every call.
                // If this write raises TimeoutActive's ValueChanged while the page is selected,
                // the method runs again with the same values.
                Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value = false;
                Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.Timeout.Value = 100;
            }

            // The timeout value is editable only when the interface is Fieldbus and the timeout is
            // active; the checkbox depends on the interface alone.
            this.valuePanelTimeout.Deactivated = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus || !Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value;
            this.checkBoxActive.Enabled = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value == CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus;
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent, so the null check only matters if disposal
            // happens before it runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxActive = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelTimeout = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPort = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.readOnlyValuePanelTimeout = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelPort = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
            this.groupBoxParameter.SuspendLayout();
            this.groupBoxControllerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameter
            // 
            this.groupBoxParameter.ComponentsEnabled = true;
            this.groupBoxParameter.Controls.Add(this.checkBoxActive);
            this.groupBoxParameter.Controls.Add(this.valuePanelTimeout);
            this.groupBoxParameter.Controls.Add(this.valuePanelPort);
            this.groupBoxParameter.Location = new System.Drawing.Point(10, 90);
            this.groupBoxParameter.Name = "groupBoxParameter";
            this.groupBoxParameter.Size = new System.Drawing.Size(400, 112);
            this.groupBoxParameter.TabIndex = 1;
            this.groupBoxParameter.TabStop = false;
            this.groupBoxParameter.Text = "Parameter";
            this.groupBoxParameter.TranslationKey = null;
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Checked = true;
            this.checkBoxActive.CheckedVarLink = null;
            this.checkBoxActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActive.Location = new System.Drawing.Point(320, 56);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(49, 17);
            this.checkBoxActive.TabIndex = 27;
            this.checkBoxActive.Text = "aktiv";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // valuePanelTimeout
            // 
            this.valuePanelTimeout.Command = null;
            this.valuePanelTimeout.LabelText = "Timeout";
            this.valuePanelTimeout.LabelWidth = 144F;
            this.valuePanelTimeout.LinkedVar = null;
            this.valuePanelTimeout.Location = new System.Drawing.Point(6, 52);
            this.valuePanelTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelTimeout.Name = "valuePanelTimeout";
            this.valuePanelTimeout.Size = new System.Drawing.Size(265, 24);
            this.valuePanelTimeout.TabIndex = 5;
            this.valuePanelTimeout.UnitText = "";
            this.valuePanelTimeout.UnitWidth = 40F;
            this.valuePanelTimeout.ValueText = "";
            // 
            // valuePanelPort
            // 
            this.valuePanelPort.Command = null;
            this.valuePanelPort.LabelText = "Port";
            this.valuePanelPort.LabelWidth = 144F;
            this.valuePanelPort.LinkedVar = null;
            this.valuePanelPort.Location = new System.Drawing.Point(6, 20);
            this.valuePanelPort.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelPort.Name = "valuePanelPort";
            this.valuePanelPort.Size = new System.Drawing.Size(265, 24);
            this.valuePanelPort.TabIndex = 2;
            this.valuePanelPort.UnitText = "";
            this.valuePanelPort.UnitWidth = 40F;
            this.valuePanelPort.ValueText = "";
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelTimeout);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelPort);
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(416, 90);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(314, 112);
            this.groupBoxControllerSettings.TabIndex = 15;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "Aktive Einstellungen";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // readOnlyValuePanelTimeout
            // 
            this.readOnlyValuePanelTimeout.Command = null;
            this.readOnlyValuePanelTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelTimeout.LabelText = "Timeout";
            this.readOnlyValuePanelTimeout.LabelWidth = 144F;
            this.readOnlyValuePanelTimeout.LinkedVar = null;
            this.readOnlyValuePanelTimeout.Location = new System.Drawing.Point(6, 52);
            this.readOnlyValuePanelTimeout.Name = "readOnlyValuePanelTimeout";
            this.readOnlyValuePanelTimeout.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelTimeout.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelTimeout.TabIndex = 6;
            this.readOnlyValuePanelTimeout.TabStop = false;
            this.readOnlyValuePanelTimeout.UnitText = "";
            this.readOnlyValuePanelTimeout.UnitWidth = 40F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValuePanelTimeout.ValueDisplayFormat = variantFormat1;
            this.readOnlyValuePanelTimeout.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelTimeout.ValueText = "";
            this.readOnlyValuePanelTimeout.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelPort
            // 
            this.readOnlyValuePanelPort.Command = null;
            this.readOnlyValuePanelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelPort.LabelText = "Port";
            this.readOnlyValuePanelPort.LabelWidth = 144F;
            this.readOnlyValuePanelPort.LinkedVar = null;
            this.readOnlyValuePanelPort.Location = new System.Drawing.Point(6, 20);
            this.readOnlyValuePanelPort.Name = "readOnlyValuePanelPort";
            this.readOnlyValuePanelPort.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelPort.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelPort.TabIndex = 4;
            this.readOnlyValuePanelPort.TabStop = false;
            this.readOnlyValuePanelPort.UnitText = "";
            this.readOnlyValuePanelPort.UnitTranslate = false;
            this.readOnlyValuePanelPort.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelPort.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelPort.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelPort.ValueText = "";
            this.readOnlyValuePanelPort.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 212);
            this.warningControl.Margin = new System.Windows.Forms.Padding(4);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(720, 68);
            this.warningControl.TabIndex = 16;
            this.warningControl.Translate = true;
            // 
            // FhppFieldbusPage
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxParameter);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FhppFieldbusPage";
            this.Size = new System.Drawing.Size(1441, 556);
            this.Controls.SetChildIndex(this.groupBoxParameter, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxParameter.ResumeLayout(false);
            this.groupBoxControllerSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
