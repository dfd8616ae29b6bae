using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.Firmware.Base.Forms
{
    /// <summary>
    /// Fills the read-only fields of the firmware information panels. The panels are refreshed from
    /// the firmware communicator's worker thread as well, so every write is passed to the control's
    /// own thread when needed.
    /// </summary>
    public static class Helper
    {
        public static void SetText(Control control, string text)
        {
            if (control.InvokeRequired)
                control.Invoke(new Action<Control, string>(SetText), control, text);
            else
                control.Text = text;
        }

        /// <summary>One line per entry.</summary>
        public static void SetTextBoxText(List<string> lines, TextBoxBase textBox)
        {
            SetText(textBox, string.Join(Environment.NewLine, lines.ToArray()));
        }

        /// <summary>Shows the name of a hardware type id (e.g. 1 -> "CMXX"), the number if it has none.</summary>
        public static void SetHardwareType(uint hardwareTypeId, Control control)
        {
            string name;
            try
            {
                name = Devices.GetHardwareTypeName(hardwareTypeId);
            }
            catch (KeyNotFoundException)
            {
                name = Convert.ToString(hardwareTypeId);
            }
            SetText(control, name);
        }
    }
}
