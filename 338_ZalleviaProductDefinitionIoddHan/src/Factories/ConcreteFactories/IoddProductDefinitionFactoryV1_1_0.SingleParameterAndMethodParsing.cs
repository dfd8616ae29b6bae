/*
 * Turns IODD variable data into parameter definitions and method definitions for this factory.
 * CreateParameterDefinition adjusts the component address and texts for records, applies access
 * restrictions, scaling and units from the UI data item reference, and adds role restriction
 * attributes before building a ParameterDefinition. It relies on GetScalingAttributes for
 * gradient, offset and decimal shift attributes, and on CreateParameterAddress, which caches
 * addresses in the caller's parameterAddressMapping dictionary so that each identifier keeps one
 * address object across calls. ParseAllMethodDefinitions groups method candidates by component
 * address and then by variable, collects button choices for each group, and passes each group to
 * GetMethodDefinition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
// ReSharper disable LoopCanBeConvertedToQuery

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Adds scaling, unit and role attributes to the caller's parameterAttributes list, so that
        /// list is changed in place. componentAddress, parameterName, description and
        /// isInstanceReadable are parameters that are only reassigned locally. Only Item2 of
        /// dataTypeDefinitionInfos, the data type definition, is read here. Throws
        /// ProductDefinitionInterpretException when a numeric unit code has no physical quantity.
        /// </summary>
        private static IParameterDefinition CreateParameterDefinition(VariableT variable, DatatypeT dataTypeT, ushort index,
            byte? subIndex, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>) dataTypeDefinitionInfos,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping, List<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            LocalizedString parameterName, LocalizedString description, IoddComponentAddress componentAddress,
            List<IPropertyDefinitionAttribute> parameterAttributes, bool isWritable,
            bool isInstanceReadable, ICollection<IoddRoleDefinition> roleDefinitions, UIDataItemRefT dataItemRef = null)
        {
            // RecordT: items can have names or legacy format with only access rights
            if (dataTypeT is RecordT recordT)
            {
                // For records, the parameter name is appended to the path with "/". The Id becomes
                // the parent Id, the variable Id and, if present, the record Id, joined by dots:
                // "C1", "V_X" and "R" give "C1.V_X.R".
                componentAddress = new IoddComponentAddress(TextHelper.CombineLocalizedStrings(componentAddress.Path, parameterName, "/"), componentAddress["SystemId"],
                    componentAddress["Id"] + "." + variable.Id + (recordT?.Id != null ? $".{recordT.Id}" : ""));

                // Only the first RecordItemTextsAttribute counts. Its name replaces the parameter
                // name, and its description is appended to the existing description after a
                // newline.
                var recordItemTextsAttribute = propertyDefinitionAttributes.OfType<RecordItemTextsAttribute>().FirstOrDefault();
                if (recordItemTextsAttribute != null)
                {
                    parameterName = recordItemTextsAttribute.Name;
                    description = TextHelper.CombineLocalizedStrings(description, recordItemTextsAttribute.Description, "\n");
                }
            }

            // Starts from the caller's value and can only be narrowed to false by a restriction
            // below, never raised to true.
            var finalWritable = isWritable;

            if (dataItemRef != null)
            {
                // accessRights
                if (dataItemRef.AccessRightRestrictionSpecified && !IsReadable(dataItemRef.AccessRightRestriction))
                {
                    // A restriction can only remove read access; when none is specified, the
                    // caller's isInstanceReadable stays as it is.
                    isInstanceReadable = false;
                }

                if (dataItemRef.AccessRightRestrictionSpecified && !IsWritable(dataItemRef.AccessRightRestriction))
                {
                    finalWritable = false;
                }

                // scaling
                if (dataItemRef.IsScaled)
                {
                    // The CLR type of the data type is passed so that float values get no decimal
                    // point shift.
                    var scalingAttributes = GetScalingAttributes(dataTypeDefinitionInfos.Item2.Type, dataItemRef);
                    if (scalingAttributes.Any())
                    {
                        parameterAttributes.AddRange(scalingAttributes);
                    }
                }

                // units
                if (uint.TryParse(dataItemRef.UnitCode, out var unitDefinitionCode))
                {
                    // A unit code is used only when it parses as an unsigned integer; an empty or
                    // non-numeric code silently adds no unit attribute.
                    var physicalQuantityDefinition = ioddInterpretedObjectProvider.GetPhysicalQuantityDefinition(unitDefinitionCode);
                    if (physicalQuantityDefinition == null)
                    {
                        // A numeric code that the provider cannot resolve is treated as invalid
                        // input rather than being skipped.
                        throw new ProductDefinitionInterpretException($"unit definition code {unitDefinitionCode} is not valid");
                    }

                    parameterAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                    // limits and default values that have no unit should use the unit of the parameter
                    if (parameterAttributes.Any(x => x is ScalarValueLimitsDefinitionAttribute))
                    {
                        // Only the first plain limits attribute is taken out and re-added as a
                        // quantity-aware one, keyed by the first unit definition of the quantity.
                        var attribute = parameterAttributes.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
                        parameterAttributes.Remove(attribute);
                        parameterAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinitionInfos.Item2.Type,
                            new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>
                            {
                                {physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(), attribute}
                            })
                        );
                    }

                    if (parameterAttributes.Any(x => x is DefaultValueDefinitionAttribute))
                    {
                        // The first default value is wrapped in the same way, under the same first
                        // unit definition as the limits.
                        var attribute = parameterAttributes.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
                        parameterAttributes.Remove(attribute);
                        parameterAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinitionInfos.Item2.Type,
                            new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                            {
                                {physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(), attribute}
                            })
                        );
                    }
                }
            }

            // combined access rights
            parameterAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(roleDefinitions));
            // The read role restriction is always added; the write restriction only when the
            // parameter is still writable after the data item restriction.
            if (finalWritable)
            {
                parameterAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(roleDefinitions));
            }

            // The address comes from CreateParameterAddress, so a repeated variable and subindex
            // pair reuses the address that was cached first.
            return new ParameterDefinition(dataTypeDefinitionInfos.Item2,
                CreateParameterAddress(variable.Id, index, subIndex, parameterAddressMapping), parameterName,
                description, componentAddress, isInstanceReadable, finalWritable, parameterAttributes);
        }

        /// <summary>
        /// Returns an empty list when no decimal shift applies and the scaling stays at gradient 1
        /// and offset 0.
        /// </summary>
        private static List<IPropertyDefinitionAttribute> GetScalingAttributes(Type type, ProcessDataInfoT dataItemRef)
        {
            var attributes = new List<IPropertyDefinitionAttribute>();

            // The defaults are the identity scaling, used when the offset or gradient is not
            // specified.
            var gradient = 1.0;
            var offset = 0.0;

            if (dataItemRef.OffsetSpecified)
            {
                offset = (double)dataItemRef.Offset;
            }

            if (dataItemRef.GradientSpecified)
            {
                gradient = (double)dataItemRef.Gradient;
            }

            // Bin and Hex display formats and float types keep their gradient and offset
            // unshifted.
            if ((dataItemRef.DisplayFormat != TDisplayFormat.Bin) &&
                (dataItemRef.DisplayFormat != TDisplayFormat.Hex) && type != typeof(float))
            {
                var digitsAfterComma = (uint) dataItemRef.DigitsAfterComma;
                // When the helper reports a decimal place count for the gradient, that count
                // replaces the declared DigitsAfterComma, because the conditional yields the
                // calculated value in both branches.
                if (ConversionHelper.ComputeDecimalPlaces(gradient, out var calculatedDigitsAfterComma))
                {
                    digitsAfterComma = calculatedDigitsAfterComma != digitsAfterComma ? calculatedDigitsAfterComma : digitsAfterComma;
                }

                if (digitsAfterComma > 0)
                {
                    // Both values are multiplied by 10^digits so that raw values scale to
                    // integers, and the shift attribute puts the comma back. For example, one
                    // digit with gradient 0.5 and offset 2 gives gradient 5, offset 20 and a shift
                    // of 1.
                    offset *= Math.Pow(10, digitsAfterComma);
                    gradient *= Math.Pow(10, digitsAfterComma);
                    attributes.Add(new DecimalPointShiftAttribute(digitsAfterComma));
                }
            }

            // A scaling attribute is added only when the shifted values differ from the identity.
            if (gradient != 1.0 || offset != 0.0)
            {
                attributes.Add(new ValueScalingDefinitionAttribute(gradient, offset));
            }

            return attributes;
        }

        /// <summary>
        /// The identifier is "variableId.subIndex" when a subindex is given, otherwise the variable
        /// Id, or "" when the Id is null. For example, "V_X" with subindex 3 gives "V_X.3".
        /// </summary>
        private static IoddParameterAddress CreateParameterAddress(string variableId, ushort index, byte? subIndex,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping)
        {
            var identifier = subIndex.HasValue
                ? string.Format("{0}.{1}", variableId, subIndex)
                : variableId ?? "";

            // A cached address is returned even if the index passed now differs from the one it
            // was created with.
            if (parameterAddressMapping.ContainsKey(identifier))
            {
                return parameterAddressMapping[identifier];
            }

            // The first request for an identifier creates the address and stores it for later
            // calls.
            var ioddParameterAddress = new IoddParameterAddress(index, subIndex);
            parameterAddressMapping.Add(identifier, ioddParameterAddress);
            return parameterAddressMapping[identifier];
        }

        /// <summary>
        /// ToLookup groups candidates first by component address and then by variable, in the order
        /// each key first appears. Each variable group yields at most one method definition.
        /// </summary>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(IEnumerable<MethodDefinitionCandidate> methodDefinitionCandidates,
            ExternalTextCollectionT externalTextCollection, IDataTypeDefinition boolDataTypeDefinition,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping, Func<string, VariableT> getVariable)
        {
            var methodDefinitions = new List<IMethodDefinition>();
            foreach (var orderOfComponents in methodDefinitionCandidates.ToLookup(x => x.ComponentAddress))
            {
                foreach (var orderOfVariables in orderOfComponents.ToLookup(x => x.Variable))
                {
                    // Choices are collected separately for each variable group and attached only
                    // to that group's method definition.
                    var choiceViewConverterParameters = new List<(object, LocalizedString, LocalizedString)>();
                    foreach (var methodDefinitionCandidate in orderOfVariables)
                    {
                        // Candidates without a button add no choice, but their group is still
                        // passed to GetMethodDefinition.
                        var buttonT = methodDefinitionCandidate.UIDataItemRef.Button;

                        //Is it a method button?
                        if (buttonT != null)
                        {
                            object enumEntryKey = null;
                            if (methodDefinitionCandidate.DataTypeDefinitionInfos.Item2 is IEnumDataTypeDefinition dataTypeDefinition)
                            {
                                var buttonValueText = buttonT.ButtonValue;
                                // For bool-based enums, a value matching the text of true or
                                // false, ignoring case, is mapped to "1" or "0" so that it can be
                                // parsed as an integer index.
                                if (dataTypeDefinition.EnumEntryBaseDataTypeDefinition.Type == typeof(bool))
                                {
                                    if (string.Equals(buttonT.ButtonValue, true.ToString(), StringComparison.CurrentCultureIgnoreCase) ||
                                        string.Equals(buttonT.ButtonValue, false.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        buttonValueText = string.Equals(buttonT.ButtonValue, true.ToString(), StringComparison.CurrentCultureIgnoreCase) ? "1" : "0";
                                    }
                                }

                                // A button value that is not an integer, after the bool mapping,
                                // stops parsing with an exception.
                                if (!BigInteger.TryParse(buttonValueText, out var buttonValue))
                                {
                                    throw new ProductDefinitionInterpretException($"Cannot parse value '{buttonT.ButtonValue}' of button");
                                }

                                // The key is the enum entry whose index equals the button value;
                                // it is null when there are no entries or none matches, which
                                // drops the button.
                                enumEntryKey = dataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Index == buttonValue);
                            }
                            else
                            {
                                // For non-enum types, the value is parsed according to the data
                                // type and matched against the first value alias definitions
                                // attribute in Item3. A failed parse or a missing alias leaves the
                                // key null.
                                var parsedButtonValue = new object();
                                if (ConversionHelper.StringTryParseTo(methodDefinitionCandidate.DataTypeDefinitionInfos.Item2, buttonT.ButtonValue,
                                    out parsedButtonValue))
                                {
                                    enumEntryKey = methodDefinitionCandidate.DataTypeDefinitionInfos.Item3
                                        .OfType<ValueAliasDefinitionsAttribute>().FirstOrDefault()?.ValueAliasDefinitions
                                        ?.FirstOrDefault(x => Equals(x.Value, parsedButtonValue));
                                }
                            }

                            // Only buttons that matched an entry or alias add a tuple of key,
                            // resolved description and action-started message.
                            if (enumEntryKey != null)
                            {
                                //It is, so lets have a look at the parameter choice and attach a choice converter to the
                                //method definition.
                                var descriptionText = TextHelper.ResolveLocalizedText(buttonT.Description?.TextId, externalTextCollection);
                                var actionStartedMessage = TextHelper.ResolveLocalizedText(buttonT.ActionStartedMessage?.TextId, externalTextCollection);
                                choiceViewConverterParameters.Add((enumEntryKey, descriptionText, actionStartedMessage));
                            }
                        }
                    }

                    // The first candidate of the group stands for the whole group. A null result
                    // means no method definition and is not added.
                    var converter = GetMethodDefinition(orderOfVariables.First(), externalTextCollection, boolDataTypeDefinition,
                        choiceViewConverterParameters, parameterAddressMapping, getVariable);

                    if (converter != null)
                    {
                        methodDefinitions.Add(converter);
                    }
                }
            }

            return methodDefinitions;
        }
    }
}
