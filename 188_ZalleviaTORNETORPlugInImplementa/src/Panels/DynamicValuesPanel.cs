/*
 * Builds a settings page with three drive tables (Ptp, Cartesian, Orientation) and value panels
 * for the reduced setup-mode speeds and the stop deceleration factor. The constructor adjusts the
 * tables left by InitializeComponent and collects them into a list. InitSP links the controls to
 * parameter variables, sets translation keys, help bookmarks and data sources, subscribes to
 * language and handling-type changes, writes the translated row headers, locks one cell per table
 * and lays the page out. RepositionControls hides or shows the Cartesian parts from the handling
 * type and stacks the group boxes. CleanupSP removes both subscriptions made in InitSP.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.Common;
using SourceGrid2;
using GridCell = Zallevia.EditorSDK.Forms.Grid.DataCell;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class DynamicValuesPanel : CmxrMainPage
	{
		/// <summary>
		/// Controls and column styles created and configured by InitializeComponent; the
		/// constructor and InitSP change some of these settings afterwards.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle1;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle2;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle3;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyle1;
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable gridPtp;
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable gridCartesian;
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable gridOrientation;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle4;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle5;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle6;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyle2;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle7;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle8;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle9;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyle3;
		private Zallevia.EditorSDK.Forms.Label labelPtp;
		private Zallevia.EditorSDK.Forms.Label labelCartesian;
		private Zallevia.EditorSDK.Forms.Label labelOrientation;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxSetupMode;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCartesianSpeed;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOrientationSpeed;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelStopDecelerationFactor;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxStopDynamic;

		/// <summary>
		/// Owns the three group boxes, which are constructed with this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the three tables in the order Ptp, Cartesian, Orientation so that
		/// UpdateTranslations can treat them alike; filled once in the constructor.
		/// </summary>
		private ArrayList grids = new ArrayList(3);
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDefaults;

		/// <summary>
		/// Create the instance of the page.
		/// </summary>
		public DynamicValuesPanel() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// -------------------------- UnitType for valuePanels --------------------------
			valuePanelCartesianSpeed.UnitType		= "VelocityMillimeter";
			valuePanelOrientationSpeed.UnitType		= "VelocityDegree";
			valuePanelStopDecelerationFactor.UnitType = "Percent";
			// ------------------------------------------------------------------------------

			HelpInfo.HelpFile = GetType().Name;

			// ------------------------ PTP -----------------------------

			gridPtp.HighlightSelColHeader = false;
			// Overrides the designer's true for both highlight flags, so selecting a cell does not
			// highlight its headers.
			gridPtp.HighlightSelRowHeader = false;
			// Replaces the designer's Stretch mode, so the fixed column widths from the column
			// styles stay as set.
			gridPtp.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.None;

			// --------------------- Cartesian --------------------------
			gridCartesian.HighlightSelColHeader = false;
			gridCartesian.HighlightSelRowHeader = false;
			gridCartesian.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.None;
			// -------------------- Orientation -------------------------
			gridOrientation.HighlightSelColHeader = false;
			gridOrientation.HighlightSelRowHeader = false;
			gridOrientation.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.None;
			// ----------------------------------------------------------

			grids.Add(gridPtp);
			// The Orientation table is added even though the designer leaves it hidden, so its
			// headers are still translated.
			grids.Add(gridCartesian);
			grids.Add(gridOrientation);
		}

		protected override void InitSP() 
		{
			// --- call base implementation -----------------------------
			base.InitSP();

			// Links each panel to its parameter variable; the units set in the constructor apply
			// to these values.
			valuePanelCartesianSpeed.ValueVarLink = Params.Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value;
			valuePanelOrientationSpeed.ValueVarLink = Params.Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Value; 
			valuePanelStopDecelerationFactor.ValueVarLink = Params.Cmxr.DynamicValues.StopDecelerationFactor;

			// --- label.text translations-
			groupBoxDefaults.TranslationKey = Translations.DynamicValuesDefaults.ID;
			labelPtp.TranslationKey = Translations.DynamicValuesPtp.ID;
			labelCartesian.TranslationKey = Translations.DynamicValuesCartesian.ID;
			labelOrientation.TranslationKey = Translations.DynamicValuesOrientation.ID;
			groupBoxSetupMode.TranslationKey = Translations.DynamicValuesGroupBoxSetupMode.ID;
			valuePanelCartesianSpeed.LabelTranslationKey = Translations.DynamicValuesReducedCartesianSpeed.ID;
			valuePanelOrientationSpeed.LabelTranslationKey = Translations.DynamicValuesReduedOrientationSpeed.ID;
			groupBoxStopDynamic.TranslationKey = Translations.DynamicValuesGroupBoxStopDynamic.ID;
			valuePanelStopDecelerationFactor.LabelTranslationKey = Translations.DynamicValuesStopDecelerationFactor.ID;
			
			// --- reset helpPages -------------------------------------
			gridPtp.HelpInfo.Bookmark           = gridPtp.Name;
			// Help bookmarks for the tables use the control names, while the value panels reuse
			// their translation IDs.
			gridCartesian.HelpInfo.Bookmark     = gridCartesian.Name;
			gridOrientation.HelpInfo.Bookmark   = gridOrientation.Name;
			valuePanelCartesianSpeed.HelpInfo.Bookmark	= Translations.DynamicValuesReducedCartesianSpeed.ID;
			valuePanelOrientationSpeed.HelpInfo.Bookmark	= Translations.DynamicValuesReduedOrientationSpeed.ID;
			valuePanelStopDecelerationFactor.HelpInfo.Bookmark = Translations.DynamicValuesStopDecelerationFactor.ID;

			// -------------- assign values names-----------------------------
			gridPtp.DataSource = Params.Cmxr.DynamicValues.Ptp.GetVar().FullName;
			// Each table is bound by the full name of its variable group rather than by an object
			// reference.
			gridCartesian.DataSource = Params.Cmxr.DynamicValues.Cartesian.GetVar().FullName;
			gridOrientation.DataSource = Params.Cmxr.DynamicValues.Orientation.GetVar().FullName;

			// Each handler added here is removed in CleanupSP; a delegate built with new
			// EventHandler on the same method compares equal, so the removal matches.
			ServiceProvider.TransTable.LanguageChanged +=new EventHandler(TransTable_LanguageChanged);

			// Layout changes as the handling type changes, not only once when the page is set up.
			Params.Cmxr.Handling.HandlingType.ValueChanged += new EventHandler(HandlingType_ValueChanged);

			// ------------------------------- Update translations ------------------
			UpdateTranslations();

			// ------------------------------- Mark fields as locked ----------------
			( (GridCell)this.gridPtp[3, 3]).Locked = true;
			( (GridCell)this.gridCartesian[3, 3]).Locked = true;
			( (GridCell)this.gridOrientation[3, 3]).Locked = true;				

			// Placed last so the layout uses the final state of the controls after binding and
			// translation.
			RepositionControls ();
		}

		private void HandlingType_ValueChanged(object sender, EventArgs e)
		{
			RepositionControls ();
		}

		/// <summary>
		/// Recomputes sizes and positions from the handling type. It is called once from InitSP and
		/// again on every handling-type change. The Orientation table and its label are never moved
		/// here.
		/// </summary>
		private void RepositionControls ()
		{
			// Interpolated handling hides the Cartesian label, the Cartesian table and the
			// setup-mode group; any other value shows them again.
			if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Interpolated)
			{
				this.labelCartesian.Visible = false;
				this.gridCartesian.Visible = false;
				this.groupBoxSetupMode.Visible = false;
			}
			else
			{
				this.labelCartesian.Visible = true;
				this.gridCartesian.Visible = true;
				this.groupBoxSetupMode.Visible = true;
			}

			// All three heights use the Ptp table's column header height as the row unit: four
			// units for Ptp and three for the others. With a header height of 20, the heights are
			// 82 and 62.
			this.gridPtp.Height = (gridPtp.ColHeaderHeight * 4) + 2;
			this.gridCartesian.Height = (gridPtp.ColHeaderHeight * 3) + 2;
			this.gridOrientation.Height = (gridPtp.ColHeaderHeight * 3) + 2;

			// Positions are relative to groupBoxDefaults, which contains these controls. With
			// labelPtp at Y 26 and height 23, gridPtp starts at 49. The Cartesian label then
			// follows at 49 + 82 + 16 = 147 and its table at 170.
			this.gridPtp.Location = new Point (16, labelPtp.Location.Y + labelPtp.Size.Height);
			this.labelCartesian.Location = new Point (16, this.gridPtp.Location.Y + this.gridPtp.Size.Height + 16);
			this.gridCartesian.Location = new Point (16, this.labelCartesian.Location.Y + this.labelCartesian.Height);

			// The group box ends 16 pixels below the last visible table. With the numbers above,
			// the height is 170 + 62 + 16 = 248 for non-interpolated handling and 49 + 82 + 16 =
			// 147 for interpolated.
			this.groupBoxDefaults.Height = Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Interpolated ? 
				this.gridCartesian.Location.Y + this.gridCartesian.Height + 16 : this.gridPtp.Location.Y + this.gridPtp.Height + 16;
			// Positioned even when it is hidden; in that case it does not affect the stop group
			// below.
			this.groupBoxSetupMode.Location = new Point (16, this.groupBoxDefaults.Location.Y + this.groupBoxDefaults.Height + 8);
			// The stop group sits 8 pixels below the setup-mode group when that group is shown,
			// otherwise 8 pixels below the defaults group.
			this.groupBoxStopDynamic.Location = Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Interpolated ? 
				new Point (16, this.groupBoxSetupMode.Location.Y + this.groupBoxSetupMode.Height + 8) : 
				new Point (16, this.groupBoxDefaults.Location.Y + this.groupBoxDefaults.Height + 8);
		}

		/// <summary>
		/// Undoes the subscriptions from InitSP before the base cleanup runs, so a cleaned-up page
		/// no longer reacts to language or handling-type changes.
		/// </summary>
		protected override void CleanupSP() 
		{
			ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
			Params.Cmxr.Handling.HandlingType.ValueChanged -= new EventHandler (HandlingType_ValueChanged);

			// --- call base implementation -----------------------------
			base.CleanupSP();
		}

		/// <summary>
		/// Validity is taken from the whole DynamicValues variable group; the page does no checks
		/// of its own.
		/// </summary>
		public override bool IsValid()
		{
			return Params.Cmxr.DynamicValues.GetVar().Valid;
		}

		/// <summary>
		/// Writes the translated speed, acceleration and jerk captions into column 0 of rows 1 to 3
		/// of every table. The captions are overwritten on each call, so repeated calls after a
		/// language change are harmless.
		/// </summary>
		private void UpdateTranslations() 
		{
			foreach (DrivesTable gridDrivesData in this.grids)
			{
				gridDrivesData[1,0].Value = ServiceProvider.TransTable.Translate(Translations.DynamicValuesHeaderSpeed.ID);
				gridDrivesData[2,0].Value = ServiceProvider.TransTable.Translate(Translations.DynamicValuesHeaderAcceleration.ID);
				gridDrivesData[3,0].Value = ServiceProvider.TransTable.Translate(Translations.DynamicValuesHeaderJerk.ID);
			}
		}

		private void TransTable_LanguageChanged(object sender, EventArgs e) 
		{
			UpdateTranslations ();
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelPtp = new Zallevia.EditorSDK.Forms.Label();
			this.labelCartesian = new Zallevia.EditorSDK.Forms.Label();
			this.labelOrientation = new Zallevia.EditorSDK.Forms.Label();
			this.gridPtp = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.labelColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			this.gridCartesian = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.textBoxColumnStyle4 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle5 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle6 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.labelColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			this.gridOrientation = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.textBoxColumnStyle7 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle8 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle9 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.labelColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			this.groupBoxSetupMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelOrientationSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelCartesianSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelStopDecelerationFactor = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxStopDynamic = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxDefaults = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridPtp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCartesian)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridOrientation)).BeginInit();
			this.groupBoxSetupMode.SuspendLayout();
			this.groupBoxStopDynamic.SuspendLayout();
			this.groupBoxDefaults.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelPtp
			// 
			this.labelPtp.Location = new System.Drawing.Point(15, 26);
			this.labelPtp.Name = "labelPtp";
			this.labelPtp.Size = new System.Drawing.Size(100, 23);
			this.labelPtp.TabIndex = 3;
			this.labelPtp.Text = "labelPtp";
			this.labelPtp.TextVarLink = null;
			// 
			// labelCartesian
			// 
			this.labelCartesian.Location = new System.Drawing.Point(15, 156);
			this.labelCartesian.Name = "labelCartesian";
			this.labelCartesian.Size = new System.Drawing.Size(100, 23);
			this.labelCartesian.TabIndex = 4;
			this.labelCartesian.Text = "labelCartesian";
			this.labelCartesian.TextVarLink = null;
			// 
			// labelOrientation
			// 
			this.labelOrientation.Location = new System.Drawing.Point(16, 426);
			this.labelOrientation.Name = "labelOrientation";
			this.labelOrientation.Size = new System.Drawing.Size(100, 23);
			this.labelOrientation.TabIndex = 5;
			this.labelOrientation.Text = "labelOrientation";
			this.labelOrientation.TextVarLink = null;
			this.labelOrientation.Visible = false;
			// 
			// gridPtp

			this.gridPtp.Autosort = false;

			this.gridPtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridPtp.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Stretch;
			this.gridPtp.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
																								this.textBoxColumnStyle1,
																								this.textBoxColumnStyle2,
																								this.textBoxColumnStyle3,
																								this.labelColumnStyle1});
			this.gridPtp.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridPtp.DistanceBorderBottom = 5;
			this.gridPtp.DistanceBorderRight = 5;
			this.gridPtp.EnableClearRow = false;
			this.gridPtp.EnableDefaults = false;
			this.gridPtp.GridToolTipActive = true;
			this.gridPtp.HighlightSelColHeader = true;
			this.gridPtp.HighlightSelRowHeader = true;
			this.gridPtp.Location = new System.Drawing.Point(18, 49);
			this.gridPtp.Name = "gridPtp";
			this.gridPtp.PositionTableNumbersOffset = 1;
			this.gridPtp.RowHeaderColumn.DataStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.gridPtp.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.gridPtp.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.gridPtp.RowHeaderColumn.Translate = true;
			this.gridPtp.RowHeaderColumn.Width = 100;
			this.gridPtp.SelectedRowIndexVarName = null;
			this.gridPtp.Size = new System.Drawing.Size(424, 88);
			this.gridPtp.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.DoNotAutosizeFixedSize;
			this.gridPtp.SmallImageList = null;
			this.gridPtp.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((SourceGrid2.GridSpecialKeys.GridStandard | SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift) 
				| SourceGrid2.GridSpecialKeys.Escape)));
			this.gridPtp.TabIndex = 0;

			this.textBoxColumnStyle1.Caption = "DynamicValues_Header_Default";
			this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle1.HeaderStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle1.MappingName = "Default.Value";
			this.textBoxColumnStyle1.Width = 90;

			this.textBoxColumnStyle2.Caption = "DynamicValues_Header_Repositioning";
			this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle2.HeaderStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle2.MappingName = "Repositioning.Value";
			this.textBoxColumnStyle2.Width = 90;

			this.textBoxColumnStyle3.Caption = "DynamicValues_Header_Jogging";
			this.textBoxColumnStyle3.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle3.HeaderStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.textBoxColumnStyle3.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle3.MappingName = "Jogging.Value";
			this.textBoxColumnStyle3.Width = 90;

			this.labelColumnStyle1.Caption = "DynamicValues_Header_Unit";
			this.labelColumnStyle1.DataStyle.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelColumnStyle1.DataStyle.ToolTipText = null;
			this.labelColumnStyle1.HeaderStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.labelColumnStyle1.HeaderStyle.ToolTipText = null;
			this.labelColumnStyle1.MappingName = "Unit";
			this.labelColumnStyle1.Width = 50;
			// 
			// gridCartesian

			this.gridCartesian.Autosort = false;

			this.gridCartesian.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridCartesian.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Stretch;
			this.gridCartesian.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
																									   this.textBoxColumnStyle4,
																									   this.textBoxColumnStyle5,
																									   this.textBoxColumnStyle6,
																									   this.labelColumnStyle2});
			this.gridCartesian.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridCartesian.DistanceBorderBottom = 5;
			this.gridCartesian.DistanceBorderRight = 5;
			this.gridCartesian.EnableClearRow = false;
			this.gridCartesian.EnableDefaults = false;
			this.gridCartesian.GridToolTipActive = true;
			this.gridCartesian.HighlightSelColHeader = true;
			this.gridCartesian.HighlightSelRowHeader = true;
			this.gridCartesian.Location = new System.Drawing.Point(18, 179);
			this.gridCartesian.Name = "gridCartesian";
			this.gridCartesian.PositionTableNumbersOffset = 1;
			this.gridCartesian.RowHeaderColumn.DataStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.gridCartesian.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.gridCartesian.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.gridCartesian.RowHeaderColumn.Width = 100;
			this.gridCartesian.SelectedRowIndexVarName = null;
			this.gridCartesian.ShowColHeader = false;
			this.gridCartesian.Size = new System.Drawing.Size(424, 64);
			this.gridCartesian.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.DoNotAutosizeFixedSize;
			this.gridCartesian.SmallImageList = null;
			this.gridCartesian.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((SourceGrid2.GridSpecialKeys.GridStandard | SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift) 
				| SourceGrid2.GridSpecialKeys.Escape)));
			this.gridCartesian.TabIndex = 1;

			this.textBoxColumnStyle4.Caption = "Default";
			this.textBoxColumnStyle4.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle4.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle4.MappingName = "Default.Value";
			this.textBoxColumnStyle4.Width = 90;

			this.textBoxColumnStyle5.Caption = "Repositioning";
			this.textBoxColumnStyle5.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle5.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle5.MappingName = "Repositioning.Value";
			this.textBoxColumnStyle5.Width = 90;

			this.textBoxColumnStyle6.Caption = "Jogging";
			this.textBoxColumnStyle6.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle6.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle6.MappingName = "Jogging.Value";
			this.textBoxColumnStyle6.Width = 90;

			this.labelColumnStyle2.Caption = "Unit";
			this.labelColumnStyle2.DataStyle.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelColumnStyle2.DataStyle.ToolTipText = null;
			this.labelColumnStyle2.HeaderStyle.ToolTipText = null;
			this.labelColumnStyle2.MappingName = "Unit";
			this.labelColumnStyle2.Width = 50;
			// 
			// gridOrientation

			this.gridOrientation.Autosort = false;

			this.gridOrientation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridOrientation.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Stretch;
			this.gridOrientation.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
																										 this.textBoxColumnStyle7,
																										 this.textBoxColumnStyle8,
																										 this.textBoxColumnStyle9,
																										 this.labelColumnStyle3});
			this.gridOrientation.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridOrientation.DistanceBorderBottom = 5;
			this.gridOrientation.DistanceBorderRight = 5;
			this.gridOrientation.EnableClearRow = false;
			this.gridOrientation.EnableDefaults = false;
			this.gridOrientation.GridToolTipActive = true;
			this.gridOrientation.HighlightSelColHeader = true;
			this.gridOrientation.HighlightSelRowHeader = true;
			this.gridOrientation.Location = new System.Drawing.Point(120, 426);
			this.gridOrientation.Name = "gridOrientation";
			this.gridOrientation.PositionTableNumbersOffset = 1;
			this.gridOrientation.RowHeaderColumn.DataStyle.TextAlignment = ((SourceLibrary.Drawing.ContentAlignment)(((SourceLibrary.Drawing.ContentAlignment.MiddleLeft | SourceLibrary.Drawing.ContentAlignment.MiddleCenter) 
				| SourceLibrary.Drawing.ContentAlignment.MiddleRight)));
			this.gridOrientation.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.gridOrientation.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.gridOrientation.RowHeaderColumn.Width = 100;
			this.gridOrientation.SelectedRowIndexVarName = null;
			this.gridOrientation.ShowColHeader = false;
			this.gridOrientation.Size = new System.Drawing.Size(424, 64);
			this.gridOrientation.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.DoNotAutosizeFixedSize;
			this.gridOrientation.SmallImageList = null;
			this.gridOrientation.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((SourceGrid2.GridSpecialKeys.GridStandard | SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift) 
				| SourceGrid2.GridSpecialKeys.Escape)));
			this.gridOrientation.TabIndex = 2;
			this.gridOrientation.Visible = false;

			this.textBoxColumnStyle7.Caption = "Default";
			this.textBoxColumnStyle7.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle7.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle7.MappingName = "Default.Value";
			this.textBoxColumnStyle7.Width = 90;

			this.textBoxColumnStyle8.Caption = "Repositioning";
			this.textBoxColumnStyle8.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle8.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle8.MappingName = "Repositioning.Value";
			this.textBoxColumnStyle8.Width = 90;

			this.textBoxColumnStyle9.Caption = "Jogging";
			this.textBoxColumnStyle9.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle9.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle9.MappingName = "Jogging.Value";
			this.textBoxColumnStyle9.Width = 90;

			this.labelColumnStyle3.Caption = "Unit";
			this.labelColumnStyle3.DataStyle.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelColumnStyle3.DataStyle.ToolTipText = null;
			this.labelColumnStyle3.HeaderStyle.ToolTipText = null;
			this.labelColumnStyle3.MappingName = "Unit";
			this.labelColumnStyle3.Width = 50;
			// 
			// groupBoxSetupMode
			// 
			this.groupBoxSetupMode.ComponentsEnabled = true;
			this.groupBoxSetupMode.Controls.Add(this.valuePanelOrientationSpeed);
			this.groupBoxSetupMode.Controls.Add(this.valuePanelCartesianSpeed);
			this.groupBoxSetupMode.Location = new System.Drawing.Point(16, 278);
			this.groupBoxSetupMode.Name = "groupBoxSetupMode";
			this.groupBoxSetupMode.Size = new System.Drawing.Size(455, 57);
			this.groupBoxSetupMode.TabIndex = 3;
			this.groupBoxSetupMode.TabStop = false;
			this.groupBoxSetupMode.Text = "groupBoxSetupMode";
			this.groupBoxSetupMode.TranslationKey = null;
			// 
			// valuePanelOrientationSpeed
			// 
			this.valuePanelOrientationSpeed.Command = null;
			this.valuePanelOrientationSpeed.LabelText = "valuePanelOrientationSpeed";
			this.valuePanelOrientationSpeed.LabelWidth = 280;
			this.valuePanelOrientationSpeed.LinkedVar = null;
			this.valuePanelOrientationSpeed.Location = new System.Drawing.Point(16, 48);
			this.valuePanelOrientationSpeed.MaxValue = 0;
			this.valuePanelOrientationSpeed.MinValue = 0;
			this.valuePanelOrientationSpeed.Name = "valuePanelOrientationSpeed";
			this.valuePanelOrientationSpeed.Size = new System.Drawing.Size(400, 24);
			this.valuePanelOrientationSpeed.TabIndex = 1;
			this.valuePanelOrientationSpeed.UnitWidth = 40;
			this.valuePanelOrientationSpeed.ValueText = "";
			this.valuePanelOrientationSpeed.Visible = false;
			// 
			// valuePanelCartesianSpeed
			// 
			this.valuePanelCartesianSpeed.Command = null;
			this.valuePanelCartesianSpeed.LabelText = "valuePanelCartesianSpeed";
			this.valuePanelCartesianSpeed.LabelWidth = 280;
			this.valuePanelCartesianSpeed.LinkedVar = null;
			this.valuePanelCartesianSpeed.Location = new System.Drawing.Point(16, 24);
			this.valuePanelCartesianSpeed.MaxValue = 0;
			this.valuePanelCartesianSpeed.MinValue = 0;
			this.valuePanelCartesianSpeed.Name = "valuePanelCartesianSpeed";
			this.valuePanelCartesianSpeed.Size = new System.Drawing.Size(400, 24);
			this.valuePanelCartesianSpeed.TabIndex = 0;
			this.valuePanelCartesianSpeed.UnitWidth = 40;
			this.valuePanelCartesianSpeed.ValueText = "";
			// 
			// valuePanelStopDecelerationFactor
			// 
			this.valuePanelStopDecelerationFactor.Command = null;
			this.valuePanelStopDecelerationFactor.LabelText = "valuePanelStopDecelerationFactor";
			this.valuePanelStopDecelerationFactor.LabelWidth = 280;
			this.valuePanelStopDecelerationFactor.LinkedVar = null;
			this.valuePanelStopDecelerationFactor.Location = new System.Drawing.Point(16, 24);
			this.valuePanelStopDecelerationFactor.MaxValue = 0;
			this.valuePanelStopDecelerationFactor.MinValue = 0;
			this.valuePanelStopDecelerationFactor.Name = "valuePanelStopDecelerationFactor";
			this.valuePanelStopDecelerationFactor.Size = new System.Drawing.Size(400, 24);
			this.valuePanelStopDecelerationFactor.TabIndex = 4;
			this.valuePanelStopDecelerationFactor.UnitWidth = 40;
			this.valuePanelStopDecelerationFactor.ValueText = "";
			// 
			// groupBoxStopDynamic
			// 
			this.groupBoxStopDynamic.ComponentsEnabled = true;
			this.groupBoxStopDynamic.Controls.Add(this.valuePanelStopDecelerationFactor);
			this.groupBoxStopDynamic.Location = new System.Drawing.Point(16, 341);
			this.groupBoxStopDynamic.Name = "groupBoxStopDynamic";
			this.groupBoxStopDynamic.Size = new System.Drawing.Size(455, 56);
			this.groupBoxStopDynamic.TabIndex = 6;
			this.groupBoxStopDynamic.TabStop = false;
			this.groupBoxStopDynamic.Text = "groupBoxStopDynamic";
			this.groupBoxStopDynamic.TranslationKey = null;
			// 
			// groupBoxDefaults
			// 
			this.groupBoxDefaults.ComponentsEnabled = true;
			this.groupBoxDefaults.Controls.Add(this.labelPtp);
			this.groupBoxDefaults.Controls.Add(this.labelCartesian);
			this.groupBoxDefaults.Controls.Add(this.gridPtp);
			this.groupBoxDefaults.Controls.Add(this.gridCartesian);
			this.groupBoxDefaults.Location = new System.Drawing.Point(16, 13);
			this.groupBoxDefaults.Name = "groupBoxDefaults";
			this.groupBoxDefaults.Size = new System.Drawing.Size(455, 259);
			this.groupBoxDefaults.TabIndex = 7;
			this.groupBoxDefaults.TabStop = false;
			this.groupBoxDefaults.Text = "groupBoxDefaults";
			this.groupBoxDefaults.TranslationKey = null;
			// 
			// DynamicValuesPanel
			// 
			this.Controls.Add(this.groupBoxDefaults);
			this.Controls.Add(this.groupBoxStopDynamic);
			this.Controls.Add(this.groupBoxSetupMode);
			this.Controls.Add(this.gridOrientation);
			this.Controls.Add(this.labelOrientation);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DynamicValuesPanel";
			this.Size = new System.Drawing.Size(1470, 668);
			((System.ComponentModel.ISupportInitialize)(this.gridPtp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCartesian)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridOrientation)).EndInit();
			this.groupBoxSetupMode.ResumeLayout(false);
			this.groupBoxStopDynamic.ResumeLayout(false);
			this.groupBoxDefaults.ResumeLayout(false);
			this.ResumeLayout(false);
		}		   
	}
}
