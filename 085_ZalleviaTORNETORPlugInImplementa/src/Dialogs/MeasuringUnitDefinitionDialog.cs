/*
 * A settings dialog for choosing the linear and rotation unit types and the number of decimal
 * places shown for position, velocity and acceleration. The constructor binds the radio buttons
 * and combo panels to the unit-type variables by full name, saves the current unit types and a
 * clone of the decimal definitions, and fills the three spin boxes. While InitSP is in effect, any
 * change to either unit type refills the spin boxes, and switching tabs moves the shared buttons
 * and decimals box onto the new page before refilling them. Cancel writes the saved values back,
 * and OK sends refresh commands.
 */
using System;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
using Crownwood.DotNetMagic.Controls;
using Label = Zallevia.EditorSDK.Forms.Label;
using TabControl = Zallevia.EditorSDK.Forms.TabControl;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using NumericUpDown = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.NumericUpDown;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    public class MeasuringUnitDefinitionDialog : CmmxBaseDialog
    {
        /// <summary>
        /// These saved unit types are written back by ButtonCancelClick.
        /// </summary>
        private readonly CMMXBaseVarsT.UnitTypeLinearEnum _saveUnitLinear;
        /// <summary>
        /// This Variable is a clone taken at construction, so it is separate from the variable the
        /// spin boxes edit, and Cancel restores from it with GetValueFrom.
        /// </summary>
        private readonly Variable _saveDecimalDefinitions;
        private readonly CMMXBaseVarsT.UnitTypeRotationEnum _saveUnitRotation;
        /// <summary>
        /// This container is passed to the group boxes and radio buttons, so disposing it in
        /// Dispose disposes them too.
        /// </summary>
        private IContainer _components;
        private TabControl _tCMeasuringUnitDefinition;
        private TabPage _tabPageRotation;
        private ComboPanel _comboPanelLinear;
        private ComboPanel _comboPanelRotation;
        private GroupBox _gBMeasurementsRot;
        private RadioButton _rBRevolution;
        private RadioButton _rBDegree;
        private TabPage _tapPageLinear;
        private TabPage _tabPageLinear;
        private GroupBox _gBMeasurementsLin;
        private RadioButton _rBImperial;
        private RadioButton _rBMetric;
        private GroupBox _gBDecimals;
        private NumericUpDown _nUdVelocity;
        private NumericUpDown _nUdAcceleration;
        private NumericUpDown _nUdPosition;
        private Label _lbAcceleration;
        private Label _lbVelocity;
        private Label _lbPosition;
        private RadioButton _rBDivision;
        private Button _btnDefault;
        private Button _btnOk;
        private Button _btnHelp;
        private Button _btnCancel;

        public MeasuringUnitDefinitionDialog(IEditorServiceProvider provider)
            : base(provider)
        {
            if (provider == null)
            {
                // The base constructor has already received provider, but this check stops
                // construction before any control is built.
                throw new ArgumentNullException("provider");
            }

            InitializeComponent();

            ServiceProvider = provider;
            // The linear tab is selected here because FillDecimals reads the linear unit type only
            // while _tabPageLinear.Selected is true.
            _tabPageRotation.Selected = false;
            _tabPageLinear.Selected = true;

            SetTranslations();

            // Each radio pair shares one unit-type variable through GroupVar, and every button
            // gets its own GroupIndex (0 to 3 across both pairs).
            _rBMetric.GroupIndex = 0;
            _rBImperial.GroupIndex = 1;
            _rBMetric.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.FullName;
            _rBImperial.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.FullName;
            _rBRevolution.GroupIndex = 2;
            _rBDegree.GroupIndex = 3;
            _rBRevolution.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.FullName;
            _rBDegree.GroupVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.FullName;
            _comboPanelRotation.ValueVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.FullName;
            _comboPanelLinear.ValueVar = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.FullName;

            // The snapshot is taken before the user can interact, so it holds the values that were
            // in effect when the dialog opened.
            _saveUnitRotation = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value;
            _saveUnitLinear = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.OldIndex.Value =
                Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value;

            _saveDecimalDefinitions = Params.Cmmx.Decimals.Definition.GetVar().Clone();

            SetBookmarks();

            // The Translator is not kept in a field. It is created only to translate the form's
            // Text with the title key.
            new Translator(this, "Text", true) {TransTable = provider.TransTable, TranslationKey = Translations.MeasurementsSettingsTitle.ID};

            // These titles replace the placeholder titles set in InitializeComponent.
            _tabPageLinear.Title = provider.TransTable.Translate(Translations.UnitDefinitionAxisLinear.ID);
            _tabPageRotation.Title = provider.TransTable.Translate(Translations.UnitDefinitionAxisRotation.ID);
            // ServiceProvider was set above, so the null guard in FillDecimals passes and the spin
            // boxes get their initial values.
            FillDecimals();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both unit-type variables get the same handler, so a change from the radio buttons, the
        /// combo panels or elsewhere refills the decimals.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.ValueChanged += UnitTypeValueChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.ValueChanged += UnitTypeValueChanged;
        }

        /// <summary>
        /// The handlers are removed before base cleanup, mirroring InitSP. Otherwise the variables'
        /// events would keep referencing this dialog.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.ValueChanged -= UnitTypeValueChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.ValueChanged -= UnitTypeValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// The help bookmarks reuse the same translation IDs as the control captions.
        /// </summary>
        private void SetBookmarks()
        {
            _rBMetric.HelpInfo.Bookmark = Translations.UnitDefinitionMetric.ID;
            _rBImperial.HelpInfo.Bookmark = Translations.UnitDefinitionImperial.ID;

            _nUdPosition.HelpInfo.Bookmark = Translations.UnitDefinitionPosition.ID;
            _nUdVelocity.HelpInfo.Bookmark = Translations.UnitDefinitionVelocity.ID;
            _nUdAcceleration.HelpInfo.Bookmark = Translations.UnitDefinitionAcceleration.ID;

            _rBRevolution.HelpInfo.Bookmark = Translations.UnitDefinitionRevolution.ID;
            _rBDegree.HelpInfo.Bookmark = Translations.UnitDefinitionDegree.ID;
            _rBDivision.HelpInfo.Bookmark = Translations.UnitDefinitionDivision.ID;
        }

        private void SetTranslations()
        {
            _btnCancel.TranslationKey = Translations.MeasurementsSettingsCancel.ID;
            _btnOk.TranslationKey = Translations.MeasurementsSettingsOk.ID;
            _btnHelp.TranslationKey = Translations.MeasurementsSettingsHelp.ID;
            _btnDefault.TranslationKey = Translations.DefaultValues.ID;

            _gBMeasurementsLin.TranslationKey = Translations.UnitDefinitionMeasurements.ID;
            _rBMetric.TranslationKey = Translations.UnitDefinitionMetric.ID;
            _rBImperial.TranslationKey = Translations.UnitDefinitionImperial.ID;
            _gBDecimals.TranslationKey = Translations.UnitDefinitionGroupBoxDigits.ID;
            _lbPosition.TranslationKey = Translations.UnitDefinitionPosition.ID;
            _lbVelocity.TranslationKey = Translations.UnitDefinitionVelocity.ID;
            _lbAcceleration.TranslationKey = Translations.UnitDefinitionAcceleration.ID;

            _gBMeasurementsRot.TranslationKey = Translations.UnitDefinitionMeasurements.ID;
            _rBRevolution.TranslationKey = Translations.UnitDefinitionRevolution.ID;
            _rBDegree.TranslationKey = Translations.UnitDefinitionDegree.ID;
            _rBDivision.TranslationKey = Translations.UnitDefinitionDivision.ID;
        }

        /// <summary>
        /// The tab control holds the linear and rotation pages. The OK, Cancel, Help and Default
        /// buttons and the decimals group box start on the linear page and are moved by
        /// TcMeasuringUnitDefinitionSelectionChanged. The SelectedIndex of 1 set here is overridden
        /// by the constructor, which selects the linear tab.
        /// </summary>
        private void InitializeComponent()
        {
            this._components = new System.ComponentModel.Container();

            this._tCMeasuringUnitDefinition = new TabControl();

            this._tabPageLinear = new TabPage();
            this._btnDefault = new Button();
            this._btnOk = new Button();
            this._btnHelp = new Button();
            this._btnCancel = new Button();
            this._gBMeasurementsLin = new GroupBox(this._components);
            this._rBImperial = new RadioButton(this._components);
            this._rBMetric = new RadioButton(this._components);
            this._gBDecimals = new GroupBox(this._components);
            this._nUdVelocity = new NumericUpDown();
            this._nUdAcceleration = new NumericUpDown();
            this._nUdPosition = new NumericUpDown();
            this._lbAcceleration = new Label();
            this._lbVelocity = new Label();
            this._lbPosition = new Label();
            this._tabPageRotation = new TabPage();
            this._gBMeasurementsRot = new GroupBox(this._components);
            this._rBDivision = new RadioButton(this._components);
            this._rBDegree = new RadioButton(this._components);
            this._rBRevolution = new RadioButton(this._components);
            this._comboPanelLinear = new ComboPanel();
            this._comboPanelRotation = new ComboPanel();
            this._tapPageLinear = new TabPage();

            this._tCMeasuringUnitDefinition.SuspendLayout();
            this._tabPageLinear.SuspendLayout();
            this._gBMeasurementsLin.SuspendLayout();
            this._gBDecimals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nUdVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nUdAcceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nUdPosition)).BeginInit();
            this._tabPageRotation.SuspendLayout();
            this._gBMeasurementsRot.SuspendLayout();
           
            this.SuspendLayout();
            // 
            // _tCMeasuringUnitDefinition
            // 
            this._tCMeasuringUnitDefinition.Command = null;
            this._tCMeasuringUnitDefinition.ContinueCommand = null;
            this._tCMeasuringUnitDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tCMeasuringUnitDefinition.Location = new System.Drawing.Point(0, 0);
            this._tCMeasuringUnitDefinition.Name = "_tCMeasuringUnitDefinition";
            this._tCMeasuringUnitDefinition.OfficeDockSides = false;
            this._tCMeasuringUnitDefinition.PositionTop = true;
            this._tCMeasuringUnitDefinition.SelectedIndex = 1;
            this._tCMeasuringUnitDefinition.Size = new System.Drawing.Size(446, 168);
            this._tCMeasuringUnitDefinition.TabIndex = 4;
            this._tCMeasuringUnitDefinition.TabPages.AddRange(new TabPage[] {
            this._tabPageLinear,
            this._tabPageRotation});
            this._tCMeasuringUnitDefinition.TextTips = true;
            this._tCMeasuringUnitDefinition.SelectionChanged += TcMeasuringUnitDefinitionSelectionChanged;
            // 
            // _tabPageLinear
            // 
            this._tabPageLinear.Controls.Add(this._btnDefault);
            this._tabPageLinear.Controls.Add(this._btnOk);
            this._tabPageLinear.Controls.Add(this._btnHelp);
            this._tabPageLinear.Controls.Add(this._btnCancel);
            this._tabPageLinear.Controls.Add(this._gBMeasurementsLin);
            this._tabPageLinear.Controls.Add(this._gBDecimals);
            this._tabPageLinear.InactiveBackColor = System.Drawing.Color.Empty;
            this._tabPageLinear.InactiveTextBackColor = System.Drawing.Color.Empty;
            this._tabPageLinear.InactiveTextColor = System.Drawing.Color.Empty;
            this._tabPageLinear.Location = new System.Drawing.Point(1, 24);
            this._tabPageLinear.Name = "_tabPageLinear";
            this._tabPageLinear.SelectBackColor = System.Drawing.SystemColors.Control;
            this._tabPageLinear.SelectTextBackColor = System.Drawing.SystemColors.Control;
            this._tabPageLinear.SelectTextColor = System.Drawing.Color.Empty;
            this._tabPageLinear.Size = new System.Drawing.Size(444, 143);
            this._tabPageLinear.TabIndex = 5;
            this._tabPageLinear.Title = "AxisLinear";
            this._tabPageLinear.ToolTip = "Page";
            this._tabPageLinear.Visible = false;
            // 
            // _btnDefault
            // 
            this._btnDefault.Command = null;
            this._btnDefault.Location = new System.Drawing.Point(346, 112);
            this._btnDefault.MouseDownCommand = null;
            this._btnDefault.MouseUpCommand = null;
            this._btnDefault.Name = "_btnDefault";
            this._btnDefault.Size = new System.Drawing.Size(90, 23);
            this._btnDefault.TabIndex = 12;
            this._btnDefault.Text = "btnDefault";
            this._btnDefault.Click += BtnDefaultClick;
            // 
            // _btnOk
            // 
            this._btnOk.Command = null;
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.HelpInfo.Bookmark = "OkayButton";
            this._btnOk.Location = new System.Drawing.Point(8, 112);
            this._btnOk.MouseDownCommand = null;
            this._btnOk.MouseUpCommand = null;
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 9;
            this._btnOk.Text = "btnOk";
            this._btnOk.Click += ButtonOkClick;
            // 
            // _btnHelp
            // 
            this._btnHelp.Command = null;
            this._btnHelp.Location = new System.Drawing.Point(170, 112);
            this._btnHelp.MouseDownCommand = null;
            this._btnHelp.MouseUpCommand = null;
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(75, 23);
            this._btnHelp.TabIndex = 11;
            this._btnHelp.Text = "btnHelp";
            this._btnHelp.Click += ButtonHelpClick;
            // 
            // _btnCancel
            // 
            this._btnCancel.Command = null;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.HelpInfo.Bookmark = "CancelButton";
            this._btnCancel.Location = new System.Drawing.Point(89, 112);
            this._btnCancel.MouseDownCommand = null;
            this._btnCancel.MouseUpCommand = null;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 10;
            this._btnCancel.Text = "btnCancel";
            this._btnCancel.Click += ButtonCancelClick;
            // 
            // _gBMeasurementsLin
            // 
            this._gBMeasurementsLin.ComponentsEnabled = true;
            this._gBMeasurementsLin.Controls.Add(this._rBImperial);
            this._gBMeasurementsLin.Controls.Add(this._rBMetric);
            this._gBMeasurementsLin.Location = new System.Drawing.Point(8, 8);
            this._gBMeasurementsLin.Name = "_gBMeasurementsLin";
            this._gBMeasurementsLin.Size = new System.Drawing.Size(210, 96);
            this._gBMeasurementsLin.TabIndex = 3;
            this._gBMeasurementsLin.TabStop = false;
            this._gBMeasurementsLin.Text = "gBMeasurementsLin";
            this._gBMeasurementsLin.TranslationKey = null;
            // 
            // _rBImperial
            // 
            this._rBImperial.Location = new System.Drawing.Point(8, 40);
            this._rBImperial.Name = "_rBImperial";
            this._rBImperial.Size = new System.Drawing.Size(196, 24);
            this._rBImperial.TabIndex = 1;
            this._rBImperial.TabStop = true;
            this._rBImperial.Text = "rBImperial";
            this._rBImperial.TranslationKey = null;
            this._rBImperial.UseVisualStyleBackColor = true;
            // 
            // _rBMetric
            // 
            this._rBMetric.Location = new System.Drawing.Point(8, 16);
            this._rBMetric.Name = "_rBMetric";
            this._rBMetric.Size = new System.Drawing.Size(196, 24);
            this._rBMetric.TabIndex = 0;
            this._rBMetric.TabStop = true;
            this._rBMetric.Text = "rBMetric";
            this._rBMetric.TranslationKey = null;
            this._rBMetric.UseVisualStyleBackColor = true;
            // 
            // _gBDecimals
            // 
            this._gBDecimals.ComponentsEnabled = true;
            this._gBDecimals.Controls.Add(this._nUdVelocity);
            this._gBDecimals.Controls.Add(this._nUdAcceleration);
            this._gBDecimals.Controls.Add(this._nUdPosition);
            this._gBDecimals.Controls.Add(this._lbAcceleration);
            this._gBDecimals.Controls.Add(this._lbVelocity);
            this._gBDecimals.Controls.Add(this._lbPosition);
            this._gBDecimals.Location = new System.Drawing.Point(226, 8);
            this._gBDecimals.Name = "_gBDecimals";
            this._gBDecimals.Size = new System.Drawing.Size(210, 96);
            this._gBDecimals.TabIndex = 2;
            this._gBDecimals.TabStop = false;
            this._gBDecimals.Text = "gBDecimals";
            this._gBDecimals.TranslationKey = null;
            // 
            // _nUdVelocity
            // 
            this._nUdVelocity.Location = new System.Drawing.Point(152, 42);
            this._nUdVelocity.Name = "_nUdVelocity";
            this._nUdVelocity.ServiceProvider = null;
            this._nUdVelocity.Size = new System.Drawing.Size(50, 21);
            this._nUdVelocity.TabIndex = 5;
            // 
            // _nUdAcceleration
            // 
            this._nUdAcceleration.Location = new System.Drawing.Point(152, 66);
            this._nUdAcceleration.Name = "_nUdAcceleration";
            this._nUdAcceleration.ServiceProvider = null;
            this._nUdAcceleration.Size = new System.Drawing.Size(50, 21);
            this._nUdAcceleration.TabIndex = 4;
            // 
            // _nUdPosition
            // 
            this._nUdPosition.Location = new System.Drawing.Point(152, 18);
            this._nUdPosition.Name = "_nUdPosition";
            this._nUdPosition.ServiceProvider = null;
            this._nUdPosition.Size = new System.Drawing.Size(50, 21);
            this._nUdPosition.TabIndex = 3;
            // 
            // _lbAcceleration
            // 
            this._lbAcceleration.Location = new System.Drawing.Point(8, 64);
            this._lbAcceleration.Name = "_lbAcceleration";
            this._lbAcceleration.Size = new System.Drawing.Size(144, 24);
            this._lbAcceleration.TabIndex = 2;
            this._lbAcceleration.Text = "lbAcceleration";
            this._lbAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lbAcceleration.TextVarLink = null;
            // 
            // _lbVelocity
            // 
            this._lbVelocity.Location = new System.Drawing.Point(8, 40);
            this._lbVelocity.Name = "_lbVelocity";
            this._lbVelocity.Size = new System.Drawing.Size(144, 24);
            this._lbVelocity.TabIndex = 1;
            this._lbVelocity.Text = "lbVelocity";
            this._lbVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lbVelocity.TextVarLink = null;
            // 
            // _lbPosition
            // 
            this._lbPosition.Location = new System.Drawing.Point(8, 16);
            this._lbPosition.Name = "_lbPosition";
            this._lbPosition.Size = new System.Drawing.Size(144, 24);
            this._lbPosition.TabIndex = 0;
            this._lbPosition.Text = "lbPosition";
            this._lbPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lbPosition.TextVarLink = null;
            // 
            // _tabPageRotation
            // 
            this._tabPageRotation.Controls.Add(this._gBMeasurementsRot);
            this._tabPageRotation.InactiveBackColor = System.Drawing.Color.Empty;
            this._tabPageRotation.InactiveTextBackColor = System.Drawing.Color.Empty;
            this._tabPageRotation.InactiveTextColor = System.Drawing.Color.Empty;
            this._tabPageRotation.Location = new System.Drawing.Point(1, 24);
            this._tabPageRotation.Name = "_tabPageRotation";
            this._tabPageRotation.SelectBackColor = System.Drawing.SystemColors.Control;
            this._tabPageRotation.Selected = false;
            this._tabPageRotation.SelectTextBackColor = System.Drawing.SystemColors.Control;
            this._tabPageRotation.SelectTextColor = System.Drawing.Color.Empty;
            this._tabPageRotation.Size = new System.Drawing.Size(444, 143);
            this._tabPageRotation.TabIndex = 4;
            this._tabPageRotation.Title = "AxisRotation";
            this._tabPageRotation.ToolTip = "Page";
            this._tabPageRotation.Visible = false;
            // 
            // _gBMeasurementsRot
            // 
            this._gBMeasurementsRot.ComponentsEnabled = true;
            this._gBMeasurementsRot.Controls.Add(this._rBDivision);
            this._gBMeasurementsRot.Controls.Add(this._rBDegree);
            this._gBMeasurementsRot.Controls.Add(this._rBRevolution);
            this._gBMeasurementsRot.Location = new System.Drawing.Point(8, 8);
            this._gBMeasurementsRot.Name = "_gBMeasurementsRot";
            this._gBMeasurementsRot.Size = new System.Drawing.Size(210, 96);
            this._gBMeasurementsRot.TabIndex = 1;
            this._gBMeasurementsRot.TabStop = false;
            this._gBMeasurementsRot.Text = "gBMeasurementsRot";
            this._gBMeasurementsRot.TranslationKey = null;
            // 
            // _rBDivision
            // 
            this._rBDivision.Location = new System.Drawing.Point(8, 64);
            this._rBDivision.Name = "_rBDivision";
            this._rBDivision.Size = new System.Drawing.Size(196, 24);
            this._rBDivision.TabIndex = 2;
            this._rBDivision.TabStop = true;
            this._rBDivision.Text = "rBDivision";
            this._rBDivision.TranslationKey = null;
            this._rBDivision.UseVisualStyleBackColor = true;
            this._rBDivision.Visible = false;
            // 
            // _rBDegree
            // 
            this._rBDegree.Location = new System.Drawing.Point(8, 40);
            this._rBDegree.Name = "_rBDegree";
            this._rBDegree.Size = new System.Drawing.Size(196, 24);
            this._rBDegree.TabIndex = 1;
            this._rBDegree.TabStop = true;
            this._rBDegree.Text = "rBDegree";
            this._rBDegree.TranslationKey = null;
            this._rBDegree.UseVisualStyleBackColor = true;
            // 
            // _rBRevolution
            // 
            this._rBRevolution.Location = new System.Drawing.Point(8, 16);
            this._rBRevolution.Name = "_rBRevolution";
            this._rBRevolution.Size = new System.Drawing.Size(196, 24);
            this._rBRevolution.TabIndex = 0;
            this._rBRevolution.TabStop = true;
            this._rBRevolution.Text = "rBRevolution";
            this._rBRevolution.TranslationKey = null;
            this._rBRevolution.UseVisualStyleBackColor = true;
            // 
            // _comboPanelLinear
            // 
            this._comboPanelLinear.ComboBoxFilter = null;
            this._comboPanelLinear.Command = null;
            this._comboPanelLinear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboPanelLinear.LabelText = System.String.Empty;
            this._comboPanelLinear.LabelWidth = 144;
            this._comboPanelLinear.LinkedVar = null;
            this._comboPanelLinear.Location = new System.Drawing.Point(8, 16);
            this._comboPanelLinear.Name = "_comboPanelLinear";
            this._comboPanelLinear.SelectedIndex = -1;
            this._comboPanelLinear.SelectedItem = null;
            this._comboPanelLinear.SelectedValue = null;
            this._comboPanelLinear.Size = new System.Drawing.Size(358, 24);
            this._comboPanelLinear.TabIndex = 0;
            // 
            // _comboPanelRotation
            // 
            this._comboPanelRotation.ComboBoxFilter = null;
            this._comboPanelRotation.Command = null;
            this._comboPanelRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboPanelRotation.LabelText = System.String.Empty;
            this._comboPanelRotation.LabelWidth = 144;
            this._comboPanelRotation.LinkedVar = null;
            this._comboPanelRotation.Location = new System.Drawing.Point(8, 40);
            this._comboPanelRotation.Name = "_comboPanelRotation";
            this._comboPanelRotation.SelectedIndex = -1;
            this._comboPanelRotation.SelectedItem = null;
            this._comboPanelRotation.SelectedValue = null;
            this._comboPanelRotation.Size = new System.Drawing.Size(358, 24);
            this._comboPanelRotation.TabIndex = 1;
            // 
            // _tapPageLinear
            // 
            this._tapPageLinear.InactiveBackColor = System.Drawing.Color.Empty;
            this._tapPageLinear.InactiveTextBackColor = System.Drawing.Color.Empty;
            this._tapPageLinear.InactiveTextColor = System.Drawing.Color.Empty;
            this._tapPageLinear.Location = new System.Drawing.Point(1, 24);
            this._tapPageLinear.Name = "_tapPageLinear";
            this._tapPageLinear.SelectBackColor = System.Drawing.SystemColors.Control;
            this._tapPageLinear.Selected = false;
            this._tapPageLinear.SelectTextBackColor = System.Drawing.SystemColors.Control;
            this._tapPageLinear.SelectTextColor = System.Drawing.Color.Empty;
            this._tapPageLinear.Size = new System.Drawing.Size(444, 164);
            this._tapPageLinear.TabIndex = 3;
            this._tapPageLinear.Title = "AxisLinear";
            this._tapPageLinear.ToolTip = "Page";
            this._tapPageLinear.Visible = false;


            this.ClientSize = new System.Drawing.Size(446, 168);
            this.ControlBox = false;
            this.Controls.Add(this._tCMeasuringUnitDefinition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.HelpFile = "MeasurementSettings";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasuringUnitDefinitionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MeasuringUnitDefinitionDialog";
            this._tCMeasuringUnitDefinition.ResumeLayout(false);
            this._tabPageLinear.ResumeLayout(false);
            this._gBMeasurementsLin.ResumeLayout(false);
            this._gBDecimals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nUdVelocity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nUdAcceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nUdPosition)).EndInit();
            this._tabPageRotation.ResumeLayout(false);
            this._gBMeasurementsRot.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The button's DialogResult.OK closes the dialog. This handler first refreshes the unit
        /// settings and then relinks the ranged units.
        /// </summary>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand("RefreshUnitSettings", null);
            ServiceProvider.SendCommand("RelinkRangedUnits", null);
        }

        private void ButtonHelpClick(object sender, EventArgs e)
        {
            ServiceProvider.Help.ShowHelp(this);
        }

        private void BtnDefaultClick(object sender, EventArgs e)
        {
            // The defaults are applied through a command. The spin boxes stay bound to the Places
            // variables through ValueVar.
            ServiceProvider.SendCommand("SetDecimalDefaults", null);
        }

        /// <summary>
        /// The unit types are restored before the decimal definitions. Setting them may raise
        /// ValueChanged and refill the spin boxes before GetValueFrom overwrites the definitions.
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value = _saveUnitRotation;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value = _saveUnitLinear;
            Params.Cmmx.Decimals.Definition.GetVar().GetValueFrom(_saveDecimalDefinitions);
        }

        /// <summary>
        /// Only one set of buttons and one decimals box exists, so they are reparented to whichever
        /// page becomes visible. FillDecimals then rebinds the spin boxes: for example, selecting
        /// the rotation tab makes them read Definition at the rotation unit type.
        /// </summary>
        private void TcMeasuringUnitDefinitionSelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, TabPage oldPage, TabPage newPage)
        {
            _btnOk.Parent = newPage;
            _btnCancel.Parent = newPage;
            _btnHelp.Parent = newPage;
            _btnDefault.Parent = newPage;
            _gBDecimals.Parent = newPage;
            FillDecimals();
        }

        private void UnitTypeValueChanged(object sender, EventArgs e)
        {
            FillDecimals();
        }

        private void FillDecimals()
        {

            // Without a service provider the controls are left untouched.
            if (ServiceProvider == null) return;
            int type;
            // The unit-type enum cast to int is used directly as the index into Definition, so the
            // linear and rotation enums must both map onto entries of that one table.
            if (_tabPageLinear.Selected)
            {
                type = (int)Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value;
            }
            else
            {
                type = (int)Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value;
            }

            // The bindings are cleared first, so setting the limits and values for the new type
            // does not pass through the old type's Places variables.
            _nUdPosition.ValueVar = null;
            _nUdVelocity.ValueVar = null;
            _nUdAcceleration.ValueVar = null;
            // For each quantity, Minimum and Maximum are set before Value, so the stored places
            // count is applied within the new type's range rather than the previous one.
            _nUdPosition.Minimum = Params.Cmmx.Decimals.Definition[type].Position.Min.Value;
            _nUdPosition.Maximum = Params.Cmmx.Decimals.Definition[type].Position.Max.Value;
            _nUdPosition.Value = Params.Cmmx.Decimals.Definition[type].Position.Places.Value;

            _nUdVelocity.Minimum = Params.Cmmx.Decimals.Definition[type].Velocity.Min.Value;
            _nUdVelocity.Maximum = Params.Cmmx.Decimals.Definition[type].Velocity.Max.Value;
            _nUdVelocity.Value = Params.Cmmx.Decimals.Definition[type].Velocity.Places.Value;

            _nUdAcceleration.Minimum = Params.Cmmx.Decimals.Definition[type].Acceleration.Min.Value;
            _nUdAcceleration.Maximum = Params.Cmmx.Decimals.Definition[type].Acceleration.Max.Value;
            _nUdAcceleration.Value = Params.Cmmx.Decimals.Definition[type].Acceleration.Places.Value;

            // The spin boxes are rebound only after their values are loaded, so later user edits
            // write to the selected type's Places variables.
            _nUdPosition.ValueVar = Params.Cmmx.Decimals.Definition[type].Position.Places.FullName;
            _nUdVelocity.ValueVar = Params.Cmmx.Decimals.Definition[type].Velocity.Places.FullName;
            _nUdAcceleration.ValueVar = Params.Cmmx.Decimals.Definition[type].Acceleration.Places.FullName;
        }
    }
}
