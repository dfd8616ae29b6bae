using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
	public partial class ErrorManagementPanel : AxisPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DrivesTable messagesList;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleError;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleNumber;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleReaction;
		private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleErrorControled;
		private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleErrorImmediate;
		private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleIgnore;
		private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleWarning;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.messagesList = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.labelColumnStyleNumber = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			this.labelColumnStyleError = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			this.radioButtonColumnStyleErrorImmediate = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
			this.radioButtonColumnStyleErrorControled = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
			this.radioButtonColumnStyleWarning = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
			this.radioButtonColumnStyleIgnore = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
			this.labelColumnStyleReaction = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			((System.ComponentModel.ISupportInitialize)(this.messagesList)).BeginInit();
			this.SuspendLayout();
			// 
			// messagesList
			// 
			this.messagesList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.messagesList.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.FixedWidthExtended;
			this.messagesList.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleNumber,
            this.labelColumnStyleError,
            this.radioButtonColumnStyleErrorImmediate,
            this.radioButtonColumnStyleErrorControled,
            this.radioButtonColumnStyleWarning,
            this.radioButtonColumnStyleIgnore});
			this.messagesList.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.messagesList.DistanceBorderBottom = 5;
			this.messagesList.DistanceBorderRight = 5;
			this.messagesList.EnableClearRow = true;
			this.messagesList.GridToolTipActive = true;
			this.messagesList.HighlightSelColHeader = true;
			this.messagesList.HighlightSelRowHeader = true;
			this.messagesList.Location = new System.Drawing.Point(8, 8);
			this.messagesList.Name = "messagesList";
			this.messagesList.PositionTableNumbersOffset = 1;
			this.messagesList.RowHeaderColumn.Width = 0;
			this.messagesList.SelectedRowIndexVarName = null;
			this.messagesList.SelectionMode = SourceGrid2.GridSelectionMode.Col;
			this.messagesList.ShowRowHeader = false;
			this.messagesList.Size = new System.Drawing.Size(540, 360);
			this.messagesList.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.OptimalWidth;
			this.messagesList.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.messagesList.TabIndex = 0;
			// 
			// labelColumnStyleNumber
			// 
			this.labelColumnStyleNumber.Editable = false;
			this.labelColumnStyleNumber.MappingName = "ErrorCode";
			this.labelColumnStyleNumber.Width = 30;
			// 
			// labelColumnStyleError
			// 
			this.labelColumnStyleError.Editable = false;
			this.labelColumnStyleError.MappingName = "Name";
			this.labelColumnStyleError.Translate = true;
			this.labelColumnStyleError.Width = 280;
			// 
			// radioButtonColumnStyleErrorImmediate
			// 
			this.radioButtonColumnStyleErrorImmediate.Caption = "Reaction";
			this.radioButtonColumnStyleErrorImmediate.MappingName = "Reaction";
			// 
			// radioButtonColumnStyleErrorControled
			// 
			this.radioButtonColumnStyleErrorControled.Caption = "Reaction";
			this.radioButtonColumnStyleErrorControled.MappingName = "Reaction";
			// 
			// radioButtonColumnStyleWarning
			// 
			this.radioButtonColumnStyleWarning.Caption = "Reaction";
			this.radioButtonColumnStyleWarning.MappingName = "Reaction";
			// 
			// radioButtonColumnStyleIgnore
			// 
			this.radioButtonColumnStyleIgnore.Caption = "Reaction";
			this.radioButtonColumnStyleIgnore.MappingName = "Reaction";
			// 
			// labelColumnStyleReaction
			// 
			this.labelColumnStyleReaction.MappingName = "Reaction";
			this.labelColumnStyleReaction.Translate = true;
			// 
			// ErrorManagementPanel
			// 
			this.Controls.Add(this.messagesList);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ErrorManagementPanel";
			this.Size = new System.Drawing.Size(1002, 687);
			((System.ComponentModel.ISupportInitialize)(this.messagesList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
