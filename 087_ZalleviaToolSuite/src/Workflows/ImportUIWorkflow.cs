/*
 * Wraps the import workflow for the UI, taking either a file path or an XML stream with a system
 * id. Both constructors pass the same suite services to the base. On the first component-adding
 * event during the run, it clears the main diagram's selection. The handler is attached when the
 * main step starts and is removed either by itself after its first call or in FinalizeAsync.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Model;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Managers.ToolInteractions;
using Zallevia.ToolSuite.XpdImporter;

namespace Zallevia.ToolSuite.Workflows
{
    internal class ImportUIWorkflow : ImportWorkflow
    {
        private readonly IMainNavigator _mainNavigator;
        private readonly IComponentManagerEvents _componentManagerEvents;

        public ImportUIWorkflow(BaseImporter importer, SystemInstances systemInstances, string importPath) : base(importer,
            systemInstances.ComponentManager, systemInstances.CatalogManager, systemInstances.DataModelRunner,
            new InstallProductSupport(systemInstances), importPath)
        {
            _mainNavigator = systemInstances.MainNavigator;
            // Unlike the calc-tool workflow, which uses the current thread's UI context, these
            // events are requested with the suite's dispatcher.
            _componentManagerEvents = systemInstances.ComponentManager.GetAsyncEvents(systemInstances.Dispatcher);
        }

        public ImportUIWorkflow(BaseImporter importer, SystemInstances systemInstances, Stream calcToolXml,
            string systemId) : base(importer, systemInstances.ComponentManager, systemInstances.CatalogManager,
            systemInstances.DataModelRunner, new InstallProductSupport(systemInstances), calcToolXml, systemId)
        {
            _mainNavigator = systemInstances.MainNavigator;
            _componentManagerEvents = systemInstances.ComponentManager.GetAsyncEvents(systemInstances.Dispatcher);
        }


        protected override Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            _componentManagerEvents.ComponentAdding += OnComponentAdding;
            return base.MainExecuteAsync(ct);
        }

        protected override Task FinalizeAsync(bool result)
        {
            // This covers runs where no component was added, so the handler does not stay attached
            // after the workflow ends.
            _componentManagerEvents.ComponentAdding -= OnComponentAdding;
            return base.FinalizeAsync(result);
        }

        private void OnComponentAdding(object sender, SuiteComponent e)
        {
            _mainNavigator.WorkSpaceViewModel.MainDiagramViewModel.ClearSelectedItemsCommand.Execute(null);
            _componentManagerEvents.ComponentAdding -= OnComponentAdding;
        }
    }
}
