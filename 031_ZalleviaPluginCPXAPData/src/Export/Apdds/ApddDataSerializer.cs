/*
 * Exports the current device descriptions as UTF-8 JSON wrapped in an ApddData object, and reads
 * such JSON back through a static helper. The instance side only serializes: CanDeserialize is
 * always false, and CanSerialize needs a descriptor whose TypeName is ApddData and whose Format is
 * null or the single JSON format string. SerializeAsync checks the descriptor and awaits
 * TaskContext.ToThreadPool. It then pulls descriptions from the injected delegate, builds the JSON
 * in a memory buffer and copies it to the caller's stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;

namespace Zallevia.Plugin.CPX_AP.Data.Export.Apdds
{
    public class ApddDataSerializer : IDataSerializer
    {
        /// <summary>
        /// The delegate is invoked on each SerializeAsync call, so every export reflects the
        /// descriptions available at that moment.
        /// </summary>
        private readonly Func<IEnumerable<IApDeviceDescription>> _getApDescriptions;

        public ApddDataSerializer(Func<IEnumerable<IApDeviceDescription>> getApDescriptions)
        {
            _getApDescriptions = getApDescriptions ?? throw new ArgumentNullException(nameof(getApDescriptions));
        }

        public bool CanDeserialize([NotNull] SerializationDescriptor descriptor = null)
        {
            return false;
        }

        public bool CanSerialize(SerializationDescriptor descriptor = null)
        {
            if (descriptor == null)
                return false;
            
            return GetSupportedFormats(descriptor.TypeName).Any() && GetSupportedTypes(descriptor.Format).Any();
        }

        public string[] GetSupportedFormats(string typeName = null)
        {
            if (typeName == nameof(ApddData))
            {
                // This exact string is also compared in GetSupportedTypes, so both places must
                // change together.
                return new string[1] { "json, JavaScript Object Notation" };
            }
            
            return new string[0];
        }

        public string[] GetSupportedTypes(string format = null)
        {
            // A null format counts as a match, so a descriptor with no Format still serializes as
            // long as its TypeName is ApddData.
            if (format == null || format == "json, JavaScript Object Notation")
            {
                return new string[1] { nameof(ApddData) };
            }
            
            return new string[0];
        }

        public Task DeserializeAsync(Stream dataStream, SerializationDescriptor descriptor = null, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default)
        {
            throw new NotImplementedException();
        }

        public async Task SerializeAsync(Stream dataStream, [NotNull] SerializationDescriptor descriptor = null, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default)
        {
            if (descriptor == null)
                throw new ArgumentNullException(nameof(descriptor));
            
            if (!this.CanSerialize(descriptor))
                throw new InvalidOperationException("Serialization is not possible.");
            
            await TaskContext.ToThreadPool();
            
            var data = new ApddData
            {
                DeviceDescriptions = _getApDescriptions().OfType<ApDeviceDescription>().ToArray(),
            };
            
            using (MemoryStream ms = new MemoryStream())
            using (var writer = new StreamWriter(ms, System.Text.Encoding.UTF8, 1024, true))
            {
                string dataJson = JsonConvert.SerializeObject(data);
                await writer.WriteAsync(dataJson);

                // Flush the StreamWriter to ensure all data is written to the MemoryStream
                await writer.FlushAsync();
                // The memory stream must be rewound, or CopyToAsync would start at the end and
                // copy nothing.
                ms.Position = 0;

                await ms.CopyToAsync(dataStream);
            }
        }

        /// <summary>
        /// Reads text in the shape SerializeAsync produces, decoding the whole buffer with
        /// ms.ToArray and parsing it into an ApddData.
        /// </summary>
        public static async Task<ApddData> DeserializeAsync(MemoryStream ms)
        {
            await TaskContext.ToThreadPool();
            
            ms.Position = 0;

            // Chars are removed manually to fix the issue where the text has still some more dummy chars within it
            string deserializedData = Encoding.UTF8.GetString(ms.ToArray()).Trim('\uFEFF', '\u200B', '\u200E', '\u200F').Trim();
            return JsonConvert.DeserializeObject<ApddData>(deserializedData);
        }
    }
}
