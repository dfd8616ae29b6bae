/*
 * Builds a parameter from plain strings and definitions by picking the generic type argument from
 * the runtime Type of the data type definition. The checks run in a fixed order: bool and the
 * integer and floating-point types first, then any enum definition as EnumEntry, then string and
 * byte array. A matched parameter receives the unit converter after construction and is then reset
 * to its default. When nothing matches, including a null definition, the method returns null.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Parameters.TransientDefinitionFreeParameter
{
    public static class TransientDefinitionFreeParameterFactory
    {
        #region + Methods +

        /// <summary>
        /// The name and description strings go to a constructor that takes LocalizedString, relying
        /// on a conversion from string.
        /// </summary>
        public static ITransientDefinitionFreeParameter Create(string name,
                                                               string description,             
                                                               IParameterAddress parameterAddress,
                                                               IDataTypeDefinition dataTypeDefinition,
                                                               bool isWritable,
                                                               IUnitConverter unitConverter,
                                                               IPhysicalQuantityDefinition physicalQuantityDefinition,
                                                               IPhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            // Stays null unless one of the branches below matches.
            ITransientDefinitionFreeParameter theParameter = null;
            // Null when no definition is given; then every Type comparison fails and the enum test
            // fails as well, so the result is null.
            var dataType = dataTypeDefinition?.Type;

            // Each comparison is an exact Type match, so for example a nullable int definition
            // matches none of these branches.
            if (dataType == typeof(bool))
            {
                theParameter = new TransientDefinitionFreeParameter<bool>(name, description, parameterAddress, dataTypeDefinition,
                                                                          isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(byte))
            {
                theParameter = new TransientDefinitionFreeParameter<byte>(name, description, parameterAddress, dataTypeDefinition,
                                                                          isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(sbyte))
            {
                theParameter = new TransientDefinitionFreeParameter<sbyte>(name, description, parameterAddress, dataTypeDefinition,
                                                                           isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(short))
            {
                theParameter = new TransientDefinitionFreeParameter<short>(name, description, parameterAddress, dataTypeDefinition,
                                                                           isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(ushort))
            {
                theParameter = new TransientDefinitionFreeParameter<ushort>(name, description, parameterAddress, dataTypeDefinition,
                                                                            isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(int))
            {
                // Checked before the enum test, so an enum definition whose Type is int becomes an
                // int parameter rather than an EnumEntry one.
                theParameter = new TransientDefinitionFreeParameter<int>(name, description, parameterAddress, dataTypeDefinition,
                                                                         isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(uint))
            {
                theParameter = new TransientDefinitionFreeParameter<uint>(name, description, parameterAddress, dataTypeDefinition,
                                                                          isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(long))
            {
                theParameter = new TransientDefinitionFreeParameter<long>(name, description, parameterAddress, dataTypeDefinition,
                                                                          isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(ulong))
            {
                theParameter = new TransientDefinitionFreeParameter<ulong>(name, description, parameterAddress, dataTypeDefinition,
                                                                           isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(float))
            {
                theParameter = new TransientDefinitionFreeParameter<float>(name, description, parameterAddress, dataTypeDefinition,
                                                                           isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(double))
            {
                theParameter = new TransientDefinitionFreeParameter<double>(name, description, parameterAddress, dataTypeDefinition,
                                                                            isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataTypeDefinition is IEnumDataTypeDefinition)
            {
                theParameter = new TransientDefinitionFreeParameter<EnumEntry>(name, description, parameterAddress, dataTypeDefinition,
                                                                               isWritable,physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(string))
            {
                // Reached only when the definition is not an enum definition, since the enum test
                // comes first.
                theParameter = new TransientDefinitionFreeParameter<string>(name, description, parameterAddress, dataTypeDefinition,
                                                                            isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }
            else if (dataType == typeof(byte[]))
            {
                // Byte arrays are the last recognized type; any other Type, such as decimal,
                // leaves the parameter null.
                theParameter = new TransientDefinitionFreeParameter<byte[]>(name, description, parameterAddress, dataTypeDefinition,
                                                                            isWritable, physicalQuantityDefinition, selectedPhysicalUnitDefinition);
            }

            if (theParameter != null)
            {
                // The constructor takes no converter, so its ApplyValueToBindableValueText call
                // has already run before this assignment.
                theParameter.UnitConverter = unitConverter;
            }            

            // The reset comes after the converter is assigned, so the converter is present while
            // it runs; the null-conditional call skips it when no type matched.
            theParameter?.ResetValueToDefault(false);
            
            // Callers must handle a null result for missing or unsupported data types.
            return theParameter;
        }

        #endregion
    }
}
