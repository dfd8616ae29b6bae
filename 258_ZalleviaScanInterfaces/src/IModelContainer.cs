/*
 * Declares a model that holds child models, which can be added or removed.
 */
using System.ComponentModel;

namespace Zallevia.Scan.Interfaces
{
    public interface IModelContainer : IModel, INotifyPropertyChanged
    {
        void Add(IModel child);
        void Remove(IModel child);
    }
}
