/*
 * Panel for tripod transformation parameters. InitSP binds the TripodTable to the tripod main axes
 * variable and a value panel to the handling type, then sets translation and help keys; CleanupSP
 * unbinds the table before base cleanup. Editing starts off, because isEditable is false and the
 * designer disables the table. The edit button toggles isEditable, and SetEditability applies that
 * flag to the table, to every data cell and to the button label. SetEditability also runs on every
 * selection. Import lets the user pick a file, passes a reader on it to the
 * "SetTripodTransformationParametersToDefault" command and reports success or failure in a message
 * box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Button = Zallevia.EditorSDK.Forms.Button;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class TripodTransformationsPanel : CmxrMainPage
	{
		/// <summary>
		/// Only the edit button changes this flag, so the chosen state carries over between
		/// selections of the panel.
		/// </summary>
		private bool isEditable;
		private TripodTable table;
		private Button buttonEditEnable;
		private Button buttonImport;
		private GhostBox ghostBox1;
		private ValuePanel valuePanelHandlingType;

		private System.ComponentModel.IContainer components = null;

		public TripodTransformationsPanel()
		{
			InitializeComponent();
			// This comes after InitializeComponent because the designer code sets HelpFile to
			// null.
			HelpInfo.HelpFile = GetType().Name;
		}

		#region interface GroupBase

		/// <summary>
		///     check if all variables are valid.
		/// </summary>
		public override bool IsValid()
		{
			return Params.Cmxr.Transformations.Tripod.GetVar().Valid;
		}
		#endregion

		#region Overridden methods

		/// <summary>
		///     Initialize the panel and set up the table and non event-driven components.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			valuePanelHandlingType.ValueVarLink = Params.Cmxr.Handling.HandlingType;

			// The table shows the main axes part of the tripod data, while IsValid checks the
			// whole tripod variable.
			table.DataSource = Params.Cmxr.Transformations.Tripod.MainAxes.GetVar();

			// Set Translationkeys
			valuePanelHandlingType.LabelTranslationKey = Translations.AxisLinkHandlingType.ID;
			buttonEditEnable.TranslationKey = Translations.EnableEditing.ID;
			buttonImport.TranslationKey = Translations.DHParamtersImport.ID;

			//Set HelpLink
			valuePanelHandlingType.HelpInfo.Bookmark = Translations.AxisLinkHandlingType.ID;
			// The table's bookmark is its control name, "table", not a translation ID as for the
			// other controls.
			table.HelpInfo.Bookmark = table.Name;
			buttonEditEnable.HelpInfo.Bookmark = Translations.EnableEditing.ID;
			buttonImport.HelpInfo.Bookmark = Translations.DHParamtersImport.ID;
		}

		protected override void CleanupSP()
		{
			// The table is detached from the variable before the base cleanup runs.
			table.DataSource = null;
			base.CleanupSP();
		}

		/// <summary>
		///     Component is selected.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();
			// Reapplying the stored flag on selection keeps the cells, the table and the button
			// label consistent with isEditable.
			SetEditability();
		}
		#endregion

		#region PasteInterface

		/// <summary>
		///     This function returns an array of CopyPasteVariables.
		/// </summary>
		public override CopyPasteVariable[] GetCopyVariables()
		{
			return null;
		}

		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
		}
		#endregion

		private void table_Resize(object sender, EventArgs e)
		{
			// The buttons follow the table's bottom edge. For example, a table at Y 74 with height
			// 336 puts both buttons at Y 418 (74 + 336 + 8).
			buttonEditEnable.Location = new System.Drawing.Point(buttonEditEnable.Location.X, table.Location.Y + table.Height + 8);
			buttonImport.Location = new System.Drawing.Point(buttonImport.Location.X, table.Location.Y + table.Height + 8);
		}

		private void buttonEditEnable_Click(object sender, EventArgs e)
		{
			isEditable = !isEditable;
			SetEditability();
		}
	
		private void SetEditability()
		{
			table.Enabled = isEditable;
			// The loops start at 1, skipping row 0 and column 0, where the headers sit. A table
			// with only one row is left unchanged apart from Enabled.
			for (int i = 1; i < table.RowsCount; i++)
			{
				for (int j = 1; j < table.ColumnsCount; j++)
				{
					SetGridCellsEditability.SetCellEditable(table, i, j, isEditable);
				}
			}

			if (isEditable)
			{
				// The label names the action the next click will take, not the current state.
				buttonEditEnable.TranslationKey = Translations.DisableEditing.ID;
			}
			else
			{
				buttonEditEnable.TranslationKey = Translations.EnableEditing.ID;
			}

			// The grid is redrawn so that the changed cell states become visible at once.
			table.Refresh();
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			
			// Anything other than OK ends the handler without reading a file.
			DialogResult result = dialog.ShowDialog(this);

			if (result == DialogResult.OK)
			{
				try
				{
					// The open reader is handed to the command, which does the reading; it is closed
					// here also when the reading throws.
					using (TextReader readerStacked = new StreamReader(dialog.OpenFile()))
					{
						CommandEventArgs args = new CommandEventArgs(readerStacked);

						ServiceProvider.SendCommand("SetTripodTransformationParametersToDefault", args);
					}

					// Success is shown only if opening the file and the command both returned
					// without throwing. Any exception, including a failure in OpenFile, leads to
					// the error message instead.
					MessageBox.Show(this, ServiceProvider,Translations.TransformationsPanelImportSuccess.ID,Translations.MessageBoxTitleSuccess.ID,MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
				catch
				{
					MessageBox.Show(this, ServiceProvider, Translations.TransformationsPanelImportError.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}

		}

		#region Component Designer generated code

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.table = new TripodTable();
			this.buttonEditEnable = new Button();
			this.buttonImport = new Button();
			this.ghostBox1 = new GhostBox();
			this.valuePanelHandlingType = new ValuePanel();
			((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
			this.ghostBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// table
			// 
			this.table.Autosort = false;
			this.table.BorderStyle = BorderStyle.FixedSingle;
			this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.table.DataSource = null;
			this.table.Enabled = false;
			this.table.GridToolTipActive = true;
			this.table.Location = new System.Drawing.Point(11, 74);
			this.table.Name = "table";
			this.table.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.table.RowHeaderColumn.Editable = false;
			this.table.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.table.Size = new System.Drawing.Size(536, 336);
			this.table.SmallImageList = null;
			this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.table.TabIndex = 1;
			this.table.Resize += new EventHandler(this.table_Resize);
			// 
			// buttonEditEnable
			// 
			this.buttonEditEnable.Command = null;
			this.buttonEditEnable.Location = new System.Drawing.Point(11, 416);
			this.buttonEditEnable.MouseDownCommand = null;
			this.buttonEditEnable.MouseUpCommand = null;
			this.buttonEditEnable.Name = "buttonEditEnable";
			this.buttonEditEnable.Size = new System.Drawing.Size(180, 24);
			this.buttonEditEnable.TabIndex = 2;
			this.buttonEditEnable.Text = "buttonEditEnable";
			this.buttonEditEnable.Click += new EventHandler(this.buttonEditEnable_Click);
			// 
			// buttonImport
			// 
			this.buttonImport.Command = null;
			this.buttonImport.Location = new System.Drawing.Point(203, 416);
			this.buttonImport.MouseDownCommand = null;
			this.buttonImport.MouseUpCommand = null;
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(180, 24);
			this.buttonImport.TabIndex = 3;
			this.buttonImport.Text = "buttonImport";
			this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
			// 
			// ghostBox1
			// 
			this.ghostBox1.ComponentsEnabled = true;
			this.ghostBox1.Controls.Add(this.valuePanelHandlingType);
			this.ghostBox1.Location = new System.Drawing.Point(3, 20);
			this.ghostBox1.Name = "ghostBox1";
			this.ghostBox1.Size = new System.Drawing.Size(400, 48);
			this.ghostBox1.TabIndex = 4;
			this.ghostBox1.TabStop = false;
			this.ghostBox1.Text = "GhostBox TM";
			this.ghostBox1.TranslationKey = null;
			// 
			// valuePanelHandlingType
			// 
			this.valuePanelHandlingType.Command = null;
			this.valuePanelHandlingType.DisplayFormat.ReadOnly = false;
			this.valuePanelHandlingType.Editable = false;
			this.valuePanelHandlingType.EditFormat.ReadOnly = false;
			this.valuePanelHandlingType.EnumBinding = true;
			this.valuePanelHandlingType.LabelText = "valuePanelHandlingType";
			this.valuePanelHandlingType.LabelWidth = 144;
			this.valuePanelHandlingType.LinkedVar = null;
			this.valuePanelHandlingType.Location = new System.Drawing.Point(8, 16);
			this.valuePanelHandlingType.MaxValue = 0D;
			this.valuePanelHandlingType.MinValue = 0D;
			this.valuePanelHandlingType.Name = "valuePanelHandlingType";
			this.valuePanelHandlingType.ShowUnit = false;
			this.valuePanelHandlingType.Size = new System.Drawing.Size(384, 24);
			this.valuePanelHandlingType.TabIndex = 0;
			this.valuePanelHandlingType.TabStop = false;
			this.valuePanelHandlingType.UnitWidth = 40;
			this.valuePanelHandlingType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelHandlingType.ValueText = "";
			this.valuePanelHandlingType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// TripodTransformationsPanel
			// 
			this.Controls.Add(this.ghostBox1);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.buttonEditEnable);
			this.Controls.Add(this.table);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "TripodTransformationsPanel";
			this.Size = new System.Drawing.Size(1336, 396);
			((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
			this.ghostBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
