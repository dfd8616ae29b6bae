/*
 * Builds parameter definitions from the first firmware version of an imported device description.
 * The system node and then each axis node are walked in order. Each data instance is matched to
 * its data item and optional component, then expanded over its component indices and, for
 * non-string arrays, over its array elements. Each resulting entry becomes a bool, string, enum,
 * union or numeric parameter definition, or is logged and skipped when creation yields null.
 * Component addresses come from the dictionary passed down the chain. Any address that appears
 * twice in the final list aborts with an interpret exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
  public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
  {
    private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_9 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
    {
      var firmwareVersions = importer.GetFirmwareVersions();

      // If there's no firmware version => do not return any parameters
      if (firmwareVersions == null) { return null; }

      // A null firmware list returns null, while a list without a first entry returns this empty
      // list, so callers can tell the two cases apart.
      var result = new List<IParameterDefinition>();

      // Only the first firmware version is read; any later ones are ignored.
      var firmwareVersion = firmwareVersions.FirstOrDefault();

      if (firmwareVersion == null)
        return result;

      var dataItems = importer.GetDataItems();
      var components = importer.GetComponents();
      // Axis id 0 is used for the system node, so axis nodes are numbered from 1.
      ushort axisId = 0;

      if (firmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
      {
        const string axisName = "System";
        foreach (var dataInstance in firmwareVersion.Topology.SystemNode.DataList.DataInstance)
        {
          // Try to find data item for this data instance
          var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
          // SingleOrDefault yields null when no component has this id and throws when several do;
          // a null component is passed on to address creation. The Single call above throws when
          // the data item is missing or duplicated.
          var xmlComponentDefinition = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

          result.AddRange(GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisId, axisName));
        }
      }
      // This increment runs even when the system node has no data, so the first axis node always
      // gets id 1.
      axisId++;

      for (var i = 0u; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
      {
        // The name follows the running id, so list position 0 becomes "Axis1", position 1 becomes
        // "Axis2", and so on.
        var axisName = "Axis" + axisId;
        if (firmwareVersion.Topology.AxisNodeList[i].DataList?.DataInstance != null)
        {
          foreach (var dataInstance in firmwareVersion.Topology.AxisNodeList[i].DataList.DataInstance)
          {
            // Try to find data item for this data instance
            var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
            var xmlComponentDefinition = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

            result.AddRange(GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisId, axisName));
          }
        }
        // Axis nodes without data still consume an id, so numbering matches their position in the
        // list.
        axisId++;
      }

      // Distinct uses the address type's equality, so two entries count as duplicates whenever
      // their addresses compare equal.
      if (result.Select(x => x.Address).Distinct().Count() != result.Count)
      {
        throw new ProductDefinitionInterpretException("Parameter is defined twice");
      }

      return result;
    }

    private IEnumerable<IParameterDefinition> GetParameterDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance dataInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName)
    {
      var result = new List<IParameterDefinition>();
      // A selective instance definition lists explicit indices; any other instance definition,
      // including none, goes through ComponentCount instead.
      var instanceDefinition = dataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
      if (instanceDefinition != null)
      {
        var validIndices = instanceDefinition.ValidIndex;
        // A selective definition without a valid index list produces no parameters.
        if (validIndices == null)
          return result;

        foreach (var validIndex in validIndices)
        {
          // Each listed index is cast to ushort and becomes the indexer for its own set of
          // definitions.
          result.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary,
            engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisId, axisName, (ushort)validIndex.Index));
        }
      }
      else
      {
        // ComponentCount returns the number of consecutive indices and puts the first one in
        // firstComponentAddress.
        var componentCount = ComponentCount(dataInstance.InstanceDefinition?.Item, out var firstComponentAddress);

        // The sum is computed in int, so the second condition is what ends the loop if
        // incrementing j wraps past its type's maximum and drops below the start. Example: start
        // 2, count 3 visits 2, 3 and 4.
        for (var j = firstComponentAddress; j < firstComponentAddress + componentCount && j >= firstComponentAddress; j++)
        {
          result.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary,
            engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisId, axisName, j));
        }
      }

      return result;
    }

    /// <summary>
    /// Creates all parameter definitions (string, enum, numeric or union) for a single component address of a data instance
    /// </summary>
    private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, DataInstance xmlDataInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName, ushort indexer)
    {
      // Get component address for the parameter
      var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);

      // All definitions for this entry share the component address obtained above.
      var ret = new List<IParameterDefinition>();

      var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);
      // Strings are never split into elements, because for strings ArraySize is used as the
      // maximum length rather than an element count.
      var isString = dataTypeDefinition.Type == typeof(string);
      // A missing ArraySize, or a size of 0 or 1, also yields a single, non-list definition.
      if (isString || xmlDataInstance.ArraySizeSpecified == false || xmlDataInstance.ArraySize <= 1)
      {
        var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, isString);
        if (parameterDefinition != null)
        {
          ret.Add(parameterDefinition);
        }
        else
        {
          // A failed creation is logged rather than thrown, so the parameter is silently absent
          // from the result.
          Logger.LogError($"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
        }
      }
      else
      {
        // One definition is created per element, with the element number as listIndexer and
        // isListItem set. For example, ArraySize 3 gives elements 0, 1 and 2 under the same
        // address and indexer.
        for (ushort i = 0; i < xmlDataInstance.ArraySize; ++i)
        {
          var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, default, i ,true);
          if (parameterDefinition != null)
          {
            ret.Add(parameterDefinition);
          }
          else
          {
            // The message omits the element number, so failures of different elements log
            // identical text.
            Logger.LogError($"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
          }
        }
      }

      return ret;
    }

    private static void AddCommonAttributesForNonNumericParameters(List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IDataTypeDefinition dataTypeDefinition, IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
    {
      // With no physical quantity the default is stored as is. Otherwise it is keyed by the
      // default unit and tied to the quantity. When no unit symbol matched, the default is stored
      // as is but still tied to the quantity.
      if (physicalQuantity == null)
      {
        propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
      }
      else
      {
        if (defaultUnitDefinition == null)
          propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
        else
          propertyDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>() { { defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) } }));
        propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
      }

      // defaultUnitDefinition is computed only from a physical quantity, so in practice this
      // attribute is added only together with a quantity link.
      if (defaultUnitDefinition != null)
      {
        propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
      }
    }

    /// <summary>
    /// Creates a single parameter definition (string, enum, numeric or union) for a single component address of a data instance
    /// </summary>
    private IParameterDefinition CreateSingleParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, DataInstance xmlDataInstance, IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer, bool isString = false, ushort? listIndexer = null, bool isListItem = false)
    {
      // The branches below fill this list, and CreateParameterDefinition receives it; the numeric
      // path at the end builds its own attributes and does not use it.
      var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

      // Physical quantity definition
      var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);
      // The default unit is the first unit of the quantity whose symbol default equals the
      // instance's unit symbol under object.Equals. It is null when the quantity or its unit list
      // is missing or when nothing matches.
      var defaultUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

      if (dataTypeDefinition.Type == typeof(bool))
      {
        // The list element index is passed along, and it is null for a single parameter.
        var defaultValueString = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);
        // The default text is handed to ParseValue tagged as decimal, with false as the third
        // argument.
        var defaultValue = ParseValue(dataTypeDefinition, new KeyValuePair<NumberType, string> (NumberType.Decimal, defaultValueString), false);
        AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, defaultValue);
        return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
      }
      else if (dataTypeDefinition.Type == typeof(string))
      {
        // Only the single-definition path sets isString. A string type reaching here without it
        // returns null, which the caller logs.
        if (isString)
        {
          // The raw default text is interpreted together with ArraySize, the string's declared
          // capacity.
          var stringData = StringDefaultValueInterpretation(xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);
          // Single quotes are stripped before double quotes, so a value wrapped in both layers
          // loses both. A lone quote character counts as both starting and ending and leaves an
          // empty string.
          if (stringData.StartsWith("'") && stringData.EndsWith("'"))
            stringData = stringData.Substring(1, Math.Max(0, stringData.Length - 2));
          if (stringData.StartsWith("\"") && stringData.EndsWith("\""))
            stringData = stringData.Substring(1, Math.Max(0, stringData.Length - 2));
          // The text is cut at the first literal backslash-zero pair, so "ab\0\0" becomes "ab".
          if (stringData.Contains("\\0"))
            stringData = stringData.Substring(0, stringData.IndexOf("\\0", StringComparison.Ordinal));
          AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, stringData);
          // ArraySize becomes the maximum length; for example, ArraySize 16 allows 16 characters.
          propertyDefinitionAttributes.Add(new StringMaxLengthDefinitionAttribute(xmlDataInstance.ArraySize));

          return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
        }
        else
        {
          return null;
        }
      }
      else if (dataTypeDefinition.Type == typeof(EnumEntry))
      {
        // An EnumEntry type whose definition is not an EnumDataTypeDefinition skips this block and
        // continues to the union check and then the numeric path.
        if (dataTypeDefinition is EnumDataTypeDefinition enumDataType)
        {
          // The enum's first entry, or null when it has none, is passed as the third argument, in
          // the same position where the bool branch passes false.
          var defaultValue = ParseValue(enumDataType, new KeyValuePair<NumberType, string>(NumberType.Decimal, xmlDataInstance.DefaultValue), enumDataType.EnumEntries.FirstOrDefault());
          // The instance's limitation can narrow the allowed entries. The attribute is added only
          // when the result is non-empty, so null or empty leaves every entry allowed.
          var enumValues = GetValidEnumEntries(xmlDataInstance.Limitation, enumDataType)
            ?.ToList();
          AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, defaultValue);
          if (enumValues != null && enumValues.Any())
          {
            propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(enumValues));
          }

          return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition,
            xmlDataInstance, enumDataType, componentAddress, axisId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
        }
      }

      if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
      {
        // Unions receive a null default value but still get the quantity and unit attributes when
        // they apply.
        AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, null);
        return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
      }

      // This should be one of the numeric data types
      return CreateNumericParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem);
    }
  }
}
