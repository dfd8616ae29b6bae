/*
 * Named collection of parameters attached to an item, or to a parent parameter when the set is
 * nested. Parameters are added untyped, typed, by value type, from data or as engineering
 * attributes. They are removed by name or all at once, and read or written by name.
 * ParametersChanged passes a string array, and event suspension comes from INotificationControl.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IParameterSet : IExportData<ParameterSetData>, IImportData<ParameterSetData>, INotificationControl<IParameterSet>
{
	IItemBase ParentItem { get; }

	IParameterBase Parent { get; }

	IEnumerable<IParameterBase> Parameters { get; }

	int Count { get; }

	/// <summary>
	/// Value defaults to default(T), so zero, false or null for the type, when omitted.
	/// </summary>
	IParameter<T> AddParameter<T>(string name, T value = default(T));

	IParameter<T> AddParameter<T>(ParameterData<T> data);

	IParameterBase AddParameter(string name);

	IParameterBase AddParameter(string name, object value);

	IParameterBase AddParameter(string name, Type valueType);

	IEngineeringAttribute AddEngineeringAttribute(string name, Action<IEngineeringAttribute> initAction = null);

	IEngineeringAttribute AddEngineeringAttribute(EngineeringAttributeData data);

	bool RemoveParameters(params string[] names);

	void RemoveAllParameters();

	IParameterBase Get(string name);

	void SetValue<T>(string name, T value);

	T GetValue<T>(string name);

	bool ContainsParameter(string name);

	IEventSource<IParameterSet, string[]> ParametersChanged { get; }
}
