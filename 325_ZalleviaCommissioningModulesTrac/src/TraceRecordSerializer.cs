/*
 * Single-record counterpart of MultiTraceRecordSerializer. It writes CSV_V1_0, FMD_V1_0 or
 * FMD_V1_1 and throws ArgumentOutOfRangeException for any other format. Reading asks each
 * deserializer in turn: first the FMD V1_0 and V1_1 serializers, then any that a subclass supplies
 * through AdditionalTraceDeserializers. The CSV serializer is used only for writing, since it is
 * not in the deserializer list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;

namespace Zallevia.Commissioning.Modules.Trace.Serialization
{
    public class TraceRecordSerializer : ITraceRecordSerializer, ITraceRecordSerializerBase
    {
        public TraceRecordSerializer(string pluginType, string pluginVersion)
        {
            CsvTraceSerializerV1_0 = new CsvTraceRecordSerializerV1_0(pluginType, pluginVersion);
            FmdTraceSerializerV1_0 = new FmdTraceRecordSerializerV1_0(pluginType, pluginVersion);
            FmdTraceSerializerV1_1 = new FmdTraceRecordSerializerV1_1(pluginType, pluginVersion);
            // Order matters because the first deserializer whose Supports returns true wins, so
            // V1_0 is tried before V1_1.
            ConcreteTraceDeserializers = new List<IConcreteTraceDeserializer>
            {
                FmdTraceSerializerV1_0,
                FmdTraceSerializerV1_1
            };
        }

        private CsvTraceRecordSerializerV1_0 CsvTraceSerializerV1_0 { get; }
        private FmdTraceRecordSerializerV1_0 FmdTraceSerializerV1_0 { get; }

        private FmdTraceRecordSerializerV1_1 FmdTraceSerializerV1_1 { get; }

        private IReadOnlyCollection<IConcreteTraceDeserializer> ConcreteTraceDeserializers { get; }


        /// <summary>
        /// Null means no extras. An override's collection is read on every GetDeserializers call
        /// and appended after the built-in deserializers.
        /// </summary>
        protected virtual IReadOnlyCollection<IConcreteTraceDeserializer> AdditionalTraceDeserializers => null;

        public byte[] Serialize(ITraceRecord traceRecord, FileFormat fileFormat)
        {
            switch (fileFormat)
            {
                case FileFormat.CSV_V1_0:
                    return CsvTraceSerializerV1_0.Serialize(traceRecord);
                case FileFormat.FMD_V1_0:
                    return FmdTraceSerializerV1_0.Serialize(traceRecord);
                case FileFormat.FMD_V1_1:
                    return FmdTraceSerializerV1_1.Serialize(traceRecord);
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileFormat), fileFormat, null);
            }
        }

        /// <summary>
        /// This returns the result of the first deserializer that supports the bytes, or null if
        /// none does.
        /// </summary>
        public ITraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate)
        {
            var deserializers = GetDeserializers();
            foreach (var deserializer in deserializers)
                if (deserializer.Supports(dataBytes))
                    return deserializer.Deserialize(dataBytes, keepCreationDate);
            return null;
        }

        public bool Supports(byte[] dataBytes)
        {
            var deserializers = GetDeserializers();
            return deserializers.Any(deserializer => deserializer.Supports(dataBytes));
        }


        private IReadOnlyCollection<IConcreteTraceDeserializer> GetDeserializers()
        {
            // ToList makes a fresh list, so AddRange never changes the stored collection. The
            // virtual property is read twice per call, once for the null check and once for
            // AddRange.
            var deserializers = ConcreteTraceDeserializers.ToList();
            if (AdditionalTraceDeserializers != null)
                deserializers.AddRange(AdditionalTraceDeserializers);
            return deserializers;
        }
    }
}
