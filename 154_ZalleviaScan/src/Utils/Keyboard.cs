using System.Windows.Forms;

namespace Zallevia.Scan.Utils
{
    /// <summary>
    /// Whether a modifier key is held now (the device graphic's multi-select with Ctrl/Shift), from Control.ModifierKeys;
    /// other keys are not tracked and read as up.
    /// </summary>
    public static class Keyboard
    {
        public static bool IsKeyDown(Keys key)
        {
            Keys modifiers = Control.ModifierKeys;
            switch (key)
            {
                case Keys.ControlKey:
                case Keys.LControlKey:
                case Keys.RControlKey:
                case Keys.Control:
                    return (modifiers & Keys.Control) != 0;
                case Keys.ShiftKey:
                case Keys.LShiftKey:
                case Keys.RShiftKey:
                case Keys.Shift:
                    return (modifiers & Keys.Shift) != 0;
                case Keys.Menu:
                case Keys.LMenu:
                case Keys.RMenu:
                case Keys.Alt:
                    return (modifiers & Keys.Alt) != 0;
                default:
                    return false;
            }
        }
    }
}
