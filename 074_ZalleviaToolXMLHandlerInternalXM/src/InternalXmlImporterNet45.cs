/*
 * Adds a loader overload that hands the content to the base loader with a validator built on the
 * default embedded schema.
 */
namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Net45
{
    public class InternalXmlImporterNet45 : InternalXmlImporter
    {
        public void LoadDeviceDataDefinitionFromString(string xmlContent)
        {
            LoadDeviceDataDefinitionFromString(xmlContent, new InternalSchemaValidator());
        }
    }
}
