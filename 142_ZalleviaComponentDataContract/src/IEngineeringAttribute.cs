/*
 * Parameter whose Value is a string, extended with settable metadata: an id, a description, a
 * unit, a default value, a data type and semantic references.
 */
using System;
using System.ComponentModel;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringAttribute : IParameter<string>, IParameterBase, INotifyPropertyChanged, IExportData<ParameterData>, IImportData<ParameterData>
{
	Guid Id { get; set; }

	string Description { get; set; }

	string Unit { get; set; }

	string DefaultValue { get; set; }

	string DataType { get; set; }

	string[] SemanticReferences { get; set; }
}
