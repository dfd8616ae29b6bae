/*
 * Builds the definition of a numeric parameter from one XML data definition and instance, against
 * a given data type. It parses the instance's default value and its optional limit-value area,
 * using the type's minimum, maximum and default as fallback arguments. If the definition names a
 * physical quantity, the default values and limits are keyed per physical unit: the instance's own
 * unit first, then each alternative unit. Otherwise they become plain default and limit
 * attributes. The gathered attributes, with all the context arguments, then go to the shared
 * CreateParameterDefinition.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
	public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
	{
		/// <summary>
		/// The only result of its own is the list of additional attributes; every other argument is
		/// handed on unchanged to CreateParameterDefinition.
		/// </summary>
		private IParameterDefinition CreateNumericParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
															   ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance xmlInstance,
															   IDataTypeDefinition dataTypeDefinition,
															   IComponentAddress componentAddress, ushort axisId, ushort indexer, ushort? arrayIndex,
			bool isListItem)
		{
			var additionalAttributesList = new List<IPropertyDefinitionAttribute>();

			// These three values are worked out before any parsing because each one is passed to
			// ParseValue as the fallback argument, and the minimum and maximum also fill in a
			// missing limit bound.
			object dataTypeMin = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);

			object dataTypeMax = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);

			object defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

			var defaultValueString = StringCleanup(DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex));

			// Whether this lookup returns null decides which of the two attribute sets is built
			// below.
			var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);

			object usedDefaultValue = ParseValue(dataTypeDefinition, defaultValueString, defaultValue);

			object valueLimitsMin = null;
			object valueLimitsMax = null;
			// The "as" cast gives null for any other kind of limitation item, so in that case no
			// value limits are set in either branch.
			var limitationLimitValueArea = xmlInstance.Limitation?.Item as LimitationLimitValueArea;
			if (limitationLimitValueArea != null)
			{
				if (limitationLimitValueArea.MinValue != null)
				{
					var minValueString = StringCleanup(limitationLimitValueArea.MinValue);
					valueLimitsMin = ParseValue(dataTypeDefinition, minValueString, dataTypeMin);
				}
				if (limitationLimitValueArea.MaxValue != null)
				{
					var maxValueString = StringCleanup(limitationLimitValueArea.MaxValue);
					valueLimitsMax = ParseValue(dataTypeDefinition, maxValueString, dataTypeMax);
				}
			}

			if (physicalQuantityDefinition == null)
			{
				// In this branch the default attribute is always added, even when usedDefaultValue
				// is null. The quantity branch adds it only for a non-null value.
				additionalAttributesList.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, usedDefaultValue));

				if (valueLimitsMin != null || valueLimitsMax != null)
				{
					// Only one bound may be given. For example, a MinValue of "0" with no MaxValue
					// gives limits of (parsed 0, dataTypeMax).
					additionalAttributesList.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, valueLimitsMin ?? dataTypeMin, valueLimitsMax ?? dataTypeMax));
				}
			}
			else
			{
				additionalAttributesList.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
				var defaultValueAttributeDictionary = new Dictionary<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
				var valueLimitsAttributeDictionary = new Dictionary<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

				// The instance's unit symbol is compared with each unit's Symbol.DefaultValue. If
				// no unit matches, or the instance gives no unit, the quantity's first unit
				// definition is used.
				var defaultUnitDefinition = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x => object.Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol)) ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();

				if (defaultUnitDefinition != null)
				{
					additionalAttributesList.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
				}

				// The main default is keyed under the default unit before the alternatives are
				// read. An alternative that resolves to that same unit therefore cannot replace
				// it.
				if (usedDefaultValue != null)
				{
					defaultValueAttributeDictionary.Add(defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, usedDefaultValue));
				}

				if (valueLimitsMin != null || valueLimitsMax != null)
				{
					valueLimitsAttributeDictionary.Add(defaultUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, valueLimitsMin ?? dataTypeMin, valueLimitsMax ?? dataTypeMax));
				}

				if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
				{
					foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
					{
						// An alternative unit whose symbol matches no unit definition is skipped.
						// An alternative resolving to a unit already keyed leaves the first
						// entry in place.
						var alternativePhysicalUnitDefinition = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x => object.Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
						if (alternativePhysicalUnitDefinition == null)
						{
							continue;
						}
						// Each alternative unit has its own default string, parsed with the type's
						// default as fallback. It does not depend on the main default value.
						var defaultValueAltUnit = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);

						if (!defaultValueAttributeDictionary.ContainsKey(alternativePhysicalUnitDefinition))
						{
							defaultValueAttributeDictionary.Add(alternativePhysicalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueAltUnit));
						}

						if ((alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null) && !valueLimitsAttributeDictionary.ContainsKey(alternativePhysicalUnitDefinition))
						{
							// Unlike the main limits, a missing bound is not filled in with the ??
							// operator. Each bound is passed straight to ParseValue, with the type
							// extremum as its fallback.
							var valueLimitMinAltUnit = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), dataTypeMin);
							var valueLimitMaxAltUnit = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), dataTypeMax);

							valueLimitsAttributeDictionary.Add(alternativePhysicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, valueLimitMinAltUnit, valueLimitMaxAltUnit));
						}
					}
				}

				// The per-unit attributes are added only when their dictionaries are not empty.
				// With no default value and no limits, only the quantity link and the default unit
				// attribute remain.
				if (defaultValueAttributeDictionary.Any())
				{
					additionalAttributesList.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueAttributeDictionary));
				}

				if (valueLimitsAttributeDictionary.Any())
				{
					additionalAttributesList.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, valueLimitsAttributeDictionary));
				}
			}

			return CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, arrayIndex, isListItem, additionalAttributesList);
		}
	}
}
