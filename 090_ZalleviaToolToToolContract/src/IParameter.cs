/*
 * A named value read and written through generic accessors, with an event on change.
 */
using System;

namespace Zallevia.ToolToTool.Contract
{
    public interface IParameter
    {
        string Name { get; }
        TValue GetValue<TValue>();
        void SetValue<TValue>(TValue value);
        string ValueType { get; }
        event EventHandler ValueChanged;
    }
}
