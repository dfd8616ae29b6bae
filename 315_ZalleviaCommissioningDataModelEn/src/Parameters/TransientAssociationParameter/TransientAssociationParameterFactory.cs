/*
 * Builds a transient association parameter from an association parameter definition by picking the
 * generic value type of TransientAssociationParameter<T> from that definition and constructing it.
 * Both Create overloads test the definition in the same fixed order: a parameter address selector
 * definition first, then exact CLR types, with enum and union definitions recognized by interface.
 * After construction each overload assigns the unit converter, sets the physical unit (from the
 * selector's selected parameter when there is one, otherwise from the argument), and finally
 * resets the value to its default. When the definition is null or no branch matches, nothing is
 * built and null is returned.
 */
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters.TransientAssociationVarParameter;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;

namespace Zallevia.Commissioning.DataModel.EngpXml.Parameters.TransientAssociationParameter
{
    /// <summary>
    /// Stateless static class with two Create overloads that repeat the same type dispatch and the
    /// same steps after construction. Support for a new data type must be added as a branch to both
    /// overloads, at the same position in each, or the two will pick different value types for the
    /// same definition.
    /// </summary>
    public static class TransientAssociationParameterFactory
    {
        #region public Methods
        /// <summary>
        /// Chooses the value type by testing the definition in order, constructs the parameter,
        /// then configures it. factor (default 1) and alternativeUnitText (default null) go
        /// unchanged to the constructor. unitConverter and selectedPhysicalUnitDefinition are not
        /// passed to the constructor; they are applied to the built object afterwards.
        /// </summary>
        public static ITransientAssociationParameter Create(Guid dataModelId,
            IAssociationParameterDefinition associationParameterDefinition,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IParameterAddressSelector parameterAddressSelector,
            Func<IParameterAddress, IParameter> referencedParameterRequest,
            double factor = 1,
            string alternativeUnitText = null)
        {
            // Stays null unless one branch below matches. Every later step uses null checks or
            // null-conditional calls, so an unmatched or null definition produces a null result
            // instead of an exception raised here.
            ITransientAssociationParameter associationParameter = null;

            // Null when the definition itself is null. In that case each Type comparison below
            // compares null with a Type and is false, and each `is` test is also false.
            IDataTypeDefinition associationParameterDefinitionDataTypeDefinition = associationParameterDefinition?.DataTypeDefinition;

            // Tested before any data type check, so a definition that has a parameter address
            // selector definition always yields an object-typed parameter, whatever its
            // DataTypeDefinition says. For example, a definition with Type int and a selector
            // definition gets TransientAssociationParameter<object>, not
            // TransientAssociationParameter<int>.
            if (associationParameterDefinition?.GetParameterAddressSelectorDefinition() != null)
            {
                associationParameter = new TransientAssociationParameter<object>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(bool))
            {
                // The CLR type branches compare Type exactly with ==. A nullable type such as
                // typeof(int?) is not equal to typeof(int), so it matches none of these branches.
                associationParameter = new TransientAssociationParameter<bool>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(byte))
            {
                associationParameter = new TransientAssociationParameter<byte>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(sbyte))
            {
                associationParameter = new TransientAssociationParameter<sbyte>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(short))
            {
                associationParameter = new TransientAssociationParameter<short>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(ushort))
            {
                associationParameter = new TransientAssociationParameter<ushort>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(int))
            {
                associationParameter = new TransientAssociationParameter<int>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(uint))
            {
                associationParameter = new TransientAssociationParameter<uint>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(long))
            {
                associationParameter = new TransientAssociationParameter<long>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(ulong))
            {
                associationParameter = new TransientAssociationParameter<ulong>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(float))
            {
                associationParameter = new TransientAssociationParameter<float>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(double))
            {
                associationParameter = new TransientAssociationParameter<double>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition is IEnumDataTypeDefinition)
            {
                // Enum definitions are recognized by interface, not by Type, and this test comes
                // before the string branch. An enum definition therefore becomes an EnumEntry
                // parameter even if its Type were string.
                associationParameter = new TransientAssociationParameter<EnumEntry>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(string))
            {
                associationParameter = new TransientAssociationParameter<string>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition is IUnionDataTypeDefinition)
            {
                // Union definitions share the object value type with selector-backed definitions.
                // This test comes after the string branch, so a union definition whose Type is
                // string would be built as a string parameter instead.
                associationParameter = new TransientAssociationParameter<object>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(byte[]))
            {
                // byte[] is the last test. A definition whose Type matches none of the branches,
                // such as decimal or DateTime, leaves associationParameter null.
                associationParameter = new TransientAssociationParameter<byte[]>(dataModelId, associationParameterDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }

            // Assigned right after construction, so the converter is already set when the unit and
            // default-value calls below run. When no parameter was built, the unitConverter
            // argument is simply dropped.
            if (associationParameter != null) associationParameter.UnitConverter = unitConverter;

            // Null when the selector is null or has no selected parameter. A non-null result takes
            // precedence over the selectedPhysicalUnitDefinition argument.
            IParameter selectedParameter = parameterAddressSelector?.SelectedParameter;
            if (selectedParameter != null)
            {
                // Takes the unit from the selected referenced parameter. The
                // selectedPhysicalUnitDefinition argument is ignored whenever such a parameter
                // exists, even if that parameter's own unit is null.
                associationParameter?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedParameter.SelectedPhysicalUnitDefinition);
            }
            else
            {
                // Fallback used when there is no selected parameter. The argument may itself be
                // null and is passed on as it is.
                associationParameter?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedPhysicalUnitDefinition);
            }

            // Called last, after the converter and unit are assigned. Moving it above those steps
            // would run the reset before either is in place. Both overloads pass false.
            associationParameter?.ResetValueToDefault(false);

            // Null for a null definition or an unsupported data type, so callers must check the
            // result before using it.
            return associationParameter;
        }

        /// <summary>
        /// Follows the same dispatch order and the same post-construction steps as the first
        /// overload. It differs only in forwarding alternativeParameterAddress and
        /// technologyTypeSpecificParameterMappingDefinition to each constructor, placed after the
        /// definition and before the selector. Neither value affects which type is chosen, the unit
        /// that is set, or when null is returned.
        /// </summary>
        public static ITransientAssociationParameter Create(Guid dataModelId,
            IAssociationParameterDefinition associationParameterDefinition,
            IParameterAddress alternativeParameterAddress,
            TechnologyTypeSpecificParameterMappingDefinitionAttribute technologyTypeSpecificParameterMappingDefinition,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IParameterAddressSelector parameterAddressSelector,
            Func<IParameterAddress, IParameter> referencedParameterRequest,
            double factor = 1,
            string alternativeUnitText = null)
        {
            // Stays null unless a branch matches, as in the first overload.
            ITransientAssociationParameter associationParameter = null;

            // Null for a null definition, which makes every test below false.
            IDataTypeDefinition associationParameterDefinitionDataTypeDefinition = associationParameterDefinition?.DataTypeDefinition;

            // Same precedence as the first overload: a definition with a selector definition
            // becomes object-typed before its data type is examined.
            if (associationParameterDefinition?.GetParameterAddressSelectorDefinition() != null)
            {
                // The alternative address and mapping attribute are forwarded here as in every
                // other branch, so the selector-backed case receives them too.
                associationParameter = new TransientAssociationParameter<object>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition,
                    parameterAddressSelector, referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(bool))
            {
                // Exact Type equality applies here as well, so nullable value types fall through
                // to the null result.
                associationParameter = new TransientAssociationParameter<bool>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(byte))
            {
                associationParameter = new TransientAssociationParameter<byte>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(sbyte))
            {
                associationParameter = new TransientAssociationParameter<sbyte>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(short))
            {
                associationParameter = new TransientAssociationParameter<short>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(ushort))
            {
                associationParameter = new TransientAssociationParameter<ushort>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(int))
            {
                associationParameter = new TransientAssociationParameter<int>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(uint))
            {
                associationParameter = new TransientAssociationParameter<uint>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(long))
            {
                associationParameter = new TransientAssociationParameter<long>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(ulong))
            {
                associationParameter = new TransientAssociationParameter<ulong>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(float))
            {
                associationParameter = new TransientAssociationParameter<float>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(double))
            {
                associationParameter = new TransientAssociationParameter<double>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition is IEnumDataTypeDefinition)
            {
                // Matched by interface and ahead of the string test, so enum definitions map to
                // EnumEntry whatever their Type is.
                associationParameter = new TransientAssociationParameter<EnumEntry>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(string))
            {
                associationParameter = new TransientAssociationParameter<string>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition is IUnionDataTypeDefinition)
            {
                // Union definitions use object, the same value type as the selector-backed branch
                // at the top. As in the first overload, a union definition whose Type is string
                // would already have been taken by the string branch.
                associationParameter = new TransientAssociationParameter<object>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }
            else if (associationParameterDefinitionDataTypeDefinition?.Type == typeof(byte[]))
            {
                // Anything not matched by this point leaves associationParameter null, and the
                // steps below then do nothing.
                associationParameter = new TransientAssociationParameter<byte[]>(dataModelId, associationParameterDefinition,
                    alternativeParameterAddress, technologyTypeSpecificParameterMappingDefinition, parameterAddressSelector,
                    referencedParameterRequest, factor, alternativeUnitText);
            }

            // Set before the unit and the default value, keeping the same order as the first
            // overload.
            if (associationParameter != null) associationParameter.UnitConverter = unitConverter;

            // The selector's selected parameter, when present, overrides the unit argument.
            IParameter selectedParameter = parameterAddressSelector?.SelectedParameter;
            if (selectedParameter != null)
            {
                // Copies the unit from the selected referenced parameter. The
                // selectedPhysicalUnitDefinition argument is unused on this path.
                associationParameter?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedParameter.SelectedPhysicalUnitDefinition);
            }
            else
            {
                // Used when the selector is null or has no selected parameter; a null argument is
                // passed on unchanged.
                associationParameter?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedPhysicalUnitDefinition);
            }

            // Kept last so the reset runs only after the converter and unit are set.
            associationParameter?.ResetValueToDefault(false);

            // Null when the definition is null or its data type is unsupported.
            return associationParameter;
        }
        #endregion public Methods
    }
}
