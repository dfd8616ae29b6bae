using System.Windows;

namespace Zallevia.ToolSuite.SDK.Clipboard
{
    using Clipboard = System.Windows.Clipboard;
    /// <summary>
    /// Wraps the WPF system clipboard, so data is shared with other applications rather than kept
    /// in process.
    /// </summary>
    public class ClipboardManager : IClipboardManager
    {
        /// <summary>
        /// Raised after each copy and clear, with <see cref="ClipboardEventArgs"/> telling whether the clipboard took
        /// the data (the suite's topology designer marks the copied devices or reports the failure).
        /// </summary>
        public event System.EventHandler ClipboardChanged;

        public void CopyToClipboard(object data, string format)
        {
            var dataObject = new DataObject();
            // The false flag disables automatic conversion, so the data is retrievable only under
            // the exact given format.
            dataObject.SetData(format, data, false);
            // The false flag leaves the data on the clipboard only while this process runs.
            // Another program holding the clipboard makes the copy fail; the failure is reported
            // through ClipboardChanged.
            var success = true;
            try
            {
                Clipboard.SetDataObject(dataObject, false);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                success = false;
            }

            ClipboardChanged?.Invoke(this, new ClipboardEventArgs(success));
        }

        public object PasteFromClipboard(string format)
        {
            // Returns null early when the format is absent, saving a fetch of the whole data
            // object.
            if (ContainsData(format) == false)
                return null;

            object returnObj = null;

            var dataObject = Clipboard.GetDataObject();

            if (dataObject != null)
            {
                if (dataObject.GetDataPresent(format))
                {
                    returnObj = dataObject.GetData(format);
                }
            }
            return returnObj;
        }

        public bool ContainsData(string format)
        {
            return Clipboard.ContainsData(format);
        }

        public void ClearClipboard()
        {
            Clipboard.Clear();
            ClipboardChanged?.Invoke(this, new ClipboardEventArgs(true));
        }
    }
}
