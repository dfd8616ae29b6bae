using System;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Provides methods to deal with a portable interface for a WinForm object. All winform methods will be invoked on
    /// the main gui thread.
    /// </summary>
    public interface ICdsWinFormWrapper
    {
        /// <summary>
        /// Retrieves the window handle of the wrapped instance.
        /// </summary>
        IntPtr Handle { get; }
        /// <summary>
        /// Gets or sets the text of the wrapped window.
        /// </summary>
        string Text {get; set;}
        /// <summary>
        /// Gets or sets the cursor type of the wrapped window. Valid values are "Default", "Arrow", "Cross", "Hand",
        /// "Help", "IBeam", "No", "SizeAll", "SizeNESW", "SizeNS", "SizeNWSE", "SizeWE", "WaitCursor".
        /// </summary>
        string Cursor {get; set;}
        /// <summary>
        /// Gets or sets the window state.
        /// </summary>
        WindowState WindowState { get; set; }

        /// <summary>
        /// Shows the window and activates his window (focused).
        /// </summary>
        void Activate();
        /// <summary>
        /// Focus the wrapped window.
        /// </summary>
        void Focus();
        /// <summary>
        /// Brings the window to front.
        /// </summary>
        void BringToFront();
        /// <summary>
        /// Closes the window.
        /// </summary>
        void Close();
    }
}
