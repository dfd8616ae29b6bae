/*
 * Declares the dialog contract and the enums it uses: results, buttons, button layouts and start
 * positions, plus event arguments for a button press. DialogViewButtonEventArgs carries the
 * pressed button and a flag that handlers can set.
 */
using System;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{
    /// <summary>
    /// None is the zero value, so an unset DialogViewResult field reads as None.
    /// </summary>
    public enum DialogViewResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No
    }

    /// <summary>
    /// The member order differs from DialogViewResult, so numeric casts do not map: Yes is 2 here
    /// but 2 is Cancel there.
    /// </summary>
    public enum DialogViewButton
    {
        OK,
        Cancel,
        Yes,
        No,
        Abort,
        Retry,
        Ignore
    }

    public class DialogViewButtonEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, and a handler may set it to true.
        /// </summary>
        public bool ActionCanceled { get; set; }

        public DialogViewButtonEventArgs(DialogViewButton button)
        {
            Button = button;
            ActionCanceled = false;
        }

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public DialogViewButton Button { get; private set; }
    }

    public enum DialogViewButtonConfig
    {
        None,
        AbortRetryIgnore,
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    public enum DialogStartPosition
    {
        Manual,

        CenterScreen,

        WindowsDefaultLocation,

        WindowsDefaultBounds,

        CenterParent,

        // Names the scan handlers of Zallevia.Scan use for the same position.
        ParentWindowCenter = CenterParent,
        CenterActiveWnd = CenterParent
    }

    public interface IDialogView : IView, IEditorService, IDisposable
    {
        void Show();

        DialogViewResult ShowDialog(object owner);

        void Close();

        event EventHandler Closed;
    }
}
