/*
 * Holds six service objects as plain settable properties with no logic, so callers assign and read
 * them directly; nothing here validates values or imposes an order of assignment.
 */
using Zallevia.ProjectModel.Core;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Jobs;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;

namespace Zallevia.ToolSuite.Core
{
    public class SuiteObjects
    {
        public ToolManager ToolManager { set; get; }
        public ProjectController ProjectController { set; get; }
        public ToolServiceLocator ToolServiceLocator { get; set; }
        public ComponentManager ComponentManager { get; set; }
        public DeviceServicesManager DeviceServicesManager { get; set; }
        /// <summary>
        /// Typed by interface, so any IJobStore implementation can be assigned; it stays null until
        /// set.
        /// </summary>
        public IJobStore JobStore { get; set; }
    }
}
