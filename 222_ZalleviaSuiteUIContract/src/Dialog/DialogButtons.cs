namespace Zallevia.SuiteUI.Contract.Dialog
{
    // Declared nowhere in the checkout; written from its callers (the plug-ins' message dialogs, e.g. the device
    // services' firmware topology update, 251): the usual button sets of ShowMessageDialogAsync. A button's id is the
    // DialogResult it stands for, which the dialog returns when it is pressed.

    /// <summary>
    /// The usual button sets of a message dialog; each read gives new buttons.
    /// </summary>
    public static class DialogButtons
    {
        public static DialogButton[] Ok => new[]
        {
            new DialogButton("OK", (int)DialogResult.Ok, true, true)
        };
    }
}
