/*
 * Serializes and deserializes data through streams. Supported types and formats can be queried
 * against each other, and CanSerialize and CanDeserialize check an optional descriptor. Both
 * stream methods accept an optional descriptor, a progress reporter and a cancellation token.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[Service]
public interface IDataSerializer
{
	string[] GetSupportedTypes(string format = null);

	string[] GetSupportedFormats(string typeName = null);

	bool CanSerialize(SerializationDescriptor descriptor = null);

	bool CanDeserialize(SerializationDescriptor descriptor = null);

	Task SerializeAsync(Stream dataStream, SerializationDescriptor descriptor = null, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default(CancellationToken));

	Task DeserializeAsync(Stream dataStream, SerializationDescriptor descriptor = null, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default(CancellationToken));
}
