/*
 * Routes export, import and options-view requests to the exporters and importers that a derived
 * class supplies. Initialize must run first: it builds both lists once, passes each entry through
 * ResolveNeeds and only then publishes them, so every lookup before that finds nothing. An
 * exporter or importer is chosen as the first entry whose SupportsExport or SupportsImport accepts
 * the descriptor. Options views are found by matching a Guid against each exporter's options
 * container ViewId, and CanSerialize records its chosen exporter so the parameterless
 * GetOptionsView can return that exporter's view reference.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Exceptions;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.ComponentData.Contract;
using Zallevia.SuiteUI.Contract;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization
{
    /// <summary>
    /// Provides an full fledged data serialization and includes IUX integration.
    /// </summary>
    public abstract class ImportExportDataSerializerService : DisposableBase, IImportExportDataSerializerService
    {

        /// <summary>
        /// Defined the data serialization to be used in this instance.
        /// </summary>
        protected abstract IEnumerable<IDataSerializationExporter>? InitializeDataSerializationExporters();

        /// <summary>
        /// Defined the data serialization to be used in this instance.
        /// </summary>
        protected abstract IEnumerable<IDataSerializerImporter>? InitializeDataSerializationImporters();

        /// <summary>
        /// All exporters available for this data provider.
        /// </summary>
        protected IReadOnlyCollection<IDataSerializationExporter>? Exporters { get; private set; }

        /// <summary>
        /// All importers available for this data provider.
        /// </summary>
        protected IReadOnlyCollection<IDataSerializerImporter>? Importers { get; private set; }

        /// <summary>
        /// Written only by CanSerialize when it gets a non-null descriptor, to the matching
        /// exporter or null; a null descriptor leaves the earlier choice in place.
        /// </summary>
        private IDataSerializationExporter? SelectedExporter { get; set; }

        /// <summary>
        /// Flag identifing whether this instance has been initialized.
        /// </summary>
        public bool IsInitialized { get; private set; } = false;

        /// <inheritdoc/>
        public bool IsOnline { get; set; }

        /// <inheritdoc/>
        public Action<object>? ResolveNeeds { get; set; }

        /// <inheritdoc/>
        public object? GetView(Guid guid)
        {
            // Null when no exporter's container has this ViewId, which is always the case before
            // Initialize.
            return GetDataSerializationOptionsContainer(guid)?.GetView();
        }

        /// <inheritdoc/>
        public async Task<bool> ResumeViewAsync(Guid guid)
        {
            var dataSerializationOptionsContainer = GetDataSerializationOptionsContainer(guid);

            if(dataSerializationOptionsContainer != null)
            {
                // The service's current IsOnline is pushed to the container on every resume, so a
                // change made after the view was created still reaches it.
                dataSerializationOptionsContainer.IsOnline = IsOnline;
                return await dataSerializationOptionsContainer.ResumeAsync();
            }

            return false;
        }

        /// <inheritdoc/>
        public async Task<bool> SuspendViewAsync(Guid guid) => await (GetDataSerializationOptionsContainer(guid)?.SuspendAsync() ?? Task.FromResult(false));

        /// <inheritdoc/>
        public async Task<bool> DisposeViewAsync(Guid guid)
        {
            var dataSerializationOptionsContainer = GetDataSerializationOptionsContainer(guid);

            if (dataSerializationOptionsContainer != null)
            {
                await dataSerializationOptionsContainer.DisposeAsync();
                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public ViewReference GetOptionsView()
        {
            // Falls back to a default ViewReference when CanSerialize has not picked an exporter
            // or that exporter has no options container.
            return SelectedExporter?.DataSerializationOptionsContainer?.ViewReference ?? new ViewReference();
        }

        /// <inheritdoc/>
        public ViewReference GetOptionsView(SerializationDescriptor descriptor)
        {
            // Looks up the exporter afresh and, unlike CanSerialize, leaves SelectedExporter
            // unchanged.
            var exporter = Exporters?.FirstOrDefault(x => x.SupportsExport(descriptor));

            return exporter?.DataSerializationOptionsContainer?.ViewReference ?? new ViewReference();
        }

        /// <inheritdoc/>
        public abstract string[] GetSupportedFormats(string? typeName = null);

        /// <inheritdoc/>
        public virtual string[] GetSupportedTypes(string? format = null)
        {
            // The base reports no types; derived classes override this to list them.
            return Array.Empty<string>();
        }

        /// <inheritdoc/>
        public virtual bool CanSerialize(SerializationDescriptor? descriptor = null)
        {
            if (descriptor == null)
            {
                return false;
            }

            // Storing the match here is what the parameterless GetOptionsView reads, so
            // CanSerialize has to be called before it.
            var exporter = Exporters?.FirstOrDefault(x => x.SupportsExport(descriptor));

            SelectedExporter = exporter;

            return exporter != null;
        }

        /// <inheritdoc/>
        public virtual bool CanDeserialize(SerializationDescriptor? descriptor = null)
        {
            if (descriptor == null)
            {
                return false;
            }

            // Comparing with true turns a null Importers, as before Initialize, into false.
            return Importers?.Any(x => x.SupportsImport(descriptor)) == true;
        }

        /// <inheritdoc/>
        public async Task SerializeAsync(Stream dataStream, SerializationDescriptor? descriptor = null, IProgress<SerializationProgress>? progress = null, CancellationToken cancellationToken = default)
        {
            // Unlike CanSerialize, a null descriptor is passed on to each SupportsExport, and
            // SelectedExporter is neither read nor changed.
            var exporter = Exporters?.FirstOrDefault(x => x.SupportsExport(descriptor));

            // A missing exporter or stream returns without writing anything and without an
            // exception.
            if (exporter == null || dataStream == null)
            {
                return;
            }

            // Exporting into a memory buffer first means a failed export throws before any byte
            // reaches dataStream.
            using (MemoryStream exportStream = new MemoryStream())
            {
                if (!await exporter.ExportAsync(exportStream, progress, cancellationToken))
                {
                    throw new ExportNotPossibleException(LocalizedTexts.ImportExportDataSerializerServiceExportFaildedExceptionDescription);
                }

                // Rewinding is needed because the exporter's writes can leave the position at the
                // end, and the copy loop would then read nothing.
                exportStream.Position = 0;

                // Copies in 1024-byte chunks, e.g. 2500 bytes go out as 1024, 1024 and 452; only
                // the reads take the cancellation token, the writes are synchronous.
                byte[] buffer = new byte[1024];
                while (exportStream.Position < exportStream.Length)
                {
                    int bytesRead = await exportStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken);
                    dataStream.Write(buffer, 0, bytesRead);
                }
            }
        }

        /// <inheritdoc/>
        public async Task DeserializeAsync(Stream dataStream, SerializationDescriptor? descriptor = null, IProgress<SerializationProgress>? progress = null, CancellationToken cancellationToken = default)
        {
            // The importer reads dataStream directly, with no intermediate buffer.
            var importer = Importers?.FirstOrDefault(x => x.SupportsImport(descriptor));

            if (importer == null || dataStream == null)
            {
                return;
            }

            await importer.ImportData(dataStream, progress, cancellationToken);
        }

        /// <inheritdoc/>
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }

            // The flag is set before building, so a second call returns at once even if this one
            // threw partway.
            IsInitialized = true;

            // ToList calls each abstract factory once and enumerates its result once, so the same
            // instances get resolved and stored.
            List<IDataSerializationExporter>? exporters = InitializeDataSerializationExporters()?.ToList();
            List<IDataSerializerImporter>? importers = InitializeDataSerializationImporters()?.ToList();

            if (exporters != null)
            {
                foreach (IDataSerializationExporter? exporter in exporters)
                {
                    // ResolveNeeds has to be set before Initialize whenever the factories return
                    // entries, since the null-forgiving call throws on a null delegate.
                    ResolveNeeds!(exporter);
                }
            }

            if (importers != null)
            {
                foreach (IDataSerializerImporter? importer in importers)
                {
                    ResolveNeeds!(importer);
                }
            }

            // The lists become visible only after every entry has had its needs resolved.
            Exporters = exporters;
            Importers = importers;
        }

        #region Private methods

        private DataSerializationOptionsContainerBase? GetDataSerializationOptionsContainer(Guid guid)
        {
            // Exporters without an options container are skipped; each container gets its ViewId
            // from a new Guid, so the first match is normally the only one.
            return Exporters?.FirstOrDefault(x => x.DataSerializationOptionsContainer?.ViewId == guid)?.DataSerializationOptionsContainer;
        }

        #endregion Private methods

    }
}
