/*
 * Builds pieces of parameter definitions from the XML device description: bit mask entries with
 * per-language texts, fieldbus mappings for one data instance, and numeric parameters with default
 * values, limits and physical units. Translations come from CSV interpretation results grouped by
 * language, and data types, external sources and physical quantities are looked up through the
 * interpreted object provider. The numeric builder collects attributes in a list and passes them,
 * with its other inputs unchanged, to CreateParameterDefinition, so every attribute added there
 * ends up in the final definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14 {
  public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter {
    /// <summary>
    /// Returns null when the XML has no bit mask list, otherwise one definition per bit mask in XML
    /// order. Each mask's translations are looked up under the key P{Id}.{BitOffset}, so definition
    /// Id 12 with BitOffset 3 uses "P12.3".
    /// </summary>
    private List<IParameterBitDefinition> GetParameterBitDescriptions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
        ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition) {
      // A missing BitMask array gives null, while a present but empty array gives an empty list;
      // the guard below repeats this test so that Add is only reached when the list exists.
      List<IParameterBitDefinition> parameterBitDefinitions =
          xmlDefinition.BitMaskList?.BitMask == null ? null : new List<IParameterBitDefinition>();
      if (xmlDefinition.BitMaskList?.BitMask != null) {
        foreach (ZalleviaMotorcontrollerDescriptionCommonDataDefinitionBitMaskListBitMask bitMask in xmlDefinition.BitMaskList.BitMask) {
          // Each interpreter adds one element under its Language, so two interpreters for the same
          // language share a group; a null interpreter list leaves the lookup null and the texts
          // untranslated.
          ILookup<string, IEnumerable<ParameterTranslationItem>> localizedParameterTitles = translationCsvInterpreters
              ?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}.{bitMask.BitOffset}"]);

          StringBuilder localizedBitMaskName = new StringBuilder(bitMask.Name);
          StringBuilder localizedBitMaskDescription = new StringBuilder(bitMask.Description);

          if (localizedParameterTitles != null) {
            foreach (var singleLocalizedParameterTitle in localizedParameterTitles) {
              // Only the first interpreter's result in each language group and its first item are
              // used; the null-conditionals turn an empty group or empty result into a null
              // translation.
              ParameterTranslationItem localizedTitle = singleLocalizedParameterTitle.FirstOrDefault()
                  ?.FirstOrDefault();

              // The builder starts with the untranslated XML text, and each language's text is
              // handed over with its language key; a missing translation is passed as null.
              localizedBitMaskName.AppendTranslationToBuilder(singleLocalizedParameterTitle.Key,
                  localizedTitle?.Name);
              localizedBitMaskDescription.AppendTranslationToBuilder(singleLocalizedParameterTitle.Key,
                  localizedTitle?.Description);
            }
          }

          // Offset and count are copied unchanged from the XML, and the builders are turned into
          // strings only after every language has been appended.
          parameterBitDefinitions.Add(new ParameterBitDefinition(bitMask.BitOffset,
                                                                 bitMask.BitCount, localizedBitMaskName.ToString(),
                                                                 localizedBitMaskDescription.ToString()));
        }
      }

      return parameterBitDefinitions;
    }

    /// <summary>
    /// Returns null when the instance or its ExternalMappings is null, otherwise a list, possibly
    /// empty, holding one entry per matching mapping entry whose external source is known.
    /// </summary>
    private List<TechnologyTypeSpecificParameterMappingDefinition>
        GetExternalParameterMappingDefinitions(EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            DataInstance dataInstance, ushort indexer, ushort? listIndexer) {
      if (dataInstance?.ExternalMappings != null) {
        List<TechnologyTypeSpecificParameterMappingDefinition> externalParameterMappingDefinitions =
            new List<TechnologyTypeSpecificParameterMappingDefinition>();
        foreach (DataInstanceExternalMapping externalMapping in dataInstance.ExternalMappings) {
          if (externalMapping?.MappingList != null) {
            foreach (DataInstanceExternalMappingMappingEntry externalMappingMappingEntry in
                externalMapping.MappingList) {
              // A null listIndexer compares as 0, so a non-list parameter matches entries with
              // ArrayIndex 0; a null entry makes the first comparison false, and the second
              // operand is then never evaluated.
              if (externalMappingMappingEntry?.InstanceNumber == indexer &&
                  externalMappingMappingEntry.ArrayIndex == listIndexer.GetValueOrDefault()) {
                var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(externalMappingMappingEntry.ExternalSimpleDataType);

#pragma warning disable S4275 // Getters and setters should access the expected fields
                // SingleOrDefault yields null when the data type carries no fieldbus mapping
                // attribute and throws InvalidOperationException when it carries more than one.
                var fieldbusDataTypeMappingDefinition = dataTypeDefinition
                                                            ?.AdditionalPropertyDefinitionAttributes
                                                            ?.OfType<Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions.FieldbusDataTypeMappingDefinitionAttribute>()
                                                            .SingleOrDefault()
#pragma warning restore S4275 // Getters and setters should access the expected fields
                                                    ;
                Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes.IFieldbusDataTypeMappingDefinition externalSimpleDataType = null;
                if (fieldbusDataTypeMappingDefinition != null) {
                  // Picks the mapping whose TechnologyKey equals this mapping's source name; when
                  // none matches, the mapping definition is created with a null data type.
                  externalSimpleDataType = fieldbusDataTypeMappingDefinition.FieldbusDataTypeMappings.FirstOrDefault(x => Equals(x.TechnologyKey, externalMapping.ExternalSourceName));
                }

                // When the provider returns no external source for the name, the entry is dropped
                // without adding anything.
                var engpXmlExternalSource = engpXmlInterpretedObjectProvider.GetExternalSource(externalMapping.ExternalSourceName);
                if (engpXmlExternalSource != null) {
                  externalParameterMappingDefinitions.Add(new FieldbusTypeSpecificParameterMappingDefinition(externalMapping.ExternalSourceName,
                      new EngpXmlFieldBusParameterAddress(engpXmlExternalSource.ExternalIdStringFormat,
                          externalMappingMappingEntry.ExternalId,
                          externalMappingMappingEntry.ExternalSubId),
                      externalSimpleDataType));
                }
              }
            }
          }
        }

        return externalParameterMappingDefinitions;
      }

      return null;
    }

    /// <summary>
    /// Collects value-related attributes in one of two forms, plain when the definition has no
    /// physical quantity and keyed by unit when it has one, then hands them to the shared builder.
    /// </summary>
    private IParameterDefinition CreateNumericParameterDefinition(
        IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
        IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
        EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
        ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
        DataInstance xmlInstance,
        Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.IDataTypeDefinition
            dataTypeDefinition,
        IComponentAddress componentAddress,
        ushort axisId,
        ushort indexer,
        ushort? arrayIndex,
        bool isListItem) {
      List<IPropertyDefinitionAttribute> additionalAttributes = new List<IPropertyDefinitionAttribute>();

      // These type extremes fill in whichever bound the XML leaves out, so a limit area with only
      // MaxValue 100 becomes the range from the type's minimum to 100.
      var minDataTypeValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
      var maxDataTypeValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
      var defaultDataTypeValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

      // For list items the default string is first chosen by array index, and the cleanup step
      // then returns it as a number-type and text pair.
      KeyValuePair<NumberType, string> defaultValueTriplet = StringCleanup(DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex));
      var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);

      var defaultValue = ParseValue(dataTypeDefinition, defaultValueTriplet, defaultDataTypeValue);

      object minValue = null;
      object maxValue = null;

      // Only a limitation whose item is a value area provides bounds; any other kind of limitation
      // leaves both min and max null.
      LimitationLimitValueArea dataTypeLimits = xmlInstance.Limitation?.Item as LimitationLimitValueArea;
      if (dataTypeLimits != null) {
        if (dataTypeLimits.MinValue != null) {
          KeyValuePair<NumberType, string> minValueTriplet = StringCleanup(dataTypeLimits.MinValue);
          minValue = ParseValue(dataTypeDefinition, minValueTriplet, minDataTypeValue);
        }

        if (dataTypeLimits.MaxValue != null) {
          KeyValuePair<NumberType, string> maxValueTriplet = StringCleanup(dataTypeLimits.MaxValue);
          maxValue = ParseValue(dataTypeDefinition, maxValueTriplet, maxDataTypeValue);
        }
      }

      // Without a quantity, a default value attribute is added even when defaultValue is null,
      // while a limits attribute is added only when at least one bound was given.
      if (physicalQuantityDefinition == null) {
        additionalAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
            defaultValue));

        if (minValue != null || maxValue != null) {
          additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
              minValue ?? minDataTypeValue,
              maxValue ?? maxDataTypeValue));
        }
      } else {
        // With a quantity, default values and limits are keyed by physical unit, so each unit can
        // carry its own values.
        additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

        Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> additionalDefaultValues =
            new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
        Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> additionalValueLimits =
            new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

        // The default unit is the quantity's unit whose symbol matches the instance's unit symbol,
        // or else its first unit; with units [a, b], symbol b selects b, while symbol c or no
        // symbol selects a.
        IPhysicalUnitDefinition defaultUnit =
            physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol)) ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();
        if (defaultUnit != null) {
          additionalAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnit));
        }

        // The value is keyed by the default unit, so a default value here requires the quantity to
        // resolve some unit.
        if (defaultValue != null) {
          additionalDefaultValues.Add(defaultUnit, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
        }

        // As in the plain case, a bound missing from the XML is replaced by the type extreme
        // before the attribute is built.
        if (minValue != null || maxValue != null) {
          additionalValueLimits.Add(defaultUnit, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValue ?? minDataTypeValue, maxValue ?? maxDataTypeValue));
        }

        if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null) {
          foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit) {
            // An alternative unit symbol absent from the quantity's units yields null here and is
            // skipped; so is a second alternative resolving to the same unit, or to the default
            // unit.
            IPhysicalUnitDefinition physicalUnitDefinition = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x=>
                Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
            if (physicalUnitDefinition == null || additionalDefaultValues.ContainsKey(physicalUnitDefinition) || additionalValueLimits.ContainsKey(physicalUnitDefinition)) {
              continue;
            }

            // An alternative unit's default is parsed with the type default as the third argument,
            // the same way as the main default.
            var alternativeDefaultValue = ParseValue(dataTypeDefinition,
                StringCleanup(alternativePhysicalUnit.DefaultValue), defaultDataTypeValue);
            additionalDefaultValues.Add(physicalUnitDefinition,
                new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, alternativeDefaultValue));

            // An alternative unit gets limits only when it states at least one bound; both bounds
            // are then parsed, each with its type extreme as the third argument.
            if (alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null) {
              var alternativeMinValue = ParseValue(dataTypeDefinition,
                  StringCleanup(alternativePhysicalUnit.MinValue), minDataTypeValue);
              var alternativeMaxValue = ParseValue(dataTypeDefinition,
                  StringCleanup(alternativePhysicalUnit.MaxValue), maxDataTypeValue);
              additionalValueLimits.Add(physicalUnitDefinition,
                  new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                      alternativeMinValue,
                      alternativeMaxValue));
            }
          }
        }

        // The unit-keyed attributes are added only when not empty, so a quantity parameter with no
        // default, no limits and no usable alternative units carries only the link and
        // default-unit attributes.
        if (additionalDefaultValues.Any()) {
          additionalAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, additionalDefaultValues));
        }

        if (additionalValueLimits.Any()) {
          additionalAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
              additionalValueLimits));
        }
      }

      // All inputs pass through unchanged together with the collected attributes, so title,
      // address and mapping handling stay in the shared builder.
      return CreateParameterDefinition(translationCsvInterpreters,
          activeToPreparedParameterAddressDictionary,
          engpXmlInterpretedObjectProvider,
          xmlDefinition,
          xmlInstance,
          dataTypeDefinition,
          componentAddress,
          axisId,
          indexer,
          arrayIndex,
          isListItem,
          additionalAttributes);
    }
  }
}
