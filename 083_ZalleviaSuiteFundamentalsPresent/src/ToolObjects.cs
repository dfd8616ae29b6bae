/*
 * Groups what belongs to one open tool: the tool, its suite component, the host the tool manager
 * gives it and a view provider built for it. The constructor also hands this object to the host's
 * dialog service when that service is a HostDialogService, so its dialogs can reach the tool.
 * UnlinkOnDestroy releases all of it.
 */
using Zallevia.ToolSuite.Core;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteFundamentals.Presentation.DialogService;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.Tool.Contract;

namespace Zallevia.SuiteFundamentals.Presentation
{
    public class ToolObjects
    {
        private readonly SystemInstancesBase _systemInstancesBase;

        public ToolObjects(ITool tool, SuiteComponent component, SystemInstancesBase systemInstancesBase)
        {
            _systemInstancesBase = systemInstancesBase;
            Tool = tool;
            Component = component;
            Host = _systemInstancesBase.ToolManager.GetToolHost(tool);
            // Tool, Component and Host are assigned first, so the provider receives this object
            // with them already set.
            SuiteViewProvider = new SuiteViewProvider(this, _systemInstancesBase);
            // Provide reference to these objects to the host service for dialog handling
            if (Host.GetHostService<IHostDialogService>() is HostDialogService hostDialogService)
            {
                hostDialogService.ToolObjects = this;
            }
        }

        public ITool Tool { get; private set; }
        public SuiteComponent Component { get; private set; }
        public Host Host { get; private set; }

        public SuiteViewProvider SuiteViewProvider { get; private set; }

        /// <summary>
        /// The provider is disposed only once, because it is nulled afterwards; a repeated call
        /// only clears properties that are already null.
        /// </summary>
        public void UnlinkOnDestroy()
        {
            if (SuiteViewProvider != null)
            {
                SuiteViewProvider.Dispose();
                SuiteViewProvider = null;
            }

            Tool = null;
            Component = null;
            Host = null;
        }
    }
}
