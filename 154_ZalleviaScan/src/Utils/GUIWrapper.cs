/*
 * Shows a message either as a MessageBox or on the console and returns the user's DialogResult,
 * falling back to a default given by the caller. In GUI mode the box is marshalled onto the parent
 * control's thread when needed. In console mode the message is printed and one key press is mapped
 * to a result by UserInput. A silent flag suppresses all interaction, and the overloads without it
 * pass false.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Zallevia.Scan.Utils
{
    public class GUIWrapper
    {
        /// <summary>
        /// Example: with consoleMode true, silent false and YesNo, the message is written and the
        /// prompt "[Y]es | [N]o:" is shown; pressing n returns No and " - No" is printed.
        /// </summary>
        public static DialogResult DisplayMessage(bool silent, bool consoleMode, Control parentControl, IWin32Window parentWindow,
            string text, string message,
            MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, DialogResult defaultDialogResult)
        {
            DialogResult dialogResult = defaultDialogResult;

            // Writes to the captured dialogResult, so the value set on the UI thread is the one
            // returned.
            MethodInvoker mi1 =
                delegate
                    {
                        dialogResult = MessageBox.Show(
                            parentWindow, message, text, buttons, icon, defaultButton);
                    };

            if (!consoleMode)
            {
                if (!silent)
                {
                    // Invoke waits for the delegate, so dialogResult is set before the method
                    // returns; without a parent control the box is shown on the calling thread.
                    if ((parentControl != null) && (parentControl.InvokeRequired))
                        parentControl.Invoke(mi1);
                    else
                        dialogResult = MessageBox.Show(
                            parentWindow, message, text, buttons, icon, defaultButton);
                }
            }
            else
            {
                Console.Write(message);
                // When silent, the message is still printed, but the default result is returned
                // without reading a key.
                if (!silent)
                    dialogResult = UserInput(buttons);

                // With OK buttons a newline ends the line; otherwise the chosen result is echoed.
                if (buttons != MessageBoxButtons.OK)
                    Console.WriteLine(" - " + dialogResult);
                else
                    Console.Write('\n');
            }
            return dialogResult;
        }

        public static DialogResult DisplayMessage(bool consoleMode, Control parentControl, IWin32Window parentWindow,
            string text, string message,
            MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, DialogResult defaultDialogResult)
        {
            return DisplayMessage(false, consoleMode, parentControl, parentWindow, text, message, buttons, icon,
                                  defaultButton, defaultDialogResult);
        }

        /// <summary>
        /// Same flow without a default button. The parameter defaultDialogResult doubles as the
        /// result variable, and console mode echoes no result.
        /// </summary>
        public static DialogResult DisplayMessage(bool silent, bool consoleMode, Control parentControl, IWin32Window parentWindow,
            string text, string message,
            MessageBoxButtons buttons, MessageBoxIcon icon,
            DialogResult defaultDialogResult)
        {
            MethodInvoker mi1 =
                delegate
                    {
                        defaultDialogResult = MessageBox.Show(
                                                  parentWindow, message, text, buttons, icon);
                    };

            if (!consoleMode)
            {
                if (!silent)
                {
                    if ((parentControl != null) && (parentControl.InvokeRequired))
                        parentControl.Invoke(mi1);
                    else
                        defaultDialogResult = MessageBox.Show(parentWindow, message, text, buttons, icon);
                }
            }
            else
            {
                Console.WriteLine(message);
                if (!silent)
                    defaultDialogResult = UserInput(buttons);
            }

            return defaultDialogResult;
        }

        public static DialogResult DisplayMessage(bool consoleMode, Control parentControl, IWin32Window parentWindow,
            string text, string message,
            MessageBoxButtons buttons, MessageBoxIcon icon,
            DialogResult defaultDialogResult)
        {
            return DisplayMessage(false, consoleMode, parentControl, parentWindow, text, message, buttons, icon, defaultDialogResult);
        }

        /// <summary>
        /// OK returns at once without waiting for a key; the other button sets print a prompt and
        /// read one key.
        /// </summary>
        private static DialogResult UserInput(MessageBoxButtons buttons)
        {
            string str = "";

            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    str = "[A]bort | [R]Retry | [I]Ignore:";
                    break;
                case MessageBoxButtons.OK:
                    return DialogResult.OK;
                case MessageBoxButtons.OKCancel:
                    str = "[O]K | [C]ancel:";
                    break;
                case MessageBoxButtons.RetryCancel:
                    str = "[R]etry | [C]ancel:";
                    break;
                case MessageBoxButtons.YesNo:
                    str = "[Y]es | [N]o:";
                    break;
                case MessageBoxButtons.YesNoCancel:
                    str = "[Y]es | [N]o | [C]ancel:";
                    break;
            }

            Console.Write(str);

            ConsoleKeyInfo enteredChar = Console.ReadKey();

            // Letters are matched regardless of which buttons were offered, so Y under OKCancel
            // gives Yes; any unlisted key gives Cancel.
            switch (enteredChar.KeyChar.ToString(CultureInfo.InvariantCulture).ToUpper(CultureInfo.InvariantCulture))
            {
                case "A":
                    return DialogResult.Abort;
                case "R":
                    return DialogResult.Retry;
                case "I":
                    return DialogResult.Ignore;
                case "O":
                    return DialogResult.OK;
                case "C":
                    return DialogResult.Cancel;
                case "Y":
                    return DialogResult.Yes;
                case "N":
                    return DialogResult.No;
                default:
                    return DialogResult.Cancel;
            }
        }
    }
}
