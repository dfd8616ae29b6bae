/*
 * Plain data holder that pairs one trace record with a list of trace record channels and has no
 * behaviour.
 */
using System.Collections.Generic;
using System.Windows;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceRecordViewGraphChannelViewModel
    {
        public ITraceRecord TraceRecord { get; set; }
        public List<ITraceRecordChannel> TraceRecordChannels { get; set; }
    }
}
