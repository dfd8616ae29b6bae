/*
 * Imports components from a file buffer into the suite. PreExecuteAsync copies the buffer to a
 * temporary file and records the current project location. It then has the importer convert the
 * buffer into component data and loads that into the to-import graph, aborting with an error
 * message when conversion fails or yields no vertices. MainExecuteAsync creates components and
 * then connections, starting from an empty connector lookup. PostExecuteAsync reports the imported
 * and not-imported names, FinalizeAsync deletes the temporary file after success, and
 * RestartAction hands the file, the importer kind and the project location to the update manager.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Importer;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Handles the import of a file.
    /// </summary>
    public class ImportWorkflow : ImportWorkflowBase
    {
        private readonly ILog _logger;
        private readonly IImporter _importer;
        private readonly IBuffer _buffer;
        private readonly string _systemId;
        /// <summary>
        /// This is set only when a buffer is given. The file is kept when the result is false, so
        /// RestartAction can still point at it.
        /// </summary>
        private string _tmpImportPath;
        /// <summary>
        /// Captured in PreExecuteAsync and passed along in RestartAction.
        /// </summary>
        private Uri _importProjectUri;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportWorkflow" /> class.
        /// </summary>
        /// <param name="importer"> The importer of components.</param>
        /// <param name="dataModelRunner"> The task runner.</param>
        /// <param name="productInstallationHelper"> The product installation helper.</param>
        /// <param name="buffer"> The import file.</param>
        /// <param name="systemId"> The target system id for evalution the import file.</param>
        /// <param name="isAfterRestart">is workflow re-execution after application restart?</param>
        public ImportWorkflow(IImporter importer, SynchronizedTaskRunner dataModelRunner, ProductInstallationHelper productInstallationHelper, IBuffer buffer, string systemId = null, bool isAfterRestart = false)
                : base(productInstallationHelper, dataModelRunner, isAfterRestart)
        {
            _importer = importer;
            _buffer = buffer;
            _systemId = systemId;

            // The logger is named after the runtime type, so derived workflows log under their own
            // name.
            _logger = LogManager.GetLogger(GetType().Name);
        }

        public IMessageHandler MessageHandler => base.MessageHandler;

        /// <inheritdoc/>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            if (_buffer != null)
            {
                // The temporary copy is written before the importer reads the buffer;
                // RestartAction later refers to this copy.
                await SaveImportFileAsync();
            }

            _importProjectUri = ProductInstallationHelper.ProjectManager?.CurrentProject?.Location;

            // An error is reported only when conversion fails and the buffer has a non-blank name.
            // Otherwise execution continues and the empty-graph checks below decide the outcome.
            if (!_importer.TryCreateComponentInformation(_buffer, out var value, out var exception) && !string.IsNullOrWhiteSpace(_buffer?.Name))
            {
                // Only an ImportException contributes its message to the user text; other
                // exceptions are only logged.
                var exceptionToPrint = exception is ImportException importException ? $"\n{importException.Message}" : string.Empty;
                await HandleErrorAsync($"{string.Format(Resources.SuiteCore_CouldNotImportComponentXPDMessage, _buffer.Name)}{exceptionToPrint}", Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption);
                if (exception != null)
                {
                    _logger.Warn($"Exception occurred while trying to import components:\n{exception.Message}", exception);
                }

                return false;
            }

            _toImportTopologyGraph.Clear();

            _toImportTopologyGraph.ImportData(value, new Dictionary<object, object>());

            // With a target system id, an empty graph produces the invalid-id message instead of
            // the generic no-component message.
            if (!string.IsNullOrWhiteSpace(_systemId) && !_toImportTopologyGraph.Vertices.Any())
            {
                await HandleErrorAsync(Resources.SuiteCore_GetCalcToolInvalidOID, Resources.SuiteCore_HgoIdNotSupported);
                if (exception != null)
                {
                    _logger.Warn($"Exception occurred while trying to import components:\n{exception.Message}", exception);
                }

                return false;
            }

            if (!_toImportTopologyGraph.Vertices.Any())
            {
                // The generic message names the buffer, falling back to the Unknown resource when
                // there is none.
                await HandleErrorAsync(string.Format(Resources.SuiteCore_NoComponentFoundMessage, _buffer?.Name ?? Resources.SuiteCore_Unknown), Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption);
                return false;
            }

            return await base.PreExecuteAsync(ct);
        }

        /// <inheritdoc/>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The lookup starts empty because there is no existing root to connect to, so every
            // vertex is created anew.
            var connectorLookUp = new Dictionary<Connector, Connector>();

            // create topology components
            await CreateComponentsAsync(connectorLookUp);

            // create topology connections
            return await CreateConnectionsAsync(connectorLookUp);
        }

        /// <inheritdoc/>
        protected override async Task<bool> PostExecuteAsync(CancellationToken ct)
        {
            // The base post-step runs first; if it fails, no report is shown.
            if (!await base.PostExecuteAsync(ct))
                return false;

            // When both lists are empty, no report is shown and the step returns false.
            if (ImportedComponents.Count == 0 && NotImportedComponents.Count == 0)
            {
                //showing empty error/success message does not make sense
                return false;
            }

            var importedComponents = ImportedComponents.Select(c => c.ResolveDisplayName()).ToArray();
            var notImportedComponents = NotImportedComponents.Select(c => c.ResolveDisplayName()).ToArray();
            // With nothing imported, the caption and severity report a failure even if
            // not-imported names are listed. With at least one component imported, they report
            // success, and any failures still appear in the report.
            var caption = importedComponents.Length == 0 ? Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption : Resources.SuiteCore_ImportedComponentSuccessfulCaption;
            var severity = importedComponents.Length == 0 ? SeverityLevel.Critical : SeverityLevel.Success;
            await MessageHandler.ShowMessageAsync(CreateImportReport(importedComponents, notImportedComponents), caption, severity);
            return true;
        }

        /// <inheritdoc />
        protected override Task FinalizeAsync(bool result)
        {
            // File.Exists returns false for a null path, so a workflow without a buffer skips the
            // deletion.
            if (result && File.Exists(_tmpImportPath))
            {
                File.Delete(_tmpImportPath);
            }

            return base.FinalizeAsync(result);
        }

        /// <inheritdoc/>
        protected override void RestartAction()
        {
            var uri = new Uri(_tmpImportPath);
            ProductInstallationHelper.UpdateManager.PrepareImport(uri, GetImporterType(_importer), _importProjectUri);
        }

        /// <summary>
        /// The concrete importer type is tested in this order; any other importer maps to Unknown.
        /// </summary>
        private static ImporterType GetImporterType(IImporter importer)
        {
            if (importer is SstImporter)
            {
                return ImporterType.SstImporter;
            }

            if (importer is XpdImporter)
            {
                return ImporterType.XpdImporter;
            }

            if (importer is HgoImporter)
            {
                return ImporterType.HgoImporter;
            }

            if (importer is EmsImporter)
            {
                return ImporterType.EmsImporter;
            }

            return ImporterType.Unknown;
        }

        private async Task SaveImportFileAsync()
        {
            // A random name in the temp directory; FileMode.Create overwrites any existing file
            // with that name.
            _tmpImportPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The using declarations dispose both streams when the method ends, after the copy has
            // completed.
            using var fs = new FileStream(_tmpImportPath, FileMode.Create);
            using var bufferStream = _buffer.Open();
            await bufferStream.CopyToAsync(fs);
        }
    }
}
