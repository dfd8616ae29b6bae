using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// The component data service of one component; ComponentManager hands it to the component's tool among its host
    /// services. It works on the component manager's graph, through
    /// the manager's data model runner, and names the component it was created for.
    /// </summary>
    public class ComponentDataService : ComponentDataServiceBase, IComponentDataService2
    {
        private readonly SuiteComponent _component;

        public ComponentDataService(IComponentManager componentManager, SuiteComponent component, SynchronizedTaskRunner runner)
            : base(componentManager, runner)
        {
            _component = component;
        }

        public override ComponentGraph ComponentGraph => ComponentManager.ComponentGraph;

        public override IComponent Component => _component;

        IComponentGraph IComponentDataService.ComponentGraph => ComponentGraph;
    }
}
