/*
 * Declares a model that raises property change events and exposes its view and text.
 */
using System.ComponentModel;

namespace Zallevia.Scan.Interfaces
{
    public interface IModel : INotifyPropertyChanged
    {
        IView View { get; }

        string Text { get; }
    }
}
