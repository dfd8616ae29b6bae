/*
 * Declares the texts, unit, raw value and its type, and the Action delegate that make up an
 * additional action, plus a flag for closing the adorner on click.
 */
using System;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface IAdditionalAction : INotifyPropertyChanged
    {
        string KeyText { get; }
        string ValueText { get; }
        string Unit { get; }
        string MessageText { get; }
        Action Execute { get; }
        object RawValue { get; }
        Type ValueType { get; }
        bool CloseAdornerOnClick { get; }
    }
}
