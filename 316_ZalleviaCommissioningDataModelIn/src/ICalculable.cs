/*
 * Declares a value whose type, default, limits and maximum string length are exposed as untyped
 * objects, read and written through generic GetAs/SetAs pairs with and without offset. SetAs,
 * SetAsWithOffset and SetValueOf report success as a bool.
 */
using System;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface ICalculable : INotifyPropertyChanged
    {
        Type ValueType { get; }
        object? ObjectDefault { get; }
        object? ObjectMinimum { get; }
        object? ObjectMaximum { get; }
        uint? MaxStringLength { get; }
        object? ObjectValue { get; set; }

        TTarget? GetAs<TTarget>();

        bool SetAs<TValue>(TValue value);

        TTarget? GetAsWithOffset<TTarget>();

        bool SetAsWithOffset<TValue>(TValue value);

        bool SetValueOf(ICalculable calculable);
    }
}
