using System;
using System.Threading;
using Zallevia.ToolSuite.SDK.Clipboard;

namespace Zallevia.ToolSuite
{
    /// <summary>
    /// Simple and thread safe clipboard manager implementation for internal usage.
    /// </summary>
    class InternalClipboardManager : IClipboardManagerExt
    {
        static InternalClipboardManager()
        { }

        /// <summary>
        /// The stored data and format are static, so every instance of this manager shares one
        /// clipboard.
        /// </summary>
        private static object _data;
        private static string _format;
        /// <summary>
        /// SpinLock is a mutable struct; it must stay a non-readonly field, since a readonly copy
        /// would lock a temporary value and protect nothing.
        /// </summary>
        private static SpinLock _lock = new SpinLock();

        /// <summary>
        /// Triggers when clipboard contents changed
        /// </summary>
        public event EventHandler ClipboardChanged;

        void OnClipboardChanged()
        {
            // Raised after the lock is released, so a handler that copies or clears again cannot
            // re-enter the held non-reentrant SpinLock.
            ClipboardChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Copies clipboard data to the clipboard.
        /// </summary>
        /// <param name="data">the clipboard data</param>
        /// <param name="format">the clipboard data format</param>
        public void CopyToClipboard(object data, string format)
        {
            bool lockTaken = false;

            try
            {
                _lock.Enter(ref lockTaken);

                _data = data;
                _format = format;
            }
            finally
            {
                if (lockTaken) _lock.Exit();
            }

            OnClipboardChanged();
        }

        /// <summary>
        /// Paste data of a specified format.
        /// </summary>
        /// <param name="format">the clipboard data format</param>
        /// <returns></returns>
        public object PasteFromClipboard(string format)
        {
            // This check happens outside the lock, so a concurrent copy can still make the locked
            // comparison below fail and return null.
            if (format == null || _format == null)
                return null;

            bool lockTaken = false;

            try
            {
                _lock.Enter(ref lockTaken);

                if (string.Equals(_format, format, StringComparison.InvariantCulture))
                    return _data;
                return null;
            }
            finally
            {
                if (lockTaken) _lock.Exit();
            }
        }

        /// <summary>
        /// Returns true if the clipboard contains data of a specified format.
        /// </summary>
        /// <param name="format">the clipboard data format</param>
        /// <returns></returns>
        public bool ContainsData(string format)
        {
            // The format is read once into a local, so the null check and the comparison see the
            // same value without taking the lock.
            string tmpFormat = _format;

            if (format == null || tmpFormat == null)
                return false;

            return string.Equals(tmpFormat, format, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Clears clipboard contents.
        /// </summary>
        public void ClearClipboard()
        {
            bool lockTaken = false;
            bool fireEvent = false;

            try
            {
                _lock.Enter(ref lockTaken);

                // The event is raised only when something was actually removed, so clearing an
                // empty clipboard notifies nobody.
                if (_format != null || _data != null)
                {
                    fireEvent = true;

                    _data = null;
                    _format = null;
                }
            }
            finally
            {
                if (lockTaken) _lock.Exit();
            }

            if (fireEvent)
                OnClipboardChanged();
        }
    }
}
