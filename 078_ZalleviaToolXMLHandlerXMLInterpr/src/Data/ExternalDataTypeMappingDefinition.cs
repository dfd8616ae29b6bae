/*
 * Maps a source name to a data type name; Parent has an internal setter, so it is null until code
 * in this assembly assigns it.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class ExternalDataTypeMappingDefinition : IExternalDataTypeMappingDefinition
    {
        public ExternalDataTypeMappingDefinition(string sourceName, string dataTypeName)
        {
            SourceName = sourceName;
            DataTypeName = dataTypeName;
        }

        public string SourceName { get; }
        public string DataTypeName { get; }
        public IDataTypeDefinition Parent { get; internal set; }
    }
}
