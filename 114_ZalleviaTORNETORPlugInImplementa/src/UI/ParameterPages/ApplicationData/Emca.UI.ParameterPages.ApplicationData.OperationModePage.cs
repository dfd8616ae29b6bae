/*
 * Binds an operation-mode page's control-interface combo box and six function check boxes to
 * application-data variables, and keeps their visibility and enabled state in step with the bus
 * protocol, the fieldbus profile and the motor operation mode. InitSP wires a combo filter,
 * subscribes five ValueChanged events and calls UpdateControls once; CleanupSP removes those same
 * five subscriptions. Every event handler only calls UpdateControls, so all state changes go
 * through one method. The CommunicationAdapter getter builds the upload/download set from the same
 * CANopen rule that UpdateControls uses to show or hide the combo box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.ApplicationData
{
    public class OperationModePage : CmmoBaseMainPage
    {
        /// <summary>
        /// Designer container; it is passed to the group box's constructor and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOperationModes;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControlInterface;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl warningControl;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseAsymmetricRampGenerator;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseRecordSequence;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUsePositionComparators;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseVelocityComparators;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseForceComparators;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseTimeComparators;
        private Zallevia.EditorSDK.Forms.Label labelComparators;
        private Zallevia.EditorSDK.Forms.Label labelSeperator;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFunctions;

        public OperationModePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new adapter on every read, so the set of synced controls always follows the
        /// current bus protocol: under CANopen there are seven units (combo first, then the six
        /// check boxes), under any other protocol only the six check boxes.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get 
            {
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>();

                // The control interface is synced only for CANopen, the same case in which
                // UpdateControls makes the combo box visible.
                if (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CANopen)
                {
                    syncUnits.Add(new SynchronisationUnit(comboPanelControlInterface));
                }

                syncUnits.Add(new SynchronisationUnit(this.checkBoxUseRecordSequence));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxUseAsymmetricRampGenerator));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxUseForceComparators));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxUsePositionComparators));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxUseTimeComparators));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxUseVelocityComparators));

                // One upload and one download command, keyed by the page's translation ID.
                return new CommunicationAdapter(
                    this.Translations.ParameterPageApplicationData.ID,
                    new string[] { "UploadApplicationDataOperationMode" },
                    new string[] { "DownloadApplicationDataOperationMode" },
                    syncUnits.ToArray());
            }
        }

        /// <summary>
        /// Validity comes only from the UsedFunctions variable as a whole; the control-interface
        /// value is not part of this check.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.ApplicationData.UsedFunctions.GetVar().Valid;
        }

        /// <summary>
        /// Each control writes to and reflects the variable linked here, so the check box to
        /// variable pairing decides which function flag a click changes.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboPanelControlInterface.ValueVarLink                         = Params.CmmoBase.Data.ApplicationData.ControlInterface;
            checkBoxUseRecordSequence.CheckedVarLink                        = Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence;
            checkBoxUseAsymmetricRampGenerator.CheckedVarLink               = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator;
            checkBoxUsePositionComparators.CheckedVarLink                   = Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator;
            checkBoxUseVelocityComparators.CheckedVarLink                   = Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator;
            checkBoxUseForceComparators.CheckedVarLink                      = Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator;
            checkBoxUseTimeComparators.CheckedVarLink                       = Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator;
        }

        /// <summary>
        /// These keys replace the German default texts set in InitializeComponent.
        /// </summary>
        protected override void SetupTranslations()
        {
            comboPanelControlInterface.LabelTranslationKey                  = Translations.ParameterPageApplicationDataControlInterface.ID;
            groupBoxFunctions.TranslationKey                                = Translations.ParameterPageApplicationDataFunctions.ID;
            checkBoxUseRecordSequence.TranslationKey                        = Translations.ParameterPageApplicationDataUseRecordSequence.ID;
            checkBoxUseAsymmetricRampGenerator.TranslationKey               = Translations.ParameterPageApplicationDataUseAsymmetricRampGenerator.ID;
            labelComparators.TranslationKey                                 = Translations.ParameterPageApplicationDataComparators.ID;
            checkBoxUsePositionComparators.TranslationKey                   = Translations.ParameterPageApplicationDataUsePositionComparators.ID;
            checkBoxUseVelocityComparators.TranslationKey                   = Translations.ParameterPageApplicationDataUseVelocityComparators.ID;
            checkBoxUseForceComparators.TranslationKey                      = Translations.ParameterPageApplicationDataUseForceComparators.ID;
            checkBoxUseTimeComparators.TranslationKey                       = Translations.ParameterPageApplicationDataUseTimeComparators.ID;
            warningControl.MessageTranslationKey                           = Translations.ParameterPageApplicationDataWarningText.ID;
        }

        /// <summary>
        /// The page names the help file, and each control names a bookmark inside it.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile                                               = "ApplicationOperationMode";
            comboPanelControlInterface.HelpInfo.Bookmark                    = "ControlInterface";
            checkBoxUseRecordSequence.HelpInfo.Bookmark                     = "UseRecordSequence";
            checkBoxUseAsymmetricRampGenerator.HelpInfo.Bookmark            = "UseAsymmetricRampGenerator";
            checkBoxUsePositionComparators.HelpInfo.Bookmark                = "UsePositionComparators";
            checkBoxUseVelocityComparators.HelpInfo.Bookmark                = "UseVelocityComparators";
            checkBoxUseForceComparators.HelpInfo.Bookmark                   = "UseForceComparators";
            checkBoxUseTimeComparators.HelpInfo.Bookmark                    = "UseTimeComparators";
        }

        /// <summary>
        /// The base setup runs first. UpdateControls is called at the end because the subscribed
        /// events only fire on later changes, so without it the initial visibility and enabled
        /// state would stay at the designer defaults.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            comboPanelControlInterface.ComboBoxFilter = new ApplicationDataControlInterfaceComboBoxFilter();
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged +=BusProtocol_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged+=ControlInterface_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged+=OperationMode_ValueChanged;
            // Both profile variables are watched because UpdateControls chooses between them by
            // protocol; a change to either one goes through the same handler.
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged+=Profile_Changed;
            Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged+=Profile_Changed;
           
            UpdateControls();
        }

        /// <summary>
        /// Removes exactly the five subscriptions made in InitSP before the base cleanup; a
        /// subscription left out here would keep calling UpdateControls on this page after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocol_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged -= ControlInterface_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= OperationMode_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged -= Profile_Changed;
            Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged -= Profile_Changed;
            base.CleanupSP();
        }

        private void BusProtocol_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void OperationMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void Profile_Changed(object sender, EventArgs eventArgs)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            var busProtocol = Params.CmmoBase.Data.Identification.BusProtocol.Value;
            // EtherCAT reads the EtherCAT profile, and every other protocol, including CANopen,
            // reads the CANopen profile; both values are then compared against
            // CanOpenProfilesEnum.Process.
            var profile = (busProtocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value : Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value);

            // The combo box and the warning are shown only for CANopen. In a FlowLayoutPanel
            // hidden controls take no space, so under other protocols the functions group moves up
            // to the top.
            comboPanelControlInterface.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.CANopen;
            warningControl.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.CANopen;

            // Example: EtherCAT with its profile at Process disables this check box; with any
            // other profile it is enabled again on the next update.
            checkBoxUseAsymmetricRampGenerator.Enabled = profile != CMMOBaseVarsT.CanOpenProfilesEnum.Process;

            // Force comparators can only be toggled while the motor operation mode is Position; in
            // any other mode the check box is disabled.
            this.checkBoxUseForceComparators.Enabled = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.Position;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: a flow panel holds the combo box, the functions group and the warning
        /// in that order, and the group box uses fixed positions with a 3D separator label between
        /// the two general functions and the four comparator check boxes. The texts set here are
        /// only defaults until SetupTranslations assigns keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanelOperationModes = new System.Windows.Forms.FlowLayoutPanel();
            this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxFunctions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelSeperator = new Zallevia.EditorSDK.Forms.Label();
            this.labelComparators = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxUseTimeComparators = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxUseForceComparators = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxUseVelocityComparators = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxUsePositionComparators = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxUseRecordSequence = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxUseAsymmetricRampGenerator = new Zallevia.EditorSDK.Forms.CheckBox();
            this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
            this.flowLayoutPanelOperationModes.SuspendLayout();
            this.groupBoxFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelOperationModes
            // 
            this.flowLayoutPanelOperationModes.Controls.Add(this.comboPanelControlInterface);
            this.flowLayoutPanelOperationModes.Controls.Add(this.groupBoxFunctions);
            this.flowLayoutPanelOperationModes.Controls.Add(this.warningControl);
            this.flowLayoutPanelOperationModes.Location = new System.Drawing.Point(16, 60);
            this.flowLayoutPanelOperationModes.Name = "flowLayoutPanelOperationModes";
            this.flowLayoutPanelOperationModes.Size = new System.Drawing.Size(665, 290);
            this.flowLayoutPanelOperationModes.TabIndex = 19;
            // 
            // comboPanelControlInterface
            // 
            this.comboPanelControlInterface.ComboBoxFilter = null;
            this.comboPanelControlInterface.Command = null;
            this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControlInterface.LabelText = "Steuerschnittstelle";
            this.comboPanelControlInterface.LabelWidth = 144;
            this.comboPanelControlInterface.LinkedVar = null;
            this.comboPanelControlInterface.Location = new System.Drawing.Point(3, 3);
            this.comboPanelControlInterface.Name = "comboPanelControlInterface";
            this.comboPanelControlInterface.SelectedIndex = -1;
            this.comboPanelControlInterface.SelectedItem = null;
            this.comboPanelControlInterface.SelectedValue = null;
            this.comboPanelControlInterface.Size = new System.Drawing.Size(394, 24);
            this.comboPanelControlInterface.TabIndex = 2;
            // 
            // groupBoxFunctions
            // 
            this.groupBoxFunctions.ComponentsEnabled = true;
            this.groupBoxFunctions.Controls.Add(this.labelSeperator);
            this.groupBoxFunctions.Controls.Add(this.labelComparators);
            this.groupBoxFunctions.Controls.Add(this.checkBoxUseTimeComparators);
            this.groupBoxFunctions.Controls.Add(this.checkBoxUseForceComparators);
            this.groupBoxFunctions.Controls.Add(this.checkBoxUseVelocityComparators);
            this.groupBoxFunctions.Controls.Add(this.checkBoxUsePositionComparators);
            this.groupBoxFunctions.Controls.Add(this.checkBoxUseRecordSequence);
            this.groupBoxFunctions.Controls.Add(this.checkBoxUseAsymmetricRampGenerator);
            this.groupBoxFunctions.Location = new System.Drawing.Point(3, 33);
            this.groupBoxFunctions.Name = "groupBoxFunctions";
            this.groupBoxFunctions.Size = new System.Drawing.Size(384, 169);
            this.groupBoxFunctions.TabIndex = 18;
            this.groupBoxFunctions.TabStop = false;
            this.groupBoxFunctions.Text = "Verwendete Funktionen";
            this.groupBoxFunctions.TranslationKey = null;
            // 
            // labelSeperator
            // 
            this.labelSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator.DisplayFormat.ReadOnly = false;
            this.labelSeperator.Location = new System.Drawing.Point(6, 77);
            this.labelSeperator.Name = "labelSeperator";
            this.labelSeperator.Size = new System.Drawing.Size(369, 2);
            this.labelSeperator.TabIndex = 15;
            this.labelSeperator.TextVarLink = null;
            // 
            // labelComparators
            // 
            this.labelComparators.DisplayFormat.ReadOnly = false;
            this.labelComparators.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComparators.Location = new System.Drawing.Point(6, 79);
            this.labelComparators.Name = "labelComparators";
            this.labelComparators.Size = new System.Drawing.Size(100, 23);
            this.labelComparators.TabIndex = 7;
            this.labelComparators.Text = "Komparatoren:";
            this.labelComparators.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelComparators.TextVarLink = null;
            // 
            // checkBoxUseTimeComparators
            // 
            this.checkBoxUseTimeComparators.CheckedVarLink = null;
            this.checkBoxUseTimeComparators.Location = new System.Drawing.Point(156, 135);
            this.checkBoxUseTimeComparators.Name = "checkBoxUseTimeComparators";
            this.checkBoxUseTimeComparators.Size = new System.Drawing.Size(144, 24);
            this.checkBoxUseTimeComparators.TabIndex = 6;
            this.checkBoxUseTimeComparators.Text = "Zeit";
            this.checkBoxUseTimeComparators.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseForceComparators
            // 
            this.checkBoxUseForceComparators.CheckedVarLink = null;
            this.checkBoxUseForceComparators.Location = new System.Drawing.Point(6, 135);
            this.checkBoxUseForceComparators.Name = "checkBoxUseForceComparators";
            this.checkBoxUseForceComparators.Size = new System.Drawing.Size(144, 24);
            this.checkBoxUseForceComparators.TabIndex = 5;
            this.checkBoxUseForceComparators.Text = "Kraft";
            this.checkBoxUseForceComparators.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseVelocityComparators
            // 
            this.checkBoxUseVelocityComparators.CheckedVarLink = null;
            this.checkBoxUseVelocityComparators.Location = new System.Drawing.Point(156, 105);
            this.checkBoxUseVelocityComparators.Name = "checkBoxUseVelocityComparators";
            this.checkBoxUseVelocityComparators.Size = new System.Drawing.Size(144, 24);
            this.checkBoxUseVelocityComparators.TabIndex = 4;
            this.checkBoxUseVelocityComparators.Text = "Geschwindigkeit";
            this.checkBoxUseVelocityComparators.UseVisualStyleBackColor = true;
            // 
            // checkBoxUsePositionComparators
            // 
            this.checkBoxUsePositionComparators.CheckedVarLink = null;
            this.checkBoxUsePositionComparators.Location = new System.Drawing.Point(6, 105);
            this.checkBoxUsePositionComparators.Name = "checkBoxUsePositionComparators";
            this.checkBoxUsePositionComparators.Size = new System.Drawing.Size(144, 24);
            this.checkBoxUsePositionComparators.TabIndex = 3;
            this.checkBoxUsePositionComparators.Text = "Position";
            this.checkBoxUsePositionComparators.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseRecordSequence
            // 
            this.checkBoxUseRecordSequence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUseRecordSequence.CheckedVarLink = null;
            this.checkBoxUseRecordSequence.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUseRecordSequence.Name = "checkBoxUseRecordSequence";
            this.checkBoxUseRecordSequence.Size = new System.Drawing.Size(372, 24);
            this.checkBoxUseRecordSequence.TabIndex = 1;
            this.checkBoxUseRecordSequence.Text = "Satzverkettung";
            this.checkBoxUseRecordSequence.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseAsymmetricRampGenerator
            // 
            this.checkBoxUseAsymmetricRampGenerator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUseAsymmetricRampGenerator.CheckedVarLink = null;
            this.checkBoxUseAsymmetricRampGenerator.Location = new System.Drawing.Point(6, 49);
            this.checkBoxUseAsymmetricRampGenerator.Name = "checkBoxUseAsymmetricRampGenerator";
            this.checkBoxUseAsymmetricRampGenerator.Size = new System.Drawing.Size(372, 24);
            this.checkBoxUseAsymmetricRampGenerator.TabIndex = 2;
            this.checkBoxUseAsymmetricRampGenerator.Text = "Asymmetrischer Rampengenerator";
            this.checkBoxUseAsymmetricRampGenerator.UseVisualStyleBackColor = true;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(4, 209);
            this.warningControl.Margin = new System.Windows.Forms.Padding(4);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.info;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(384, 68);
            this.warningControl.TabIndex = 19;
            this.warningControl.Translate = true;
            // 
            // OperationModePage
            // 
            this.Controls.Add(this.flowLayoutPanelOperationModes);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "OperationModePage";
            this.Size = new System.Drawing.Size(1500, 640);
            this.Controls.SetChildIndex(this.flowLayoutPanelOperationModes, 0);
            this.flowLayoutPanelOperationModes.ResumeLayout(false);
            this.groupBoxFunctions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
