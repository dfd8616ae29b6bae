/*
 * Builds a transient process data parameter for one process data item by choosing the generic
 * value type from the item's data type definition. The type is compared against a fixed set of
 * primitive, enum entry, string and byte array types. The matching TransientProcessDataParameter
 * is constructed with the item, the data model id and the writable, forcible and prepared flags. A
 * created parameter then gets the unit converter, its default physical unit and its default value,
 * while an unmatched type returns null without any of these steps.
 */
using System;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Plugin.IOLink.Logic.ProcessData
{
    public static class ProcessDataParameterFactory
    {
        /// <summary>
        /// The flags and data model id go to the constructor unchanged, while the unit converter is
        /// only assigned afterwards through the property.
        /// </summary>
        public static ITransientProcessDataParameter Create(IProcessDataItemDefinition processDataItemDefinition, IUnitConverter unitConverter, Guid dataModel, bool isWritable, bool isForcable, bool isPrepared)
        {
            ITransientProcessDataParameter parameter = null;

            // A null DataTypeDefinition gives a null type, which matches no branch, so the method
            // returns null and callers must handle that.
            var type = processDataItemDefinition.DataTypeDefinition?.Type;

            // Each branch maps one .NET type to the same generic argument; a type not listed here
            // also leaves the parameter null.
            if (type == typeof(bool))
            {
                parameter = new TransientProcessDataParameter<bool>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(byte))
            {
                parameter = new TransientProcessDataParameter<byte>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(sbyte))
            {
                parameter = new TransientProcessDataParameter<sbyte>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(short))
            {
                parameter = new TransientProcessDataParameter<short>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(ushort))
            {
                parameter = new TransientProcessDataParameter<ushort>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(int))
            {
                parameter = new TransientProcessDataParameter<int>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(uint))
            {
                parameter = new TransientProcessDataParameter<uint>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(long))
            {
                parameter = new TransientProcessDataParameter<long>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(ulong))
            {
                parameter = new TransientProcessDataParameter<ulong>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(float))
            {
                parameter = new TransientProcessDataParameter<float>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(double))
            {
                parameter = new TransientProcessDataParameter<double>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(EnumEntry))
            {
                parameter = new TransientProcessDataParameter<EnumEntry>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(string))
            {
                parameter = new TransientProcessDataParameter<string>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }
            else if (type == typeof(byte[]))
            {
                // Byte array items get a string-valued parameter, the same as string items.
                parameter = new TransientProcessDataParameter<string>(processDataItemDefinition, dataModel, isWritable, isForcable, isPrepared);
            }

            // The steps run in this order: the converter is attached first, then the default
            // physical unit is selected without converting any value, and only then is the value
            // reset to its default, so the reset happens with converter and default unit already
            // in place.
            if (parameter is not null)
            {
                parameter.UnitConverter = unitConverter;
            }

            if (parameter is not null)
            {
                parameter.SetSelectedPhysicalUnitDefinitionWithOutCalculation(parameter.DefaultPhysicalUnitDefinition);
            }

            if (parameter is not null)
            {
                parameter.ResetValueToDefault();
            }

            return parameter;
        }
    }
}
