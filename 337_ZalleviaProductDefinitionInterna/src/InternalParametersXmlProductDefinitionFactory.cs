/*
 * Turns an XML internal-parameter file, plus optional translation CSV files carried as additional
 * data containers, into a product definition made of data types, physical quantities, parameter
 * definitions and dynamic parameter creator definitions. Create decodes the bytes as UTF-8 and
 * lets InternalXmlImporter load and schema-check the XML. It then builds results in a fixed order:
 * simple types and enums first, then dictionaries that refer to those types by name, then physical
 * quantities, and last the parameters, which refer to all three through name- and symbol-keyed
 * lookups. Every name, description and symbol starts from the XML text, and one translation is
 * appended per language found in the CSV results. GetExtremaAttributes turns default, minimum,
 * maximum and text-length strings into attribute objects for plain parameters and for dictionary
 * keys and values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.InternalParametersHandling.Addresses;
using Zallevia.ProductDefinition.InternalParametersHandling.Enumerations;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.InternalParametersHandling
{
	/// <summary>
	/// One instance holds a single schema validator, and both Supports and Create use it.
	/// </summary>
	public class InternalParametersXmlProductDefinitionFactory : IConcreteProductDefinitionFactory
	{
		/// <summary>
		/// The time-measure callback is handed to every translation CSV interpretation that Create
		/// builds.
		/// </summary>
		public InternalParametersXmlProductDefinitionFactory(IProductDefinitionHandlingLogger logger,
			Action<TimeMeasureInformation> reportTimeMeasureInformation)
		{
			_logger = logger;
			_reportTimeMeasureInformation = reportTimeMeasureInformation;
			SchemaValidator = new InternalSchemaValidator();
		}

		/// <summary>
		/// The same instance backs Supports and every Create call on this factory.
		/// </summary>
		private IInternalSchemaValidator SchemaValidator { get; }
		private readonly IProductDefinitionHandlingLogger _logger;
		private readonly Action<TimeMeasureInformation> _reportTimeMeasureInformation;

		/// <summary>
		/// Shared base of every enum built by ParseAllEnums: a signed BigInteger type of 8 * 16 =
		/// 128 bits. Its id uint.MaxValue puts it after every other type once Create sorts by id.
		/// It enters the data type list only through ParseAllSimpleTypes, which adds it when the
		/// XML has any data types.
		/// </summary>
		private static readonly IDataTypeDefinition EnumBaseType =
			new DataTypeDefinition(uint.MaxValue, "EnumBaseType", typeof(BigInteger), 8 * 16, true,
				Array.Empty<IPropertyDefinitionAttribute>());

		/// <summary>
		/// Passes no associated definition, so only the XML's own physical quantities can be linked
		/// to parameters.
		/// </summary>
		public IProductDefinition Create(DataContainer dataContainer)
		{
			return Create(dataContainer, null);
		}

		/// <summary>
		/// Throws ArgumentNullException for a null container and ProductDefinitionParseException
		/// for null content or XML that cannot be parsed. Throws
		/// ProductDefinitionInterpretException when a parameter names an unknown type. The
		/// associated definition is read only for its physical quantities.
		/// </summary>
		public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
		{
			dataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));
			byte[] content = dataContainer.GetContent();

			if (content == null)
			{
				// Null content is rejected before decoding; the null second argument means there
				// is no XML text to attach to the error.
				throw new ProductDefinitionParseException("Data content empty", (string) null);
			}

			string xmlString = Encoding.UTF8.GetString(content, 0, content.Length);

			// Each additional container becomes one translation result. When
			// AdditionalDataContainers is null the list is null, and every localized text below
			// keeps only its XML default. Two containers with the same language fall into one
			// language group later, where only the first container's items are used.
			List<InternalTranslationCsvInterpretationResult> translations =
				dataContainer.AdditionalDataContainers?.Select(x =>
					new InternalTranslationCsvInterpretationResult(
						Encoding.UTF8.GetString(x.GetContent(), 0, x.GetContent().Length), _reportTimeMeasureInformation))
					.ToList();

			InternalXmlImporter importer = new InternalXmlImporter();
			// Validation uses the SchemaValidator property, which also supplies the error
			// reported below.
			importer.LoadDeviceDataDefinitionFromString(xmlString, SchemaValidator);

			// FileNotParsable is checked before any importer getter is called, so the parse steps
			// below work on a loaded importer.
			if (importer.FileNotParsable)
			{
				throw new ProductDefinitionParseException(SchemaValidator.Exception, xmlString);
			}

			// Records the source file by container name, tagged DEFAULT, with an empty list of
			// further source files. The translation containers are not recorded.
			List<IProductMetaInfo> metaInfos = new List<IProductMetaInfo>()
			{
				new ProductMetaInfoDataSourceFiles(
					new ProductMetaInfoDataSourceFile(dataContainer.Name, "DEFAULT", null),
					new List<IProductMetaInfoDataSourceFile>())
			};

			// Properties are added in the order data types, physical quantities, parameters,
			// dynamic parameter creators.
			List<IProductProperty> productProperties = new List<IProductProperty>();

			// Both calls scan the same XML data types. Simple types skip entries with an enum list
			// or dictionary, and enums take only entries with an enum list. Either call returns
			// null when the XML has no data types.
			IEnumerable<IDataTypeDefinition> dataTypes = ParseAllSimpleTypes(importer, translations);
			IEnumerable<IEnumDataTypeDefinition> internalEnums = ParseAllEnums(importer, translations);

			List<IDataTypeDefinition> allParsedDataTypes = new List<IDataTypeDefinition>();

			if (dataTypes != null)
			{
				allParsedDataTypes.AddRange(dataTypes);
			}

			if (internalEnums != null)
			{
				allParsedDataTypes.AddRange(internalEnums);
			}

			// order all parsed data types by their ids
			allParsedDataTypes = allParsedDataTypes.OrderBy(x => x.Id).ToList();

			productProperties.Add(new ProductPropertyDataTypeDefinitions(allParsedDataTypes));

			// Keyed by each definition's default name, which starts from the XML class string.
			// Parameter DataTypeClass values and dictionary key and value classes are matched
			// against these keys. A lookup allows duplicate keys, but the later SingleOrDefault
			// and Single calls throw InvalidOperationException when two types share a name.
			ILookup<string, IDataTypeDefinition> dataTypeDefinitionLookup =
				allParsedDataTypes.ToLookup(x => x.Name.DefaultValue);

			// Dictionaries must be parsed after the data type lookup exists, because each
			// dictionary resolves its key and value classes through it. They stay out of the data
			// type property and serve only to turn parameters into dynamic parameter creators.
			ILookup<string, InternalDictionaryDefinition> dictionaryLookup =
				ParseAllDictionaryDefinitions(importer, translations, dataTypeDefinitionLookup).ToLookup(
					x => x.Name.DefaultValue);

			// When the XML has no physical quantities, ParseAllPhysicalQuantities returns null
			// and an empty list is used instead.
			List<IPhysicalQuantityDefinition> physicalQuantityDefinitions =
				(ParseAllPhysicalQuantities(importer, translations) ?? Enumerable.Empty<IPhysicalQuantityDefinition>())
				.OrderBy(x => x.Id).ToList();

			productProperties.Add(
				new ProductPropertyPhysicalQuantityDefinitions(physicalQuantityDefinitions));

			// most likely all dynamic parameters will have a unit, so include the units of the associated product definition
			// in this case, which hopefully is the right one
			List<IPhysicalQuantityDefinition> physicalQuantityDefinitionsIncludingAssociated = new List<IPhysicalQuantityDefinition>();
			physicalQuantityDefinitionsIncludingAssociated.AddRange(physicalQuantityDefinitions);

			// SingleOrDefault yields null when the associated definition has no physical quantity
			// property, and it throws when there are several. Any null along the chain leaves only
			// the local quantities.
			IReadOnlyList<IPhysicalQuantityDefinition> physicalQuantityDefinitionsAssociated =
				associatedProductDefinition?.ProductPropertyDefinitions
					?.OfType<ProductPropertyPhysicalQuantityDefinitions>().SingleOrDefault()
					?.GetPhysicalQuantityDefinitions();
			if (physicalQuantityDefinitionsAssociated != null)
			{
				physicalQuantityDefinitionsIncludingAssociated.AddRange(physicalQuantityDefinitionsAssociated);
			}

			// Keyed by default symbol and matched against each parameter's PhysicalQuantitySymbol.
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantityLookup =
				physicalQuantityDefinitionsIncludingAssociated.ToLookup(x => x.Symbol.DefaultValue);

			// Every XML parameter is visited twice, once here and once for dynamic creators. A
			// class matching a plain data type gives a parameter definition, and one matching a
			// dictionary gives a dynamic creator; a class matching both yields both. A class
			// matching neither throws in this first pass.
			List<IParameterDefinition> parameterDefinitions =
				ParseAllParameterDefinitions(importer, translations, dataTypeDefinitionLookup, dictionaryLookup,
					physicalQuantityLookup);

			productProperties.Add(
				new ProductPropertyParameterDefinitions(parameterDefinitions));

			List<IDynamicParameterCreatorDefinition> dynamicParameterCreatorDefinitions =
				ParseAllDynamicParameterCreatorDefinitions(importer, translations, dataTypeDefinitionLookup,
					dictionaryLookup, physicalQuantityLookup);

			productProperties.Add(
				new ProductPropertyDynamicParameterCreatorDefinitions(dynamicParameterCreatorDefinitions));

			// A fresh Guid is made on each call, so the same input produces definitions with
			// different ids.
			return new ProductDefinition(Guid.NewGuid(), productProperties, metaInfos);
		}

		/// <summary>
		/// Returns false for a null container or null content instead of throwing; otherwise it
		/// returns the schema validation result for the UTF-8 text.
		/// </summary>
		public bool Supports(DataContainer dataContainer)
		{
			byte[] content = dataContainer?.GetContent();
			if (content == null)
			{
				return false;
			}

			string xmlString = Encoding.UTF8.GetString(content, 0, content.Length);

			return SchemaValidator.Validate(xmlString);
		}

		/// <summary>
		/// Builds one dynamic parameter creator per XML parameter whose DataTypeClass names a
		/// dictionary. Parameters naming a plain data type are skipped here, because
		/// ParseAllParameterDefinitions handles them.
		/// </summary>
		private List<IDynamicParameterCreatorDefinition> ParseAllDynamicParameterCreatorDefinitions(
			InternalXmlImporter importer, List<InternalTranslationCsvInterpretationResult> translations,
			ILookup<string, IDataTypeDefinition> dataTypeDefinitionLookup,
			ILookup<string, InternalDictionaryDefinition> dictionaryDefinitionLookup,
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantityLookup)
		{
			List<IDynamicParameterCreatorDefinition> allDefinitions = new List<IDynamicParameterCreatorDefinition>();

			// A null importer or a missing parameter list gives an empty list, not null.
			InternalFileInternalParameter[] internalParametersXml = importer?.GetInternalParameters();

			if (internalParametersXml == null)
			{
				return allDefinitions;
			}

			foreach (InternalFileInternalParameter internalFileParameter in internalParametersXml)
			{
				// SingleOrDefault throws InvalidOperationException if two dictionaries share this
				// class name.
				InternalDictionaryDefinition dictionaryDefinition =
					dictionaryDefinitionLookup[internalFileParameter.DataTypeClass].SingleOrDefault();
				if (dictionaryDefinition == null)
				{
					if (!dataTypeDefinitionLookup[internalFileParameter.DataTypeClass].Any())
					{
						throw new ProductDefinitionInterpretException("Data type " +
						                                              internalFileParameter.DataTypeClass +
						                                              " of parameter " + internalFileParameter.Name +
						                                              " could not be found");
					}

					continue;
				}

				IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition =
					CreateDynamicParameterCreatorDefinition(translations, physicalQuantityLookup, dictionaryDefinition,
						internalFileParameter);
				if (dynamicParameterCreatorDefinition != null)
				{
					allDefinitions.Add(dynamicParameterCreatorDefinition);
				}
			}

			return allDefinitions;
		}

		/// <summary>
		/// Mirror of the dynamic pass with the two lookups in swapped roles; this pass keeps the
		/// parameters that name a plain data type or an enum.
		/// </summary>
		private List<IParameterDefinition> ParseAllParameterDefinitions(InternalXmlImporter importer,
			List<InternalTranslationCsvInterpretationResult> translations,
			ILookup<string, IDataTypeDefinition> dataTypeDefinitionLookup,
			ILookup<string, InternalDictionaryDefinition> dictionaryDefinitionLookup,
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantityLookup)
		{
			List<IParameterDefinition> allDefinitions = new List<IParameterDefinition>();

			InternalFileInternalParameter[] internalParametersXml = importer?.GetInternalParameters();

			if (internalParametersXml == null)
			{
				return allDefinitions;
			}

			foreach (InternalFileInternalParameter internalFileParameter in internalParametersXml)
			{
				// SingleOrDefault throws when two data types share this name.
				IDataTypeDefinition dataTypeDefinition =
					dataTypeDefinitionLookup[internalFileParameter.DataTypeClass].SingleOrDefault();
				if (dataTypeDefinition == null)
				{
					if (!dictionaryDefinitionLookup[internalFileParameter.DataTypeClass].Any())
					{
						throw new ProductDefinitionInterpretException("Data type " +
						                                              internalFileParameter.DataTypeClass +
						                                              " of parameter " + internalFileParameter.Name +
						                                              " could not be found");
					}

					continue;
				}

				IParameterDefinition parameterDefinition =
					GetFullyFilledInternalParameterDefinition(translations, dataTypeDefinition, internalFileParameter,
						physicalQuantityLookup);
				if (parameterDefinition != null)
				{
					allDefinitions.Add(parameterDefinition);
				}
			}

			return allDefinitions;
		}

		private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(InternalXmlImporter importer,
			IReadOnlyList<IInternalTranslationCsvInterpretationResult> translations)
		{
			// Null entries in the returned array are skipped below.
			InternalFileInternalPhysicalQuantity[] internalPhysicalQuantities = importer.GetInternalPhysicalQuantities();

			if (internalPhysicalQuantities == null)
			{
				return null;
			}

			List<PhysicalQuantityDefinition> allPhysicalQuantityDefinitions = new List<PhysicalQuantityDefinition>();

			foreach (InternalFileInternalPhysicalQuantity physicalQuantity in internalPhysicalQuantities)
			{
				if (physicalQuantity == null)
				{
					continue;
				}

				// For each language, takes the items stored under U followed by the quantity id,
				// e.g. U7 for id 7. A language group holds one such collection per translation CSV
				// with that language, and only the first collection's first item is used.
				ILookup<string, IEnumerable<PhysicalQuantityTranslationItem>> allLanguagesTranslationItems = translations
					?.ToLookup(x => x.Language, y => y.InternalUnitTranslations[$"U{physicalQuantity.Id}"]);

				StringBuilder nameBuilder = new StringBuilder(physicalQuantity.Name);
				StringBuilder symbolBuilder = new StringBuilder(physicalQuantity.Symbol);

				if (allLanguagesTranslationItems != null)
				{
					foreach (var translationItemsPerLanguage in allLanguagesTranslationItems)
					{
						PhysicalQuantityTranslationItem translationItem =
							translationItemsPerLanguage.FirstOrDefault()?.FirstOrDefault();
						nameBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key, translationItem?.Name);
						symbolBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key,
							translationItem?.Symbol);
					}
				}

				List<PhysicalUnitDefinition> allPhysicalUnitDefinitions = new List<PhysicalUnitDefinition>();

				// The quantity is constructed with the still-empty unit list so that each unit
				// below can be given the quantity as its parent. The units are then added to that
				// same list instance.
				PhysicalQuantityDefinition physicalQuantityDefinition = new PhysicalQuantityDefinition(
					physicalQuantity.Id,
					nameBuilder.ToString(),
					symbolBuilder.ToString(),
					allPhysicalUnitDefinitions);

				foreach (InternalFileInternalPhysicalQuantityInternalPhysicalUnit physicalUnitDefinitionXml in
					physicalQuantity.InternalPhysicalUnit)
				{
					StringBuilder innerNameBuilder = new StringBuilder(physicalUnitDefinitionXml.Name);
					StringBuilder innerSymbolBuilder = new StringBuilder(physicalUnitDefinitionXml.Symbol);

					if (allLanguagesTranslationItems != null)
					{
						foreach (var translationItemsPerLanguage in allLanguagesTranslationItems)
						{
							// Unit texts come from the quantity's translation item. The match is
							// the first UnitList entry whose identifier ends with a dot and the
							// unit id, so unit 3 matches an identifier ending in .3 but not one
							// ending in .13.
							UnitTranslationItem unitTranslationItems = translationItemsPerLanguage
								.FirstOrDefault()?.FirstOrDefault()
								?.UnitList?.FirstOrDefault(x =>
									x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));
							innerNameBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key,
								unitTranslationItems?.Name);
							innerSymbolBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key,
								unitTranslationItems?.Symbol);
						}
					}

					// Each unit gets its own empty attribute list.
					allPhysicalUnitDefinitions.Add(new PhysicalUnitDefinition(
						physicalUnitDefinitionXml.Id,
						innerNameBuilder.ToString(),
						innerSymbolBuilder.ToString(),
						physicalQuantityDefinition,
						new List<IPropertyDefinitionAttribute>()));
				}

				allPhysicalQuantityDefinitions.Add(physicalQuantityDefinition);
			}

			return allPhysicalQuantityDefinitions;
		}

		/// <summary>
		/// Collects extrema, unit and text-length attributes for a plain parameter, then hands them
		/// to CreateParameterDefinition, which adds more to the same list.
		/// </summary>
		private IParameterDefinition GetFullyFilledInternalParameterDefinition(
			List<InternalTranslationCsvInterpretationResult> translations, IDataTypeDefinition dataTypeDefinition,
			InternalFileInternalParameter internalFileParameter,
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantitiesLookup)
		{
			List<IPropertyDefinitionAttribute> additionalDefinitionAttributes =
				new List<IPropertyDefinitionAttribute>();

			GetExtremaAttributes(additionalDefinitionAttributes, physicalQuantitiesLookup, dataTypeDefinition,
				internalFileParameter.Default,
				internalFileParameter.Minimum,
				internalFileParameter.Maximum, internalFileParameter.PhysicalQuantitySymbol,
				internalFileParameter.MaxTextLengthSpecified, internalFileParameter.MaxTextLength);

			return CreateParameterDefinition(translations, dataTypeDefinition, internalFileParameter,
				additionalDefinitionAttributes);
		}

		/// <summary>
		/// Appends to the given list and returns nothing. Enum types read the texts as entry names,
		/// and all other types parse them as decimal numbers. A text that is null or does not
		/// resolve adds no attribute of its own.
		/// </summary>
		private static void GetExtremaAttributes(List<IPropertyDefinitionAttribute> additionalDefinitionAttributes,
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantitiesLookup,
			IDataTypeDefinition dataTypeDefinition, string defaultText, string minimumText,
			string maximumText, string physicalQuantitySymbol, bool maxTextLengthSpecified, uint maxTextLength)
		{
			// These are the fallbacks for a limit side that is missing or fails to parse.
			object minValueOfType = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
			object maxValueOfType = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);

			uint? maximumStringLength = null;

			object parsedDefaultValue = null;
			object parsedMinimumValue = null;
			object parsedMaximumValue = null;

			if (dataTypeDefinition is IEnumDataTypeDefinition enumDataType)
			{
				List<EnumEntry> allEnumEntries = enumDataType.EnumEntries.ToList();
				if (defaultText != null)
				{
					parsedDefaultValue =
						allEnumEntries.FirstOrDefault(x => x.Name.DefaultValue == defaultText);
				}

				// The maximum is filtered before the minimum, so the minimum is searched only
				// among entries at or below the maximum. With entries A=0, B=1, C=2, D=3, maximum
				// C and minimum B leave B and C. Maximum B and minimum D leave A and B, because D
				// is no longer present and the minimum stays null.
				if (maximumText != null)
				{
					parsedMaximumValue = allEnumEntries.FirstOrDefault(x => x.Name.DefaultValue == maximumText);

					if (parsedMaximumValue != null)
					{
						allEnumEntries = allEnumEntries.Where(x =>
							x.Index <=
							((EnumEntry) parsedMaximumValue).Index).ToList();
					}
				}

				if (minimumText != null)
				{
					parsedMinimumValue = allEnumEntries.FirstOrDefault(x => x.Name.DefaultValue == minimumText);

					if (parsedMinimumValue != null)
					{
						allEnumEntries = allEnumEntries.Where(x =>
							x.Index >=
							((EnumEntry) parsedMinimumValue).Index).ToList();
					}
				}

				// For enums the default value is the EnumEntry object itself.
				if (parsedDefaultValue != null)
				{
					additionalDefinitionAttributes.Add(
						new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, parsedDefaultValue));
				}

				// The valid-entry list is attached when either bound resolved. A bound text that
				// names no entry leaves the list as it was.
				if (parsedMinimumValue != null || parsedMaximumValue != null)
				{
					additionalDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(allEnumEntries));
				}
			}
			else
			{
				// A symbol that is null or has no match finds nothing here. When two quantities
				// share a symbol, the first is used, so a local quantity wins over one merged in
				// from the associated definition.
				IPhysicalQuantityDefinition physicalQuantity =
					physicalQuantitiesLookup[physicalQuantitySymbol].FirstOrDefault();
				IPhysicalUnitDefinition defaultUnitInQuantity = physicalQuantity?.UnitDefinitions?.FirstOrDefault();

				// Text that fails to parse becomes null, so a bad value counts as absent. For an
				// int parameter, minimum 5.0 parses as 5 under NumberStyles.Any, but 5.5 does not,
				// and the lower limit then falls back to the type minimum.
				if (defaultText != null)
				{
					parsedDefaultValue = ParseValue(dataTypeDefinition,
						new KeyValuePair<NumberType, string>(NumberType.Decimal, defaultText));
				}

				if (minimumText != null)
				{
					parsedMinimumValue = ParseValue(dataTypeDefinition,
						new KeyValuePair<NumberType, string>(NumberType.Decimal, minimumText));
				}

				if (maximumText != null)
				{
					parsedMaximumValue = ParseValue(dataTypeDefinition,
						new KeyValuePair<NumberType, string>(NumberType.Decimal, maximumText));
				}

				// With no unit, the default and limits are plain attributes. For example, a uint
				// with minimum 10 and no maximum gets limits from 10 up to the helper's maximum
				// for uint. The maximum text length is honoured only in this branch, so enums and
				// parameters tied to a quantity with units never get a StringMaxLength attribute.
				if (defaultUnitInQuantity == null)
				{
					if (maxTextLengthSpecified)
					{
						maximumStringLength = maxTextLength;
					}

					if (parsedDefaultValue != null)
					{
						additionalDefinitionAttributes.Add(
							new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, parsedDefaultValue));
					}

					if (parsedMinimumValue != null || parsedMaximumValue != null)
					{
						additionalDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(
							dataTypeDefinition.Type, parsedMinimumValue ?? minValueOfType,
							parsedMaximumValue ?? maxValueOfType));
					}
				}
				else
				{
					// When the quantity has at least one unit, its first unit is the default unit,
					// and the default value and limits are stored keyed by that unit alone. Both
					// link attributes are added even when no default or limit is given.
					additionalDefinitionAttributes
						.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));

					additionalDefinitionAttributes
						.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitInQuantity));

					if (parsedDefaultValue != null)
					{
						additionalDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(
							dataTypeDefinition.Type,
							new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
							{
								{
									defaultUnitInQuantity,
									new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, parsedDefaultValue)
								}
							}));
					}

					if (parsedMinimumValue != null || parsedMaximumValue != null)
					{
						additionalDefinitionAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(
							dataTypeDefinition.Type,
							new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>
							{
								{
									defaultUnitInQuantity,
									new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
										parsedMinimumValue ?? minValueOfType, parsedMaximumValue ?? maxValueOfType)
								}
							}));
					}
				}
			}

			if (maximumStringLength.HasValue)
			{
				additionalDefinitionAttributes.Add(
					new StringMaxLengthDefinitionAttribute(maximumStringLength.Value));
			}
		}

		/// <summary>
		/// Adds DoNotPersist when specified and always a GlobalSelectedReInitGroup attribute
		/// holding null. It then builds the address and localizes the name and description.
		/// </summary>
		private IParameterDefinition CreateParameterDefinition(
			IEnumerable<InternalTranslationCsvInterpretationResult> translations,
			IDataTypeDefinition dataTypeDefinition, InternalFileInternalParameter internalFileParameter,
			List<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
		{
			AddDoNotPersistAttribute(additionalPropertyDefinitionAttributes, internalFileParameter);
			additionalPropertyDefinitionAttributes.Add(new GlobalSelectedReInitGroupDefinitionAttribute(null));

			InternalParameterAddress parameterAddress = CreateParameterAddress(dataTypeDefinition, internalFileParameter);

			// Parameter translations are keyed by the address's string form, so changing
			// CreateParameterAddress changes which CSV rows match.
			ILookup<string, IEnumerable<ParameterTranslationItem>> allLanguagesTranslationItems = translations
				?.ToLookup(x => x.Language, y => y.InternalParameterTranslations[parameterAddress.ToString()]);

			StringBuilder nameBuilder = new StringBuilder(internalFileParameter.Name);
			StringBuilder descriptionBuilder = new StringBuilder(internalFileParameter.Description);

			if (allLanguagesTranslationItems != null)
			{
				foreach (var translationItemsPerLanguage in allLanguagesTranslationItems)
				{
					ParameterTranslationItem translationItem =
						translationItemsPerLanguage.FirstOrDefault()?.FirstOrDefault();
					nameBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key, translationItem?.Name);
					descriptionBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key,
						translationItem?.Description);
				}
			}


			// Each definition gets its own new InternalComponentAddress.
			return new ParameterDefinition(dataTypeDefinition, parameterAddress,
				nameBuilder.ToString(), descriptionBuilder.ToString(),
				new InternalComponentAddress(),
				internalFileParameter.IsUserReadable,
				internalFileParameter.IsUserWritable,
				additionalPropertyDefinitionAttributes);
		}

		/// <summary>
		/// The attribute is added only when the XML marks DoNotPersist as specified, and it carries
		/// the XML's true or false value.
		/// </summary>
		private static void AddDoNotPersistAttribute(
			List<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes,
			InternalFileInternalParameter internalFileParameter)
		{
			if (internalFileParameter.DoNotPersistSpecified)
			{
				additionalPropertyDefinitionAttributes
					.Add(new DoNotPersistAttribute(internalFileParameter.DoNotPersist));
			}
		}

		/// <summary>
		/// Returns null only for a null dictionary. Key and value attributes come from the
		/// dictionary's texts, never from the parameter's own default, minimum or maximum. The
		/// quantity symbol is null, so keys and values always take the no-unit branch, where text
		/// lengths apply.
		/// </summary>
		private IDynamicParameterCreatorDefinition CreateDynamicParameterCreatorDefinition(
			List<InternalTranslationCsvInterpretationResult> translations,
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantitiesLookup,
			InternalDictionaryDefinition dictionaryDefinition, InternalFileInternalParameter internalFileParameter)
		{
			if (dictionaryDefinition == null)
			{
				return null;
			}

			List<IPropertyDefinitionAttribute> keyAdditionalDefinitionAttributes =
				new List<IPropertyDefinitionAttribute>();

			GetExtremaAttributes(keyAdditionalDefinitionAttributes, physicalQuantitiesLookup,
				dictionaryDefinition.KeyDataTypeDefinition,
				dictionaryDefinition.KeyDefaultText,
				dictionaryDefinition.KeyMinimumText,
				dictionaryDefinition.KeyMaximumText, null, dictionaryDefinition.KeyStringMaxLength.HasValue,
				dictionaryDefinition.KeyStringMaxLength ?? 0);

			List<IPropertyDefinitionAttribute> valueAdditionalDefinitionAttributes =
				new List<IPropertyDefinitionAttribute>();

			GetExtremaAttributes(valueAdditionalDefinitionAttributes, physicalQuantitiesLookup,
				dictionaryDefinition.ValueDataTypeDefinition,
				dictionaryDefinition.ValueDefaultText,
				dictionaryDefinition.ValueMinimumText,
				dictionaryDefinition.ValueMaximumText, null, dictionaryDefinition.ValueStringMaxLength.HasValue,
				dictionaryDefinition.ValueStringMaxLength ?? 0);

			// DoNotPersist is applied to the value side only.
			AddDoNotPersistAttribute(valueAdditionalDefinitionAttributes, internalFileParameter);

			// The address uses the value type's CLR name, so the translation key follows the value
			// type, not the key type.
			InternalParameterAddress internalParameterAddress = CreateParameterAddress(
				dictionaryDefinition.ValueDataTypeDefinition, internalFileParameter);

			StringBuilder nameBuilder = new StringBuilder(internalFileParameter.Name);
			StringBuilder descriptionBuilder = new StringBuilder(internalFileParameter.Description);

			ILookup<string, IEnumerable<ParameterTranslationItem>> allLanguagesTranslationItems = translations
				?.ToLookup(x => x.Language,
					y => y.InternalParameterTranslations[internalParameterAddress.ToString()]);

			if (allLanguagesTranslationItems != null)
			{
				foreach (var translationItemsPerLanguage in allLanguagesTranslationItems)
				{
					ParameterTranslationItem translationItem =
						translationItemsPerLanguage.FirstOrDefault()?.FirstOrDefault();
					nameBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key, translationItem?.Name);
					descriptionBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key,
						translationItem?.Description);
				}
			}

			return new DynamicParameterCreatorDefinition(dictionaryDefinition.KeyDataTypeDefinition,
				nameBuilder.ToString(), descriptionBuilder.ToString(), new InternalComponentAddress(),
				internalParameterAddress,
				internalFileParameter.IsUserWritable, dictionaryDefinition.ValueDataTypeDefinition,
				internalFileParameter.IsUserReadable,
				internalFileParameter.IsUserWritable, keyAdditionalDefinitionAttributes,
				valueAdditionalDefinitionAttributes);
		}

		/// <summary>
		/// Built from the CLR type name rather than the XML class, plus the parameter id. For
		/// example, int gives Int32, and both string and password give String.
		/// </summary>
		private static InternalParameterAddress CreateParameterAddress(IDataTypeDefinition dataTypeDefinition,
			InternalFileInternalParameter internalFileParameter)
		{
			return new InternalParameterAddress(dataTypeDefinition.Type.Name,
				internalFileParameter.Id);
		}

		/// <summary>
		/// Returns null when the XML has no data types. Otherwise EnumBaseType comes first, then
		/// one definition per entry without an enum list or dictionary.
		/// </summary>
		private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(InternalXmlImporter importer,
			IReadOnlyList<IInternalTranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			InternalFileDataType[] internalDataType = importer.GetDataTypes();

			if (internalDataType == null)
			{
				return null;
			}

			List<IDataTypeDefinition> allDataTypeDefinitions = new List<IDataTypeDefinition>();

			// add the EnumBaseType because we use it in every enum definition
			allDataTypeDefinitions.Add(EnumBaseType);

			foreach (InternalFileDataType dataType in internalDataType)
			{
				if (dataType.EnumValueList != null || dataType.Dictionary != null)
				{
					continue;
				}

				ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems =
					GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);

				string localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

				List<IPropertyDefinitionAttribute> attributes = new List<IPropertyDefinitionAttribute>();
				(Type csType, SpecialTypeFormatAttribute format) = GetCSharpType(dataType.Class);

				if (format != null)
				{
					attributes.Add(format);
				}

				// The bit size is GetByteSize times 8: int gives 32 and string gives 8.
				// Marshal.SizeOf reports marshalled sizes of 4 for bool and 1 for char, so those
				// give 32 and 8.
				DataTypeDefinition dataTypeDefinition = new DataTypeDefinition(
					dataType.Id, localizedName, csType, GetByteSize(csType) * 8, TypeSigned(csType), attributes);

				allDataTypeDefinitions.Add(dataTypeDefinition);
			}

			return allDataTypeDefinitions;
		}

		/// <summary>
		/// Each entry with an enum value list becomes an enum built on EnumBaseType.
		/// </summary>
		private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(InternalXmlImporter importer,
			IReadOnlyList<IInternalTranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			InternalFileDataType[] internalDataType = importer.GetDataTypes();

			if (internalDataType == null)
			{
				return null;
			}

			List<IEnumDataTypeDefinition> allEnums = new List<IEnumDataTypeDefinition>();

			foreach (InternalFileDataType dataType in internalDataType)
			{
				if (dataType.EnumValueList == null)
				{
					continue;
				}

				List<EnumEntry> allEnumEntries = new List<EnumEntry>();

				ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems =
					GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);

				string localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

				// The definition is created with the entry list before that list is filled, so
				// each entry can reference both the definition and the shared list.
				EnumDataTypeDefinition enumDataTypeDefinition = new EnumDataTypeDefinition(
					dataType.Id, localizedName, allEnumEntries, EnumBaseType, Array.Empty<IPropertyDefinitionAttribute>());

				foreach (InternalFileDataTypeEnumValue enumValueDefinition in dataType.EnumValueList)
				{
					StringBuilder enumEntryNameBuilder = new StringBuilder(enumValueDefinition.Name);
					if (allLanguagesTranslationItems != null)
					{
						foreach (var translationItemsPerLanguage in allLanguagesTranslationItems)
						{
							// An entry's translation is the first EnumsList item whose identifier
							// ends with a dot and the value id, matched as for units.
							string name = translationItemsPerLanguage.FirstOrDefault()?.FirstOrDefault()
								?.EnumsList
								?.FirstOrDefault(x => x.Identifier.EndsWith($".{enumValueDefinition.Id}"))?.Name;
							enumEntryNameBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key, name);
						}
					}

					allEnumEntries.Add(new EnumEntry(enumValueDefinition.Id, enumEntryNameBuilder.ToString(),
						allEnumEntries, enumDataTypeDefinition));
				}

				allEnums.Add(enumDataTypeDefinition);
			}

			return allEnums;
		}

		/// <summary>
		/// Returns null when the XML has no data types.
		/// </summary>
		private List<InternalDictionaryDefinition> ParseAllDictionaryDefinitions(InternalXmlImporter importer,
			IReadOnlyList<IInternalTranslationCsvInterpretationResult> translationCsvInterpreters,
			ILookup<string, IDataTypeDefinition> dataTypeDefinitionLookup)
		{
			InternalFileDataType[] internalDataType = importer.GetDataTypes();

			if (internalDataType == null)
			{
				return null;
			}

			List<InternalDictionaryDefinition> allDictionaryDefinitions = new List<InternalDictionaryDefinition>();

			foreach (InternalFileDataType dataType in internalDataType)
			{
				if (dataType.Dictionary == null)
				{
					continue;
				}

				ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems =
					GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);

				string localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

				// Single throws InvalidOperationException when the key or value class names no
				// data type or more than one. The lookup holds only simple types and enums, so a
				// key or value can never be another dictionary.
				IDataTypeDefinition keyDataTypeDefinition =
					dataTypeDefinitionLookup[dataType.Dictionary.Key.Class].Single();
				IDataTypeDefinition valueDataTypeDefinition =
					dataTypeDefinitionLookup[dataType.Dictionary.Value.Class].Single();

				// Default, minimum and maximum stay as raw text here and are parsed later for each
				// parameter. Text lengths become null unless the XML marks them specified.
				InternalDictionaryDefinition dictionaryDefinition = new InternalDictionaryDefinition(dataType.Id,
					localizedName, keyDataTypeDefinition, valueDataTypeDefinition,
					dataType.Dictionary.Key.Default, dataType.Dictionary.Key.Minimum,
					dataType.Dictionary.Key.Maximum,
					dataType.Dictionary.Key.MaxTextLengthSpecified ? dataType.Dictionary.Key.MaxTextLength : (uint?) null,
					dataType.Dictionary.Value.Default,
					dataType.Dictionary.Value.Minimum, dataType.Dictionary.Value.Maximum,
					dataType.Dictionary.Value.MaxTextLengthSpecified
						? dataType.Dictionary.Value.MaxTextLength
						: (uint?) null);

				allDictionaryDefinitions.Add(dictionaryDefinition);
			}

			return allDictionaryDefinitions;
		}

		/// <summary>
		/// EnumEntry counts as 4 bytes and string as 1. Other value types use Marshal.SizeOf, and
		/// reference types other than string give 0.
		/// </summary>
		private uint GetByteSize(Type type)
		{
			if (type == typeof(EnumEntry))
			{
				return 4;
			}

			if (type == typeof(string))
			{
				return 1;
			}

			if (type.IsValueType)
			{
				return (uint) System.Runtime.InteropServices.Marshal.SizeOf(type);
			}

			return 0;
		}

		/// <summary>
		/// The XML class is matched case-sensitively. Any other string, such as BOOL or Int32,
		/// gives a null type and a null format.
		/// </summary>
		private static (Type type, SpecialTypeFormatAttribute format) GetCSharpType(string typeString)
		{
			if (typeString == "bool")
			{
				return (typeof(bool), null);
			}

			if (typeString == "char")
			{
				return (typeof(char), null);
			}

			if (typeString == "byte")
			{
				return (typeof(byte), null);
			}

			if (typeString == "sbyte")
			{
				return (typeof(sbyte), null);
			}

			if (typeString == "short")
			{
				return (typeof(short), null);
			}

			if (typeString == "ushort")
			{
				return (typeof(ushort), null);
			}

			if (typeString == "int")
			{
				return (typeof(int), null);
			}

			if (typeString == "uint")
			{
				return (typeof(uint), null);
			}

			if (typeString == "long")
			{
				return (typeof(long), null);
			}

			if (typeString == "ulong")
			{
				return (typeof(ulong), null);
			}

			if (typeString == "float")
			{
				return (typeof(float), null);
			}

			if (typeString == "double")
			{
				return (typeof(double), null);
			}

			if (typeString == "string")
			{
				return (typeof(string), null);
			}

			if (typeString == "password")
			{
				// Password shares the CLR string type and is told apart only by the format
				// attribute.
				return (typeof(string), new SpecialTypeFormatAttribute(SpecialTypeFormat.Password));
			}

			return (null, null);
		}

		/// <summary>
		/// The floating types count as signed; char, bool, byte, the unsigned integers and string
		/// do not.
		/// </summary>
		private static bool TypeSigned(Type type)
		{
			if (type == typeof(sbyte) ||
			    type == typeof(short) ||
			    type == typeof(int) ||
			    type == typeof(long) ||
			    type == typeof(float) ||
			    type == typeof(double))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Gets, per language, the items under DT followed by the data type id, e.g. DT12. Returns
		/// null when there are no translations.
		/// </summary>
		private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(
			InternalFileDataType dataType,
			IReadOnlyList<IInternalTranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			return translationCsvInterpreters
				?.ToLookup(x => x.Language, y => y.InternalDataTypeTranslations[$"DT{dataType.Id}"]);
		}

		/// <summary>
		/// Starts from the XML class string, not the id, and appends the first translation name
		/// found for each language.
		/// </summary>
		private static string GetDataTypeDefinitionLocalizedName(InternalFileDataType dataType,
			ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
		{
			StringBuilder nameBuilder = new StringBuilder(dataType.Class);

			if (allLanguagesTranslationItems == null)
			{
				return nameBuilder.ToString();
			}

			foreach (var translationItemsPerLanguage in allLanguagesTranslationItems)
			{
				nameBuilder.AppendTranslationToBuilder(translationItemsPerLanguage.Key,
					translationItemsPerLanguage.FirstOrDefault()?.FirstOrDefault()?.Name);
			}

			return nameBuilder.ToString();
		}

		/// <summary>
		/// Returns null both on failure and when parsing succeeds with a null value, such as a null
		/// string text or an enum name that matches no entry.
		/// </summary>
		private static object ParseValue(IDataTypeDefinition typeDefinition,
			KeyValuePair<NumberType, string> defaultValueString)
		{
			if (StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out object parsed) &&
			    parsed != null)
			{
				return parsed;
			}

			return null;
		}

		/// <summary>
		/// Dispatches on the exact CLR type. Decimal text uses NumberStyles.Any with the invariant
		/// culture, so 1,000 parses as 1000, and exponents and parentheses for negatives are
		/// accepted. Hexadecimal text uses HexNumber, which takes bare hex digits without a 0x
		/// prefix.
		/// </summary>
		private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType,
			out object value)
		{
			if (type.Type == typeof(bool))
			{
				// bool.TryParse accepts true or false in any letter case; on failure value holds
				// false and the method reports failure.
				bool success = bool.TryParse(text, out bool result);
				value = result;
				return success;
			}

			if (type.Type == typeof(byte))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out byte result);
					value = result;
				}
				else
				{
					success = byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out byte result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(sbyte))
			{
				bool success;
				// In the hexadecimal branch, FF gives -1 for sbyte because the digits are read as
				// a two's-complement bit pattern; the same text gives 255 for byte.
				if (numberType == NumberType.Hexadecimal)
				{
					success = sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out sbyte result);
					value = result;
				}
				else
				{
					success = sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out sbyte result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(short))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out short result);
					value = result;
				}
				else
				{
					success = short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out short result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(ushort))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out ushort result);
					value = result;
				}
				else
				{
					success = ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ushort result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(int))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out int result);
					value = result;
				}
				else
				{
					success = int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out int result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(uint))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out uint result);
					value = result;
				}
				else
				{
					success = uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out uint result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(long))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out long result);
					value = result;
				}
				else
				{
					success = long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out long result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(ulong))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out ulong result);
					value = result;
				}
				else
				{
					success = ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ulong result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(float))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = float.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out float result);
					value = result;
				}
				else
				{
					success = float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out float result);
					value = result;
				}

				return success;
			}

			if (type.Type == typeof(double))
			{
				bool success;
				if (numberType == NumberType.Hexadecimal)
				{
					success = double.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out double result);
					value = result;
				}
				else
				{
					success = double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out double result);
					value = result;
				}

				return success;
			}

			// Strings always succeed, and the text is passed through unchanged, including null.
			if (type.Type == typeof(string))
			{
				value = text;
				return true;
			}

			// An enum lookup succeeds even when no entry has the name, with a null value.
			// SingleOrDefault throws if two entries share the name.
			if (type.Type == typeof(EnumEntry))
			{
				if (type is EnumDataTypeDefinition enumDataTypeDefinition)
				{
					value = enumDataTypeDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(text));
					return true;
				}
			}

			// Every other type fails with a null value. This includes EnumBaseType's BigInteger
			// and an EnumEntry type that is not an EnumDataTypeDefinition.
			value = null;
			return false;
		}
	}
}
