using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The record lists keep the colours and axes of a chart when the next record has the same channel layout: equal
    // number and type of channels.

    /// <summary>
    /// Two channels are alike when they have the same id and value type.
    /// </summary>
    public class TraceRecordChannelEqualityComparer : IEqualityComparer<ITraceRecordChannel>
    {
        public bool Equals(ITraceRecordChannel x, ITraceRecordChannel y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.ChannelId == y.ChannelId && x.ValueType == y.ValueType;
        }

        public int GetHashCode(ITraceRecordChannel obj)
        {
            return obj == null ? 0 : obj.ChannelId.GetHashCode() ^ (obj.ValueType?.GetHashCode() ?? 0);
        }
    }
}
