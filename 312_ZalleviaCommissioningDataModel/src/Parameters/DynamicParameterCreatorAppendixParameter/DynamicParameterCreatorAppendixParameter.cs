/*
 * A typed parameter value whose data type, name, description, writability and address all come
 * from a dynamic parameter creator definition, and whose additional attributes are the
 * definition's address-appendix attributes passed to the base. The constructor stores the
 * definition. For union knowledge it first hands the knowledge the globally selected data type
 * attribute, then resets to the default and syncs the text. Minimum and maximum come from the
 * knowledge and are swapped when the unit converter reports a visually inverted number. The
 * extension methods forward to the definition and return null when the parameter or its definition
 * is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.Commissioning.DataModel.Parameters.DynamicParameterCreatorAppendixParameter
{
	[DebuggerDisplay("{ParameterBaseAddress}, {Name}: ObjectValue = {ObjectValue}")]
	public class DynamicParameterCreatorAppendixParameter<TType> : ParameterValueBase<TType>, IDynamicParameterCreatorAppendixParameter
	{
		/// <summary>
		/// A null definition is tolerated here: the base receives null attributes, and most members
		/// below then yield null, false or default.
		/// </summary>
		public DynamicParameterCreatorAppendixParameter(Guid dataModelId, IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
			: base(dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes)
		{
			DynamicParameterCreatorDefinition = dynamicParameterCreatorDefinition;

			DataModelId = dataModelId;

			// The attribute is assigned before the reset below, so the knowledge already holds the
			// global selection by the time the default is applied.
			if (Knowledge is UnionDefinitionKnowledge unionDefinitionKnowledge)
			{
				unionDefinitionKnowledge.GlobalSelectedDataTypeDefinitionAttribute = dynamicParameterCreatorDefinition?.GetAddressAppendixGlobalSelectedDataTypeDefinitionAttribute();
			}

			// The default is applied, not marked as edited by the user, since the object is still
			// being constructed; the text is then synced to that value.
			ResetValueToDefault(false);
			ApplyValueToBindableValueText();
		}

		public override Guid DataModelId { get; }

		/// <summary>
		/// Recomputed on every read from the knowledge, the current possibilities and the appendix
		/// data type, so no default is cached.
		/// </summary>
		public override TType Default => Knowledge.GetTypeDefaultValue(AllPossibilities, DataTypeDefinition);

		/// <summary>
		/// When VisualInvertedNumber returns true the type bounds swap roles: with type bounds 0
		/// and 100, Maximum is 0 and Minimum is 100. A null converter, or a result of false or
		/// null, gives the normal bounds.
		/// </summary>
		public override TType Maximum => UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) == true ? Knowledge.GetTypeMinimumValue(AllPossibilities) : Knowledge.GetTypeMaximumValue(AllPossibilities);
		public override TType Minimum => UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) == true ? Knowledge.GetTypeMaximumValue(AllPossibilities) : Knowledge.GetTypeMinimumValue(AllPossibilities);

		public IDynamicParameterCreatorDefinition DynamicParameterCreatorDefinition { get; }

		/// <summary>
		/// These two dereference the definition without a null check, unlike most other members, so
		/// they need a non-null definition.
		/// </summary>
		public IComponentAddress ComponentAddress => DynamicParameterCreatorDefinition.ComponentAddress;

		public IParameterAddress ParameterBaseAddress => DynamicParameterCreatorDefinition.ParameterBaseAddress;

		public override IDataTypeDefinition DataTypeDefinition => DynamicParameterCreatorDefinition?.AddressAppendixDataTypeDefinition;

		public override IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

		public override Type ValueType => DataTypeDefinition?.Type;

        /// <summary>
        /// Falls back to a default LocalizedString when there is no definition; ShortName simply
        /// reuses this value.
        /// </summary>
        public override LocalizedString Name => DynamicParameterCreatorDefinition?.Name ?? default;

        public override LocalizedString ShortName => Name;

        public override LocalizedString Description => DynamicParameterCreatorDefinition?.Description ?? default;
		
		public override bool IsReadable => true;
		
		/// <summary>
		/// Writable only when the definition reports IsExecutable as true; a missing definition
		/// gives false. The user flags below mirror these two values exactly.
		/// </summary>
		public override bool IsWritable => DynamicParameterCreatorDefinition?.IsExecutable == true;
		
		public override bool IsUserReadable => IsReadable;
		
		public override bool IsUserWritable => IsWritable;

		/// <summary>
		/// Appendix values carry no unit or physical quantity, so no unit conversion target is
		/// offered.
		/// </summary>
		public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition => null;

		public override IPhysicalQuantityDefinition PhysicalQuantityDefinition => null;

		/// <summary>
		/// Null when the definition is null; otherwise the parameter base address is expected to be
		/// present.
		/// </summary>
		public override string AddressString => DynamicParameterCreatorDefinition?.ParameterBaseAddress.ToString();

        public override uint? MaxStringLength => null;

        /// <summary>
        /// The search text itself is ignored. Only the regex is tested, against the component
        /// address path value and then its string form. A null regex or a null address gives false.
        /// </summary>
        protected override bool SearchText(string searchText, Regex regex)
        {
            var componentAddress = ComponentAddress;
            if (regex != null && componentAddress != null)
            {
                if (regex.IsMatch(componentAddress.GetPath().Value)
				    || regex.IsMatch(componentAddress.ToString()))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// No filtering is applied: every possibility counts as legal.
        /// </summary>
        protected override IEnumerable GetContainerLegalPossibilities()
		{
			return GetContainerAllPossibilities();
		}

		protected override IEnumerable GetContainerAllPossibilities()
		{
			var dataTypeDefinition = DataTypeDefinition;
			// For a union type the globally selected member type replaces it. For example, a union
			// whose selected member is an enum yields that enum's entries.
			if (dataTypeDefinition is IUnionDataTypeDefinition)
			{
				dataTypeDefinition = DynamicParameterCreatorDefinition?.GetAddressAppendixGlobalSelectedDataTypeDefinitionAttribute()?.SelectedDataTypeDefinition;
			}

			// Any non-enum type, or a missing selection, yields null rather than an empty
			// sequence.
			return (dataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
        }
    }

	/// <summary>
	/// Each method null-propagates through both the parameter and its definition, so a null at
	/// either step returns null instead of throwing.
	/// </summary>
	public static class DynamicParameterCreatorAppendixParameterExtensions
	{
		public static (IPhysicalUnitDefinition PhysicalUnitDefinition, object ObjectValue)? GetAddressAppendixParameterMinimumValue(this IDynamicParameterCreatorAppendixParameter appendixParameter, IPhysicalUnitDefinition physicalUnitDefinition)
		{
			return appendixParameter?.DynamicParameterCreatorDefinition?.GetAddressAppendixParameterMinimumValue(physicalUnitDefinition);
		}

		public static (IPhysicalUnitDefinition PhysicalUnitDefinition, object ObjectValue)? GetAddressAppendixParameterMaximumValue(this IDynamicParameterCreatorAppendixParameter appendixParameter, IPhysicalUnitDefinition physicalUnitDefinition)
		{
			return appendixParameter?.DynamicParameterCreatorDefinition?.GetAddressAppendixParameterMaximumValue(physicalUnitDefinition);
		}

		public static (IPhysicalUnitDefinition PhysicalUnitDefinition, object ObjectValue)? GetAddressAppendixParameterDefaultValue(this IDynamicParameterCreatorAppendixParameter appendixParameter, IPhysicalUnitDefinition physicalUnitDefinition)
		{
			return appendixParameter?.DynamicParameterCreatorDefinition?.GetAddressAppendixParameterDefaultValue(physicalUnitDefinition);
		}

		public static IEnumerable<IRoleDefinition> GetAddressAppendixExecuteRoles(this IDynamicParameterCreatorAppendixParameter appendixParameter)
		{
			return appendixParameter?.DynamicParameterCreatorDefinition?.GetAddressAppendixExecuteRoles();
		}

		public static GlobalSelectedDataTypeDefinitionAttribute GetAddressAppendixGlobalSelectedDataTypeDefinitionAttribute(this IDynamicParameterCreatorAppendixParameter appendixParameter)
		{
			return appendixParameter?.DynamicParameterCreatorDefinition?.GetAddressAppendixGlobalSelectedDataTypeDefinitionAttribute();
		}
	}
}
