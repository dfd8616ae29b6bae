/*
 * Pairs a graph with an observable collection of header-content markers for its channel view
 * models, which UI bindings can watch.
 */
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using System.Collections.ObjectModel;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecordGraphViewModel
    {
        ObservableCollection<IsHeaderContentMarker> AllTraceRecordChannelViewModels { get; }

        ITraceRecordGraph TraceRecordGraph { get; }
    }
}
