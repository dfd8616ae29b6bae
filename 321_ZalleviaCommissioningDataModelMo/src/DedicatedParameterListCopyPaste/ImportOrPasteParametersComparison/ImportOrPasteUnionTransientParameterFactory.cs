/*
 * Builds an ImportOrPasteUnionTransientParameter whose generic value type is taken from the
 * override data type definition. The switch maps an enum definition to EnumEntry and each
 * supported CLR type to the matching primitive, string or byte array. Unit, factor and alternative
 * unit text go straight to the constructor, and the unit converter is set on the created parameter
 * afterwards. A definition that matches no case produces null.
 */
using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison
{
    public static class ImportOrPasteUnionTransientParameterFactory
    {
        public static ITransientParameter Create(Guid dataModelId, IParameterDefinition parameterDefinition, IDataTypeDefinition overrideDataTypeDefinition, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, double factor = 1.0, string alternativeUnitText = null)
        {
            // Stays null when no case matches: a null override, a null Type, or an unlisted type
            // such as a nullable int or decimal. Each guard compares by exact type equality, not
            // assignability.
            ITransientParameter transientParameter = null;
            // Order matters: the enum case is tested first, so an enum definition always gets
            // EnumEntry whatever its Type reports.
            switch (overrideDataTypeDefinition)
            {
                case IEnumDataTypeDefinition:
                    // The override definition itself is passed on, so the created parameter
                    // reports the enum definition as its DataTypeDefinition and uses EnumEntry as
                    // its value type.
                    transientParameter = new ImportOrPasteUnionTransientParameter<EnumEntry>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                // The property pattern requires Type to be non-null before the guard runs, so a
                // definition without a Type falls through every case instead of throwing. Example:
                // a Type of typeof(bool) yields ImportOrPasteUnionTransientParameter<bool>.
                case IDataTypeDefinition { Type: {} type } when type == typeof(bool):
                    transientParameter = new ImportOrPasteUnionTransientParameter<bool>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(byte):
                    transientParameter = new ImportOrPasteUnionTransientParameter<byte>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(sbyte):
                    transientParameter = new ImportOrPasteUnionTransientParameter<sbyte>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(short):
                    transientParameter = new ImportOrPasteUnionTransientParameter<short>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(ushort):
                    transientParameter = new ImportOrPasteUnionTransientParameter<ushort>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                // Example: an override whose Type is typeof(int) lands here, and factor stays 1.0
                // unless the caller passed another value.
                case IDataTypeDefinition { Type: {} type } when type == typeof(int):
                    transientParameter = new ImportOrPasteUnionTransientParameter<int>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(uint):
                    transientParameter = new ImportOrPasteUnionTransientParameter<uint>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(long):
                    transientParameter = new ImportOrPasteUnionTransientParameter<long>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(ulong):
                    transientParameter = new ImportOrPasteUnionTransientParameter<ulong>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(float):
                    transientParameter = new ImportOrPasteUnionTransientParameter<float>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(double):
                    transientParameter = new ImportOrPasteUnionTransientParameter<double>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                case IDataTypeDefinition { Type: {} type } when type == typeof(string):
                    transientParameter = new ImportOrPasteUnionTransientParameter<string>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
                // Array types compare equal by element type and rank, so typeof(byte[]) matches
                // here, while other arrays, such as a ushort array, fall out of the switch.
                case IDataTypeDefinition { Type: {} type } when type == typeof(byte[]):
                    transientParameter = new ImportOrPasteUnionTransientParameter<byte[]>(dataModelId, parameterDefinition, overrideDataTypeDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
                    break;
            }

            // The converter is assigned only after construction, so the constructor runs without
            // one, and nothing is assigned when no parameter was created.
            if (transientParameter != null)
            {
                transientParameter.UnitConverter = unitConverter;
            }

            // Callers must handle null for a missing or unsupported data type.
            return transientParameter;
        }
    }
}
