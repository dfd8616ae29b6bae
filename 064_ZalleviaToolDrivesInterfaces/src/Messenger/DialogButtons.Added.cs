// Written for this build from its callers (the drives logic 066 and UI 067, which hand these button sets to the suite's
// message dialogs and compare the answer's id with the dialog result): the usual button sets of a plug-in's message box.
// Each read builds new buttons; the ids are those of the suite's DialogResult.
namespace Zallevia.SuiteUI.PlugInSide.Dialog
{
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.Tool.Drives.Localisation;

    public static class DialogButtons
    {
        public static DialogButton[] Ok => new[] { OkButton() };

        public static DialogButton[] OkCancel => new[] { OkButton(), CancelButton() };

        public static DialogButton[] YesNo => new[] { YesButton(), NoButton() };

        public static DialogButton[] YesNoCancel => new[] { YesButton(), NoButton(), CancelButton() };

        private static DialogButton OkButton() => new DialogButton(Translation.DialogButtonsOkText, (int)DialogResult.Ok, true, false);

        private static DialogButton CancelButton() => new DialogButton(Translation.DialogButtonsCancelText, (int)DialogResult.Cancel, false, true);

        private static DialogButton YesButton() => new DialogButton(Translation.DialogButtonsYesText, (int)DialogResult.Yes, true, false);

        private static DialogButton NoButton() => new DialogButton(Translation.DialogButtonsNoText, (int)DialogResult.No);
    }
}
