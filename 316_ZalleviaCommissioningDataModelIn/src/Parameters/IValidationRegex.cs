/*
 * Pairs a Regex with key and message texts, and raises property-change notifications for bindings.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    public interface IValidationRegex : INotifyPropertyChanged
    {
        string KeyText { get; }

        string MessageText { get; }

        Regex Regex { get; }
    }
}
