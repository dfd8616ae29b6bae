using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Plugin.IOLink.Logic
{
    // Turns a parameter or process-data value into one trace sample of OnlineLogic's trace recording. Only values a trace
    // can draw become samples: numbers as they are, booleans as 0/1; texts, octet strings and records give none (null).
    internal static class TraceValueConverter
    {
        public static IDataValue CreateDataValue(object value, IDataTypeDefinition dataTypeDefinition, string name, string unit,
            string addressString, IPhysicalUnitDefinition physicalUnitDefinition,
            IReadOnlyList<IPropertyDefinitionAttribute> additionalAttributes, IUnitConverter unitConverter)
        {
            switch (value)
            {
                case null:
                    return null;
                case bool boolValue:
                    return new DataValue(boolValue ? 1 : 0, typeof(int), 0, name, unit);
                case sbyte _:
                case byte _:
                case short _:
                case ushort _:
                case int _:
                case uint _:
                case long _:
                case ulong _:
                case float _:
                case double _:
                case decimal _:
                    return new DataValue(value, value.GetType(), 0, name, unit);
                default:
                    return null;
            }
        }
    }
}
