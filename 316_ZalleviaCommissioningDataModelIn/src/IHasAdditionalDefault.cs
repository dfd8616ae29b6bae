/*
 * Adds an optional second default to a calculable: an existence flag, a typed getter and a copy
 * from another instance.
 */
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface IHasAdditionalDefault : ICalculable, INotifyPropertyChanged
    {
        bool AdditionalDefaultExists { get; }

        TTarget? GetAdditionalDefaultAs<TTarget>();

        bool SetAdditionalDefaultOf(IHasAdditionalDefault hasAdditionalDefault);
    }
}
