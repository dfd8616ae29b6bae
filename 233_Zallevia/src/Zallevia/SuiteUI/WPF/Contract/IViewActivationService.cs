using System;
using System.Collections.Generic;

namespace Zallevia.SuiteUI.WPF.Contract
{
    /// <summary>
    /// Told by the suite which of a tool's views (by id) became active; the tool raises
    /// ViewsActivatedExternaly when it activates views on its own.
    /// </summary>
    public interface IViewActivationService
    {
        void ViewsActivated(IEnumerable<Guid> views);

        event EventHandler<object> ViewsActivatedExternaly;
    }

    /// <summary>
    /// Second version: also told which views were deactivated.
    /// </summary>
    public interface IViewActivationService2 : IViewActivationService
    {
        void ViewsDeactivated(Guid[] views);
    }
}
