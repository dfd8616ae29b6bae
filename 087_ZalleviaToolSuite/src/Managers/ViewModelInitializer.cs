namespace Zallevia.ToolSuite.Managers
{
    using System;
    using System.Linq;

    using Zallevia.SuiteFundamentals.Presentation;
    using Zallevia.SuiteFundamentals.Presentation.ViewModels;
    using Zallevia.Tool.Contract;
    using Zallevia.ToolManagement;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.SDK.Threading;

    /// <summary>
    /// Gives each component whose tool is created its tool objects (tool, host, view provider) in the component's meta
    /// data, creates the tool view model of a component's tab, and filters the devices a tool's connection dialog offers.
    /// </summary>
    public class ViewModelInitializer : IViewModelInitializer
    {
        private readonly SystemInstances _systemInstances;
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public ViewModelInitializer(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _systemInstances.ComponentManager.ComponentToolCreated += ComponentManagerOnComponentToolCreated;
            _systemInstances.ComponentManager.ComponentToolDestroying += ComponentManagerOnComponentToolDestroying;
        }

        /// <summary>
        /// The tool view model of the component's tool, kept in the component's meta data; null when the component has
        /// no tool.
        /// </summary>
        public ToolViewModel CreateToolViewModel(SuiteComponent component)
        {
            var toolObjects = GetOrCreateToolObjects(component);
            if (toolObjects == null)
            {
                return null;
            }

            var toolViewModel = new ToolViewModel(toolObjects, _systemInstances);
            component.MetaData.SetValue(toolViewModel);
            return toolViewModel;
        }

        /// <summary>
        /// A found device fits the tool when the catalog lists its part number among the tool's products.
        /// </summary>
        public bool ConnectionDeviceFilter(IToolToken token, ToolObjects toolObjects, string partnumber)
        {
            if (token == null || string.IsNullOrEmpty(partnumber))
            {
                return false;
            }

            return _systemInstances.CatalogManager.GetDeviceToolCatalogItems(token)
                .Any(item => string.Equals(item.PartNumber, partnumber, StringComparison.OrdinalIgnoreCase));
        }

        public void Dispose()
        {
            _systemInstances.ComponentManager.ComponentToolCreated -= ComponentManagerOnComponentToolCreated;
            _systemInstances.ComponentManager.ComponentToolDestroying -= ComponentManagerOnComponentToolDestroying;
        }

        private ToolObjects GetOrCreateToolObjects(SuiteComponent component)
        {
            if (component.MetaData.TryGetValue(out ToolObjects toolObjects) && toolObjects != null)
            {
                return toolObjects;
            }

            ITool tool = _systemInstances.ComponentManager.GetComponentTool(component);
            if (tool == null)
            {
                return null;
            }

            // The view provider of the tool objects is a WPF object: it is made on the UI thread.
            toolObjects = _uiContext.Dispatcher.CheckAccess()
                ? new ToolObjects(tool, component, _systemInstances)
                : _uiContext.Dispatcher.Invoke(() => new ToolObjects(tool, component, _systemInstances));
            component.MetaData.SetValue(toolObjects);
            return toolObjects;
        }

        private void ComponentManagerOnComponentToolCreated(object sender, SuiteComponent component)
        {
            GetOrCreateToolObjects(component);
        }

        private void ComponentManagerOnComponentToolDestroying(object sender, SuiteComponent component)
        {
            component.MetaData.ClearValue<ToolViewModel>();
            component.MetaData.ClearValue<ToolObjects>();
        }
    }
}
