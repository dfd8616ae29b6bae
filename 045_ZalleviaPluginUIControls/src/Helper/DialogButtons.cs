/*
 * Holds shared Save and Cancel dialog buttons with localized captions, for callers to pass to a
 * dialog.
 */
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public class DialogButtons
    {
        public static readonly DialogButton SaveButton = new DialogButton(LocalizedTexts.CPX_AP_DialogButton_Save);
        public static readonly DialogButton CancelButton = new DialogButton(LocalizedTexts.CPX_AP_DialogButton_Cancel, DialogResult.Cancel, false, true);
        /// <summary>
        /// Builds a new array on each read, holding the same two static instances.
        /// </summary>
        public static DialogButton[] SaveCancel => new[] { SaveButton, CancelButton };
    }
}
