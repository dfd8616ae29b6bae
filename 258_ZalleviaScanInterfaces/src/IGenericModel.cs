/*
 * Declares a model whose values are read and written by name, with extra parameters for each
 * access.
 */
using System.ComponentModel;

namespace Zallevia.Scan.Interfaces
{
    public interface IGenericModel : IModel, INotifyPropertyChanged
    {
        void SetData(string name, object value, object[] parameters);
        object GetData(string name, object[] parameters);
    }
}
