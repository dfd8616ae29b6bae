/*
 * Extends the calc-tool retrieval workflow with one UI step: the first component-adding event
 * during the base run clears the topology designer's selection. The handler is attached before the
 * base run and detached in finally. It also detaches itself after it fires, so a single event
 * raise triggers the clear at most once per run.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Workflows
{
    internal class GetCalcToolUIWorkflow : GetCalcToolWorkflow
    {
        private readonly IMainNavigator _mainNavigator;
        private readonly IComponentManagerEvents _componentManagerEvents;

        public GetCalcToolUIWorkflow(string hgoSystemId, SystemInstances systemInstances)
            : base(hgoSystemId, systemInstances)
        {
            _mainNavigator = systemInstances.MainNavigator;
            // The UI context passed here is taken from the thread that runs this constructor.
            _componentManagerEvents = systemInstances.ComponentManager.GetAsyncEvents(UIContext.FromCurrentThread());
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            _componentManagerEvents.ComponentAdding += OnComponentAdding;
            try
            {
                return await base.MainExecuteAsync(ct);
            }
            finally
            {
                _componentManagerEvents.ComponentAdding -= OnComponentAdding;
            }
        }

        private void OnComponentAdding(object sender, SuiteComponent e)
        {
            _mainNavigator.WorkSpaceViewModel.TopologyDesigner.ClearSelectedItemsCommand.Execute(null);
            _componentManagerEvents.ComponentAdding -= OnComponentAdding;
        }
    }
}
