/*
 * Option card panel that shows the analog current configuration of one card in a DrivesTable bound
 * to that card's config list. InitSP replaces the column captions with translation keys, then
 * SetupTable labels each row "AI:n" or "AO:n" from the entry's Type field and inserts a thin
 * spacer row when both kinds exist. Resizes are passed on to the table so it refits its container.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using System;
using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
	/// <summary>
	/// Summary description for AnalogCurrentCard.
	/// </summary>
	public class AnalogCurrentCard : BaseCard
	{
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable table;
		#region Variables

		private TextBoxColumnStyle columnName;
		private ComboBoxColumnStyle columnMode;
		private CheckBoxColumnStyle columnSensorError;
		private TextBoxColumnStyle columnComment;

		// The container for the required component designer variable.
		private System.ComponentModel.Container components = null;

		#endregion
		public AnalogCurrentCard(OptionCardConfiguration cardConfiguration)
			: base(cardConfiguration)
		{
			// Required designer variable.
			InitializeComponent();

			// The help bookmark is the table's control name, "table".
			table.HelpInfo.Bookmark = table.Name;

			// The help file is named after the runtime type, here "AnalogCurrentCard".
			HelpInfo.HelpFile = GetType().Name;
			PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Current.bmp";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.columnName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.columnMode = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.columnSensorError = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
			this.columnComment = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
			this.SuspendLayout();
			// 
			// cardPicture
			// 
			this.cardPicture.HelpInfo.Bookmark = "";
			this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
			this.cardPicture.HelpInfo.HelpFile = null;
			this.cardPicture.Name = "cardPicture";
			// 
			// ghostBoxDefaultInfo
			// 
			this.ghostBoxDefaultInfo.Name = "ghostBoxDefaultInfo";
			this.ghostBoxDefaultInfo.TabIndex = 0;
			// 
			// table
			// 
			this.table.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.FillGrid;
			this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.columnName,
            this.columnMode,
            this.columnSensorError,
            this.columnComment});
			this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.table.DistanceBorderBottom = 5;
			this.table.DistanceBorderRight = 5;
			this.table.EnableClearRow = true;
			this.table.EnableDefaults = false;
			this.table.GridToolTipActive = true;
			this.table.HighlightSelColHeader = true;
			this.table.HighlightSelRowHeader = true;
			this.table.Location = new System.Drawing.Point(72, 100);
			this.table.Name = "table";
			this.table.PositionTableNumbersOffset = 1;
			this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.table.RowHeaderColumn.Width = 50;
			this.table.SelectedRowIndexVarName = null;
			this.table.Size = new System.Drawing.Size(504, 360);
			this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.FillContainer;
			this.table.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Tab | SourceGrid2.GridSpecialKeys.Enter) 
            | SourceGrid2.GridSpecialKeys.Arrows) 
            | SourceGrid2.GridSpecialKeys.PageDownUp) 
            | SourceGrid2.GridSpecialKeys.Escape) 
            | SourceGrid2.GridSpecialKeys.C) 
            | SourceGrid2.GridSpecialKeys.V) 
            | SourceGrid2.GridSpecialKeys.X) 
            | SourceGrid2.GridSpecialKeys.Space) 
            | SourceGrid2.GridSpecialKeys.Delete)));
			this.table.TabIndex = 1;
			// 
			// columnName
			// 
			this.columnName.Caption = "Name";
			this.columnName.MappingName = "Name";
			this.columnName.Translate = true;
			this.columnName.Width = 100;
			// 
			// columnMode
			// 
			this.columnMode.Caption = "Mode";
			this.columnMode.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.columnMode.MappingName = "Mode";
			this.columnMode.Translate = true;
			// 
			// columnSensorError
			// 
			this.columnSensorError.Caption = "Suppress\\ Sensor\\ Error";
			this.columnSensorError.MappingName = "SuppressSensorError";
			this.columnSensorError.Translate = true;
			this.columnSensorError.Width = 150;
			// 
			// columnComment
			// 
			this.columnComment.Caption = "Comment";
			this.columnComment.MappingName = "Comment";
			this.columnComment.Translate = true;
			// 
			// AnalogCurrentCard
			// 
			this.Controls.Add(this.table);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "AnalogCurrentCard";
			this.Size = new System.Drawing.Size(1085, 569);
			this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
			this.Controls.SetChildIndex(this.cardPicture, 0);
			this.Controls.SetChildIndex(this.table, 0);
			((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void InitSP()
		{
			base.InitSP();

			columnName.Caption = "OptionCard_Column_Name";
			columnMode.Caption = "OptionCard_Column_Mode";
			columnSensorError.Caption = "OptionCard_Column_SuppressSensorError";
			columnComment.Caption = "OptionCard_Column_Comment";

			// Captions are set first; SetupTable then fills the labels and sizes the table.
			SetupTable();
		}

		private void SetupTable()
		{
			table.BeginInit();

			// Bound by the variable's full name, the same name used to look up the ArrayVar below.
			table.DataSource = Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].AnalogCurrent.ConfigList.Fullname;

			int offsetInput = 0;
			int offsetOutput = 0;

			Zallevia.EditorSDK.Data.ArrayVar configList =
				ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].AnalogCurrent.ConfigList.Fullname] as Zallevia.EditorSDK.Data.ArrayVar;

			// Example: types Input, Input, Output label rows 1, 2 and 3 as "AI:0", "AI:1" and
			// "AO:0". Entries of any other type get no label and advance neither counter.
			foreach(Zallevia.EditorSDK.Data.ComplexVar configItem in configList)
			{
				switch( (Constants.Enums.AnalogEntryType)configItem["Type"].Value.IntValue )
				{
					case Constants.Enums.AnalogEntryType.Input:
						table[offsetInput + offsetOutput + 1, 0].Value = "AI:" + offsetInput++;
						break;

					case Constants.Enums.AnalogEntryType.Output:
						table[offsetInput + offsetOutput + 1, 0].Value = "AO:" + offsetOutput++;
						break;
				}
			}

			if( offsetInput > 0 && offsetOutput > 0 )
			{
				// In the example above, a row is inserted at index 3 and made 5 pixels high,
				// pushing "AO:0" down to row 4. The spacer falls between the groups only when all
				// inputs come before the outputs.
				table.Rows.Insert(offsetInput + 1);
				table.Rows[offsetInput + 1].Height = 5;
			}

			columnComment.Width = 150;

			// done

			table.EndInit();

			// Recomputes the table size after EndInit, since a spacer row may have been added.
			table.OnUpdateSize();
		}

		protected override void OnResize(EventArgs e)
		{
			// NOTE:At designtime, wnen adding or removing a card, this gets called while the InitializeComponent is being executed. 
			//      If resizing, the table is resized prematurely, resulting in a crash. Therefore, we need the null checks.

			if( table		!= null) table.OnUpdateSize();
			
			base.OnResize (e);
		}
	}
}
