/*
 * Reads a drive's diagnosis memory on demand, turns the raw entries into display rows for a grid,
 * and copies or exports those rows as semicolon-separated text. Pressing Read clears both device
 * containers, sends one or two upload commands depending on the selected type, and collects the
 * non-zero DiagnosisData items into a private list. That list is sorted newest first and written
 * into DiagnosisList, which the grid is bound to. InitSP pads the containers and subscribes three
 * variable events through OnSelection, and CleanupSP removes them through OnDeselection. Going
 * offline or switching the type clears the containers, and any list change re-evaluates whether
 * Copy and Export are enabled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Globalization;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
	public class TransDataDiagControl : CmmpAsUserControl
	{
		// Constants
		private const int MAXIMUM_DIAGNOSIS_ENTRIES = 32;

		// Private definitions
		class DiagnosisEntry : IComparable
		{
			/// <summary>
			/// Holds a copy of one non-zero DiagnosisData item, taken in SaveDiagnosisEntries, so
			/// that in All mode the error entries survive when DiagnosisData is zeroed and refilled
			/// by the warning upload.
			/// </summary>
			private int faultNumber;
			private string additionalInformation;
			private int timestamp;
			private int diagnosis;

			public int FaultNumber
			{
				get { return faultNumber; }
				set { faultNumber = value; }
			}

			public string AdditionalInformation
			{
				get { return additionalInformation; }
				set { additionalInformation = value; }
			}

			public int Timestamp
			{
				get { return timestamp; }
				set { timestamp = value; }
			}

			public int Diagnosis
			{
				get { return diagnosis; }
				set { diagnosis = value; }
			}

			#region IComparable Members

			/// <summary>
			/// Sorts by descending timestamp: with timestamps 5 and 9, the entry with 9 returns -1
			/// against 5, so Sort places it first. Equal timestamps return 0, and List.Sort is not
			/// stable, so ties may come out in any order. A non-DiagnosisEntry argument returns -1.
			/// </summary>
			public int CompareTo(object obj)
			{
				DiagnosisEntry other = obj as DiagnosisEntry;

				if (other == null)
				{
					return -1;
				}

				if (this.Timestamp < other.Timestamp)
				{
					return 1;
				}
				else if (this.Timestamp > other.Timestamp)
				{
					return -1;
				}

				return 0;
			}

			#endregion
		}

		/// <summary>
		/// Written only by UpdateDiagnosisButtons and read by UpdateControlsEnabled to gate Copy
		/// and Export while online.
		/// </summary>
		private Boolean diagnosisDataAvailable = false;
		/// <summary>
		/// Holds one read's results and is cleared at the start of ReadDiagnosisData. After
		/// sorting, index i is written to DiagnosisList item i.
		/// </summary>
		private readonly List<DiagnosisEntry> diagnosisEntries;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public TransDataDiagControl()
		{
			this.InitializeComponent();
			this.diagnosisEntries = new List<DiagnosisEntry>();
		}
		
		/// <summary>
		/// Disposes the designer container, which owns the tool tip provider and the radio buttons
		/// constructed with it, only on an explicit dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void InitSP()
		{
			base.InitSP();

			// Initialise Diagnosis Data and List
			// by default diagnosis Data container has 32 entries, but to be sure add if not already done before
			CMMPASVarsT.ITypeDiagnosisDataT diagnosisDataList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisData;
			// Pads DiagnosisData up to 32 items. When it already has 32 or more, the loop does
			// nothing, and it never removes items.
			for (int i = diagnosisDataList.GetCount(); i < MAXIMUM_DIAGNOSIS_ENTRIES; i++)
			{
				diagnosisDataList.GetVar().AddNew();
			}

			// by default diagnosis container has 64 entries, but to be sure add if not already done before
			CMMPASVarsT.ITypeDiagnosisListT diagnosisList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList;
			// LoadDiagnosisList writes one list item per harvested entry. In All mode two uploads
			// of 32 data items each can yield 32 + 32 = 64 entries, which matches this padding.
			for (int i = diagnosisList.GetCount(); i < 64; i++)
			{
				diagnosisList.GetVar().AddNew();
			}

			// Enable translation of grid content
			this.dataGrid.Translate = true;

			// Initiate data source
			this.dataGrid.DataSource = Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList.GetVar().FullName;

			// Remove the data models of all grid cells
			for (int row = 0; row < this.dataGrid.RowsCount; ++row)
			{
				// Walks whatever rows and columns exist after DataSource was assigned above and
				// sets each cell's DataModel to null.
				for (int col = 0; col < this.dataGrid.ColumnsCount; ++col)
				{
					this.dataGrid[row, col].DataModel = null;
				}
			}

			// Adjust column scale mode
			this.dataGrid.ColumnsAutoScale();

			// Translations
			this.buttonExport.TranslationKey = Translations.DiagnosisMemoryExport.ID;
			this.buttonCopy.TranslationKey = Translations.DrivesDiagnosisMemoryCopy.ID;
			this.buttonRead.TranslationKey = Translations.DrivesDiagnosisMemoryRead.ID;
			this.radioButtonError.TranslationKey = Translations.DiagnosisMemoryError.ID;
			this.radioButtonWarning.TranslationKey = Translations.DiagnosisMemoryWarning.ID;
			this.radioButtonAll.TranslationKey = Translations.DiagnosisMemoryAll.ID;

			// RadioButton group
			this.radioButtonError.GroupVar = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisType.FullName;
			this.radioButtonWarning.GroupVar = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisType.FullName;
			this.radioButtonAll.GroupVar = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisType.FullName;

			// Each group index is the DiagnosisTypeEnum value that ReadDiagnosisData switches on.
			// All three buttons share the same DiagnosisType variable.
			this.radioButtonError.GroupIndex = (int) CMMPASVarsT.DiagnosisTypeEnum.Error;
			this.radioButtonWarning.GroupIndex = (int) CMMPASVarsT.DiagnosisTypeEnum.Warning;
			this.radioButtonAll.GroupIndex = (int) CMMPASVarsT.DiagnosisTypeEnum.All;

			// Set before OnSelection subscribes the DiagnosisType handler further down.
			this.radioButtonAll.Checked = true;

			// Help
			this.dataGrid.HelpInfo.Bookmark = "DiagnosisList";
			// The bookmarks reuse the translation keys, so they must be assigned after those keys
			// above.
			this.buttonCopy.HelpInfo.Bookmark = this.buttonCopy.TranslationKey;
			this.buttonRead.HelpInfo.Bookmark = this.buttonRead.TranslationKey;
			this.radioButtonAll.HelpInfo.Bookmark = this.radioButtonAll.TranslationKey;
			this.radioButtonError.HelpInfo.Bookmark = this.radioButtonError.TranslationKey;
			this.radioButtonWarning.HelpInfo.Bookmark = this.radioButtonWarning.TranslationKey;

			// Tooltips
			this.toolTipProvider.SetToolTip(this.buttonRead, Translations.TooltipDiagnosisRead.ID);
			this.toolTipProvider.SetToolTip(this.buttonCopy, Translations.TooltipDiagnosisCopy.ID);
			this.toolTipProvider.SetToolTip(this.buttonExport, Translations.TooltipDiagnosisExport.ID);

			// Connect plugin varuable events
			this.OnSelection();

			// UpdateDiagnosisButtons runs second and sets Copy and Export from the list contents
			// alone, replacing the online-gated values just set.
			this.UpdateControlsEnabled();
			this.UpdateDiagnosisButtons();
		}

		protected override void CleanupSP()
		{
			// Unsubscribes the handlers added in InitSP before the base cleanup runs.
			this.OnDeselection();

			base.CleanupSP();
		}

		private void Online_ValueChanged(object sender, EventArgs e)
		{
			// Going offline clears both containers and blanks the tooltips. Coming online only
			// re-enables the controls and does not trigger a read.
			Boolean online = this.Params.Drives.Device.Status.Online.Value;

			if (!online)
			{
				this.ClearDiagnosisContainers();
				this.UpdateToolTips();
			}

			this.UpdateControlsEnabled();
		}

		/// <summary>
		/// Shown entries belong to the previous type, so they are discarded and the user must press
		/// Read again.
		/// </summary>
		private void DiagnosisType_ValueChanged(object sender, EventArgs e)
		{
			// Delete old list entries
			this.ClearDiagnosisContainers();

			// Update tooltips with content
			this.UpdateToolTips();
		}

		private void DockableDiagnosisControl_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateDiagnosisButtons();
		}

		/// <summary>
		/// LoadDiagnosisList writes only as many rows as entries were harvested. Clearing first
		/// resets Diagnosis to zero in the rows beyond those.
		/// </summary>
		private void buttonRead_Click(object sender, EventArgs e)
		{
			// Delete old list entries
			this.ClearDiagnosisContainers();

			// Read diagnosis data from device
			this.ReadDiagnosisData();

			// Update tooltips with content
			this.UpdateToolTips();
		}

		private void buttonCopy_Click(object sender, EventArgs e)
		{
			this.CopyToClipboard();
		}

		/// <summary>
		/// The file is written only when the dialog returns OK.
		/// </summary>
		private void buttonExport_Click(object sender, EventArgs e)
		{
			// Show file dialog
			using (SaveFileDialog diag = new SaveFileDialog())
			{
				diag.Filter = this.ServiceProvider.TransTable.Translate(Translations.DiagnosisMemoryExportFilter.ID);
				diag.Title = this.ServiceProvider.TransTable.Translate(Translations.DiagnosisMemoryExportTitle.ID);
				DialogResult result = diag.ShowDialog();

				// Save diagnosis data to file
				if (result == DialogResult.OK)
				{
					this.SaveToFile(diag.FileName);
				}
			}
		}

		/// <summary>
		/// Read diagnosis data from device.
		/// </summary>
		private void ReadDiagnosisData()
		{
			// Clear before evaluation
			this.diagnosisEntries.Clear();

			// Dependent on what diagnosis type is selected to fill diagnosis list
			switch (this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisType.Value)
			{
				// Each upload command is followed at once by SaveDiagnosisEntries, which harvests
				// whatever DiagnosisData holds at that moment.
				case CMMPASVarsT.DiagnosisTypeEnum.Error:
					this.ServiceProvider.SendCommand(Commands.UploadDiagnosisErrors, null);
					this.SaveDiagnosisEntries();
					break;
				case CMMPASVarsT.DiagnosisTypeEnum.Warning:
					this.ServiceProvider.SendCommand(Commands.UploadDiagnosisWarnings, null);
					this.SaveDiagnosisEntries();
					break;
				case CMMPASVarsT.DiagnosisTypeEnum.All:
					this.ServiceProvider.SendCommand(Commands.UploadDiagnosisErrors, null);
					this.SaveDiagnosisEntries();
					// Zeroes DiagnosisData between the two uploads. Without it, items from the
					// error upload that the warning upload does not overwrite would be harvested a
					// second time.
					this.ClearDiagnosisData();
					this.ServiceProvider.SendCommand(Commands.UploadDiagnosisWarnings, null);
					this.SaveDiagnosisEntries();
					break;
			}

			// Set to a fixed value before LoadDiagnosisList, which multiplies every timestamp by
			// it.
			this.Params.Runtime.Device.Data.TransDiagnosisMemory.TimestampResolution.Value = 1000;

			// Setup diagnosis list for visualization
			this.LoadDiagnosisList();
		}

		/// <summary>
		/// Load diagnosis entries to diagnosis list.
		/// </summary>
		private void LoadDiagnosisList()
		{
			// Sort diagnosis entries by timestamp in descending order
			this.diagnosisEntries.Sort();

			// Get timestamp resolution
			int resolution = this.Params.Runtime.Device.Data.TransDiagnosisMemory.TimestampResolution.Value;

			// Entries were sorted first, so Id 1 is the newest entry.
			for (int i = 0; i < this.diagnosisEntries.Count; i++)
			{
				DiagnosisEntry entry = this.diagnosisEntries[i];
				// Row i goes to DiagnosisList item i, so the list must hold at least as many items
				// as there are entries.
				CMMPASVarsT.TypeDiagnosisListT.IItemT listEntry = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList[i];

				// Setup id
				listEntry.Id.Value = i + 1;

				// Setup fault text
				TORNETOR.PlugInBase.Drives.Manager.DeviceError error = ErrorCodeMapping.Instance.GetDeviceError(entry.FaultNumber);

				// Codes the mapping does not know get a dedicated unknown-fault-number key instead
				// of the generic unknown error.
				if (error.TranslationKey == Constants.Errors.Unknown.TranslationKey)
				{
					error = new TORNETOR.PlugInBase.Drives.Manager.DeviceError(Translations.DrivesDiagnosisFaultNumberUnknown.ID);
				}

				// Shows bits 8 to 15 and bits 0 to 3 of the fault number, dropping bits 4 to 7.
				// For example, 0x0A23 gives "10-3 (text)".
				listEntry.FaultText.Value =  string.Format("{0}-{1} ({2})", ((entry.FaultNumber & 0xFF00) >> 8), (entry.FaultNumber & 0x0F), this.ServiceProvider.TransTable.Translate(error.TranslationKey));

				// Setup additional information
				listEntry.AdditionalInformation.Value = entry.AdditionalInformation;

				// Setup timestamp
				Int64 ticks = 10000 * (Int64)entry.Timestamp * resolution;
				// Ticks are 100 ns, so 10000 ticks make 1 ms, and timestamp times resolution is
				// taken as milliseconds. The Int64 cast keeps the product from overflowing int.
				// Example: timestamp 90061 with resolution 1000 gives 90,061,000 ms, which is 1
				// day, 1 h, 1 min, 1 s.
				TimeSpan span = new TimeSpan(ticks);

				// Prints days followed by a literal "t", then two-digit hours, minutes and seconds
				// and three-digit milliseconds. The example above becomes "1t:01:01:01.000".
				listEntry.Timestamp.Value =
				string.Format(CultureInfo.CurrentCulture, "{0:d}t:{1, 2:d2}:{2, 2:d2}:{3, 2:d2}.{4, 3:d3}",
					span.Days, span.Hours, span.Minutes, span.Seconds, span.Milliseconds);

				// Setup diagnosis
				listEntry.Diagnosis.Value = entry.Diagnosis;
			}
		}

		/// <summary>
		/// Clear diagnosis containers.
		/// </summary>
		private void ClearDiagnosisContainers()
		{
			// Resets the raw data first, then the display list.
			this.ClearDiagnosisData();
			this.ClearDiagnosisList();
		}

		/// <summary>
		/// Clear diagnosis list.
		/// </summary>
		private void ClearDiagnosisList()
		{
			CMMPASVarsT.ITypeDiagnosisListT diagnosisList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList;

			foreach (CMMPASVarsT.TypeDiagnosisListT.IItemT item in diagnosisList)
			{
				// Only Diagnosis is reset, and the other fields of each item keep their old text.
				item.Diagnosis.Value = 0;
			}
		}

		/// <summary>
		/// Clear diagnosis data.
		/// </summary>
		private void ClearDiagnosisData()
		{
			CMMPASVarsT.ITypeDiagnosisDataT diagnosisData = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisData;

			foreach (CMMPASVarsT.TypeDiagnosisDataT.IItemT item in diagnosisData)
			{
				// SaveDiagnosisEntries skips items whose Diagnosis is zero, so this makes every
				// slot count as empty.
				item.Diagnosis.Value = 0;
			}
		}

		/// <summary>
		/// Update tool tips of diagnosis list entries.
		/// </summary>
		private void UpdateToolTips()
		{
			CMMPASVarsT.ITypeDiagnosisListT diagnosisList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList;

			for (int i = 0; i < diagnosisList.GetCount(); i++)
			{
				CMMPASVarsT.TypeDiagnosisListT.IItemT item = diagnosisList[i];

				string toolTipText = "";

				// Items without DisplayEnable get an empty tooltip, so text from an earlier read
				// is removed. Item i's tooltip is placed on grid row i+1, column index 3.
				if (item.DisplayEnable.Value)
				{
					toolTipText = item.FaultText.Value;
				}

				// Place tool tip one row below.
				this.dataGrid[i+1, 3].ToolTipText = toolTipText;
			}
		}

		/// <summary>
		/// Appends without clearing, so in All mode the error and warning entries accumulate in one
		/// list. Slots with Diagnosis zero are treated as empty.
		/// </summary>
		private void SaveDiagnosisEntries()
		{
			CMMPASVarsT.ITypeDiagnosisDataT diagnosisDataList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisData;
			
			for (int i = 0; i < diagnosisDataList.GetCount(); i++)
			{
				CMMPASVarsT.TypeDiagnosisDataT.IItemT dataEntry = diagnosisDataList[i];

				if (dataEntry.Diagnosis.Value != 0)
				{
					DiagnosisEntry listEntry = new DiagnosisEntry()
					{
						FaultNumber = dataEntry.FaultNumber.Value,
						AdditionalInformation = dataEntry.AdditionalInformation.Value,
						Timestamp = dataEntry.Timestamp.Value,
						Diagnosis = dataEntry.Diagnosis.Value
					};

					this.diagnosisEntries.Add(listEntry);
				}
			}	
		}

		/// <summary>
		/// Builds a translated header line and then one line per item with DisplayEnable set, in
		/// list order, with fields separated by semicolons.
		/// </summary>
		private string ConvertDiagnosisEntriesToCSV()
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine( 
				string.Format("{0};{1};{2};{3}"
				, Translations.DrivesDiagnosisMemoryId.TranslatedMsg
				, Translations.DrivesDiagnosisMemoryFaultNumber.TranslatedMsg
				, Translations.DiagnosisMemoryParameter.TranslatedMsg
				, Translations.DrivesDiagnosisMemoryTimestamp.TranslatedMsg ));

			CMMPASVarsT.ITypeDiagnosisListT diagnosisList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList;

			for (int i = 0; i < diagnosisList.GetCount(); i++)
			{
				CMMPASVarsT.TypeDiagnosisListT.IItemT item = diagnosisList[i];

				// Only process valid entries
				if (item.DisplayEnable.Value)
				{
					sb.AppendLine(
						string.Format("{0};{1};{2};{3}"
						, item.Id.Value
						, item.FaultText.Value
						, item.AdditionalInformation.Value
						, item.Timestamp.Value ));
				}
			}

			return sb.ToString();
		}

		private void CopyToClipboard()
		{
			string content = this.ConvertDiagnosisEntriesToCSV();

			if (content.Length > 0)
			{
				Clipboard.SetDataObject(content);
			}
		}

		/// <summary>
		/// File.Create replaces any existing file at that path. Closing the writer flushes the text
		/// and closes the underlying stream.
		/// </summary>
		private void SaveToFile(string filename)
		{
			string content = this.ConvertDiagnosisEntriesToCSV();
			
			StreamWriter sw = new StreamWriter(File.Create(filename), Encoding.UTF8);

			sw.Write(content);
			sw.Close();
		}

		/// <summary>
		/// The radio buttons and Read follow the online state alone. Copy and Export also require
		/// that the last check found displayable entries.
		/// </summary>
		private void UpdateControlsEnabled()
		{
			Boolean online = this.Params.Drives.Device.Status.Online.Value;
			this.radioButtonAll.Enabled = online;
			this.radioButtonError.Enabled = online;
			this.radioButtonWarning.Enabled = online;
			this.buttonRead.Enabled = online;
			this.buttonCopy.Enabled = online && this.diagnosisDataAvailable;
			this.buttonExport.Enabled = online && this.diagnosisDataAvailable;
		}

		/// <summary>
		/// Stops at the first item with DisplayEnable set. An all-empty list leaves Copy and Export
		/// disabled.
		/// </summary>
		private void UpdateDiagnosisButtons()
		{
			// Check if list contains valid entries
			this.diagnosisDataAvailable = false;

			CMMPASVarsT.ITypeDiagnosisListT diagnosisList = this.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList;

			foreach (CMMPASVarsT.TypeDiagnosisListT.IItemT item in diagnosisList)
			{
				if (item.DisplayEnable.Value)
				{
					diagnosisDataAvailable = true;
					break;
				}
			}

			// Update buttons accordingly
			this.buttonCopy.Enabled = diagnosisDataAvailable;
			this.buttonExport.Enabled = diagnosisDataAvailable;
		}

		#region IDockableControl Members

		/// <summary>
		/// Pairs with OnDeselection, and each call adds one more subscription for each of the three
		/// handlers.
		/// </summary>
		public void OnSelection()
		{
			Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisType.ValueChanged += new EventHandler(this.DiagnosisType_ValueChanged);
			Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList.GetVar().ValueChanged += new EventHandler(this.DockableDiagnosisControl_ValueChanged);
			this.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);
		}

		public void OnDeselection()
		{
			// Removing a newly created delegate works because delegate equality compares the
			// target and the method.
			Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisType.ValueChanged -= new EventHandler(this.DiagnosisType_ValueChanged);
			Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisList.GetVar().ValueChanged -= new EventHandler(this.DockableDiagnosisControl_ValueChanged);
			this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer container disposed in Dispose. It owns the tool tip provider and the radio
		/// buttons.
		/// </summary>
		private IContainer components;
		private Zallevia.EditorSDK.Forms.Button buttonExport;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonAll;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonWarning;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonError;
		private Zallevia.EditorSDK.Forms.Button buttonCopy;
		private Zallevia.EditorSDK.Forms.Button buttonRead;
		private SDataGrid dataGrid;
		private TextBoxColumnStyle textBoxColumnStyle1;
		private TextBoxColumnStyle textBoxColumnStyle2;
		private TextBoxColumnStyle textBoxColumnStyle3;
		private TextBoxColumnStyle textBoxColumnStyle4;
		private ToolTipProvider toolTipProvider;

		/// <summary>
		/// Builds the layout. Each column style maps a grid column to the DiagnosisList item field
		/// Id, FaultText, AdditionalInformation or Timestamp, shown per DisplayEnable.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
			this.radioButtonAll = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
			this.radioButtonWarning = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonError = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.buttonCopy = new Zallevia.EditorSDK.Forms.Button();
			this.buttonRead = new Zallevia.EditorSDK.Forms.Button();
			this.dataGrid = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
			this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.textBoxColumnStyle4 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButtonAll.Location = new System.Drawing.Point(509, 28);
			this.radioButtonAll.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new System.Drawing.Size(96, 20);
			this.radioButtonAll.TabIndex = 2;
			this.radioButtonAll.Text = "radioButtonAll";
			this.radioButtonAll.TranslationKey = null;
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExport.Command = null;
			this.buttonExport.HelpInfo.Bookmark = "Copy";
			this.buttonExport.Location = new System.Drawing.Point(499, 183);
			this.buttonExport.MouseDownCommand = null;
			this.buttonExport.MouseUpCommand = null;
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(106, 24);
			this.buttonExport.TabIndex = 7;
			this.buttonExport.Text = "buttonExport";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// radioButtonWarning
			// 
			this.radioButtonWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButtonWarning.Location = new System.Drawing.Point(509, 64);
			this.radioButtonWarning.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWarning.Name = "radioButtonWarning";
			this.radioButtonWarning.Size = new System.Drawing.Size(96, 20);
			this.radioButtonWarning.TabIndex = 4;
			this.radioButtonWarning.Text = "radioButtonWarning";
			this.radioButtonWarning.TranslationKey = null;
			// 
			// radioButtonError
			// 
			this.radioButtonError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButtonError.Location = new System.Drawing.Point(509, 46);
			this.radioButtonError.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonError.Name = "radioButtonError";
			this.radioButtonError.Size = new System.Drawing.Size(96, 20);
			this.radioButtonError.TabIndex = 3;
			this.radioButtonError.Text = "radioButtonError";
			this.radioButtonError.TranslationKey = null;
			// 
			// buttonCopy
			// 
			this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCopy.Command = null;
			this.buttonCopy.HelpInfo.Bookmark = "Copy";
			this.buttonCopy.Location = new System.Drawing.Point(499, 153);
			this.buttonCopy.MouseDownCommand = null;
			this.buttonCopy.MouseUpCommand = null;
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(106, 24);
			this.buttonCopy.TabIndex = 6;
			this.buttonCopy.Text = "buttonCopy";
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			// 
			// buttonRead
			// 
			this.buttonRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRead.Command = null;
			this.buttonRead.HelpInfo.Bookmark = "Read";
			this.buttonRead.Location = new System.Drawing.Point(499, 3);
			this.buttonRead.MouseDownCommand = null;
			this.buttonRead.MouseUpCommand = null;
			this.buttonRead.Name = "buttonRead";
			this.buttonRead.Size = new System.Drawing.Size(106, 24);
			this.buttonRead.TabIndex = 5;
			this.buttonRead.Text = "buttonRead";
			this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid.Autosort = false;
			this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataGrid.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.AllAndOptimalSizes;
			this.dataGrid.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2,
            this.textBoxColumnStyle3,
            this.textBoxColumnStyle4});
			this.dataGrid.ContextMenuStyle = ((SourceGrid2.ContextMenuStyle)(32));
			this.dataGrid.GridToolTipActive = true;
			this.dataGrid.HelpInfo.Bookmark = "DiagnosisTable";
			this.dataGrid.Location = new System.Drawing.Point(3, 3);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.RowHeaderColumn.Caption = "";
			this.dataGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.dataGrid.RowHeaderColumn.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
			this.dataGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.dataGrid.RowHeaderColumn.Width = 30;
			this.dataGrid.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			this.dataGrid.ShowRowHeader = false;
			this.dataGrid.Size = new System.Drawing.Size(480, 204);
			this.dataGrid.SmallImageList = null;
			this.dataGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_X) 
            | SourceGrid2.GridSpecialKeys.Ctrl_V) 
            | SourceGrid2.GridSpecialKeys.Ctrl_R) 
            | SourceGrid2.GridSpecialKeys.Ctrl_P) 
            | SourceGrid2.GridSpecialKeys.Ctrl_A) 
            | SourceGrid2.GridSpecialKeys.Delete) 
            | SourceGrid2.GridSpecialKeys.Enter) 
            | SourceGrid2.GridSpecialKeys.Tab) 
            | SourceGrid2.GridSpecialKeys.EscapeKeyRestore) 
            | SourceGrid2.GridSpecialKeys.Control_Cursors)));
			this.dataGrid.TabIndex = 1;
			// 
			// textBoxColumnStyle1
			// 
			this.textBoxColumnStyle1.Caption = "DrivesDiagnosisMemoryId";
			this.textBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle1.DisplayEnableMapping = "DisplayEnable";
			this.textBoxColumnStyle1.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
			this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle1.MappingName = "Id";
			this.textBoxColumnStyle1.Width = 34;
			// 
			// textBoxColumnStyle2
			// 
			this.textBoxColumnStyle2.Caption = "DrivesDiagnosisMemoryFaultNumber";
			this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle2.DisplayEnableMapping = "DisplayEnable";
			this.textBoxColumnStyle2.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
			this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle2.MappingName = "FaultText";
			this.textBoxColumnStyle2.Translate = true;
			this.textBoxColumnStyle2.Width = 200;
			// 
			// textBoxColumnStyle3
			// 
			this.textBoxColumnStyle3.Caption = "DiagnosisMemoryParameter";
			this.textBoxColumnStyle3.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle3.DisplayEnableMapping = "DisplayEnable";
			this.textBoxColumnStyle3.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
			this.textBoxColumnStyle3.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle3.MappingName = "AdditionalInformation";
			this.textBoxColumnStyle3.Width = 120;
			// 
			// textBoxColumnStyle4
			// 
			this.textBoxColumnStyle4.Caption = "DrivesDiagnosisMemoryTimestamp";
			this.textBoxColumnStyle4.DataStyle.ToolTipText = null;
			this.textBoxColumnStyle4.DisplayEnableMapping = "DisplayEnable";
			this.textBoxColumnStyle4.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
			this.textBoxColumnStyle4.HeaderStyle.ToolTipText = null;
			this.textBoxColumnStyle4.MappingName = "Timestamp";
			this.textBoxColumnStyle4.Width = 80;
			// 
			// TransDataDiagControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.radioButtonAll);
			this.Controls.Add(this.radioButtonError);
			this.Controls.Add(this.radioButtonWarning);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.buttonCopy);
			this.Controls.Add(this.buttonRead);
			this.Controls.Add(this.dataGrid);
			this.Name = "TransDataDiagControl";
			this.Size = new System.Drawing.Size(608, 216);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
