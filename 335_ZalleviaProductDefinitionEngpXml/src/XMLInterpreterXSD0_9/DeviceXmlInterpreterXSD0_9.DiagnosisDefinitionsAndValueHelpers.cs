/*
 * Builds the diagnosis definitions for one diagnosis of a device description by expanding it over
 * its component instances, and supplies helpers for component addresses, enum limits,
 * default-value parsing and number-string cleanup. GetDiagnosisDefinitions resolves the
 * per-language translations once, along with the shared output parameters and the tool group. It
 * then takes instance indices from an explicit valid-index list or from a linear range given by
 * ComponentCount. For each index it gets a component address from GetOrCreateComponentAddress and
 * passes it to GetDiagnosisDefinition. Component addresses are shared through a dictionary the
 * caller supplies, so equal addresses found in different calls resolve to the instance stored
 * first.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Numerics;
  using System.Text;
  using System.Text.RegularExpressions;
  using Zallevia.Commissioning.Common.Interfaces.Types;
  using Zallevia.Commissioning.Common.Types;
  using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
  using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
  using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
  using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
  using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
  using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
  using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition;
  using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
  using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
  using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
  using Zallevia.ProductDefinition.Interfaces;
  using Zallevia.ProductDefinition.Interfaces.Addresses;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
  using Newtonsoft.Json.Linq;
  using EnumEntry = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry;

  public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
  {
    /// <summary>
    /// Returns one definition per instance index, all built with the same translations, parameters
    /// and tool group and differing only in their index and component address.
    /// </summary>
    private IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions(
      IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
      IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters,
      IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
      EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
      ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition,
      DiagnosisInstance diagnosisInstance,
      ComponentDefinition xmlComponentDefinition,
      ushort axisId,
      string axisName)
    {
      // Groups each language's diagnosis translations under the key "D" followed by the diagnosis
      // id, so id 42 reads the entry "D42".
      var translationLookup = translationCsvInterpreters
        ?.ToLookup(x => x.Language, y => y.DiagnosisTranslations[string.Format("D{0}", xmlDefinition.Id)]);

      var diagnosisRemedyTranslationLookup = diagnosisRemedyJsonInterpreters
        ?.ToLookup(x => x.Language, y => y.DiagnosisInformationTranslations[string.Format("D{0}", xmlDefinition.Id)]);

      // The parameters are derived once and reused for every instance. Per language, only the
      // first translation item's DiagnosisInfoTranslationItems are passed on.
      List<IMethodParameterDefinition> inputOutputParameters = GetInputOutputParameters(
        translationLookup?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems),
        engpXmlInterpretedObjectProvider,
        xmlDefinition.ArgumentList?.InputOutputDataDefinition);

      IToolGroupDefinition toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(diagnosisInstance.ToolGroupId);

      List<IDiagnosisDefinition> result = new List<IDiagnosisDefinition>();

      // The as cast gives null for a linear or missing instance definition, which sends those
      // cases to the range branch below.
      InstanceDefinitionInstanceIndexSelective instanceDefinitionSelective =
        diagnosisInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
      if (instanceDefinitionSelective != null)
      {
        InstanceDefinitionInstanceIndexSelectiveValidIndex[] validIndices = instanceDefinitionSelective.ValidIndex;

        // A selective definition without a ValidIndex array gives an empty list and does not fall
        // back to a single default instance.
        if (validIndices == null)
        {
          return result;
        }

        foreach (var index in validIndices)
        {
          // Each listed index is used both for the component address and for the diagnosis
          // address. Listed indices need not be contiguous.
          IComponentAddress componentAddress = this.GetOrCreateComponentAddress(
            translationCsvInterpreters,
            componentAddressDictionary,
            xmlComponentDefinition,
            axisId,
            axisName,
            (ushort)index.Index);

          result.Add(
            this.GetDiagnosisDefinition(
              translationLookup,
              diagnosisRemedyTranslationLookup,
              componentAddress,
              xmlDefinition,
              toolGroupDefinition,
              inputOutputParameters,
              axisId,
              (ushort)index.Index));
        }
      }
      else
      {
        // ComponentCount yields a count of 1 and first index 0 when the definition is missing or
        // not linear, so such a diagnosis gets exactly one instance at index 0. A linear
        // definition with 3 instances starting at 2 gives indices 2, 3 and 4.
        ushort count = ComponentCount(diagnosisInstance.InstanceDefinition?.Item, out ushort firstIndex);
        // The sum is computed as int, so a run reaching 65536 wraps the ushort counter below
        // firstIndex, where the loop stops; a count of 0 produces no definitions.
        for (ushort i = firstIndex; i < firstIndex + count && i >= firstIndex; i++)
        {
          IComponentAddress componentAddress = this.GetOrCreateComponentAddress(
            translationCsvInterpreters,
            componentAddressDictionary,
            xmlComponentDefinition,
            axisId,
            axisName,
            i);

          result.Add(
            this.GetDiagnosisDefinition(
              translationLookup,
              diagnosisRemedyTranslationLookup,
              componentAddress,
              xmlDefinition,
              toolGroupDefinition,
              inputOutputParameters,
              axisId,
              i));
        }
      }

      return result;
    }

    /// <summary>
    /// Builds one definition whose address combines axis, diagnosis id and instance index. Optional
    /// attributes are added only when their source data is present, and the name carries each
    /// language's translation.
    /// </summary>
    private IDiagnosisDefinition GetDiagnosisDefinition(
      ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems,
      ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems,
      IComponentAddress componentAddress,
      ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition,
      IToolGroupDefinition toolGroupDefinition,
      IReadOnlyCollection<IMethodParameterDefinition> parameters,
      ushort axisId,
      ushort indexer)
    {
      EngpXmlDiagnosisAddress diagnosisAddress = new EngpXmlDiagnosisAddress(
        axisId,
        xmlDefinition.Id,
        indexer: indexer);

      List<IPropertyDefinitionAttribute> attributes = new List<IPropertyDefinitionAttribute>();

      if (toolGroupDefinition != null)
      {
        attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
      }

      if (parameters != null)
      {
        attributes.Add(new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.DiagnosisOutputParameterDefinitionsAttribute(parameters));
      }

      // A data id of 0 means the diagnosis has no such parameter. Non-zero ids are addressed on
      // the same axis and with the same indexer as the diagnosis itself, so each instance points
      // at its own parameter instance.
      if (xmlDefinition.DataIdDiagLogSettings != 0)
      {
        attributes.Add(new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.DiagnosisLogSettingsParameterAddressDefinitionAttribute(
          CreateParameterAddress(
            axisId,
            xmlDefinition.DataIdDiagLogSettings,
            indexer: indexer)));
      }

      if (xmlDefinition.DataIdErrorReaction != 0)
      {
        attributes.Add(new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.ErrorReactionParameterAddressDefinitionAttribute(
          CreateParameterAddress(
            axisId,
            xmlDefinition.DataIdErrorReaction,
            indexer: indexer)));
      }

      // The builder starts from the XML default name. Each language then appends the name from its
      // first translation item, or null when that language has none.
      StringBuilder name = new StringBuilder(xmlDefinition.Name);

      foreach (var translationItem in translationItems)
      {
        DiagnosisTranslationItem diagnosisTranslationItem = translationItem.FirstOrDefault()?.FirstOrDefault();

        LocalizedStringHelper.AppendTranslationToBuilder(name, translationItem.Key, diagnosisTranslationItem?.Name);
      }

      // The troubleshooting attribute is added only when the remedy translations produce a
      // non-null result.
      var diagnostics = ParseRemedyItems(diagnosisRemedyTranslationItems);

      if (diagnostics != null)
      {
        attributes.Add(new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.TroubleShootingDefinitionAttribute(diagnostics));
      }

      return new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.DiagnosisDefinition(
        diagnosisAddress,
        name.ToString(),
        description: null,
        componentAddress: componentAddress,
        additionalPropertyDefinitionAttributes: attributes);
    }

    /// <summary>
    /// Parses the string as the given number type for the data type. It keeps oldValue both when
    /// parsing fails and when it yields null, so the caller's existing value is the fallback.
    /// </summary>
    private static object ParseValue(
      IDataTypeDefinition typeDefinition,
      KeyValuePair<NumberType, string> defaultValueString,
      object oldValue)
    {
      object newValue;

      if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out newValue))
      {
        return oldValue;
      }

      if (newValue != null)
      {
        oldValue = newValue;
      }

      return oldValue;
    }

    /// <summary>
    /// Returns 1 with first index 0 unless the item is a linear instance definition. FirstIndex is
    /// read only when FirstIndexSpecified is set; otherwise the range starts at 0.
    /// </summary>
    private static ushort ComponentCount(object item, out ushort firstIndex)
    {
      ushort result = 1;
      firstIndex = 0;
      if (!(item is InstanceDefinitionInstanceIndexLinear instanceDefinitionLinear))
      {
        return result;
      }

      // NumberOfInstances is narrowed to ushort here.
      result = (ushort)instanceDefinitionLinear.NumberOfInstances;
      if (instanceDefinitionLinear.FirstIndexSpecified)
      {
        firstIndex = (ushort)instanceDefinitionLinear.FirstIndex;
      }

      return result;
    }

    /// <summary>
    /// Maps each device type name to a CLR type. Bit-field names map to the unsigned integer of the
    /// same width, and CHAR maps to string. Any other name, including null, is treated as an
    /// enumeration and gives EnumEntry.
    /// </summary>
    private static Type GetTypeByDeviceXmlDataTypeName(string name)
    {
      switch (name)
      {
        case "BOOL":
          return typeof(bool);
        case "CHAR":
          return typeof(string);
        case "UINT08":
          return typeof(byte);
        case "SINT08":
          return typeof(sbyte);
        case "UINT16":
          return typeof(ushort);
        case "SINT16":
          return typeof(short);
        case "UINT32":
          return typeof(uint);
        case "SINT32":
          return typeof(int);
        case "UINT64":
          return typeof(ulong);
        case "SINT64":
          return typeof(long);
        case "BIT08":
          return typeof(byte);
        case "BIT16":
          return typeof(ushort);
        case "BIT32":
          return typeof(uint);
        case "BIT64":
          return typeof(ulong);
        case "FLOAT32":
          return typeof(float);
        case "FLOAT64":
          return typeof(double);
        default:
          return typeof(EnumEntry);
      }
    }

    /// <summary>
    /// The default address text has the form "/axis/component[index]". Axis "Axis1", component
    /// "Motor" and index 2 give "/Axis1/Motor[2]". Each language with a translation appends the
    /// same pattern using the translated component name.
    /// </summary>
    private IComponentAddress GetOrCreateComponentAddress(
      IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
      IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
      ComponentDefinition componentDefinition,
      ushort axisId,
      string axisName,
      ushort indexer)
    {
      StringBuilder translatedAddress = new StringBuilder(string.Format("/{0}/{1}[{2}]", axisName, componentDefinition.Name, indexer));

      // Component translations are keyed by "C" followed by the component id, mirroring the "D"
      // keys used for diagnoses.
      ILookup<string, IEnumerable<ComponentTranslationItem>> translationLookup = translationCsvInterpreters
        ?.ToLookup(x => x.Language, y => y.ComponentTranslations[string.Format("C{0}", componentDefinition.Id)]);

      if (translationLookup != null)
      {
        foreach (IGrouping<string, IEnumerable<ComponentTranslationItem>> translation in translationLookup)
        {
          ComponentTranslationItem item = translation.FirstOrDefault()?.FirstOrDefault();

          if (item != null)
          {
            LocalizedStringHelper.AppendTranslationToBuilder(
              translatedAddress,
              translation.Key,
              string.Format("/{0}/{1}[{2}]", axisName, item.Name, indexer));
          }
        }
      }

      EngpXmlComponentAddress componentAddress = new EngpXmlComponentAddress(
        translatedAddress.ToString(),
        axisId,
        componentDefinition.Id,
        indexer);

      // Adds the address only when no equal key exists, so Add cannot hit a duplicate key. The
      // return line then hands back the instance stored first, and later callers share that
      // object.
      if (!componentAddressDictionary.ContainsKey(componentAddress))
      {
        componentAddressDictionary.Add(componentAddress, componentAddress);
      }

      return componentAddressDictionary[componentAddress];
    }

    /// <summary>
    /// Returns the enum entries allowed by the limitation. A value area keeps entries whose Index
    /// lies between bounds named by entry names, an enum value list keeps the named entries, and no
    /// limitation keeps every entry.
    /// </summary>
    private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation, IEnumDataTypeDefinition enumDefinition)
    {
      List<EnumEntry> returnValue = new List<EnumEntry>();

      object itemLimitation = limitation?.Item;

      if (itemLimitation is LimitationLimitValueArea valueArea)
      {
        // Bounds start at the smallest and largest index, so a missing MinValue or MaxValue leaves
        // that side open. So does a name that matches no entry.
        BigInteger min = enumDefinition.EnumEntries.Min(x => x.Index);
        BigInteger max = enumDefinition.EnumEntries.Max(x => x.Index);

        if (valueArea.MinValue != null)
        {
          // Bounds are matched against each entry's default name. If more than one entry has that
          // name, SingleOrDefault throws.
          EnumEntry minEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(valueArea.MinValue));
          if (minEntry != null)
          {
            min = minEntry.Index;
          }
        }

        if (valueArea.MaxValue != null)
        {
          EnumEntry maxEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(valueArea.MaxValue));
          if (maxEntry != null)
          {
            max = maxEntry.Index;
          }
        }

        foreach (EnumEntry enumEntry in enumDefinition.EnumEntries)
        {
          // Both bounds are inclusive. With indices 0 to 5, a MinValue naming index 2 and an
          // unmatched MaxValue, entries 2 to 5 are returned.
          if (enumEntry.Index >= min && enumEntry.Index <= max)
          {
            returnValue.Add(enumEntry);
          }
        }
      }
      else if (limitation?.Item is LimitationLimitEnumValueList valueList)
      {
        if (valueList.ValidEnumValue != null)
        {
          foreach (LimitationLimitEnumValueListValidEnumValue validEnumValue in valueList.ValidEnumValue)
          {
            // The result follows the order of the valid-value list, not the enum's order. Names
            // that match no entry are skipped, and a name listed twice adds its entry twice.
            EnumEntry enumEntry = enumDefinition.EnumEntries.FirstOrDefault(x => object.Equals(x.Name.DefaultValue, validEnumValue.Name));

            if (enumEntry != null)
            {
              returnValue.Add(enumEntry);
            }
          }
        }
      }
      else
      {
        foreach (EnumEntry enumEntry in enumDefinition.EnumEntries)
        {
          returnValue.Add(enumEntry);
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Returns the detected number base with the string stripped to the characters that base can
    /// use. A null input gives Decimal with a null string.
    /// </summary>
    private static KeyValuePair<NumberType, string> StringCleanup(string input)
    {
      if (input == null)
      {
        return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
      }

      input = input.Trim();

      if (input.ToLower().StartsWith("0x"))
      {
        // The "0x" prefix is detected without regard to case and removed, and only hex digits and
        // dots are kept, so " 0x1F_A " becomes "1FA".
        return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty));
      }

      // Only digits, minus, dot and e/E are kept, so "1e+3 V" becomes "1e3" because the plus sign
      // is also removed.
      return new KeyValuePair<NumberType, string>(NumberType.Decimal, Regex.Replace(input, "[^-.0-9eE]", string.Empty));
    }
  }
}
