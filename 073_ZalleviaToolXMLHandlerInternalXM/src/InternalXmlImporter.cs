using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter
{
    /// <summary>
    /// Checks the tool's internal-parameter XML with the given schema validator and reads it into
    /// an InternalFile. A failed check or read only sets FileNotParsable.
    /// </summary>
    public class InternalXmlImporter
    {
        private InternalFile _internalFile;

        public bool FileNotParsable { get; private set; }

        public void LoadDeviceDataDefinitionFromString(string xmlContent, IInternalSchemaValidator schemaValidator)
        {
            FileNotParsable = false;
            _internalFile = null;

            if (schemaValidator == null || !schemaValidator.Validate(xmlContent))
            {
                FileNotParsable = true;
                return;
            }

            try
            {
                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlContent)))
                {
                    var serializer = new XmlSerializer(typeof(InternalFile));
                    _internalFile = (InternalFile)serializer.Deserialize(stream);
                }

                if (_internalFile.DataTypeList == null || _internalFile.InternalParameterList == null)
                {
                    FileNotParsable = true;
                }
            }
            catch (Exception)
            {
                FileNotParsable = true;
            }
        }

        public InternalFileInternalPhysicalQuantity[] GetInternalPhysicalQuantities()
        {
            return _internalFile?.InternalPhysicalQuantityList;
        }

        public InternalFileInternalParameter[] GetInternalParameters()
        {
            return _internalFile?.InternalParameterList;
        }

        public InternalFileDataType[] GetDataTypes()
        {
            return _internalFile?.DataTypeList;
        }
    }

    /// <summary>
    /// Checks an internal-parameter XML text against a schema.
    /// </summary>
    public interface IInternalSchemaValidator
    {
        bool Validate(string fileText);
    }
}
