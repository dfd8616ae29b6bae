/*
 * Backs an editor page for an axis's coordinate-system origin, project zero points, software
 * limits and feed constants for two axes and two motors. Setup methods bind each control to a
 * parameter variable and set its unit type, translation key and help bookmark. OnSelection
 * subscribes to three parameter change events and refreshes the page, and OnDeselection removes
 * the same handlers. The Update methods read the current parameters to rebind the feed text boxes,
 * swap units and enabled state, gray out limit fields and pick the origin image. ClearColors holds
 * the background-colour rule that the focus handlers and the update methods share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages
{
    /// <summary>
    /// Its controls are created by InitializeComponent; the Setup overrides fill in data links,
    /// units, translations and help on top of that layout.
    /// </summary>
    public class MeasurementsPage: CmmoBaseMainPage
    {
        #region Controls
        /// <summary>
        /// Each X panel pairs with the Y panel of the same name, and both are highlighted and
        /// grayed together.
        /// </summary>
        private CmmoBaseValuePanel valuePanelProjectZeroPointX;
        private CmmoBaseValuePanel valuePanelSWLimitPositiveX;
        private CmmoBaseValuePanel valuePanelSWLimitNegativeX;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private System.ComponentModel.IContainer components;
        private CmmoBaseValuePanel valuePanelFeedConstantMeasuredM1;
        private NewConfigurationInfoPanel newConfigurationInfoPanel1;
        /// <summary>
        /// Its image is replaced by UpdatePointOfOrigint to match the selected point of origin.
        /// </summary>
        private PictureBox pictureBoxCoordSystem;
        private Zallevia.EditorSDK.Forms.Label labelAxisX;
        private Zallevia.EditorSDK.Forms.Label labelAxisY;
        private CmmoBaseValuePanel valuePanelSWLimitPositiveY;
        private CmmoBaseValuePanel valuePanelProjectZeroPointY;
        private CmmoBaseValuePanel valuePanelSWLimitNegativeY;
        private ComboPanel comboPanelCoordSystem;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCoordSystem;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxZeroPointsEndPositions;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFeedConstant;
        /// <summary>
        /// Read-only and never edited directly; FeedConstant_ValueChanged copies the motor 1
        /// measured value into its variable.
        /// </summary>
        private CmmoBaseValuePanel valuePanelFeedConstantMeasuredM2;
        private Zallevia.EditorSDK.Forms.Label labelMotor2;
        private Zallevia.EditorSDK.Forms.Label labelMotor1;
        /// <summary>
        /// Bound to the same nominal feed variable as the motor 1 box, or unlinked and showing "-"
        /// when the axis type index is 0.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox textBoxValueFeedConstantM2;
        private Zallevia.EditorSDK.Forms.Label labelFeedConstantUnitM2;
        private Zallevia.EditorSDK.Forms.Label labelFeedConstant;
        private Zallevia.EditorSDK.Forms.TextBox textBoxValueFeedConstantM1;
        private Zallevia.EditorSDK.Forms.Label labelFeedConstantUnitM1;
        #endregion

        #region Constructors

        public MeasurementsPage()
        {
            InitializeComponent();
        }
        #endregion

        #region InitializeMethods
        protected override void SetupDataBinding()
        {
            // The combo's value is the PointOfOrigin enum that UpdatePointOfOrigint switches on.
            this.comboPanelCoordSystem.ValueVarLink = Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin;

            this.valuePanelProjectZeroPointX.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX;
            this.valuePanelSWLimitNegativeX.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX;
            this.valuePanelSWLimitPositiveX.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX;

            this.valuePanelProjectZeroPointY.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY;
            this.valuePanelSWLimitNegativeY.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY;
            this.valuePanelSWLimitPositiveY.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY;

            // Both motors show one shared nominal feed variable; UpdateAxisData repeats this
            // binding or clears it depending on the axis type.
            this.textBoxValueFeedConstantM1.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
            this.textBoxValueFeedConstantM2.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;

            // M1 and M2 have separate variables, but the change handler keeps M2 equal to M1 while
            // the page is selected.
            this.valuePanelFeedConstantMeasuredM1.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1;
            this.valuePanelFeedConstantMeasuredM2.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2;
        }

        protected override void SetupUnitTypes()
        {
            this.valuePanelProjectZeroPointX.UnitType = "Position";
            this.valuePanelSWLimitPositiveX.UnitType = "Position";
            this.valuePanelSWLimitNegativeX.UnitType = "Position";
            
            this.valuePanelProjectZeroPointY.UnitType = "Position";
            this.valuePanelSWLimitPositiveY.UnitType = "Position";
            this.valuePanelSWLimitNegativeY.UnitType = "Position";

            // UpdateFeedConstant later overwrites the unit types of the unit labels and measured
            // panels, but not of these two text boxes.
            this.textBoxValueFeedConstantM1.UnitType = "FeedConstant";
            this.labelFeedConstantUnitM1.UnitType = "FeedConstant";

            this.textBoxValueFeedConstantM2.UnitType = "FeedConstant";
            this.labelFeedConstantUnitM2.UnitType = "FeedConstant";

            this.valuePanelFeedConstantMeasuredM1.UnitType = "FeedConstant";
            this.valuePanelFeedConstantMeasuredM2.UnitType = "FeedConstant";
        }

        protected override void SetupTranslations()
        {
            this.groupBoxCoordSystem.TranslationKey = Translations.ParameterPageMeasurementsCoordinateSystem.ID;
            this.comboPanelCoordSystem.LabelTranslationKey = Translations.ParameterPageMeasurementsLabelAxisZeroPoint.ID;
            this.labelAxisX.TranslationKey = Translations.ParameterPageMeasurementsAxisX.ID;
            this.labelAxisY.TranslationKey = Translations.ParameterPageMeasurementsAxisY.ID;

            this.labelMotor1.TranslationKey = Translations.ParameterPageMeasurementsMotor1.ID;
            this.labelMotor2.TranslationKey = Translations.ParameterPageMeasurementsMotor2.ID;

            this.groupBoxZeroPointsEndPositions.TranslationKey = Translations.ParameterPageMeasurementsZeroPointsEndPositions.ID;
            this.valuePanelProjectZeroPointX.LabelTranslationKey = Translations.ParameterPageMeasurementsProjectZeroPoint.ID;
            this.valuePanelSWLimitPositiveX.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitPositive.ID;
            this.valuePanelSWLimitNegativeX.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitNegative.ID;
            // The Y panels reuse the X label keys, so each row carries one key for both axes.
            this.valuePanelProjectZeroPointY.LabelTranslationKey = Translations.ParameterPageMeasurementsProjectZeroPoint.ID;
            this.valuePanelSWLimitPositiveY.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitPositive.ID;
            this.valuePanelSWLimitNegativeY.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitNegative.ID;

            this.groupBoxFeedConstant.TranslationKey = Translations.ParameterPageMeasurementsFeedConstant.ID;
            this.labelFeedConstant.TranslationKey = Translations.ParameterPageMeasurementsFeedConstantNominal.ID;
            this.valuePanelFeedConstantMeasuredM1.LabelTranslationKey = Translations.ParameterPageMeasurementsFeedConstantMeasured.ID;
        }

        protected override void SetupHelp()
        {
            // The page-level help file applies to the whole page; the bookmarks below select a
            // section within it, shared by X and Y panels.
            base.HelpInfo.HelpFile = "Measurements";

            this.comboPanelCoordSystem.HelpInfo.Bookmark = "AxisZeroPoint";
            this.valuePanelProjectZeroPointX.Bookmark = "ProjectZeroPoint";
            this.valuePanelProjectZeroPointY.Bookmark = "ProjectZeroPoint";
            this.valuePanelSWLimitPositiveX.Bookmark = "SWLimitPositive";
            this.valuePanelSWLimitNegativeX.Bookmark = "SWLimitNegative";
            this.valuePanelSWLimitPositiveY.Bookmark = "SWLimitPositive";
            this.valuePanelSWLimitNegativeY.Bookmark = "SWLimitNegative";

            this.textBoxValueFeedConstantM1.HelpInfo.Bookmark = "FeedConstant";
            this.textBoxValueFeedConstantM2.HelpInfo.Bookmark = "FeedConstant";
            this.valuePanelFeedConstantMeasuredM1.Bookmark = "FeedConstantMeasured";
            this.valuePanelFeedConstantMeasuredM2.Bookmark = "FeedConstantMeasured";
        }
        #endregion

        #region Methods

        public override void  OnSelection()
        {
            // The base call runs first, and only then are handlers attached and the display
            // refreshed.
            base.OnSelection();

            // Removing these in OnDeselection works because C# delegate equality compares target
            // and method, so a new EventHandler over the same method matches.
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged += new EventHandler(TypeID_ValueChanged);
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged += new EventHandler(CoordinateSystemValueChanged);
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged += new EventHandler(FeedConstant_ValueChanged);

            // Refreshing after subscribing brings the display in line with values that changed
            // while the page was not selected.
            UpdateAxisData();
            UpdateFeedConstant();
            UpdateSWLimits();
            UpdatePointOfOrigint();
        }

        public override void OnDeselection()
        {
            // Detaching here stops hidden-page updates, including the M1-to-M2 copy in
            // FeedConstant_ValueChanged.
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged -= new EventHandler(TypeID_ValueChanged);
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged -= new EventHandler(CoordinateSystemValueChanged);
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged -= new EventHandler(FeedConstant_ValueChanged);

            // Tells the service provider that no teach field has focus any more, matching the
            // GotFocus commands the focus handlers send.
            this.ServiceProvider.SendCommand("TeachLostFocus", CommandEventArgs.Empty);
            // Drops any cyan highlight so the page opens unhighlighted next time.
            ClearColors();
            base.OnDeselection();
        }

        public override bool IsValid()
        {
            // Validity is taken from the whole Measurements parameter group rather than from
            // individual controls.
            return Params.CmmoBase.Data.Axis.Measurements.GetVar().Valid;
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Built fresh on each read; the order of units here is the order passed to the
                // adapter.
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();

                synchronisationUnits.Add(new SynchronisationUnit(comboPanelCoordSystem));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelProjectZeroPointX));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitPositiveX));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitNegativeX));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelProjectZeroPointY));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitPositiveY));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitNegativeY));
                // The measured feed constant for motor 1 is described by translation key, variable
                // full name and unit type instead of a panel; M2 is left out because it is derived
                // from M1.
                synchronisationUnits.Add(new SynchronisationUnit(Translations
                    .ParameterPageMeasurementsFeedConstantMotor1.ID,
                    Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.FullName, 
                    "FeedConstant"));

                // Upload and download go through the named commands "UploadMeasurements" and
                // "DownloadMeasurements".
                return new CommunicationAdapter(Translations.ParameterPageMeasurements.ID,
                    new string[]{"UploadMeasurements"},
                    new string[]{"DownloadMeasurements"},
                    synchronisationUnits.ToArray());
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// The axis type decides both whether the nominal feed is bound and whether the axis is
        /// linear, so both updates rerun.
        /// </summary>
        private void TypeID_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateAxisData();
            this.UpdateFeedConstant();
        }

        private void valuePanelProjectZeroPoint_TextGotFocus(object sender, EventArgs e)
        {
            // Sends the focus command first, then resets every field's colour, then marks the X
            // and Y pair cyan so only one pair is highlighted.
            this.ServiceProvider.SendCommand("ProjectZeroPointGotFocus", CommandEventArgs.Empty);
            this.ClearColors();
            this.valuePanelProjectZeroPointX.TextBackColor = System.Drawing.Color.Cyan;
            this.valuePanelProjectZeroPointY.TextBackColor = System.Drawing.Color.Cyan;
        }

        private void valuePanelSWLimitPositive_TextGotFocus(object sender, EventArgs e)
        {
            // Only the X panel's Deactivated flag is checked, because UpdateSWLimits sets it on
            // the X panels; a grayed pair sends no command and keeps its colours.
            if (!this.valuePanelSWLimitPositiveX.Deactivated)
            {
                this.ServiceProvider.SendCommand("SoftwareLimitPositiveGotFocus", CommandEventArgs.Empty);
                this.ClearColors();
                this.valuePanelSWLimitPositiveX.TextBackColor = System.Drawing.Color.Cyan;
                this.valuePanelSWLimitPositiveY.TextBackColor = System.Drawing.Color.Cyan;
            }
        }

        private void valuePanelSWLimitNegative_TextGotFocus(object sender, EventArgs e)
        {
            // Follows the same rule as the positive limit handler, with the negative X panel's
            // flag governing the pair.
            if (!this.valuePanelSWLimitNegativeX.Deactivated)
            {
                this.ServiceProvider.SendCommand("SoftwareLimitNegativeGotFocus", CommandEventArgs.Empty);
                this.ClearColors();
                this.valuePanelSWLimitNegativeX.TextBackColor = System.Drawing.Color.Cyan;
                this.valuePanelSWLimitNegativeY.TextBackColor = System.Drawing.Color.Cyan;
            }
        }
        
        private void CoordinateSystemValueChanged(object sender, EventArgs e)
        {
            UpdatePointOfOrigint();
        }

        private void FeedConstant_ValueChanged(object sender, EventArgs e)
        {
            // Keeps motor 2's measured feed constant equal to motor 1's; e.g. setting M1 to 5.0
            // writes 5.0 to M2, which its read-only panel then shows.
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value = 
                Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value;
        }
        #endregion

        #region Update Methods

        private void UpdateAxisData()
        {
            // The type value serves as an index, and 0 is the only value that unlinks the feed
            // boxes.
            int elementTypeTableIndex = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value;
            if (elementTypeTableIndex != 0)
            {
                // For any nonzero index, e.g. 3, both boxes are relinked to the shared Feed
                // variable, undoing an earlier unlink.
                this.textBoxValueFeedConstantM1.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
                this.textBoxValueFeedConstantM2.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
            }
            else
            {
                // The link is cleared before the text is written, so the "-" placeholder is not
                // replaced from the variable.
                this.textBoxValueFeedConstantM1.ValueVarLink = null;
                this.textBoxValueFeedConstantM1.Text = "-";

                this.textBoxValueFeedConstantM2.ValueVarLink = null;
                this.textBoxValueFeedConstantM2.Text = "-";
            }
        }

        private void UpdateFeedConstant()
        {
            // The service provider is cast straight to the data manager; the null checks below
            // then guard the manager and its Axis.
            CmmoBaseDataManager dataManager = (CmmoBaseDataManager)this.ServiceProvider;

            // These defaults apply when no manager or axis is available, so the page falls back to
            // the non-linear layout.
            bool isLinear = false;
            bool isUserDefindAxis = false;
            if (dataManager != null && dataManager.Axis != null)
            {
                isLinear = dataManager.Axis.Linear;
                isUserDefindAxis = dataManager.Axis.IsUserDefinedAxis;
            }

            //Update unit types
            if (isLinear)
            {
                // A linear axis shows feed-constant units; any other axis shows the "Empty" unit
                // type for both motors' labels and measured panels.
                this.labelFeedConstantUnitM1.UnitType = "FeedConstant";
                this.labelFeedConstantUnitM2.UnitType = "FeedConstant";
                this.valuePanelFeedConstantMeasuredM1.UnitType = "FeedConstant";
                this.valuePanelFeedConstantMeasuredM2.UnitType = "FeedConstant";
            }
            else
            {
                this.labelFeedConstantUnitM1.UnitType = "Empty";
                this.labelFeedConstantUnitM2.UnitType = "Empty";
                this.valuePanelFeedConstantMeasuredM1.UnitType = "Empty";
                this.valuePanelFeedConstantMeasuredM2.UnitType = "Empty";
            }


            //Update deactivate mode
            this.valuePanelFeedConstantMeasuredM1.Deactivated = !isLinear;
            // Cases: linear and not user-defined leaves M1 active and editable; linear and
            // user-defined leaves it active but disabled; non-linear deactivates and disables it.
            this.valuePanelFeedConstantMeasuredM1.Enabled = isLinear && !isUserDefindAxis;
        }

        private void UpdateSWLimits()
        {
            // When Unlimited is true, the X limit panels are deactivated, and ClearColors then
            // grays both the X and Y panels of each limit.
            bool deactivate = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value;

            this.valuePanelSWLimitNegativeX.Deactivated = deactivate;
            this.valuePanelSWLimitPositiveX.Deactivated = deactivate;
            // Reapplies the colour rule right away so the gray or white state follows the new
            // Deactivated flags.
            ClearColors();
        }

        /// <summary>
        /// Resets all highlight colours: zero points always go white, and each limit pair goes
        /// white or gray according to its X panel's Deactivated flag.
        /// </summary>
        private void ClearColors()
        {
            valuePanelProjectZeroPointX.TextBackColor = System.Drawing.SystemColors.Window;
            valuePanelProjectZeroPointY.TextBackColor = System.Drawing.SystemColors.Window;

            // The Y panel follows the X panel's state because only X panels have Deactivated set
            // on this page.
            if (!valuePanelSWLimitPositiveX.Deactivated)
            {
                valuePanelSWLimitPositiveX.TextBackColor = System.Drawing.SystemColors.Window;
                valuePanelSWLimitPositiveY.TextBackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                valuePanelSWLimitPositiveX.TextBackColor = System.Drawing.SystemColors.Control;
                valuePanelSWLimitPositiveY.TextBackColor = System.Drawing.SystemColors.Control;
            }

            if (!valuePanelSWLimitNegativeX.Deactivated)
            {
                valuePanelSWLimitNegativeX.TextBackColor = System.Drawing.SystemColors.Window;
                valuePanelSWLimitNegativeY.TextBackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                valuePanelSWLimitNegativeX.TextBackColor = System.Drawing.SystemColors.Control;
                valuePanelSWLimitNegativeY.TextBackColor = System.Drawing.SystemColors.Control;
            }
        }

        private void UpdatePointOfOrigint()
        {
            // Each of the four origin corners picks its own image; any other value leaves the
            // current image in place.
            switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
            {
                case CMMOBaseVarsT.PointOfOriginEnum.BottomLeft:
                    this.pictureBoxCoordSystem.Image =
                        Properties.Resources.ParameterPage_Measurements_CoordinateSystem1;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.BottomRight:
                    this.pictureBoxCoordSystem.Image =
                        Properties.Resources.ParameterPage_Measurements_CoordinateSystem2;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.TopLeft:
                    this.pictureBoxCoordSystem.Image =
                        Properties.Resources.ParameterPage_Measurements_CoordinateSystem3;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.TopRight:
                    this.pictureBoxCoordSystem.Image =
                        Properties.Resources.ParameterPage_Measurements_CoordinateSystem4;
                    break;
            }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementsPage));
            this.valuePanelProjectZeroPointX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitPositiveX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitNegativeX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelFeedConstantMeasuredM1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.labelAxisX = new Zallevia.EditorSDK.Forms.Label();
            this.labelAxisY = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelSWLimitPositiveY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelProjectZeroPointY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitNegativeY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.pictureBoxCoordSystem = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.comboPanelCoordSystem = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxCoordSystem = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxZeroPointsEndPositions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxFeedConstant = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxValueFeedConstantM2 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFeedConstantUnitM2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelFeedConstant = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxValueFeedConstantM1 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFeedConstantUnitM1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelMotor2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelMotor1 = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelFeedConstantMeasuredM2 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoordSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBoxCoordSystem.SuspendLayout();
            this.groupBoxZeroPointsEndPositions.SuspendLayout();
            this.groupBoxFeedConstant.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelProjectZeroPointX
            // 
            this.valuePanelProjectZeroPointX.Command = null;
            this.valuePanelProjectZeroPointX.LabelText = "Projektnullpunkt:";
            this.valuePanelProjectZeroPointX.LabelWidth = 144F;
            this.valuePanelProjectZeroPointX.LinkedVar = null;
            this.valuePanelProjectZeroPointX.Location = new System.Drawing.Point(18, 41);
            this.valuePanelProjectZeroPointX.Name = "valuePanelProjectZeroPointX";
            this.valuePanelProjectZeroPointX.Size = new System.Drawing.Size(284, 24);
            this.valuePanelProjectZeroPointX.TabIndex = 4;
            this.valuePanelProjectZeroPointX.UnitText = "";
            this.valuePanelProjectZeroPointX.UnitWidth = 56F;
            this.valuePanelProjectZeroPointX.ValueText = "";
            this.valuePanelProjectZeroPointX.TextGotFocus += new System.EventHandler(this.valuePanelProjectZeroPoint_TextGotFocus);
            // 
            // valuePanelSWLimitPositiveX
            // 
            this.valuePanelSWLimitPositiveX.Command = null;
            this.valuePanelSWLimitPositiveX.LabelText = "SW-Endlage positiv:";
            this.valuePanelSWLimitPositiveX.LabelWidth = 144F;
            this.valuePanelSWLimitPositiveX.LinkedVar = null;
            this.valuePanelSWLimitPositiveX.Location = new System.Drawing.Point(18, 71);
            this.valuePanelSWLimitPositiveX.Name = "valuePanelSWLimitPositiveX";
            this.valuePanelSWLimitPositiveX.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSWLimitPositiveX.TabIndex = 6;
            this.valuePanelSWLimitPositiveX.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSWLimitPositiveX.UnitText = "";
            this.valuePanelSWLimitPositiveX.UnitWidth = 56F;
            this.valuePanelSWLimitPositiveX.ValueText = "";
            this.valuePanelSWLimitPositiveX.TextGotFocus += new System.EventHandler(this.valuePanelSWLimitPositive_TextGotFocus);
            // 
            // valuePanelSWLimitNegativeX
            // 
            this.valuePanelSWLimitNegativeX.Command = null;
            this.valuePanelSWLimitNegativeX.LabelText = "SW-Endlage negativ:";
            this.valuePanelSWLimitNegativeX.LabelWidth = 144F;
            this.valuePanelSWLimitNegativeX.LinkedVar = null;
            this.valuePanelSWLimitNegativeX.Location = new System.Drawing.Point(18, 101);
            this.valuePanelSWLimitNegativeX.Name = "valuePanelSWLimitNegativeX";
            this.valuePanelSWLimitNegativeX.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSWLimitNegativeX.TabIndex = 8;
            this.valuePanelSWLimitNegativeX.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSWLimitNegativeX.UnitText = "";
            this.valuePanelSWLimitNegativeX.UnitWidth = 56F;
            this.valuePanelSWLimitNegativeX.ValueText = "";
            this.valuePanelSWLimitNegativeX.TextGotFocus += new System.EventHandler(this.valuePanelSWLimitNegative_TextGotFocus);
            // 
            // valuePanelFeedConstantMeasuredM1
            // 
            this.valuePanelFeedConstantMeasuredM1.Command = null;
            this.valuePanelFeedConstantMeasuredM1.LabelText = "Vorschubk. (gemessen):";
            this.valuePanelFeedConstantMeasuredM1.LabelWidth = 144F;
            this.valuePanelFeedConstantMeasuredM1.LinkedVar = null;
            this.valuePanelFeedConstantMeasuredM1.Location = new System.Drawing.Point(18, 66);
            this.valuePanelFeedConstantMeasuredM1.Name = "valuePanelFeedConstantMeasuredM1";
            this.valuePanelFeedConstantMeasuredM1.Size = new System.Drawing.Size(284, 24);
            this.valuePanelFeedConstantMeasuredM1.TabIndex = 7;
            this.valuePanelFeedConstantMeasuredM1.UnitText = "";
            this.valuePanelFeedConstantMeasuredM1.UnitWidth = 56F;
            this.valuePanelFeedConstantMeasuredM1.ValueText = "";
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.HideLinkLabelConfigure = false;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1546, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // labelAxisX
            // 
            this.labelAxisX.AutoSize = true;
            this.labelAxisX.DisplayFormat.ReadOnly = false;
            this.labelAxisX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisX.Location = new System.Drawing.Point(181, 18);
            this.labelAxisX.Name = "labelAxisX";
            this.labelAxisX.Size = new System.Drawing.Size(42, 13);
            this.labelAxisX.TabIndex = 2;
            this.labelAxisX.Text = "Axis X";
            this.labelAxisX.TextVarLink = null;
            // 
            // labelAxisY
            // 
            this.labelAxisY.AutoSize = true;
            this.labelAxisY.DisplayFormat.ReadOnly = false;
            this.labelAxisY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisY.Location = new System.Drawing.Point(326, 18);
            this.labelAxisY.Name = "labelAxisY";
            this.labelAxisY.Size = new System.Drawing.Size(42, 13);
            this.labelAxisY.TabIndex = 3;
            this.labelAxisY.Text = "Axis Y";
            this.labelAxisY.TextVarLink = null;
            // 
            // valuePanelSWLimitPositiveY
            // 
            this.valuePanelSWLimitPositiveY.Command = null;
            this.valuePanelSWLimitPositiveY.LabelText = "";
            this.valuePanelSWLimitPositiveY.LabelTranslate = false;
            this.valuePanelSWLimitPositiveY.LabelWidth = 0F;
            this.valuePanelSWLimitPositiveY.LinkedVar = null;
            this.valuePanelSWLimitPositiveY.Location = new System.Drawing.Point(303, 71);
            this.valuePanelSWLimitPositiveY.Name = "valuePanelSWLimitPositiveY";
            this.valuePanelSWLimitPositiveY.Size = new System.Drawing.Size(139, 24);
            this.valuePanelSWLimitPositiveY.TabIndex = 7;
            this.valuePanelSWLimitPositiveY.UnitText = "";
            this.valuePanelSWLimitPositiveY.UnitWidth = 56F;
            this.valuePanelSWLimitPositiveY.ValueText = "";
            // 
            // valuePanelProjectZeroPointY
            // 
            this.valuePanelProjectZeroPointY.Command = null;
            this.valuePanelProjectZeroPointY.LabelText = "";
            this.valuePanelProjectZeroPointY.LabelTranslate = false;
            this.valuePanelProjectZeroPointY.LabelWidth = 0F;
            this.valuePanelProjectZeroPointY.LinkedVar = null;
            this.valuePanelProjectZeroPointY.Location = new System.Drawing.Point(303, 41);
            this.valuePanelProjectZeroPointY.Name = "valuePanelProjectZeroPointY";
            this.valuePanelProjectZeroPointY.Size = new System.Drawing.Size(139, 24);
            this.valuePanelProjectZeroPointY.TabIndex = 5;
            this.valuePanelProjectZeroPointY.UnitText = "";
            this.valuePanelProjectZeroPointY.UnitWidth = 56F;
            this.valuePanelProjectZeroPointY.ValueText = "";
            // 
            // valuePanelSWLimitNegativeY
            // 
            this.valuePanelSWLimitNegativeY.Command = null;
            this.valuePanelSWLimitNegativeY.LabelText = "";
            this.valuePanelSWLimitNegativeY.LabelTranslate = false;
            this.valuePanelSWLimitNegativeY.LabelWidth = 0F;
            this.valuePanelSWLimitNegativeY.LinkedVar = null;
            this.valuePanelSWLimitNegativeY.Location = new System.Drawing.Point(303, 101);
            this.valuePanelSWLimitNegativeY.Name = "valuePanelSWLimitNegativeY";
            this.valuePanelSWLimitNegativeY.Size = new System.Drawing.Size(139, 24);
            this.valuePanelSWLimitNegativeY.TabIndex = 9;
            this.valuePanelSWLimitNegativeY.UnitText = "";
            this.valuePanelSWLimitNegativeY.UnitWidth = 56F;
            this.valuePanelSWLimitNegativeY.ValueText = "";
            // 
            // pictureBoxCoordSystem
            // 
            this.pictureBoxCoordSystem.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxCoordSystem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxCoordSystem.Location = new System.Drawing.Point(480, 67);
            this.pictureBoxCoordSystem.Name = "pictureBoxCoordSystem";
            this.pictureBoxCoordSystem.Size = new System.Drawing.Size(170, 175);
            this.pictureBoxCoordSystem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCoordSystem.TabIndex = 18;
            this.pictureBoxCoordSystem.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(140, 103);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 28;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(140, 73);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(140, 43);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // comboPanelCoordSystem
            // 
            this.comboPanelCoordSystem.ComboBoxFilter = null;
            this.comboPanelCoordSystem.Command = null;
            this.comboPanelCoordSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelCoordSystem.LabelText = "Ausrichtung:";
            this.comboPanelCoordSystem.LabelWidth = 144;
            this.comboPanelCoordSystem.LinkedVar = null;
            this.comboPanelCoordSystem.Location = new System.Drawing.Point(12, 19);
            this.comboPanelCoordSystem.Name = "comboPanelCoordSystem";
            this.comboPanelCoordSystem.SelectedIndex = -1;
            this.comboPanelCoordSystem.SelectedItem = null;
            this.comboPanelCoordSystem.SelectedValue = null;
            this.comboPanelCoordSystem.Size = new System.Drawing.Size(380, 24);
            this.comboPanelCoordSystem.TabIndex = 1;
            // 
            // groupBoxCoordSystem
            // 
            this.groupBoxCoordSystem.ComponentsEnabled = true;
            this.groupBoxCoordSystem.Controls.Add(this.comboPanelCoordSystem);
            this.groupBoxCoordSystem.Location = new System.Drawing.Point(12, 60);
            this.groupBoxCoordSystem.Name = "groupBoxCoordSystem";
            this.groupBoxCoordSystem.Size = new System.Drawing.Size(450, 50);
            this.groupBoxCoordSystem.TabIndex = 58;
            this.groupBoxCoordSystem.TabStop = false;
            this.groupBoxCoordSystem.Text = "Koordinatensystem";
            this.groupBoxCoordSystem.TranslationKey = null;
            // 
            // groupBoxZeroPointsEndPositions
            // 
            this.groupBoxZeroPointsEndPositions.ComponentsEnabled = true;
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitNegativeX);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelProjectZeroPointX);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitNegativeY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitPositiveX);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelProjectZeroPointY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBox3);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitPositiveY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBox4);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.labelAxisY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBox5);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.labelAxisX);
            this.groupBoxZeroPointsEndPositions.Location = new System.Drawing.Point(12, 116);
            this.groupBoxZeroPointsEndPositions.Name = "groupBoxZeroPointsEndPositions";
            this.groupBoxZeroPointsEndPositions.Size = new System.Drawing.Size(450, 136);
            this.groupBoxZeroPointsEndPositions.TabIndex = 59;
            this.groupBoxZeroPointsEndPositions.TabStop = false;
            this.groupBoxZeroPointsEndPositions.Text = "Nullpunkte und Endlagen";
            this.groupBoxZeroPointsEndPositions.TranslationKey = null;
            // 
            // groupBoxFeedConstant
            // 
            this.groupBoxFeedConstant.ComponentsEnabled = true;
            this.groupBoxFeedConstant.Controls.Add(this.textBoxValueFeedConstantM2);
            this.groupBoxFeedConstant.Controls.Add(this.labelFeedConstantUnitM2);
            this.groupBoxFeedConstant.Controls.Add(this.labelFeedConstant);
            this.groupBoxFeedConstant.Controls.Add(this.textBoxValueFeedConstantM1);
            this.groupBoxFeedConstant.Controls.Add(this.labelFeedConstantUnitM1);
            this.groupBoxFeedConstant.Controls.Add(this.labelMotor2);
            this.groupBoxFeedConstant.Controls.Add(this.labelMotor1);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelFeedConstantMeasuredM2);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelFeedConstantMeasuredM1);
            this.groupBoxFeedConstant.Location = new System.Drawing.Point(12, 258);
            this.groupBoxFeedConstant.Name = "groupBoxFeedConstant";
            this.groupBoxFeedConstant.Size = new System.Drawing.Size(450, 97);
            this.groupBoxFeedConstant.TabIndex = 60;
            this.groupBoxFeedConstant.TabStop = false;
            this.groupBoxFeedConstant.Text = "Vorschubkonstante";
            this.groupBoxFeedConstant.TranslationKey = null;
            // 
            // textBoxValueFeedConstantM2
            // 
            this.textBoxValueFeedConstantM2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxValueFeedConstantM2.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxValueFeedConstantM2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValueFeedConstantM2.DisplayFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM2.EditFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValueFeedConstantM2.Location = new System.Drawing.Point(304, 42);
            this.textBoxValueFeedConstantM2.Name = "textBoxValueFeedConstantM2";
            this.textBoxValueFeedConstantM2.Size = new System.Drawing.Size(80, 13);
            this.textBoxValueFeedConstantM2.TabIndex = 24;
            this.textBoxValueFeedConstantM2.TabStop = false;
            this.textBoxValueFeedConstantM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxValueFeedConstantM2.ValueVarLink = null;
            // 
            // labelFeedConstantUnitM2
            // 
            this.labelFeedConstantUnitM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelFeedConstantUnitM2.BackColor = System.Drawing.SystemColors.Control;
            this.labelFeedConstantUnitM2.DisplayFormat.ReadOnly = false;
            this.labelFeedConstantUnitM2.Location = new System.Drawing.Point(392, 38);
            this.labelFeedConstantUnitM2.Name = "labelFeedConstantUnitM2";
            this.labelFeedConstantUnitM2.Size = new System.Drawing.Size(40, 20);
            this.labelFeedConstantUnitM2.TabIndex = 25;
            this.labelFeedConstantUnitM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFeedConstantUnitM2.TextVarLink = null;
            // 
            // labelFeedConstant
            // 
            this.labelFeedConstant.AutoSize = true;
            this.labelFeedConstant.DisplayFormat.ReadOnly = false;
            this.labelFeedConstant.Location = new System.Drawing.Point(18, 42);
            this.labelFeedConstant.Name = "labelFeedConstant";
            this.labelFeedConstant.Size = new System.Drawing.Size(102, 13);
            this.labelFeedConstant.TabIndex = 21;
            this.labelFeedConstant.Text = "Vorschubkonstante:";
            this.labelFeedConstant.TextVarLink = null;
            // 
            // textBoxValueFeedConstantM1
            // 
            this.textBoxValueFeedConstantM1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxValueFeedConstantM1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxValueFeedConstantM1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValueFeedConstantM1.DisplayFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM1.EditFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValueFeedConstantM1.Location = new System.Drawing.Point(163, 42);
            this.textBoxValueFeedConstantM1.Name = "textBoxValueFeedConstantM1";
            this.textBoxValueFeedConstantM1.Size = new System.Drawing.Size(80, 13);
            this.textBoxValueFeedConstantM1.TabIndex = 22;
            this.textBoxValueFeedConstantM1.TabStop = false;
            this.textBoxValueFeedConstantM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxValueFeedConstantM1.ValueVarLink = null;
            // 
            // labelFeedConstantUnitM1
            // 
            this.labelFeedConstantUnitM1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelFeedConstantUnitM1.BackColor = System.Drawing.SystemColors.Control;
            this.labelFeedConstantUnitM1.DisplayFormat.ReadOnly = false;
            this.labelFeedConstantUnitM1.Location = new System.Drawing.Point(252, 38);
            this.labelFeedConstantUnitM1.Name = "labelFeedConstantUnitM1";
            this.labelFeedConstantUnitM1.Size = new System.Drawing.Size(40, 20);
            this.labelFeedConstantUnitM1.TabIndex = 23;
            this.labelFeedConstantUnitM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFeedConstantUnitM1.TextVarLink = null;
            // 
            // labelMotor2
            // 
            this.labelMotor2.AutoSize = true;
            this.labelMotor2.DisplayFormat.ReadOnly = false;
            this.labelMotor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMotor2.Location = new System.Drawing.Point(326, 18);
            this.labelMotor2.Name = "labelMotor2";
            this.labelMotor2.Size = new System.Drawing.Size(50, 13);
            this.labelMotor2.TabIndex = 13;
            this.labelMotor2.Text = "Motor 2";
            this.labelMotor2.TextVarLink = null;
            // 
            // labelMotor1
            // 
            this.labelMotor1.AutoSize = true;
            this.labelMotor1.DisplayFormat.ReadOnly = false;
            this.labelMotor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMotor1.Location = new System.Drawing.Point(181, 18);
            this.labelMotor1.Name = "labelMotor1";
            this.labelMotor1.Size = new System.Drawing.Size(50, 13);
            this.labelMotor1.TabIndex = 12;
            this.labelMotor1.Text = "Motor 1";
            this.labelMotor1.TextVarLink = null;
            // 
            // valuePanelFeedConstantMeasuredM2
            // 
            this.valuePanelFeedConstantMeasuredM2.Command = null;
            this.valuePanelFeedConstantMeasuredM2.LabelText = "";
            this.valuePanelFeedConstantMeasuredM2.LabelTranslate = false;
            this.valuePanelFeedConstantMeasuredM2.LabelWidth = 0F;
            this.valuePanelFeedConstantMeasuredM2.LinkedVar = null;
            this.valuePanelFeedConstantMeasuredM2.Location = new System.Drawing.Point(303, 66);
            this.valuePanelFeedConstantMeasuredM2.Name = "valuePanelFeedConstantMeasuredM2";
            this.valuePanelFeedConstantMeasuredM2.ReadOnly = true;
            this.valuePanelFeedConstantMeasuredM2.Size = new System.Drawing.Size(139, 24);
            this.valuePanelFeedConstantMeasuredM2.TabIndex = 10;
            this.valuePanelFeedConstantMeasuredM2.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFeedConstantMeasuredM2.UnitText = "";
            this.valuePanelFeedConstantMeasuredM2.UnitWidth = 56F;
            this.valuePanelFeedConstantMeasuredM2.ValueText = "";
            // 
            // MeasurementsPage
            // 
            this.Controls.Add(this.groupBoxFeedConstant);
            this.Controls.Add(this.groupBoxZeroPointsEndPositions);
            this.Controls.Add(this.groupBoxCoordSystem);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.pictureBoxCoordSystem);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MeasurementsPage";
            this.Size = new System.Drawing.Size(1546, 711);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoordSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBoxCoordSystem.ResumeLayout(false);
            this.groupBoxZeroPointsEndPositions.ResumeLayout(false);
            this.groupBoxZeroPointsEndPositions.PerformLayout();
            this.groupBoxFeedConstant.ResumeLayout(false);
            this.groupBoxFeedConstant.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
