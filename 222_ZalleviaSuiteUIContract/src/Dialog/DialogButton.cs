using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Enumeration to describe a dialog icon.
    /// </summary>
    public enum DialogIcon
    {
        /// <summary>
        /// No icon defined.
        /// </summary>
        None,

        /// <summary>
        /// Error icon.
        /// </summary>
        Error,

        /// <summary>
        /// Question icon.
        /// </summary>
        Question,

        /// <summary>
        /// Warning icon.
        /// </summary>
        Warning,

        /// <summary>
        /// Information icon.
        /// </summary>
        Information,
        // Names the drives UI (067) uses for the information and warning icons
        Info = Information,
        Exclamation = Warning,
        // Values the IO-Link logic (041) uses; their numbers are chosen because no file names them.
        Success,
    }

    /// <summary>
    /// Structure to describe a single dialog button and its behavior.
    /// </summary>
    [Serializable]
    public struct DialogButton
    {
        /// <summary>
        /// No check is made on these flags, so more than one button may be marked as default or as
        /// cancel.
        /// </summary>
        public DialogButton(string label, int id, bool isDefault, bool isCancel)
        {
            Label = label;
            Id = id;
            IsDefault = isDefault;
            IsCancel = isCancel;
        }


        /// <summary>
        /// This creates a button that is neither the default nor the cancel button.
        /// </summary>
        public DialogButton(string label, int id)
            : this(label, id, false, false)
        {
        }

        // A button that accepts the dialog, and one given by its dialog result (the CPX-AP controls 045 make their buttons so)
        public DialogButton(string label)
            : this(label, (int)DialogResult.Ok)
        {
        }

        public DialogButton(string label, DialogResult result, bool isDefault, bool isCancel)
            : this(label, (int)result, isDefault, isCancel)
        {
        }

        // A button that is or is not the default one and does not cancel (the drives UI 067 makes its buttons so)
        public DialogButton(string label, int id, bool isDefault)
            : this(label, id, isDefault, false)
        {
        }


        public string Label { get; }

        /// <summary>
        /// ShowMessageDialogAsync returns this value as the id of the pressed button, so ids should
        /// differ within one dialog.
        /// </summary>
        public int Id { get; }

        public bool IsDefault { get; }

        public bool IsCancel { get; }
    }
}
