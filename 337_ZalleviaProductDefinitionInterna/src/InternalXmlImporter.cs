/*
 * Loads internal parameter definitions from XML text. The given schema validator checks the
 * content first, and XmlSerializer then reads it into an InternalFile, whose arrays the three
 * getters return. SendLogging reports progress and failures as text. FileNotParsable holds the
 * outcome of the last load. The getters return null until a load has deserialized something.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.InternalParametersHandling
{
    internal class InternalXmlImporter
    {
        private InternalFile _internalFile;

        public event EventHandler<TextEventArgs> SendLogging;

        public bool FileNotParsable { get; private set; }

        internal void LoadDeviceDataDefinitionFromString(string xmlContent, IInternalSchemaValidator schemaValidator)
        {
            // This is reset so that each load reports only its own result.
            FileNotParsable = false;

            // A null validator counts as a failure. This return comes before _internalFile is
            // cleared, so the getters keep data from an earlier successful load.
            if (schemaValidator == null || !schemaValidator.Validate(xmlContent))
            {
                FileNotParsable = true;
                SendLogging?.Invoke(this, new TextEventArgs("The content does not fulfill the schema."));
                return;
            }

            try
            {
                _internalFile = null;

                using (Stream stream = new MemoryStream())
                {
                    var writer = new StreamWriter(stream);
                    writer.Write(xmlContent);
                    writer.Flush();
                    // Without rewinding, Deserialize would start reading at the end of the stream.
                    stream.Position = 0;

                    var serializer = new XmlSerializer(typeof(InternalFile));
                    _internalFile = (InternalFile)serializer.Deserialize(stream);

                    // If a required array is missing, the load is marked not parsable, but the
                    // object is kept and the success message is still logged. A missing physical
                    // quantity list is not checked.
                    if (_internalFile.DataTypeList == null || _internalFile.InternalParameters == null)
                    {
                        FileNotParsable = true;
                    }

                    SendLogging?.Invoke(this, new TextEventArgs("The content was read successfully."));
                }
            }
            catch (Exception e)
            {
                FileNotParsable = true;
                SendLogging?.Invoke(this, new TextEventArgs("Error by reading the content."));
                // Logs each message down the inner exception chain, outermost first.
                while (e != null)
                {
                    SendLogging?.Invoke(this, new TextEventArgs(e.Message));
                    e = e.InnerException;
                }
            }
        }

        public InternalFileInternalPhysicalQuantity[] GetInternalPhysicalQuantities()
        {
            return _internalFile?.InternalPhysicalQuantityList;
        }

        public InternalFileInternalParameter[] GetInternalParameters()
        {
            return _internalFile?.InternalParameters;
        }

        public InternalFileDataType[] GetDataTypes()
        {
            return _internalFile?.DataTypeList;
        }
    }
}
