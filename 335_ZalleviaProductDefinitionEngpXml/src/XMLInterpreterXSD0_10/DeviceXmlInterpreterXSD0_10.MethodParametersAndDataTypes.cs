/*
 * Builds product-definition objects from an XSD 0.10 device XML: method input and output
 * parameters with their array, limit, enum and physical-quantity attributes, plus enum data types
 * and plain simple data types. Names and descriptions start from the XML text, and
 * LocalizedStringHelper appends translations to them, taken from translation CSV results grouped
 * by language. Simple types and enums are both read from importer.GetDataTypes() and are split by
 * whether EnumValueList is present, so each simple data type lands in one of the two lists.
 * ParseAllEnums takes the simple type list to choose each enum's base type, so the simple types
 * have to exist before enums are parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
	public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
	{
		/// <summary>
		/// Produces one MethodParameterDefinition per definition entry, in input order, and an
		/// empty list when the definitions are null. The optional inputOutputDataList adds array
		/// and limitation details, matched to a definition by IndexNumber.
		/// </summary>
		private List<IMethodParameterDefinition> GetInputOutputParameters(ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList = null)
		{
			var parameters = new List<IMethodParameterDefinition>();
			if (inputOutputDataDefinitionList != null)
			{
				foreach (InputOutputDataDefinition inputOutputDataDefinition in inputOutputDataDefinitionList)
				{
					var additionalAttributes = new List<IPropertyDefinitionAttribute>();
					var dataTypeName = inputOutputDataDefinition.DataTypeName;
					// CHAR is looked up as the UINT08 definition, so a CHAR parameter gets that
					// data type and its extrema.
					if (dataTypeName == "CHAR")
					{
						dataTypeName = "UINT08";
					}

					var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);
					// SingleOrDefault gives null when the list is null or has no matching entry,
					// and throws when two entries share the same IndexNumber.
					var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);
					if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
					{
						// Each array item adds either a fixed size attribute or a binding to
						// another parameter by its DataName, and one parameter can collect several
						// of both kinds.
						foreach (var item in inputOutputData.ArrayDefinition)
						{
							if (item.Item is ArrayDefinitionArray itemArray)
							{
								additionalAttributes.Add(new ArraySizePropertyDefinitionAttribute(itemArray.Size));
							}

							if (item.Item is ArrayDefinitionArraySizeBinding itemArraySizeBinding)
							{
								additionalAttributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(itemArraySizeBinding.DataName));
							}
						}
					}

					var minValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataType);
					var maxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataType);
					object minValueParsed = null;
					object maxValueParsed = null;
					IEnumerable<EnumEntry> validEnumEntries = null;
					// Only the first limitation item that applies is used. For an enum type, the
					// first item sets the valid entries and ends the loop whatever its kind.
					// Otherwise the loop stops at the first value-area item.
					if (inputOutputData?.Limitation != null && inputOutputData.Limitation.Length > 0)
					{
						foreach (var limitationItem in inputOutputData.Limitation)
						{
							if (dataType is IEnumDataTypeDefinition enumDataTypeDefinition)
							{
								validEnumEntries = this.GetValidEnumEntries(limitationItem, enumDataTypeDefinition);
								break;
							}

							if (limitationItem.Item is LimitationLimitValueArea limitationItemValueArea)
							{
								// A missing side leaves that bound null, so a limit with only a
								// minimum yields a limits attribute whose maximum is null.
								if (limitationItemValueArea.MinValue != null)
								{
									minValueParsed = ParseValue(dataType, StringCleanup(limitationItemValueArea.MinValue), minValue);
								}

								if (limitationItemValueArea.MaxValue != null)
								{
									maxValueParsed = ParseValue(dataType, StringCleanup(limitationItemValueArea.MaxValue), maxValue);
								}

								break;
							}
						}
					}

					var parameterPhysicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition.PhysicalQuantity);
					// Without a physical quantity, the enum entries and the plain limits are
					// attached directly. The valid enum entries are only attached in this branch.
					if (parameterPhysicalQuantityDefinition == null)
					{
						if (validEnumEntries != null)
						{
							additionalAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
						}

						if (minValueParsed != null || maxValueParsed != null)
						{
							additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataType.Type, minValueParsed, maxValueParsed));
						}
					}
					else
					{
						additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(parameterPhysicalQuantityDefinition));

						var limits = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
						// The quantity's first unit acts as both the globally selected unit and
						// the quantity's default unit.
						var defaultUnit = parameterPhysicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault();

						if (defaultUnit != null)
						{
							additionalAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(defaultUnit, null));
							additionalAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnit));
						}

						// Limits are stored per unit and keyed by the default unit, because the
						// parsed bounds are taken to be in that unit.
						if (minValueParsed != null || maxValueParsed != null)
						{
							limits.Add(defaultUnit, new ScalarValueLimitsDefinitionAttribute(dataType.Type, minValueParsed, maxValueParsed));
						}

						// The dictionary only has an entry when at least one bound was parsed, so
						// a parameter with no limitation gets no quantity limits attribute.
						if (limits.Any())
						{
							additionalAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataType.Type, limits));
						}
					}

					var parameterName = new StringBuilder(inputOutputDataDefinition.Name);
					var parameterDescription = new StringBuilder(inputOutputDataDefinition.Description);
					if (allLanguagesTranslationItems != null)
					{
						foreach (var languageTranslationItems in allLanguagesTranslationItems)
						{
							// Within each language, the first list of items is searched for an
							// Identifier ending in "." plus the IndexNumber. For example, index 3
							// matches "X.3" but not "X.13". When no item is found, null is passed
							// for that language.
							var currentTranslationItem = languageTranslationItems.FirstOrDefault()?.FirstOrDefault(x => x.Identifier.EndsWith($".{inputOutputDataDefinition.IndexNumber}"));
							LocalizedStringHelper.AppendTranslationToBuilder(parameterName, languageTranslationItems.Key, currentTranslationItem?.Name);
							LocalizedStringHelper.AppendTranslationToBuilder(parameterDescription, languageTranslationItems.Key, currentTranslationItem?.Description);
						}
					}

					// The parameter address is built from the IndexNumber, the same key used for
					// matching data entries and translations.
					parameters.Add(new MethodParameterDefinition(
						dataType,
						new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber),
						parameterName.ToString(),
						parameterDescription.ToString(),
						additionalAttributes));
				}
			}

			return parameters;
		}

		/// <summary>
		/// Returns null when the importer has no data types. Otherwise it returns one
		/// EnumDataTypeDefinition per simple type that has an EnumValueList, with its base type
		/// chosen from simpleTypesList by byte size and signedness.
		/// </summary>
		private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_10 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
		{
			var dataTypes = importer.GetDataTypes();
			if (dataTypes == null)
			{
				return null;
			}

			var enumDataTypeDefinitions = new List<IEnumDataTypeDefinition>();
			foreach (var dataType in dataTypes)
			{
				if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeSimpleType)
				{
					if (dataTypeSimpleType.EnumValueList != null)
					{
						var enumEntries = new List<EnumEntry>();
						var allLanguageTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
						var localizedDataTypeName = GetDataTypeDefinitionLocalizedName(dataType, allLanguageTranslationItems);
						// The definition is created with the still-empty enumEntries list. Entries
						// are added to that same list afterwards, so the definition holds all of
						// them, and each entry gets both the list and its owning definition.
						var enumDataTypeDefinition = new EnumDataTypeDefinition(
							dataType.Id,
							localizedDataTypeName,
							enumEntries,
							EnumBaseTypeHelper.GetEnumSimpleType(simpleTypesList, dataTypeSimpleType.ByteSize, dataTypeSimpleType.ValueSigned));

						foreach (var enumValueDefinition in dataTypeSimpleType.EnumValueList)
						{
							var localizedEnumEntryName = new StringBuilder(enumValueDefinition.Name);
							// Here 1 should just suffice, as we are operating on the same data type --> /D:DTxxx --> first one can be used
							if (allLanguageTranslationItems != null)
							{
								foreach (var languageTranslationItem in allLanguageTranslationItems)
								{
									// An enum entry's translation is found among the data type's
									// enum items by an Identifier ending in "." plus the entry Id,
									// the same suffix rule used for parameters.
									var currentTranslationItem = languageTranslationItem.FirstOrDefault()?.FirstOrDefault()?.EnumsList?.FirstOrDefault(x => x.Identifier.EndsWith($".{enumValueDefinition.Id}"));
									var translationValue = currentTranslationItem?.Name;
									LocalizedStringHelper.AppendTranslationToBuilder(localizedEnumEntryName, languageTranslationItem.Key, translationValue);
								}
							}

							enumEntries.Add(new EnumEntry(enumValueDefinition.Id, localizedEnumEntryName.ToString(), enumEntries, enumDataTypeDefinition));
						}

						enumDataTypeDefinitions.Add(enumDataTypeDefinition);
					}
				}
			}

			return enumDataTypeDefinitions;
		}

		/// <summary>
		/// Returns null when the importer has no data types. Otherwise it returns one
		/// DataTypeDefinition per simple type without an EnumValueList, so no type appears in both
		/// this list and the enum list.
		/// </summary>
		private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(
			XMLImporterXSD0_10 importer,
			IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			var dataTypes = importer.GetDataTypes();
			if (dataTypes == null)
			{
				return null;
			}

			var dataTypeDefinitions = new List<IDataTypeDefinition>();
			foreach (var dataType in dataTypes)
			{
				if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeSimpleType)
				{
					if (dataTypeSimpleType.EnumValueList == null)
					{
						var allLanguageTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
						var localizedDataTypeName = GetDataTypeDefinitionLocalizedName(dataType, allLanguageTranslationItems);
						// The bit width is the byte size times eight, so ByteSize 2 gives 16 bits.
						// The runtime type is resolved from the XML data type name.
						var dataTypeDefinition = new DataTypeDefinition(
							dataType.Id,
							localizedDataTypeName,
							GetTypeByDeviceXmlDataTypeName(dataType.Name),
							dataTypeSimpleType.ByteSize * 8,
							dataTypeSimpleType.ValueSigned);
						dataTypeDefinitions.Add(dataTypeDefinition);
					}
				}
			}

			return dataTypeDefinitions;
		}

		/// <summary>
		/// Starts from the XML name and appends, for each language group, the name of the first
		/// item in that group's first sequence, since all items belong to this one data type.
		/// </summary>
		private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
		{
			var dataTypeName = new StringBuilder(dataType.Name);
			if (allLanguagesTranslationItems == null)
			{
				return dataTypeName.ToString();
			}

			foreach (var translationItem in allLanguagesTranslationItems)
			{
				LocalizedStringHelper.AppendTranslationToBuilder(dataTypeName, translationItem.Key, translationItem.FirstOrDefault()?.FirstOrDefault()?.Name);
			}

			return dataTypeName.ToString();
		}

		/// <summary>
		/// Groups the translation results by language. Each value is the set of items stored under
		/// "DT" plus the type Id, so Id 12 is read from key "DT12". Returns null when there are no
		/// translation results, and callers then keep the untranslated names.
		/// </summary>
		private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			if (translationCsvInterpreters == null)
			{
				return null;
			}

			return translationCsvInterpreters
				.ToLookup(x => x.Language, y => y.DataTypeTranslations[$"DT{dataType.Id}"]);
		}
	}
}
