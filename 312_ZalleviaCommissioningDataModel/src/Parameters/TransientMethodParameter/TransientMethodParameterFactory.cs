/*
 * Builds a typed TransientMethodParameter<T> from a method parameter definition, choosing T by
 * comparing the definition's DataTypeDefinition against a fixed list of CLR types, with enum
 * definitions mapped to EnumEntry. Both overloads then attach the given unit converter, select the
 * given unit without calculation and reset the value to its default, in that order. They differ
 * only in the extra address and mapping attribute the second overload passes to the constructor.
 * When the definition is null or its type matches no branch, nothing is built and null is
 * returned.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;

namespace Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter
{
	/// <summary>
	/// Holds no state; each call creates and returns a new parameter and keeps no reference to it.
	/// </summary>
	public static class TransientMethodParameterFactory
	{
		/// <summary>
		/// The alternative unit text defaults to null and is handed to the constructor; the
		/// converter and selected unit are not passed to the constructor but are applied
		/// afterwards.
		/// </summary>
		public static ITransientMethodParameter? Create(Guid dataModelId, IComponentAddress componentAddress, IMethodParameterDefinition? methodParameterDefinition, IUnitConverter? unitConverter, IPhysicalUnitDefinition? selectedPhysicalUnitDefinition, string? alternativeUnitText = null)
		{
			ITransientMethodParameter? transientParameter = null;
			// With a null definition this is null, so every type?.Type comparison is false and the
			// as-cast also yields null, and no branch is taken.
			var type = methodParameterDefinition?.DataTypeDefinition;
			// Branches are tried top to bottom and the first match wins; for example, a definition
			// whose Type is typeof(ushort) yields TransientMethodParameter<ushort>. Enum
			// definitions are recognised by the IEnumDataTypeDefinition interface, not by Type,
			// but only after the eleven bool and numeric checks. An enum definition whose Type
			// equals one of those types therefore takes that earlier branch instead of EnumEntry.
			// Any other type, such as typeof(DateTime), leaves the parameter null.
			if (type?.Type == typeof(bool))
				transientParameter = new TransientMethodParameter<bool>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(byte))
				transientParameter = new TransientMethodParameter<byte>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(sbyte))
				transientParameter = new TransientMethodParameter<sbyte>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(short))
				transientParameter = new TransientMethodParameter<short>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(ushort))
				transientParameter = new TransientMethodParameter<ushort>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(int))
				transientParameter = new TransientMethodParameter<int>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(uint))
				transientParameter = new TransientMethodParameter<uint>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(long))
				transientParameter = new TransientMethodParameter<long>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(ulong))
				transientParameter = new TransientMethodParameter<ulong>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(float))
				transientParameter = new TransientMethodParameter<float>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(double))
				transientParameter = new TransientMethodParameter<double>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if ((type as IEnumDataTypeDefinition) != null) // Special case for IEnumDataTypeDefinition
				transientParameter = new TransientMethodParameter<EnumEntry>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(string))
				transientParameter = new TransientMethodParameter<string>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);
			else if (type?.Type == typeof(byte[]))
				transientParameter = new TransientMethodParameter<byte[]>(dataModelId, componentAddress, methodParameterDefinition, alternativeUnitText);

			// The converter is assigned first, so it is already set when the unit selection and
			// default reset below run.
			if (transientParameter != null)
				transientParameter.UnitConverter = unitConverter;

			// Applies the caller's unit, which may be null, through the setter that skips
			// calculation, before the default value is loaded.
			if (transientParameter != null)
				transientParameter.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedPhysicalUnitDefinition);

			// Runs last, after the converter and unit are set; the second overload repeats the
			// same three-step sequence.
			if (transientParameter != null)
				transientParameter.ResetValueToDefault(false);

			// Null here means either a null definition or an unsupported data type; callers
			// receive no further detail.
			return transientParameter;
		}

		/// <summary>
		/// Performs the same construction and setup as the first overload, except that each
		/// constructor also receives the alternative parameter address and the mapping definition
		/// attribute, which may be null.
		/// </summary>
		public static ITransientMethodParameter? Create(
			Guid dataModelId,
			IComponentAddress componentAddress,
			IMethodParameterDefinition? methodParameterDefinition,
			IParameterAddress alternativeParameterAddress,
			TechnologyTypeSpecificParameterMappingDefinitionAttribute? technologyTypeSpecificParameterMappingDefinition,
			IUnitConverter? unitConverter,
			IPhysicalUnitDefinition? selectedPhysicalUnitDefinition,
			string? alternativeUnitText = null)
		{
			ITransientMethodParameter? transientParameter = null;
			var type = methodParameterDefinition?.DataTypeDefinition;
			// The type dispatch matches the first overload branch for branch. A type added to one
			// list has to be added to the other for both overloads to accept it and produce the
			// same T.
			if (type?.Type == typeof(bool))
				transientParameter = new TransientMethodParameter<bool>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(byte))
				transientParameter = new TransientMethodParameter<byte>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(sbyte))
				transientParameter = new TransientMethodParameter<sbyte>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(short))
				transientParameter = new TransientMethodParameter<short>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(ushort))
				transientParameter = new TransientMethodParameter<ushort>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(int))
				transientParameter = new TransientMethodParameter<int>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(uint))
				transientParameter = new TransientMethodParameter<uint>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(long))
				transientParameter = new TransientMethodParameter<long>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(ulong))
				transientParameter = new TransientMethodParameter<ulong>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(float))
				transientParameter = new TransientMethodParameter<float>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(double))
				transientParameter = new TransientMethodParameter<double>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if ((type as IEnumDataTypeDefinition) != null) // Special case for IEnumDataTypeDefinition
				transientParameter = new TransientMethodParameter<EnumEntry>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(string))
				transientParameter = new TransientMethodParameter<string>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);
			else if (type?.Type == typeof(byte[]))
				transientParameter = new TransientMethodParameter<byte[]>(dataModelId, componentAddress, methodParameterDefinition, alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, alternativeUnitText);

			// Follows the same order as the first overload: converter, then unit without
			// calculation, then default reset.
			if (transientParameter != null)
				transientParameter.UnitConverter = unitConverter;

			if (transientParameter != null)
				transientParameter.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedPhysicalUnitDefinition);

			if (transientParameter != null)
				transientParameter.ResetValueToDefault(false);

			// Returns null for a null definition or an unsupported type, as the first overload
			// does.
			return transientParameter;
		}
	}
}
