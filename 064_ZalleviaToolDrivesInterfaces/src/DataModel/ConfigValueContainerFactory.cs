/*
 * Turns a parameter, method variable, association variable or bare data-type description into a
 * typed value container. It matches the item's runtime Type against a fixed list of thirteen value
 * types (bool, the eight integer widths, float, double, EnumEntry, string) and instantiates the
 * generic container for the match. Five Create overloads share that dispatch, and the association
 * and definitionless overloads also accept UnionDefinition, mapping it to an object-typed
 * container. The first four overloads then reset the new container to its additional default when
 * one exists, else to its plain default; the first two also assign the user unit converter and
 * selected physical unit before that reset. An unmatched type yields null rather than an
 * exception.
 */
using System;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// Factory class for ConfigValueContainers.
    /// </summary>
    public static class ConfigValueContainerFactory
    {
        /// <summary>
        /// Creates a ConfigValueContainer depending on the datatype provided by
        /// the parameter info.
        /// </summary>
        /// <param name="parameterInfo">Info to create container for.</param>
        /// <returns>Created container or null in case the datatype is not supported.</returns>
        public static IConfigValueContainer Create(
            IParameterInfo parameterInfo,
            IUserUnitConverter userUnitConverter,
            PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            double factor = 1.0,
            string alternatveUnitText = null
        )
        {
            // Stays null unless one of the type checks below matches; every later step tests or
            // null-propagates on it, so an unsupported type falls straight through to return null.
            IConfigValueContainer result = null;
            // The null-conditional makes a null parameterInfo give a null type, which matches no
            // typeof below, so the method returns null instead of throwing.
            var type = parameterInfo?.ValueType;

            // These are separate if statements rather than an else-if chain; since a Type equals
            // only one typeof, at most one branch assigns result. Example: a ValueType of
            // typeof(ushort) fails the bool, byte, sbyte and short checks and builds
            // ConfigValueContainer<ushort> with the default factor 1.0.
            if (type == typeof(bool))
            {
                // The explicit cast to IParameterInfo<bool> throws InvalidCastException if the
                // object reports bool as its ValueType but does not implement the matching generic
                // interface; the same holds for each branch below.
                result = new ConfigValueContainer<bool>((IParameterInfo<bool>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(byte))
            {
                result = new ConfigValueContainer<byte>((IParameterInfo<byte>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(sbyte))
            {
                result = new ConfigValueContainer<sbyte>((IParameterInfo<sbyte>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(short))
            {
                result = new ConfigValueContainer<short>((IParameterInfo<short>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(ushort))
            {
                result = new ConfigValueContainer<ushort>((IParameterInfo<ushort>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(int))
            {
                result = new ConfigValueContainer<int>((IParameterInfo<int>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(uint))
            {
                result = new ConfigValueContainer<uint>((IParameterInfo<uint>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(long))
            {
                result = new ConfigValueContainer<long>((IParameterInfo<long>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(ulong))
            {
                result = new ConfigValueContainer<ulong>((IParameterInfo<ulong>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(float))
            {
                result = new ConfigValueContainer<float>((IParameterInfo<float>) parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(double))
            {
                result = new ConfigValueContainer<double>((IParameterInfo<double>) parameterInfo, factor, alternatveUnitText);
            }

            // Enumeration values are matched by the EnumEntry type itself, not by any integer
            // type, so an enum parameter must report EnumEntry as its ValueType to get a
            // container.
            if (type == typeof(EnumEntry))
            {
                result = new ConfigValueContainer<EnumEntry>((IParameterInfo<EnumEntry>) parameterInfo, factor, alternatveUnitText);
            }

            // String is the last check; a ValueType that fails this one leaves result null, and
            // the three steps below then do nothing.
            if (type == typeof(string))
            {
                result = new ConfigValueContainer<string>((IParameterInfo<string>) parameterInfo, factor, alternatveUnitText);
            }

            // The converter is assigned before the unit selection and the reset below, so both of
            // those later steps run on a container that already holds it.
            if (result != null)
            {
                result.UserUnitConverter = userUnitConverter;
            }

            // The unit is selected before the reset, so the default value is applied with the
            // chosen physical unit already in place.
            if (result != null)
            {
                result.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedPhysicalUnitDefinition);
            }

            // Set initial value of container
            if (result != null && result.AdditionalDefaultExists)
            {
                // An additional default takes precedence: when the container reports one, it
                // becomes the initial value and the plain default is not applied.
                result?.ResetValueToAdditionalDefault();
            }
            else
            {
                // Also reached when result is null, since the condition above fails; the
                // null-conditional call then does nothing and null is returned.
                result?.ResetValueToDefault();
            }

            // Null here means either a null parameterInfo or a ValueType outside the thirteen
            // supported types, so callers must handle it.
            return result;
        }



        /// <summary>
        /// Same dispatch as the overload above, for internal parameter infos, with the converter,
        /// unit and default steps in the same order; returns null for a null info or an unsupported
        /// type.
        /// </summary>
        public static IInternalConfigValueContainer Create(
            IInternalParameterInfo parameterInfo,
            IUserUnitConverter userUnitConverter,
            PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            double factor = 1.0,
            string alternatveUnitText = null
        )
        {
            IInternalConfigValueContainer result = null;
            // As above, a null parameterInfo gives a null type and therefore a null result.
            var type = parameterInfo?.ValueType;

            if (type == typeof(bool))
            {
                // Unlike the public overload, this casts to the concrete InternalParameterInfo<T>
                // class, so any other IInternalParameterInfo implementation with a matching
                // ValueType throws InvalidCastException here and in each branch below.
                result = new InternalConfigValueContainer<bool>(
                    (InternalParameterInfo<bool>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(byte))
            {
                result = new InternalConfigValueContainer<byte>(
                    (InternalParameterInfo<byte>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(sbyte))
            {
                result = new InternalConfigValueContainer<sbyte>(
                    (InternalParameterInfo<sbyte>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(short))
            {
                result = new InternalConfigValueContainer<short>(
                    (InternalParameterInfo<short>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(ushort))
            {
                result = new InternalConfigValueContainer<ushort>(
                    (InternalParameterInfo<ushort>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(int))
            {
                result = new InternalConfigValueContainer<int>(
                    (InternalParameterInfo<int>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(uint))
            {
                result = new InternalConfigValueContainer<uint>(
                    (InternalParameterInfo<uint>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(long))
            {
                result = new InternalConfigValueContainer<long>(
                    (InternalParameterInfo<long>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(ulong))
            {
                result = new InternalConfigValueContainer<ulong>(
                    (InternalParameterInfo<ulong>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(float))
            {
                result = new InternalConfigValueContainer<float>(
                    (InternalParameterInfo<float>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(double))
            {
                result = new InternalConfigValueContainer<double>(
                    (InternalParameterInfo<double>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            // EnumEntry is matched as its own type here too, not as an integer.
            if (type == typeof(EnumEntry))
            {
                result = new InternalConfigValueContainer<EnumEntry>(
                    (InternalParameterInfo<EnumEntry>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            if (type == typeof(string))
            {
                result = new InternalConfigValueContainer<string>(
                    (InternalParameterInfo<string>)parameterInfo,
                    factor,
                    alternatveUnitText
                );
            }

            // Only reached with a non-null result once one of the thirteen type checks matched;
            // the two steps keep the order used by the public overload.
            if (result != null)
            {
                result.UserUnitConverter = userUnitConverter;
            }

            if (result != null)
            {
                result.SetSelectedPhysicalUnitDefinitionWithOutCalculation(selectedPhysicalUnitDefinition);
            }

            // Set initial value of container
            if (result != null && result.AdditionalDefaultExists)
            {
                // Precedence matches the public overload: an additional default wins over the
                // plain default.
                result?.ResetValueToAdditionalDefault();
            }
            else
            {
                result?.ResetValueToDefault();
            }

            // Null for a null parameterInfo or an unsupported ValueType, exactly as in the public
            // overload.
            return result;
        }

        /// <summary>
        /// Builds containers for method variables; each container receives both the owning method
        /// definition and the variable definition. No user unit converter or physical unit is
        /// assigned here, only the initial value.
        /// </summary>
        public static IMethodVarValueContainer Create(
            IMethodDefinition methodDefinition,
            IMethodVarDefinition parameterInfo,
            double factor = 1.0,
            string alternatveUnitText = null
        )
        {
            IMethodVarValueContainer result = null;
            // There is no null-conditional here, so a null parameterInfo throws
            // NullReferenceException instead of returning null.
            var type = parameterInfo.ValueType;

            if (type == typeof(bool))
            {
                // The variable definition is passed without a cast, so no InvalidCastException can
                // arise in this overload; the generic argument comes only from ValueType.
                result = new MethodVarValueContainer<bool>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(byte))
            {
                result = new MethodVarValueContainer<byte>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(sbyte))
            {
                result = new MethodVarValueContainer<sbyte>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(short))
            {
                result = new MethodVarValueContainer<short>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(ushort))
            {
                result = new MethodVarValueContainer<ushort>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(int))
            {
                result = new MethodVarValueContainer<int>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(uint))
            {
                result = new MethodVarValueContainer<uint>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(long))
            {
                result = new MethodVarValueContainer<long>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(ulong))
            {
                result = new MethodVarValueContainer<ulong>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(float))
            {
                result = new MethodVarValueContainer<float>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(double))
            {
                result = new MethodVarValueContainer<double>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(EnumEntry))
            {
                result = new MethodVarValueContainer<EnumEntry>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            if (type == typeof(string))
            {
                result = new MethodVarValueContainer<string>(methodDefinition, parameterInfo, factor, alternatveUnitText);
            }

            // Set initial value of container
            if (result != null && result.AdditionalDefaultExists)
            {
                result?.ResetValueToAdditionalDefault();
            }
            else
            {
                // Same initial-value rule as the other overloads: additional default if present,
                // else plain default, and nothing at all for a null result.
                result?.ResetValueToDefault();
            }

            return result;
        }


        /// <summary>
        /// Builds containers for association variables, handing the address selector and the
        /// delegate that maps a ParameterAddress to an IToolParameter straight to the container;
        /// the factory itself never calls either.
        /// </summary>
        public static IAssociationVarValueContainer Create(
            AssociationParameterInfo parameterInfo,
            IParameterAddressSelector parameterAddressSelector,
            Func<ParameterAddress, IToolParameter> getToolParameterRequestDelegate,
            double factor = 1.0,
            string alternatveUnitText = null
        )
        {
            IAssociationVarValueContainer result = null;
            // parameterInfo is dereferenced directly, so a null argument throws
            // NullReferenceException here.
            var type = parameterInfo.ValueType;

            // An else-if chain, so checking stops at the first match; the type == null case at the
            // end is reached only after all fourteen typed checks fail.
            if (type == typeof(bool))
            {
                result = new AssociationVarValueContainer<bool>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate, factor, alternatveUnitText);
            }
            else if (type == typeof(byte))
            {
                result = new AssociationVarValueContainer<byte>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate, factor, alternatveUnitText);
            }
            else if (type == typeof(sbyte))
            {
                result = new AssociationVarValueContainer<sbyte>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(short))
            {
                result = new AssociationVarValueContainer<short>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(ushort))
            {
                result = new AssociationVarValueContainer<ushort>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(int))
            {
                result = new AssociationVarValueContainer<int>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(uint))
            {
                result = new AssociationVarValueContainer<uint>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(long))
            {
                result = new AssociationVarValueContainer<long>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(ulong))
            {
                result = new AssociationVarValueContainer<ulong>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(float))
            {
                result = new AssociationVarValueContainer<float>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(double))
            {
                result = new AssociationVarValueContainer<double>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(EnumEntry))
            {
                result = new AssociationVarValueContainer<EnumEntry>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(string))
            {
                result = new AssociationVarValueContainer<string>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == typeof(UnionDefinition))
            {
                // UnionDefinition maps to an object-typed container rather than to a container of
                // UnionDefinition.
                result = new AssociationVarValueContainer<object>(parameterInfo,
                    parameterAddressSelector,
                    getToolParameterRequestDelegate,  factor, alternatveUnitText);
            }
            else if (type == null)
            {
                // With no value type, a container is created only when the info carries address
                // selector info; otherwise result stays null. Example: ValueType null with
                // ParameterAddressSelectorInfo set gives AssociationVarValueContainer<object>.
                if (parameterInfo?.ParameterAddressSelectorInfo != null)
                {
                    result = new AssociationVarValueContainer<object>(parameterInfo,
                        parameterAddressSelector,
                        getToolParameterRequestDelegate,  factor, alternatveUnitText);
                }
            }

            // Set initial value of container
            if (result != null && result.AdditionalDefaultExists)
            {
                // The initial value follows the same rule as the other overloads, including for
                // the object-typed union and selector-only containers.
                result?.ResetValueToAdditionalDefault();
            }
            else
            {
                result?.ResetValueToDefault();
            }

            // Null here means a value type outside the list, or a null type without address
            // selector info.
            return result;
        }

        /// <summary>
        /// Creates a ConfigValueContainer depending on the datatype provided by
        /// the data type definition.
        /// </summary>
        /// <returns>Created container or null in case the datatype is not supported.</returns>
        public static IDefinitionlessReadOnlyValueContainer Create(
            string name,
            string description,
            ParameterAddress parameterAddress,
            IDataTypeDefinition dataTypeDefinition,
            IPhysicalQuantity physicalQuantity,
            PhysicalUnitDefinition physicalUnitDefinition
        )
        {
            IDefinitionlessReadOnlyValueContainer result = null;
            // dataTypeDefinition is dereferenced directly, so a null argument throws
            // NullReferenceException rather than returning null.
            var type = dataTypeDefinition.Type;

            // Same fourteen-way else-if dispatch as the association overload, but the container is
            // built from name, description, address, data type, physical quantity and unit rather
            // than from a parameter info.
            if (type == typeof(bool))
            {
                result = new DefinitionlessReadOnlyValueContainer<bool>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(byte))
            {
                result = new DefinitionlessReadOnlyValueContainer<byte>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(sbyte))
            {
                result = new DefinitionlessReadOnlyValueContainer<sbyte>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(short))
            {
                result = new DefinitionlessReadOnlyValueContainer<short>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(ushort))
            {
                result = new DefinitionlessReadOnlyValueContainer<ushort>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(int))
            {
                result = new DefinitionlessReadOnlyValueContainer<int>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(uint))
            {
                result = new DefinitionlessReadOnlyValueContainer<uint>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(long))
            {
                result = new DefinitionlessReadOnlyValueContainer<long>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(ulong))
            {
                result = new DefinitionlessReadOnlyValueContainer<ulong>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(float))
            {
                result = new DefinitionlessReadOnlyValueContainer<float>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(double))
            {
                result = new DefinitionlessReadOnlyValueContainer<double>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(EnumEntry))
            {
                result = new DefinitionlessReadOnlyValueContainer<EnumEntry>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(string))
            {
                result = new DefinitionlessReadOnlyValueContainer<string>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }
            else if (type == typeof(UnionDefinition))
            {
                // UnionDefinition again maps to an object-typed container.
                result = new DefinitionlessReadOnlyValueContainer<object>(name, description,
                    parameterAddress, dataTypeDefinition,
                    physicalQuantity, physicalUnitDefinition);
            }

            // Unlike the other overloads, no reset to a default value is done here, so the
            // container is returned as its constructor left it; an unmatched type gives null.
            return result;
        }
    }
}
