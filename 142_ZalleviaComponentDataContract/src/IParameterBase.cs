/*
 * Named parameter within a parameter set, with flag attributes, generic get and set of its value,
 * and a child set for nesting.
 */
using System.ComponentModel;

namespace Zallevia.ComponentData.Contract;

public interface IParameterBase : INotifyPropertyChanged, IExportData<ParameterData>, IImportData<ParameterData>
{
	IParameterSet ParentParameterSet { get; }

	string Name { get; }

	ParameterAttributes Attributes { get; set; }

	TValue GetValue<TValue>();

	void SetValue<TValue>(TValue value);

	bool HasChildren { get; }

	IParameterSet Children { get; }
}
