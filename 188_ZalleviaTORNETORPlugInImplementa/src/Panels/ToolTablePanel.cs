/*
 * Panel for the tool table. InitSP, after base initialization, binds the inherited ftlSystemTable
 * to the tools variable and sets the column header and the reset button's translation and help
 * keys. IsValid reports that variable's Valid flag. Clicking reset shows an OK/Cancel question and
 * sends "ResetToolTable" only when the user confirms.
 */
using System;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels;
using Button = Zallevia.EditorSDK.Forms.Button;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class ToolTablePanel : FtlSystemsTablePanel
	{
		/// <summary>
		///     The buttonReset.
		/// </summary>
		private Button buttonReset;

		/// <summary>
		///     The stuff.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		///     Constructor.
		/// </summary>
		public ToolTablePanel()
		{
			InitializeComponent();
			// This must follow InitializeComponent, whose designer code nulls HelpFile.
			HelpInfo.HelpFile = GetType().Name;
		}

		protected override void InitSP()
		{
			base.InitSP();

			// The header key is set after base.InitSP so that this panel's column caption applies.
			SystemHeaderName = Translations.ToolTableColumnTool.ID;

			// button translation
			buttonReset.TranslationKey = Translations.ProgramTableButtonReset.ID;

			// connect table with tool displacements varibale
			ftlSystemTable.DataSource = Params.Cmxr.FtlSystems.Tools.GetVar();

			//Set HelpLink
			buttonReset.HelpInfo.Bookmark = Translations.ProgramTableButtonReset.ID;
		}

		public override bool IsValid()
		{
			// Validity is read through GetVar on each call, so it tracks the current tool data.
			return Params.Cmxr.FtlSystems.Tools.GetVar().Valid;
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(this, ServiceProvider, Translations.ToolTableResetAcknowledgeText.ID, Translations.ToolTableResetAcknowledgeText.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

			// Any answer other than OK skips the reset.
			if (result == DialogResult.OK)
				ServiceProvider.SendCommand("ResetToolTable", CommandEventArgs.Empty);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///     Clean up any resources being used.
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
			// The container is disposed only when disposing is true. The base cleanup always runs.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			buttonReset = new Button();
			((System.ComponentModel.ISupportInitialize) (ftlSystemTable)).BeginInit();
			SuspendLayout();
			// 
			// ftlSystemTable
			// 
			ftlSystemTable.RowHeaderColumn.Caption = "ColumnHeader_Number";
			ftlSystemTable.RowHeaderColumn.DataStyle.ToolTipText = null;
			ftlSystemTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			ftlSystemTable.RowHeaderColumn.Translate = true;
			ftlSystemTable.RowHeaderColumn.Width = 40;
			ftlSystemTable.Size = new System.Drawing.Size(1226, 42);
			// 
			// buttonReset
			// 
			buttonReset.Command = null;
			buttonReset.Location = new System.Drawing.Point(438, 29);
			buttonReset.MouseDownCommand = null;
			buttonReset.MouseUpCommand = null;
			buttonReset.Name = "buttonReset";
			buttonReset.Size = new System.Drawing.Size(80, 23);
			buttonReset.TabIndex = 3;
			buttonReset.Text = "buttonReset";
			buttonReset.UseVisualStyleBackColor = true;
			buttonReset.Click += buttonReset_Click;
			// 
			// ToolTablePanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(buttonReset);
			HelpInfo.Bookmark = "";
			HelpInfo.HelpFile = null;
			Name = "ToolTablePanel";
			Size = new System.Drawing.Size(1247, 726);
			Controls.SetChildIndex(buttonReset, 0);
			Controls.SetChildIndex(ftlSystemTable, 0);
			((System.ComponentModel.ISupportInitialize) (ftlSystemTable)).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
