/*
 * Shows a modal list of firmware files from the firmware folder, lets the user import or delete
 * files, shows how the selected file rates against each compatibility criterion, and sends a
 * download command for it. The static ShowDialog sets the service provider, the online requirement
 * and the nominal version, then builds one compatibility item per criterion before reading the
 * files. That order matters: reading ends in UpdateApplicabilityControls, which looks up an item
 * for every criterion and throws if one is missing. Each grid row keeps, in column 0, its index
 * into firmwareHeaders, which is how SelectedFirmware maps the focused row back to a header.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Windows.Forms;

	using SourceGrid2;
	using SourceGrid2.Cells;
	using SourceGrid2.VisualModels;
	using SourceLibrary.Drawing;
	using Zallevia.Common;
	using Zallevia.Common.Translation;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Forms.Grid;
	using TableCell = SourceGrid2.Cells.Real.Cell;
	using TableColumn = SourceGrid2.Column;
	using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
	using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
	using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement;
	using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
	using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
	using Classes;
	using Zallevia.TORNETOR.PlugInImplementation.CMAX;
	using Zallevia.TORNETOR.PlugInImplementation.CMAX.Variables;
	using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

	/// <summary>
	/// Dialog for downloading firmware to the drive
	/// </summary>
	public class FirmwareDialog : CMAXBaseDialog
	{
		#region Controls

		private Zallevia.EditorSDK.Forms.GroupBox gbxFirmwareFiles;
		private Zallevia.EditorSDK.Forms.Button btnDownload;
		private Zallevia.EditorSDK.Forms.Button btnCancel;
		private Zallevia.EditorSDK.Forms.Grid.SDataGrid grdFirmwareFiles;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle lcsFileName;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle lcsFirmwareVersion;
		private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle lcsCreationDate;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private LinkLabel btnImport;
		private CMAXFirmwareHeaderCollection firmwareHeaders;
		private LinkLabel btnDelete;
		private Zallevia.EditorSDK.Forms.Label labelFirmwareUpdate;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxCompatibility;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxUpdate;

		#endregion Controls

		#region Constructor

		/// <summary>
		/// Default constructor of FirmwareDialog
		/// </summary>
		public FirmwareDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Init help info
			//
			HelpInfo.Bookmark = GetType().Name;
			HelpInfo.HelpFile = GetType().Name;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>   
        protected override void Dispose(bool disposing)
        {
                // Components in the container are disposed only on an explicit Dispose, not from a
                // finalizer.
                if (disposing)
                {
                        if (components != null)
                        {
                                components.Dispose();
                        }
                }
                base.Dispose(disposing);
        }
		#endregion Constructor

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.gbxFirmwareFiles = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.btnDelete = new System.Windows.Forms.LinkLabel();
			this.btnImport = new System.Windows.Forms.LinkLabel();
			this.grdFirmwareFiles = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
			this.lcsFileName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.lcsFirmwareVersion = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.lcsCreationDate = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.btnDownload = new Zallevia.EditorSDK.Forms.Button();
			this.btnCancel = new Zallevia.EditorSDK.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxUpdate = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelFirmwareUpdate = new Zallevia.EditorSDK.Forms.Label();
			this.groupBoxCompatibility = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.gbxFirmwareFiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdFirmwareFiles)).BeginInit();
			this.groupBoxUpdate.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxFirmwareFiles
			// 
			this.gbxFirmwareFiles.ComponentsEnabled = true;
			this.gbxFirmwareFiles.Controls.Add(this.btnDelete);
			this.gbxFirmwareFiles.Controls.Add(this.btnImport);
			this.gbxFirmwareFiles.Controls.Add(this.grdFirmwareFiles);
			this.gbxFirmwareFiles.Location = new System.Drawing.Point(8, 8);
			this.gbxFirmwareFiles.Name = "gbxFirmwareFiles";
			this.gbxFirmwareFiles.Size = new System.Drawing.Size(424, 168);
			this.gbxFirmwareFiles.TabIndex = 0;
			this.gbxFirmwareFiles.TabStop = false;
			this.gbxFirmwareFiles.Text = "Firmware Files";
			this.gbxFirmwareFiles.TranslationKey = null;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(360, 140);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(52, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.TabStop = true;
			this.btnDelete.Text = "Löschen";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDelete_LinkClicked);
			// 
			// btnImport
			// 
			this.btnImport.LinkColor = System.Drawing.Color.Blue;
			this.btnImport.Location = new System.Drawing.Point(280, 140);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(72, 23);
			this.btnImport.TabIndex = 2;
			this.btnImport.TabStop = true;
			this.btnImport.Text = "Importieren...";
			this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnImport_LinkClicked);
			// 
			// grdFirmwareFiles
			// 
			this.grdFirmwareFiles.Autosort = false;
			this.grdFirmwareFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grdFirmwareFiles.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.FitColumnInDisplayArea;
			this.grdFirmwareFiles.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.lcsFileName,
            this.lcsFirmwareVersion,
            this.lcsCreationDate});
			this.grdFirmwareFiles.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grdFirmwareFiles.GridToolTipActive = true;
			this.grdFirmwareFiles.Location = new System.Drawing.Point(8, 16);
			this.grdFirmwareFiles.Name = "grdFirmwareFiles";
			this.grdFirmwareFiles.RowHeaderColumn.Comparer = null;
			this.grdFirmwareFiles.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.grdFirmwareFiles.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.grdFirmwareFiles.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			this.grdFirmwareFiles.ShowRowHeader = false;
			this.grdFirmwareFiles.Size = new System.Drawing.Size(408, 120);
			this.grdFirmwareFiles.SmallImageList = null;
			this.grdFirmwareFiles.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grdFirmwareFiles.TabIndex = 0;
			this.grdFirmwareFiles.FocusRowEntered += new SourceGrid2.RowEventHandler(this.grdFirmwareFiles_FocusRowEntered);
			// 
			// lcsFileName
			// 
			this.lcsFileName.Caption = "FileName";
			this.lcsFileName.Comparer = null;
			this.lcsFileName.DataStyle.DisplayFormat.ReadOnly = false;
			this.lcsFileName.DataStyle.EditFormat.ReadOnly = false;
			this.lcsFileName.DataStyle.ToolTipText = null;
			this.lcsFileName.Editable = false;
			this.lcsFileName.HeaderStyle.ToolTipText = null;
			this.lcsFileName.MappingName = "FileName";
			this.lcsFileName.Width = 221;
			// 
			// lcsFirmwareVersion
			// 
			this.lcsFirmwareVersion.Caption = "Version";
			this.lcsFirmwareVersion.Comparer = null;
			this.lcsFirmwareVersion.DataStyle.DisplayFormat.ReadOnly = false;
			this.lcsFirmwareVersion.DataStyle.EditFormat.ReadOnly = false;
			this.lcsFirmwareVersion.DataStyle.ToolTipText = null;
			this.lcsFirmwareVersion.Editable = false;
			this.lcsFirmwareVersion.HeaderStyle.ToolTipText = null;
			this.lcsFirmwareVersion.MappingName = "Version";
			this.lcsFirmwareVersion.Width = 60;
			// 
			// lcsCreationDate
			// 
			this.lcsCreationDate.Caption = "CreationDate";
			this.lcsCreationDate.Comparer = null;
			this.lcsCreationDate.DataStyle.DisplayFormat.ReadOnly = false;
			this.lcsCreationDate.DataStyle.EditFormat.ReadOnly = false;
			this.lcsCreationDate.DataStyle.ToolTipText = null;
			this.lcsCreationDate.Editable = false;
			this.lcsCreationDate.HeaderStyle.ToolTipText = null;
			this.lcsCreationDate.MappingName = "CreationDate";
			this.lcsCreationDate.Width = 100;
			// 
			// btnDownload
			// 
			this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDownload.Command = null;
			this.btnDownload.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDownload.Location = new System.Drawing.Point(440, 16);
			this.btnDownload.MouseDownCommand = null;
			this.btnDownload.MouseUpCommand = null;
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(104, 23);
			this.btnDownload.TabIndex = 2;
			this.btnDownload.Text = "Download";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Command = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(440, 48);
			this.btnCancel.MouseDownCommand = null;
			this.btnCancel.MouseUpCommand = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBoxUpdate
			// 
			this.groupBoxUpdate.ComponentsEnabled = true;
			this.groupBoxUpdate.Controls.Add(this.labelFirmwareUpdate);
			this.groupBoxUpdate.Location = new System.Drawing.Point(8, 184);
			this.groupBoxUpdate.Name = "groupBoxUpdate";
			this.groupBoxUpdate.Size = new System.Drawing.Size(424, 48);
			this.groupBoxUpdate.TabIndex = 4;
			this.groupBoxUpdate.TabStop = false;
			this.groupBoxUpdate.Text = "groupBoxUpdate";
			this.groupBoxUpdate.TranslationKey = null;
			// 
			// labelFirmwareUpdate
			// 
			this.labelFirmwareUpdate.DisplayFormat.ReadOnly = false;
			this.labelFirmwareUpdate.Location = new System.Drawing.Point(8, 16);
			this.labelFirmwareUpdate.Name = "labelFirmwareUpdate";
			this.labelFirmwareUpdate.Size = new System.Drawing.Size(408, 23);
			this.labelFirmwareUpdate.TabIndex = 0;
			this.labelFirmwareUpdate.Text = "labelFirmwareUpdate";
			this.labelFirmwareUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFirmwareUpdate.TextVarLink = null;
			this.labelFirmwareUpdate.Translate = false;
			// 
			// groupBoxCompatibility
			// 
			this.groupBoxCompatibility.ComponentsEnabled = true;
			this.groupBoxCompatibility.Location = new System.Drawing.Point(8, 240);
			this.groupBoxCompatibility.Name = "groupBoxCompatibility";
			this.groupBoxCompatibility.Size = new System.Drawing.Size(424, 48);
			this.groupBoxCompatibility.TabIndex = 5;
			this.groupBoxCompatibility.TabStop = false;
			this.groupBoxCompatibility.Text = "groupBoxCompatibility";
			this.groupBoxCompatibility.TranslationKey = null;
			// 
			// FirmwareDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(552, 295);
			this.Controls.Add(this.groupBoxCompatibility);
			this.Controls.Add(this.groupBoxUpdate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.gbxFirmwareFiles);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirmwareDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FirmwareDialog";
			this.gbxFirmwareFiles.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdFirmwareFiles)).EndInit();
			this.groupBoxUpdate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Variables

		/// <summary>
		/// An empty string means no nominal version: every file is listed, and import and delete
		/// are left to the selection. Any other value, including null, filters the grid to that
		/// exact version string and locks import and delete. The setter also rewrites the title, so
		/// "2.1" gives the title followed by " - (2.1)".
		/// </summary>
		string NominalFirmwareVersion
		{
			get
			{
				return m_nominalFirmwareVersion;
			}
			set
			{
				m_nominalFirmwareVersion = value;

				if (value == string.Empty)
				{
					Text = Translations.FirmwareDownloadTitle.TranslatedMsg;
				}
				else
				{
					Text = Translations.FirmwareDownloadTitle.TranslatedMsg + string.Format(CultureInfo.InvariantCulture, " - ({0})", value);
				}
			}
		}
		private string m_nominalFirmwareVersion;

		/// <summary>
		/// When true, the download button also needs the drive to report itself online, as checked
		/// by CheckOnline.
		/// </summary>
		bool OnlineStatusNeeded
		{
			get
			{
				return m_onlineStatusNeeded;
			}
			set
			{
				m_onlineStatusNeeded = value;
			}
		}
		private bool m_onlineStatusNeeded;

		CMAXFirmwareHeader SelectedFirmware
		{
			get
			{
				// Row 0 is the fixed header row, so a count of 1 means the list holds no files.
				if(grdFirmwareFiles.Rows.Count <= 1)
				{
					return (CMAXFirmwareHeader)null;
				}

				if(grdFirmwareFiles.Selection.FocusRow == null)
				{
					return (CMAXFirmwareHeader)null;
				}

				// The focused grid row number differs from the header index once rows are filtered
				// or sorted, so the index stored in column 0 is used instead.
				return firmwareHeaders[GetIndex(grdFirmwareFiles.Selection.FocusRow.Index)];
			}
		}

		CMAXFirmwareHeaderManager FirmwareHeaderManager
		{
			get
			{
				// ServiceProvider must be a CMAXDataManager here, or the cast throws.
				return ((CMAXDataManager)ServiceProvider).CMAXFirmwareHeaderManager;
			}
		}

		string FirmwareFilesPath
		{
			get
			{
				// The same provider must also be a DrivesDataManager; the path it gives is used
				// for reading, importing and deleting files.
				return ((DrivesDataManager)ServiceProvider).FirmwareFilesPath;
			}
		}

		/// <summary>
		/// Created in InitSP; UpdateFirmwareCompatibilityItems and UpdateApplicabilityControls read
		/// its criteria, so it must exist before either runs.
		/// </summary>
		private CMAXFirmwareHeaderTemplate FirmwareHeaderTemplate
		{
			get;
			set;
		}

		#endregion Variables

		#region Setup

		/// <summary>
		/// Initialization serviceProvider related controls
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			FirmwareHeaderTemplate = new CMAXFirmwareHeaderTemplate(ServiceProvider);

			//
			// Init group box
			//
			gbxFirmwareFiles.TranslationKey = Translations.FirmwareDownloadGroupFirmwareFilesAvailable.ID;

			//
			// Columns
			//
			lcsFileName.Caption = Translations.FirmwareDownloadHeaderFileName.ID;
			// Captions receive translation IDs rather than translated text.
			lcsFirmwareVersion.Caption = Translations.FirmwareDownloadHeaderVersion.ID;
			lcsCreationDate.Caption = Translations.FirmwareDownloadHeaderCreationDate.ID;

			//
			// init download button
			//
			btnDownload.TranslationKey = Translations.FirmwareDownloadButtonDownload.ID;

			//
			// init cancel button
			//
			btnCancel.TranslationKey = Translations.FirmwareDownloadButtonCancel.ID;

			//
			// Update group box
			//
			groupBoxUpdate.TranslationKey = Translations.FirmwareDownloadUpdate.ID;

			//
			// Compatibility group box
			//
			groupBoxCompatibility.TranslationKey = Translations.FirmwareDownloadCompatibility.ID;

			// The title and the two LinkLabels, which are plain WinForms controls without a
			// TranslationKey, get already-translated text assigned directly.
			Text = Translations.FirmwareDownloadTitle.TranslatedMsg;
			btnImport.Text = Translations.FirmwareDownloadButtonImport.TranslatedMsg;
			btnDelete.Text = Translations.FirmwareDownloadButtonDelete.TranslatedMsg;

			grdFirmwareFiles.HelpInfo.Bookmark = "FirmwareDownload_FirmwareFiles";
			// The buttons reuse their translation keys as help bookmarks.
			btnDownload.HelpInfo.Bookmark = btnDownload.TranslationKey;
			btnCancel.HelpInfo.Bookmark = btnCancel.TranslationKey;
		}

		private void ReadFirmwareFiles()
		{
			// Replaces the whole collection, so indices stored in earlier grid rows are invalid
			// until the grid is refilled below.
			firmwareHeaders = FirmwareHeaderManager.ReadFirmwareHeaders(FirmwareFilesPath);

			foreach(CMAXFirmwareHeader firmwareHeader in firmwareHeaders)
			{
				// Runs for every header before the grid refresh, which reads IsDownloadable for
				// the selected header.
				firmwareHeader.CalculateDownloadableState(ServiceProvider);
			}

			UpdateFirmwareGrid();
		}

		#endregion Setup

		#region Grid

		/// <summary>
		/// Fill the firmware grid view
		/// </summary>
		public void FillGrid()
		{
			// Clears all data rows but keeps header row 0.
			if(grdFirmwareFiles.RowsCount > 1) grdFirmwareFiles.Rows.RemoveRange(1, grdFirmwareFiles.RowsCount - 1);
            
			int rowCount = 0;

			for(int i = 0; i < firmwareHeaders.Count; i++)
			{
				CMAXFirmwareHeader currentHeader = (CMAXFirmwareHeader)firmwareHeaders[i];

				// Example: with headers [A 1.0, B 2.0, C 1.0] and nominal version "1.0", rows 1
				// and 2 are created holding indices 0 and 2, and B is skipped.
				if((NominalFirmwareVersion != string.Empty) && (currentHeader.FirmwareVersion != NominalFirmwareVersion))
				{
					continue;
				}

				rowCount++;
				grdFirmwareFiles.Rows.Insert(rowCount);
				// Column 0 holds the collection index that GetIndex reads back.
				grdFirmwareFiles[rowCount, 0] = CreateCell(i, typeof(int));
				grdFirmwareFiles[rowCount, 1] = CreateCell(currentHeader.FileName, typeof(string));
				grdFirmwareFiles[rowCount, 2] = CreateCell(currentHeader.FirmwareVersion, typeof(string));
				grdFirmwareFiles[rowCount, 2].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
				grdFirmwareFiles[rowCount, 3] = CreateCell(currentHeader.CreationDate.ToString(), typeof(string));
				grdFirmwareFiles[rowCount, 3].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

				// Tooltips go on columns 1 to 3 only, not on the index column.
				SetToolTipText(rowCount, currentHeader.GetTooltipText(ServiceProvider));
			}

			if(grdFirmwareFiles.RowsCount > 1)
			{
				// The first data row is focused before sorting; the sort then orders all data rows
				// by column 2, the version string, with the ascending flag false.
				grdFirmwareFiles.SelectAndFocusRow(1);
				grdFirmwareFiles.SortRangeRows(new Range(grdFirmwareFiles.FixedRows, 0, grdFirmwareFiles.RowsCount - 1, grdFirmwareFiles.ColumnsCount - 1), 2, false, null);
			}
		}

		/// <summary>
		/// Create Cell for firmware grid view row
		/// </summary>
		private static TableCell CreateCell(object cellValue, Type cellType)
		{
			// Each cell gets its own text visual model and has editing turned off, so the grid
			// stays read-only whatever the column styles say.
			TableCell cell = new TableCell(cellValue, cellType);

			cell.VisualModel = new VModelText();

			// setting cell mode to readonly
			cell.DataModel.EnableEdit = false;

			return cell;
		}

		/// <summary>
		/// Set tool tip text for one row in firmware grid view
		/// </summary>
		private void SetToolTipText(int rowNumber, string toolTipText)
		{
			for(int columnNumber = 1; columnNumber <= 3; columnNumber++) grdFirmwareFiles[rowNumber, columnNumber].ToolTipText = toolTipText;
		}

		#endregion Grid

		#region internal helper

		/// <summary>
		/// Updates files grid, download button and update label
		/// </summary>
		private void UpdateFirmwareGrid()
		{
			FillGrid();
			UpdateApplicabilityControls();
		}

		/// <summary>
		/// Gets index from grid
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <returns></returns>
		private int GetIndex(int rowIndex)
		{
			// Throws if column 0 of that row does not hold a boxed int, which FillGrid guarantees
			// for every data row.
			return (int)grdFirmwareFiles[rowIndex, 0].Value;
		}

		/// <summary>
		/// For all groups in the file, add its user control.
		/// </summary>
		private void UpdateFirmwareCompatibilityItems()
		{
			// Example: with three criteria, items are placed at y = 16, 40 and 64. The group box
			// height is set again on each pass, ending at 48 + 2*24 = 96, and the form height ends
			// at 320 + 48 = 368. With no criteria, the form shrinks to 264 and the group box is
			// hidden.
			if(FirmwareHeaderTemplate.CompatibilityCriteria.HasCriteria)
			{
				var itemNumber = 0;
				foreach(CompatibilityCriteria compatibilityCriteria in FirmwareHeaderTemplate.CompatibilityCriteria.Values)
				{
					FirmwareCompatibilityItem firmwareCompatibilityItem = new FirmwareCompatibilityItem();
					firmwareCompatibilityItem.ServiceProvider = ServiceProvider;
					firmwareCompatibilityItem.VersionTranslationKey = compatibilityCriteria.VersionTranslationKey;
					firmwareCompatibilityItem.VersionValue = compatibilityCriteria.VersionVariable;
					groupBoxCompatibility.Controls.Add(firmwareCompatibilityItem);
					firmwareCompatibilityItem.Location = new Point(8, 16 + (itemNumber * 24));
					groupBoxCompatibility.Size = new Size(groupBoxCompatibility.Width, 48 + (itemNumber * 24));
					Size = new Size(Width, 320 + (itemNumber * 24));
					itemNumber++;
				}
			}
			else
			{
				Size = new Size(Width, 264);
				groupBoxCompatibility.Visible = false;
			}
		}

		#endregion internal helper

		#region Dialog

		/// <summary>
		/// Shows the Dialog as modal dialog
		/// </summary>
		/// <param name="serviceProvider">Service provider of the main application</param>
		/// <returns></returns>
		public static DialogResult ShowDialog(IEditorServiceProvider serviceProvider, bool onlineStatusNeeded, string downloadVersion)
		{
			using(FirmwareDialog dialog = new FirmwareDialog())
			{
				dialog.ServiceProvider = serviceProvider;

				// Both values must be set before the two calls below, because FillGrid and
				// UpdateApplicabilityControls read them.
				dialog.OnlineStatusNeeded = onlineStatusNeeded;
				dialog.NominalFirmwareVersion = downloadVersion;

				dialog.UpdateFirmwareCompatibilityItems();
				dialog.ReadFirmwareFiles();

				// The using block disposes the dialog only after its DialogResult has been read.
				dialog.ShowDialog();

				return dialog.DialogResult;
			}
		}

		#endregion

		#region GUI event handler

		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			ArrayList firmwareParameters = new ArrayList();
			firmwareParameters.Add(SelectedFirmware);
			firmwareParameters.Add(FirmwareFilesPath);
		
			// Disabling the button first means this dialog cannot issue the command a second time.
			btnDownload.Enabled = false;

			// SelectedFirmware is read again here and is not taken from the list built above.
			DialogCommandEventArgs evtArgs = new DialogCommandEventArgs(this, SelectedFirmware);
			
			ServiceProvider.SendCommand("FirmwareDownloadCommand", evtArgs);

			// The command handler must set ReturnValue to a boolean, or this cast throws. True
			// closes the dialog with OK and false with Cancel, overriding the OK that the designer
			// sets on the button.
			DialogResult = ((bool)evtArgs.ReturnValue) ? DialogResult.OK : DialogResult.Cancel;

			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnImport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Opening the file checks it first: an invalid file throws DocumentException
					// before anything is copied. Other exceptions are not caught here.
					FirmwareHeaderManager.OpenDocument(openFileDialog.FileName);

					FileInfo sourceFileInfo = new FileInfo(openFileDialog.FileName);
					string destinationFileName = Path.Combine(FirmwareFilesPath, sourceFileInfo.Name);

					DialogResult dlgres = DialogResult.Yes;

					// Only a name clash asks the user; answering No leaves the folder and the grid
					// unchanged.
					if(File.Exists(destinationFileName))
					{
						dlgres = MessageBox.Show(this, ServiceProvider, Translations.WarningTextFirmwareFileOverwrite.ID,
							Translations.WarningTextFirmwareFileOverwriteCaption.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					}

					if(dlgres == DialogResult.Yes)
					{
						// create firmware path if not exist
						if(!Directory.Exists(FirmwareFilesPath)) Directory.CreateDirectory(FirmwareFilesPath);

						// Overwrites the existing file after the user confirms, then rereads the
						// folder so the new header appears with its downloadable state.
						sourceFileInfo.CopyTo(destinationFileName, true);

						ReadFirmwareFiles();
					}
				}
				catch(DocumentException deex)
				{
					string translatedException = ServiceProvider.TransTable.Translate(deex.Message);
					// A null from Translate means there is no translation, so the raw exception
					// message is shown instead.
					if(translatedException == null) 
					{
						translatedException = deex.Message;
					}

					string msg = Translations.ErrorTextFirmwareFileInvalid.TranslatedMsg + "\n" + translatedException;

					MessageBox.Show(this, ServiceProvider, msg,Translations.ErrorTextFirmwareFileInvalidCaption.ID,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// With no selection the link does nothing, even though it may be enabled.
			if(SelectedFirmware == null) return;

			try
			{
				// The second button, No, is the default, so pressing Enter does not delete.
				DialogResult dlgResult = MessageBox.Show(this, ServiceProvider, Translations.FirmwareDownloadQuestionDelete.ID,
					Translations.FirmwareDownloadQuestionDeleteCaption.ID, MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

				if(dlgResult == DialogResult.Yes)
				{
					string fileName = Path.Combine(FirmwareFilesPath, SelectedFirmware.FileName);
					File.Delete(fileName);
				}

				// Runs on both answers, so the list is reread from disk even when nothing was
				// deleted.
				ReadFirmwareFiles();
			}
			catch(FileNotFoundException)
			{
				// The app MUST NOT display an exception to the user
			}
			catch(UnauthorizedAccessException)
			{
				// no rights to delete -> no write persmission
				MessageBox.Show(this, ServiceProvider, Translations.FirmwareDownloadUnauthorizedAccess.ID,
					Translations.FirmwareDownloadUnauthorizedAccessCaption.ID, MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		private void grdFirmwareFiles_FocusRowEntered(object sender, RowEventArgs e)
		{
			// Compatibility results, the update label and the button states follow the focused
			// row.
			UpdateApplicabilityControls();
		}

		#endregion

		#region Applicability

		private void UpdateApplicabilityControls()
		{
			// Resets everything to the no-selection state first, so nothing from the previously
			// focused file remains visible.
			btnDownload.Enabled = false;
			labelFirmwareUpdate.Text = string.Empty;

			foreach (CompatibilityCriteria criteria in FirmwareHeaderTemplate.CompatibilityCriteria.Values)
			{
				// Throws ArgumentException if a criterion has no item, which is why compatibility
				// items are built before the first call.
				GetFirmwareCompatibilityItem(criteria.VersionTranslationKey).ApplicabilityStateVisible = false;
			}

			if(SelectedFirmware != null)
			{
				foreach (CompatibilityCriteria criteria in FirmwareHeaderTemplate.CompatibilityCriteria.Values)
				{
					CompatibilityCheckResult result = SelectedFirmware.CheckCompatibility(ServiceProvider, criteria.VersionTranslationKey);

					FirmwareCompatibilityItem firmwareCompatibilityItem = GetFirmwareCompatibilityItem(criteria.VersionTranslationKey);
					firmwareCompatibilityItem.ApplicabilityStateVisible = true;
					firmwareCompatibilityItem.ApplicabilityState = result.ApplicabilityState;
					firmwareCompatibilityItem.Info = result.Reason;
				}

				if (SelectedFirmware.IsDownloadable)
				{
					// An empty current firmware version in the template selects the message that
					// names only the new version.
					if(FirmwareHeaderTemplate.FirmwareVersion.Length > 0)
					{
						labelFirmwareUpdate.Text = string.Format(CultureInfo.InvariantCulture,
							Translations.FirmwareDownloadUpdateCompatible.TranslatedMsg,
							FirmwareHeaderTemplate.FirmwareVersion, SelectedFirmware.FirmwareVersion);
					}
					else
					{
						labelFirmwareUpdate.Text = string.Format(CultureInfo.InvariantCulture, 
							Translations.FirmwareDownloadUpdateCompatibleNoCurrentFirmware.TranslatedMsg, 
							SelectedFirmware.FirmwareVersion);
					}
				}
				else
				{
					labelFirmwareUpdate.Text = Translations.FirmwareDownloadUpdateIncompatible.TranslatedMsg;
				}
				
				// A downloadable file still needs CheckOnline to pass before the download button
				// is enabled.
				btnDownload.Enabled = SelectedFirmware.IsDownloadable && CheckOnline();
			}
	
			if (NominalFirmwareVersion == string.Empty)
			{
				btnDelete.Enabled = (SelectedFirmware != null);
				btnImport.Enabled = true;
			}
			else
			{
				btnDelete.Enabled = false;
				btnImport.Enabled = false;

				// Because FillGrid lists only files of the nominal version, this usually means no
				// matching file exists. The label then asks the user to import that version, and
				// import is re-enabled while download stays off.
				if ((SelectedFirmware == null) || (SelectedFirmware.FirmwareVersion != NominalFirmwareVersion))
				{
					labelFirmwareUpdate.Text = string.Format(CultureInfo.InvariantCulture,
						Translations.FirmwareDownloadImportVersion.TranslatedMsg, NominalFirmwareVersion);
					btnDownload.Enabled = false;
					btnImport.Enabled = true;
				}
			}
		}

		private FirmwareCompatibilityItem GetFirmwareCompatibilityItem(string versionTranslationKey)
		{
			// Searches the items by translation key linearly; with duplicate keys, the first match
			// wins.
			foreach (System.Windows.Forms.Control control in groupBoxCompatibility.Controls)
			{
				FirmwareCompatibilityItem firmwareCompatibilityItem = control as FirmwareCompatibilityItem;
				if ((firmwareCompatibilityItem != null) && (firmwareCompatibilityItem.VersionTranslationKey == versionTranslationKey))
				{
					return firmwareCompatibilityItem;
				}
			}
			
			throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "FirmwareCompatibilityItem '{0}' not found!", versionTranslationKey), versionTranslationKey);
		}

		private bool CheckOnline()
		{
			if (OnlineStatusNeeded)
			{
				// Params must implement IDrivesVarsT; it is read only when the online status is
				// required, and its live online value is returned.
				return ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
			}
			else
			{
				return true;
			}
		}

		#endregion
	}
}
