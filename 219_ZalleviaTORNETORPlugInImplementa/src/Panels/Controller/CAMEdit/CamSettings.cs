/*
 * Provides the cam table page of the controller plug-in: a grid bound to the cam list, a checkbox
 * for asymmetric dynamic limits, and buttons to edit one curve in an external editor process or to
 * download the active cams. InitSP binds the grid and checkbox, subscribes handlers to per-cam and
 * axis limit variables and registers commands, and CleanupSP removes those same subscriptions, so
 * the two must be kept in step. Grid edits flow into the cam list variables: CellValidated resets
 * disabled rows to defaults or clears column bits in the row's CamListMask, and UpdateDataGrid
 * rewraps the cell visual models with that mask. EditCourse prepares files, starts the editor and
 * disables the page; the process exit handler re-enables it, reads the results and marks the
 * course with ValidCourse 2, which the position and points handlers then guard. SelectedCourse
 * holds the focused grid row, which is one above the list index used almost everywhere.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Drawing;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.PlugIn;
using Zallevia.TORNETOR.Interfaces.Plugin;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.RTE;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

using Microsoft.Win32;
using SourceGrid2;
using SourceGrid2.VisualModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
	/// <summary>
	/// Description of Course Settings Panel.
	/// </summary>
	public class CamSettings : CmmpAsMainPage
	{
	    /// <summary>
	    /// External editor process started by EditCourse; it is created once and reused for later
	    /// starts, disposed in Dispose, and polled by CleanupSP until it has exited.
	    /// </summary>
	    private Process processNolteEditor;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStylePoints;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleOffset;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleSMin;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleSMax;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleVMax;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleAMin;
	    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleAMax;
	    /// <summary>
	    /// Grid bound to the cam list; row 0 is the header, so grid row r shows list item r - 1,
	    /// and UpdateGridDynamicValues rebuilds its visible column set.
	    /// </summary>
	    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable sDGCamGrid;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleVMin;
		private Zallevia.EditorSDK.Forms.Button btnStartCourseEdit;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleName;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBCycleTime;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBMaxPosition;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbComment;
		/// <summary>
		/// Bound in InitSP to DynamicValuesAsymmetric; while it is unchecked, the VMin and AMin
		/// columns are hidden and their values are derived from the max values.
		/// </summary>
		private Zallevia.EditorSDK.Forms.CheckBox cBAssymmetrisch;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBStyleMasterNominalValue;
		/// <summary>
		/// Read-only image column mapped to ValidCourse; the grid receives smallImages as its image
		/// list at the end of InitSP.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Grid.ImageColumnStyle imageStyleValidCourse;
		/// <summary>
		/// Container that InitializeComponent passes to the smallImages list it creates.
		/// </summary>
		private IContainer	components;
		// pictures of cam validation state
		private ImageList							smallImages;

	    /// <summary>
        /// Clean up after ourselve.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) 
        {
            // The process is only disposed on an explicit Dispose call and not from a finalizer,
            // since other managed objects must not be touched during finalization.
            if ((processNolteEditor != null) && disposing)
                processNolteEditor.Dispose();
            base.Dispose(disposing);
        }

		#region Constructor

		/// <summary>
		/// Button that starts the cam download; UpdateButtonDownloadEnabled and the editor exit
		/// handler decide whether it is enabled.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button btnDownloadCamData;
		/// <summary>
		/// Initializes all GUI Widgets.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new Container();
			this.sDGCamGrid = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.imageStyleValidCourse = new Zallevia.EditorSDK.Forms.Grid.ImageColumnStyle();
			this.tBStyleName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBCycleTime = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBMaxPosition = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStylePoints = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleMasterNominalValue = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleOffset = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleSMin = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleSMax = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleVMin = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleVMax = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleAMin = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tBStyleAMax = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.tbComment = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.btnDownloadCamData = new Zallevia.EditorSDK.Forms.Button();
			this.btnStartCourseEdit = new Zallevia.EditorSDK.Forms.Button();
			this.cBAssymmetrisch = new Zallevia.EditorSDK.Forms.CheckBox();
			this.smallImages = new ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sDGCamGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// sDGCamGrid
			// 
			this.sDGCamGrid.Autosort = false;
			this.sDGCamGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sDGCamGrid.ColumnScaleMode = ColScaleModes.Manual;
			this.sDGCamGrid.ColumnStyles.AddRange(new ColumnStyle[] {
			this.imageStyleValidCourse,
			this.tBStyleName,
			this.tBCycleTime,
			this.tBMaxPosition,
			this.tBStylePoints,
			this.tBStyleMasterNominalValue,
			this.tBStyleOffset,
			this.tBStyleSMin,
			this.tBStyleSMax,
			this.tBStyleVMin,
			this.tBStyleVMax,
			this.tBStyleAMin,
			this.tBStyleAMax,
			this.tbComment});
			this.sDGCamGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.ClipboardStandard;
			this.sDGCamGrid.DistanceBorderBottom = 5;
			this.sDGCamGrid.DistanceBorderRight = 5;
			this.sDGCamGrid.EnableClearRow = true;
			this.sDGCamGrid.EnableDefaults = false;
			this.sDGCamGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.sDGCamGrid.GridToolTipActive = true;
			this.sDGCamGrid.HighlightSelColHeader = true;
			this.sDGCamGrid.HighlightSelRowHeader = true;
			this.sDGCamGrid.Location = new System.Drawing.Point(8, 45);
			this.sDGCamGrid.Name = "sDGCamGrid";
			this.sDGCamGrid.PositionTableNumbersOffset = 1;
			// 
			// sDGCamGrid.RowHeaderColumn
			// 
			this.sDGCamGrid.RowHeaderColumn.Caption = "Nr\\.";
			this.sDGCamGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.sDGCamGrid.RowHeaderColumn.HeaderHeight = 40;
			this.sDGCamGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.sDGCamGrid.RowHeaderColumn.Width = 31;
			this.sDGCamGrid.SelectedRowIndexVarName = null;
			this.sDGCamGrid.Size = new System.Drawing.Size(1040, 362);
			this.sDGCamGrid.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.VisibleRows;
			this.sDGCamGrid.SmallImageList = null;
			this.sDGCamGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.sDGCamGrid.TabIndex = 11;
			this.sDGCamGrid.FocusRowEntered += new SourceGrid2.RowEventHandler(this.OnFocusRowEntered);
			// 
			// imageStyleValidCourse
			// 
			this.imageStyleValidCourse.Caption = "ValidCourse";
			this.imageStyleValidCourse.DataStyle.ToolTipText = null;
			this.imageStyleValidCourse.DisplayEnableMapping = "DisplayEnable";
			this.imageStyleValidCourse.Editable = false;
			this.imageStyleValidCourse.HeaderStyle.ToolTipText = null;
			this.imageStyleValidCourse.MappingName = "ValidCourse";
			this.imageStyleValidCourse.Width = 45;
			// 
			// tBStyleName
			// 
			this.tBStyleName.Caption = "Name";
			this.tBStyleName.DataStyle.ToolTipText = null;
			this.tBStyleName.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleName.HeaderStyle.ToolTipText = null;
			this.tBStyleName.MappingName = "Name";
			this.tBStyleName.Width = 60;
			// 
			// tBCycleTime
			// 
			this.tBCycleTime.Caption = "CycleTime";
			this.tBCycleTime.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBCycleTime.DataStyle.ToolTipText = null;
			this.tBCycleTime.DisplayEnableMapping = "DisplayEnable";
			this.tBCycleTime.HeaderStyle.ToolTipText = null;
			this.tBCycleTime.MappingName = "CycleTime";
			// 
			// tBMaxPosition
			// 
			this.tBMaxPosition.Caption = "MaxPosition";
			this.tBMaxPosition.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBMaxPosition.DataStyle.ToolTipText = null;
			this.tBMaxPosition.DisplayEnableMapping = "DisplayEnable";
			this.tBMaxPosition.HeaderStyle.ToolTipText = null;
			this.tBMaxPosition.MappingName = "MaxPosition";
			this.tBMaxPosition.Width = 60;
			// 
			// tBStylePoints
			// 
			this.tBStylePoints.Caption = "Points";
			this.tBStylePoints.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStylePoints.DataStyle.ToolTipText = null;
			this.tBStylePoints.DisplayEnableMapping = "DisplayEnable";
			this.tBStylePoints.HeaderStyle.ToolTipText = null;
			this.tBStylePoints.MappingName = "Points";
			// 
			// tBStyleMasterNominalValue
			// 
			this.tBStyleMasterNominalValue.Caption = "MasterNominalValue";
			this.tBStyleMasterNominalValue.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleMasterNominalValue.DataStyle.ToolTipText = null;
			this.tBStyleMasterNominalValue.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleMasterNominalValue.HeaderStyle.ToolTipText = null;
			this.tBStyleMasterNominalValue.MappingName = "MasterNominalValue";
			this.tBStyleMasterNominalValue.Width = 83;
			// 
			// tBStyleOffset
			// 
			this.tBStyleOffset.Caption = "Offset";
			this.tBStyleOffset.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleOffset.DataStyle.ToolTipText = null;
			this.tBStyleOffset.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleOffset.HeaderStyle.ToolTipText = null;
			this.tBStyleOffset.MappingName = "Offset";
			// 
			// tBStyleSMin
			// 
			this.tBStyleSMin.Caption = "s-Min\\.";
			this.tBStyleSMin.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleSMin.DataStyle.ToolTipText = null;
			this.tBStyleSMin.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleSMin.HeaderStyle.ToolTipText = null;
			this.tBStyleSMin.MappingName = "SMin";
			this.tBStyleSMin.Width = 66;
			// 
			// tBStyleSMax
			// 
			this.tBStyleSMax.Caption = "s-Max\\.";
			this.tBStyleSMax.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleSMax.DataStyle.ToolTipText = null;
			this.tBStyleSMax.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleSMax.HeaderStyle.ToolTipText = null;
			this.tBStyleSMax.MappingName = "SMax";
			this.tBStyleSMax.Width = 66;
			// 
			// tBStyleVMin
			// 
			this.tBStyleVMin.Caption = "v-Min\\.";
			this.tBStyleVMin.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleVMin.DataStyle.ToolTipText = null;
			this.tBStyleVMin.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleVMin.HeaderStyle.ToolTipText = null;
			this.tBStyleVMin.MappingName = "VMin";
			this.tBStyleVMin.Width = 66;
			// 
			// tBStyleVMax
			// 
			this.tBStyleVMax.Caption = "v-Max\\.";
			this.tBStyleVMax.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleVMax.DataStyle.ToolTipText = null;
			this.tBStyleVMax.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleVMax.HeaderStyle.ToolTipText = null;
			this.tBStyleVMax.MappingName = "VMax";
			this.tBStyleVMax.Width = 66;
			// 
			// tBStyleAMin
			// 
			this.tBStyleAMin.Caption = "a-Min\\.";
			this.tBStyleAMin.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleAMin.DataStyle.ToolTipText = null;
			this.tBStyleAMin.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleAMin.HeaderStyle.ToolTipText = null;
			this.tBStyleAMin.MappingName = "AMin";
			this.tBStyleAMin.Width = 66;
			// 
			// tBStyleAMax
			// 
			this.tBStyleAMax.Caption = "a-Max\\.";
			this.tBStyleAMax.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.tBStyleAMax.DataStyle.ToolTipText = null;
			this.tBStyleAMax.DisplayEnableMapping = "DisplayEnable";
			this.tBStyleAMax.HeaderStyle.ToolTipText = null;
			this.tBStyleAMax.MappingName = "AMax";
			this.tBStyleAMax.Width = 66;
			// 
			// tbComment
			// 
			this.tbComment.Caption = "Comment";
			this.tbComment.DataStyle.ToolTipText = null;
			this.tbComment.DisplayEnableMapping = "DisplayEnable";
			this.tbComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.tbComment.HeaderStyle.ToolTipText = null;
			this.tbComment.MappingName = "Comment";
			this.tbComment.Width = 100;
			// 
			// btnDownloadCamData
			// 
			this.btnDownloadCamData.Command = null;
			this.btnDownloadCamData.Location = new System.Drawing.Point(400, 8);
			this.btnDownloadCamData.MouseDownCommand = null;
			this.btnDownloadCamData.MouseUpCommand = null;
			this.btnDownloadCamData.Name = "btnDownloadCamData";
			this.btnDownloadCamData.Size = new System.Drawing.Size(200, 27);
			this.btnDownloadCamData.TabIndex = 9;
			this.btnDownloadCamData.Text = "Download aktiver Kurven";
			this.btnDownloadCamData.Click += new EventHandler(this.BtnDownloadCamDataClick);
			// 
			// btnStartCourseEdit
			// 
			this.btnStartCourseEdit.Command = null;
			this.btnStartCourseEdit.Location = new System.Drawing.Point(8, 8);
			this.btnStartCourseEdit.MouseDownCommand = null;
			this.btnStartCourseEdit.MouseUpCommand = null;
			this.btnStartCourseEdit.Name = "btnStartCourseEdit";
			this.btnStartCourseEdit.Size = new System.Drawing.Size(200, 27);
			this.btnStartCourseEdit.TabIndex = 7;
			this.btnStartCourseEdit.Text = "Ausgewählte Kurve Nr. 0 bearbeiten";
			this.btnStartCourseEdit.Click += new EventHandler(this.BtnCourseEditClick);
			// 
			// cBAssymmetrisch
			// 
			this.cBAssymmetrisch.CheckedVarLink = null;
			this.cBAssymmetrisch.Location = new System.Drawing.Point(230, 10);
			this.cBAssymmetrisch.Name = "cBAssymmetrisch";
			this.cBAssymmetrisch.Size = new System.Drawing.Size(155, 23);
			this.cBAssymmetrisch.TabIndex = 18;
			this.cBAssymmetrisch.Text = "Asymmetrisch (v, a)";
			// 
			// smallImages
			// 
			this.smallImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.smallImages.ImageSize = new System.Drawing.Size(16, 16);
            this.smallImages.TransparentColor = Color.White;
			// 
			// CamSettings
			// 
			this.Controls.Add(this.cBAssymmetrisch);
			this.Controls.Add(this.sDGCamGrid);
			this.Controls.Add(this.btnDownloadCamData);
			this.Controls.Add(this.btnStartCourseEdit);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = "CamSettings";
			this.Name = "CamSettings";
			this.Size = new System.Drawing.Size(1119, 663);
			((System.ComponentModel.ISupportInitialize)(this.sDGCamGrid)).EndInit();
			this.ResumeLayout(false);
		}

        #region Private Properties

        /// <summary>
        /// Cached Data Manager.
        /// Use this one when referencing Data Manager functions and properties.
        /// </summary>
        private CmmpAsDataManager DM
        {
            // Casts the service provider; every use of DM assumes the provider is a
            // CmmpAsDataManager, otherwise the cast throws InvalidCastException.
            get { return (CmmpAsDataManager)this.ServiceProvider; }
        }

        #endregion
        
        #region Public Methods
        /// <summary>
        /// Get the Index of Selected Course
        /// </summary>
        public int SelectedCourseIndex
        {
            // SelectedCourse holds the 1-based grid row of the focused course, because row 0 is
            // the header, so subtracting 1 gives the CamList index; for example, grid row 3 maps
            // to list item 2.
            get { return Params.CamMotionPlanData.SelectedCourse.Value - 1; }
        }
        #endregion

        /// <summary>
        /// Set by CleanupSP before it waits on the editor, so the exit handler skips reading
        /// results and changing the layout while the page is being torn down.
        /// </summary>
        private bool panelIsClosing = false;
       	
        /// <summary>
        /// Default Constructor. Needed for automatic instantiation.
        /// </summary>
        public CamSettings()
        {
            // Creates the controls and column styles first; the unit types below are then set on
            // those created styles.
            this.InitializeComponent();

            // set unit of variable
            this.tBCycleTime.DataStyle.UnitType			= "Time";
            // Assigns each numeric column the unit category its data style uses: the
            // master-related columns share CamMasterPosition, while s, v and a use Position,
            // Velocity and Acceleration.
            this.tBMaxPosition.DataStyle.UnitType		= "CamMasterPosition";
            this.tBStyleOffset.DataStyle.UnitType		= "CamMasterPosition";
            this.tBStyleSMin.DataStyle.UnitType			= "Position";
            this.tBStyleSMax.DataStyle.UnitType			= "Position";
            this.tBStyleVMin.DataStyle.UnitType			= "Velocity";
            this.tBStyleVMax.DataStyle.UnitType			= "Velocity";
            this.tBStyleAMin.DataStyle.UnitType			= "Acceleration";
            this.tBStyleAMax.DataStyle.UnitType			= "Acceleration";
            this.tBStyleMasterNominalValue.DataStyle.UnitType	= "CamMasterPosition";

            // Loading Bitmaps from ressources
            smallImages.Images.Add(Image.FromStream(
               Assembly.GetExecutingAssembly().GetManifestResourceStream(
               "Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.CamInvisible.bmp")));
            // Images are appended in the order invisible, invalid, valid, so they sit at indices
            // 0, 1 and 2 of smallImages.
            smallImages.Images.Add(Image.FromStream(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
               "Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.CamInvalid.bmp")));
            smallImages.Images.Add(Image.FromStream(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
               "Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.CamValid.bmp")));
            smallImages.TransparentColor = Color.White;
        }

        #endregion

        /// <summary>
        /// Initializations when selecte plugin is initialized.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();


            // set DataSource with binding
            this.cBAssymmetrisch.CheckedVar = Params.CamMotionPlanData.DynamicValuesAsymmetric.FullName;
            // The grid is bound by the list variable's full name and fills its rows from it;
            // CamMasterIndexChanged repeats this binding after clearing the columns.
            this.sDGCamGrid.DataSource = Params.CamMotionPlanData.CamTable.CamList.GetVar().FullName;

            // check if cam directory exists
            if (!Directory.Exists(DM.CamDesigner.CamProjectPath))
            {
                // The cam project path is created up front because EditCourse later lists and
                // deletes files there, and Directory.GetFiles throws on a missing directory.
                Directory.CreateDirectory(DM.CamDesigner.CamProjectPath);
            }

            // One pass per cam writes the row number text into the row header cell (grid row i +
            // 1, column 0) and subscribes five per-cam handlers; the matching loop in CleanupSP
            // removes the same five.
            for (int i = 0; i < CamData.MaxNumberOfCams; i++)
            {
                //  add line number to the cells
                this.sDGCamGrid[i + 1, 0].Value = (i + 1).ToString();

                // add listener

                Params.CamMotionPlanData.CamTable.CamList[i].DisplayEnable.ValueChanged += DisplayEnableChanged;
                // MaxPosition and Points use ValueChanging, so their handlers can cancel the edit
                // before the new value is stored.
                Params.CamMotionPlanData.CamTable.CamList[i].MaxPosition.ValueChanging += PositionChanging;
                Params.CamMotionPlanData.CamTable.CamList[i].Points.ValueChanging += PointsChanging;
                // VMax and AMax changes feed UpdateSymmetricValues, which mirrors them into VMin
                // and AMin while the table is symmetric.
                Params.CamMotionPlanData.CamTable.CamList[i].VMax.ValueChanged += VMaxChanged;
                Params.CamMotionPlanData.CamTable.CamList[i].AMax.ValueChanged += AMaxChanged;
            }

            // Every axis and application limit goes to the single handler LimitsChanged, which
            // uses the sender's name to decide which field to overwrite in all cams.
            Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.ValueChanged += LimitsChanged;
            Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.ValueChanged += LimitsChanged;
            Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.ValueChanged += LimitsChanged;
            Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.ValueChanged += LimitsChanged;
            Params.Limits.Application.Acceleration.Minimum.ValueChanged += LimitsChanged;
            Params.Limits.Application.Acceleration.Maximum.ValueChanged += LimitsChanged;
            Params.CamMotionPlanData.DynamicValuesAsymmetric.ValueChanged += DynamicValuesAsymmetricChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.CamMasterIndex.ValueChanged += CamMasterIndexChanged;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged += WriteAccessValueChanged;

            // Grid copy and paste move a whole cam item through CamListCopyItem rather than
            // copying cell text.
            sDGCamGrid.Selection.ClipboardCopy			+= ClipBoardCopy;
            sDGCamGrid.Selection.ClipboardPaste			+= ClipBoardPaste;

            // add command handling
            ServiceProvider.RegCommandHandler(Commands.CamStartCamEditor, StartCamEditor);
            // These commands can be sent from elsewhere through the service provider; each must be
            // unregistered in CleanupSP with the same handler delegate.
            ServiceProvider.RegCommandHandler(Commands.CamStoreData, StoreCamData);
            ServiceProvider.RegCommandHandler(Commands.CamSelectRow, SelectRow);

            // register event handlers
            sDGCamGrid.CellValidated += CellValidated;
            sDGCamGrid.CellCleared += OnCellCleared;
            sDGCamGrid.ShowDetails += OnDoubleClick;
            sDGCamGrid.ClearRow += OnClearRow;

            // Wraps the cell visual models with the current masks before the image list is
            // attached.
            UpdateDataGrid();

            sDGCamGrid.SmallImageList = smallImages;
        }

        /// <summary>
        /// Cleanup the plugin.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removes the InitSP subscriptions in the same grouping; a handler left attached would
            // keep calling into this page after cleanup.
            Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.ValueChanged -= LimitsChanged;
            Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.ValueChanged -= LimitsChanged;
            Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.ValueChanged -= LimitsChanged;
            Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.ValueChanged -= LimitsChanged;
            Params.Limits.Application.Acceleration.Minimum.ValueChanged -= LimitsChanged;
            Params.Limits.Application.Acceleration.Maximum.ValueChanged -= LimitsChanged;
            Params.CamMotionPlanData.DynamicValuesAsymmetric.ValueChanged -= DynamicValuesAsymmetricChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.CamMasterIndex.ValueChanged -= CamMasterIndexChanged;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= WriteAccessValueChanged;

            sDGCamGrid.Selection.ClipboardCopy		-= ClipBoardCopy;
            sDGCamGrid.Selection.ClipboardPaste		-= ClipBoardPaste;

            // remove command handling
            ServiceProvider.UnregCommandHandler(Commands.CamStartCamEditor, StartCamEditor);
            ServiceProvider.UnregCommandHandler(Commands.CamStoreData, StoreCamData);
            ServiceProvider.UnregCommandHandler(Commands.CamSelectRow, SelectRow);

            // remove event handlers
            sDGCamGrid.CellValidated -= CellValidated;
            sDGCamGrid.CellCleared -= OnCellCleared;
            sDGCamGrid.ShowDetails -= OnDoubleClick;
            sDGCamGrid.ClearRow -= OnClearRow;

            // wait until the external cam editor has been closed
            panelIsClosing = true;
            // Blocks cleanup with a modal warning that is shown again after each OK until the
            // editor process has exited; panelIsClosing was set just before, so an Exited handler
            // that runs in the meantime does nothing.
            while ((processNolteEditor != null) && !processNolteEditor.HasExited)
            {
                string message = ServiceProvider.TransTable.Translate(Translations.CamStillActive.ID);
                string caption = ServiceProvider.TransTable.Translate(Translations.CamSettings.ID);

                System.Windows.Forms.MessageBox.Show(this.Parent, message, caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // EditCourse disabled this page and the main control, and the skipped exit handler did
            // not re-enable them, so both are restored here.
            EnableSettingsView(true);

            for (int i = 0; i < CamData.MaxNumberOfCams; i++)
            {
                Params.CamMotionPlanData.CamTable.CamList[i].DisplayEnable.ValueChanged -= DisplayEnableChanged;
                Params.CamMotionPlanData.CamTable.CamList[i].MaxPosition.ValueChanging -= PositionChanging;
                Params.CamMotionPlanData.CamTable.CamList[i].Points.ValueChanging -= PointsChanging;
                Params.CamMotionPlanData.CamTable.CamList[i].VMax.ValueChanged -= VMaxChanged;
                Params.CamMotionPlanData.CamTable.CamList[i].AMax.ValueChanged -= AMaxChanged;
            }
            
            base.CleanupSP();
        }

        /// <summary>
        /// Assigns translation IDs as column captions and as control translation keys;
        /// UpdateGridDynamicValues later overwrites the VMax and AMax captions depending on the
        /// symmetric mode.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.imageStyleValidCourse.Caption = Translations.CamValidCourse.ID;
            this.sDGCamGrid.RowHeaderColumn.Caption = Translations.CamNumber.ID;
            this.tBStyleName.Caption = Translations.CamName.ID;
            this.tBCycleTime.Caption = Translations.CamCycleTime.ID;
            this.tBMaxPosition.Caption = Translations.CamPeriod.ID;
            this.tBStylePoints.Caption = Translations.CamPoints.ID;
            this.tBStyleOffset.Caption = Translations.CamOffset.ID;
            this.tBStyleSMin.Caption = Translations.CamMinPosition.ID;
            this.tBStyleSMax.Caption = Translations.CamMaxPosition.ID;
            this.tBStyleVMin.Caption = Translations.CamMinVelocity.ID;
            this.tBStyleVMax.Caption = Translations.CamMaxVelocity.ID;
            this.tBStyleAMin.Caption = Translations.CamMinAcceleration.ID;
            this.tBStyleAMax.Caption = Translations.CamMaxAcceleration.ID;
            this.tBStyleMasterNominalValue.Caption = Translations.CamMasterNominalValue.ID;
            this.tbComment.Caption = Translations.PositionTableComment.ID;

            this.btnStartCourseEdit.TranslationKey	= Translations.CourseStartEdit.ID;
            this.btnDownloadCamData.TranslationKey	= Translations.CamDownload.ID;
            this.cBAssymmetrisch.TranslationKey		= Translations.CamAsymmetric.ID;
        }

        /// <summary>
        /// The bookmarks reuse the translation keys set in SetupTranslations, so they hold those
        /// keys only if that method ran first.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile							= this.GetType().Name;
            this.btnStartCourseEdit.HelpInfo.Bookmark	= btnStartCourseEdit.TranslationKey;
            this.btnDownloadCamData.HelpInfo.Bookmark	= btnDownloadCamData.TranslationKey;
            this.cBAssymmetrisch.HelpInfo.Bookmark		= cBAssymmetrisch.TranslationKey;
            this.sDGCamGrid.HelpInfo.Bookmark			= "CamGrid";
        }

        /// <summary>
        /// Each max handler re-derives the mirrored minimum values; in asymmetric mode
        /// UpdateSymmetricValues changes nothing.
        /// </summary>
        private void VMaxChanged(object sender, EventArgs e)
        {
            UpdateSymmetricValues();
        }

        private void AMaxChanged(object sender, EventArgs e)
        {
            UpdateSymmetricValues();
        }

        /// <summary>
        /// Checks if the variables are valid or not.
        /// </summary>
        /// <returns>TRUE if variable is valid, FALSE if not.</returns>
        public override bool IsValid()
        {
            // The page counts as valid exactly when the whole cam list variable reports itself
            // valid.
            return Params.CamMotionPlanData.CamTable.CamList.GetVar().Valid;
        }
        
        /// <summary>
        /// Gets the Copyable Variables for Copy/Paste operation.
        /// </summary>
        /// <returns></returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Collects 19 variables per cam item, each as its current string value keyed by its
            // full name; PasteVariables walks the same members to restore them.
            ArrayList temp = new ArrayList();

            foreach (CMMPASVarsT.ITypeCamListItemT item in Params.CamMotionPlanData.CamTable.CamList)
            {
                temp.Add(new CopyPasteVariable(item.Name.FullName, this.ServiceProvider.GlobalVariables[item.Name.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.MotionLaw.FullName, this.ServiceProvider.GlobalVariables[item.MotionLaw.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.CyclesPerMinute.FullName, this.ServiceProvider.GlobalVariables[item.CyclesPerMinute.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.CycleTime.FullName, this.ServiceProvider.GlobalVariables[item.CycleTime.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.MaxPosition.FullName, this.ServiceProvider.GlobalVariables[item.MaxPosition.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.Points.FullName, this.ServiceProvider.GlobalVariables[item.Points.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.Offset.FullName, this.ServiceProvider.GlobalVariables[item.Offset.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.SMin.FullName, this.ServiceProvider.GlobalVariables[item.SMin.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.SMax.FullName, this.ServiceProvider.GlobalVariables[item.SMax.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.VMin.FullName, this.ServiceProvider.GlobalVariables[item.VMin.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.VMax.FullName, this.ServiceProvider.GlobalVariables[item.VMax.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.AMin.FullName, this.ServiceProvider.GlobalVariables[item.AMin.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.AMax.FullName, this.ServiceProvider.GlobalVariables[item.AMax.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.MasterNominalValue.FullName, this.ServiceProvider.GlobalVariables[item.MasterNominalValue.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.Comment.FullName, this.ServiceProvider.GlobalVariables[item.Comment.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.NolteData.FullName, this.ServiceProvider.GlobalVariables[item.NolteData.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.DisplayEnable.FullName, this.ServiceProvider.GlobalVariables[item.DisplayEnable.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.Mode.FullName, this.ServiceProvider.GlobalVariables[item.Mode.FullName].Value.StringValue));
                temp.Add(new CopyPasteVariable(item.CamListMask.FullName, this.ServiceProvider.GlobalVariables[item.CamListMask.FullName].Value.StringValue));
            }

            return (CopyPasteVariable[])temp.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// Paste the input variables.
        /// </summary>
        /// <param name="pastedVariables">Data to be pasted.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // The whole paste is rejected when IsPastePossible fails; otherwise the value map is
            // set up before any variable is written by name.
            if (!IsPastePossible(pastedVariables))
                return;

            SetupCopyPasteValueMap(pastedVariables);

            // Writes the same 19 members per cam, in the same order as GetCopyVariables.
            foreach (CMMPASVarsT.ITypeCamListItemT item in Params.CamMotionPlanData.CamTable.CamList)
            {
                PasteValueIntoVariable(item.Name.FullName);
                PasteValueIntoVariable(item.MotionLaw.FullName);
                PasteValueIntoVariable(item.CyclesPerMinute.FullName);
                PasteValueIntoVariable(item.CycleTime.FullName);
                PasteValueIntoVariable(item.MaxPosition.FullName);
                PasteValueIntoVariable(item.Points.FullName);
                PasteValueIntoVariable(item.Offset.FullName);
                PasteValueIntoVariable(item.SMin.FullName);
                PasteValueIntoVariable(item.SMax.FullName);
                PasteValueIntoVariable(item.VMin.FullName);
                PasteValueIntoVariable(item.VMax.FullName);
                PasteValueIntoVariable(item.AMin.FullName);
                PasteValueIntoVariable(item.AMax.FullName);
                PasteValueIntoVariable(item.MasterNominalValue.FullName);
                PasteValueIntoVariable(item.Comment.FullName);
                PasteValueIntoVariable(item.NolteData.FullName);
                PasteValueIntoVariable(item.DisplayEnable.FullName);
                PasteValueIntoVariable(item.Mode.FullName);
                PasteValueIntoVariable(item.CamListMask.FullName);
            }
        }

        private void ClipBoardCopy(object sender, EventArgs e)
        {
            // Copies the whole selected cam item into the shared CamListCopyItem variable; paste
            // later copies it back into whichever row is selected at that time.
            Variable source = Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].GetVar();
            Variable desti = Params.CamMotionPlanData.CamListCopyItem.Item.GetVar();
            desti.GetValueFrom(source);
        }

        private void ClipBoardPaste(object sender, EventArgs e)
        {
            Variable desti = Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].GetVar();
            // The buffered item is marked ValidCourse 1 before copying, so a pasted row never
            // arrives with the value 2 that the exit handler sets after reading editor results.
            Params.CamMotionPlanData.CamListCopyItem.Item.ValidCourse.Value = 1;
            Variable source = Params.CamMotionPlanData.CamListCopyItem.Item.GetVar();
            desti.GetValueFrom(source);
        }

        /// <summary>
        /// Switching from symmetric <-> asymmetric values. Mapping.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DynamicValuesAsymmetricChanged(object sender, EventArgs e)
        {
            // Rebuilds the columns for the new mode, mirrors the minimum values if the table
            // became symmetric, rewraps the cell models for the new columns, and reselects the
            // course row.
            UpdateGridDynamicValues();
            UpdateSymmetricValues();
            UpdateDataGrid();
            SelectRow(null, null);
        }

        /// <summary>
        /// Copy the values to the opposite.
        /// </summary>
        private void UpdateSymmetricValues()
        {
            // In symmetric mode every cam's minimum becomes the negated maximum, so VMax 500 gives
            // VMin -500 and AMax 2000 gives AMin -2000; in asymmetric mode the minima are left as
            // typed.
            if (!Params.CamMotionPlanData.DynamicValuesAsymmetric.Value)
            {
                for (int i = 0; i < CamData.MaxNumberOfCams; i++)
                {
                    double tempV = -Params.CamMotionPlanData.CamTable.CamList[i].VMax.Value;
                    Params.CamMotionPlanData.CamTable.CamList[i].VMin.Value = tempV;
                    double tempA = -Params.CamMotionPlanData.CamTable.CamList[i].AMax.Value;
                    Params.CamMotionPlanData.CamTable.CamList[i].AMin.Value = tempA;
                }
            }
        }

        private void CamMasterIndexChanged(object sender, EventArgs e)
        {
            // Between BeginInit and EndInit the data source and columns are dropped, rebuilt and
            // bound again, so the grid is refilled with the new column set.
            this.sDGCamGrid.BeginInit();

            // clear grid
            this.sDGCamGrid.DataSource = null;
            this.sDGCamGrid.ColumnStyles.Clear();

            UpdateGridDynamicValues();
            this.sDGCamGrid.DataSource = Params.CamMotionPlanData.CamTable.CamList.GetVar().FullName;

            this.sDGCamGrid.EndInit();
        }

        /// <summary>
        /// Update the values in the Grid.
        /// </summary>
        private void UpdateGridDynamicValues()
        {
            // Reads the two mode flags once; the virtual master flag decides whether the
            // MasterNominalValue column is shown.
            bool dynamicValuesAsymmetric = Params.CamMotionPlanData.DynamicValuesAsymmetric.Value;
            bool masterVirtual = Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Virtual;

            // The grid is rebuilt from the fixed column style fields, so the order used here is
            // the visible column order.
            this.sDGCamGrid.ColumnStyles.Clear();

            // setup column style
            this.sDGCamGrid.ColumnStyles.AddRange(new ColumnStyle[] {
                imageStyleValidCourse,
				tBStyleName,
				tBCycleTime,
                tBMaxPosition,
                tBStylePoints});

            if (masterVirtual)
                this.sDGCamGrid.ColumnStyles.Add(tBStyleMasterNominalValue);

            this.sDGCamGrid.ColumnStyles.AddRange(new ColumnStyle[] {
                tBStyleOffset,
                tBStyleSMin,
                tBStyleSMax });

            // Asymmetric mode shows min and max velocity and acceleration with the max captions;
            // symmetric mode shows only VMax and AMax with the plain captions. For example,
            // symmetric mode without a virtual master gives 11 columns: image, Name, CycleTime,
            // MaxPosition, Points, Offset, SMin, SMax, VMax, AMax and Comment.
            if (dynamicValuesAsymmetric)
            {
                tBStyleVMax.Caption = Translations.CamMaxVelocity.ID;
                tBStyleAMax.Caption = Translations.CamMaxAcceleration.ID;

                this.sDGCamGrid.ColumnStyles.AddRange(new ColumnStyle[] {
                    tBStyleVMin,
                    tBStyleVMax,
                    tBStyleAMin,
                    tBStyleAMax,
                    tbComment});
            }
            else
            {
                tBStyleVMax.Caption = Translations.CamVelocity.ID;
                tBStyleAMax.Caption = Translations.CamAcceleration.ID;

                this.sDGCamGrid.ColumnStyles.AddRange(new ColumnStyle[] {
                    tBStyleVMax,
                    tBStyleAMax,
                    tbComment});
            }

            // update column size
            this.sDGCamGrid.ColumnsAutoScale();
        }

        /// <summary>
        /// Focus the selected row.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="e"></param>
        private void SelectRow(string command, CommandEventArgs e)
        {
            // Selects the grid row stored in SelectedCourse, which is already the 1-based grid
            // row, so no offset is needed; the method also serves as the CamSelectRow command
            // handler and is called with null arguments.
            this.sDGCamGrid.SelectAndFocusRow(Params.CamMotionPlanData.SelectedCourse.Value);
        }

        /// <summary>
        /// Store needed parameter in *.cam file.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="e"></param>
        private void StoreCamData(string command, CommandEventArgs e)
        {
            // Writes the data file of each enabled cam and deletes the file of each disabled cam,
            // so the files on disk match DisplayEnable after every store.
            for (int i = 0; i < CamData.MaxNumberOfCams; i++)
            {
                if (Params.CamMotionPlanData.CamTable.CamList[i].DisplayEnable.Value)
                    DM.CreateCamDataFile(i);
                else
                    DM.DeleteCamDataFile(i);
            }
        }

        private void WriteAccessValueChanged(object sender, EventArgs e)
        {
            this.UpdateButtonDownloadEnabled();
        }

        private void UpdateButtonDownloadEnabled()
        {
            // Download is allowed only with write access and at least one cam counted by the
            // communication manager's camLoader; the cast throws if CommManager is of another
            // type.
            this.btnDownloadCamData.Enabled = Params.Drives.Plugin.Status.WriteAccess.Value &&
                (((Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.CmmpAsCommManager)DM.Plugin.CommManager).camLoader.GetCamCount() > 0);
        }

        private void DisplayEnableChanged(object sender, EventArgs e)
        {
            // The sender is the DisplayEnable variable of some cam, but the cleanup below works on
            // the row given by SelectedCourseIndex.
            Variable var = sender as Variable;
            if (var != null)
            {
                // Turning a cam off deletes its data points, clears NolteData and unassigns its
                // CamSelector digital input; turning it on changes no data.
                if (!var.Value.BoolValue)
                {
                    // delete cam data
                    DM.CamData.DeleteDataPoints(SelectedCourseIndex);
                    Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].NolteData.Value = "";
                    Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[SelectedCourseIndex].Mapping.Value = CMMPASVarsT.DigitalInputsEnum.NotAssigned;
                }
                UpdateButtonDownloadEnabled();
                UpdateButtonEditEnabled();
            }
        }

        private void PositionChanging(object sender, VariableChangingEventArgs e)
        {
            // Only a course with ValidCourse 2, which the exit handler sets after reading results,
            // is guarded; any other value lets the change pass without a question.
            int index = SelectedCourseIndex;

            if (Params.CamMotionPlanData.CamTable.CamList[index].ValidCourse.Value == 2)
            {
                // OK discards the data points and NolteData and drops the course to ValidCourse 1;
                // Cancel sets e.Cancel, so MaxPosition keeps its old value.
                if (DM.Plugin.DrivesGuiManager.ShowMessageBox(Translations.CamChangePositionDialog.ID, Translations.CamSettings.ID,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    DM.CamData.DeleteDataPoints(SelectedCourseIndex);
                    Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].NolteData.Value = "";
                    Params.CamMotionPlanData.CamTable.CamList[index].ValidCourse.Value = 1;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void PointsChanging(object sender, VariableChangingEventArgs e)
        {
            // Applies the same guard as PositionChanging to the point count: after OK the data
            // points are deleted and ValidCourse becomes 1, while Cancel keeps the old Points
            // value.
            int index = SelectedCourseIndex;

            if (Params.CamMotionPlanData.CamTable.CamList[index].ValidCourse.Value == 2)
            {
                if (DM.Plugin.DrivesGuiManager.ShowMessageBox(Translations.CamChangePointsDialog.ID, Translations.CamSettings.ID,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // delete cam data
                    DM.CamData.DeleteDataPoints(SelectedCourseIndex);
                    Params.CamMotionPlanData.CamTable.CamList[index].ValidCourse.Value = 1;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void LimitsChanged(object sender, EventArgs e)
        {
            // Each block tests whether the sender's full name contains one limit's full name and
            // picks the matching cam field; when several blocks match, the last one wins. A sender
            // that matches none leaves name null, and the loop then writes nothing.
            Variable source = sender as Variable;

            string name = null;
            double val = 0;

            if (source.FullName.IndexOf(Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.FullName) != -1)
            {
                val = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value;
                name = ".SMin";
            }

            if (source.FullName.IndexOf(Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.FullName) != -1)
            {
                val = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value;
                name = ".SMax";
            }

            if (source.FullName.IndexOf(Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.FullName) != -1)
            {
                val = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.Value;
                name = ".VMin";
            }
            
            if (source.FullName.IndexOf(Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.FullName) != -1)
            {
                val = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
                name = ".VMax";
            }

            if (source.FullName.IndexOf(Params.Limits.Application.Acceleration.Minimum.FullName) != -1)
            {
                // AMin is filled with the negated application acceleration maximum, so Maximum
                // 3000 gives AMin -3000 in every cam.
                val = -Params.Limits.Application.Acceleration.Maximum.Value;
                name = ".AMin";
            }

            if (source.FullName.IndexOf(Params.Limits.Application.Acceleration.Maximum.FullName) != -1)
            {
                // A change of the maximum first re-runs the Minimum branch, so AMin in every cam
                // follows the new maximum before AMax is written.
                LimitsChanged(Params.Limits.Application.Acceleration.Minimum, null);
                val = Params.Limits.Application.Acceleration.Maximum.Value;
                name = ".AMax";
            }

            // Builds each cam's variable name from the list item's full name plus the suffix, such
            // as the item name followed by ".SMin", and writes the limit through GlobalVariables.
            for (int i = 0; (i < CamData.MaxNumberOfCams) && (name != null); i++)
            {
                string tmp = Params.CamMotionPlanData.CamTable.CamList[i].GetVar().FullName + name;
                ServiceProvider.GlobalVariables[tmp].Value = val;
            }
        }

        /// <summary>
        /// Maps a column caption to the column kind passed to SetDefaultsForCamListRow. The numbers
        /// follow the full column order of InitializeComponent with the row header as 0, so
        /// CycleTime is 3 and AMax is 13; any other caption, such as Name or Comment, gives 1.
        /// </summary>
        private int GetCamColumn(string name)
        {
            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.CycleTime.Name)
                return 3;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.MaxPosition.Name)
                return 4;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.Points.Name)
                return 5;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.MasterNominalValue.Name)
                return 6;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.Offset.Name)
                return 7;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.SMin.Name)
                return 8;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.SMax.Name)
                return 9;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.VMin.Name)
                return 10;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.VMax.Name)
                return 11;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.AMin.Name)
                return 12;

            if (name == Params.CamMotionPlanData.CamListEntryItem.Item.AMax.Name)
                return 13;

            return 1;
        }

        /// <summary>
        /// Sets back the value into the key of the item
        /// to default if cell is not a display enable cell.
        /// </summary>
        /// <param name="sender">Grid Control</param>
        /// <param name="e">Event Args (which cell was validated)</param>
        private void CellValidated(object sender, CellEventArgs e)
        {
            // save time, just take the cell
            SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;

            // Column 0 is the row header, which holds no cam value.
            if (cell.Column < 1)
                return;

            // get the cam item position
            int item = cell.Row - 1;

            // check if display enable checkbox is not checked
            if (!Params.CamMotionPlanData.CamTable.CamList[item].DisplayEnable.Value)
            {
                // A cell edited in a disabled row is reset: the column kind selects which defaults
                // SetDefaultsForCamListRow applies to that item.
                int kind = GetCamColumn(((DataCell)cell).DataColumn.Caption);
                CmmpAsDataManager.SetDefaultsForCamListRow(Params, Params.CamMotionPlanData.CamTable.CamList[item], kind);
            }
            else
            {
                // In an enabled row the cell's CustomVModel carries the row mask; a positive mask
                // has the edited column's bit cleared and is stored back as the row's CamListMask.
                CustomVModel v = cell.VisualModel as CustomVModel;

                if (v != null)
                {
                    // take the mask and create a new one
                    if (v.CamListMask > 0)
                    {	
                        int newMask = GetCamListMask(((DataCell)cell).DataColumn.Caption, v.CamListMask);
						
                        Params.CamMotionPlanData.CamTable.CamList[item].CamListMask.Value = (CMMPASVarsT.CamListMaskEnum)(newMask);
                    }
                }
            }
				
            // Rewraps every cell with the current masks and refreshes the button states, since the
            // edit may have changed DisplayEnable, validity or the mask.
            UpdateDataGrid();
				
            // only to be sure that all grid components are updated according to the current 
            // cam mask
            OnFocusRowEntered(null, null);
        }

        /// <summary>
        /// Clears the one bit that belongs to the edited column and keeps the rest; for example,
        /// mask 0x1FFC with a CycleTime edit gives 0x1FF8. A column without a bit here, such as
        /// Name or Comment, returns 0.
        /// </summary>
        private int GetCamListMask(string columnName, int camListMask)
        {
            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.CycleTime.Name)
                return (camListMask & ~(0x00000004));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.MaxPosition.Name)
                return (camListMask & ~(0x00000008));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.Points.Name)
                return (camListMask & ~(0x00000010));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.Offset.Name)
                return (camListMask & ~(0x00000040));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.SMin.Name)
                return (camListMask & ~(0x00000080));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.SMax.Name)
                return (camListMask & ~(0x00000100));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.VMin.Name)
                return (camListMask & ~(0x00000200));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.VMax.Name)
                return (camListMask & ~(0x00000400));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.AMin.Name)
                return (camListMask & ~(0x00000800));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.AMax.Name)
                return (camListMask & ~(0x00001000));

            if (columnName == Params.CamMotionPlanData.CamListEntryItem.Item.MasterNominalValue.Name)
                return (camListMask & ~(0x00000020));

            return 0;
        }

        private void StartCamSwitchEditor()
        {
            // Switches the parent TabControl to its second-to-last tab, so with five tabs index 3
            // is selected; the cast throws if Parent is another kind of control.
            EditorSDK.Forms.TabControl tab = (EditorSDK.Forms.TabControl)this.Parent;
            int count = tab.TabPages.Count;
            tab.SelectedIndex = count - 2;
        }

        /// <summary>
        /// Triggers the operations when this PlugIn is selected.
        /// </summary>
        public override void OnSelection()
        {
            // Refreshes the button states and the selected course from the focused row, rebuilds
            // the columns for the current modes, and then reselects the stored course row.
            base.OnSelection();

            // update the button
            OnFocusRowEntered(null, null);
            this.UpdateGridDynamicValues();
            this.UpdateButtonDownloadEnabled();

            // re-store value back since we do not support selection
            SelectRow(null, null);
        }

        /// <summary>
        /// Starts the Nolte Editor for the selected curve.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Button click event</param>
        private void BtnCourseEditClick(object sender, EventArgs e) 
        {
            EditCourse();
        }

        /// <summary>
        /// Sum up all valid points of all curves and return it
        /// </summary>
        /// <returns>number of valid points of all curves</returns>
        private int GetValidPoints()
        {
            // Adds the points of every course among the first 16 list items that has ValidCourse
            // 2, leaving out the selected course, and then adds the selected course's points
            // whatever its state. For example, other valid courses with 600 and 900 points plus a
            // selected course with 700 give 2200.
            int validPoints = 0;

            for (int i = 0; i < 16; i++)
            {
                if ((Params.CamMotionPlanData.CamTable.CamList[i].ValidCourse.Value == 2) && (i != SelectedCourseIndex))
                {
                    validPoints = validPoints + Params.CamMotionPlanData.CamTable.CamList[i].Points.Value;
                }
            }
            validPoints = validPoints + Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].Points.Value;

            return validPoints;
        }

        private void EditCourse()
        {
            // Refreshes the project path before any path below is built from it.
            DM.CamDesigner.UpdateCamProjectPath();
            string parameters = "";
            string deviceFamilyPath = "\"" + DM.Plugin.DeviceFamilyPath + "\"";
						string camPath = "\"" + DM.CamDesigner.CamProjectPath + "\"";
            string language = "deutsch";

            // the number of valid points of all displayed curves must not exceed 2048 
            int validPoints = GetValidPoints();
            // With the example sum of 2200, restPoints is 1500 and the message is formatted with
            // 548, the number of points still free for the selected course; the editor is not
            // started.
            if (validPoints > 2048)
            {
                string message = ServiceProvider.TransTable.Translate(Translations.CamValidPointOverflow.ID);
                string caption = ServiceProvider.TransTable.Translate(Translations.CamSettings.ID);

                int restPoints = validPoints - Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].Points.Value;
                message = string.Format(message, 2048 - restPoints);

                System.Windows.Forms.MessageBox.Show(DM.Plugin.DrivesGuiManager.FrameworkForm, message, caption, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Any language other than DE passes englisch to the editor.
            if (ServiceProvider.TransTable.CurrentLanguageName != "DE")
            {
                language = "englisch";
            }

             // Create an input file for Nolte.
            DM.CamDesigner.CreateNolteInputFile(SelectedCourseIndex);

            // The command line names the program directory, the environment file, the language,
            // the import and export files and the CSV table target; -ebpimport names the input
            // file written just before.
            parameters += " bewplan ";
            parameters += "-noenv ";
            parameters += "-wininioff ";
            parameters += "-maindir " + deviceFamilyPath + " ";
            parameters += "-env " + deviceFamilyPath + "lib\\omenv.win $DATEN/bewplan.inp $DATEN/bewplan.inp ";
            parameters += "-sprache " + language + " ";
            parameters += "-ebpimport \"" + DM.CamDesigner.NolteInputFile + "\" ";
            parameters += "-ebpexport \"" + DM.CamDesigner.NolteOutputFile + "\" ";
            parameters += "-tabpp \"CSV\" ";
            parameters += "-tab 1 " + camPath + DM.CamDesigner.CamTableFile; 

            // Delete old cam file if it exists
            File.Delete(DM.CamDesigner.CamProjectPath + DM.CamDesigner.CamTableFile);

            // Delete all old files
            DeleteAllFilesWithEnding("*.prot");
            // Removing the .prot and .txt files and the old table file leaves no output of an
            // earlier run in the project folder when results are read after exit.
            DeleteAllFilesWithEnding("*.txt");

            string app = DM.Plugin.DeviceFamilyPath + "cmds\\stdservo.exe";
            // If the executable is missing under the device family path, the user sees the
            // CamNotFound text with that path, and the page stays enabled.
            if (File.Exists(app))
            {
                ProcessStartInfo pInfo = new ProcessStartInfo(app, parameters);

                // The Process object and its Exited subscription are created once; later calls
                // only replace StartInfo, so the handler is never attached twice.
                if (this.processNolteEditor == null)
                {
                    this.processNolteEditor = new Process();
                    this.processNolteEditor.EnableRaisingEvents = true;
                    this.processNolteEditor.Exited += new EventHandler(this.processNolteEditor_Exited);
                }
                this.processNolteEditor.StartInfo = pInfo;
                // Resets the editor's environment files right before each start.
                RefreshNolteEnvironment();
                // After the start, this page and the main control stay disabled until
                // processNolteEditor_Exited or CleanupSP re-enables them.
                this.processNolteEditor.Start();

                // disable features
                this.EnableSettingsView(false);
            }
            else
            {
                string message = ServiceProvider.TransTable.Translate(Translations.CamNotFound.ID);
                string caption = ServiceProvider.TransTable.Translate(Translations.CamSettings.ID);

                System.Windows.Forms.MessageBox.Show(string.Format(message, app), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RefreshNolteEnvironment()
        {
            // Delete files in  bewplan_history
            string delDirectory = DM.Plugin.DeviceFamilyPath + @"getr\daten\bewplan_history";
            // Empties the history folder, removes the lock and temp files under getr\daten, and
            // restores omenv.win from omenv.org, all under the device family path; each step is
            // skipped when its directory or source file is absent.
            string[] delFiles = null;

            if (Directory.Exists(delDirectory))
            {
                delFiles = Directory.GetFiles(delDirectory, "*.*");
                if (delFiles != null)
                {
                    foreach (string file in delFiles)
                    {
                        File.Delete(file);
                    }
                }
            }

            // Delete sperrfile
            string lockFile = DM.Plugin.DeviceFamilyPath + @"getr\daten\sperrfile";
            string tempFile = DM.Plugin.DeviceFamilyPath + @"getr\daten\bplcheck.tmp";
            if (File.Exists(lockFile))
            {
                File.Delete(lockFile);
            }
            if (File.Exists(tempFile))
            {
                File.Delete(tempFile);
            }
            
            // Restore default environment settings 
            string defaultEnvFile = DM.Plugin.DeviceFamilyPath + @"lib\omenv.org";
            string nolteEnvFile = DM.Plugin.DeviceFamilyPath + @"lib\omenv.win";
            if (File.Exists(defaultEnvFile))
            {
                // File.Copy with overwrite fails on a read-only target, so the flag is cleared
                // first; any error in this step is swallowed, and the editor starts with whatever
                // omenv.win exists.
                try
                {
                    if (File.Exists(nolteEnvFile))
                    {
                        // remove readonly attribute
                        FileAttributes attributes = File.GetAttributes(nolteEnvFile);
                        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            // The readonly cannot be set in C# with || (or-Operator) like in C++.
                            attributes = attributes & ~FileAttributes.ReadOnly;
                            File.SetAttributes(nolteEnvFile, attributes);
                        }
                    }
                    File.Copy(defaultEnvFile, nolteEnvFile, true);
                }
                catch (Exception)
                {
                }
            }
        }

        private void DeleteAllFilesWithEnding(string ending)
        {
            // Searches only the top level of the cam project path, which InitSP created;
            // Directory.GetFiles returns an empty array when nothing matches.
            string[] files = Directory.GetFiles(DM.CamDesigner.CamProjectPath, ending);
            if (files != null)
            {
                foreach (string file in files) 
                {
                    File.Delete(file);
                }
            }
        }

        private void EnableSettingsView(bool state)
        {
            // Disables or enables this page and sends MainControlEnable with the same state.
            this.Enabled = state;
            ServiceProvider.SendCommand(Commands.MainControlEnable, new CommandEventArgs(state));
        }

        private void StartCamEditor(string command, CommandEventArgs e)
        {
            EditCourse();
        }

        private void BtnDownloadCamDataClick(object sender, EventArgs e)
        {
            CmmpAsCommManager commMan = DM.Plugin.CommManager as CmmpAsCommManager;
            commMan.DownloadCamData();
        }

        private void OnFocusRowEntered(object sender, RowEventArgs e)
        {
            // Also called with null arguments from several places; UpdateButtonEditEnabled does
            // not use them.
            UpdateButtonEditEnabled();
        }

        private void UpdateButtonEditEnabled()
        {
            // Without a focused row nothing changes, not even SelectedCourse.
            if (this.sDGCamGrid.FocusRow == null)
                return;

            // Stores the focused grid row as SelectedCourse, which makes it the course every
            // handler here works on; editing needs that course enabled and valid, while the
            // asymmetric checkbox needs the whole list valid.
            Params.CamMotionPlanData.SelectedCourse.Value = this.sDGCamGrid.FocusRow.Index;
            System.Boolean displayEnableState = (Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].DisplayEnable.Value) 
                && (Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].GetVar().Valid);
            this.btnStartCourseEdit.Enabled = displayEnableState;

            displayEnableState = Params.CamMotionPlanData.CamTable.CamList.GetVar().Valid;
            this.cBAssymmetrisch.Enabled = displayEnableState;
        }

        protected void OnDoubleClick(object sender, EventArgs e)
        {
            // The dialog receives the list index of the selected course; the button states are
            // refreshed afterwards because the dialog may have changed the entry.
            CamTableEntryDialog.ShowDialog(this.ParentForm, this.ServiceProvider, Params.CamMotionPlanData.SelectedCourse.Value - 1);

            UpdateButtonEditEnabled();
        }

        private void UpdateDataGrid()
        {
            // Every data cell from grid column 2 onward, skipping the header row, the row header
            // and the image column, gets a new CustomVModel built around its current visual model
            // and the CamListMask of list item row - 1.
            for (int row = 1; row < this.sDGCamGrid.RowsCount; row ++)
                for (int column = 2; column < this.sDGCamGrid.ColumnsCount; column ++)
                {
                    int defaultMask = (int)Params.CamMotionPlanData.CamTable.CamList[row - 1].CamListMask.Value;
                    CustomVModel customModel = 
                        new CustomVModel(ServiceProvider, (VModelText)this.sDGCamGrid[row, column].VisualModel, defaultMask);
                    this.sDGCamGrid[row, column].VisualModel = customModel;
                }
        }

        private void OnClearRow(object sender, EventArgs e)
        {
            // The event's Row is used directly as the CamList index; an enabled row is disabled
            // and has its Comment, Name and ValidCourse reset, while an already disabled row is
            // left alone.
            PositionTableRowEventArgs posEvt = e as PositionTableRowEventArgs;
            bool state = Params.CamMotionPlanData.CamTable.CamList[posEvt.Row].DisplayEnable.Value;
            if (state)
            {
                Params.CamMotionPlanData.CamTable.CamList[posEvt.Row].DisplayEnable.Value = false;
                Params.CamMotionPlanData.CamTable.CamList[posEvt.Row].Comment.Value = "";
                Params.CamMotionPlanData.CamTable.CamList[posEvt.Row].Name.Value = "";
                Params.CamMotionPlanData.CamTable.CamList[posEvt.Row].ValidCourse.Value = 0;
            }
        }


        private void OnCellCleared(object sender, CellEventArgs e)
        {
            // Cleanup checkboxes and checkboxes of the current row is true only if last
            // visible cell (DisplayEnable) of the current row have been cleared
            if (this.sDGCamGrid.Selection == null || this.sDGCamGrid.Selection.SelectedRows[0] == null)
                return;

            // The grid row index minus 1 is the list index, and the header row 0 is skipped; only
            // when more than one cell was cleared and the cam is enabled is it disabled,
            // CamDeleteTrace sent and editing blocked.
            int index = this.sDGCamGrid.Selection.SelectedRows[0].Index;
            if (index > 0) 
            {
                if (this.sDGCamGrid.Selection.GetCellsPositions().Count > 1) 
                {
                    if (Params.CamMotionPlanData.CamTable.CamList[index - 1].DisplayEnable.Value) 
                    {
                        Params.CamMotionPlanData.CamTable.CamList[index - 1].DisplayEnable.Value = false;

                        ServiceProvider.SendCommand(Commands.CamDeleteTrace, null);

                        btnStartCourseEdit.Enabled = false;
                    }
                }
            }
        }

        private void processNolteEditor_Exited(object sender, EventArgs e)
        {
            // Exited is raised on a worker thread, so the handler re-posts itself to the UI thread
            // before touching controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(this.processNolteEditor_Exited));
                return;
            }
            // During CleanupSP the results are not read and the layout is left unchanged.
            if (panelIsClosing) return;
                
            this.EnableSettingsView(true);
            // A successful read of the result files enables download and marks the course with
            // ValidCourse 2, after which the MaxPosition and Points handlers ask before discarding
            // the data; a failed read disables download.
            if (DM.CamDesigner.ReadNolteResultFiles(SelectedCourseIndex))
            {
                this.btnDownloadCamData.Enabled = true;

                Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].ValidCourse.Value = 2;
            
                // restore minimized state of TORNETOR form
                if (DM.Plugin.DrivesGuiManager.FrameworkForm.WindowState == FormWindowState.Minimized)
                    DM.Plugin.DrivesGuiManager.FrameworkForm.WindowState = FormWindowState.Normal;

                // Setting TopMost to true and back to false brings the framework form in front of
                // the editor window without leaving it on top.
                DM.Plugin.DrivesGuiManager.FrameworkForm.TopMost = true;
                DM.Plugin.DrivesGuiManager.FrameworkForm.TopMost = false;
                // Then switches to the second-to-last tab and gives the framework form the focus.
                StartCamSwitchEditor();
                DM.Plugin.DrivesGuiManager.FrameworkForm.Select();
                DM.Plugin.DrivesGuiManager.FrameworkForm.Activate();
            }
            else
            {
                this.btnDownloadCamData.Enabled = false;
            }
        }
    }
}
