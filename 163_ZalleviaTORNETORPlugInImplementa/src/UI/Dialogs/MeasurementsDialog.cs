/*
 * Lets the user choose the linear and rotative measurement unit of a device and, for each unit,
 * the number of decimal places for position, velocity and acceleration. SetupDataBinding clones
 * the stored system-of-measurements variable into measurementsVar and binds each axis control to
 * the clone's unit choice. It then applies that unit's allowed ranges and stored decimal places
 * and subscribes to unit changes, which repeat the same range-then-value sequence for that axis.
 * Only the OK button writes the clone back to Params, through SaveData; Cancel, or closing the
 * window any other way, leaves the stored settings as they were.
 */
using System;
using System.Globalization;
using Crownwood.DotNetMagic.Controls;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    public class MeasurementsDialog : CmmoBaseDialog
    {
        /// <summary>
        /// Working copy of the measurement settings, created by LoadData. DecimalPlaces is indexed
        /// by the integer value of a unit enum, so each unit keeps its own position, velocity and
        /// acceleration set. Every method that reads it needs SetupDataBinding to have run first,
        /// or it is null.
        /// </summary>
        private CMMOBaseVarsT.CmmoBaseT.PluginT.ISystemOfMeasurementsT measurementsVar;
        /// <summary>
        /// Designer container, disposed in Dispose together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelSeparatorTop;
        private Zallevia.EditorSDK.Forms.Label labelComponent;
        private Zallevia.EditorSDK.Forms.Panel panelTop;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Button buttonOK;
        private Zallevia.EditorSDK.Forms.TabControl tabControlMeasurementDefinitions;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageAxisLinear;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageAxisRotative;
        /// <summary>
        /// Edits the linear unit choice and its three decimal-place values; its ranges are reset by
        /// UpdateLinearMetricBorders or UpdateLinearInchBorders whenever the unit changes.
        /// </summary>
        private MeasurementUnitDefinitionUserControl measurementUnitDefinitionUserControlAxisLinear;
        /// <summary>
        /// Rotative counterpart, reset by UpdateRotativeDegreeBorders or
        /// UpdateRotativeRevolutionBorders.
        /// </summary>
        private MeasurementUnitDefinitionUserControl measurementUnitDefinitionUserControlAxisRotative;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;

        /// <summary>
        /// Besides building the layout, points help at the measurements help file and gives each
        /// axis control its own bookmark, so help can open at the tab in use.
        /// </summary>
        public MeasurementsDialog()
        {
            this.InitializeComponent();

            this.HelpInfo.HelpFile = "SetupMeasurements";
            this.measurementUnitDefinitionUserControlAxisLinear.HelpInfo.Bookmark = "MeasurementUnitAxisLinear";
            this.measurementUnitDefinitionUserControlAxisRotative.HelpInfo.Bookmark = "MeasurementUnitAxisRotative";
        }

        protected override void SetupDataBinding()
        {
            // Must run first: every line below reads measurementsVar, which is null until LoadData
            // assigns the clone.
            LoadData();

            // hook up handlers and update values:

            // linear axis
            this.measurementUnitDefinitionUserControlAxisLinear.MeasurementChoicesVar = this.measurementsVar.Linear;

            // Ranges are set before the stored values are loaded, so the values are shown against
            // the current unit's limits. A unit value matching neither enum member leaves the
            // ranges as they were, which on first load are the designer's 0 to 100.
            if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum)this.measurementsVar.Linear.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum.Metric)
            {
                this.UpdateLinearMetricBorders();
            }
            else if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum)this.measurementsVar.Linear.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum.Inch)
            {
                this.UpdateLinearInchBorders();
            }

            // Loads defaults and current values from the DecimalPlaces entry indexed by the linear
            // unit.
            this.UpdateLinearDecimalPlaces();

            // Subscribed only after the first fill, so the handler reacts only to later unit
            // choices made through the bound control.
            this.measurementsVar.Linear.ValueChanged += new EventHandler(Linear_ValueChanged);

            // rotative axis
            this.measurementUnitDefinitionUserControlAxisRotative.MeasurementChoicesVar = this.measurementsVar.Rotative;

            // Same range-then-value sequence as the linear axis, keyed by the rotative unit.
            if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum)this.measurementsVar.Rotative.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum.Degree)
            {
                this.UpdateRotativeDegreeBorders();
            }
            else if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum)this.measurementsVar.Rotative.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions)
            {
                this.UpdateRotativeRevolutionBorders();
            }

            this.UpdateRotativeDecimalPlaces();

            this.measurementsVar.Rotative.ValueChanged += new EventHandler(Rotative_ValueChanged);
        }

        protected override void SetupTranslations()
        {
            // Ties the form's Text property to the dialog title key, replacing the designer
            // caption.
            Zallevia.EditorSDK.Translation.Translator translator = new Zallevia.EditorSDK.Translation.Translator(this, "Text");
            translator.TransTable = this.Translations;
            translator.TranslationKey = this.Translations.DialogMeasurementsDialogTitle.ID;

            // Tab titles receive the translated text once, here, while the buttons keep a
            // translation key instead.
            this.tabPageAxisLinear.Title = this.Translations.DialogMeasurementsDialogLinearAxes.TranslatedMsg;
            this.tabPageAxisRotative.Title = this.Translations.DialogMeasurementsDialogRotativeAxes.TranslatedMsg;

            this.buttonOK.TranslationKey = this.Translations.DialogMeasurementsDialogOK.ID;
            this.buttonCancel.TranslationKey = this.Translations.DialogMeasurementsDialogCancel.ID;
            this.buttonHelp.TranslationKey = this.Translations.DialogMeasurementsDialogHelp.ID;
        }

        protected override void SetupHelp()
        {
            this.buttonOK.HelpInfo.Bookmark = "OK";
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
        }

        protected override void InitSP()
        {
            base.InitSP();

            // The cast throws InvalidCastException if the service provider is of any other type.
            string deviceFamilyShortName = ((Zallevia.TORNETOR.PlugInBase.PlugInServiceProvider)this.ServiceProvider).Plugin.DeviceFamilyShortName;
            Variant deviceName = Params.System.DeviceInstanceName.Value;
            // Replaces the designer label text with the device family and instance name, for
            // example "family: instance", formatted with the current culture.
            this.labelComponent.Text = String.Format(CultureInfo.CurrentCulture, "{0}: {1}", deviceFamilyShortName, deviceName);
        }

        protected override void CleanupSP()
        {
            // Removal works with a new delegate because delegates with the same target and method
            // compare equal. It throws NullReferenceException if measurementsVar was never loaded.
            this.measurementsVar.Linear.ValueChanged -= new EventHandler(Linear_ValueChanged);
            this.measurementsVar.Rotative.ValueChanged -= new EventHandler(Rotative_ValueChanged);

            base.CleanupSP();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This is the only path that stores the edited settings; the values are read from the
            // controls before the form closes.
            SaveData();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the clone and every edit in it are discarded.
            this.Close();
        }

        /// <summary>
        /// Runs each time the clone's rotative unit changes, so the control shows the ranges and
        /// stored places of the newly chosen unit.
        /// </summary>
        private void Rotative_ValueChanged(object sender, EventArgs e)
        {
            if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum)this.measurementsVar.Rotative.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum.Degree)
            {
                this.UpdateRotativeDegreeBorders();
            }
            else if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum)this.measurementsVar.Rotative.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions)
            {
                this.UpdateRotativeRevolutionBorders();
            }

            this.UpdateRotativeDecimalPlaces();
        }

        /// <summary>
        /// Linear counterpart of Rotative_ValueChanged.
        /// </summary>
        private void Linear_ValueChanged(object sender, EventArgs e)
        {
            if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum)this.measurementsVar.Linear.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum.Metric)
            {
                this.UpdateLinearMetricBorders();
            }
            else if ((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum)this.measurementsVar.Linear.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum.Inch)
            {
                this.UpdateLinearInchBorders();
            }

            this.UpdateLinearDecimalPlaces();
        }

        /// <summary>
        /// Cloning keeps all edits, including unit switches, away from Params until SaveData copies
        /// them back.
        /// </summary>
        private void LoadData()
        {
            this.measurementsVar = (CMMOBaseVarsT.CmmoBaseT.PluginT.ISystemOfMeasurementsT)Params.CmmoBase.Plugin.SystemOfMeasurements.GetVar().Clone();
        }

        /// <summary>
        /// Only the DecimalPlaces entry of the unit selected at OK time receives the control
        /// values. For example, if the user edits under Inch and then switches to Metric,
        /// UpdateLinearDecimalPlaces reloads the Metric entry and the Inch edits are not stored.
        /// The int casts truncate any fraction toward zero.
        /// </summary>
        private void SaveData()
        {
            // linear axis
            this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Position.DecimalPlaces.Value = (int)this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionValue;
            this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Velocity.DecimalPlaces.Value = (int)this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityValue;
            this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Acceleration.DecimalPlaces.Value = (int)this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationValue;

            // rotative axis
            this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Position.DecimalPlaces.Value = (int)this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionValue;
            this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Velocity.DecimalPlaces.Value = (int)this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityValue;
            this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Acceleration.DecimalPlaces.Value = (int)this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationValue;

            // the decimal places and units chosen; the index, old index and accuracy that follow from them are the data manager's
            Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces.GetVar().GetValueFrom(this.measurementsVar.DecimalPlaces.GetVar(), true);
            // The units are written after the decimal places, so the stored places are already in
            // place when the unit values change.
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = this.measurementsVar.Linear.Value;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value = this.measurementsVar.Rotative.Value;
        }

        /// <summary>
        /// Degree allows 0 to 3 decimal places for each of position, velocity and acceleration.
        /// </summary>
        private void UpdateRotativeDegreeBorders()
        {
            // position
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionMaximum = new decimal(3);
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionMinimum = new decimal(0);

            // velocity
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityMaximum = this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionDefault = new decimal(3);
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityMinimum = new decimal(0);

            // acceleration
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationMaximum = this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityDefault = new decimal(3);
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationMinimum = new decimal(0);
        }

        /// <summary>
        /// Revolutions allow 0 to 5 places for position and 0 to 4 for velocity and acceleration.
        /// </summary>
        private void UpdateRotativeRevolutionBorders()
        {
            // position
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionMaximum = new decimal(5);
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionMinimum = new decimal(0);

            // velocity
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityMaximum = new decimal(4);
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityMinimum = new decimal(0);

            // acceleration
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationMaximum = new decimal(4);
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationMinimum = new decimal(0);
        }

        /// <summary>
        /// Reads the entry for the current rotative unit. For example, a unit value of 1 reads
        /// DecimalPlaces[1], sets each default from its Default field and each shown value from its
        /// DecimalPlaces field.
        /// </summary>
        private void UpdateRotativeDecimalPlaces()
        {
            // position
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionDefault = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Position.Default.Value;
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionValue = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Position.DecimalPlaces.Value;

            // velocity
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityDefault = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Velocity.Default.Value;
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityValue = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Velocity.DecimalPlaces.Value;

            // acceleration
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationDefault = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Acceleration.Default.Value;
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationValue = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Rotative.Value].Acceleration.DecimalPlaces.Value;
        }

        /// <summary>
        /// Metric requires at least 1 position decimal place, up to 4; velocity and acceleration
        /// allow 0 to 3.
        /// </summary>
        private void UpdateLinearMetricBorders()
        {
            // position
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionMaximum = new decimal(4);
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionMinimum = new decimal(1);

            // velocity
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityMaximum = new decimal(3);
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityMinimum = new decimal(0);

            // acceleration
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationMaximum = new decimal(3);
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationMinimum = new decimal(0);
        }

        /// <summary>
        /// Inch requires 2 to 4 position decimal places; velocity and acceleration allow 0 to 4.
        /// </summary>
        private void UpdateLinearInchBorders()
        {
            // position
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionMaximum = new decimal(4);
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionMinimum = new decimal(2);

            // velocity
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityMaximum = new decimal(4);
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityMinimum = new decimal(0);

            // acceleration
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationMaximum = new decimal(4);
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationMinimum = new decimal(0);
        }

        /// <summary>
        /// Reads the entry for the current linear unit, in the same way as
        /// UpdateRotativeDecimalPlaces does for the rotative axis.
        /// </summary>
        private void UpdateLinearDecimalPlaces()
        {
            // position
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionDefault = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Position.Default.Value;
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionValue = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Position.DecimalPlaces.Value;

            // velocity
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityDefault = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Velocity.Default.Value;
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityValue = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Velocity.DecimalPlaces.Value;

            // acceleration
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationDefault = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Acceleration.Default.Value;
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationValue = (decimal)this.measurementsVar.DecimalPlaces[(int)this.measurementsVar.Linear.Value].Acceleration.DecimalPlaces.Value;
        }
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens help with this form, whose HelpInfo was set in the constructor.
            this.ServiceProvider.Help.ShowHelp(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a header panel with the device label, the two axis tabs, and
        /// the Help, OK and Cancel buttons. The captions set here are replaced by SetupTranslations
        /// and InitSP. The axis controls start with ranges of 0 to 100, zero values and no bound
        /// unit variable until SetupDataBinding fills them. OK is the accept button and Cancel is
        /// the cancel button, so Enter and Escape reach the same click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelSeparatorTop = new Zallevia.EditorSDK.Forms.Label();
            this.labelComponent = new Zallevia.EditorSDK.Forms.Label();
            this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.tabControlMeasurementDefinitions = new Zallevia.EditorSDK.Forms.TabControl();
            this.tabPageAxisLinear = new Crownwood.DotNetMagic.Controls.TabPage();
            this.measurementUnitDefinitionUserControlAxisLinear = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.MeasurementUnitDefinitionUserControl();
            this.tabPageAxisRotative = new Crownwood.DotNetMagic.Controls.TabPage();
            this.measurementUnitDefinitionUserControlAxisRotative = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.MeasurementUnitDefinitionUserControl();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.panelTop.SuspendLayout();
            this.tabControlMeasurementDefinitions.SuspendLayout();
            this.tabPageAxisLinear.SuspendLayout();
            this.tabPageAxisRotative.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSeparatorTop
            // 
            this.labelSeparatorTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparatorTop.BackColor = System.Drawing.Color.Gray;
            this.labelSeparatorTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorTop.DisplayFormat.ReadOnly = false;
            this.labelSeparatorTop.Location = new System.Drawing.Point(0, 60);
            this.labelSeparatorTop.Name = "labelSeparatorTop";
            this.labelSeparatorTop.Size = new System.Drawing.Size(425, 2);
            this.labelSeparatorTop.TabIndex = 12;
            this.labelSeparatorTop.TextVarLink = null;
            // 
            // labelComponent
            // 
            this.labelComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComponent.BackColor = System.Drawing.Color.Transparent;
            this.labelComponent.DisplayFormat.ReadOnly = false;
            this.labelComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponent.Location = new System.Drawing.Point(12, 9);
            this.labelComponent.Name = "labelComponent";
            this.labelComponent.Size = new System.Drawing.Size(403, 40);
            this.labelComponent.TabIndex = 13;
            this.labelComponent.Text = "CMMOBase: Hugo";
            this.labelComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelComponent.TextVarLink = null;
            this.labelComponent.Translate = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.labelComponent);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(424, 60);
            this.panelTop.TabIndex = 14;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(337, 266);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Command = null;
            this.buttonOK.Location = new System.Drawing.Point(256, 266);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tabControlMeasurementDefinitions
            // 
            this.tabControlMeasurementDefinitions.Command = null;
            this.tabControlMeasurementDefinitions.ContinueCommand = null;
            this.tabControlMeasurementDefinitions.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlMeasurementDefinitions.Location = new System.Drawing.Point(0, 60);
            this.tabControlMeasurementDefinitions.Name = "tabControlMeasurementDefinitions";
            this.tabControlMeasurementDefinitions.OfficeDockSides = false;
            this.tabControlMeasurementDefinitions.PositionTop = true;
            this.tabControlMeasurementDefinitions.SelectedIndex = 0;
            this.tabControlMeasurementDefinitions.Size = new System.Drawing.Size(424, 200);
            this.tabControlMeasurementDefinitions.TabIndex = 16;
            this.tabControlMeasurementDefinitions.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPageAxisLinear,
            this.tabPageAxisRotative});
            this.tabControlMeasurementDefinitions.TextTips = true;
            // 
            // tabPageAxisLinear
            // 
            this.tabPageAxisLinear.Controls.Add(this.measurementUnitDefinitionUserControlAxisLinear);
            this.tabPageAxisLinear.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisLinear.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisLinear.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageAxisLinear.Location = new System.Drawing.Point(1, 24);
            this.tabPageAxisLinear.Name = "tabPageAxisLinear";
            this.tabPageAxisLinear.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisLinear.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisLinear.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageAxisLinear.Size = new System.Drawing.Size(422, 175);
            this.tabPageAxisLinear.TabIndex = 3;
            this.tabPageAxisLinear.Title = "Axis Linear";
            this.tabPageAxisLinear.ToolTip = "Page";
            this.tabPageAxisLinear.Visible = false;
            // 
            // measurementUnitDefinitionUserControlAxisLinear
            // 
            this.measurementUnitDefinitionUserControlAxisLinear.Command = null;
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationDefault = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesAccelerationValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionDefault = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesPositionValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityDefault = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.DecimalPlacesVelocityValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisLinear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementUnitDefinitionUserControlAxisLinear.LinkedVar = null;
            this.measurementUnitDefinitionUserControlAxisLinear.Location = new System.Drawing.Point(0, 0);
            this.measurementUnitDefinitionUserControlAxisLinear.MeasurementChoicesVar = null;
            this.measurementUnitDefinitionUserControlAxisLinear.Name = "measurementUnitDefinitionUserControlAxisLinear";
            this.measurementUnitDefinitionUserControlAxisLinear.Size = new System.Drawing.Size(422, 175);
            this.measurementUnitDefinitionUserControlAxisLinear.TabIndex = 0;
            // 
            // tabPageAxisRotative
            // 
            this.tabPageAxisRotative.Controls.Add(this.measurementUnitDefinitionUserControlAxisRotative);
            this.tabPageAxisRotative.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisRotative.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisRotative.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageAxisRotative.Location = new System.Drawing.Point(1, 24);
            this.tabPageAxisRotative.Name = "tabPageAxisRotative";
            this.tabPageAxisRotative.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisRotative.Selected = false;
            this.tabPageAxisRotative.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageAxisRotative.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageAxisRotative.Size = new System.Drawing.Size(422, 175);
            this.tabPageAxisRotative.TabIndex = 4;
            this.tabPageAxisRotative.Title = "Axis Rotative";
            this.tabPageAxisRotative.ToolTip = "Page";
            this.tabPageAxisRotative.Visible = false;
            // 
            // measurementUnitDefinitionUserControlAxisRotative
            // 
            this.measurementUnitDefinitionUserControlAxisRotative.Command = null;
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationDefault = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesAccelerationValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionDefault = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesPositionValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityDefault = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.DecimalPlacesVelocityValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementUnitDefinitionUserControlAxisRotative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementUnitDefinitionUserControlAxisRotative.LinkedVar = null;
            this.measurementUnitDefinitionUserControlAxisRotative.Location = new System.Drawing.Point(0, 0);
            this.measurementUnitDefinitionUserControlAxisRotative.MeasurementChoicesVar = null;
            this.measurementUnitDefinitionUserControlAxisRotative.Name = "measurementUnitDefinitionUserControlAxisRotative";
            this.measurementUnitDefinitionUserControlAxisRotative.Size = new System.Drawing.Size(422, 175);
            this.measurementUnitDefinitionUserControlAxisRotative.TabIndex = 0;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(4, 266);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 17;
            this.buttonHelp.Text = "Hilfe";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // MeasurementsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 301);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.tabControlMeasurementDefinitions);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelSeparatorTop);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasurementsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maßeinheiten festlegen";
            this.panelTop.ResumeLayout(false);
            this.tabControlMeasurementDefinitions.ResumeLayout(false);
            this.tabPageAxisLinear.ResumeLayout(false);
            this.tabPageAxisRotative.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
