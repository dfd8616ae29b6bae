/*
 * One trace record channel: a fixed id, address, name, unit, decimal shift and value type, a
 * replaceable value list, and settable display state for color, visibility and axis placement. It
 * notifies property changes and is cloneable.
 */
using Zallevia.Commissioning.Common.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecordChannel : INotifyPropertyChanged, ICloneable
    {
        int ChannelId { get; }

        string Address { get; }

        string Name { get; }

        string Unit { get; }

        int DecimalPointShift { get; }

        Type ValueType { get; }

        IList<IDataValue> Values { get; set; }

        Color Color { get; set; }

        bool IsVisible { get; set; }

        bool IsPrimaryAxis { get; set; }

        bool IsXAxis { get; set; }

        bool IsCombined { get; set; }

        uint? AxisGroupId { get; set; }
    }
}
