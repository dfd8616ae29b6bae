/*
 * Hands trace configuration profile serialization to the per-version serializers. Writing picks
 * the serializer from the requested file version. Reading asks each registered serializer in turn
 * whether it Supports the bytes and lets the first one that does deserialize them. The probe list
 * is ordered VS1_1, VS1_0, then any serializers the caller adds, so the built-in versions are
 * always tried before added ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_0;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_1;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers
{
    /// <summary>
    ///     Class used as a serializer ,that supports multiple, different export versions,
    ///     implementing the the core <see cref="ITraceConfigurationProfilesSerializer" />.
    ///     Instead of trying to know which version of the <see cref="ITraceConfigurationProfile" /> is it supporting,
    ///     it is trying to find out which version was used, and passing the serialize/deserialize task to the implementing (concrete)
    ///     <see cref="IConcreteTraceConfigurationProfilesSerializer" />.
    /// </summary>
    /// <seealso cref="ITraceConfigurationProfilesSerializer" />
    public class SimpleTraceConfigurationProfilesSerializer : ITraceConfigurationProfilesSerializer
    {
        #region Private fields

        /// <summary>
        /// Probe order used by Deserialize and Supports. It is fixed at construction and not
        /// changed afterwards.
        /// </summary>
        private readonly IEnumerable<IConcreteTraceConfigurationProfilesSerializer> _traceConfigurationProfilesSerializers;

        /// <summary>
        /// The same instances are used for writing and are also the first two entries of the probe
        /// list.
        /// </summary>
        private readonly TraceConfigurationProfilesSerializerVS1_0 _traceConfigurationProfilesSerializerVS1_0 = new();

        private readonly TraceConfigurationProfilesSerializerVS1_1 _traceConfigurationProfilesSerializerVS1_1 = new();

        #endregion

        #region Ctor

        /// <summary>
        ///     Initializes a new instance of the <see cref="SimpleTraceConfigurationProfilesSerializer" /> class.
        /// </summary>
        /// <param name="additionalDeserializers">The additional deserializers.</param>
        public SimpleTraceConfigurationProfilesSerializer(IEnumerable<IConcreteTraceConfigurationProfilesSerializer> additionalDeserializers = null)
        {
            var deserializers = new List<IConcreteTraceConfigurationProfilesSerializer>
            {
                _traceConfigurationProfilesSerializerVS1_1,
                _traceConfigurationProfilesSerializerVS1_0,
            };

            // Null means no extra serializers. Added ones are appended to the end of the list, so
            // they only get data that neither built-in version claims.
            if (additionalDeserializers != null)
            {
                deserializers.AddRange(additionalDeserializers);
            }

            _traceConfigurationProfilesSerializers = deserializers;
        }

        #endregion

        #region Public methods

        /// <inheritdoc />
        public byte[] Serialize(IDataModelManager dataModelManager, IEnumerable<ITraceConfigurationProfile> traceConfigurationProfiles, TraceConfigurationProfilesFileVersion traceConfigurationProfilesFileVersion = TraceConfigurationProfilesFileVersion.VS1_1)
        {
            switch (traceConfigurationProfilesFileVersion)
            {
                case TraceConfigurationProfilesFileVersion.VS1_0:
                    return _traceConfigurationProfilesSerializerVS1_0.Serialize(dataModelManager, traceConfigurationProfiles);

                case TraceConfigurationProfilesFileVersion.VS1_1:
                    return _traceConfigurationProfilesSerializerVS1_1.Serialize(dataModelManager, traceConfigurationProfiles);

                // Default is rejected rather than mapped to a version, in the same way as any
                // undefined enum value.
                case TraceConfigurationProfilesFileVersion.Default:
                default:
                    throw new ArgumentOutOfRangeException(nameof(traceConfigurationProfilesFileVersion), traceConfigurationProfilesFileVersion, null);
            }
        }

        /// <inheritdoc />
        public byte[] SerializeManager(IDataModelManager dataModelManager, ITraceConfigurationProfilesManager traceConfigurationProfilesManager, TraceConfigurationProfilesFileVersion traceConfigurationProfilesFileVersion = TraceConfigurationProfilesFileVersion.VS1_0, TraceConfigurationProfileType traceConfigurationProfileType = TraceConfigurationProfileType.User)
        {
            // Unlike Serialize, whose default is VS1_1, this method defaults to VS1_0 and throws
            // for VS1_1 as well as for Default.
            switch (traceConfigurationProfilesFileVersion)
            {
                case TraceConfigurationProfilesFileVersion.VS1_0:
                    // This is the only version accepted here, and the requested profile type is
                    // passed down.
                    return _traceConfigurationProfilesSerializerVS1_0.SerializeManager(dataModelManager, traceConfigurationProfilesManager, traceConfigurationProfileType);

                default:
                    throw new ArgumentOutOfRangeException(nameof(traceConfigurationProfilesFileVersion), traceConfigurationProfilesFileVersion, null);
            }
        }

        /// <inheritdoc />
        public bool Deserialize(IDataModelManager dataModelManager, ITraceConfigurationProfilesManager traceConfigurationProfilesManager, byte[] serializedDataBytes)
        {
            // Exactly one serializer gets to deserialize. Once one claims the data, its result is
            // returned even if it is false, and later serializers are not tried. When no
            // serializer claims the data, the loop ends and the method returns false.
            foreach (var traceConfigurationProfilesSerializer in _traceConfigurationProfilesSerializers)
            {
                // Find first "supported" version (not necessarily the latest), then try to deserialize with it:
                if (!traceConfigurationProfilesSerializer.Supports(serializedDataBytes))
                {
                    continue;
                }

                return traceConfigurationProfilesSerializer.Deserialize(dataModelManager, traceConfigurationProfilesManager, serializedDataBytes);
            }

            return false;
        }

        /// <inheritdoc />
        public bool Supports(byte[] serializedDataBytes)
        {
            // This is the same condition Deserialize uses to choose a serializer. A false result
            // here therefore means Deserialize would return false without attempting to read the
            // data.
            return _traceConfigurationProfilesSerializers.Any(x => x.Supports(serializedDataBytes));
        }

        #endregion
    }
}
