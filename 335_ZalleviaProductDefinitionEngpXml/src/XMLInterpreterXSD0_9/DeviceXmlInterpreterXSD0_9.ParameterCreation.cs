/*
 * Turns one XML data definition and its data instance into a parameter definition.
 * CreateNumericParameterDefinition works out the default value and value limits for the data type.
 * It stores them either as plain scalar attributes or, when a physical quantity is linked, per
 * physical unit (default unit plus alternatives). It then passes that attribute list to
 * CreateParameterDefinition, which adds tool group, read/write roles, re-init group, array,
 * storage id, translation and union attributes before building the ParameterDefinition. Both
 * methods use the shared EngpXmlInterpretedObjectProvider to resolve the ids and names in the XML
 * into already interpreted definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    /// <summary>
    /// Interpreter for Device xml files which are conform to XSD with version 0.9
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
    {
        private IParameterDefinition CreateNumericParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance, IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress,
            ushort axisId, ushort indexer, ushort? arrayIndex, bool isListItem)
        {
            List<IPropertyDefinitionAttribute> additionalAttributes = new List<IPropertyDefinitionAttribute>();

            // The data type's generic minimum, maximum and default are the fallback arguments for
            // every ParseValue call below, so a missing or unparsable XML value is handled in
            // terms of the data type.
            object genericMinValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
            object genericMaxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
            object defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

            // For array parameters the default string is first narrowed to the entry for
            // arrayIndex, then cleaned before parsing.
            var defaultStringValue = StringCleanup(DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex));
            // The result decides the branch below: null means plain scalar attributes, otherwise
            // per-unit attributes.
            IPhysicalQuantityDefinition physicalQuantitySymbol = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);

            object qDefaultValue = ParseValue(dataTypeDefinition, defaultStringValue, defaultValue);
            object minimumValueLimit = null;
            object maximumValueLimit = null;

            // Only a limitation of the value-area kind produces limits; any other limitation item
            // leaves both limits null.
            if (xmlInstance.Limitation?.Item is LimitationLimitValueArea limitValueArea)
            {
                if (limitValueArea.MinValue != null)
                {
                    var minStringValue = StringCleanup(limitValueArea.MinValue);
                    minimumValueLimit = ParseValue(dataTypeDefinition, minStringValue, genericMinValue);
                }
                
                if (limitValueArea.MaxValue != null)
                {
                    var maxStringValue = StringCleanup(limitValueArea.MaxValue);
                    maximumValueLimit = ParseValue(dataTypeDefinition, maxStringValue, genericMaxValue);
                }
            }

            // Without a physical quantity the default value attribute is added unconditionally,
            // even when qDefaultValue is null.
            if (physicalQuantitySymbol == null)
            {
                additionalAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, qDefaultValue));
                
                // A limits attribute needs at least one XML bound; the missing side takes the
                // type's generic extreme. For example, an XML MinValue of "0" with no MaxValue
                // yields limits from 0 to the type's generic maximum.
                if (minimumValueLimit != null || maximumValueLimit != null)
                {
                    additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minimumValueLimit ?? genericMinValue, maximumValueLimit ?? genericMaxValue));
                }
            }
            else
            {
                // From here on the default and limits are keyed by physical unit instead of being
                // stored as single scalar attributes.
                additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantitySymbol));

                var defaultValueLimits = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                var valueLimitsPerUnit = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                
                // The default unit is the quantity's unit whose symbol default value equals the
                // instance's PhysicalUnitSymbol. If none matches, or the instance has no unit, the
                // quantity's first unit is used.
                IPhysicalUnitDefinition defaultPhysicalUnitDefinition = 
                    physicalQuantitySymbol.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol))
                    ?? physicalQuantitySymbol.UnitDefinitions?.FirstOrDefault();

                if (defaultPhysicalUnitDefinition != null)
                {
                    additionalAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultPhysicalUnitDefinition));
                }
                
                // The default value for the default unit is only stored when parsing produced a
                // value, unlike the scalar branch.
                if (qDefaultValue != null)
                {
                    defaultValueLimits.Add(defaultPhysicalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, qDefaultValue));
                }

                // The same one-bound rule as the scalar branch applies, with the generic extreme
                // filling the missing side.
                if (minimumValueLimit != null || maximumValueLimit != null)
                {
                    valueLimitsPerUnit.Add(defaultPhysicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minimumValueLimit ?? genericMinValue, maximumValueLimit ?? genericMaxValue));
                }
                

                //Only one AlternativePhysicalUnit should exist. The attributes could be set two times
                //unless the devicedescription is adjusted.
                if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                {
                    foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                    {
                        // A symbol with no matching unit, or a unit already present in the
                        // dictionaries (the default unit or an earlier alternative), is skipped.
                        var physicalUnitDefinition = physicalQuantitySymbol.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                        if (physicalUnitDefinition == null || defaultValueLimits.ContainsKey(physicalUnitDefinition) || valueLimitsPerUnit.ContainsKey(physicalUnitDefinition))
                        {
                            continue;
                        }

                        // Each alternative unit carries its own default value string, parsed
                        // against the same type default fallback.
                        var qAltDefaultValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);
                        defaultValueLimits.Add(physicalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, qAltDefaultValue));

                        // If either bound is given for the alternative unit, both bounds are
                        // parsed. A bound passed as null to StringCleanup still goes through
                        // ParseValue with the matching generic extreme as fallback.
                        if (alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null)
                        {
                            var qMinimumValueLimit = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), genericMinValue);
                            var qMaximumValueLimit = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), genericMaxValue);

                            valueLimitsPerUnit.Add(physicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, qMinimumValueLimit, qMaximumValueLimit));
                        }
                    }
                }

                // The per-unit attributes are added only when at least one unit received an entry,
                // so a quantity with no parsed values gets just the link and default-unit
                // attributes.
                if (defaultValueLimits.Any())
                {
                    additionalAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueLimits));
                }

                if (valueLimitsPerUnit.Any())
                {
                    additionalAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, valueLimitsPerUnit));
                }
            }

            // The caller's arrayIndex becomes the listIndexer parameter of the general method.
            return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDefinition,
                xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, arrayIndex, isListItem, additionalAttributes);
        }

        private IParameterDefinition CreateParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance, IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress,
            ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem, IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput)
        {
            // Any one of these three missing yields no parameter at all rather than an exception.
            if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
            {
                return null;
            }

            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

            // The caller's attributes are copied first, so the attributes added below always
            // follow them in the final list.
            if (additionalAttributesInput != null)
            {
                additionalAttributes.AddRange(additionalAttributesInput);
            }           
            
            //Tool Group is mandatory
            var toolDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);
            // An unresolved ToolGroupId aborts interpretation of the whole device description with
            // ProductDefinitionInterpretException.
            if (toolDefinition == null)
            {
                throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
            }
            additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolDefinition));

            // Data right id 1 is mapped to the read restriction and id 2 (below) to the write
            // restriction. SingleOrDefault throws if the access list holds more than one entry
            // with the same right id.
            var dataAccess = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 1u)?.RoleId;
            if (dataAccess != null)
            {
                // The provider resolves the role id through the lowest role index. An empty result
                // adds no restriction attribute.
                var roles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(dataAccess.Value);
                if (roles.Any())
                {
                    additionalAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(roles));
                }
            }

            dataAccess = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 2u)?.RoleId;
            if (dataAccess != null)
            {
                var roles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(dataAccess.Value);
                if (roles.Any())
                {
                    additionalAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(roles));
                }
            }

            // A re-init group is optional: an unknown or empty group name simply adds nothing.
            IReInitGroupDefinition reInitGroupDefinition = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
            if (reInitGroupDefinition != null)
            {
                additionalAttributes.Add(new ReInitGroupDefinitionAttribute(reInitGroupDefinition));
            }
            
            if (isListItem)
            {
                // ArraySize is narrowed to ushort for the array address but passed as ulong to the
                // array attribute.
                var parameterArrayAddress = new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
                additionalAttributes.Add(new ParameterArrayDefinitionAttribute(parameterArrayAddress, dataTypeDefinition, (ulong)xmlInstance.ArraySize));
            }

            // The address combines the data type, axis, instance id, indexer and, for array items,
            // the list index.
            var address = CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);

            // The storage id is copied from the instance without any lookup.
            additionalAttributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

            // Each translation result is indexed with the key "P" plus the definition id (id 42
            // gives "P42") and grouped by language. If several results share a language, only the
            // first is used below.
            var itemToTranslate = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);
            // All three builders start from the untranslated XML text; the short name has no XML
            // source of its own and starts from Name.
            var name = new StringBuilder(xmlDefinition.Name);
            var shortName = new StringBuilder(xmlDefinition.Name);
            var description = new StringBuilder(xmlDefinition.Description);

            if (itemToTranslate != null)
            {
                foreach (var element in itemToTranslate)
                {
                    // the first translation in a translation group is taken because normally there should be only one item in a group
                    var parameterTranslationItem = element.FirstOrDefault()?.FirstOrDefault();
                    // The helper receives the language key and a possibly null text for each of
                    // name, short name and description.
                    LocalizedStringHelper.AppendTranslationToBuilder(name, element.Key, parameterTranslationItem?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(shortName, element.Key, parameterTranslationItem?.ShortName);
                    LocalizedStringHelper.AppendTranslationToBuilder(description, element.Key, parameterTranslationItem?.Description);
                }
                // The short name attribute exists only when translation results were supplied;
                // otherwise only the plain name is set.
                additionalAttributes.Add(new ShortNameDefinitionAttribute(shortName.ToString()));
            }
            
            // For union types the default content type is recorded as the globally selected member
            // type.
            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
            {
                additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
            }

            // Readability and writeability come straight from the XML definition. The name and
            // description strings include any appended translations.
            return new ParameterDefinition(dataTypeDefinition, address, name.ToString(), description.ToString(), componentAddress, xmlDefinition.IsReadable, xmlDefinition.IsWriteable, additionalAttributes);
        }

    }
    
    
}
