/*
 * A settings page for direct-mode motion parameters: a group of five profile position mode values,
 * and one ramp value each for profile velocity and profile torque modes, shown beside an embedded
 * picture. The base page drives the hooks. InitSP subscribes to parameter change events and
 * CleanupSP removes them, while the Setup methods bind each ValuePanel to its parameter name, unit
 * type, translation key and help bookmark. Each subscribed change runs UpdateControls. It switches
 * the torque ramp texts between linear and rotative, and it deactivates the velocity or torque
 * ramp and sends a reset command when that mode is not relevant. IsValid and the
 * CommunicationAdapter both work from this same set of panels.
 */
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CMMPASVarsT = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.DirectMode
{
    /// <summary>
    /// Summary description for DirectModePanel.
    /// </summary>
    public class DirectModePanel : CmmpAsMainPage
    {
        #region Fields
        #region Fields used by ComponentModel services
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Components
        /// <summary>
        /// Holds the five profile position mode panels, stacked 24 pixels apart from y 24 to y 120
        /// in the order velocity, acceleration, deceleration, smoothing, torque feed-forward.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProfilePositionMode;
        private ValuePanel valuePanelSmoothing;
        private ValuePanel valuePanelDeceleration;
        private ValuePanel valuePanelAcceleration;
        private ValuePanel valuePanelVelocity;
        private ValuePanel valuePanelTorqueFF;
        /// <summary>
        /// Gets its image in the constructor from an embedded bitmap, not in InitializeComponent.
        /// </summary>
        private PictureBox pictureBoxDirect;
        /// <summary>
        /// This group and the torque group each hold a single panel whose Deactivated state
        /// UpdateControls switches.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProfileVelocityMode;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProfileTorqueMode;
        private ValuePanel valuePanelVelocityRamp;
        private ValuePanel valuePanelTorqueRamp;

        #endregion
        #endregion


        #region Construction and Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DirectModePanel()
        {
            // The controls must exist before the picture box can receive its image.
            InitializeComponent();
            // The resource name must match the embedded file exactly; otherwise
            // GetManifestResourceStream returns null, Image.FromStream throws, and the page cannot
            // be constructed.
            var img = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.Direct.MaxAcceleration.bmp")) as Bitmap;
            pictureBoxDirect.BackgroundImage = img;
        }
        #endregion
        #region Private Functions

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxProfilePositionMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelTorqueFF = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSmoothing = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pictureBoxDirect = new System.Windows.Forms.PictureBox();
            this.groupBoxProfileVelocityMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelVelocityRamp = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxProfileTorqueMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelTorqueRamp = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxProfilePositionMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDirect)).BeginInit();
            this.groupBoxProfileVelocityMode.SuspendLayout();
            this.groupBoxProfileTorqueMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxProfilePositionMode
            // 
            this.groupBoxProfilePositionMode.ComponentsEnabled = true;
            this.groupBoxProfilePositionMode.Controls.Add(this.valuePanelTorqueFF);
            this.groupBoxProfilePositionMode.Controls.Add(this.valuePanelSmoothing);
            this.groupBoxProfilePositionMode.Controls.Add(this.valuePanelDeceleration);
            this.groupBoxProfilePositionMode.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxProfilePositionMode.Controls.Add(this.valuePanelVelocity);
            this.groupBoxProfilePositionMode.Location = new System.Drawing.Point(8, 8);
            this.groupBoxProfilePositionMode.Name = "groupBoxProfilePositionMode";
            this.groupBoxProfilePositionMode.Size = new System.Drawing.Size(280, 152);
            this.groupBoxProfilePositionMode.TabIndex = 1;
            this.groupBoxProfilePositionMode.TabStop = false;
            this.groupBoxProfilePositionMode.Text = "groupBoxProfilePositionMode";
            // 
            // valuePanelTorqueFF
            // 
            this.valuePanelTorqueFF.AutoHeight = true;
            this.valuePanelTorqueFF.Command = null;
            this.valuePanelTorqueFF.LabelText = "valuePanelTorqueFF";
            this.valuePanelTorqueFF.LabelWidth = 144;
            this.valuePanelTorqueFF.LinkedVar = null;
            this.valuePanelTorqueFF.Location = new System.Drawing.Point(8, 120);
            this.valuePanelTorqueFF.MaxValue = 0;
            this.valuePanelTorqueFF.MinValue = 0;
            this.valuePanelTorqueFF.Name = "valuePanelTorqueFF";
            this.valuePanelTorqueFF.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTorqueFF.TabIndex = 8;
            this.valuePanelTorqueFF.UnitWidth = 56;
            this.valuePanelTorqueFF.ValueMaxLength = 30;
            this.valuePanelTorqueFF.ValueText = "";
            // 
            // valuePanelSmoothing
            // 
            this.valuePanelSmoothing.AutoHeight = true;
            this.valuePanelSmoothing.Command = null;
            this.valuePanelSmoothing.LabelText = "valuePanelSmoothing";
            this.valuePanelSmoothing.LabelWidth = 144;
            this.valuePanelSmoothing.LinkedVar = null;
            this.valuePanelSmoothing.Location = new System.Drawing.Point(8, 96);
            this.valuePanelSmoothing.MaxValue = 0;
            this.valuePanelSmoothing.MinValue = 0;
            this.valuePanelSmoothing.Name = "valuePanelSmoothing";
            this.valuePanelSmoothing.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSmoothing.TabIndex = 7;
            this.valuePanelSmoothing.UnitWidth = 56;
            this.valuePanelSmoothing.ValueMaxLength = 30;
            this.valuePanelSmoothing.ValueText = "";
            // 
            // valuePanelDeceleration
            // 
            this.valuePanelDeceleration.AutoHeight = true;
            this.valuePanelDeceleration.Command = null;
            this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
            this.valuePanelDeceleration.LabelWidth = 144;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(8, 72);
            this.valuePanelDeceleration.MaxValue = 0;
            this.valuePanelDeceleration.MinValue = 0;
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDeceleration.TabIndex = 6;
            this.valuePanelDeceleration.UnitWidth = 56;
            this.valuePanelDeceleration.ValueMaxLength = 30;
            this.valuePanelDeceleration.ValueText = "";
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.AutoHeight = true;
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
            this.valuePanelAcceleration.LabelWidth = 144;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(8, 48);
            this.valuePanelAcceleration.MaxValue = 0;
            this.valuePanelAcceleration.MinValue = 0;
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 20);
            this.valuePanelAcceleration.TabIndex = 5;
            this.valuePanelAcceleration.UnitWidth = 56;
            this.valuePanelAcceleration.ValueMaxLength = 30;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.AutoHeight = true;
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "valuePanelVelocity";
            this.valuePanelVelocity.LabelWidth = 144;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(8, 24);
            this.valuePanelVelocity.MaxValue = 0;
            this.valuePanelVelocity.MinValue = 0;
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(264, 20);
            this.valuePanelVelocity.TabIndex = 4;
            this.valuePanelVelocity.UnitWidth = 56;
            this.valuePanelVelocity.ValueMaxLength = 30;
            this.valuePanelVelocity.ValueText = "";
            // 
            // pictureBoxDirect
            // 
            this.pictureBoxDirect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDirect.Location = new System.Drawing.Point(296, 13);
            this.pictureBoxDirect.Name = "pictureBoxDirect";
            this.pictureBoxDirect.Size = new System.Drawing.Size(280, 147);
            this.pictureBoxDirect.TabIndex = 2;
            this.pictureBoxDirect.TabStop = false;
            // 
            // groupBoxProfileVelocityMode
            // 
            this.groupBoxProfileVelocityMode.ComponentsEnabled = true;
            this.groupBoxProfileVelocityMode.Controls.Add(this.valuePanelVelocityRamp);
            this.groupBoxProfileVelocityMode.Location = new System.Drawing.Point(8, 168);
            this.groupBoxProfileVelocityMode.Name = "groupBoxProfileVelocityMode";
            this.groupBoxProfileVelocityMode.Size = new System.Drawing.Size(280, 56);
            this.groupBoxProfileVelocityMode.TabIndex = 10;
            this.groupBoxProfileVelocityMode.TabStop = false;
            this.groupBoxProfileVelocityMode.Text = "groupBoxProfileVelocityMode";
            // 
            // valuePanelVelocityRamp
            // 
            this.valuePanelVelocityRamp.AutoHeight = true;
            this.valuePanelVelocityRamp.Command = null;
            this.valuePanelVelocityRamp.LabelText = "valuePanelVelocityRamp";
            this.valuePanelVelocityRamp.LabelWidth = 144;
            this.valuePanelVelocityRamp.LinkedVar = null;
            this.valuePanelVelocityRamp.Location = new System.Drawing.Point(8, 24);
            this.valuePanelVelocityRamp.MaxValue = 0;
            this.valuePanelVelocityRamp.MinValue = 0;
            this.valuePanelVelocityRamp.Name = "valuePanelVelocityRamp";
            this.valuePanelVelocityRamp.Size = new System.Drawing.Size(264, 20);
            this.valuePanelVelocityRamp.TabIndex = 11;
            this.valuePanelVelocityRamp.UnitWidth = 56;
            this.valuePanelVelocityRamp.ValueMaxLength = 30;
            this.valuePanelVelocityRamp.ValueText = "";
            // 
            // groupBoxProfileTorqueMode
            // 
            this.groupBoxProfileTorqueMode.ComponentsEnabled = true;
            this.groupBoxProfileTorqueMode.Controls.Add(this.valuePanelTorqueRamp);
            this.groupBoxProfileTorqueMode.Location = new System.Drawing.Point(8, 232);
            this.groupBoxProfileTorqueMode.Name = "groupBoxProfileTorqueMode";
            this.groupBoxProfileTorqueMode.Size = new System.Drawing.Size(280, 56);
            this.groupBoxProfileTorqueMode.TabIndex = 20;
            this.groupBoxProfileTorqueMode.TabStop = false;
            this.groupBoxProfileTorqueMode.Text = "groupBoxProfileTorqueMode";
            // 
            // valuePanelTorqueRamp
            // 
            this.valuePanelTorqueRamp.AutoHeight = true;
            this.valuePanelTorqueRamp.Command = null;
            this.valuePanelTorqueRamp.LabelText = "valuePanelTorqueRamp";
            this.valuePanelTorqueRamp.LabelWidth = 144;
            this.valuePanelTorqueRamp.LinkedVar = null;
            this.valuePanelTorqueRamp.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTorqueRamp.MaxValue = 0;
            this.valuePanelTorqueRamp.MinValue = 0;
            this.valuePanelTorqueRamp.Name = "valuePanelTorqueRamp";
            this.valuePanelTorqueRamp.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTorqueRamp.TabIndex = 21;
            this.valuePanelTorqueRamp.UnitWidth = 56;
            this.valuePanelTorqueRamp.ValueMaxLength = 30;
            this.valuePanelTorqueRamp.ValueText = "";
            // 
            // DirectModePanel
            // 
            this.Controls.Add(this.groupBoxProfileTorqueMode);
            this.Controls.Add(this.groupBoxProfileVelocityMode);
            this.Controls.Add(this.pictureBoxDirect);
            this.Controls.Add(this.groupBoxProfilePositionMode);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DirectModePanel";
            this.Size = new System.Drawing.Size(1188, 792);
            this.groupBoxProfilePositionMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDirect)).EndInit();
            this.groupBoxProfileVelocityMode.ResumeLayout(false);
            this.groupBoxProfileTorqueMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initialize serviceprovider specific settings.
        /// </summary>
        protected override void InitSP()
        {
            // Call parent panel first
            base.InitSP();

            // Each handler only reruns UpdateControls. A change of the axis Id is what refreshes
            // the linear or rotative torque ramp texts, because IsLinear itself is not subscribed.
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged += new EventHandler(AxisType_ValueChanged);
            // Control interface
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += new EventHandler(ControlInterface_ValueChanged);

            // Event sources for modes showing 
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += new EventHandler(ProfileVelocityMode_ValueChanged);
            // The two Used flags and the two fieldbus protocols are the inputs of the relevance
            // rules in UpdateControls.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += new EventHandler(ProfileTorqueMode_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged += new EventHandler(CANopenProtocol_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged += new EventHandler(EtherCATProtocol_ValueChanged);
            // Runs once after subscribing so the panels reflect the current parameter values
            // before any change event arrives.
            UpdateControls();
        }

        /// <summary>
        /// Cleanup events and references.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removing with a new delegate works because C# delegate equality compares target and
            // method. Each line here must mirror one subscription in InitSP, or that parameter
            // keeps a reference to this page.
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged -= new EventHandler(AxisType_ValueChanged);
            // Control interface
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= new EventHandler(ControlInterface_ValueChanged);

            // Event sources for modes showing 
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= new EventHandler(ProfileVelocityMode_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= new EventHandler(ProfileTorqueMode_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged -= new EventHandler(CANopenProtocol_ValueChanged);
            // Handlers are removed before the base cleanup, the reverse of InitSP, where the base
            // runs first.
            Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged -= new EventHandler(EtherCATProtocol_ValueChanged);

            // Call parent panel then
            base.CleanupSP();
        }

        /// <summary>
        /// Setup binding of serviceprovider panel to serviceprovider variables.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Panels bind by the variable's full name string; smoothing binds to its DisplayValue
            // child rather than to the Smoothing variable itself.
            this.valuePanelSmoothing.ValueVar = Params.CmmpAs.Controller.DirectMode.Position.Smoothing.DisplayValue.FullName;
            this.valuePanelDeceleration.ValueVar = Params.CmmpAs.Controller.DirectMode.Position.Deceleration.FullName;
            this.valuePanelAcceleration.ValueVar = Params.CmmpAs.Controller.DirectMode.Position.Acceleration.FullName;
            this.valuePanelVelocity.ValueVar = Params.CmmpAs.Controller.DirectMode.Position.Velocity.FullName;
            this.valuePanelTorqueFF.ValueVar = Params.CmmpAs.Controller.DirectMode.Position.TorqueFF.FullName;
            // The velocity ramp panel shows the velocity-mode Acceleration parameter.
            this.valuePanelVelocityRamp.ValueVar = Params.CmmpAs.Controller.DirectMode.Velocity.Acceleration.FullName;
            this.valuePanelTorqueRamp.ValueVar = Params.CmmpAs.Controller.DirectMode.Torque.TorqueRamp.FullName;
        }

        /// <summary>
        /// Setup binding of serviceprovider panel to unit types.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            // Unit type names are plain strings. Smoothing and torque feed-forward both use
            // Percent, and the velocity ramp shares Acceleration with the position-mode
            // acceleration and deceleration.
            this.valuePanelSmoothing.UnitType = "Percent";
            this.valuePanelDeceleration.UnitType = "Acceleration";
            this.valuePanelAcceleration.UnitType = "Acceleration";
            this.valuePanelVelocity.UnitType = "Velocity";
            this.valuePanelTorqueFF.UnitType = "Percent";
            this.valuePanelVelocityRamp.UnitType = "Acceleration";
            // The torque ramp alone uses the TorqueRegulation unit type.
            this.valuePanelTorqueRamp.UnitType = "TorqueRegulation";
        }

        /// <summary>
        /// Setup binding of serviceprovider panel to controls translation.
        /// </summary>
        protected override void SetupTranslations()
        {
            // The position group uses an application-data key, not a direct-mode one.
            this.groupBoxProfilePositionMode.TranslationKey = Translations.ApplicationDataProfilePositionMode.ID;
            this.valuePanelSmoothing.LabelTranslationKey = Translations.DirectModeSmoothing.ID;
            this.valuePanelDeceleration.LabelTranslationKey = Translations.DirectModeDeceleration.ID;
            this.valuePanelAcceleration.LabelTranslationKey = Translations.DirectModeAcceleration.ID;
            this.valuePanelVelocity.LabelTranslationKey = Translations.DirectModeVelocity.ID;
            this.valuePanelTorqueFF.LabelTranslationKey = Translations.DirectModeTorqueFF.ID;
            this.valuePanelVelocityRamp.LabelTranslationKey = Translations.DirectModeVelocityRamp.ID;
            // Starts with the linear key; UpdateControls replaces this key and the torque group
            // key with rotative ones when the axis is not linear.
            this.valuePanelTorqueRamp.LabelTranslationKey = Translations.DirectModeTorqueRampLinear.ID;
            this.groupBoxProfileVelocityMode.TranslationKey = Translations.DirectModeVelocityRampGroupBox.ID;
            this.groupBoxProfileTorqueMode.TranslationKey = Translations.DirectModeTorqueRampLinearGroupBox.ID;
        }

        /// <summary>
        /// Setup binding of serviceprovider panel to control helps.
        /// </summary>
        protected override void SetupHelp()
        {
            // The page help file name is the runtime class name, so a subclass would get its own
            // name here.
            this.HelpInfo.HelpFile = this.GetType().Name;
            // Each bookmark copies the label key as it stands at this call, so it depends on
            // SetupTranslations having run first; a later swap of the torque ramp key by
            // UpdateControls leaves its bookmark as it was.
            this.valuePanelSmoothing.HelpInfo.Bookmark = this.valuePanelSmoothing.LabelTranslationKey;
            this.valuePanelDeceleration.HelpInfo.Bookmark = this.valuePanelDeceleration.LabelTranslationKey;
            this.valuePanelAcceleration.HelpInfo.Bookmark = this.valuePanelAcceleration.LabelTranslationKey;
            this.valuePanelVelocity.HelpInfo.Bookmark = this.valuePanelVelocity.LabelTranslationKey;
            this.valuePanelTorqueFF.HelpInfo.Bookmark = this.valuePanelTorqueFF.LabelTranslationKey;
            this.valuePanelVelocityRamp.HelpInfo.Bookmark = this.valuePanelVelocityRamp.LabelTranslationKey;
            this.valuePanelTorqueRamp.HelpInfo.Bookmark = this.valuePanelTorqueRamp.LabelTranslationKey;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the <see cref="Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter" /> for this page.
        /// </summary>
        /// <value>The <see cref="Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter" /> to communicate with devices.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            // Each access builds a new adapter and new synchronisation units, tied to the
            // direct-mode tree entry and the UploadPageDirectMode and DownloadPageDirectMode
            // command names.
            get
            {
                ArrayList syncUnitsList = new ArrayList();
                syncUnitsList.Add(new SynchronisationUnit(this.valuePanelVelocity));
                syncUnitsList.Add(new SynchronisationUnit(this.valuePanelAcceleration));
                syncUnitsList.Add(new SynchronisationUnit(this.valuePanelDeceleration));
                syncUnitsList.Add(new SynchronisationUnit(this.valuePanelSmoothing));
                // The torque feed-forward panel alone is wrapped in SynchronisationUnitReadOnly;
                // every other panel gets a plain SynchronisationUnit.
                syncUnitsList.Add(new SynchronisationUnitReadOnly(this.valuePanelTorqueFF));
                syncUnitsList.Add(new SynchronisationUnit(this.valuePanelVelocityRamp));
                syncUnitsList.Add(new SynchronisationUnit(this.valuePanelTorqueRamp));
                // ToArray with a type builds a typed array and throws InvalidCastException if any
                // element is not a SynchronisationUnit, so every unit added above must be one.
                return new CommunicationAdapter(Translations.TreeViewDirectMode.ID, new String[] { "UploadPageDirectMode" }, new String[] { "DownloadPageDirectMode" }, (SynchronisationUnit[])syncUnitsList.ToArray(typeof(SynchronisationUnit)));
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Checks, if the <see cref="CmmpAsMainPage" /> is valid.
        /// </summary>
        /// <returns>returns true, if the <see cref="CmmpAsMainPage" /> is valid, false otherwise.</returns>
        public override bool IsValid()
        {
            // Check values
            bool result = Params.CmmpAs.Controller.DirectMode.Position.GetVar().Valid;
            // Deactivated is set by UpdateControls, so a ramp that is not relevant is left out of
            // validation, while the position group is always checked. Because of the && operator,
            // once result is false the later GetVar calls are skipped.
            if (!valuePanelVelocityRamp.Deactivated)
                result = result && Params.CmmpAs.Controller.DirectMode.Velocity.GetVar().Valid;
            // The torque group is checked the same way, after velocity.
            if (!valuePanelTorqueRamp.Deactivated)
                result = result && Params.CmmpAs.Controller.DirectMode.Torque.GetVar().Valid;

            // Return validation state
            return result;
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Handles the event of changed value of the variable related to the control ID.
        /// </summary>
        /// <param name="sender">The sender of this varaible value changed event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void AxisType_ValueChanged(object sender, EventArgs e)
        {
            // Like every handler here, this one ignores sender and arguments and re-evaluates the
            // whole page.
            UpdateControls();
        }

        /// <summary>
        /// Handles the event of changed value of the variable related to the control interface.
        /// </summary>
        /// <param name="sender">The sender of this varaible value changed event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Handles the event of changed value of the variable related to profile velocity mode parameter Used.
        /// </summary>
        /// <param name="sender">The sender of this varaible value changed event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void ProfileVelocityMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Handles the event of changed value of the variable related to profile torque mode parameter Used.
        /// </summary>
        /// <param name="sender">The sender of this varaible value changed event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void ProfileTorqueMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Handles the event of changed value of the variable related to CANopen protocol.
        /// </summary>
        /// <param name="sender">The sender of this varaible value changed event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void CANopenProtocol_ValueChanged(object sender, EventArgs e)
        {
            // A CANopen protocol change affects the result only when the control interface is
            // CANopen, yet it still reruns every check.
            UpdateControls();
        }

        /// <summary>
        /// Handles the event of changed value of the variable related to EtherCat protocol.
        /// </summary>
        /// <param name="sender">The sender of this varaible value changed event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void EtherCATProtocol_ValueChanged(object sender, EventArgs e)
        {
            // An EtherCAT protocol change matters only when the interface is EtherCAT, but it
            // reruns UpdateControls in full and can resend reset commands.
            UpdateControls();
        }


        /// <summary>
        /// Updates the GUI.
        /// </summary>
        private void UpdateControls()
        {
            // get variables
            CMMPASVarsT.ApplicationDataControlInterfaceEnum ctrlInterface = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
            bool isProfVelModeUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
            bool isProfTorqueModeUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
            // Both protocols are read on every call, though only the one matching the control
            // interface affects the result. The EtherCAT protocol uses the CANopen protocol enum
            // type.
            CMMPASVarsT.CANopenProtocolEnum CanOpenProtocol = Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value;
            CMMPASVarsT.CANopenProtocolEnum EtherCatProtocol = Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value;

            // Set dynamic translations
            if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
            {
                this.groupBoxProfileTorqueMode.TranslationKey = Translations.DirectModeTorqueRampLinearGroupBox.ID;
                this.valuePanelTorqueRamp.LabelTranslationKey = Translations.DirectModeTorqueRampLinear.ID;
            }
            else
            {
                // Rotative axes get their own group box and label keys; the values stay bound to
                // the same TorqueRamp parameter.
                this.groupBoxProfileTorqueMode.TranslationKey = Translations.DirectModeTorqueRampRotativeGroupBox.ID;
                this.valuePanelTorqueRamp.LabelTranslationKey = Translations.DirectModeTorqueRampRotative.ID;
            }

            // Relevant only when the mode is Used and the interface is Profibus, or CANopen with
            // the CANopen protocol set to the FHPP value, or EtherCAT with the EtherCAT protocol
            // set to it. Example: with Used true, interface EtherCAT, CANopen protocol FHPP and
            // EtherCAT protocol not FHPP, the result is false.
            bool profileVelModeRelevant =
                (isProfVelModeUsed && // Used
                (ctrlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus || // Profibus
                ((ctrlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen) && // CANOpen and FHPP
                (CanOpenProtocol == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP)) ||
                ((ctrlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT) && // EtherCAT and FHPP
                (EtherCatProtocol == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP))));
            if (!profileVelModeRelevant)
            {
                valuePanelVelocityRamp.Deactivated = true;
                // The reset command is sent on every call where the mode is not relevant,
                // including calls triggered by unrelated changes such as the axis Id. Its argument
                // is null.
                this.ServiceProvider.SendCommand(Commands.ResetDirectModePanelVelocityRamp, null);
            }
            else
            {
                // Reactivation sends no command; only the deactivation branch talks to the service
                // provider.
                valuePanelVelocityRamp.Deactivated = false;
            }

            // Same rule as for velocity but driven by the torque mode Used flag, so the two ramps
            // can differ only through their Used flags.
            bool profileTorqueModeRelevant =
                (isProfTorqueModeUsed && // Used
                (ctrlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus || // Profibus
                ((ctrlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen) && // CANOpen and FHPP
                (CanOpenProtocol == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP)) ||
                ((ctrlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT) && // EtherCAT and FHPP
                (EtherCatProtocol == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP))));
            if (!profileTorqueModeRelevant)
            {
                valuePanelTorqueRamp.Deactivated = true;
                // Also sent on each call where torque mode is not relevant, with a null argument.
                this.ServiceProvider.SendCommand(Commands.ResetDirectModePanelTorqueRamp, null);
            }
            else
            {
                valuePanelTorqueRamp.Deactivated = false;
            }
        }
        #endregion
    }
}
