/*
 * Shows a fixed dialog where the user picks the linear and rotation unit types and the decimal
 * places for position, velocity and acceleration under each unit type. The constructor snapshots
 * the current unit types and a clone of the decimal definitions. Cancel restores both snapshots.
 * OK checks whether a unit type changed while the cam function is in use, then either clears
 * traced cams after the user confirms or reverts the unit types, and always sends a refresh
 * command. FillDecimals rebinds the three numeric controls to the decimal entry chosen by the
 * active tab's unit type. It runs at construction, on every tab change and on every unit-type
 * change, through handlers added in InitSP and removed in CleanupSP.
 */
using System;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Common.Globals;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// Summary description for (Define Measuring Units Dialog).
	/// </summary>
	public class MeasuringUnitDefinitionDialog : CmmpAsDialog
	{
        #region Private Declarations

        /// <summary>
        /// Container handed to the group boxes and radio buttons in InitializeComponent and
        /// released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Rotation unit type read when the dialog opens. OK compares against it to detect a
        /// change, and Cancel or a declined OK prompt writes it back.
        /// </summary>
        private CMMPASVarsT.UnitTypeRotationEnum saveUnitRotation;

        private Zallevia.EditorSDK.Forms.TabControl tCMeasuringUnitDefinition;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageRotation;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelLinear;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelRotation;
        private Zallevia.EditorSDK.Forms.GroupBox gBMeasurementsRot;
        private Zallevia.EditorSDK.Forms.RadioButton rBRevolution;
        private Zallevia.EditorSDK.Forms.RadioButton rBDegree;
        private Crownwood.DotNetMagic.Controls.TabPage tapPageLinear;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageLinear;
        private Zallevia.EditorSDK.Forms.GroupBox gBMeasurementsLin;
        private Zallevia.EditorSDK.Forms.RadioButton rBImperial;
        private Zallevia.EditorSDK.Forms.RadioButton rBMetric;
        private Zallevia.EditorSDK.Forms.GroupBox gBDecimals;
        private UserNumericUpDown nUDVelocity;
        private UserNumericUpDown nUDAcceleration;
        private UserNumericUpDown nUDPosition;
        private Zallevia.EditorSDK.Forms.Label lbAcceleration;
        private Zallevia.EditorSDK.Forms.Label lbVelocity;
        private Zallevia.EditorSDK.Forms.Label lbPosition;
        private Zallevia.EditorSDK.Forms.RadioButton rBDivision;
        private Zallevia.EditorSDK.Forms.Button btnDefault;
        private Zallevia.EditorSDK.Forms.Button btnOk;
        private Zallevia.EditorSDK.Forms.Button btnHelp;
        private Zallevia.EditorSDK.Forms.Button btnCancel;

        /// <summary>
        /// Linear unit type read when the dialog opens, used the same way as saveUnitRotation.
        /// </summary>
        private CMMPASVarsT.UnitTypeLinearEnum saveUnitLinear;

        /// <summary>
        /// Copy of the whole decimal definition table taken at open time. Cancel copies its values
        /// back with GetValueFrom.
        /// </summary>
        private Variable saveDecimalDefinitions;

        #endregion

        #region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="provider">The service provider</param>
		public MeasuringUnitDefinitionDialog(IEditorServiceProvider provider)
		{
            // A null provider is rejected before any control is built.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // FillDecimals returns at once while ServiceProvider is null, so this assignment has
            // to come before the FillDecimals call at the end of the constructor.
            this.ServiceProvider = provider;

            // initialize global attributes
            //
            tabPageRotation.Selected = false;           
            // Overrides the designer's SelectedIndex of 1 so the linear page is active and
            // FillDecimals first reads UnitTypeLinear.
            tabPageLinear.Selected = true;


            // initialize translatable components
            //
            btnCancel.TranslationKey           = Translations.MeasurementsSettingsCancel.ID;
            btnOk.TranslationKey               = Translations.MeasurementsSettingsOk.ID;
            btnHelp.TranslationKey             = Translations.MeasurementsSettingsHelp.ID;
            btnDefault.TranslationKey          = Translations.DefaultValues.ID;
            gBMeasurementsLin.TranslationKey   = Translations.UnitDefinitionMeasurements.ID;
            rBMetric.TranslationKey            = Translations.UnitDefinitionMetric.ID;
            rBImperial.TranslationKey          = Translations.UnitDefinitionImperial.ID;
            gBDecimals.TranslationKey          = Translations.UnitDefinitionGroupBoxDigits.ID;
            lbPosition.TranslationKey          = Translations.UnitDefinitionPosition.ID;
            lbVelocity.TranslationKey          = Translations.UnitDefinitionVelocity.ID;
            lbAcceleration.TranslationKey      = Translations.UnitDefinitionAcceleration.ID;
            gBMeasurementsRot.TranslationKey   = Translations.UnitDefinitionMeasurements.ID;
            rBRevolution.TranslationKey        = Translations.UnitDefinitionRevolution.ID;
            rBDegree.TranslationKey            = Translations.UnitDefinitionDegree.ID;
            rBDivision.TranslationKey          = Translations.UnitDefinitionDivision.ID;

            // The radio buttons are tied to configuration variables through GroupVar, each with
            // its own GroupIndex: 0 and 1 for the linear pair, 2 and 3 for the rotation buttons.
            rBMetric.GroupIndex = 0;
            rBImperial.GroupIndex = 1;

            // Both linear buttons share the UnitTypeLinear variable, so choosing one of them
            // writes that single setting.
            rBMetric.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.FullName; 
            rBImperial.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.FullName;

            rBRevolution.GroupIndex = 2;
            rBDegree.GroupIndex = 3;

            // rBDivision gets no GroupVar here and is hidden in InitializeComponent.
            rBRevolution.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.FullName;
            rBDegree.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.FullName;

            // The combo panels are bound to the same two unit-type variables as the radio buttons.
            comboPanelRotation.ValueVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.FullName;
            comboPanelLinear.ValueVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.FullName;
            
            // save current vars
            //
            this.saveUnitRotation = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value;
            this.saveUnitLinear   = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value;

            // Copies Index into OldIndex and CamMasterIndex into OldCamMasterIndex, keeping the
            // values present when the dialog opened.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.OldIndex.Value = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.OldCamMasterIndex.Value = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.CamMasterIndex.Value;

            // Cancel restores the decimals from this clone rather than from a live reference.
            saveDecimalDefinitions = Params.CmmpAs.Decimals.Definition.GetVar().Clone();

            // set help information
            //
            rBMetric.HelpInfo.Bookmark = Translations.UnitDefinitionMetric.ID;
            rBImperial.HelpInfo.Bookmark = Translations.UnitDefinitionImperial.ID;
            nUDPosition.HelpInfo.Bookmark = Translations.UnitDefinitionPosition.ID;
            nUDVelocity.HelpInfo.Bookmark = Translations.UnitDefinitionVelocity.ID;
            nUDAcceleration.HelpInfo.Bookmark = Translations.UnitDefinitionAcceleration.ID;
            rBRevolution.HelpInfo.Bookmark = Translations.UnitDefinitionRevolution.ID;
            rBDegree.HelpInfo.Bookmark = Translations.UnitDefinitionDegree.ID;
            rBDivision.HelpInfo.Bookmark = Translations.UnitDefinitionDivision.ID;

            // init translations
            //
            Translator trans;
            // Translator links the form's Text property to the title key, using the provider's
            // translation table.
            trans = new Translator(this, "Text", true);
            trans.TransTable = provider.TransTable;
            trans.TranslationKey = Translations.MeasurementsSettingsTitle.ID;

            // Translate Tab Pages
            tabPageLinear.Title = provider.TransTable.Translate(Translations.UnitDefinitionAxisLinear.ID);
            tabPageRotation.Title = provider.TransTable.Translate(Translations.UnitDefinitionAxisRotation.ID);

            // initialize controls
            //

            FillDecimals();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Overrided Dispose method
        /// <seealso cref="System.IDisposable"/>
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This function generate visual form objects.
        /// <para>Required method for Designer support - do not modify the contents of this method!</para>
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tCMeasuringUnitDefinition = new Zallevia.EditorSDK.Forms.TabControl();
            this.tabPageLinear = new Crownwood.DotNetMagic.Controls.TabPage();
            this.btnDefault = new Zallevia.EditorSDK.Forms.Button();
            this.btnOk = new Zallevia.EditorSDK.Forms.Button();
            this.btnHelp = new Zallevia.EditorSDK.Forms.Button();
            this.btnCancel = new Zallevia.EditorSDK.Forms.Button();
            this.gBMeasurementsLin = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.rBImperial = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rBMetric = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.gBDecimals = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.nUDVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.UserNumericUpDown();
            this.nUDAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.UserNumericUpDown();
            this.nUDPosition = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.UserNumericUpDown();
            this.lbAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.lbVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.lbPosition = new Zallevia.EditorSDK.Forms.Label();
            this.tabPageRotation = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gBMeasurementsRot = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.rBDivision = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rBDegree = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rBRevolution = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.comboPanelLinear = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelRotation = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.tapPageLinear = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tCMeasuringUnitDefinition.SuspendLayout();
            this.tabPageLinear.SuspendLayout();
            this.gBMeasurementsLin.SuspendLayout();
            this.gBDecimals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDAcceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDPosition)).BeginInit();
            this.tabPageRotation.SuspendLayout();
            this.gBMeasurementsRot.SuspendLayout();
            this.SuspendLayout();
            // 
            // tCMeasuringUnitDefinition
            // 
            this.tCMeasuringUnitDefinition.Command = null;
            this.tCMeasuringUnitDefinition.ContinueCommand = null;
            this.tCMeasuringUnitDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCMeasuringUnitDefinition.Location = new System.Drawing.Point(0, 0);
            this.tCMeasuringUnitDefinition.Name = "tCMeasuringUnitDefinition";
            this.tCMeasuringUnitDefinition.OfficeDockSides = false;
            this.tCMeasuringUnitDefinition.PositionTop = true;
            this.tCMeasuringUnitDefinition.SelectedIndex = 1;
            this.tCMeasuringUnitDefinition.Size = new System.Drawing.Size(446, 168);
            this.tCMeasuringUnitDefinition.TabIndex = 4;
            this.tCMeasuringUnitDefinition.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPageLinear,
            this.tabPageRotation});
            this.tCMeasuringUnitDefinition.TextTips = true;
            this.tCMeasuringUnitDefinition.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tCMeasuringUnitDefinition_SelectionChanged);
            // 
            // tabPageLinear
            // 
            this.tabPageLinear.Controls.Add(this.btnDefault);
            this.tabPageLinear.Controls.Add(this.btnOk);
            this.tabPageLinear.Controls.Add(this.btnHelp);
            this.tabPageLinear.Controls.Add(this.btnCancel);
            this.tabPageLinear.Controls.Add(this.gBMeasurementsLin);
            this.tabPageLinear.Controls.Add(this.gBDecimals);
            this.tabPageLinear.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageLinear.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageLinear.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageLinear.Location = new System.Drawing.Point(1, 24);
            this.tabPageLinear.Name = "tabPageLinear";
            this.tabPageLinear.SelectBackColor = System.Drawing.SystemColors.Control;
            this.tabPageLinear.SelectTextBackColor = System.Drawing.SystemColors.Control;
            this.tabPageLinear.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageLinear.Size = new System.Drawing.Size(444, 143);
            this.tabPageLinear.TabIndex = 5;
            this.tabPageLinear.Title = "AxisLinear";
            this.tabPageLinear.ToolTip = "Page";
            this.tabPageLinear.Visible = false;
            // 
            // btnDefault
            // 
            this.btnDefault.Command = null;
            this.btnDefault.Location = new System.Drawing.Point(346, 112);
            this.btnDefault.MouseDownCommand = null;
            this.btnDefault.MouseUpCommand = null;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(90, 23);
            this.btnDefault.TabIndex = 12;
            this.btnDefault.Text = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnOk
            // 
            this.btnOk.Command = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.HelpInfo.Bookmark = "OkayButton";
            this.btnOk.Location = new System.Drawing.Point(8, 112);
            this.btnOk.MouseDownCommand = null;
            this.btnOk.MouseUpCommand = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Command = null;
            this.btnHelp.Location = new System.Drawing.Point(170, 112);
            this.btnHelp.MouseDownCommand = null;
            this.btnHelp.MouseUpCommand = null;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Command = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.HelpInfo.Bookmark = "CancelButton";
            this.btnCancel.Location = new System.Drawing.Point(89, 112);
            this.btnCancel.MouseDownCommand = null;
            this.btnCancel.MouseUpCommand = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // gBMeasurementsLin
            // 
            this.gBMeasurementsLin.ComponentsEnabled = true;
            this.gBMeasurementsLin.Controls.Add(this.rBImperial);
            this.gBMeasurementsLin.Controls.Add(this.rBMetric);
            this.gBMeasurementsLin.Location = new System.Drawing.Point(8, 8);
            this.gBMeasurementsLin.Name = "gBMeasurementsLin";
            this.gBMeasurementsLin.Size = new System.Drawing.Size(210, 96);
            this.gBMeasurementsLin.TabIndex = 3;
            this.gBMeasurementsLin.TabStop = false;
            this.gBMeasurementsLin.Text = "gBMeasurementsLin";
            this.gBMeasurementsLin.TranslationKey = null;
            // 
            // rBImperial
            // 
            this.rBImperial.Location = new System.Drawing.Point(8, 40);
            this.rBImperial.Name = "rBImperial";
            this.rBImperial.Size = new System.Drawing.Size(196, 24);
            this.rBImperial.TabIndex = 1;
            this.rBImperial.TabStop = true;
            this.rBImperial.Text = "rBImperial";
            this.rBImperial.TranslationKey = null;
            this.rBImperial.UseVisualStyleBackColor = true;
            // 
            // rBMetric
            // 
            this.rBMetric.Location = new System.Drawing.Point(8, 16);
            this.rBMetric.Name = "rBMetric";
            this.rBMetric.Size = new System.Drawing.Size(196, 24);
            this.rBMetric.TabIndex = 0;
            this.rBMetric.TabStop = true;
            this.rBMetric.Text = "rBMetric";
            this.rBMetric.TranslationKey = null;
            this.rBMetric.UseVisualStyleBackColor = true;
            // 
            // gBDecimals
            // 
            this.gBDecimals.ComponentsEnabled = true;
            this.gBDecimals.Controls.Add(this.nUDVelocity);
            this.gBDecimals.Controls.Add(this.nUDAcceleration);
            this.gBDecimals.Controls.Add(this.nUDPosition);
            this.gBDecimals.Controls.Add(this.lbAcceleration);
            this.gBDecimals.Controls.Add(this.lbVelocity);
            this.gBDecimals.Controls.Add(this.lbPosition);
            this.gBDecimals.Location = new System.Drawing.Point(226, 8);
            this.gBDecimals.Name = "gBDecimals";
            this.gBDecimals.Size = new System.Drawing.Size(210, 96);
            this.gBDecimals.TabIndex = 2;
            this.gBDecimals.TabStop = false;
            this.gBDecimals.Text = "gBDecimals";
            this.gBDecimals.TranslationKey = null;
            // 
            // nUDVelocity
            // 
            this.nUDVelocity.Location = new System.Drawing.Point(152, 42);
            this.nUDVelocity.Name = "nUDVelocity";
            this.nUDVelocity.ServiceProvider = null;
            this.nUDVelocity.Size = new System.Drawing.Size(50, 21);
            this.nUDVelocity.TabIndex = 5;
            // 
            // nUDAcceleration
            // 
            this.nUDAcceleration.Location = new System.Drawing.Point(152, 66);
            this.nUDAcceleration.Name = "nUDAcceleration";
            this.nUDAcceleration.ServiceProvider = null;
            this.nUDAcceleration.Size = new System.Drawing.Size(50, 21);
            this.nUDAcceleration.TabIndex = 4;
            // 
            // nUDPosition
            // 
            this.nUDPosition.Location = new System.Drawing.Point(152, 18);
            this.nUDPosition.Name = "nUDPosition";
            this.nUDPosition.ServiceProvider = null;
            this.nUDPosition.Size = new System.Drawing.Size(50, 21);
            this.nUDPosition.TabIndex = 3;
            // 
            // lbAcceleration
            // 
            this.lbAcceleration.Location = new System.Drawing.Point(8, 64);
            this.lbAcceleration.Name = "lbAcceleration";
            this.lbAcceleration.Size = new System.Drawing.Size(144, 24);
            this.lbAcceleration.TabIndex = 2;
            this.lbAcceleration.Text = "lbAcceleration";
            this.lbAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAcceleration.TextVarLink = null;
            // 
            // lbVelocity
            // 
            this.lbVelocity.Location = new System.Drawing.Point(8, 40);
            this.lbVelocity.Name = "lbVelocity";
            this.lbVelocity.Size = new System.Drawing.Size(144, 24);
            this.lbVelocity.TabIndex = 1;
            this.lbVelocity.Text = "lbVelocity";
            this.lbVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbVelocity.TextVarLink = null;
            // 
            // lbPosition
            // 
            this.lbPosition.Location = new System.Drawing.Point(8, 16);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Size = new System.Drawing.Size(144, 24);
            this.lbPosition.TabIndex = 0;
            this.lbPosition.Text = "lbPosition";
            this.lbPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPosition.TextVarLink = null;
            // 
            // tabPageRotation
            // 
            this.tabPageRotation.Controls.Add(this.gBMeasurementsRot);
            this.tabPageRotation.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageRotation.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageRotation.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageRotation.Location = new System.Drawing.Point(1, 24);
            this.tabPageRotation.Name = "tabPageRotation";
            this.tabPageRotation.SelectBackColor = System.Drawing.SystemColors.Control;
            this.tabPageRotation.Selected = false;
            this.tabPageRotation.SelectTextBackColor = System.Drawing.SystemColors.Control;
            this.tabPageRotation.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageRotation.Size = new System.Drawing.Size(444, 143);
            this.tabPageRotation.TabIndex = 4;
            this.tabPageRotation.Title = "AxisRotation";
            this.tabPageRotation.ToolTip = "Page";
            this.tabPageRotation.Visible = false;
            // 
            // gBMeasurementsRot
            // 
            this.gBMeasurementsRot.ComponentsEnabled = true;
            this.gBMeasurementsRot.Controls.Add(this.rBDivision);
            this.gBMeasurementsRot.Controls.Add(this.rBDegree);
            this.gBMeasurementsRot.Controls.Add(this.rBRevolution);
            this.gBMeasurementsRot.Location = new System.Drawing.Point(8, 8);
            this.gBMeasurementsRot.Name = "gBMeasurementsRot";
            this.gBMeasurementsRot.Size = new System.Drawing.Size(210, 96);
            this.gBMeasurementsRot.TabIndex = 1;
            this.gBMeasurementsRot.TabStop = false;
            this.gBMeasurementsRot.Text = "gBMeasurementsRot";
            this.gBMeasurementsRot.TranslationKey = null;
            // 
            // rBDivision
            // 
            this.rBDivision.Location = new System.Drawing.Point(8, 64);
            this.rBDivision.Name = "rBDivision";
            this.rBDivision.Size = new System.Drawing.Size(196, 24);
            this.rBDivision.TabIndex = 2;
            this.rBDivision.TabStop = true;
            this.rBDivision.Text = "rBDivision";
            this.rBDivision.TranslationKey = null;
            this.rBDivision.UseVisualStyleBackColor = true;
            this.rBDivision.Visible = false;
            // 
            // rBDegree
            // 
            this.rBDegree.Location = new System.Drawing.Point(8, 40);
            this.rBDegree.Name = "rBDegree";
            this.rBDegree.Size = new System.Drawing.Size(196, 24);
            this.rBDegree.TabIndex = 1;
            this.rBDegree.TabStop = true;
            this.rBDegree.Text = "rBDegree";
            this.rBDegree.TranslationKey = null;
            this.rBDegree.UseVisualStyleBackColor = true;
            // 
            // rBRevolution
            // 
            this.rBRevolution.Location = new System.Drawing.Point(8, 16);
            this.rBRevolution.Name = "rBRevolution";
            this.rBRevolution.Size = new System.Drawing.Size(196, 24);
            this.rBRevolution.TabIndex = 0;
            this.rBRevolution.TabStop = true;
            this.rBRevolution.Text = "rBRevolution";
            this.rBRevolution.TranslationKey = null;
            this.rBRevolution.UseVisualStyleBackColor = true;
            // 
            // comboPanelLinear
            // 
            this.comboPanelLinear.ComboBoxFilter = null;
            this.comboPanelLinear.Command = null;
            this.comboPanelLinear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelLinear.LabelText = "";
            this.comboPanelLinear.LabelWidth = 144;
            this.comboPanelLinear.LinkedVar = null;
            this.comboPanelLinear.Location = new System.Drawing.Point(8, 16);
            this.comboPanelLinear.Name = "comboPanelLinear";
            this.comboPanelLinear.SelectedIndex = -1;
            this.comboPanelLinear.SelectedItem = null;
            this.comboPanelLinear.SelectedValue = null;
            this.comboPanelLinear.Size = new System.Drawing.Size(358, 24);
            this.comboPanelLinear.TabIndex = 0;
            // 
            // comboPanelRotation
            // 
            this.comboPanelRotation.ComboBoxFilter = null;
            this.comboPanelRotation.Command = null;
            this.comboPanelRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelRotation.LabelText = "";
            this.comboPanelRotation.LabelWidth = 144;
            this.comboPanelRotation.LinkedVar = null;
            this.comboPanelRotation.Location = new System.Drawing.Point(8, 40);
            this.comboPanelRotation.Name = "comboPanelRotation";
            this.comboPanelRotation.SelectedIndex = -1;
            this.comboPanelRotation.SelectedItem = null;
            this.comboPanelRotation.SelectedValue = null;
            this.comboPanelRotation.Size = new System.Drawing.Size(358, 24);
            this.comboPanelRotation.TabIndex = 1;
            // 
            // tapPageLinear
            // 
            this.tapPageLinear.InactiveBackColor = System.Drawing.Color.Empty;
            this.tapPageLinear.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tapPageLinear.InactiveTextColor = System.Drawing.Color.Empty;
            this.tapPageLinear.Location = new System.Drawing.Point(1, 24);
            this.tapPageLinear.Name = "tapPageLinear";
            this.tapPageLinear.SelectBackColor = System.Drawing.SystemColors.Control;
            this.tapPageLinear.Selected = false;
            this.tapPageLinear.SelectTextBackColor = System.Drawing.SystemColors.Control;
            this.tapPageLinear.SelectTextColor = System.Drawing.Color.Empty;
            this.tapPageLinear.Size = new System.Drawing.Size(444, 164);
            this.tapPageLinear.TabIndex = 3;
            this.tapPageLinear.Title = "AxisLinear";
            this.tapPageLinear.ToolTip = "Page";
            this.tapPageLinear.Visible = false;
            // 
            // MeasuringUnitDefinitionDialog
            // 
            this.ClientSize = new System.Drawing.Size(446, 168);
            this.ControlBox = false;
            this.Controls.Add(this.tCMeasuringUnitDefinition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.HelpFile = "MeasurementSettings";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasuringUnitDefinitionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MeasuringUnitDefinitionDialog";
            this.tCMeasuringUnitDefinition.ResumeLayout(false);
            this.tabPageLinear.ResumeLayout(false);
            this.gBMeasurementsLin.ResumeLayout(false);
            this.gBDecimals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nUDVelocity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDAcceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDPosition)).EndInit();
            this.tabPageRotation.ResumeLayout(false);
            this.gBMeasurementsRot.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 

        #region Overridden Methods

        /// <summary>
        /// Registers the handlers for changes of the unit types.
        /// </summary>
        protected override void InitSP()
        {
            // Base initialization runs first. Both unit-type variables feed the same handler, so a
            // change to either refills the decimals, even one belonging to the tab that is not
            // shown.
            base.InitSP();
            // add event handlers
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.ValueChanged     += new EventHandler(UnitTypeValueChanged);

            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.ValueChanged   += new EventHandler(UnitTypeValueChanged);
        }

        /// <summary>
        /// Called by the SP when CleanUp is called
        /// </summary>
        protected override void CleanupSP()
        {
            // remove event handlers
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.ValueChanged -= new EventHandler(UnitTypeValueChanged);

            // Removes the handlers added in InitSP before base cleanup. A new delegate works for
            // removal because delegates compare equal by target and method.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.ValueChanged -= new EventHandler(UnitTypeValueChanged);

            base.CleanupSP();
        }

        #endregion 

        #region Private Event Methods

        /// <summary>
        /// btnOk has DialogResult.OK, so the dialog closes after this handler whatever path it
        /// takes.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // restart cam because measuring type change
            if ((Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value != this.saveUnitRotation) ||
                (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value != this.saveUnitLinear))
            {                    
                // When the cam function is not used, a unit change is kept without any prompt.
                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value)
                {
                    // The service provider is cast directly to CmmpAsDataManager, so a provider of
                    // another type throws InvalidCastException here.
                    CmmpAsDataManager dataManager = (CmmpAsDataManager)this.ServiceProvider;
                    DialogResult myResponse;
                    myResponse = dataManager.Plugin.DrivesGuiManager.ShowMessageBox(Translations.CamChangeMeasurementsIndexDialog.ID, Translations.CamSettings.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (myResponse == DialogResult.OK)
                    {
                        // On confirmation the trace is deleted. Each cam slot from 0 to
                        // MaxNumberOfCams minus 1 with ValidCourse 2 is set back to 1, and its
                        // data points and NolteData are cleared. For example, if only cams 0 and 3
                        // have ValidCourse 2, only those two lose their data.
                        this.ServiceProvider.SendCommand(Commands.CamDeleteTrace, null);
                        for (int i=0; i<CmmpAs.Panels.Controller.CAMEdit.CamData.MaxNumberOfCams; i++)
                        {
                            if (Params.CamMotionPlanData.CamTable.CamList[i].ValidCourse.Value == 2)
                            {
                                Params.CamMotionPlanData.CamTable.CamList[i].ValidCourse.Value = 1;
                                dataManager.CamData.DeleteDataPoints(i);
                                Params.CamMotionPlanData.CamTable.CamList[i].NolteData.Value = String.Empty;
                            }
                        }
                    }
                    else
                    {
                        // Declining reverts only the unit types. The dialog still closes with OK,
                        // and any decimal edits are kept.
                        Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value = this.saveUnitRotation;
                        Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value   = this.saveUnitLinear;
                    }
                }
            }

            // Sent on every OK path, including after a revert or when nothing changed.
            this.ServiceProvider.SendCommand(Commands.RefreshUnitSettings, null);                                     
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens help for this form, whose HelpFile is set to MeasurementSettings in
            // InitializeComponent.
            this.ServiceProvider.Help.ShowHelp(this);
        }

        /// <summary>
        /// Sends SetDecimalDefaults without touching the saved clone, so Cancel afterwards still
        /// restores the decimals from when the dialog opened.
        /// </summary>
        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            // load default settings

            this.ServiceProvider.SendCommand(Commands.SetDecimalDefaults, null);
        }

        #endregion 

        #region Private Methods

        /// <summary>
        /// Called when the cancel button is clicked.
        /// It restores the settings saved when the dialog was opened.
        /// </summary>
        /// <param name="sender">instance of the button control.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // restore settings
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value = saveUnitRotation;
            // Writing the unit types back can raise ValueChanged, which refills the decimals
            // through UnitTypeValueChanged while the handlers are registered.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value   = saveUnitLinear;

            // Copies the opening values back into the live definition table in place.
            Params.CmmpAs.Decimals.Definition.GetVar().GetValueFrom(saveDecimalDefinitions);
        }

        private void tCMeasuringUnitDefinition_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            // The buttons and the decimals group are single controls moved onto whichever page is
            // selected, so both tabs show them without duplicates.
            this.btnOk.Parent = newPage;
            this.btnCancel.Parent = newPage;
            this.btnHelp.Parent = newPage;
            this.btnDefault.Parent = newPage;
            this.gBDecimals.Parent = newPage;

            // Refills the decimals for the newly selected page's unit type.
            FillDecimals();
        }

        private void UnitTypeValueChanged(object sender, System.EventArgs e)
        {
            // Any change to either unit type rebinds the decimal controls to the matching
            // definition entry.
            FillDecimals();
        }

        private void FillDecimals()
        {
            // Guards calls that arrive before the constructor has set ServiceProvider.
            if (this.ServiceProvider == null) return;

            // idx is the integer value of the active tab's unit-type enum. Linear and rotation
            // types index the same Definition table.
            int idx;
            if (this.tabPageLinear.Selected)
            {
                idx = (int)Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value;
            }
            else
            {
                idx = (int)Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value;
            }
            
            // The controls are unbound first so the Minimum, Maximum and Value assignments below
            // refresh the display before rebinding to the new entry.
            nUDPosition.ValueVar = null;
            nUDVelocity.ValueVar = null;
            nUDAcceleration.ValueVar = null;

            // The range is set before Value because a NumericUpDown-style control rejects a Value
            // outside Minimum to Maximum. The same order is repeated for velocity and
            // acceleration.
            this.nUDPosition.Minimum = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Position.Min.Value);
            this.nUDPosition.Maximum = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Position.Max.Value);
            this.nUDPosition.Value = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Position.Places.Value);

            this.nUDVelocity.Minimum = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Velocity.Min.Value);
            this.nUDVelocity.Maximum = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Velocity.Max.Value);
            this.nUDVelocity.Value = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Velocity.Places.Value);
            
            this.nUDAcceleration.Minimum = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Acceleration.Min.Value);
            this.nUDAcceleration.Maximum = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Acceleration.Max.Value);
            this.nUDAcceleration.Value = (decimal)(Params.CmmpAs.Decimals.Definition[idx].Acceleration.Places.Value);

            // Rebinding by FullName ties each control to the Places variable of the selected
            // entry, so later edits are written there.
            nUDPosition.ValueVar     = Params.CmmpAs.Decimals.Definition[idx].Position.Places.FullName;
            nUDVelocity.ValueVar     = Params.CmmpAs.Decimals.Definition[idx].Velocity.Places.FullName;
            nUDAcceleration.ValueVar = Params.CmmpAs.Decimals.Definition[idx].Acceleration.Places.FullName;
        }

        #endregion

    }
}
