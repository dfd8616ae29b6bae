/*
 * Grid version of the bitfield combo: when the drop-down leaves an Enter key unhandled, the key is
 * passed on to the control's own ProcessCmdKey.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class LabelBitfieldCombo : Zallevia.EditorSDK.Forms.LabelBitfieldCombo
	{
		protected override void OnDropDownCmdKey(CmdKeyEventArgs e)
		{			
			base.OnDropDownCmdKey(e);

			if(!e.Ret)
			{
				if(e.Keydata == Keys.Enter)
				{
					Message msg = e.Msg;
					e.Ret = ProcessCmdKey(ref msg, e.Keydata);
				}
			}
		}
	}
}
