/*
 * Parameter with a strongly typed Value on top of the base contract.
 */
using System.ComponentModel;

namespace Zallevia.ComponentData.Contract;

public interface IParameter<T> : IParameterBase, INotifyPropertyChanged, IExportData<ParameterData>, IImportData<ParameterData>
{
	T Value { get; set; }
}
