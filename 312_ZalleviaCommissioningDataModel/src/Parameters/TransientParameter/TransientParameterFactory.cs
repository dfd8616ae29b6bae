/*
 * Builds a transient parameter whose generic value type matches the runtime type given by a
 * parameter definition's data type. Create reads that type, compares it against a fixed list of
 * numeric, boolean, string and byte-array types, and also maps enum data type definitions to
 * EnumEntry. It passes the model id, definition, selected unit, factor and alternative unit text
 * to the matching TransientParameter<T> constructor, then attaches the unit converter. A missing
 * or unlisted type produces null rather than an exception.
 */
using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientParameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Parameters.TransientParameter
{
    public static class TransientParameterFactory
    {
        /// <summary>
        /// The factor defaults to 1.0 and the alternative unit text to null, and both reach the
        /// constructor unchanged. The converter is not passed to the constructor; it is attached
        /// only after a parameter has been built.
        /// </summary>
        public static ITransientParameter Create(Guid dataModelId, IParameterDefinition parameterDefinition, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, double factor = 1.0, string alternativeUnitText = null)
        {
            ITransientParameter parameter = null;
            // The null-conditional accesses let a null definition or a null data type flow through
            // as a null valueType, so no branch matches and the method returns null instead of
            // throwing.
            IDataTypeDefinition dataType = parameterDefinition?.DataTypeDefinition;
            Type valueType = dataType?.Type;

            // Matching uses exact Type equality, so related types do not match. For example, a
            // data type of typeof(int?) is not equal to typeof(int), and the result is null.
            if (valueType == typeof(bool))
            {
                parameter = new TransientParameter<bool>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(byte))
            {
                parameter = new TransientParameter<byte>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(sbyte))
            {
                parameter = new TransientParameter<sbyte>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(short))
            {
                parameter = new TransientParameter<short>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(ushort))
            {
                parameter = new TransientParameter<ushort>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(int))
            {
                parameter = new TransientParameter<int>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(uint))
            {
                parameter = new TransientParameter<uint>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(long))
            {
                parameter = new TransientParameter<long>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(ulong))
            {
                parameter = new TransientParameter<ulong>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(float))
            {
                parameter = new TransientParameter<float>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(double))
            {
                parameter = new TransientParameter<double>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (dataType is IEnumDataTypeDefinition)
            {
                parameter = new TransientParameter<EnumEntry>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(string))
            {
                parameter = new TransientParameter<string>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }
            else if (valueType == typeof(byte[]))
            {
                parameter = new TransientParameter<byte[]>(dataModelId, parameterDefinition, selectedPhysicalUnitDefinition, factor, alternativeUnitText);
            }

            // The converter is set through the IParameterValueBase interface, and only on a
            // parameter that was actually created, so unsupported types skip this step.
            if (parameter != null)
            {
                ((IParameterValueBase)parameter).UnitConverter = unitConverter;
            }

            // Callers must handle a null result for any data type that none of the branches above
            // covers.
            return parameter;
        }
    }
}
