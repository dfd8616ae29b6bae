/*
 * Lets callers read the unit, range, default, enum and array details of an
 * ITransientMethodParameter directly, by forwarding each call to the same-named method on its
 * MethodParameterDefinition. Every member uses null-conditional access on both the parameter and
 * its definition. A null parameter, or a parameter without a definition, therefore yields null
 * instead of an exception, and the two setters report false.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter
{
	/// <summary>
	/// Extension methods may be invoked on a null reference, so each method below can be called on
	/// a null parameter and still return normally.
	/// </summary>
	public static class TransientMethodParameterExtensions
	{
		/// <summary>
		/// Returns null when the parameter or its MethodParameterDefinition is null; otherwise the
		/// definition's own result is passed through unchanged. The getters that follow handle null
		/// the same way.
		/// </summary>
		public static IPhysicalQuantityDefinition? GetPhysicalQuantityDefinition(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetPhysicalQuantityDefinition();
		}

		public static IPhysicalUnitDefinition? GetDefaultPhysicalUnitDefinition(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetDefaultPhysicalUnitDefinition();
		}

		public static GlobalSelectedUnitDefinitionAttribute? GetGlobalSelectedUnitDefinitionAttribute(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetGlobalSelectedUnitDefinitionAttribute();
		}

		public static IPhysicalUnitDefinition? GetSelectedUnitDefinition(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetSelectedUnitDefinition();
		}

		public static IUnitConverter? GetUnitConverter(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetUnitConverter();
		}

		/// <summary>
		/// The ?? false turns a missing parameter or definition into a plain false, so the caller
		/// cannot tell that case apart from the definition itself returning false.
		/// </summary>
		public static bool SetSelectedUnitDefinitionWithOutRecalculationRequest(this ITransientMethodParameter transientMethodParameter, IPhysicalUnitDefinition? physicalUnitDefinition)
		{
			return transientMethodParameter?.MethodParameterDefinition?.SetSelectedUnitDefinitionWithOutRecalculationRequest(physicalUnitDefinition) ?? false;
		}

		/// <summary>
		/// Handles null the same way as the method above; the two differ only in which setter of
		/// the definition they reach.
		/// </summary>
		public static bool SetSelectedUnitDefinitionWithRecalculationRequest(this ITransientMethodParameter transientMethodParameter, IPhysicalUnitDefinition? physicalUnitDefinition)
		{
			return transientMethodParameter?.MethodParameterDefinition?.SetSelectedUnitDefinitionWithRecalculationRequest(physicalUnitDefinition) ?? false;
		}

		/// <summary>
		/// The whole expression is nullable, so a missing parameter or definition gives a null
		/// tuple rather than a tuple holding a null value. The requested unit is forwarded as
		/// given, null included.
		/// </summary>
		public static (IPhysicalUnitDefinition requestedPhysicalUnitDefinition, object value)? GetMinimumValue(this ITransientMethodParameter transientMethodParameter, IPhysicalUnitDefinition? physicalUnitDefinition)
		{
			return (transientMethodParameter?.MethodParameterDefinition?.GetMinimumValue(physicalUnitDefinition));
		}

		public static (IPhysicalUnitDefinition requestedPhysicalUnitDefinition, object value)? GetMaximumValue(this ITransientMethodParameter transientMethodParameter, IPhysicalUnitDefinition? physicalUnitDefinition)
		{
			return (transientMethodParameter?.MethodParameterDefinition?.GetMaximumValue(physicalUnitDefinition));
		}

		/// <summary>
		/// Forwards the requested unit and handles a missing definition the same way as
		/// GetMinimumValue and GetMaximumValue.
		/// </summary>
		public static (IPhysicalUnitDefinition requestedPhysicalUnitDefinition, object value)? GetDefaultValue(this ITransientMethodParameter transientMethodParameter, IPhysicalUnitDefinition? physicalUnitDefinition)
		{
			return (transientMethodParameter?.MethodParameterDefinition?.GetDefaultValue(physicalUnitDefinition));

		}

		public static IEnumerable<EnumEntry>? GetValidEnumEntries(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetValidEnumEntries();
		}

		public static IParameterAddress? GetDefaultValueParameterAddress(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetDefaultValueParameterAddress();
		}

		public static string? GetArrayBindingDataName(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetArrayBindingDataName();
		}

		/// <summary>
		/// A null result can come from a missing parameter or definition and is distinct from an
		/// array size of 0.
		/// </summary>
		public static uint? GetArraySize(this ITransientMethodParameter transientMethodParameter)
		{
			return transientMethodParameter?.MethodParameterDefinition?.GetArraySize();
		}
	}
}
