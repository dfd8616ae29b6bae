using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// The edit box of a VarDataGridTextBoxColumn: a variable text box living on a DataGrid. Keys that move
	/// between cells (Tab, Enter, arrows at the text ends) go to the grid; RollBack restores the variable's value.
	/// </summary>
	[ToolboxItem(false)]
	public class VarDataGridTextBox : TextBox
	{
		private System.Windows.Forms.DataGrid dataGrid;

		public System.Windows.Forms.DataGrid DataGrid
		{
			get { return dataGrid; }
		}

		public void SetDataGrid(System.Windows.Forms.DataGrid dataGrid)
		{
			this.dataGrid = dataGrid;
		}

		/// <summary>Shows the variable's value again, dropping what was typed.</summary>
		public void RollBack()
		{
			Data.Variable var = ValueVarLink;
			Text = var != null && var.Value != null ? var.Value.ToString(null, Focused ? EditFormat : DisplayFormat) : string.Empty;
		}

		protected override bool ProcessKeyMessage(ref Message m)
		{
			if (dataGrid != null && m.Msg == 0x100 /* WM_KEYDOWN */)
			{
				Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
				bool toGrid = key == Keys.Tab || key == Keys.Enter || key == Keys.Up || key == Keys.Down
					|| (key == Keys.Left && SelectionStart == 0 && SelectionLength == 0)
					|| (key == Keys.Right && SelectionStart == TextLength);
				if (toGrid)
					return ProcessKeyEventArgs(ref m) || dataGrid.PreProcessMessage(ref m);
			}
			return base.ProcessKeyMessage(ref m);
		}
	}
}
