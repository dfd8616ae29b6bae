using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Provides methods for serializing and deserializing streams to/from commissioning specific application logic.
    /// </summary>
    public interface IDataSerializerExt
    {
        /// <summary>Determines whether the serializer can deserialize a stream with a specific data format.</summary>
        /// <param name="pluginType">The type of the plugin.</param>
        /// <param name="descriptor">The serialization descriptor.</param>
        /// <returns><c>true</c> if the conversion is supported, otherwise <c>false</c>.</returns>
        bool CanDeserialize(ApPluginType pluginType, SerializationDescriptor descriptor);

        /// <summary>Determines whether the serializer can serialize a stream with a specific data format.</summary>
        /// <param name="pluginType">The type of the plugin.</param>
        /// <param name="descriptor">The serialization descriptor.</param>
        /// <returns><c>true</c> if the conversion is supported, otherwise <c>false</c>.</returns>
        bool CanSerialize(ApPluginType pluginType, SerializationDescriptor descriptor);

        /// <summary>Deserializes the specified <paramref name="dataStream"/>.</summary>
        /// <param name="pluginType">The type of the plugin.</param>
        /// <param name="dataStream">The stream to deserialize.</param>
        /// <param name="descriptor">The serialization descriptor.</param>
        /// <param name="progress">Indicates the progress.</param>
        /// <param name="cancellationToken">A token provided cancellation of the (async) method.</param>
        /// <returns>A <see cref="Task">task</see> representing the deserialization.</returns>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException">descriptor</exception>
        Task DeserializeAsync(ApPluginType pluginType, Stream dataStream, SerializationDescriptor descriptor, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets the supported formats.</summary>
        /// <param name="pluginType">The type of the plugin.</param>
        /// <param name="typeName">The component type name used for serialization.</param>
        /// <returns>A set of supported data formats.</returns>
        string[] GetSupportedFormats(ApPluginType pluginType, string typeName = null);

        /// <summary>Gets the supported types.</summary>
        /// <param name="pluginType">The type of the plugin.</param>
        /// <param name="format">The serialization data format.</param>
        /// <returns>A set of supported component types.</returns>
        string[] GetSupportedTypes(ApPluginType pluginType, string format = null);

        /// <summary>Serializes the specified <paramref name="dataStream" />.</summary>
        /// <param name="pluginType">The type of the plugin.</param>
        /// <param name="ipAddress">The ip address of the target device.</param>
        /// <param name="dataStream">The stream to serialize.</param>
        /// <param name="descriptor">The serialization descriptor.</param>
        /// <param name="progress">Indicates the progress.</param>
        /// <param name="cancellationToken">A token provided cancellation of the (async) method.</param>
        /// <returns>A task representing the serialization.</returns>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException">descriptor</exception>
        Task SerializeAsync(ApPluginType pluginType, string ipAddress, Stream dataStream, SerializationDescriptor descriptor, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
