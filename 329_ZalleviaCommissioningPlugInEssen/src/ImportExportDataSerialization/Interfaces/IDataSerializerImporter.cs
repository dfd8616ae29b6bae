using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces
{
    // ImportExportDataSerializerService hands the stream to the first importer that supports a descriptor.

    /// <summary>
    /// Reads one import format of a plug-in.
    /// </summary>
    public interface IDataSerializerImporter
    {
        bool SupportsImport(SerializationDescriptor descriptor);

        Task ImportData(Stream dataStream, IProgress<SerializationProgress> progress, CancellationToken cancellationToken);
    }
}
