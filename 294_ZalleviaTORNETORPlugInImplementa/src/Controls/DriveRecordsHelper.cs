/*
 * Moves arrays of CopyPasteVariable through the Windows clipboard as XML text, stored under a
 * custom data format named after this class's full type name. CopyToClipboard serializes a
 * CopyPasteClipboardObject whose PageName is that same name. GetFromClipboard accepts data only
 * when both the format and the PageName match, so data from other pages yields null. The class
 * keeps no state and cannot be instantiated.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

    /// <summary>
    /// This class is used to create a repeated code in grid records and groups.
    /// </summary>
    public sealed class DriveRecordsHelper
    {
        #region Constructors

        /// <summary>
        /// Prevents a default instance of the <see cref="DriveRecordsHelper"/> class from being created.
        /// </summary>
        private DriveRecordsHelper()
        {
        }

        #endregion Constructors

        #region Public methods and operators

        /// <summary>
        /// Get variables from clipboard (this methods is used when will be paste).
        /// </summary>
        /// <returns>Array of copy paste variables.</returns>
        public static CopyPasteVariable[] GetFromClipboard()
        {
            // Stays null when the format is absent, the XML fails to deserialize, or the PageName
            // differs.
            CopyPasteVariable[] variables = null;
            IDataObject idataobject = Clipboard.GetDataObject();
            // The "as" cast yields null when the clipboard holds no string under this format.
            string clipboardXml = idataobject.GetData(typeof(DriveRecordsHelper).FullName) as string;
            if (clipboardXml != null)
            {
                StringReader stringReader = null;
                try
                {
                    // Any exception from here on is swallowed, leaving variables null, and the
                    // reader is closed in every case.
                    XmlSerializer serializer = new XmlSerializer(typeof(CopyPasteClipboardObject));
                    stringReader = new StringReader(clipboardXml);
                    CopyPasteClipboardObject pasteClipboardObject = serializer.Deserialize(stringReader) as CopyPasteClipboardObject;
                    if (pasteClipboardObject != null && pasteClipboardObject.PageName == typeof(DriveRecordsHelper).FullName)
                    {
                        variables = pasteClipboardObject.Variables;
                    }
                }
                catch
                {
                }
                finally
                {
                    if (stringReader != null)
                    {
                        stringReader.Close();
                    }
                }
            }

            return variables;
        }

        /// <summary>
        /// Copy variables to clipboard (this methods is used when will be copy).
        /// </summary>
        /// <param name="variables">Array of copy paste variables.</param>
        public static void CopyToClipboard(CopyPasteVariable[] variables)
        {
            CopyPasteClipboardObject clipboardObject = new CopyPasteClipboardObject();
            clipboardObject.PageName = typeof(DriveRecordsHelper).FullName;
            clipboardObject.Variables = variables;
            // A null or empty array clears the clipboard instead of writing an object with no
            // variables.
            if (clipboardObject.Variables != null && clipboardObject.Variables.Length > 0)
            {
                StringWriter stringWriter = null;
                XmlWriter xmlWriter = null;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(CopyPasteClipboardObject));
                    // Invariant culture keeps the written text independent of the current locale.
                    stringWriter = new StringWriter(CultureInfo.InvariantCulture);
                    xmlWriter = new XmlTextWriter(stringWriter);
                    serializer.Serialize(xmlWriter, clipboardObject);
                    // The XML is stored under the type-name format, which is the key
                    // GetFromClipboard reads.
                    DataObject dataObject = new DataObject(typeof(DriveRecordsHelper).FullName, stringWriter.ToString());
                    // A clipboard failure reported as ExternalException is ignored; other
                    // exceptions propagate after the writers are closed.
                    Clipboard.SetDataObject(dataObject);
                }
                catch (ExternalException)
                {
                }
                finally
                {
                    // The XmlWriter is closed before the StringWriter it wraps.
                    if (xmlWriter != null)
                    {
                        xmlWriter.Close();
                    }

                    if (stringWriter != null)
                    {
                        stringWriter.Close();
                    }
                }
            }
            else
            {
                Clipboard.Clear();
            }
        }

        #endregion Public methods and operators
    }
}
