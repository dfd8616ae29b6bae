using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms.Grid.Controls
{
	/// <summary>
	/// The edit box of a grid cell: a variable text box whose current format is the edit format while it
	/// has the focus (the display format otherwise). Enter and Escape go to the grid's editor (KeyDown).
	/// </summary>
	[ToolboxItem(false)]
	public class TextBox : Zallevia.EditorSDK.Forms.TextBox
	{
		public VariantFormat CurrentFormat
		{
			get { return ContainsFocus ? EditFormat : DisplayFormat; }
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			if (key == Keys.Enter || key == Keys.Escape) return true;
			return base.IsInputKey(keyData);
		}
	}
}
