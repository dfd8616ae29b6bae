/*
 * Builds enum data type definitions from the data types returned by the XSD 0.13 importer, turning
 * each simple type that has an enum value list into one definition. Each definition is constructed
 * before its entries and fieldbus mappings, so every entry and mapping can be given its owning
 * definition. The entry and mapping lists passed to the constructor are filled afterwards. Entry
 * names start from the base name, with one translation appended per translation group.
 */
using System.Collections.Generic;
using System.Numerics;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_13 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            var loadedDataTypeDefinitions = importer.GetDataTypes();
            // A missing data type collection yields null rather than an empty list, so callers
            // must handle both results.
            if (loadedDataTypeDefinitions == null)
            {
                return null;
            }

            var enumDefinitionList = new List<IEnumDataTypeDefinition>();

            foreach (var loadedDataTypeDefinition in loadedDataTypeDefinitions)
            {
                var loadedLocalDataTypeDefinitionSimpleType = loadedDataTypeDefinition.Item as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType;

                // Skips items that are not simple types and simple types without enum values, so
                // those types never produce a definition.
                if (loadedLocalDataTypeDefinitionSimpleType == null || loadedLocalDataTypeDefinitionSimpleType.EnumValueList == null)
                {
                    continue;
                }

                var enumEntryList = new List<EnumEntry>();
                var fieldbusDataTypeMappingDefinitionList = new List<FieldbusDataTypeMappingDefinition>();
                var translationItems = GetAllDataTypeTranslationItems(loadedDataTypeDefinition, translationCsvInterpreters);
                var dataTypeDefinitionLocalizedName = GetDataTypeDefinitionLocalizedName(loadedDataTypeDefinition, translationItems);
                // The base type is looked up in simpleTypesList by the declared byte size and
                // signedness, for example a one-byte unsigned type.
                var enumDataTypeDefinition = new EnumDataTypeDefinition(loadedDataTypeDefinition.Id, (LocalizedString)dataTypeDefinitionLocalizedName, enumEntryList,
                    EnumBaseTypeHelper.GetEnumSimpleType(simpleTypesList, loadedLocalDataTypeDefinitionSimpleType.ByteSize, loadedLocalDataTypeDefinitionSimpleType.ValueSigned),
                    new FieldbusDataTypeMappingDefinitionAttribute(fieldbusDataTypeMappingDefinitionList));

                foreach (var enumValueDefinition in loadedLocalDataTypeDefinitionSimpleType.EnumValueList)
                {
                    // The untranslated value name goes first; each group's translation is then
                    // appended under that group's key.
                    var localizedStringBuilder = new StringBuilder(enumValueDefinition.Name);
                    if (translationItems != null)
                    {
                        foreach (var groupedTranslationItem in translationItems)
                        {
                            // Only the first item of the first subgroup in each group is searched,
                            // matching the enum value by Id; any missing level gives a null
                            // translation.
                            string translation = groupedTranslationItem.FirstOrDefault()
                                ?.FirstOrDefault()
                                ?.EnumsList?.FirstOrDefault(x => x.Id == enumValueDefinition.Id)
                                ?.Name;
                            LocalizedStringHelper.AppendTranslationToBuilder(localizedStringBuilder, groupedTranslationItem.Key, translation);
                        }
                    }
                    // Each entry receives the shared entry list as well as its owning definition.
                    enumEntryList.Add(new EnumEntry(enumValueDefinition.Id, (LocalizedString)localizedStringBuilder.ToString(), enumEntryList, enumDataTypeDefinition));
                }

                if (loadedLocalDataTypeDefinitionSimpleType.ExternalMappings != null)
                {
                    foreach (var externalMapping in loadedLocalDataTypeDefinitionSimpleType.ExternalMappings)
                    {
                        if (externalMapping == null)
                        {
                            // Null mapping elements are skipped instead of producing a mapping.
                            continue;
                        }
                        fieldbusDataTypeMappingDefinitionList.Add(new FieldbusDataTypeMappingDefinition(externalMapping.ExternalSourceName, externalMapping.ExternalDataTypeName, enumDataTypeDefinition));
                    }
                }
                // The definition is added only after its entries and mappings are complete.
                enumDefinitionList.Add(enumDataTypeDefinition);
            }
            return enumDefinitionList;
        }
    }
}
