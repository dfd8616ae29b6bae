/*
 * Shows the current fieldbus factor-group exponents as a read-only grid inside one group box.
 * There are four rows (position, velocity, acceleration, smoothing) and two columns, normed and
 * project. The constructor builds the controls through InitializeComponent and points the page
 * help at the "FactorGroup" file. The Setup overrides then attach the data: each panel gets an
 * exponent variable, a unit type and a help bookmark, and the group box and labels get translation
 * keys. The page's validity comes from the Factors variable alone.
 */
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus
{
    /// <summary>
    /// This parameter page allows the user to set up his factor group
    /// </summary>
    public class FactorGroupPage : CmmoBaseMainPage
    {

        #region Fields
        /// <summary>
        /// Parent of every label and panel on the page, so moving or hiding it affects the whole
        /// grid; rows sit at y 52, 82, 112 and 142 inside it.
        /// </summary>
        private GroupBox groupBoxCurrentExponents;
        /// <summary>
        /// Normed column at x 274, linked in SetupDataBinding to the exponents under
        /// Factors.Normed.
        /// </summary>
        private ReadOnlyValuePanel roValuePanelExpAccelerationNormed;
        private ReadOnlyValuePanel roValuePanelExpVelocityNormed;
        private ReadOnlyValuePanel roValuePanelExpPositionNormed;
        private ReadOnlyValuePanel roValuePanelExpSmoothingNormed;
        /// <summary>
        /// Labels carry no data link; their text comes from the translation keys assigned in
        /// SetupTranslations.
        /// </summary>
        private Label labelVelocity;
        private Label labelExpAcceleration;
        private Label labelExpSmoothing;
        private Label labelExpPosition;
        private Label labelInterfaceUnit;
        private Label labelNormed;
        private Label labelProject;
        /// <summary>
        /// Project column at x 441, linked to the exponents under Factors.Project, so each row
        /// pairs a normed and a project value for one quantity.
        /// </summary>
        private ReadOnlyValuePanel roValuePanelExpSmoothingProject;
        private ReadOnlyValuePanel roValuePanelExpAccelerationProject;
        private ReadOnlyValuePanel roValuePanelExpVelocityProject;
        private ReadOnlyValuePanel roValuePanelExpPositionProject;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of FactorGroupPage
        /// </summary>
        public FactorGroupPage()
        {
            // setup and load UI

            this.InitializeComponent();
            
            // help setting

            base.HelpInfo.HelpFile       = "FactorGroup";

        }

        #endregion

        #region Methods
        /// <summary>
        /// Determines whether all values are valid.
        /// </summary>
        /// <returns>True if the values are valid; otherwise, false are returned.</returns>
        public override bool IsValid()
        {
            // Validity is read from the Factors variable as a whole through its Valid flag, not
            // checked per displayed exponent, so the eight panels do not affect the result.
            return base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.GetVar().Valid;
        }

        /// <summary>
        /// Sets up all data binding of this page.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // The base binding is kept so whatever the base page binds still applies before the
            // eight panel links are added.
            base.SetupDataBinding();

            // Row order here matches the labels: position, velocity, acceleration, smoothing; a
            // panel linked to the wrong variable would show under the wrong label.
            this.roValuePanelExpPositionNormed.ValueVarLink    = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Normed.ExponentPosition;
            this.roValuePanelExpVelocityNormed.ValueVarLink    = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Normed.ExponentVelocity;
            this.roValuePanelExpAccelerationNormed.ValueVarLink    = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Normed.ExponentAcceleration;
            this.roValuePanelExpSmoothingNormed.ValueVarLink   = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Normed.ExponentSmoothing;

            // The same four exponents, taken from the Project group instead of Normed.
            this.roValuePanelExpPositionProject.ValueVarLink   = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Project.ExponentPosition;
            this.roValuePanelExpVelocityProject.ValueVarLink   = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Project.ExponentVelocity;
            this.roValuePanelExpAccelerationProject.ValueVarLink   = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Project.ExponentAcceleration;
            this.roValuePanelExpSmoothingProject.ValueVarLink  = base.Params.CmmoBase.Data.Controller.Fieldbus.Factors.Project.ExponentSmoothing;
        }

        /// <summary>
        /// Sets up all unit types of this page.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            base.SetupUnitTypes();

            // Normed panels use the unit type names ending in FactorGroup, while the project
            // panels below use the plain quantity names, so the two cells of a row get different
            // unit types.
            this.roValuePanelExpPositionNormed.UnitType    = "PositionFactorGroup";
            this.roValuePanelExpVelocityNormed.UnitType    = "VelocityFactorGroup";
            this.roValuePanelExpAccelerationNormed.UnitType   = "AccelerationFactorGroup";
            this.roValuePanelExpSmoothingNormed.UnitType   = "SmoothingFactorGroup";

            this.roValuePanelExpPositionProject.UnitType   = "Position";
            this.roValuePanelExpVelocityProject.UnitType   = "Velocity";
            this.roValuePanelExpAccelerationProject.UnitType  = "Acceleration";
            this.roValuePanelExpSmoothingProject.UnitType  = "Smoothing";
        }

        /// <summary>
        /// Sets up all language keys of this page.
        /// </summary>
        protected override void SetupTranslations()
        {
            // Keys go only to the group box and the seven labels; the eight value panels get none
            // here.
            this.groupBoxCurrentExponents.TranslationKey = base.Translations.ParameterPageFieldbusFactorGroupCurrentExponents.ID;
            this.labelInterfaceUnit.TranslationKey       = base.Translations.ParameterPageFieldbusFactorGroupInterfaceUnit.ID;
            this.labelNormed.TranslationKey              = base.Translations.ParameterPageFieldbusFactorGroupNormed.ID;
            this.labelProject.TranslationKey             = base.Translations.ParameterPageFieldbusFactorGroupProject.ID;
            this.labelExpPosition.TranslationKey         = base.Translations.ParameterPageFieldbusFactorGroupExponentPosition.ID;
            this.labelVelocity.TranslationKey         = base.Translations.ParameterPageFieldbusFactorGroupExponentVelocity.ID;
            this.labelExpAcceleration.TranslationKey        = base.Translations.ParameterPageFieldbusFactorGroupExponentAcceleration.ID;
            this.labelExpSmoothing.TranslationKey        = base.Translations.ParameterPageFieldbusFactorGroupExponentSmoothing.ID;
        }

        /// <summary>
        /// Sets up all help infos of this page.
        /// </summary>
        protected override void SetupHelp()
        {
            // Each bookmark combines quantity and column and points into the "FactorGroup" help
            // file set in the constructor.
            this.roValuePanelExpPositionNormed.HelpInfo.Bookmark    = "ExponentPositionNormed";
            this.roValuePanelExpVelocityNormed.HelpInfo.Bookmark    = "ExponentVelocityNormed";
            this.roValuePanelExpAccelerationNormed.HelpInfo.Bookmark   = "ExponentAcelerationNormed";
            this.roValuePanelExpSmoothingNormed.HelpInfo.Bookmark   = "ExponentSmoothingNormed";

            this.roValuePanelExpPositionProject.HelpInfo.Bookmark   = "ExponentPositionProject";
            this.roValuePanelExpVelocityProject.HelpInfo.Bookmark   = "ExponentVelocityProject";
            this.roValuePanelExpAccelerationProject.HelpInfo.Bookmark  = "ExponentAcelerationProject";
            this.roValuePanelExpSmoothingProject.HelpInfo.Bookmark  = "ExponentSmoothingProject";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only when disposing is true; the container owns the group
            // box, which was created with this.components.
            if( disposing && ( this.components != null) )
            {
                this.components.Dispose();
            }

            // The base call runs in every case, including when components is null, so the base
            // page still releases its own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat6 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat7 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat8 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxCurrentExponents = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelProject = new Zallevia.EditorSDK.Forms.Label();
            this.roValuePanelExpSmoothingProject = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelExpAccelerationProject = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelExpVelocityProject = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelExpPositionProject = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelNormed = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.labelExpAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelExpSmoothing = new Zallevia.EditorSDK.Forms.Label();
            this.labelExpPosition = new Zallevia.EditorSDK.Forms.Label();
            this.labelInterfaceUnit = new Zallevia.EditorSDK.Forms.Label();
            this.roValuePanelExpSmoothingNormed = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelExpAccelerationNormed = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelExpVelocityNormed = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelExpPositionNormed = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupBoxCurrentExponents.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCurrentExponents
            // 
            this.groupBoxCurrentExponents.ComponentsEnabled = true;
            this.groupBoxCurrentExponents.Controls.Add(this.labelProject);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpSmoothingProject);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpAccelerationProject);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpVelocityProject);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpPositionProject);
            this.groupBoxCurrentExponents.Controls.Add(this.labelNormed);
            this.groupBoxCurrentExponents.Controls.Add(this.labelVelocity);
            this.groupBoxCurrentExponents.Controls.Add(this.labelExpAcceleration);
            this.groupBoxCurrentExponents.Controls.Add(this.labelExpSmoothing);
            this.groupBoxCurrentExponents.Controls.Add(this.labelExpPosition);
            this.groupBoxCurrentExponents.Controls.Add(this.labelInterfaceUnit);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpSmoothingNormed);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpAccelerationNormed);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpVelocityNormed);
            this.groupBoxCurrentExponents.Controls.Add(this.roValuePanelExpPositionNormed);
            this.groupBoxCurrentExponents.Location = new System.Drawing.Point(10, 63);
            this.groupBoxCurrentExponents.Name = "groupBoxCurrentExponents";
            this.groupBoxCurrentExponents.Size = new System.Drawing.Size(590, 176);
            this.groupBoxCurrentExponents.TabIndex = 16;
            this.groupBoxCurrentExponents.TabStop = false;
            this.groupBoxCurrentExponents.Text = "Aktuelle Exponenten";
            this.groupBoxCurrentExponents.TranslationKey = null;
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.DisplayFormat.ReadOnly = false;
            this.labelProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProject.Location = new System.Drawing.Point(472, 20);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new System.Drawing.Size(47, 13);
            this.labelProject.TabIndex = 32;
            this.labelProject.Text = "Project";
            this.labelProject.TextVarLink = null;
            // 
            // roValuePanelExpSmoothingProject
            // 
            this.roValuePanelExpSmoothingProject.Command = null;
            this.roValuePanelExpSmoothingProject.LabelText = "Exponent Ruck:";
            this.roValuePanelExpSmoothingProject.LabelWidth = 0F;
            this.roValuePanelExpSmoothingProject.LinkedVar = null;
            this.roValuePanelExpSmoothingProject.Location = new System.Drawing.Point(441, 142);
            this.roValuePanelExpSmoothingProject.Name = "roValuePanelExpSmoothingProject";
            this.roValuePanelExpSmoothingProject.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpSmoothingProject.TabIndex = 31;
            this.roValuePanelExpSmoothingProject.UnitText = "";
            this.roValuePanelExpSmoothingProject.UnitWidth = 56F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelExpSmoothingProject.ValueDisplayFormat = variantFormat1;
            this.roValuePanelExpSmoothingProject.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpSmoothingProject.ValueText = "10^-5";
            // 
            // roValuePanelExpAccelerationProject
            // 
            this.roValuePanelExpAccelerationProject.Command = null;
            this.roValuePanelExpAccelerationProject.LabelText = "Exponent Beschleunigung:";
            this.roValuePanelExpAccelerationProject.LabelWidth = 0F;
            this.roValuePanelExpAccelerationProject.LinkedVar = null;
            this.roValuePanelExpAccelerationProject.Location = new System.Drawing.Point(441, 112);
            this.roValuePanelExpAccelerationProject.Name = "roValuePanelExpAccelerationProject";
            this.roValuePanelExpAccelerationProject.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpAccelerationProject.TabIndex = 30;
            this.roValuePanelExpAccelerationProject.UnitText = "";
            this.roValuePanelExpAccelerationProject.UnitWidth = 56F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelExpAccelerationProject.ValueDisplayFormat = variantFormat2;
            this.roValuePanelExpAccelerationProject.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpAccelerationProject.ValueText = "10^-6";
            // 
            // roValuePanelExpVelocityProject
            // 
            this.roValuePanelExpVelocityProject.Command = null;
            this.roValuePanelExpVelocityProject.LabelText = "Exponent Geschwindigkeit:";
            this.roValuePanelExpVelocityProject.LabelWidth = 0F;
            this.roValuePanelExpVelocityProject.LinkedVar = null;
            this.roValuePanelExpVelocityProject.Location = new System.Drawing.Point(441, 82);
            this.roValuePanelExpVelocityProject.Name = "roValuePanelExpVelocityProject";
            this.roValuePanelExpVelocityProject.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpVelocityProject.TabIndex = 29;
            this.roValuePanelExpVelocityProject.UnitText = "";
            this.roValuePanelExpVelocityProject.UnitWidth = 56F;
            variantFormat3.ReadOnly = false;
            this.roValuePanelExpVelocityProject.ValueDisplayFormat = variantFormat3;
            this.roValuePanelExpVelocityProject.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpVelocityProject.ValueText = "10^-3";
            // 
            // roValuePanelExpPositionProject
            // 
            this.roValuePanelExpPositionProject.Command = null;
            this.roValuePanelExpPositionProject.LabelText = "Exponent Position:";
            this.roValuePanelExpPositionProject.LabelWidth = 0F;
            this.roValuePanelExpPositionProject.LinkedVar = null;
            this.roValuePanelExpPositionProject.Location = new System.Drawing.Point(441, 52);
            this.roValuePanelExpPositionProject.Name = "roValuePanelExpPositionProject";
            this.roValuePanelExpPositionProject.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpPositionProject.TabIndex = 28;
            this.roValuePanelExpPositionProject.UnitText = "";
            this.roValuePanelExpPositionProject.UnitWidth = 56F;
            variantFormat4.ReadOnly = false;
            this.roValuePanelExpPositionProject.ValueDisplayFormat = variantFormat4;
            this.roValuePanelExpPositionProject.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpPositionProject.ValueText = "10^-3";
            // 
            // labelNormed
            // 
            this.labelNormed.AutoSize = true;
            this.labelNormed.DisplayFormat.ReadOnly = false;
            this.labelNormed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNormed.Location = new System.Drawing.Point(305, 20);
            this.labelNormed.Name = "labelNormed";
            this.labelNormed.Size = new System.Drawing.Size(54, 13);
            this.labelNormed.TabIndex = 27;
            this.labelNormed.Text = "Normiert";
            this.labelNormed.TextVarLink = null;
            // 
            // labelVelocity
            // 
            this.labelVelocity.AutoSize = true;
            this.labelVelocity.DisplayFormat.ReadOnly = false;
            this.labelVelocity.Location = new System.Drawing.Point(7, 82);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(136, 13);
            this.labelVelocity.TabIndex = 26;
            this.labelVelocity.Text = "Exponent Geschwindigkeit:";
            this.labelVelocity.TextVarLink = null;
            // 
            // labelExpAcceleration
            // 
            this.labelExpAcceleration.AutoSize = true;
            this.labelExpAcceleration.DisplayFormat.ReadOnly = false;
            this.labelExpAcceleration.Location = new System.Drawing.Point(7, 112);
            this.labelExpAcceleration.Name = "labelExpAcceleration";
            this.labelExpAcceleration.Size = new System.Drawing.Size(134, 13);
            this.labelExpAcceleration.TabIndex = 25;
            this.labelExpAcceleration.Text = "Exponent Beschleunigung:";
            this.labelExpAcceleration.TextVarLink = null;
            // 
            // labelExpSmoothing
            // 
            this.labelExpSmoothing.AutoSize = true;
            this.labelExpSmoothing.DisplayFormat.ReadOnly = false;
            this.labelExpSmoothing.Location = new System.Drawing.Point(7, 142);
            this.labelExpSmoothing.Name = "labelExpSmoothing";
            this.labelExpSmoothing.Size = new System.Drawing.Size(84, 13);
            this.labelExpSmoothing.TabIndex = 24;
            this.labelExpSmoothing.Text = "Exponent Ruck:";
            this.labelExpSmoothing.TextVarLink = null;
            // 
            // labelExpPosition
            // 
            this.labelExpPosition.AutoSize = true;
            this.labelExpPosition.DisplayFormat.ReadOnly = false;
            this.labelExpPosition.Location = new System.Drawing.Point(7, 52);
            this.labelExpPosition.Name = "labelExpPosition";
            this.labelExpPosition.Size = new System.Drawing.Size(95, 13);
            this.labelExpPosition.TabIndex = 23;
            this.labelExpPosition.Text = "Exponent Position:";
            this.labelExpPosition.TextVarLink = null;
            // 
            // labelInterfaceUnit
            // 
            this.labelInterfaceUnit.AutoSize = true;
            this.labelInterfaceUnit.DisplayFormat.ReadOnly = false;
            this.labelInterfaceUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInterfaceUnit.Location = new System.Drawing.Point(7, 20);
            this.labelInterfaceUnit.Name = "labelInterfaceUnit";
            this.labelInterfaceUnit.Size = new System.Drawing.Size(181, 13);
            this.labelInterfaceUnit.TabIndex = 22;
            this.labelInterfaceUnit.Text = "Eine Schnittstellen-Einheit entspricht:";
            this.labelInterfaceUnit.TextVarLink = null;
            // 
            // roValuePanelExpSmoothingNormed
            // 
            this.roValuePanelExpSmoothingNormed.Command = null;
            this.roValuePanelExpSmoothingNormed.LabelText = "Exponent Ruck:";
            this.roValuePanelExpSmoothingNormed.LabelWidth = 0F;
            this.roValuePanelExpSmoothingNormed.LinkedVar = null;
            this.roValuePanelExpSmoothingNormed.Location = new System.Drawing.Point(274, 142);
            this.roValuePanelExpSmoothingNormed.Name = "roValuePanelExpSmoothingNormed";
            this.roValuePanelExpSmoothingNormed.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpSmoothingNormed.TabIndex = 21;
            this.roValuePanelExpSmoothingNormed.UnitText = "";
            this.roValuePanelExpSmoothingNormed.UnitWidth = 56F;
            variantFormat5.ReadOnly = false;
            this.roValuePanelExpSmoothingNormed.ValueDisplayFormat = variantFormat5;
            this.roValuePanelExpSmoothingNormed.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpSmoothingNormed.ValueText = "10^-5";
            // 
            // roValuePanelExpAccelerationNormed
            // 
            this.roValuePanelExpAccelerationNormed.Command = null;
            this.roValuePanelExpAccelerationNormed.LabelText = "Exponent Beschleunigung:";
            this.roValuePanelExpAccelerationNormed.LabelWidth = 0F;
            this.roValuePanelExpAccelerationNormed.LinkedVar = null;
            this.roValuePanelExpAccelerationNormed.Location = new System.Drawing.Point(274, 112);
            this.roValuePanelExpAccelerationNormed.Name = "roValuePanelExpAccelerationNormed";
            this.roValuePanelExpAccelerationNormed.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpAccelerationNormed.TabIndex = 20;
            this.roValuePanelExpAccelerationNormed.UnitText = "";
            this.roValuePanelExpAccelerationNormed.UnitWidth = 56F;
            variantFormat6.ReadOnly = false;
            this.roValuePanelExpAccelerationNormed.ValueDisplayFormat = variantFormat6;
            this.roValuePanelExpAccelerationNormed.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpAccelerationNormed.ValueText = "10^-6";
            // 
            // roValuePanelExpVelocityNormed
            // 
            this.roValuePanelExpVelocityNormed.Command = null;
            this.roValuePanelExpVelocityNormed.LabelText = "Exponent Geschwindigkeit:";
            this.roValuePanelExpVelocityNormed.LabelWidth = 0F;
            this.roValuePanelExpVelocityNormed.LinkedVar = null;
            this.roValuePanelExpVelocityNormed.Location = new System.Drawing.Point(274, 82);
            this.roValuePanelExpVelocityNormed.Name = "roValuePanelExpVelocityNormed";
            this.roValuePanelExpVelocityNormed.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpVelocityNormed.TabIndex = 19;
            this.roValuePanelExpVelocityNormed.UnitText = "";
            this.roValuePanelExpVelocityNormed.UnitWidth = 56F;
            variantFormat7.ReadOnly = false;
            this.roValuePanelExpVelocityNormed.ValueDisplayFormat = variantFormat7;
            this.roValuePanelExpVelocityNormed.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpVelocityNormed.ValueText = "10^-6";
            // 
            // roValuePanelExpPositionNormed
            // 
            this.roValuePanelExpPositionNormed.Command = null;
            this.roValuePanelExpPositionNormed.LabelText = "Exponent Position:";
            this.roValuePanelExpPositionNormed.LabelWidth = 0F;
            this.roValuePanelExpPositionNormed.LinkedVar = null;
            this.roValuePanelExpPositionNormed.Location = new System.Drawing.Point(274, 52);
            this.roValuePanelExpPositionNormed.Name = "roValuePanelExpPositionNormed";
            this.roValuePanelExpPositionNormed.Size = new System.Drawing.Size(127, 24);
            this.roValuePanelExpPositionNormed.TabIndex = 18;
            this.roValuePanelExpPositionNormed.UnitText = "";
            this.roValuePanelExpPositionNormed.UnitWidth = 56F;
            variantFormat8.ReadOnly = false;
            this.roValuePanelExpPositionNormed.ValueDisplayFormat = variantFormat8;
            this.roValuePanelExpPositionNormed.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExpPositionNormed.ValueText = "10^-6";
            // 
            // FactorGroupPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxCurrentExponents);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FactorGroupPage";
            this.Size = new System.Drawing.Size(1500, 588);
            this.Controls.SetChildIndex(this.groupBoxCurrentExponents, 0);
            this.groupBoxCurrentExponents.ResumeLayout(false);
            this.groupBoxCurrentExponents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
        #endregion //Methods
    }
}
