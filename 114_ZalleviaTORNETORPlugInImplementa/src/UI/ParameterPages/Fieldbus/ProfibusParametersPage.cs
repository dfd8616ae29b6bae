/*
 * Shows a Profibus parameter page with bus address and baud rate panels, a current-settings group
 * and a reset warning, filled in through the base page's setup hooks. While the page is selected
 * it listens to the device's online status and reruns its editability update on each change.
 * Deselection removes that handler again. Validity is read from the Profibus data's Valid flag.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    public class ProfibusParametersPage : FieldbusParametersPage
    {
        #region Construction and Destruction

        public ProfibusParametersPage()
            : base()
        {
            InitializeComponent();

            // Assign help file
            this.HelpInfo.HelpFile = "ProfibusParameters";

            this.valuePanelAddress.Bookmark = "ProfibusAddress";
            this.valuePanelBaudrate.Bookmark = "ProfibusBaudrate";
        }

        #endregion

        #region Methods

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The getter yields null whatever the device state.
                CommunicationAdapter result = null;

                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>();

                return result;
            }
        }

        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Controller.Fieldbus.Profibus.Valid;
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // Each subscription here is matched by the removal in OnDeselection, so a
            // select/deselect cycle leaves no handler behind.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            // Runs once on selection so the page reflects the current online state before any
            // change event arrives.
            UpdateEditability();
        }

        public override void OnDeselection()
        {
            // Detached before the base deselection runs, so no status change reaches the page
            // after it leaves view.
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            base.OnDeselection();
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            this.groupBoxParameter.TranslationKey = this.Translations.ParameterPageFieldbusOperationParametersParameter.ID;
            this.valuePanelAddress.LabelTranslationKey = this.Translations.ParameterPageFieldbusOperationParametersAddress.ID;
            this.valuePanelBaudrate.LabelTranslationKey = this.Translations.ParameterPageFieldbusOperationParametersBaudrate.ID;
            this.groupBoxControllerSettings.TranslationKey = this.Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
            // A literal key string, unlike the generated translation IDs above.
            this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Runs after base initialisation, once the service provider is available to the
            // warning control.
            this.warningControl.AutoResize();
        }

        #endregion

        #region Events

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        #endregion

        #region Private Helpers

        private void UpdateEditability()
        {
            // Guards the Params lookup, which is skipped when the page has no service provider.
            if (this.ServiceProvider != null)
            {
#pragma warning disable 168, 219
                bool isOnline = Params.Drives.Device.Status.Online.Value;
#pragma warning restore 168, 219
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component designer

        private System.ComponentModel.IContainer components = null;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        private CmmoBaseWarningControl warningControl;
        private CmmoBaseValuePanel valuePanelBaudrate;
        private CmmoBaseValuePanel valuePanelAddress;

        /// <summary>
        /// Layout: the parameter box spans x 10 to 310 and the settings box starts at 316, leaving
        /// a 6-pixel gap. Both end at y 90 + 77 = 167, and the warning sits at 173, just below
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelBaudrate = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelAddress = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
            this.groupBoxParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameter
            // 
            this.groupBoxParameter.ComponentsEnabled = true;
            this.groupBoxParameter.Controls.Add(this.valuePanelBaudrate);
            this.groupBoxParameter.Controls.Add(this.valuePanelAddress);
            this.groupBoxParameter.Location = new System.Drawing.Point(10, 90);
            this.groupBoxParameter.Name = "groupBoxParameter";
            this.groupBoxParameter.Size = new System.Drawing.Size(300, 77);
            this.groupBoxParameter.TabIndex = 1;
            this.groupBoxParameter.TabStop = false;
            this.groupBoxParameter.Text = "Parameter";
            this.groupBoxParameter.TranslationKey = null;
            // 
            // valuePanelBaudrate
            // 
            this.valuePanelBaudrate.Bookmark = "(from Parent)";
            this.valuePanelBaudrate.Command = null;
            this.valuePanelBaudrate.LabelText = "Übertragungsrate:";
            this.valuePanelBaudrate.LabelWidth = 144F;
            this.valuePanelBaudrate.LinkedVar = null;
            this.valuePanelBaudrate.Location = new System.Drawing.Point(6, 49);
            this.valuePanelBaudrate.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelBaudrate.Name = "valuePanelBaudrate";
            this.valuePanelBaudrate.Size = new System.Drawing.Size(265, 24);
            this.valuePanelBaudrate.TabIndex = 4;
            this.valuePanelBaudrate.UnitText = "";
            this.valuePanelBaudrate.UnitWidth = 40F;
            this.valuePanelBaudrate.ValueText = "";
            // 
            // valuePanelAddress
            // 
            this.valuePanelAddress.Bookmark = "(from Parent)";
            this.valuePanelAddress.Command = null;
            this.valuePanelAddress.LabelText = "Busadresse:";
            this.valuePanelAddress.LabelWidth = 144F;
            this.valuePanelAddress.LinkedVar = null;
            this.valuePanelAddress.Location = new System.Drawing.Point(6, 19);
            this.valuePanelAddress.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelAddress.Name = "valuePanelAddress";
            this.valuePanelAddress.Size = new System.Drawing.Size(265, 24);
            this.valuePanelAddress.TabIndex = 3;
            this.valuePanelAddress.UnitText = "";
            this.valuePanelAddress.UnitWidth = 40F;
            this.valuePanelAddress.ValueText = "";
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(316, 90);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(300, 77);
            this.groupBoxControllerSettings.TabIndex = 15;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "Aktive Einstellungen";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 173);
            this.warningControl.Margin = new System.Windows.Forms.Padding(4);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.WarningIcon;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(606, 68);
            this.warningControl.TabIndex = 16;
            this.warningControl.Translate = true;
            // 
            // ProfibusParametersPage
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxParameter);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProfibusParametersPage";
            this.Size = new System.Drawing.Size(1500, 614);
            this.Controls.SetChildIndex(this.groupBoxParameter, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxParameter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
