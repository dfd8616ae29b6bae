using System;

namespace Zallevia.DialogService
{
    // The dialog service contract is declared nowhere in the checkout. Written from its users:
    // ZalleviaDialogService (012), LazyProgressDialog/DialogButtons (209) and the suite's view
    // models; the shape follows the plug-in host dialog contract (SuiteUI.Contract.Dialog).

    /// <summary>
    /// The answer of a dialog. Message dialogs return the <see cref="DialogButton.Id"/> of the
    /// pressed button, which is one of these values for the predefined buttons.
    /// </summary>
    public enum DialogResult
    {
        None,
        Cancel,
        No,
        Ok,
        Yes,
        Login,
        Details,
        Custom,
        TokenCopy,
        Retry
    }

    /// <summary>
    /// The symbol shown beside a message.
    /// </summary>
    public enum DialogIcon
    {
        None,
        Error,
        Question,
        Warning,
        Information,
        Exclamation,
        Critical,
        Success,
        MessageIcon,
        Stop,
        // Written for this build: the licence wizard's, login and service request icons (300).
        Ticket,
        Activate,
        Lock,
        CircleMaximize
    }

    /// <summary>
    /// How a custom dialog is laid out.
    /// </summary>
    public enum DialogStyle
    {
        Default,
        NotSizeRestricted
    }

    /// <summary>
    /// A button of a message dialog: its label, the id returned when it is pressed and whether it
    /// is the default (Enter) or the cancel (Escape) button.
    /// </summary>
    [Serializable]
    public class DialogButton
    {
        public DialogButton(string label, int id, bool isDefault = false, bool isCancel = false)
        {
            Label = label;
            Id = id;
            IsDefault = isDefault;
            IsCancel = isCancel;
        }

        public DialogButton(string label, DialogResult result, bool isDefault = false, bool isCancel = false)
            : this(label, (int)result, isDefault, isCancel)
        {
        }

        /// <summary>
        /// A button that accepts the dialog (its id is <see cref="DialogResult.Ok"/>).
        /// </summary>
        public DialogButton(string label)
            : this(label, DialogResult.Ok)
        {
        }

        public string Label { get; }

        public int Id { get; }

        public bool IsDefault { get; }

        public bool IsCancel { get; }

        /// <summary>
        /// The button sets of <see cref="WindowsDialogService"/>'s message box, told apart by reference.
        /// </summary>
        public static readonly DialogButton OK = new DialogButton("OK", DialogResult.Ok, true, true);
        public static readonly DialogButton OkCancel = new DialogButton("OK", DialogResult.Ok, true);
        public static readonly DialogButton YesNo = new DialogButton("Yes", DialogResult.Yes, true);
        public static readonly DialogButton YesNoCancel = new DialogButton("Yes", DialogResult.Yes, true);
    }

    /// <summary>
    /// The usual button sets of a message dialog; each read gives new buttons.
    /// </summary>
    public static class DialogButtons
    {
        public static DialogButton[] Ok => new[]
        {
            new DialogButton("OK", DialogResult.Ok, true, true)
        };

        public static DialogButton[] YesNo => new[]
        {
            new DialogButton("Yes", DialogResult.Yes, true),
            new DialogButton("No", DialogResult.No, false, true)
        };

        public static DialogButton[] OkCancel => new[]
        {
            new DialogButton("OK", DialogResult.Ok, true),
            new DialogButton("Cancel", DialogResult.Cancel, false, true)
        };

        public static DialogButton[] YesNoCancel => new[]
        {
            new DialogButton("Yes", DialogResult.Yes, true),
            new DialogButton("No", DialogResult.No),
            new DialogButton("Cancel", DialogResult.Cancel, false, true)
        };

        // Written for this build: the buttons of the device login dialog (300).
        public static DialogButton[] LoginCancel => new[]
        {
            new DialogButton("Login", DialogResult.Login, true),
            new DialogButton("Cancel", DialogResult.Cancel, false, true)
        };
    }
}
