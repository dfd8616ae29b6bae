/*
 * Links a side bar trace view model back to the control view model holding the selected channels.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceCustomViewRightSidebarTraceViewModel
    {
        ITraceCustomViewRightSidebarControlViewModel Parent { get; }
    }
}
