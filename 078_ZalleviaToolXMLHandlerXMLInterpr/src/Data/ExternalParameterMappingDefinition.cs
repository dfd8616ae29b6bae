/*
 * Describes how an external parameter, identified by a source name, an id and a sub-id, maps onto
 * a data type mapping, and builds its display id from a format string. The two constructors differ
 * only in what they pass to the FileInfoWrapper base: a file source value, or three nullable flags
 * plus a boolean. Both set the same five properties.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class ExternalParameterMappingDefinition :
        FileInfoWrapper,
        IExternalParameterMappingDefinition
    {
        public ExternalParameterMappingDefinition(
            string sourceName,
            uint externalId,
            uint externalSubId,
            string idStringFormat,
            IExternalDataTypeMappingDefinition dataTypeMappingDefinition,
            FileSourceEnum fileSourceEnum
        )
            : base(fileSourceEnum)
        {
            SourceName = sourceName;
            ExternalId = externalId;
            ExternalSubId = externalSubId;
            IdStringFormat = idStringFormat;
            DataTypeMappingDefinition = dataTypeMappingDefinition;
        }

        public ExternalParameterMappingDefinition(string sourceName, uint externalId, uint externalSubId, string idStringFormat, IExternalDataTypeMappingDefinition dataTypeMappingDefinition, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict)
            : base(isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            SourceName = sourceName;
            ExternalId = externalId;
            ExternalSubId = externalSubId;
            IdStringFormat = idStringFormat;
            DataTypeMappingDefinition = dataTypeMappingDefinition;
        }

        public string SourceName { get; }

        public uint ExternalId { get; }

        public uint ExternalSubId { get; }

        /// <summary>
        /// Formatted on every read with ExternalId as {0} and ExternalSubId as {1}; for example
        /// format "{0}-{1}" with ids 12 and 3 gives "12-3".
        /// </summary>
        public string IdString
        {
            get
            {
                try
                {
                    return string.Format(IdStringFormat, ExternalId, ExternalSubId);
                }
                catch (Exception)
                {
                    // A null or malformed format throws inside string.Format, and the getter
                    // returns null instead of propagating the exception.
                    return null;
                }
            }
        }

        public string IdStringFormat { get; }

        public IExternalDataTypeMappingDefinition DataTypeMappingDefinition { get; }
    }
}
