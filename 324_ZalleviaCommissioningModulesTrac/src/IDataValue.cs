/*
 * One channel value with its type, unit, decimal point shift, and display and raw texts; it is
 * comparable and cloneable.
 */
using System;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IDataValue : IComparable, ICloneable
    {
        string ChannelName { get; }

        object Value { get; }

        Type ValueType { get; }

        string Unit { get; }

        int DecimalPointShift { get; }

        string DisplayText { get; }

        string RawValueText { get; }
    }
}
