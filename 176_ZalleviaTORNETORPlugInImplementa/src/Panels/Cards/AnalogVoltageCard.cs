using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using SourceGrid2;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;
using Con = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Enums;
using SystemInfo = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.SystemInfo;
using Param = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
	/// <summary>
	/// The option card panel class for the analog voltage card.
	/// </summary>
	public class AnalogVoltageCard : BaseCard
	{
		#region Constructor & Destructor

		/// <summary>
		/// The constructor for the option card panel.
		/// </summary>
		/// <param name="cardConfiguration">The option card configuration.</param>
		public AnalogVoltageCard(OptionCardConfiguration cardConfiguration)
			: base(cardConfiguration)
		{
			// Needed for Windows Form Designer support
			InitializeComponent();

			// Set the help topic for each table
			table.HelpInfo.Bookmark = table.Name;

			// Set the help file and bookmark
			HelpInfo.HelpFile = GetType().Name;

			// Set the picture resource
			this.PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Voltage.bmp";
		}

		/// <summary>
		/// The destructor for the option card panel.
		/// </summary>
		/// <param name="disposing">Determines if all components should be disposed.</param>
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

		#endregion
        
		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor.
		/// The Forms designer might not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.columnName = new TextBoxColumnStyle();
            this.columnMode = new ComboBoxColumnStyle();
            this.columnSensorError = new CheckBoxColumnStyle();
            this.columnComment = new TextBoxColumnStyle();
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
            this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Custom;
            this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] { this.columnName, this.columnMode, this.columnSensorError, this.columnComment });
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
            this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.FillAvailableSpace;
            this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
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
            this.columnMode.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.DropDownStyle;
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
            // AnalogVoltageCard
            // 
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AnalogVoltageCard";
            this.Size = new System.Drawing.Size(1085, 569);
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            this.Controls.SetChildIndex(this.table, 0);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Variables

		// The components container
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The settings table.
		/// </summary>
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable table;

		// The columns
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnName;
		private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle columnMode;
		private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle columnSensorError;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnComment;

		#endregion

		#region Methods

		/// <summary>
		/// Method that initializes static panel calculations in the alternative initialization.
		/// </summary>
		protected override void InitSP()
		{
			// Super call
			base.InitSP();

			// Initialise label strings
			columnName.Caption = "OptionCard_Column_Name";
			columnMode.Caption = "OptionCard_Column_Mode";
			columnSensorError.Caption = "OptionCard_Column_SuppressSensorError";
			columnComment.Caption = "OptionCard_Column_Comment";

			// Set up the settings table
			SetupTable();
		}
		
		/// <summary>
		/// Initializes the settings table.
		/// </summary>
		private void SetupTable()
		{
			const int labelColumn = 0;
			const int sensorErrorColumn = 2;
			
			// The backing configuration list
			ArrayVar cfg = ServiceProvider.GlobalVariables
				[Param.Cmxr.Configuration.OptionCards[CardIndex].AnalogVoltage.ConfigList.Fullname] as ArrayVar;

			// Prevent events
			table.BeginInit();

			// Bind data
			table.DataSource = Param.Cmxr.Configuration.OptionCards[CardIndex].AnalogVoltage.ConfigList.Fullname;

			// Fill the labels
			int input = 0;
			int output = 0;

			foreach (ComplexVar cfgVar in cfg)
			{
				switch ((Con.AnalogEntryType) cfgVar["Type"].Value.IntValue)
				{
					case Con.AnalogEntryType.Input:
						{
							table[input + output + 1, labelColumn].Value = "AI:" + input++;
							break;
						}

					case Con.AnalogEntryType.Output:
						{
							table[input + output + 1, labelColumn].Value = "AO:" + output++;
							break;
						}
				}
			}

			// The visual and data model for the checkbox column
			IVisualModel visualModel = (IVisualModel) table[1, sensorErrorColumn].VisualModel.Clone(false);

			int i;
			ComplexVar var;
			Con.AnalogEntryType type;
			
			// Disable some checkboxes
			for (i = 0; i < cfg.Count; i++)
			{
				var = (ComplexVar) cfg[i];
				type = (Con.AnalogEntryType) var["Type"].Value.IntValue;

				switch (type)
				{
					case Con.AnalogEntryType.Output:
					{
						table[i + 1, sensorErrorColumn].Value = 1;
						table[i + 1, sensorErrorColumn].VisualModel = visualModel;
						table[i + 1, sensorErrorColumn].DataModel = null;
						break;
					}
				}
			}

			// Add a gap between inputs and outputs
			if (input > 0 && output > 0)
			{
				table.Rows.Insert(input + 1);
				table.Rows[input + 1].Height = 5;
			}

			columnComment.Width = 150;

			// Enable events
			table.EndInit();
			table.OnUpdateSize();
		}

		/// <summary>
		/// Overridden for more proper updates.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected override void OnResize(System.EventArgs e)
		{
			if (table != null)
			{
				table.OnUpdateSize();
			}

			base.OnResize(e);
		}

		#endregion
	}
}
