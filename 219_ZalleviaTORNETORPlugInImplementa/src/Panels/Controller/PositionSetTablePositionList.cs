/*
 * Shows the position set table's entries as an editable grid page and keeps its columns, cell
 * styling and positioning button in step with parameter variables. UpdateDataGridColumns rebuilds
 * the column layout from the active operation-mode flags and records where the torque column
 * landed. It also gives each mask-carrying column per-row CustomVModel instances that draw a cell
 * in italics while its row's DefaultMask bit is set. Cell edits clear that bit, so the value stops
 * being drawn as a default. Device-state events feed UpdateButtonEnable while the page is
 * selected, and copy/paste and upload/download work on the same list variables.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.PluginAccess.Operation;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller
{
	/// <summary>
	/// Page showing the position list of the position set table.
	/// </summary>
	public class PositionSetTablePositionList : CmmpAsMainPage
	{
		/// <summary>
		/// Pairs a grid column style with the DefaultMask bit that marks its value as a default. A
		/// mask of 0 means the column keeps the grid's own visual model and is never drawn as a
		/// default.
		/// </summary>
		private class ColumnDescription {
			private Zallevia.EditorSDK.Forms.Grid.ColumnStyle columnStyle;
			private int defaultMask;
			public ColumnDescription (Zallevia.EditorSDK.Forms.Grid.ColumnStyle columnStyle, int defaultMask) {
				this.columnStyle = columnStyle;
				this.defaultMask = defaultMask;
			}
			public Zallevia.EditorSDK.Forms.Grid.ColumnStyle ColumnStyle {
				get {
					return this.columnStyle;
				}
			}
			public int DefaultMask {
				get {
					return this.defaultMask;
				}
			}
		}

		/// <summary>
		/// Text visual model for one data cell in a mask-carrying column. It picks its font from
		/// the row's DefaultMask, and ReplaceModel creates a separate instance for every row.
		/// </summary>
		public class CustomVModel : VModelText
		{
			/// <summary>
			/// Not read anywhere in this class. It starts as true.
			/// </summary>
			public bool ShowValue {
				get {
					return showValue;
				}

				set {
					showValue = value;
				}
			}

			/// <summary>
			/// The single bit this column tests and clears in a row's DefaultMask, for example 512
			/// for the torque limitation column.
			/// </summary>
			public int DefaultMask {
				get {
					return defaultMask;
				}
			}

			protected bool showValue = true;

			protected IEditorServiceProvider pluginServiceProvider = null;
			protected int defaultMask;

			/// <summary>
			/// Static fonts built once from the control default font are shared by all instances,
			/// so per-cell font switching allocates no fonts.
			/// </summary>
			private static readonly System.Drawing.Font italicFont = new System.Drawing.Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
			private static readonly System.Drawing.Font regularFont = new System.Drawing.Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

			/// <summary>
			/// Constructor
			/// </summary>
			public CustomVModel(IEditorServiceProvider pluginServiceProvider, VModelText original, int defaultMask)
			{
				// Throws when either argument is null. The formats of the original model are
				// copied so that replacing a cell's model keeps its display, edit format and
				// alignment.
				this.defaultMask = defaultMask;
				if (pluginServiceProvider == null)
				{
					throw new ArgumentNullException("pluginServiceProvider");
				}

				if (original == null)
				{
					throw new ArgumentNullException("original");
				}

				this.pluginServiceProvider = pluginServiceProvider;
				this.DisplayFormat = original.DisplayFormat;
				this.EditFormat = original.EditFormat;
				this.TextAlignment = original.TextAlignment;
			}

			/// <summary>
			/// Gets the font for a specified cell.
			/// </summary>
			/// <param name="cell">The cell to retrieve the font for.</param>
			/// <returns>The font for the specified cell.</returns>
			public override System.Drawing.Font GetCellFont(SourceGrid2.Cells.ICellVirtual cell)
			{
				// The cell must be a DataCell whose Row is 1 or more, since GetDefaultValue reads
				// list entry Row-1.
				bool b = GetDefaultValue(cell as DataCell);
				if (b)
				{
					 // Both fonts are shared by every cell.
					 return italicFont;
				}
				return regularFont;
			}
			
			/// <summary>
			/// Row 0 of the grid is the header, so grid row r maps to list entry r-1. The method
			/// returns true when any bit of this column's mask is set in the entry. For example,
			/// entry mask 6 with column mask 4 gives 6 &amp; 4 = 4, which is greater than 0, so the
			/// cell is italic.
			/// </summary>
			protected bool GetDefaultValue(DataCell dataCell)
			{
				ICMMPASVarsT inst = ParamsAccessor.GetParams(pluginServiceProvider);			
				int mask = (int)inst.CmmpAs.Controller.PositionTable.PositionList[dataCell.Row-1].DefaultMask.Value;
				return ((mask & DefaultMask) > 0);
			}
		}

		#region Private member variables

		/// <summary>
		/// Grid column index of the torque limitation column in the current layout; its cells are
		/// drawn light gray while they display "0" and black otherwise.
		/// </summary>
		private int torqueColumn;

		#endregion // Private member variables
		#region Global objects

		/// <summary>
		/// Grid bound to the position list variable. Its ColumnStyles are replaced wholesale by
		/// UpdateDataGridColumns, so the designer's column order does not survive initialization.
		/// </summary>
		private CmmpAs.Controls.CmmpAsPositionTable positionTable;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle valueColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle commentColumn;
		private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle modeColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle velocityColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle endVelocityColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle accelerationColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle decelerationColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle smoothColumn;
		private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle startOptionColumn;
		private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle seqControlColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle next1Column;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle next2Column;
		private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle ignoreStopColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle startDelayColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle emptyColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle remainingDistanceColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle torqueFeedForwardColumn;
		private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle synchronizedColumn;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle torqueLimitationColumn;
		private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle analogPositioningColumn; 
		private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle cBStyleRotatingDirection;
		
		#endregion // Global objects
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Toggles the DirectPositioningMode variable. Its image reflects the current mode and is
		/// set by UpdateControls.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonDirectPositioningMode;

		public PositionSetTablePositionList() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Unit types let the SDK column styles present these values in the unit kind named
			// here. The mode, combo, checkbox and comment columns get none.
			startDelayColumn.DataStyle.UnitType = "Time";
			this.valueColumn.DataStyle.UnitType = "Position";
			this.torqueLimitationColumn.DataStyle.UnitType = "Percent";
			this.remainingDistanceColumn.DataStyle.UnitType = "Position";
			this.accelerationColumn.DataStyle.UnitType = "Acceleration";
			this.decelerationColumn.DataStyle.UnitType = "Acceleration";
			this.smoothColumn.DataStyle.UnitType = "Percent";
			this.endVelocityColumn.DataStyle.UnitType = "Velocity";
			this.velocityColumn.DataStyle.UnitType = "Velocity";
			this.AutoScroll = false;
		}

        #region Initialization and Finalization

        /// <summary>
        /// Runs once the service provider is available. It wires grid and parameter events, builds
        /// the first column layout, and then subscribes to every entry's Mode so that position
        /// cells refresh when any mode changes.
        /// </summary>
        protected override void InitSP()
		{
			base.InitSP();
			positionTable.UpdatePositioningButton  += new System.EventHandler(this.dataGrid_UpdatePositioningButton);
			positionTable.PositioningClick         += new System.EventHandler(this.dataGrid_PositioningClick);
			positionTable.ClearRow				   += new System.EventHandler(this.positionTable_ClearRow);
			
			// Binds the grid's selected row to the PositionListIndex variable. UpdateButtonEnable
			// and positionTable_DoubleClick read the selection back from that variable.
			positionTable.SelectedRowIndexVarName = Params.Runtime.Plugin.Configuration.PositionListIndex.FullName;

			positionTable.EnableDefaults = true;
			positionTable.EnableClearRow = true;
			Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.ValueChanged += new System.EventHandler(this.SystemOfMeasurementIndex_ValueChanged);
			positionTable.CellValidated           += new SourceGrid2.CellEventHandler(DataModelCell_Validated);
			Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.ValueChanged += new EventHandler(this.RotatingModeChanged);
			Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.ValueChanged += new EventHandler(this.RotatingModeChanged);
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged += new System.EventHandler(this.CamFunctionUsedChanged);
			// Must follow the event wiring above and precede UpdateControls. It builds the columns
			// and the per-row models that the handlers rely on.
			UpdateDataGridColumns();
			UpdateControls();
			for (int index=0; index<Params.CmmpAs.Controller.PositionTable.PositionList.GetCount(); index++)
			{
				ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.PositionTable.PositionList[index].Mode.FullName].ValueChanged += new System.EventHandler(this.PositionListPosition_ValueChanged);
			}
		}

		/// <summary>
		/// Detaches the parameter and CellValidated handlers that InitSP attached, including the
		/// per-entry Mode handlers, before the base cleanup.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.ValueChanged -= new System.EventHandler(this.SystemOfMeasurementIndex_ValueChanged);
			positionTable.CellValidated           -= new SourceGrid2.CellEventHandler(DataModelCell_Validated);
			Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.ValueChanged -= new EventHandler(this.RotatingModeChanged);
			Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.ValueChanged -= new EventHandler(this.RotatingModeChanged);
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged -= new System.EventHandler(this.CamFunctionUsedChanged);
			for (int index=0; index<Params.CmmpAs.Controller.PositionTable.PositionList.GetCount(); index++)
			{
				ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.PositionTable.PositionList[index].Mode.FullName].ValueChanged -= new System.EventHandler(this.PositionListPosition_ValueChanged);
			}
			base.CleanupSP();
		}

		protected override void SetupTranslations()
		{
			// Captions receive translation IDs rather than text. The columns are marked Translate
			// in the designer code.
			torqueLimitationColumn.Caption = Translations.PositionTableTorqueLim.ID;
			smoothColumn.Caption = Translations.PositionTableSmooth.ID;
			decelerationColumn.Caption = Translations.PositionTableDeceleration.ID;
			modeColumn.Caption = Translations.PositionTableMode.ID;
			valueColumn.Caption = Translations.PositionTableValue.ID;
			velocityColumn.Caption = Translations.PositionTableVelocity.ID;
			commentColumn.Caption = Translations.PositionTableComment.ID;
			positionTable.RowHeaderColumn.Caption =  Translations.PositionTableNumber.ID;
			endVelocityColumn.Caption = Translations.PositionTableEndVelocity.ID;
			accelerationColumn.Caption = Translations.PositionTableAcceleration.ID;
			startOptionColumn.Caption = Translations.PositionTableStartOption.ID;
			this.cBStyleRotatingDirection.Caption = Translations.RotatingDirection.ID;
			emptyColumn.Caption = "";
			synchronizedColumn.Caption = Translations.PositionTableSynchronized.ID;
			analogPositioningColumn.Caption = Translations.PositionTableAnalogPositioning.ID;
			seqControlColumn.Caption = Translations.PositionTableSeqControl.ID;
			next1Column.Caption = Translations.PositionTableSetAtNext1.ID;
			next2Column.Caption = Translations.PositionTableSetAtNext2.ID;
			ignoreStopColumn.Caption = Translations.PositionTableIgnoreStop.ID;
			remainingDistanceColumn.Caption = Translations.PositionTableRemainingDist.ID;
			torqueFeedForwardColumn.Caption = Translations.PositionTableTorqueFF.ID;
			startDelayColumn.Caption = Translations.PositionTableStartDelay.ID;
		}

		protected override void SetupHelp()
		{
			// The help file is looked up by this page's runtime type name, and each control gets
			// its own bookmark within it.
			HelpInfo.HelpFile = this.GetType().Name;
			positionTable.HelpInfo.Bookmark = "PositionTable";
			buttonDirectPositioningMode.HelpInfo.Bookmark = "DirectPositioningMode";
		}
		
		/// <summary>
		/// Start activity.
		/// </summary>
		public override void OnSelection()
		{
			// Device-state handlers are attached only while the page is shown. Setting
			// PositionListIndex to 0 selects the first entry, so UpdateButtonEnable can evaluate
			// it at once.
			base.OnSelection ();
			Params.Runtime.Device.State.Mode.Moving.ValueChanged += new System.EventHandler(this.ButtonEnable_ValueChanged);
			Params.Runtime.Device.State.TornetorControlAndOperationEnabled.ValueChanged += new System.EventHandler(this.ButtonEnable_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged += new System.EventHandler(this.Stop_ValueChanged);
			Params.CmmpAs.Controller.PositionTable.PositionList.GetVar().ValueChanged += new System.EventHandler(this.ButtonEnable_ValueChanged);
			Params.Runtime.Device.State.HomingValid.ValueChanged += new System.EventHandler(this.HomingValid_ValueChanged);
			Params.Runtime.Plugin.Configuration.PositionListIndex.Value = 0;
			Params.Runtime.Plugin.Configuration.PositionTableSelected.Value = true;
			Params.Runtime.Device.State.CAMActive.ValueChanged += new System.EventHandler(this.CAMActive_ValueChanged);
			UpdateButtonEnable();
		}

		/// <summary>
		/// Stop activity.
		/// </summary>
		public override void OnDeselection()
		{
			Params.Runtime.Device.State.Mode.Moving.ValueChanged -= new System.EventHandler(this.ButtonEnable_ValueChanged);
			Params.Runtime.Device.State.TornetorControlAndOperationEnabled.ValueChanged -= new System.EventHandler(this.ButtonEnable_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged -= new System.EventHandler(this.Stop_ValueChanged);
			Params.CmmpAs.Controller.PositionTable.PositionList.GetVar().ValueChanged -= new System.EventHandler(this.ButtonEnable_ValueChanged);
			Params.Runtime.Device.State.HomingValid.ValueChanged -= new System.EventHandler(this.HomingValid_ValueChanged);
			Params.Runtime.Plugin.Configuration.PositionListIndex.Value=-1;
			Params.Runtime.Plugin.Configuration.PositionTableSelected.Value = false;
			Params.Runtime.Device.State.CAMActive.ValueChanged -= new System.EventHandler(this.CAMActive_ValueChanged);
			// Leaving the page while a positioning started from this table is running, and not in
			// demo mode, sends StopCommand so the drive does not keep moving unattended.
			if (Params.Runtime.Device.State.Mode.Positioning.Value && positionTable.PositioningButtonActive && !Params.Runtime.Device.State.Mode.DemoMode.Value)
			{
				ServiceProvider.SendCommand("StopCommand", new Zallevia.EditorSDK.CommandEventArgs(null));
			}
			// The base deselection runs last, after the handlers are detached and the selection
			// index is set to -1, which disables the button on the next evaluation.
			base.OnDeselection(); 
		}
	
		#endregion // Initialization and Finalization

        #region Operation data access implementation

        /// <summary>
        /// Each read builds a new adapter with one synchronisation unit per entry index 0 to 254.
        /// Every unit receives the course program, flying saw and analog positioning flags as read
        /// at that moment.
        /// </summary>
        public override TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
		{
			get
			{
				bool is_FlyingSaw = 
					Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.Value;
				bool is_CourseProgram = 
					Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value;
				bool is_AnalogPositioning =
					Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.Value;
				ArrayList synchronisationUnits = new ArrayList();
				for (int i = 0; i < 255; i++)
				{
					synchronisationUnits.Add(new SynchronisationUnitPositionTableEntry(Params, 
						Translations, i, is_CourseProgram, is_FlyingSaw, is_AnalogPositioning));
				}

				 return new TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter(
					Translations.TreeViewPositionTable.ID,
					new string [] {"UploadPagePositionTable"},
					new string [] {"DownloadPagePositionTable"},
					(SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit))
					);
			}
		}

		/// <summary>
		/// Collects 22 variables per list entry, each with its full name and its current string
		/// value. PasteVariables must visit the same names, because pasting looks values up by
		/// name.
		/// </summary>
		public override CopyPasteVariable [] GetCopyVariables()
		{
			ArrayList copyPasteVariables = new ArrayList();
			foreach (CMMPASVarsT.IPositionListItemT listItem in Params.CmmpAs.Controller.PositionTable.PositionList.GetVar())
			{
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Mode.FullName, 
					ServiceProvider.GlobalVariables[listItem.Mode.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Position.FullName, 
					ServiceProvider.GlobalVariables[listItem.Position.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Velocity.FullName, 
					ServiceProvider.GlobalVariables[listItem.Velocity.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Acceleration.FullName, 
					ServiceProvider.GlobalVariables[listItem.Acceleration.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Deceleration.FullName, 
					ServiceProvider.GlobalVariables[listItem.Deceleration.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Smoothing.DisplayValue.FullName, 
					ServiceProvider.GlobalVariables[listItem.Smoothing.DisplayValue.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.StartOption.FullName, 
					ServiceProvider.GlobalVariables[listItem.StartOption.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.RotatingDirection.FullName, 
					ServiceProvider.GlobalVariables[listItem.RotatingDirection.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.SequenceControl.FullName, 
					ServiceProvider.GlobalVariables[listItem.SequenceControl.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Next1.FullName, 
					ServiceProvider.GlobalVariables[listItem.Next1.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Next2.FullName, 
					ServiceProvider.GlobalVariables[listItem.Next2.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.IgnoreStop.FullName, 
					ServiceProvider.GlobalVariables[listItem.IgnoreStop.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.EndVelocity.FullName, 
					ServiceProvider.GlobalVariables[listItem.EndVelocity.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Synchronized.FullName, 
					ServiceProvider.GlobalVariables[listItem.Synchronized.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.SynchronizationMode.FullName, 
					ServiceProvider.GlobalVariables[listItem.SynchronizationMode.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.RemainingDistance.FullName, 
					ServiceProvider.GlobalVariables[listItem.RemainingDistance.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.TorqueFeedForward.FullName, 
					ServiceProvider.GlobalVariables[listItem.TorqueFeedForward.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.TorqueLimitation.FullName, 
					ServiceProvider.GlobalVariables[listItem.TorqueLimitation.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.StartDelay.FullName, 
					ServiceProvider.GlobalVariables[listItem.StartDelay.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.Comment.FullName, 
					ServiceProvider.GlobalVariables[listItem.Comment.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.DisplayEnable.FullName, 
					ServiceProvider.GlobalVariables[listItem.DisplayEnable.FullName].Value.StringValue));
				copyPasteVariables.Add(new CopyPasteVariable(listItem.DefaultMask.FullName, 
					ServiceProvider.GlobalVariables[listItem.DefaultMask.FullName].Value.StringValue));
			}
			return (CopyPasteVariable[])copyPasteVariables.ToArray(typeof(CopyPasteVariable));
		}

		/// <summary>
		/// Does nothing when IsPastePossible rejects the set. Otherwise SetupCopyPasteValueMap
		/// loads the pasted values, and each of the 22 per-entry names listed in GetCopyVariables
		/// is written back.
		/// </summary>
		public override void PasteVariables(CopyPasteVariable [] pastedVariables)
		{
			if (!IsPastePossible(pastedVariables))
				return;

			SetupCopyPasteValueMap(pastedVariables);

			foreach (CMMPASVarsT.IPositionListItemT listItem in Params.CmmpAs.Controller.PositionTable.PositionList.GetVar())
			{
				PasteValueIntoVariable(listItem.Mode.FullName);
				PasteValueIntoVariable(listItem.Position.FullName);
				PasteValueIntoVariable(listItem.Velocity.FullName);
				PasteValueIntoVariable(listItem.Acceleration.FullName);
				PasteValueIntoVariable(listItem.Deceleration.FullName);
				PasteValueIntoVariable(listItem.Smoothing.DisplayValue.FullName);
				PasteValueIntoVariable(listItem.StartOption.FullName);
				PasteValueIntoVariable(listItem.RotatingDirection.FullName);
				PasteValueIntoVariable(listItem.SequenceControl.FullName);
				PasteValueIntoVariable(listItem.Next1.FullName);
				PasteValueIntoVariable(listItem.Next2.FullName);
				PasteValueIntoVariable(listItem.IgnoreStop.FullName);
				PasteValueIntoVariable(listItem.EndVelocity.FullName);
				PasteValueIntoVariable(listItem.Synchronized.FullName);
				PasteValueIntoVariable(listItem.SynchronizationMode.FullName);
				PasteValueIntoVariable(listItem.RemainingDistance.FullName);
				PasteValueIntoVariable(listItem.TorqueFeedForward.FullName);
				PasteValueIntoVariable(listItem.TorqueLimitation.FullName);
				PasteValueIntoVariable(listItem.StartDelay.FullName);
				PasteValueIntoVariable(listItem.Comment.FullName);
				PasteValueIntoVariable(listItem.DisplayEnable.FullName);
				PasteValueIntoVariable(listItem.DefaultMask.FullName);
			}
		}

		#endregion

		/// <summary>
		/// Opsta validnost
		/// </summary>
		public override bool IsValid()
		{
			// Page validity is the validity of the whole position list variable, not of single
			// entries.
			return Params.CmmpAs.Controller.PositionTable.PositionList.GetVar().Valid;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Starts at row 1 because row 0 is the header. Every data row's position cell is
		/// refreshed, because any entry's mode change triggers this handler.
		/// </summary>
		private void PositionListPosition_ValueChanged(object sender, System.EventArgs e)
		{
			for (int row=1; row<positionTable.RowsCount; row++)
			{
				PositionTableHelper.UpdatePositionCell(ServiceProvider, positionTable, row);
			}
		}

		private void ButtonEnable_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonEnable();
		}

		private void Stop_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonEnable();
		}
		
		private void HomingValid_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonEnable();
		}

		/// <summary>
		/// Called by the grid when its selection or positioning state changes, so the button
		/// follows the newly selected entry.
		/// </summary>
		private void dataGrid_UpdatePositioningButton(object sender, System.EventArgs e)
		{
			// the grid also reports its selection while the page is disposed (without its service provider)
			if (ServiceProvider == null) return;
			UpdateButtonEnable();
		}

		/// <summary>
		/// The grid's positioning button acts as a toggle. It stops a running positioning, and
		/// otherwise starts positioning through the Positioning command.
		/// </summary>
		private void dataGrid_PositioningClick(object sender, System.EventArgs e)
		{
			if (Params.Runtime.Device.State.Mode.Positioning.Value)
			{
				ServiceProvider.SendCommand("StopCommand", new Zallevia.EditorSDK.CommandEventArgs(null));
			}
			else
			{
				ServiceProvider.SendCommand(Commands.Positioning, new Zallevia.EditorSDK.CommandEventArgs(null));
			}
		}

		private void buttonDirectPositioningMode_Click(object sender, System.EventArgs e)
		{
			Variable direct = Params.Runtime.Plugin.Configuration.DirectPositioningMode;
			// Inverts the boolean variable and then reloads the button image to match the new
			// value.
			direct.Value = (Variant) (!direct.Value.BoolValue);
			UpdateControls();
		}


		/// <summary>
		/// Attached to ClearRow in InitSP, after the designer attached positionTable_ClearRow_1.
		/// Handlers run in the order they were attached, so this one runs second. It hides the row,
		/// resets its mode to Absolute and empties the comment, but only if DisplayEnable is still
		/// true.
		/// </summary>
		private void positionTable_ClearRow(object sender, System.EventArgs e)
		{
			PositionTableRowEventArgs args = e as PositionTableRowEventArgs;
			Variable display = Params.CmmpAs.Controller.PositionTable.PositionList[args.Row].DisplayEnable;

			if (display.Value == (Variant) true)
			{
				Params.CmmpAs.Controller.PositionTable.PositionList[args.Row].DisplayEnable.Value = false;
				Params.CmmpAs.Controller.PositionTable.PositionList[args.Row].Mode.Value = CMMPASVarsT.PositioningModeEnum.Absolute;
				Params.CmmpAs.Controller.PositionTable.PositionList[args.Row].Comment.Value = "";
			}
		}

		/// <summary>
		/// Column 0 is the row header and is skipped. For an entry that is still hidden, editing
		/// any cell lets SetDefaultsForRowIfRequired fill the row. For a shown entry, the edited
		/// column's bit is removed from DefaultMask, so the value is no longer drawn in italics.
		/// </summary>
		private void DataModelCell_Validated(object sender, SourceGrid2.CellEventArgs e)
		{
			Cell dataCell = ((Cell)e.Cell);
			if (dataCell.Column >= 1)
			{
				int index = dataCell.Row-1;
				if (!Params.CmmpAs.Controller.PositionTable.PositionList[index].DisplayEnable.Value)
				{
					CmmpAsDataManager.SetDefaultsForRowIfRequired(Params, 
						dataCell.Row-1, Params.CmmpAs.Controller.PositionTable.PositionList[dataCell.Row-1], dataCell.Column);
				}
				else
				{
					CustomVModel model = dataCell.VisualModel as CustomVModel;
					if (model != null)
					{
						if (model.DefaultMask > 0)
						{
							// Worked example: entry mask 6 (velocity bit 2 plus acceleration bit
							// 4) and an edit in the velocity column (mask 2) give 6 & ~2 = 4. Only
							// acceleration stays marked as a default.
							int mask = (int)Params.CmmpAs.Controller.PositionTable.PositionList[index].DefaultMask.Value;
							mask &= ~model.DefaultMask;
							Params.CmmpAs.Controller.PositionTable.PositionList[index].DefaultMask.Value = (CMMPASVarsT.DefaultMaskEnum)mask;
						}
					}
				}

				// Grid column 1 is always the mode column, since it is added first. A mode edit
				// changes how the row's position cell must be shown.
				if (dataCell.Column == 1)
				{
					PositionTableHelper.UpdatePositionCell(ServiceProvider, positionTable, dataCell.Row);
				}
			}
			// This check sits outside the column test so the torque cell's gray or black color
			// follows every validated edit.
			if (dataCell.Column == torqueColumn)
			{
				UpdateCellForeColor(e.Cell as DataCell);
			}
		}

		/// <summary>
		/// Wired to the grid's ShowDetails event. The selected entry index is read from
		/// PositionListIndex, and row+1 turns it into a grid row. Validating the mode cell first
		/// fills defaults for a hidden entry before the dialog opens. After the dialog closes, the
		/// torque cell color is updated.
		/// </summary>
		private void positionTable_DoubleClick(object sender, System.EventArgs e)
		{
			int row = Params.Runtime.Plugin.Configuration.PositionListIndex.Value;
 			DataModelCell_Validated(sender, new SourceGrid2.CellEventArgs(positionTable[row+1, 1]));
 			PositionListEntryDialog.ShowDialog(this.ParentForm, ServiceProvider, row);
			UpdateCellForeColor(positionTable[row+1, torqueColumn] as DataCell);			
		}

		private void SystemOfMeasurementIndex_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateDataGridColumns();
		}

		private void positionTable_ShowDefaults(object sender, System.EventArgs e)
		{
			PositionListEntryDefaultsDialog.ShowDialog(this.ParentForm, ServiceProvider);
		}

		/// <summary>
		/// Attached by the designer code, so it runs before positionTable_ClearRow. It clears a
		/// shown entry by sending ClearPositionTableEntry with the entry index.
		/// </summary>
		private void positionTable_ClearRow_1(object sender, System.EventArgs e)
		{
			PositionTableRowEventArgs args = e as PositionTableRowEventArgs;
			Variable display = Params.CmmpAs.Controller.PositionTable.PositionList[args.Row].DisplayEnable;

			if (display.Value == (Variant) true)
			{
				ServiceProvider.SendCommand(Commands.ClearPositionTableEntry, new Zallevia.EditorSDK.CommandEventArgs(args.Row));
			}
		}

		private void CAMActive_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonEnable();
		}

		/// <summary>
		/// Grid column 2 is the value (Position) column. Every row gets its own clone of row 1's
		/// model, and then UpdatePositionCell sets up that row's cell. Row 1 must exist for the
		/// template to be read.
		/// </summary>
		private void InitPositionColumn()
		{
			VModelText template = positionTable[1, 2].VisualModel as VModelText;
			for (int row = 1; row < positionTable.Rows.Count; row++) 
			{
				positionTable[row, 2].VisualModel = (VisualModelBase) template.Clone();
				PositionTableHelper.UpdatePositionCell(ServiceProvider, positionTable, row);
			}
		}

		/// <summary>
		/// Rotating-axis changes in either source can change whether the rotating direction column
		/// is shown, so the layout is rebuilt.
		/// </summary>
		private void RotatingModeChanged(object sender, System.EventArgs e)
		{
			UpdateDataGridColumns();
		}

		private void CamFunctionUsedChanged(object sender, System.EventArgs e)
		{
			UpdateDataGridColumns();
		}

		/// <summary>
		/// The previous image is detached and disposed before a new one is loaded, so toggling
		/// repeatedly does not accumulate bitmaps. Magenta pixels in the embedded bitmap become
		/// transparent.
		/// </summary>
		private void UpdateControls()
		{
			if (buttonDirectPositioningMode.Image != null)
			{
				Image old = buttonDirectPositioningMode.Image;
				buttonDirectPositioningMode.Image = null;
				old.Dispose();
			}
			if (Params.Runtime.Plugin.Configuration.DirectPositioningMode.Value)
			{
				Bitmap image = (Bitmap) Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.PositioningModeDirect.bmp"));
				image.MakeTransparent(Color.Magenta);
				buttonDirectPositioningMode.Image = image;
			}
			else
			{
				Bitmap image = (Bitmap) Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.PositioningModeSimulated.bmp"));
				image.MakeTransparent(Color.Magenta);
				buttonDirectPositioningMode.Image = image;
			}
		}

		/// <summary>
		/// Public and guarded against a missing grid or service provider, because parameter events
		/// can call it at any time. The layout is rebuilt between BeginInit and EndInit with no
		/// data source bound. Rebinding the data source after the styles are added creates the
		/// cells, which ReplaceModel and the color loop then modify.
		/// </summary>
		public void UpdateDataGridColumns ()
		{
			if (positionTable != null && ServiceProvider != null) 
			{
                bool is_CourseProgram =
	                Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value;
                bool is_FlyingSaw =
                    Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.Value;
                bool is_AnalogPositioning =
                    Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.Value;
					        
		        positionTable.BeginInit();
		        positionTable.DataSource = null;
		        positionTable.ColumnStyles.Clear();

				// List position i becomes grid column i+1, because column 0 holds the row numbers.
				// The second argument is the DefaultMask bit for that column: 2, 4, 8, 16, 64,
				// 128, 256, 512 and 1024 for the columns that can carry defaults.
				ArrayList columnList = new ArrayList();

				columnList.Add(new ColumnDescription(modeColumn, 0));
				columnList.Add(new ColumnDescription(valueColumn, 0));
				columnList.Add(new ColumnDescription(velocityColumn, 2));
				columnList.Add(new ColumnDescription(accelerationColumn, 4));
				columnList.Add(new ColumnDescription(decelerationColumn, 8));
				columnList.Add(new ColumnDescription(smoothColumn, 16));
				columnList.Add(new ColumnDescription(this.startOptionColumn, 0)); 
				
				if (CmmpAsLogic.IsDirectionVisible(ServiceProvider))
				{ 
					columnList.Add(new ColumnDescription(cBStyleRotatingDirection, 0));
				}
				if (is_CourseProgram)
				{
				columnList.Add(new ColumnDescription(seqControlColumn, 0));
				columnList.Add(new ColumnDescription(next1Column, 0));
				columnList.Add(new ColumnDescription(next2Column, 0));
				columnList.Add(new ColumnDescription(ignoreStopColumn, 0));
				columnList.Add(new ColumnDescription(endVelocityColumn, 64));
				}
				// The narrow separator column is left out only when both course program and flying
				// saw are in use.
				if ( !(is_CourseProgram && is_FlyingSaw)) 
				{
					columnList.Add(new ColumnDescription(emptyColumn, 0));
				}
				if (is_FlyingSaw) 
				{
					columnList.Add(new ColumnDescription(synchronizedColumn, 0));
				}
				// The mode combo entries of every list entry are adjusted to the analog
				// positioning flag before the columns are bound.
				UpdateModeEnumEntries(is_AnalogPositioning);
				columnList.Add(new ColumnDescription(remainingDistanceColumn, 128));
				columnList.Add(new ColumnDescription(torqueFeedForwardColumn, 256));
				columnList.Add(new ColumnDescription(torqueLimitationColumn, 512));
				columnList.Add(new ColumnDescription(startDelayColumn, 1024));
				columnList.Add(new ColumnDescription(commentColumn, 0));
				
				foreach (ColumnDescription description in columnList)
				{
					positionTable.ColumnStyles.Add(description.ColumnStyle);
				}
				
				positionTable.DataSource = Params.CmmpAs.Controller.PositionTable.PositionList.GetVar().FullName;
				positionTable.EndInit();

				// Example: without the direction column, course program or flying saw, the list
				// holds mode, value, velocity, acceleration, deceleration, smooth, start option,
				// separator, remaining distance, torque feed forward and torque limitation. Torque
				// limitation sits at list index 10, so torqueColumn becomes 11.
				for (int i = 0; i < columnList.Count; i++)
				{
					ColumnDescription description = (ColumnDescription)columnList[i];
					if (description.ColumnStyle == torqueLimitationColumn)
					{
						torqueColumn = i+1;
					}
					if (description.DefaultMask > 0) 
					{
						// Runs after EndInit, once cells exist. Because the torque column has mask
						// 512, its cells get per-row models, so UpdateCellForeColor below colors
						// each row separately.
						ReplaceModel(i+1, description.DefaultMask);
					}
				}
				// Must follow ReplaceModel, and the color loop must follow the assignment of
				// torqueColumn. Otherwise the recolor would reach the previous layout's column.
				InitPositionColumn();
				for (int row=1; row<positionTable.RowsCount; row++)
				{
					UpdateCellForeColor(positionTable[row, torqueColumn] as DataCell);
				}
			}
		}

        /// <summary>
        /// Walks every entry of the position list variable, using the count of the complex
        /// variable, and updates that entry's mode enumeration for the analog flag.
        /// </summary>
        private void UpdateModeEnumEntries(bool analogActive) 
        {
        	ArrayVar positionList = Params.CmmpAs.Controller.PositionTable.PositionList.GetVar();
            for (int i=0; i<((ComplexVar)positionList).Count; i++)
            {
            	CMMPASVarsT.TypePositioningModeT mode = Params.CmmpAs.Controller.PositionTable.PositionList[i].Mode;
                PositionTableHelper.UpdateAnalogEnums(ServiceProvider, analogActive, mode);
        	}
		}
		
		/// <summary>
		/// For each data row, a new CustomVModel is built from row 1's model. Row 1 is replaced
		/// first, so later rows copy from row 1's new CustomVModel, whose formats match the
		/// original. Every row ends up with the same formats but its own instance.
		/// </summary>
		private void ReplaceModel(int column, int defaultMask)
		{
			for (int i = 1; i < this.positionTable.RowsCount; i++)
			{
				positionTable[i, column].VisualModel = 
					new CustomVModel(this.ServiceProvider, 
					(VModelText)this.positionTable[1, column].VisualModel, defaultMask);
			}
		}

		/// <summary>
		/// While the drive is moving, the button is enabled and shown active only if that motion is
		/// a positioning or demo mode runs. Any other motion disables it.
		/// </summary>
		private void UpdateButtonEnable()
		{
			if (Params.Runtime.Device.State.Mode.Moving.Value)
			{
				if (!Params.Runtime.Device.State.Mode.Positioning.Value && !Params.Runtime.Device.State.Mode.DemoMode.Value)
				{
					positionTable.PositioningButtonEnable = false;
					positionTable.PositioningButtonActive = false;
				}
				else
				{
					positionTable.PositioningButtonEnable = true;
					positionTable.PositioningButtonActive = true;
				}
			}
			else
			{
				// At rest a start needs a selected entry (index 0 or more) that is valid and
				// shown, homing valid, TORNETOR control enabled, the Stop status set and no active CAM.
				// The button is never active at rest.
				int index = Params.Runtime.Plugin.Configuration.PositionListIndex.Value;
				// A negative index, such as the -1 set on deselection, means no entry is selected,
				// and the button is disabled.
				if (index >= 0)
				{
					bool homingValid = Params.Runtime.Device.State.HomingValid.Value;
					bool tornetorEnabled = Params.Runtime.Device.State.TornetorControlAndOperationEnabled.Value;
					bool varValid = Params.CmmpAs.Controller.PositionTable.PositionList[index].GetVar().Valid;
					bool displayEnable = Params.CmmpAs.Controller.PositionTable.PositionList[index].DisplayEnable.Value;
					bool CAMActive = Params.Runtime.Device.State.CAMActive.Value;
					bool stop = Params.Drives.Device.Status.Stop.Value;
					positionTable.PositioningButtonEnable = 
						tornetorEnabled &&
						stop != false &&
						varValid != false &&
						displayEnable != false &&
						homingValid != false &&
						(CAMActive == false);
					positionTable.PositioningButtonActive = false;
				}
				else
				{
					positionTable.PositioningButtonEnable = false;
					positionTable.PositioningButtonActive = false;
				}
			}
		}

		/// <summary>
		/// Compares the cell's displayed text, not its variable value, so a value shown as exactly
		/// "0" is gray. The color is set on the cell's visual model, so the whole model instance
		/// changes color.
		/// </summary>
		private void UpdateCellForeColor(DataCell dataCell)
		{
			if (dataCell.DisplayText == "0")
			{
				((SourceGrid2.Cells.Virtual.CellVirtual)dataCell).VisualModel.ForeColor =
					Color.LightGray;
			}
			else
			{
				((SourceGrid2.Cells.Virtual.CellVirtual)dataCell).VisualModel.ForeColor =
					Color.Black;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.modeColumn = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.valueColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.velocityColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.commentColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.positionTable = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmpAsPositionTable();
			this.accelerationColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.decelerationColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.smoothColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.startOptionColumn = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.cBStyleRotatingDirection = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.emptyColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.seqControlColumn = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.next1Column = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.next2Column = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.ignoreStopColumn = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
			this.endVelocityColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.synchronizedColumn = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.analogPositioningColumn = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
			this.remainingDistanceColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.torqueFeedForwardColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.torqueLimitationColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.startDelayColumn = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.buttonDirectPositioningMode = new Zallevia.EditorSDK.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.positionTable)).BeginInit();
			this.SuspendLayout();
			// 
			// modeColumn
			// 
			this.modeColumn.Caption = "modeColumn";
			this.modeColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.modeColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.modeColumn.DataStyle.ToolTipText = null;
			this.modeColumn.HeaderStyle.ToolTipText = null;
			this.modeColumn.MappingName = "Mode";
			this.modeColumn.Translate = true;
			this.modeColumn.Width = 70;
			// 
			// valueColumn
			// 
			this.valueColumn.Caption = "valueColumn";
			this.valueColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.valueColumn.DataStyle.ToolTipText = null;
			this.valueColumn.DisplayEnableMapping = "DisplayEnable";
			this.valueColumn.HeaderStyle.ToolTipText = null;
			this.valueColumn.MappingName = "Position";
			this.valueColumn.Translate = true;
			this.valueColumn.Width = 60;
			// 
			// velocityColumn
			// 
			this.velocityColumn.Caption = "velocityColumn";
			this.velocityColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.velocityColumn.DataStyle.ToolTipText = null;
			this.velocityColumn.DisplayEnableMapping = "DisplayEnable";
			this.velocityColumn.HeaderStyle.ToolTipText = null;
			this.velocityColumn.MappingName = "Velocity";
			this.velocityColumn.Translate = true;
			this.velocityColumn.Width = 60;
			// 
			// commentColumn
			// 
			this.commentColumn.Caption = "commentColumn";
			this.commentColumn.DataStyle.ToolTipText = null;
			this.commentColumn.DisplayEnableMapping = "DisplayEnable";
			this.commentColumn.HeaderStyle.ToolTipText = null;
			this.commentColumn.MappingName = "Comment";
			this.commentColumn.Translate = true;
			this.commentColumn.Width = 100;
			// 
			// positionTable
			// 
			this.positionTable.Autosort = false;
			this.positionTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.positionTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.DraggableBoth;
			this.positionTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
																										this.modeColumn,
																										this.valueColumn,
																										this.velocityColumn,
																										this.accelerationColumn,
																										this.decelerationColumn,
																										this.smoothColumn,
																										this.startOptionColumn,
																										this.cBStyleRotatingDirection,
																										this.emptyColumn,
																										this.seqControlColumn,
																										this.next1Column,
																										this.next2Column,
																										this.ignoreStopColumn,
																										this.endVelocityColumn,
																										this.synchronizedColumn,
																										this.analogPositioningColumn,
																										this.remainingDistanceColumn,
																										this.torqueFeedForwardColumn,
																										this.torqueLimitationColumn,
																										this.startDelayColumn,
																										this.commentColumn});
			this.positionTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.ClearSelection;
			this.positionTable.DistanceBorderBottom = 5;
			this.positionTable.DistanceBorderRight = 5;
			this.positionTable.EnableClearRow = true;
			this.positionTable.EnableDefaults = false;
			this.positionTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.positionTable.GridToolTipActive = true;
			this.positionTable.HighlightSelColHeader = true;
			this.positionTable.HighlightSelRowHeader = true;
			this.positionTable.Location = new System.Drawing.Point(40, 8);
			this.positionTable.Name = "positionTable";
			this.positionTable.PositioningButtonActive = false;
			this.positionTable.PositioningButtonCommandActive = null;
			this.positionTable.PositioningButtonCommandInactive = null;
			this.positionTable.PositioningButtonEnable = false;
			this.positionTable.PositioningButtonEnabledVar = null;
			this.positionTable.PositionTableNumbersOffset = 1;
			this.positionTable.RowHeaderColumn.DataHeight = 21;
			this.positionTable.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.positionTable.RowHeaderColumn.DisplayEnableMapping = "DisplayEnable";
			this.positionTable.RowHeaderColumn.HeaderHeight = 40;
			this.positionTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.positionTable.RowHeaderColumn.Width = 40;
			this.positionTable.SelectedRowIndexVarName = null;
			this.positionTable.ShowPositioningButton = true;
			this.positionTable.Size = new System.Drawing.Size(1048, 472);
			this.positionTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Animated;
			this.positionTable.SmallImageList = null;
			this.positionTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.positionTable.TabIndex = 0;
			this.positionTable.ClearRow += new System.EventHandler(this.positionTable_ClearRow_1);
			this.positionTable.ShowDefaults += new System.EventHandler(this.positionTable_ShowDefaults);
			this.positionTable.ShowDetails += new System.EventHandler(this.positionTable_DoubleClick);
			// 
			// accelerationColumn
			// 
			this.accelerationColumn.Caption = "accelerationColumn";
			this.accelerationColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.accelerationColumn.DataStyle.ToolTipText = null;
			this.accelerationColumn.DisplayEnableMapping = "DisplayEnable";
			this.accelerationColumn.HeaderStyle.ToolTipText = null;
			this.accelerationColumn.MappingName = "Acceleration";
			this.accelerationColumn.Translate = true;
			this.accelerationColumn.Width = 60;
			// 
			// decelerationColumn
			// 
			this.decelerationColumn.Caption = "decelerationColumn";
			this.decelerationColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.decelerationColumn.DataStyle.ToolTipText = null;
			this.decelerationColumn.DisplayEnableMapping = "DisplayEnable";
			this.decelerationColumn.HeaderStyle.ToolTipText = null;
			this.decelerationColumn.MappingName = "Deceleration";
			this.decelerationColumn.Translate = true;
			this.decelerationColumn.Width = 60;
			// 
			// smoothColumn
			// 
			this.smoothColumn.Caption = "smoothColumn";
			this.smoothColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.smoothColumn.DataStyle.ToolTipText = null;
			this.smoothColumn.DisplayEnableMapping = "DisplayEnable";
			this.smoothColumn.HeaderStyle.ToolTipText = null;
			this.smoothColumn.MappingName = "Smoothing.DisplayValue";
			this.smoothColumn.Translate = true;
			this.smoothColumn.Width = 60;
			// 
			// startOptionColumn
			// 
			this.startOptionColumn.Caption = "startOptionColumn";
			this.startOptionColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.startOptionColumn.DataStyle.ToolTipText = null;
			this.startOptionColumn.DisplayEnableMapping = "DisplayEnable";
			this.startOptionColumn.HeaderStyle.ToolTipText = null;
			this.startOptionColumn.MappingName = "StartOption";
			this.startOptionColumn.Translate = true;
			this.startOptionColumn.Width = 80;
			// 
			// cBStyleRotatingDirection
			// 
			this.cBStyleRotatingDirection.Caption = "rotatingDirectionColumn";
			this.cBStyleRotatingDirection.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.cBStyleRotatingDirection.DataStyle.ToolTipText = null;
			this.cBStyleRotatingDirection.DisplayEnableMapping = "DisplayEnable";
			this.cBStyleRotatingDirection.HeaderStyle.ToolTipText = null;
			this.cBStyleRotatingDirection.MappingName = "RotatingDirection";
			this.cBStyleRotatingDirection.Translate = true;
			this.cBStyleRotatingDirection.Width = 62;
			// 
			// emptyColumn
			// 
			this.emptyColumn.Caption = "\t";
			this.emptyColumn.DataStyle.ToolTipText = null;
			this.emptyColumn.HeaderStyle.ToolTipText = null;
			this.emptyColumn.MappingName = "";
			this.emptyColumn.Width = 3;
			// 
			// seqControlColumn
			// 
			this.seqControlColumn.Caption = "seqControlColumn";
			this.seqControlColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.seqControlColumn.DataStyle.ToolTipText = null;
			this.seqControlColumn.DisplayEnableMapping = "DisplayEnable";
			this.seqControlColumn.HeaderStyle.ToolTipText = null;
			this.seqControlColumn.MappingName = "SequenceControl";
			this.seqControlColumn.Translate = true;
			this.seqControlColumn.Width = 60;
			// 
			// next1Column
			// 
			this.next1Column.Caption = "next1Column";
			this.next1Column.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.next1Column.DataStyle.ToolTipText = null;
			this.next1Column.DisplayEnableMapping = "DisplayEnable";
			this.next1Column.HeaderStyle.ToolTipText = null;
			this.next1Column.MappingName = "Next1";
			this.next1Column.Width = 60;
			// 
			// next2Column
			// 
			this.next2Column.Caption = "next2Column";
			this.next2Column.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.next2Column.DataStyle.ToolTipText = null;
			this.next2Column.DisplayEnableMapping = "DisplayEnable";
			this.next2Column.HeaderStyle.ToolTipText = null;
			this.next2Column.MappingName = "Next2";
			this.next2Column.Width = 60;
			// 
			// ignoreStopColumn
			// 
			this.ignoreStopColumn.Caption = "ignoreStopColumn";
			this.ignoreStopColumn.DataStyle.ToolTipText = null;
			this.ignoreStopColumn.DisplayEnableMapping = "DisplayEnable";
			this.ignoreStopColumn.HeaderStyle.ToolTipText = null;
			this.ignoreStopColumn.MappingName = "IgnoreStop";
			this.ignoreStopColumn.Translate = true;
			this.ignoreStopColumn.Width = 60;
			// 
			// endVelocityColumn
			// 
			this.endVelocityColumn.Caption = "endVelocityColumn";
			this.endVelocityColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.endVelocityColumn.DataStyle.ToolTipText = null;
			this.endVelocityColumn.DisplayEnableMapping = "DisplayEnable";
			this.endVelocityColumn.HeaderStyle.ToolTipText = null;
			this.endVelocityColumn.MappingName = "EndVelocity";
			this.endVelocityColumn.Translate = true;
			this.endVelocityColumn.Width = 60;
			// 
			// synchronizedColumn
			// 
			this.synchronizedColumn.Caption = "synchronizedColumn";
			this.synchronizedColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.synchronizedColumn.DataStyle.ToolTipText = null;
			this.synchronizedColumn.DisplayEnableMapping = "DisplayEnable";
			this.synchronizedColumn.HeaderStyle.ToolTipText = null;
			this.synchronizedColumn.MappingName = "SynchronizationMode";
			this.synchronizedColumn.Translate = true;
			this.synchronizedColumn.Width = 60;
			// 
			// analogPositioningColumn
			// 
			this.analogPositioningColumn.Caption = "analogPositioningColumn";
			this.analogPositioningColumn.DataStyle.ToolTipText = null;
			this.analogPositioningColumn.DisplayEnableMapping = "DisplayEnable";
			this.analogPositioningColumn.HeaderStyle.ToolTipText = null;
			this.analogPositioningColumn.MappingName = "AnalogPositioning";
			this.analogPositioningColumn.Width = 60;
			// 
			// remainingDistanceColumn
			// 
			this.remainingDistanceColumn.Caption = "remainingDistanceColumn";
			this.remainingDistanceColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.remainingDistanceColumn.DataStyle.ToolTipText = null;
			this.remainingDistanceColumn.DisplayEnableMapping = "DisplayEnable";
			this.remainingDistanceColumn.HeaderStyle.ToolTipText = null;
			this.remainingDistanceColumn.MappingName = "RemainingDistance";
			this.remainingDistanceColumn.Translate = true;
			this.remainingDistanceColumn.Width = 65;
			// 
			// torqueFeedForwardColumn
			// 
			this.torqueFeedForwardColumn.Caption = "torqueFeedForwardColumn";
			this.torqueFeedForwardColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.torqueFeedForwardColumn.DataStyle.ToolTipText = null;
			this.torqueFeedForwardColumn.DisplayEnableMapping = "DisplayEnable";
			this.torqueFeedForwardColumn.HeaderStyle.ToolTipText = null;
			this.torqueFeedForwardColumn.MappingName = "TorqueFeedForward";
			this.torqueFeedForwardColumn.Width = 60;
			// 
			// torqueLimitationColumn
			// 
			this.torqueLimitationColumn.Caption = "torqueLimitationColumn";
			this.torqueLimitationColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.torqueLimitationColumn.DataStyle.ToolTipText = null;
			this.torqueLimitationColumn.DisplayEnableMapping = "DisplayEnable";
			this.torqueLimitationColumn.HeaderStyle.ToolTipText = null;
			this.torqueLimitationColumn.MappingName = "TorqueLimitation";
			this.torqueLimitationColumn.Width = 80;
			// 
			// startDelayColumn
			// 
			this.startDelayColumn.Caption = "startDelayColumn";
			this.startDelayColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.startDelayColumn.DataStyle.ToolTipText = null;
			this.startDelayColumn.DisplayEnableMapping = "DisplayEnable";
			this.startDelayColumn.HeaderStyle.ToolTipText = null;
			this.startDelayColumn.MappingName = "StartDelay";
			this.startDelayColumn.Width = 60;
			// 
			// buttonDirectPositioningMode
			// 
			this.buttonDirectPositioningMode.Command = null;
			this.buttonDirectPositioningMode.Location = new System.Drawing.Point(4, 8);
			this.buttonDirectPositioningMode.MouseDownCommand = null;
			this.buttonDirectPositioningMode.MouseUpCommand = null;
			this.buttonDirectPositioningMode.Name = "buttonDirectPositioningMode";
			this.buttonDirectPositioningMode.Size = new System.Drawing.Size(32, 32);
			this.buttonDirectPositioningMode.TabIndex = 1;
			this.buttonDirectPositioningMode.Click += new System.EventHandler(this.buttonDirectPositioningMode_Click);
			// 
			// PositionSetTablePositionList
			// 
			this.Controls.Add(this.buttonDirectPositioningMode);
			this.Controls.Add(this.positionTable);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "PositionSetTablePositionList";
			this.Size = new System.Drawing.Size(1201, 663);
			((System.ComponentModel.ISupportInitialize)(this.positionTable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		
	}
}
