using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces
{
    // ImportExportDataSerializerService picks the first exporter that supports a descriptor, shows its options
    // container and lets it write the export.

    /// <summary>
    /// Writes one export format of a plug-in.
    /// </summary>
    public interface IDataSerializationExporter
    {
        /// <summary>
        /// The options shown before the export; may be null.
        /// </summary>
        DataSerializationOptionsContainerBase DataSerializationOptionsContainer { get; }

        bool SupportsExport(SerializationDescriptor descriptor);

        /// <summary>
        /// Writes the export to the stream; false when the export was not possible.
        /// </summary>
        Task<bool> ExportAsync(Stream dataStream, IProgress<SerializationProgress> progress, CancellationToken cancellationToken);
    }
}
