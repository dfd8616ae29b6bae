/*
 * Exposes the channels chosen in a custom view side bar as untyped objects.
 */
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceCustomViewRightSidebarControlViewModel
    {
        IEnumerable<object> SelectedChannels { get; }
    }
}
