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
        public void CopyToClipboard(object data, string format)
        {
            var dataObject = new DataObject();
            // The false flag disables automatic conversion, so the data is retrievable only under
            // the exact given format.
            dataObject.SetData(format, data, false);
            // The false flag leaves the data on the clipboard only while this process runs.
            Clipboard.SetDataObject(dataObject, false);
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
        }
    }
}
