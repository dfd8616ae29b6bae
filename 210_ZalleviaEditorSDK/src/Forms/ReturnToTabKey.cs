/*
 * Turns the Return key into Tab for a control that calls both methods. PreProcessMessage rewrites
 * a Return key-down into a Tab key code and remembers it, and ProcessDialogKey then strips
 * modifier bits from the resulting Tab.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for ReturnToTabKey.
	/// </summary>
	internal struct ReturnToTabKey
	{
        bool returnPressed;
        
        const int WM_KEYDOWN = 0x100;

        public void ProcessDialogKey( ref Keys keyData)
        {
            if (returnPressed == true && (keyData & Keys.KeyCode) == Keys.Tab)
                keyData = Keys.Tab;
        }

        public void PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN)
            {
                Keys key = (Keys) msg.WParam.ToInt32();
                if (key == Keys.Return)
                {
                    returnPressed = true;
                    // 9 is the key code of Keys.Tab.
                    msg.WParam = (System.IntPtr) 9;
                }
                else if (key == Keys.Tab)
                {
                    returnPressed = false;
                }
            }
        }
    }
}
