namespace Zallevia.SuiteUI.PlugInSide.Dialog
{
    using Zallevia.SuiteUI.Contract.Dialog;

    // The usual button sets of ShowMessageDialogAsync, for the plug-ins' message dialogs (the drives logic 066 and UI
    // 067, the device services' firmware topology update 251). A button's id is the DialogResult it stands for, which
    // the dialog returns when it is pressed.

    /// <summary>The ids of the buttons (those of the suite's DialogResult), which the answers are compared with (the drives
    /// tool base 059 compares a dialog's answer with them).</summary>
    public enum DialogButtonType
    {
        Cancel = DialogResult.Cancel,
        No = DialogResult.No,
        Ok = DialogResult.Ok,
        Yes = DialogResult.Yes,
    }

    /// <summary>
    /// The usual button sets of a message dialog; each read gives new buttons.
    /// </summary>
    public static class DialogButtons
    {
        public static DialogButton[] Ok => new[] { OkButton() };

        public static DialogButton[] OkCancel => new[] { OkButton(), CancelButton() };

        public static DialogButton[] YesNo => new[] { YesButton(), NoButton() };

        public static DialogButton[] YesNoCancel => new[] { YesButton(), NoButton(), CancelButton() };

        // Single buttons, whose Id the drives UI (067) compares the dialog's result with
        public static DialogButton Yes => YesButton();

        public static DialogButton No => NoButton();

        private static DialogButton OkButton() => new DialogButton("OK", (int)DialogResult.Ok, true, false);

        private static DialogButton CancelButton() => new DialogButton("Cancel", (int)DialogResult.Cancel, false, true);

        private static DialogButton YesButton() => new DialogButton("Yes", (int)DialogResult.Yes, true, false);

        private static DialogButton NoButton() => new DialogButton("No", (int)DialogResult.No);
    }
}
