/*
 * Builds parameter definitions from IODD variables and turns button items in the user interface
 * into method definitions. CreateParameterDefinition adjusts names for record types, applies
 * access restrictions from the optional UI data item reference, adds scaling, unit and role
 * restriction attributes, and gets its address from CreateParameterAddress. GetScalingAttributes
 * turns gradient, offset and decimal digits into attributes. ParseAllMethodDefinitions groups
 * candidates by component address and then by variable, collects a menu item for each button whose
 * value resolves, and passes each group to GetMethodDefinition. The parameterAddressMapping
 * dictionary is shared by these calls, so a repeated key always yields the same address object.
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
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Mutates the caller's parameterAttributes list in place, adding scaling, unit and role
        /// attributes and swapping limit and default attributes for unit-based ones, then passes
        /// that same list into the new ParameterDefinition.
        /// </summary>
        private static IParameterDefinition CreateParameterDefinition(VariableT variable, DatatypeT dataTypeT, ushort index, byte? subIndex,
            (DataTypeDefinitionKey key, IDataTypeDefinition Item2, IEnumerable<IPropertyDefinitionAttribute>) dataTypeDefinitionInfos, IoddInterpretedObjectProvider ioddInterpretedObjectProvider, IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, LocalizedString parameterName, LocalizedString description,
            IoddComponentAddress componentAddress, List<IPropertyDefinitionAttribute> parameterAttributes, bool isWritable, bool isInstanceReadable, ICollection<IoddRoleDefinition> roleDefinitions, UIDataItemRefT dataItemRef = null)
        {
            #region consider named record entries

            // For a record, the parameter gets its own component address: the path gains the
            // parameter name after a "/", and the system id appends the variable id and, if
            // present, the record id; for component Id "C1", variable "V_X" and record "R" this
            // gives "C1.V_X.R".
            if (dataTypeT is RecordT recordType)
            {
                var fullName = TextHelper.CombineLocalizedStrings(componentAddress.Path, parameterName, "/");
                string systemId = $"{componentAddress["Id"]}.{variable.Id}";
                if (recordType?.Id != null)
                {
                    systemId += $".{recordType.Id}";
                }
                componentAddress = new IoddComponentAddress(fullName, componentAddress["SystemId"], systemId);

                // When record item texts were supplied, their name replaces the parameter name and
                // their description is appended to the existing one after a line break.
                var recordItemTextsAttribute = propertyDefinitionAttributes.OfType<RecordItemTextsAttribute>().FirstOrDefault();
                if (recordItemTextsAttribute != null)
                {
                    parameterName = recordItemTextsAttribute.Name;
                    description = TextHelper.CombineLocalizedStrings(description, recordItemTextsAttribute.Description, "\n");
                }
            }
            #endregion

            // Works on a copy of the write flag so that UI restrictions can only switch
            // readability and writability off, never on.
            var isWritable1 = isWritable;
            if (dataItemRef != null)
            {
                if (dataItemRef.AccessRightRestrictionSpecified && !IsReadable(dataItemRef.AccessRightRestriction))
                {
                    isInstanceReadable = false;
                }
                if (dataItemRef.AccessRightRestrictionSpecified && !IsWritable(dataItemRef.AccessRightRestriction))
                {
                    isWritable1 = false;
                }

                #region scaling

                // Scaling depends on the CLR type of the data type, because float values skip the
                // decimal point shift in GetScalingAttributes.
                if (dataItemRef.IsScaled)
                {
                    var scalingAttributes = GetScalingAttributes(dataTypeDefinitionInfos.Item2.Type, dataItemRef);
                    if (scalingAttributes.Any())
                    {
                        parameterAttributes.AddRange(scalingAttributes);
                    }
                }
                #endregion

                #region unit

                // A unit code that is missing or not a number leaves out all unit handling; a
                // numeric code unknown to the provider stops interpretation with an exception.
                if (uint.TryParse(dataItemRef.UnitCode, out var unitCode))
                {
                    var unitDefinition = ioddInterpretedObjectProvider.GetPhysicalQuantityDefinition(unitCode);
                    if (unitDefinition == null)
                    {
                        throw new ProductDefinitionInterpretException($"unit definition code {unitCode} is not valid");
                    }
                    parameterAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(unitDefinition));

                    // Only the first plain limits attribute is replaced, by a quantity-based one
                    // keyed by the first unit definition of the physical quantity, so limits
                    // become tied to that unit.
                    if (parameterAttributes.Any(x => x is ScalarValueLimitsDefinitionAttribute))
                    {
                        var scalarValueLimitsDefinitionAttribute = parameterAttributes.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
                        // remove existing
                        parameterAttributes.Remove(scalarValueLimitsDefinitionAttribute);
                        // and add new quantity based limits
                        parameterAttributes.Add(
                            new ScalarQuantityValueLimitsDefinitionAttribute(
                                dataTypeDefinitionInfos.Item2.Type,
                                new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>
                                {
                                    { unitDefinition.UnitDefinitions.FirstOrDefault(), scalarValueLimitsDefinitionAttribute}
                                }));
                    }

                    // Same replacement for the default value: the first plain default attribute is
                    // moved under the first unit definition of the quantity.
                    if (parameterAttributes.Any(x => x is DefaultValueDefinitionAttribute))
                    {
                        var defaultValueDefinitionAttribute = parameterAttributes.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
                        // remove existing
                        parameterAttributes.Remove(defaultValueDefinitionAttribute);
                        // and add new quantity based default value
                        parameterAttributes.Add(
                            new ScalarQuantityDefaultValueDefinitionAttribute(
                                dataTypeDefinitionInfos.Item2.Type,
                                new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                                {
                                    { unitDefinition.UnitDefinitions.FirstOrDefault(), defaultValueDefinitionAttribute}
                                }));
                    }
                }

                #endregion //unit
            }

            // Every parameter gets a read role restriction; a write role restriction is added only
            // when the parameter stays writable after the UI restriction.
            parameterAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(roleDefinitions));

            if (isWritable1)
            {
                parameterAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(roleDefinitions));
            }

            // The address comes from the shared mapping, so definitions for the same variable and
            // subindex reuse one address instance.
            var parameterDefinition = new ParameterDefinition(dataTypeDefinitionInfos.Item2, 
                CreateParameterAddress(variable.Id, index, subIndex, parameterAddressMapping), parameterName, description,
                componentAddress,
                isInstanceReadable, 
                isWritable1,
                parameterAttributes);
            return parameterDefinition;
        }

        /// <summary>
        /// Starts from the identity mapping, gain 1 and offset 0, and overrides each part only when
        /// the IODD data specifies it.
        /// </summary>
        private static List<IPropertyDefinitionAttribute> GetScalingAttributes(Type type, ProcessDataInfoT dataItemRef)
        {
            var scalingAttributes = new List<IPropertyDefinitionAttribute>();
            double gain = 1.0;
            double offset = 0.0;

            if (dataItemRef.OffsetSpecified)
            {
                offset = (double)dataItemRef.Offset;
            }
            if (dataItemRef.GradientSpecified)
            {
                gain = (double)dataItemRef.Gradient;
            }

            // Binary and hex display formats and float types never get a decimal point shift; only
            // the gain and offset as given apply to them.
            if (dataItemRef.DisplayFormat != TDisplayFormat.Bin && dataItemRef.DisplayFormat != TDisplayFormat.Hex && type != typeof(float))
            {
                // When ComputeDecimalPlaces succeeds, its count for the gain replaces
                // DigitsAfterComma; otherwise DigitsAfterComma is used.
                var digitsAfterComma = (uint)dataItemRef.DigitsAfterComma;
                if (ConversionHelper.ComputeDecimalPlaces(gain, out var decimalPlaces))
                {
                    digitsAfterComma = decimalPlaces != digitsAfterComma ? decimalPlaces : digitsAfterComma;
                }
                
                // Gain and offset are scaled up by the same power of ten so that the scaled value
                // comes out with the decimal point shifted; with gain 0.1, offset 2 and one digit,
                // this gives gain 1, offset 20 and a shift of 1.
                if (digitsAfterComma > 0)
                {
                    offset *= Math.Pow(10, digitsAfterComma);
                    gain *= Math.Pow(10, digitsAfterComma);

                    scalingAttributes.Add(new DecimalPointShiftAttribute(digitsAfterComma));
                }
            }

            // value scaling only if sensible
            if (gain != 1 || offset != 0)
            {
                scalingAttributes.Add(new ValueScalingDefinitionAttribute(gain, offset));
            }

            return scalingAttributes;
        }

        /// <summary>
        /// Builds the lookup key from the variable id and, if present, the subindex, e.g. "V1" with
        /// subindex 2 gives "V1.2"; a null id without a subindex gives an empty key.
        /// </summary>
        private static IoddParameterAddress CreateParameterAddress(string variableId, ushort index, byte? subIndex, IDictionary<string, IoddParameterAddress> parameterAddressMapping)
        {
            string key = subIndex != null ? $"{variableId}.{subIndex}" : variableId ?? "";

            // On a repeated key the stored address is returned and the given index and subindex
            // are ignored, so the first call for a key fixes its address.
            if (parameterAddressMapping.ContainsKey(key))
            {
                return parameterAddressMapping[key];
            }
            
            var address = new IoddParameterAddress(index, subIndex);
            parameterAddressMapping.Add(key, address);
            return parameterAddressMapping[key];
        }

        /// <summary>
        /// Returns one method definition for each pair of component address and variable that
        /// GetMethodDefinition accepts; groups for which it returns null are dropped.
        /// </summary>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(IEnumerable<MethodDefinitionCandidate> methodDefinitionCandidates, ExternalTextCollectionT externalTextCollection,
            IDataTypeDefinition boolDataTypeDefinition, IDictionary<string, IoddParameterAddress> parameterAddressMapping, Func<string, VariableT> getVariable)
        {
            var methodDefinitions = new List<IMethodDefinition>();
            
            // method definitions are grouped by IODD device.
            // If an IODD description contains more than one Device element, multiple method definitions (with same name) can result
            // (these method definitions are actually defined at different IODD device levels)
            // we support methods being "overloaded" for different devices in this case by generating a distinct method definition for each device
            // and by mapping the "target" address accoring to the device the method targets at

            var methodDefinitionGroups = methodDefinitionCandidates.ToLookup(x => x.ComponentAddress);
            
            foreach (var methodDefinitionGroup in methodDefinitionGroups)
            {
                // process method definitions by variable to find all buttons which target the same variable
                var methodDefinitionCandidatesByIndex = methodDefinitionGroup.ToLookup(x => x.Variable);

                // Candidates are grouped by their VariableT, so all buttons for the same variable
                // within one component collapse into a single method with several menu items.
                foreach (var methodDefinitionCandidateGroup in methodDefinitionCandidatesByIndex)
                {
                    // concatenate all button texts, that target the same variable (index/subindex), into one
                    var menuItems = new List<(object value, LocalizedString description, LocalizedString startedMessage)>();
                    foreach (var methodDefinitionCandidate in methodDefinitionCandidateGroup)
                    {
                        // Candidates without a button produce no menu item, but their group still
                        // produces a method through its first candidate.
                        var buttonUi = methodDefinitionCandidate.UIDataItemRef.Button;
                        if (buttonUi != null)
                        {
                            object buttonValueOfButton = null;
                            // For enum types the button value is read as the integer index of an
                            // enum entry.
                            if (methodDefinitionCandidate.DataTypeDefinitionInfos.Item2 is IEnumDataTypeDefinition enumType)
                            {
                                string buttonValue = buttonUi.ButtonValue;

                                // For enums based on bool, the texts "true" and "false" in any
                                // case are mapped to "1" and "0", so "True" selects the entry with
                                // index 1.
                                if (enumType.EnumEntryBaseDataTypeDefinition.Type == typeof(bool))
                                {
                                    if (string.Equals(buttonUi.ButtonValue, bool.TrueString, StringComparison.CurrentCultureIgnoreCase)
                                        || string.Equals(buttonUi.ButtonValue, bool.FalseString, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        buttonValue = string.Equals(buttonUi.ButtonValue, bool.TrueString, StringComparison.CurrentCultureIgnoreCase) ? "1" : "0";
                                    }
                                }


                                // button value is a string representing the integer index value of the enum
                                if (!BigInteger.TryParse(buttonValue, out var bigIntegerValue))
                                {
                                    // The message quotes the button value as written in the IODD,
                                    // not the converted "1" or "0".
                                    throw new ProductDefinitionInterpretException($"Cannot parse value '{buttonUi.ButtonValue}' of button");
                                }
                                // An index without a matching entry, or an enum with no entries,
                                // leaves the value null and the button is skipped.
                                buttonValueOfButton = enumType.EnumEntries?.FirstOrDefault(
                                    x => x.Index == bigIntegerValue);
                            }
                            else
                            {
                                // For other types the button value is parsed into the data type,
                                // and the menu value becomes the value alias equal to it; a failed
                                // parse or no matching alias skips the button silently.
                                if (ConversionHelper.StringTryParseTo(methodDefinitionCandidate.DataTypeDefinitionInfos.Item2, buttonUi.ButtonValue, out var parsedButtonValue))
                                {
                                    // evaluate value alias
                                    var valueAliasDefinitionsAttribute = methodDefinitionCandidate.DataTypeDefinitionInfos.Item3.OfType<ValueAliasDefinitionsAttribute>().FirstOrDefault();

                                    buttonValueOfButton = valueAliasDefinitionsAttribute?.ValueAliasDefinitions?.FirstOrDefault(x => Equals(x.Value, parsedButtonValue));
                                }
                            }
                            if (buttonValueOfButton != null)
                            {
                                // Both the description and the action started message are resolved
                                // through the external text collection by their text ids; either
                                // id may be missing.
                                var description = TextHelper.ResolveLocalizedText(buttonUi.Description?.TextId, externalTextCollection);
                                var buttonMenuItem = TextHelper.ResolveLocalizedText(buttonUi.ActionStartedMessage?.TextId, externalTextCollection);
                                menuItems.Add((buttonValueOfButton, description, buttonMenuItem));
                            }
                        }
                    }

                    // Only the first candidate of the group supplies variable, address and data
                    // type for the method; the menu items of all its buttons are passed along,
                    // even if the list is empty.
                    var methodDefinition = GetMethodDefinition(methodDefinitionCandidateGroup.First(), externalTextCollection,
                        boolDataTypeDefinition, menuItems, parameterAddressMapping, getVariable);
                    if (methodDefinition != null)
                    {
                        methodDefinitions.Add(methodDefinition);
                    }
                }
            }

            return methodDefinitions;
        }
    }
}
