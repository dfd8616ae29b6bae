/*
 * Picks a concrete serializer by FileFormat for writing, and probes registered deserializers for
 * reading. Multi-trace records can be written only as MFMD_V1_0, and single records only as
 * CSV_V1_0 or FMD_V1_0. Every other format throws ArgumentOutOfRangeException. Reading consults
 * the deserializer list, which here holds only the MFMD V1_0 serializer. All three concrete
 * serializers share the plugin type and version passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;

namespace Zallevia.Commissioning.Modules.Trace.Serialization
{
    public class MultiTraceRecordSerializer : IMultiTraceRecordSerializer, ITraceRecordSerializerBase
    {
        private readonly CsvTraceRecordSerializerV1_0 _csvTraceSerializerV1_0;

        private readonly FmdTraceRecordSerializerV1_0 _fmdTraceSerializerV1_0;
        private readonly MfmdTraceRecordSerializerV1_0 _mfmdTraceSerializerV1_0;
        private readonly IReadOnlyCollection<IConcreteMultiTraceDeserializer> _concreteMultiTraceDeserializers;

        public MultiTraceRecordSerializer(string pluginType, string pluginVersion)
        {
            _csvTraceSerializerV1_0 = new CsvTraceRecordSerializerV1_0(pluginType, pluginVersion);

            _fmdTraceSerializerV1_0 = new FmdTraceRecordSerializerV1_0(pluginType, pluginVersion);
            _mfmdTraceSerializerV1_0 = new MfmdTraceRecordSerializerV1_0(pluginType, pluginVersion);
            // Both Deserialize and Supports read this list in order. Another
            // IConcreteMultiTraceDeserializer added here is picked up by both with no other
            // change.
            _concreteMultiTraceDeserializers = new List<IConcreteMultiTraceDeserializer>
            {
                _mfmdTraceSerializerV1_0
            };
        }

        public byte[] Serialize(IMultiTraceRecord multiTraceRecord, FileFormat fileFormat)
        {
            switch (fileFormat)
            {
                case FileFormat.CSV_V1_0:
                case FileFormat.FMD_V1_0:
                    throw new ArgumentOutOfRangeException("fileFormat", fileFormat, null);
                case FileFormat.MFMD_V1_0:
                    return _mfmdTraceSerializerV1_0.Serialize(multiTraceRecord);
                default:
                    throw new ArgumentOutOfRangeException("fileFormat", fileFormat, null);
            }
        }

        public IMultiTraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate)
        {
            // The query is lazy, so deserializers are probed in list order and only the first that
            // supports the bytes runs Deserialize. If none matches, the result is null. Exceptions
            // from the chosen deserializer propagate to the caller.
            return _concreteMultiTraceDeserializers
                .Where(deserializer => deserializer.Supports(dataBytes))
                .Select(deserializer => deserializer.Deserialize(dataBytes, keepCreationDate))
                .FirstOrDefault();
        }

        /// <summary>
        /// For a single record, MFMD_V1_0 falls through to the default case and throws.
        /// </summary>
        public byte[] Serialize(ITraceRecord traceRecord, FileFormat fileFormat)
        {
            switch (fileFormat)
            {
                case FileFormat.CSV_V1_0:
                    return _csvTraceSerializerV1_0.Serialize(traceRecord);
                case FileFormat.FMD_V1_0:
                    return _fmdTraceSerializerV1_0.Serialize(traceRecord);
                case FileFormat.MFMD_V1_0:
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileFormat), fileFormat, null);
            }
        }

        public bool Supports(byte[] dataBytes)
        {
            // This is true if at least one registered deserializer accepts the bytes, which is the
            // same test Deserialize applies first.
            return _concreteMultiTraceDeserializers.Any(concreteMultiTraceDeserializer => concreteMultiTraceDeserializer.Supports(dataBytes));
        }
    }
}
