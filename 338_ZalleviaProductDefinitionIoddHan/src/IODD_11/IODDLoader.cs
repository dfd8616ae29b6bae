/*
 * Reads an IODD 1.1 device description from XML and converts it into the generic IODD model types.
 * LoadIODD deserializes the device and then merges the embedded standard definitions into it in a
 * fixed order: standard datatype references are resolved, standard variable references become full
 * variables, a direct parameter overlay replaces the index-1 variable, and then standard texts,
 * events and error types are appended. The standard texts come from the standard definitions and
 * from their German and French resources. GetIODevice and LoadAdditionalLanguage both read the
 * loaded device, so LoadIODD must run first on the same instance. The GetStandardDefinition
 * methods and GetUnits can be called on their own; they read embedded resources on first use and
 * cache the result, the units in a static field shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;
using IODD_Classes = Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas.IODD_Classes;
using ArrayT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ArrayT;
using BooleanT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.BooleanT;
using BooleanValueT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.BooleanValueT;
using CharacterEncodingT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.CharacterEncodingT;
using ConditionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ConditionT;
using ConnectionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ConnectionT;
using ConnectionType = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ConnectionType;
using DatatypeRefT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.DatatypeRefT;
using EventCollectionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventCollectionT;
using EventDescT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventDescT;
using ExternalTextCollectionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ExternalTextCollectionT;
using Float32T = Zallevia.ProductDefinition.IoddHandling.IODD_generic.Float32T;
using Float32ValueRangeT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.Float32ValueRangeT;
using Float32ValueT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.Float32ValueT;
using IntegerT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.IntegerT;
using IntegerValueRangeT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.IntegerValueRangeT;
using IntegerValueT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.IntegerValueT;
using IODevice = Zallevia.ProductDefinition.IoddHandling.IODD_generic.IODevice;
using LanguageT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.LanguageT;
using OctetStringT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.OctetStringT;
using ProcessDataCollectionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProcessDataCollectionT;
using ProcessDataInfoT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProcessDataInfoT;
using ProcessDataRecordItemInfoT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProcessDataRecordItemInfoT;
using ProcessDataRefT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProcessDataRefT;
using ProcessDataT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProcessDataT;
using RecordItemInfoT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.RecordItemInfoT;
using RecordItemT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.RecordItemT;
using RecordT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.RecordT;
using StringT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.StringT;
using TextDefinitionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.TextDefinitionT;
using TextRefT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.TextRefT;
using TimeSpanT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.TimeSpanT;
using TimeT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.TimeT;
using UIntegerT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.UIntegerT;
using UIntegerValueRangeT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.UIntegerValueRangeT;
using UIntegerValueT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.UIntegerValueT;
using UserInterfaceT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.UserInterfaceT;
using VariableCollectionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.VariableCollectionT;
using VariableT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.VariableT;
using WireColorT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.WireColorT;
using WireFunctionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.WireFunctionT;
using WireT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.WireT;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_11
{
    /// <summary>
    /// Each instance holds one loaded device and its own cache of the standard definitions. The
    /// merge steps change objects inside that cache, so a second LoadIODD on the same instance
    /// works on standard definitions already changed by the first.
    /// </summary>
    public class IODDLoader : I_IODDLoader
    {
        /// <summary>
        /// Severity keys passed to SeverityDefinition by CopyEvent; the error and warning keys also
        /// serve there as the English display names.
        /// </summary>
        private const string _errorSeverity = "Error";
        private const string _warningSeverity = "Warning";
        private const string _informationSeverity = "Information";

        /// <summary>
        /// The serializers are created on the first read of Value and shared by all instances;
        /// Lazy&lt;T&gt; in its default mode builds each one once, even when first accessed
        /// concurrently. A single instance matters most for the three built with overrides, because
        /// the runtime caches only serializers created from a bare type, and constructing one with
        /// overrides generates new serialization code each time.
        /// </summary>
        internal static readonly Lazy<XmlSerializer> IoddStandardUnitDefinitionsTSerializer =
            new Lazy<XmlSerializer>(
                () => new XmlSerializer(typeof(IODD_Classes.IODDStandardUnitDefinitionsT),
                    Overrides.IODDStandardUnitDefinitionsT()));

        internal static readonly Lazy<XmlSerializer> IoddStandardDefinitionsTSerializer =
            new Lazy<XmlSerializer>(
                () => new XmlSerializer(typeof(IODD_Classes.IODDStandardDefinitionsT),
                    Overrides.IODDStandardDefinitionsT()));

        internal static readonly Lazy<XmlSerializer> ExternalTextDocumentTSerializer =
            new Lazy<XmlSerializer>(
                () => new XmlSerializer(typeof(IODD_Classes.ExternalTextDocumentT),
                    Overrides.ExternalTextDocumentT()));

        /// <summary>
        /// The device serializer uses the schema classes' own attributes, with no overrides.
        /// </summary>
        private static readonly Lazy<XmlSerializer> IoDeviceSerializer =
            new Lazy<XmlSerializer>(
                () => new XmlSerializer(typeof(IODD_Classes.IODevice)));

        /// <summary>
        /// Per-instance caches filled by the matching GetStandardDefinition method; null means not
        /// built yet, and once built the same list is returned on every later call.
        /// </summary>
        private List<DatatypeT> _dataTypeDefinitions;
        private List<EventDescT> _eventDefinitions;
        private List<ErrorTypeT> _errorTypeDefinitions;
        /// <summary>
        /// Schema-level device set by LoadIODD, changed in place by the merge steps and then read
        /// by every Copy method; GetIODevice or LoadAdditionalLanguage before LoadIODD dereferences
        /// null.
        /// </summary>
        private IODD_Classes.IODevice _iodd;
        /// <summary>
        /// Parsed standard definitions, read once per instance by ReadStandardDefinitions.
        /// LoadIODD's merge steps change objects inside it, and later reads on this instance see
        /// those changes.
        /// </summary>
        private IODD_Classes.IODDStandardDefinitionsT _standardDefinitions;
        /// <summary>
        /// Static, so the converted unit table is built once per process and the same object is
        /// returned to every loader instance.
        /// </summary>
        private static IODDStandardUnitDefinitionsT _genericUnits;

        /// <summary>
        /// Merges one language into a text collection. English is merged into the collection's
        /// primary language; any other code is matched by lang against the additional languages. A
        /// match gets the new entries appended after its own; with no match, the whole language
        /// object is appended as a new additional language. For example, merging a "de" language
        /// with 3 entries into an existing "de" with 10 entries gives 13 entries, with the new ones
        /// at positions 10 to 12.
        /// </summary>
        private void AddLanguage(IODD_Classes.ExternalTextCollectionT textCollection, IODD_Classes.LanguageT language)
        {
            IODD_Classes.LanguageT primaryLanguage = null;
            // Works on a list because arrays cannot grow; the array is written back at the end
            // even when only a merge took place.
            var externalTextLanguages = textCollection.Language?.ToList() ?? new List<IODD_Classes.LanguageT>();
            if (language.lang == "en")
            {
                primaryLanguage = textCollection.PrimaryLanguage;
            }
            else
            {
                primaryLanguage = externalTextLanguages.Find(l => l.lang == language.lang);
            }

            // An English language also ends up here when the collection has no primary language,
            // and it is then stored as an additional language rather than as the primary one.
            if (primaryLanguage == null)
            {
                externalTextLanguages.Add(language);
            }
            else
            {
                // Both arrays are concatenated in the same order, so index i of Items still pairs
                // with index i of ItemsElementName, which CopyLanguage relies on. MergeArray reads
                // Length on both inputs, so neither array may be null.
                primaryLanguage.Items = MergeArray(primaryLanguage.Items, language.Items);
                primaryLanguage.ItemsElementName = MergeArray(primaryLanguage.ItemsElementName, language.ItemsElementName);
            }

            textCollection.Language = externalTextLanguages.ToArray();
        }

        /// <summary>
        /// Turns the device's DirectParameterOverlay into an ordinary variable at index 1. The
        /// first variable Find returns at index 1 is removed, and the new variable is appended at
        /// the end of the list rather than put in the removed one's place. LoadIODD calls this
        /// after AddStdVariableRef, so a standard variable added at index 1 is replaced as well,
        /// and Variable is already a non-null array.
        /// </summary>
        private void AddDirectParameterOverlay()
        {
            var variableCollection = _iodd.ProfileBody.DeviceFunction.VariableCollection;
            var directParameterOverlay = variableCollection.DirectParameterOverlay;
            if (directParameterOverlay == null)
            {
                return;
            }

            var variables = variableCollection.Variable.ToList();
            var oldDirectParameterVariable = variables.Find(v => v.index == 1);
            if (oldDirectParameterVariable != null)
            {
                variables.Remove(oldDirectParameterVariable);
            }

            var directParameterVariable = new IODD_Classes.VariableCollectionTVariable
            {
                id = directParameterOverlay.id,
                index = 1,
                accessRights = directParameterOverlay.accessRights,
                dynamic = directParameterOverlay.dynamic,
                modifiesOtherVariables = directParameterOverlay.modifiesOtherVariables,
                excludedFromDataStorage = directParameterOverlay.excludedFromDataStorage
            };

            // RecordItemInfo and Description are optional in the overlay and carried over only
            // when present; Name is always copied.
            if (directParameterOverlay.RecordItemInfo != null)
            {
                directParameterVariable.RecordItemInfo = directParameterOverlay.RecordItemInfo;
            }

            directParameterVariable.Name = directParameterOverlay.Name;

            if (directParameterOverlay.Description != null)
            {
                directParameterVariable.Description = directParameterOverlay.Description;
            }

            // The overlay's item must be a RecordT: the as-casts below give null for any other
            // type, and setting a member on null throws. The record object is shared with the
            // overlay, so these two assignments also change the overlay's record, which then
            // reports no subindex access and a bit length of 128.
            directParameterVariable.Item = directParameterOverlay.Item;
            (directParameterVariable.Item as IODD_Classes.RecordT).subindexAccessSupported = false;
            (directParameterVariable.Item as IODD_Classes.RecordT).bitLength = 128;

            variables.Add(directParameterVariable);
            variableCollection.Variable = variables.ToArray();
        }

        /// <summary>
        /// Replaces DatatypeRefT items in the standard variables with the result of NonGenericClone
        /// on the standard datatype of the same id, in three places: the variable's own item, each
        /// record item, and an array's element. The three checks are separate ifs in this order, so
        /// a reference that resolves to a record or an array has its record items or element
        /// resolved in the same pass. It runs before AddStdVariableRef so that the latter's type
        /// checks test concrete datatypes.
        /// </summary>
        private void ResolveStdDatatypeRef()
        {
            var stdVariables = _standardDefinitions.VariableCollection;
            var datatypes = _standardDefinitions.DatatypeCollection;
            foreach (var stdVariable in stdVariables.Variable)
            {
                if (stdVariable.Item is IODD_Classes.DatatypeRefT datatypeRef)
                {
                    var datatype = Array.Find(datatypes.Datatype, dt => dt.id == datatypeRef.datatypeId);
                    stdVariable.Item = datatype.NonGenericClone();
                }

                if (stdVariable.Item is IODD_Classes.RecordT recordT)
                {
                    foreach (var recordItem in recordT.RecordItem)
                    {
                        if (recordItem.Item is IODD_Classes.DatatypeRefT recordItemDatatypeRef)
                        {
                            var datatype = Array.Find(datatypes.Datatype, dt => dt.id == recordItemDatatypeRef
                                                                                    .datatypeId);
                            recordItem.Item = datatype.NonGenericClone();
                        }
                    }
                }

                if (stdVariable.Item is IODD_Classes.ArrayT arrayT)
                {
                    if (arrayT.Item is IODD_Classes.DatatypeRefT arrayItemDatatypeRef)
                    {
                        var datatype = Array.Find(datatypes.Datatype, dt => dt.id == arrayItemDatatypeRef
                                                                                .datatypeId);
                        arrayT.Item = datatype.NonGenericClone();
                    }
                }
            }
        }

        /// <summary>
        /// Expands each StdVariableRef of the device into a full variable taken from the standard
        /// definitions and appends it after the device's own variables. The reference contributes
        /// the default value, an optional value restriction, per-subindex defaults and restrictions
        /// for records, and an optional length limit; everything else comes from the standard
        /// variable. The Item objects are the ones held in _standardDefinitions, so the
        /// restrictions below also change the cached standard definitions on this instance.
        /// </summary>
        private void AddStdVariableRef()
        {
            var stdVariables = _standardDefinitions.VariableCollection;
            var variables = _iodd.ProfileBody.DeviceFunction.VariableCollection;
            var newVariables = new List<IODD_Classes.VariableCollectionTVariable>();
            // The device may declare no variables of its own; the list then starts empty and
            // Variable ends up holding only the referenced standard variables.
            if (variables.Variable != null)
            {
                newVariables.AddRange(variables.Variable);
            }

            foreach (var stdVariableRef in variables.StdVariableRef)
            {
                var stdVariable = Array.Find(
                    stdVariables.Variable,
                    v => v.id == stdVariableRef.id);
                // The attributes come from the standard variable, but defaultValue comes from the
                // reference, so a reference without one gives a variable without a default.
                var newVariable = new IODD_Classes.VariableCollectionTVariable
                {
                    id = stdVariable.id,
                    accessRights = stdVariable.accessRights,
                    dynamic = stdVariable.dynamic,
                    modifiesOtherVariables = stdVariable.modifiesOtherVariables,
                    excludedFromDataStorage = stdVariable.excludedFromDataStorage,
                    index = stdVariable.index,
                    defaultValue = stdVariableRef.defaultValue
                };

                // Narrows the allowed values of a simple datatype to those the reference lists;
                // ApplyStdValueItems decides which existing values are kept and which are created.
                if (stdVariable.Item is IODD_Classes.SimpleDatatypeT simpleDatatype && stdVariableRef.Items != null)
                {
                    ApplyStdValueItems(simpleDatatype, stdVariableRef.Items);
                }

                // Rebuilds the record item list one subindex at a time. An item with no matching
                // StdRecordItemRef is kept unchanged. A matching reference with a non-empty
                // defaultValue wraps the item in a DefaultedRecordItemT, which CopyDatatype later
                // reads to fill RecordItemT.DefaultValue.
                if (stdVariable.Item is IODD_Classes.RecordT record && stdVariableRef.StdRecordItemRef != null)
                {
                    var recordItems = new List<IODD_Classes.RecordItemT>();
                    foreach (var recordItem in record.RecordItem)
                    {
                        var recordItemRef =
                            Array.Find(
                                stdVariableRef.StdRecordItemRef,
                                rif => rif.subindex == recordItem.subindex);
                        var newRecordItem = recordItem;
                        // An empty or absent defaultValue keeps the original item object, so only
                        // items with a real default are replaced.
                        if (!string.IsNullOrEmpty(recordItemRef?.defaultValue))
                        {
                            newRecordItem = new DefaultedRecordItemT
                            {
                                Item = recordItem.Item,
                                subindex = recordItem.subindex,
                                Description = recordItem.Description,
                                Name = recordItem.Name,
                                bitOffset = recordItem.bitOffset,
                                accessRightRestriction = recordItem.accessRightRestriction,
                                accessRightRestrictionSpecified = recordItem.accessRightRestrictionSpecified,
                                DefaultValue = recordItemRef.defaultValue
                            };
                        }

                        // Value restrictions apply whenever a reference exists, even one without a
                        // default. For an item whose datatype is not a SimpleDatatypeT the as-cast
                        // gives null, which ApplyStdValueItems leaves untouched because null
                        // matches none of its type checks.
                        if (recordItemRef != null)
                        {
                            ApplyStdValueItems(newRecordItem.Item as IODD_Classes.SimpleDatatypeT, recordItemRef.Items);
                        }

                        recordItems.Add(newRecordItem);
                    }

                    record.RecordItem = recordItems.ToArray();
                }

                // RecordItemInfo and Description are optional and copied only when set; the same
                // objects are reused, not recreated.
                if (stdVariable.RecordItemInfo != null)
                {
                    newVariable.RecordItemInfo = stdVariable.RecordItemInfo;
                }

                newVariable.Name = stdVariable.Name;

                if (stdVariable.Description != null)
                {
                    newVariable.Description = stdVariable.Description;
                }

                newVariable.Item = stdVariable.Item;
                // A fixed-length restriction can only shorten: the result is the smaller of the
                // standard length and the restriction. For example, a 32-character string with a
                // restriction of 16 becomes 16, while a restriction of 64 leaves it at 32. The
                // same rule caps octet string length and array count below.
                if (stdVariable.Item is IODD_Classes.StringT stringT && stdVariableRef.fixedLengthRestrictionSpecified)
                {
                    stringT.fixedLength = Math.Min(
                        stringT.fixedLength,
                        stdVariableRef.fixedLengthRestriction);
                }

                if (stdVariable.Item is IODD_Classes.OctetStringT octetStringT && stdVariableRef.fixedLengthRestrictionSpecified)
                {
                    octetStringT.fixedLength = Math.Min(
                        octetStringT.fixedLength,
                        stdVariableRef.fixedLengthRestriction);
                }

                if (stdVariable.Item is IODD_Classes.ArrayT arrayT && stdVariableRef.fixedLengthRestrictionSpecified)
                {
                    arrayT.count = Math.Min(
                        arrayT.count,
                        stdVariableRef.fixedLengthRestriction);
                }

                newVariables.Add(newVariable);
            }

            // Replaces the device's array, so Variable is non-null from here on even if the device
            // declared none.
            variables.Variable = newVariables.ToArray();
        }

        /// <summary>
        /// Replaces the value items of an IntegerT or UIntegerT with the set a standard reference
        /// lists, in the listed order; other datatypes are left unchanged. A StdSingleValueRefT
        /// keeps any existing value with the same number, name included. A
        /// StdDataItemRefTSingleValue or StdDataItemRefTValueRange creates a new value or range
        /// carrying the reference's name. Existing values not referenced are dropped: with values
        /// 0, 1 and 2, a StdSingleValueRef "1" and a single value "5" leave the old value 1 and a
        /// new value 5.
        /// </summary>
        private void ApplyStdValueItems(IODD_Classes.SimpleDatatypeT datatype, IEnumerable<object> stdValueItems)
        {
            // Null or empty reference lists return before Items is touched, so the datatype keeps
            // all its values instead of being emptied.
            if (stdValueItems == null)
            {
                return;
            }

            var stdValueRefs = stdValueItems.ToList();
            if (stdValueRefs.Count == 0)
            {
                return;
            }

            // Collects the kept and the new items; Items is replaced only after the loop, so the
            // lookups against the original items still see them.
            var valueItems = new List<IODD_Classes.AbstractValueT>();

            if (datatype is IODD_Classes.IntegerT integerT)
            {
                foreach (var valueItem in stdValueRefs)
                {
                    if (valueItem is IODD_Classes.StdSingleValueRefT singleValue)
                    {
                        // long.Parse throws FormatException for non-numeric text and
                        // OverflowException outside the long range. A referenced number with no
                        // matching existing value adds nothing, while every existing value with
                        // that number is added.
                        var value = long.Parse(singleValue.value);
                        foreach (var dtValueItem in integerT.Items)
                        {
                            if (dtValueItem is IODD_Classes.IntegerValueT intValue && intValue.value == value)
                            {
                                valueItems.Add(intValue);
                            }
                        }
                    }

                    // A value defined by the reference itself is created new; its name is set only
                    // when the reference carries one.
                    if (valueItem is IODD_Classes.StdDataItemRefTSingleValue refTValue)
                    {
                        var value = long.Parse(refTValue.value);
                        var intValue = new IODD_Classes.IntegerValueT
                        {
                            value = value
                        };
                        if (refTValue.Name != null)
                        {
                            intValue.Name = refTValue.Name;
                        }

                        valueItems.Add(intValue);
                    }

                    // Both bounds are parsed from text in the same way as single values, so either
                    // one failing to parse stops the whole LoadIODD call with the exception.
                    if (valueItem is IODD_Classes.StdDataItemRefTValueRange rangeValue)
                    {
                        var value1 = long.Parse(rangeValue.lowerValue);
                        var value2 = long.Parse(rangeValue.upperValue);
                        var range = new IODD_Classes.IntegerValueRangeT
                        {
                            lowerValue = value1,
                            upperValue = value2
                        };
                        if (rangeValue.Name != null)
                        {
                            range.Name = rangeValue.Name;
                        }

                        valueItems.Add(range);
                    }
                }

                // Assigning here drops every original item not collected above.
                integerT.Items = valueItems.ToArray();
            }

            // Same steps as the signed branch, but using ulong; a negative number in the reference
            // text makes ulong.Parse throw OverflowException.
            if (datatype is IODD_Classes.UIntegerT uintegerT)
            {
                foreach (var valueItem in stdValueRefs)
                {
                    if (valueItem is IODD_Classes.StdSingleValueRefT singleValue)
                    {
                        var value = ulong.Parse(singleValue.value);
                        foreach (var dtValueItem in uintegerT.Items)
                        {
                            if (dtValueItem is IODD_Classes.UIntegerValueT uintValue && uintValue.value == value)
                            {
                                valueItems.Add(uintValue);
                            }
                        }
                    }

                    if (valueItem is IODD_Classes.StdDataItemRefTSingleValue refTValue)
                    {
                        var value = ulong.Parse(refTValue.value);
                        var uintValue = new IODD_Classes.UIntegerValueT
                        {
                            value = value
                        };
                        if (refTValue.Name != null)
                        {
                            uintValue.Name = refTValue.Name;
                        }

                        valueItems.Add(uintValue);
                    }

                    if (valueItem is IODD_Classes.StdDataItemRefTValueRange rangeValue)
                    {
                        var value1 = ulong.Parse(rangeValue.lowerValue);
                        var value2 = ulong.Parse(rangeValue.upperValue);
                        var range = new IODD_Classes.UIntegerValueRangeT
                        {
                            lowerValue = value1,
                            upperValue = value2
                        };
                        if (rangeValue.Name != null)
                        {
                            range.Name = rangeValue.Name;
                        }

                        valueItems.Add(range);
                    }
                }

                uintegerT.Items = valueItems.ToArray();
            }
        }

        /// <summary>
        /// Returns a new array holding first's elements followed by last's, leaving both inputs
        /// unchanged. With lengths 3 and 2 the result has 5 elements, and last's two elements sit
        /// at indexes 3 and 4.
        /// </summary>
        private static T[] MergeArray<T>(T[] first, T[] last)
        {
            var first_len = first.Length;
            var last_len = last.Length;
            var tmp = new T[first_len + last_len];
            Array.Copy(first, 0, tmp, 0, first_len);
            Array.Copy(last, 0, tmp, first_len, last_len);
            return tmp;
        }

        /// <summary>
        /// On the first call, builds the list of generic datatypes the standard defines: every
        /// entry of the standard DatatypeCollection, followed by inline datatypes taken from the
        /// standard variables. Later calls return the cached list without rebuilding it, even if
        /// LoadIODD has since changed the standard definitions. Whether the standard variables
        /// still hold DatatypeRefT items depends on whether LoadIODD ran on this instance before
        /// the first call.
        /// </summary>
        public IEnumerable<DatatypeT> GetStandardDefinitionDataTypes()
        {
            if (_dataTypeDefinitions == null)
            {
                ReadStandardDefinitions();
                var dataTypeDefinitions = _standardDefinitions.DatatypeCollection.Datatype.Select(CopyDatatype).ToList();
                foreach (var variable in _standardDefinitions.VariableCollection.Variable)
                {
                    // An inline datatype is given the variable's id before copying, writing that
                    // id into the standard definitions object itself. The copy is added only when
                    // no entry already in the list returns true from IsEquivalentTo for it.
                    if (variable.Item is IODD_Classes.DatatypeT datatype)
                    {
                        datatype.id = variable.id;
                        var copy = CopyDatatype(datatype);
                        if (!dataTypeDefinitions.Any(x => x.IsEquivalentTo(copy)))
                        {
                            dataTypeDefinitions.Add(copy);
                        }
                    }
                    else if (variable.Item is IODD_Classes.RecordT record)
                    {
                        foreach (var recordItem in record.RecordItem)
                        {
                            if (recordItem.Item is IODD_Classes.DatatypeT recordItemDatatype)
                            {
                                recordItemDatatype.id = variable.id;
                                var copy = CopyDatatype(recordItemDatatype);
                                if (!dataTypeDefinitions.Any(x => x.IsEquivalentTo(copy)))
                                {
                                    dataTypeDefinitions.Add(copy);
                                }
                            }
                        }
                    }
                    else if (variable.Item is IODD_Classes.ArrayT array)
                    {
                        if (array.Item is IODD_Classes.SimpleDatatypeT arrayItemDatatype)
                        {
                            arrayItemDatatype.id = variable.id;
                            var copy = CopyDatatype(arrayItemDatatype);
                            if (!dataTypeDefinitions.Any(x => x.IsEquivalentTo(copy)))
                            {
                                dataTypeDefinitions.Add(copy);
                            }
                        }
                    }
                }

                _dataTypeDefinitions = dataTypeDefinitions;
            }

            return _dataTypeDefinitions;
        }

        /// <summary>
        /// Converts every standard event with CopyEvent on the first call and caches the list.
        /// AddEventReferences only reads the standard event array, so the result is the same
        /// whether or not LoadIODD ran first.
        /// </summary>
        public IEnumerable<EventDescT> GetStandardDefinitionEvents()
        {
            if (_eventDefinitions == null)
            {
                ReadStandardDefinitions();
                var evtDefs = new List<EventDescT>();
                foreach (var evt in _standardDefinitions.EventCollection.Event)
                {
                    evtDefs.Add(CopyEvent(evt));
                }

                _eventDefinitions = evtDefs;
            }

            return _eventDefinitions;
        }

        /// <summary>
        /// Same caching pattern for error types, converted with CopyErrorType, which keeps each
        /// standard entry's own code.
        /// </summary>
        public IEnumerable<ErrorTypeT> GetStandardDefinitionErrorTypes()
        {
            if (_errorTypeDefinitions == null)
            {
                ReadStandardDefinitions();
                var errorTypeDefs = new List<ErrorTypeT>();
                foreach (var errorType in _standardDefinitions.ErrorTypeCollection.ErrorType)
                {
                    errorTypeDefs.Add(CopyErrorType(errorType));
                }

                _errorTypeDefinitions = errorTypeDefs;
            }

            return _errorTypeDefinitions;
        }

        /// <summary>
        /// Reads the embedded unit definitions once, converts each unit to its code, abbreviation
        /// and text id, and copies the unit texts. The result lives in the static field, so every
        /// loader instance receives the same object, and any change a caller makes to it is seen by
        /// all.
        /// </summary>
        public IODDStandardUnitDefinitionsT GetUnits()
        {
            if (_genericUnits == null)
            {
                var serializer = IoddStandardUnitDefinitionsTSerializer.Value;
                IODD_Classes.IODDStandardUnitDefinitionsT tmp;
                // CloseInput makes disposing the reader also close the resource stream.
                using (var reader = XmlReader.Create(Resources.ResourceManager.GetStreamFromResource(@"IODD_11.Resources.IODD-StandardUnitDefinitions1.1.xml"), new XmlReaderSettings { CloseInput = true }))
                {
                    tmp = (IODD_Classes.IODDStandardUnitDefinitionsT)serializer.Deserialize(reader);
                }
                _genericUnits = new IODDStandardUnitDefinitionsT();
                foreach (var unit in tmp.UnitCollection.Unit)
                {
                    _genericUnits.UnitCollection.Unit.Add(new UnitCollectionTUnit(unit.code, unit.abbr, unit.textId));
                }
                _genericUnits.ExternalTextCollection = CopyExternalTextCollection(tmp.ExternalTextCollection);
            }

            return _genericUnits;
        }

        /// <summary>
        /// Deserializes the device and merges the standard definitions into it. The order matters:
        /// the standard definitions are read before any reference can be resolved, and datatype
        /// references are resolved before standard variables are expanded so that the expansion's
        /// type checks see concrete datatypes. The overlay runs after the expansion so that it also
        /// replaces an index-1 variable the expansion added. Texts are merged after the variables,
        /// starting with the standard primary language.
        /// </summary>
        public void LoadIODD(Stream ioddStream)
        {
            var reader = XmlReader.Create(ioddStream);
            _iodd = (IODD_Classes.IODevice)IoDeviceSerializer.Value.Deserialize(reader);
            ReadStandardDefinitions();
            ResolveStdDatatypeRef();
            AddStdVariableRef();
            AddDirectParameterOverlay();
            // The standard primary language goes through AddLanguage, so when its code is "en" its
            // entries are appended to the device's primary language after the device's own
            // entries.
            AddLanguage(_iodd.ExternalTextCollection, _standardDefinitions.ExternalTextCollection.PrimaryLanguage);
            if (_standardDefinitions.ExternalTextCollection.Language != null)
            {
                foreach (var language in _standardDefinitions.ExternalTextCollection.Language)
                {
                    AddLanguage(_iodd.ExternalTextCollection, language);
                }
            }

            // Standard event and error type references are optional; both the collection and its
            // reference array must be present, because the add methods enumerate the reference
            // array directly.
            if (_iodd.ProfileBody.DeviceFunction.EventCollection != null
                && _iodd.ProfileBody.DeviceFunction.EventCollection.StdEventRef != null)
            {
                AddEventReferences();
            }

            if (_iodd.ProfileBody.DeviceFunction.ErrorTypeCollection != null
                && _iodd.ProfileBody.DeviceFunction.ErrorTypeCollection.StdErrorTypeRef != null)
            {
                AddErrorTypeReferences();
            }

            //Add external text resources for standard definitions
            IODD_Classes.ExternalTextDocumentT extTextDoc;
            // The German and French standard texts come from separate embedded documents, each
            // holding one language that AddLanguage merges into a matching additional language or
            // appends as a new one.
            using (var deReader = XmlReader.Create(Resources.ResourceManager.GetStreamFromResource(@"IODD_11.Resources.IODD-StandardDefinitions1.1-de.xml"), new XmlReaderSettings { CloseInput = true }))
            {
                extTextDoc = (IODD_Classes.ExternalTextDocumentT)ExternalTextDocumentTSerializer.Value.Deserialize(deReader);
            }
            AddLanguage(_iodd.ExternalTextCollection, extTextDoc.Language);
            using (var frReader = XmlReader.Create(Resources.ResourceManager.GetStreamFromResource(@"IODD_11.Resources.IODD-StandardDefinitions1.1-fr.xml"), new XmlReaderSettings { CloseInput = true }))
            {
                extTextDoc = (IODD_Classes.ExternalTextDocumentT)ExternalTextDocumentTSerializer.Value.Deserialize(frReader);
            }
            AddLanguage(_iodd.ExternalTextCollection, extTextDoc.Language);
        }

        /// <summary>
        /// Reads the embedded standard definitions once per instance; every method that needs them
        /// calls this first, so the order in which those public methods are called does not matter
        /// for reading.
        /// </summary>
        private void ReadStandardDefinitions()
        {
            if (_standardDefinitions == null)
            {
                using (var reader = XmlReader.Create(Resources.ResourceManager.GetStreamFromResource(@"IODD_11.Resources.IODD-StandardDefinitions1.1.xml"), new XmlReaderSettings { CloseInput = true }))
                {
                    _standardDefinitions =
                        (IODD_Classes.IODDStandardDefinitionsT)IoddStandardDefinitionsTSerializer.Value.Deserialize(reader);
                }
            }
        }

        /// <summary>
        /// Turns each StdErrorTypeRef into an ErrorType129T carrying the standard entry's
        /// additional code and text ids, and appends it to the device's error types. References
        /// whose additional code has no standard entry are skipped without any error.
        /// </summary>
        void AddErrorTypeReferences()
        {
            var standardErrorTypes = _standardDefinitions.ErrorTypeCollection;
            // An empty array is created first so that ToList below has an array to read when the
            // device lists only references.
            if (_iodd.ProfileBody.DeviceFunction.ErrorTypeCollection.ErrorType == null)
            {
                _iodd.ProfileBody.DeviceFunction.ErrorTypeCollection.ErrorType = new IODD_Classes.ErrorType129T[0];
            }
            foreach (var stdErrorTypeRef in _iodd.ProfileBody.DeviceFunction.ErrorTypeCollection.StdErrorTypeRef)
            {
                var generatedErrorType = new IODD_Classes.ErrorType129T();
                var refErrorType =
                    Array.Find(
                        standardErrorTypes.ErrorType,
                        e => e.additionalCode == stdErrorTypeRef.additionalCode);
                if (refErrorType != null)
                {
                    generatedErrorType.additionalCode = refErrorType.additionalCode;
                    // Code 128 is stored with codeSpecified set, so CopyErrorTypeCollection keeps
                    // it instead of substituting 129.
                    generatedErrorType.code = 128;
                    generatedErrorType.codeSpecified = true;
                    // Only the textIds are carried over into new TextRefT objects; the texts
                    // themselves live in the standard text collections that LoadIODD merges into
                    // the device.
                    generatedErrorType.Description = new IODD_Classes.TextRefT
                    {
                        textId = refErrorType.Description.textId
                    };
                    generatedErrorType.Name = new IODD_Classes.TextRefT
                    {
                        textId = refErrorType.Name.textId
                    };
                    // The array is rebuilt for each added entry, so the appended entries follow
                    // the order of the references.
                    var errorDefinitions = _iodd.ProfileBody.DeviceFunction.ErrorTypeCollection.ErrorType.ToList();
                    errorDefinitions.Add(generatedErrorType);
                    _iodd.ProfileBody.DeviceFunction.ErrorTypeCollection.ErrorType = errorDefinitions.ToArray();
                }
            }
        }

        /// <summary>
        /// Appends the standard event whose code matches each StdEventRef to the device's events.
        /// The standard EventDescT object itself is added, so the device and the standard
        /// definitions share it; references with an unknown code are skipped.
        /// </summary>
        void AddEventReferences()
        {
            var standardEvents = _standardDefinitions.EventCollection;
            if (_iodd.ProfileBody.DeviceFunction.EventCollection.Event == null)
            {
                _iodd.ProfileBody.DeviceFunction.EventCollection.Event = new IODD_Classes.EventDescT[0];
            }
            foreach (var eventRef in _iodd.ProfileBody.DeviceFunction.EventCollection.StdEventRef)
            {
                var refEvent =
                    Array.Find(
                        standardEvents.Event,
                        e => e.code == eventRef.code);
                if (refEvent != null)
                {
                    var evtDefinitions = _iodd.ProfileBody.DeviceFunction.EventCollection.Event.ToList();
                    evtDefinitions.Add(refEvent);
                    _iodd.ProfileBody.DeviceFunction.EventCollection.Event = evtDefinitions.ToArray();
                }
            }
        }

        /// <summary>
        /// Builds a generic device from the loaded and merged _iodd; each call creates a new object
        /// graph through the Copy methods. LoadIODD must have run first.
        /// </summary>
        public IODevice GetIODevice()
        {
            var ioDevice = new IODevice
            {
                DocumentInfo = CopyDocumentInfo(),
                ProfileHeader = CopyProfileHeader(),
                ProfileBody = CopyProfileBody(),
                CommNetworkProfile = CopyCommNetworkProfile(),
                ExternalTextCollection = CopyExternalTextCollection(_iodd.ExternalTextCollection),
                Stamp = CopyStamp()
            };
            return ioDevice;
        }

        /// <summary>
        /// Merges one more language from an external text document into the loaded device through
        /// AddLanguage. It needs LoadIODD first and affects only later GetIODevice calls, since an
        /// earlier result holds its own text objects.
        /// </summary>
        public void LoadAdditionalLanguage(Stream langStream)
        {
            var serializer = ExternalTextDocumentTSerializer.Value;
            var reader = XmlReader.Create(langStream);
            var extTextDoc = (IODD_Classes.ExternalTextDocumentT)serializer.Deserialize(reader);
            AddLanguage(_iodd.ExternalTextCollection, extTextDoc.Language);
        }

        /// <summary>
        /// Converts a wire, keeping its own colour and function. The enum casts convert by
        /// underlying value, so the schema and generic enums must give the same members the same
        /// numbers. In all three overloads a null wire stays null.
        /// </summary>
        WireT CopyWire(IODD_Classes.WireT source)
        {
            if (source == null)
            {
                return null;
            }

            return new WireT
            {
                Color = (WireColorT)source.color,
                Function = (WireFunctionT)source.function,
                Name = CopyTextRef(source.Name)
            };
        }

        /// <summary>
        /// Overload that forces the colour and keeps the wire's own function.
        /// </summary>
        WireT CopyWire(IODD_Classes.WireT source, IODD_Classes.WireColorT color)
        {
            if (source == null)
            {
                return null;
            }

            return new WireT
            {
                Color = (WireColorT)color,
                Function = (WireFunctionT)source.function,
                Name = CopyTextRef(source.Name)
            };
        }

        /// <summary>
        /// Overload that forces both colour and function; CopyConnection uses it for wires it
        /// assigns fixed values.
        /// </summary>
        WireT CopyWire(IODD_Classes.WireT source, IODD_Classes.WireColorT color, IODD_Classes.WireFunctionT function)
        {
            if (source == null)
            {
                return null;
            }

            return new WireT
            {
                Color = (WireColorT)color,
                Function = (WireFunctionT)function,
                Name = CopyTextRef(source.Name)
            };
        }

        /// <summary>
        /// Converts one connection: the generic type is chosen from the runtime class of the
        /// source, and wires are then copied according to that type. The class checks are separate
        /// ifs, so a source matching more than one would take the last match in this order. A class
        /// matching none leaves Type at the value a new ConnectionT starts with.
        /// </summary>
        ConnectionT CopyConnection(IODD_Classes.ConnectionT source)
        {
            var connection = new ConnectionT
            {
                ConnectionSymbol = source.connectionSymbol,
                Description = CopyTextRef(source.Description)
            };
            if (source.ProductRef != null)
            {
                foreach (var productRef in source.ProductRef)
                {
                    connection.ProductRef.Add(new ProductRefT(productRef.productId));
                }
            }

            if (source is IODD_Classes.M5ConnectionT)
            {
                connection.Type = ConnectionType.M5;
            }
            if (source is IODD_Classes.M8ConnectionT)
            {
                connection.Type = ConnectionType.M8;
            }
            if (source is IODD_Classes.M124ConnectionT)
            {
                connection.Type = ConnectionType.M12_4;
            }
            if (source is IODD_Classes.M125ConnectionT)
            {
                connection.Type = ConnectionType.M12_5;
            }
            if (source is IODD_Classes.OtherConnectionT)
            {
                connection.Type = ConnectionType.Other;
            }
            if (source is IODD_Classes.CableConnectionT)
            {
                connection.Type = ConnectionType.Cable;
            }

            // For M5, M8 and M12_4, wires 1, 3 and 4 get fixed colours and functions and wire 2 a
            // fixed colour, whatever the source states; wire 2 keeps its own function. For
            // example, a source wire 3 with any colour comes out as BU with function L1.
            if (connection.Type == ConnectionType.M5
                || connection.Type == ConnectionType.M8
                || connection.Type == ConnectionType.M12_4)
            {
                connection.Wire1 = CopyWire(source.Wire1, IODD_Classes.WireColorT.BN, IODD_Classes.WireFunctionT.L);
                connection.Wire2 = CopyWire(source.Wire2, IODD_Classes.WireColorT.WH);
                connection.Wire3 = CopyWire(source.Wire3, IODD_Classes.WireColorT.BU, IODD_Classes.WireFunctionT.L1);
                connection.Wire4 = CopyWire(source.Wire4, IODD_Classes.WireColorT.BK, IODD_Classes.WireFunctionT.CQ);
            }
            else if (connection.Type == ConnectionType.M12_5)
            {
                // M12_5 forces the same values on wires 1, 3 and 4 but copies wires 2 and 5 as
                // given.
                connection.Wire1 = CopyWire(source.Wire1, IODD_Classes.WireColorT.BN, IODD_Classes.WireFunctionT.L);
                connection.Wire2 = CopyWire(source.Wire2);
                connection.Wire3 = CopyWire(source.Wire3, IODD_Classes.WireColorT.BU, IODD_Classes.WireFunctionT.L1);
                connection.Wire4 = CopyWire(source.Wire4, IODD_Classes.WireColorT.BK, IODD_Classes.WireFunctionT.CQ);
                connection.Wire5 = CopyWire(source.Wire5);
            }
            else if (connection.Type == ConnectionType.Other
                || connection.Type == ConnectionType.Cable)
            {
                // Other and cable connections have no fixed assignment, so all nine wires are
                // copied as given.
                connection.Wire1 = CopyWire(source.Wire1);
                connection.Wire2 = CopyWire(source.Wire2);
                connection.Wire3 = CopyWire(source.Wire3);
                connection.Wire4 = CopyWire(source.Wire4);
                connection.Wire5 = CopyWire(source.Wire5);
                connection.Wire6 = CopyWire(source.Wire6);
                connection.Wire7 = CopyWire(source.Wire7);
                connection.Wire8 = CopyWire(source.Wire8);
                connection.Wire9 = CopyWire(source.Wire9);
            }

            return connection;
        }

        /// <summary>
        /// The constructor argument is a fixed "V1.1" rather than a value read from the source. The
        /// source profile must be an IOLinkCommNetworkProfileT; the as-cast gives null for any
        /// other type, and the member access that follows then throws.
        /// </summary>
        CommNetworkProfileT CopyCommNetworkProfile()
        {
            var commNetworkProfile = new CommNetworkProfileT("V1.1");
            var physicalLayer = (_iodd.CommNetworkProfile as IODD_Classes.IOLinkCommNetworkProfileT).TransportLayers.PhysicalLayer;
            var copiedPhysical = commNetworkProfile.TransportLayers.PhysicalLayer;
            // The bitrate is converted by underlying enum value.
            copiedPhysical.Bitrate = (IOLinkPhysicalLayerTBitrate)physicalLayer.bitrate;
            foreach (var connection in physicalLayer.Connection)
            {
                copiedPhysical.Connection.Add(CopyConnection(connection));
            }

            copiedPhysical.MinCycleTime = physicalLayer.minCycleTime;
            copiedPhysical.SioSupported = physicalLayer.sioSupported;
            copiedPhysical.MSequenceCapability = physicalLayer.mSequenceCapability;

            return commNetworkProfile;
        }

        StampT CopyStamp()
        {
            // Stamp and its Checker are read without null checks, so the device must carry both.
            var source = _iodd.Stamp;
            var copiedStamp = new StampT
            {
                Crc = source.crc,
                Checker = new StampTChecker
                {
                    Name = source.Checker.name,
                    Version = source.Checker.version
                }
            };
            return copiedStamp;
        }

        /// <summary>
        /// Converts the primary language and then each additional one; with no Language array the
        /// result holds only the primary language. GetUnits uses it for the unit texts as well as
        /// GetIODevice for the device texts.
        /// </summary>
        ExternalTextCollectionT CopyExternalTextCollection(IODD_Classes.ExternalTextCollectionT source)
        {
            var extTextCollection = new ExternalTextCollectionT
            {
                PrimaryLanguage = CopyLanguage(source.PrimaryLanguage)
            };
            if (source.Language == null)
            {
                return extTextCollection;
            }

            foreach (var additionalLanguage in source.Language)
            {
                extTextCollection.Language.Add(CopyLanguage(additionalLanguage));
            }

            return extTextCollection;
        }

        /// <summary>
        /// Builds the generic language in two passes over the parallel Items and ItemsElementName
        /// arrays. The first pass takes every entry whose element name is text, in order. The
        /// second pass lets each remaining entry overwrite the value of the first collected text
        /// with the same id, and drops the entry when no such text exists. For example, text A="x"
        /// and a non-text entry A="y" give A with value "y", in either order.
        /// </summary>
        LanguageT CopyLanguage(IODD_Classes.LanguageT source)
        {
            var language = new LanguageT
            {
                Lang = source.lang
            };
            var restText = new List<IODD_Classes.TextDefinitionT>();
            // Both arrays are indexed with the same i, so ItemsElementName must be at least as
            // long as Items.
            for (int i = 0; i < source.Items.Length; i++)
            {
                var item = source.Items[i];
                if (source.ItemsElementName[i] == IODD_Classes.ItemsChoiceType.text)
                {
                    language.Text.Add(new TextDefinitionT(item.id, item.value));
                }
                else
                {
                    restText.Add(item);
                }
            }

            foreach (var item in restText)
            {
                var targetText = language.Text.Find(td => td.Id == item.id);
                if (targetText != null)
                {
                    targetText.Value = item.value;
                }
            }

            return language;
        }

        DocumentInfoT CopyDocumentInfo()
        {
            return new DocumentInfoT(
                _iodd.DocumentInfo.version,
                _iodd.DocumentInfo.releaseDate,
                _iodd.DocumentInfo.copyright);
        }

        ProfileHeaderT CopyProfileHeader()
        {
            // The profile header is set to fixed values rather than taken from the source
            // document.
            return new ProfileHeaderT
            {
                ProfileIdentification = ProfileHeaderTProfileIdentification.IODeviceProfile,
                ProfileRevision = ProfileHeaderTProfileRevision.Item11
            };
        }

        ProfileBodyT CopyProfileBody()
        {
            return new ProfileBodyT
            {
                DeviceIdentity = CopyDeviceIdentity(),
                DeviceFunction = CopyDeviceFunction()
            };
        }

        DeviceIdentityT CopyDeviceIdentity()
        {
            // Converts the vendor and device identity. Each product id is trimmed of trailing
            // whitespace, and hardware and firmware revisions are set to empty strings.
            // DeviceVariantCollection is read without a null check, while the vendor logo is
            // optional.
            var source = _iodd.ProfileBody.DeviceIdentity;
            var deviceIdentityT = new DeviceIdentityT
            {
                VendorId = source.vendorId,
                VendorName = source.vendorName,
                DeviceId = source.deviceId,
                VendorText = CopyTextRef(source.VendorText),
                VendorUrl = CopyTextRef(source.VendorUrl)
            };
            if (source.VendorLogo != null)
            {
                deviceIdentityT.VendorLogo = new DeviceIdentityTVendorLogo(source.VendorLogo.name);
            }

            deviceIdentityT.DeviceName = CopyTextRef(source.DeviceName);
            deviceIdentityT.DeviceFamily = CopyTextRef(source.DeviceFamily);

            // The variant list is replaced with a new list before filling, so the copy holds only
            // the variants from this source.
            deviceIdentityT.DeviceVariantCollection.DeviceVariant = new List<DeviceVariantT>();
            foreach (var variant in source.DeviceVariantCollection.DeviceVariant)
            {
                var copiedVariant = new DeviceVariantT
                {
                    ProductId = variant.productId.TrimEnd(),
                    DeviceSymbol = variant.deviceSymbol,
                    DeviceIcon = variant.deviceIcon,
                    HardwareRevision = "",
                    FirmwareRevision = "",
                    Name = CopyTextRef(variant.Name),
                    Description = CopyTextRef(variant.Description)
                };
                deviceIdentityT.DeviceVariantCollection.DeviceVariant.Add(copiedVariant);
            }

            // Additional device ids are optional in the source and are appended only when present.
            if (source.additionalDeviceIds != null)
            {
                deviceIdentityT.AdditionalDeviceIds.AddRange(source.additionalDeviceIds);
            }

            return deviceIdentityT;
        }

        DeviceFunctionT CopyDeviceFunction()
        {
            // Assembles the device function from its parts. The datatype collection is optional,
            // while features, variables and the user interface are read without a collection-level
            // null check.
            var deviceFunction = new DeviceFunctionT
            {
                Features = CopyFeatures(_iodd.ProfileBody.DeviceFunction.Features)
            };
            if (_iodd.ProfileBody.DeviceFunction.DatatypeCollection != null)
            {
                foreach (var xmlDatatype in _iodd.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
                {
                    deviceFunction.DatatypeCollection.Datatype.Add(CopyDatatype(xmlDatatype));
                }
            }

            deviceFunction.VariableCollection = CopyVariableCollection();
            deviceFunction.ProcessDataCollection = CopyProcessDataCollection();
            deviceFunction.UserInterface = CopyUserInterface();
            deviceFunction.EventCollection = CopyEventCollection();

            deviceFunction.ErrorTypeCollection = CopyErrorTypeCollection();

            return deviceFunction;
        }

        FeaturesT CopyFeatures(IODD_Classes.FeaturesT source)
        {
            // Access locks are copied only when the source lists them; profile characteristics are
            // appended to the list that FeaturesT provides.
            var features = new FeaturesT
            {
                BlockParameter = source.blockParameter,
                DataStorage = source.dataStorage
            };
            if (source.profileCharacteristic != null)
            {
                features.ProfileCharacteristic.AddRange(source.profileCharacteristic);
            }

            if (source.SupportedAccessLocks != null)
            {
                features.SupportedAccessLocks.DataStorage = source.SupportedAccessLocks.dataStorage;
                features.SupportedAccessLocks.LocalParameterization = source.SupportedAccessLocks.localParameterization;
                features.SupportedAccessLocks.LocalUserInterface = source.SupportedAccessLocks.localUserInterface;
                features.SupportedAccessLocks.Parameter = source.SupportedAccessLocks.parameter;
            }
            return features;
        }

        ErrorTypeCollectionT CopyErrorTypeCollection()
        {
            // Converts the device's error types, which after LoadIODD also include the entries
            // built from standard references. An entry without a specified code gets 129, so
            // device-defined entries that omit the code come out as 129 and the referenced
            // standard ones as 128. A missing collection or array gives an empty collection.
            var errorTypeCollection = new ErrorTypeCollectionT();
            var errTypeColl = _iodd.ProfileBody.DeviceFunction.ErrorTypeCollection;
            if (errTypeColl?.ErrorType == null)
            {
                return errorTypeCollection;
            }

            foreach (var sourceErorType in errTypeColl.ErrorType)
            {
                var errEntry = new ErrorTypeT
                {
                    AdditionalCode = sourceErorType.additionalCode
                };
                if (sourceErorType.codeSpecified)
                {
                    errEntry.Code = sourceErorType.code;
                }
                else
                {
                    errEntry.Code = 129;
                }

                errEntry.Description = CopyTextRef(sourceErorType.Description);
                errEntry.Name = CopyTextRef(sourceErorType.Name);

                errorTypeCollection.ErrorType.Add(errEntry);
            }
            return errorTypeCollection;
        }

        EventCollectionT CopyEventCollection()
        {
            // Converts every event, including the standard ones appended by AddEventReferences; a
            // missing collection or array gives an empty result.
            var eventCollection = new EventCollectionT();
            var eventColection = _iodd.ProfileBody.DeviceFunction.EventCollection;
            if (eventColection?.Event == null)
            {
                return eventCollection;
            }

            foreach (var sourceEvent in eventColection.Event)
            {
                eventCollection.Event.Add(CopyEvent(sourceEvent));
            }

            return eventCollection;
        }

        EventDescT CopyEvent(IODD_Classes.EventDescT eventDescT)
        {
            // Maps the event type to a severity key and a name in English, German and French.
            // Error and Warning get their own key and name; every other type falls back to
            // Information with the name "Notification". The numeric severity passed on is the
            // underlying value of the schema's type enum.
            var severityType = _informationSeverity;
            LocalizedString severityTypeName = new LocalizedString(
                "Notification",
                ("en", "Notification"),
                ("de", "Benachrichtigung"),
                ("fr", "Notification") );
            if (eventDescT.type == IODD_Classes.EventDescTType.Error)
            {
                severityType = _errorSeverity;
                severityTypeName = new LocalizedString(
                    _errorSeverity,
                    ("en", _errorSeverity),
                    ("de", "Fehler"),
                    ("fr", "Erreur"));
            }
            else if (eventDescT.type == IODD_Classes.EventDescTType.Warning)
            {
                severityType = _warningSeverity;
                severityTypeName = new LocalizedString(
                    _warningSeverity,
                    ("en", _warningSeverity),
                    ("de", "Warnung"),
                    ("fr", "Avertissement"));
            }
            return new EventDescT
            {
                Code = eventDescT.code,
                Description = CopyTextRef(eventDescT.Description),
                Name = CopyTextRef(eventDescT.Name),
                Severity = new SeverityDefinition(
                    severityType,
                    (int)eventDescT.type,
                    severityTypeName)
            };
        }

        ErrorTypeT CopyErrorType(IODD_Classes.ErrorType128T errorType128T)
        {
            // Converts a standard error type, keeping its code as it is; only
            // GetStandardDefinitionErrorTypes calls this.
            var eventCollection = new ErrorTypeT
            {
                Code = errorType128T.code,
                AdditionalCode = errorType128T.additionalCode,
                Description = CopyTextRef(errorType128T.Description),
                Name = CopyTextRef(errorType128T.Name)
            };
            return eventCollection;
        }

        UserInterfaceT CopyUserInterface()
        {
            // Copies the process data references, all menus and the three role menu sets.
            // MenuCollection and each role menu set are read without null checks, so the source
            // must provide them.
            var sourceUi = _iodd.ProfileBody.DeviceFunction.UserInterface;
            var copiedUI = new UserInterfaceT
            {
                ProcessDataRefCollection = CopyProcessDataRefCollection(sourceUi.ProcessDataRefCollection)
            };

            foreach (var menu in sourceUi.MenuCollection.Menu)
            {
                copiedUI.MenuCollection.Menu.Add(CopyMenu(menu));
            }

            copiedUI.ObserverRoleMenuSet = CopyMenuSet(sourceUi.ObserverRoleMenuSet);
            copiedUI.MaintenanceRoleMenuSet = CopyMenuSet(sourceUi.MaintenanceRoleMenuSet);
            copiedUI.SpecialistRoleMenuSet = CopyMenuSet(sourceUi.SpecialistRoleMenuSet);
            return copiedUI;
        }

        List<ProcessDataRefT> CopyProcessDataRefCollection(IODD_Classes.ProcessDataRefT[] source)
        {
            // Converts each process data reference. Record item infos are collected in a list; any
            // other item is cast to ProcessDataInfoT, which throws InvalidCastException for
            // another type, and when several such items occur the last one wins. Gradient and
            // offset are copied only when their Specified flags are set.
            var processDataRefs = new List<ProcessDataRefT>();
            if (source == null)
            {
                return processDataRefs;
            }

            foreach (var dataRef in source)
            {
                var copiedProcessDataRef = new ProcessDataRefT
                {
                    ProcessDataId = dataRef.processDataId
                };
                foreach (var item in dataRef.Items)
                {
                    if (item is IODD_Classes.ProcessDataRecordItemInfoT recordItem)
                    {
                        var newRecordItem = new ProcessDataRecordItemInfoT
                        {
                            Subindex = recordItem.subindex,
                            DisplayFormat = CopyDisplayFormat(recordItem.displayFormat),
                            DigitsAfterComma = GetDigitsAfterComma(recordItem.displayFormat)
                        };
                        if (recordItem.gradientSpecified)
                        {
                            newRecordItem.Gradient = recordItem.gradient;
                        }

                        if (recordItem.offsetSpecified)
                        {
                            newRecordItem.Offset = recordItem.offset;
                        }

                        newRecordItem.UnitCode = recordItem.unitCode;

                        copiedProcessDataRef.ProcessDataRecordItemInfos.Add(newRecordItem);
                    }
                    else
                    {
                        var info = (IODD_Classes.ProcessDataInfoT)item;
                        copiedProcessDataRef.ProcessDataInfo = new ProcessDataInfoT
                        {
                            DisplayFormat = CopyDisplayFormat(info.displayFormat),
                            DigitsAfterComma = GetDigitsAfterComma(info.displayFormat)
                        };
                        if (info.gradientSpecified)
                        {
                            copiedProcessDataRef.ProcessDataInfo.Gradient = info.gradient;
                        }

                        if (info.offsetSpecified)
                        {
                            copiedProcessDataRef.ProcessDataInfo.Offset = info.offset;
                        }

                        copiedProcessDataRef.ProcessDataInfo.UnitCode = info.unitCode;
                    }
                }

                processDataRefs.Add(copiedProcessDataRef);
            }

            return processDataRefs;
        }

        TDisplayFormat CopyDisplayFormat(string source)
        {
            // Maps the display format text: null gives Default, exactly "Bin", "Hex" or "Dec" map
            // directly, any other text starting with "Dec" gives DecX, and everything else gives
            // Default. Example: "Dec.2" gives DecX, and GetDigitsAfterComma reads 2 from the same
            // text.
            if (source == null)
            {
                return TDisplayFormat.Default;
            }

            switch (source)
            {
                case "Bin":
                    return TDisplayFormat.Bin;
                case "Hex":
                    return TDisplayFormat.Hex;
                case "Dec":
                    return TDisplayFormat.Dec;
                default:
                    // Substring(0, 3) needs at least three characters, so an unmatched shorter
                    // text such as "De" throws ArgumentOutOfRangeException.
                    if (source.Substring(0, 3) == "Dec")
                    {
                        return TDisplayFormat.DecX;
                    }

                    break;
            }

            return TDisplayFormat.Default;
        }

        int GetDigitsAfterComma(string displayFormat)
        {
            // Reads the number after "Dec."; text of four characters or fewer, any other prefix,
            // or a non-numeric tail gives 0, because TryParse sets retval to 0 when it fails.
            // Examples: "Dec.3" gives 3, while "Dec.", "Dec.x" and "Hex" give 0.
            if (displayFormat == null)
            {
                return 0;
            }

            int retval = 0;
            if (displayFormat.Length > 4 && displayFormat.Substring(0, 4) == "Dec.")
            {
                int.TryParse(displayFormat.Substring(4, displayFormat.Length - 4), out retval);
            }

            return retval;
        }

        MenuSetT CopyMenuSet(IODD_Classes.MenuSetT source)
        {
            // The identification menu is read without a null check and must be present; the
            // parameter, observation and diagnosis menus are copied only when present.
            var menuset = new MenuSetT
            {
                IdentificationMenu = new UIMenuRefSimpleT(source.IdentificationMenu.menuId)
            };
            if (source.ParameterMenu != null)
                menuset.ParameterMenu = new UIMenuRefSimpleT(source.ParameterMenu.menuId);
            if (source.ObservationMenu != null)
                menuset.ObservationMenu = new UIMenuRefSimpleT(source.ObservationMenu.menuId);
            if (source.DiagnosisMenu != null)
                menuset.DiagnosisMenu = new UIMenuRefSimpleT(source.DiagnosisMenu.menuId);

            return menuset;
        }

        MenuT CopyMenu(IODD_Classes.MenuT source)
        {
            // Copies variable, record item and menu references from the source items in order;
            // items of any other kind are left out.
            var menu = new MenuT
            {
                Id = source.id,
                Name = CopyTextRef(source.Name)
            };

            foreach (var item in source.Items)
            {
                if (item is IODD_Classes.UIVariableRefT)
                {
                    menu.Items.Add(CopyUiVariableRef(item as IODD_Classes.UIVariableRefT));
                }

                if (item is IODD_Classes.UIRecordItemRefT)
                {
                    menu.Items.Add(CopyUiRecordItemRef(item as IODD_Classes.UIRecordItemRefT));
                }

                if (item is IODD_Classes.UIMenuRefT)
                {
                    menu.Items.Add(CopyUiMenuRef(item as IODD_Classes.UIMenuRefT));
                }
            }

            return menu;
        }

        UIVariableRefT CopyUiVariableRef(IODD_Classes.UIVariableRefT source)
        {
            // Gradient, offset and access restriction are set only when their Specified flags are
            // on, and the unit code is copied as is. Display format and digits after the comma are
            // both derived from the same displayFormat text.
            var copiedVariableRef = new UIVariableRefT
            {
                VariableId = source.variableId
            };
            if (source.gradientSpecified)
            {
                copiedVariableRef.Gradient = source.gradient;
            }

            if (source.offsetSpecified)
            {
                copiedVariableRef.Offset = source.offset;
            }

            copiedVariableRef.UnitCode = source.unitCode;

            if (source.accessRightRestrictionSpecified)
            {
                copiedVariableRef.AccessRightRestriction = CopyAccessRight(source.accessRightRestriction);
            }

            copiedVariableRef.DisplayFormat = CopyDisplayFormat(source.displayFormat);
            copiedVariableRef.DigitsAfterComma = GetDigitsAfterComma(source.displayFormat);

            // A button carries its value plus two optional texts, which CopyTextRef maps null to
            // null.
            if (source.Button != null)
            {
                copiedVariableRef.Button = new ButtonT()
                {
                    ActionStartedMessage = CopyTextRef(source.Button.ActionStartedMessage),
                    ButtonValue = source.Button.buttonValue,
                    Description = CopyTextRef(source.Button.Description),
                };
            }
            return copiedVariableRef;
        }

        UIRecordItemRefT CopyUiRecordItemRef(IODD_Classes.UIRecordItemRefT source)
        {
            // Same conversion as CopyUiVariableRef, plus the subindex that selects the record
            // item.
            var copiedRecordItemRef = new UIRecordItemRefT
            {
                VariableId = source.variableId
            };
            if (source.gradientSpecified)
            {
                copiedRecordItemRef.Gradient = source.gradient;
            }

            if (source.offsetSpecified)
            {
                copiedRecordItemRef.Offset = source.offset;
            }

            copiedRecordItemRef.UnitCode = source.unitCode;

            if (source.accessRightRestrictionSpecified)
            {
                copiedRecordItemRef.AccessRightRestriction = CopyAccessRight(source.accessRightRestriction);
            }

            copiedRecordItemRef.DisplayFormat = CopyDisplayFormat(source.displayFormat);
            copiedRecordItemRef.DigitsAfterComma = GetDigitsAfterComma(source.displayFormat);

            if (source.Button != null)
            {
                copiedRecordItemRef.Button = new ButtonT()
                {
                    ActionStartedMessage = CopyTextRef(source.Button.ActionStartedMessage),
                    ButtonValue = source.Button.buttonValue,
                    Description = CopyTextRef(source.Button.Description),
                };
            }

            copiedRecordItemRef.Subindex = source.subindex;

            return copiedRecordItemRef;
        }

        UIMenuRefT CopyUiMenuRef(IODD_Classes.UIMenuRefT source)
        {
            // A menu reference may carry a condition on a variable's value; the condition's
            // subindex is copied only when it is specified.
            var copiedMenuRef = new UIMenuRefT
            {
                MenuId = source.menuId
            };

            if (source.Condition != null)
            {
                copiedMenuRef.Condition = new ConditionT
                {
                    VariableId = source.Condition.variableId
                };

                if (source.Condition.subindexSpecified)
                {
                    copiedMenuRef.Condition.Subindex = source.Condition.subindex;
                }

                copiedMenuRef.Condition.Value = source.Condition.value;
            }

            return copiedMenuRef;
        }

        VariableCollectionT CopyVariableCollection()
        {
            // Converts every variable in the merged collection, including the expanded standard
            // variables and the direct parameter overlay. After LoadIODD, Variable is non-null
            // because AddStdVariableRef always assigns it.
            var vc = _iodd.ProfileBody.DeviceFunction.VariableCollection;
            var copiedVariableCollection = new VariableCollectionT();
            foreach (var variable in vc.Variable)
            {
                copiedVariableCollection.Variable.Add(CopyVariable(variable));
            }

            return copiedVariableCollection;
        }

        ProcessDataCollectionT CopyProcessDataCollection()
        {
            // Converts each process data entry with its optional condition and its optional input
            // and output items; a missing collection or array gives an empty result.
            var pdc = _iodd.ProfileBody.DeviceFunction.ProcessDataCollection;
            var copiedProcessDataCollection = new ProcessDataCollectionT();
            if (pdc?.ProcessData == null)
            {
                return copiedProcessDataCollection;
            }

            foreach (var pd in pdc.ProcessData)
            {
                var copiedPd = new ProcessDataT
                {
                    Id = pd.id
                };
                if (pd.Condition != null)
                {
                    copiedPd.Condition = new ConditionT
                    {
                        VariableId = pd.Condition.variableId
                    };
                    if (pd.Condition.subindexSpecified)
                    {
                        copiedPd.Condition.Subindex = pd.Condition.subindex;
                    }

                    copiedPd.Condition.Value = pd.Condition.value;
                }

                if (pd.ProcessDataIn != null)
                {
                    copiedPd.ProcessDataIn = CopyProcessDataItem(pd.ProcessDataIn);
                }

                if (pd.ProcessDataOut != null)
                {
                    copiedPd.ProcessDataOut = CopyProcessDataItem(pd.ProcessDataOut);
                }

                copiedProcessDataCollection.ProcessData.Add(copiedPd);
            }

            return copiedProcessDataCollection;
        }

        ProcessDataItemT CopyProcessDataItem(IODD_Classes.ProcessDataItemT source)
        {
            // An inline datatype is converted in full, while a datatype reference keeps only its
            // id; bit length and name are copied in both cases.
            var item = new ProcessDataItemT
            {
                Id = source.id,
                BitLength = source.bitLength
            };
            if (source.Item is IODD_Classes.DatatypeT dt)
            {
                item.Item = CopyDatatype(dt);
            }

            if (source.Item is IODD_Classes.DatatypeRefT dtRef)
            {
                item.Item = new DatatypeRefT(dtRef.datatypeId);
            }

            item.Name = CopyTextRef(source.Name);
            return item;
        }

        VariableT CopyVariable(IODD_Classes.VariableCollectionTVariable source)
        {
            // Converts one variable. Its item is either converted in full or kept as a reference
            // by id, and each RecordItemInfo contributes only its subindex and default value.
            var variable = new VariableT
            {
                Index = source.index,
                DefaultValue = source.defaultValue,
                Id = source.id,
                AccessRights = CopyAccessRight(source.accessRights),
                Dynamic = source.dynamic
            };

            if (source.Item is IODD_Classes.DatatypeT dt)
            {
                variable.Item = CopyDatatype(dt);
            }

            if (source.Item is IODD_Classes.DatatypeRefT dtRef)
            {
                variable.Item = new DatatypeRefT(dtRef.datatypeId);
            }
            if (source.RecordItemInfo != null)
            {
                foreach (var ri in source.RecordItemInfo)
                {
                    var item = new RecordItemInfoT()
                    {
                        Subindex = ri.subindex,
                        DefaultValue = ri.defaultValue
                    };

                    variable.RecordItemInfo.Add(item);
                }
            }

            variable.Name = CopyTextRef(source.Name);
            variable.Description = CopyTextRef(source.Description);
            return variable;
        }

        DatatypeT CopyDatatype(IODD_Classes.DatatypeT dt)
        {
            // Converts a schema datatype by testing its runtime class in turn and returning at the
            // first match; a class with no match throws ArgumentException naming the class. The
            // value items of integer, unsigned, float and boolean types go through CopyValueItem.
            if (dt is IODD_Classes.IntegerT integerT)
            {
                var copiedInteger =
                    new IntegerT
                    {
                        Id = integerT.id,
                        BitLength = integerT.bitLength
                    };
                if (integerT.Items != null)
                {
                    foreach (var dtItem in integerT.Items)
                    {
                        copiedInteger.Items.Add(CopyValueItem(dtItem));
                    }
                }

                return copiedInteger;
            }

            if (dt is IODD_Classes.UIntegerT uintegerT)
            {
                var copiedUInteger =
                    new UIntegerT
                    {
                        Id = uintegerT.id,
                        BitLength = uintegerT.bitLength
                    };
                if (uintegerT.Items != null)
                {
                    foreach (var dtItem in uintegerT.Items)
                    {
                        copiedUInteger.Items.Add(CopyValueItem(dtItem));
                    }
                }

                return copiedUInteger;
            }

            if (dt is IODD_Classes.Float32T floatT)
            {
                var copiedFloat32 =
                    new Float32T
                    {
                        Id = floatT.id,
                    };
                if (floatT.Items != null)
                {
                    foreach (var dtItem in floatT.Items)
                    {
                        copiedFloat32.Items.Add(CopyValueItem(dtItem));
                    }
                }

                return copiedFloat32;
            }

            if (dt is IODD_Classes.BooleanT booleanT)
            {
                var copiedBoolean =
                    new BooleanT
                    {
                        Id = booleanT.id
                    };
                if (booleanT.SingleValue != null)
                {
                    foreach (var dtItem in booleanT.SingleValue)
                    {
                        copiedBoolean.SingleValue.Add(CopyValueItem(dtItem) as BooleanValueT);
                    }
                }

                return copiedBoolean;
            }

            if (dt is IODD_Classes.OctetStringT octetstringT)
            {
                var copiedOctetString =
                    new OctetStringT
                    {
                        Id = octetstringT.id,
                        FixedLength = octetstringT.fixedLength
                    };
                return copiedOctetString;
            }

            if (dt is IODD_Classes.StringT stringT)
            {
                var copiedString =
                    new StringT
                    {
                        Id = stringT.id,
                        FixedLength = stringT.fixedLength
                    };
                // Only USASCII is kept as such; any other encoding value becomes UTF8.
                if (stringT.encoding == IODD_Classes.CharacterEncodingT.USASCII)
                {
                    copiedString.Encoding = CharacterEncodingT.USASCII;
                }
                else
                {
                    copiedString.Encoding = CharacterEncodingT.UTF8;
                }

                return copiedString;
            }

            if (dt is IODD_Classes.TimeT timeT)
            {
                var copiedTime = new TimeT
                {
                    Id = timeT.id
                };
                return copiedTime;
            }

            if (dt is IODD_Classes.TimeSpanT timeSpanT)
            {
                var copiedTime = new TimeSpanT
                {
                    Id = timeSpanT.id
                };
                return copiedTime;
            }

            if (dt is IODD_Classes.ArrayT arrayT)
            {
                var copiedArray =
                    new ArrayT
                    {
                        Id = arrayT.id,
                        SubindexAccessSupported = arrayT.subindexAccessSupported,
                        Count = arrayT.count
                    };
                // The element is converted in full when it is a simple datatype, or kept as a
                // reference by id.
                if (arrayT.Item is IODD_Classes.SimpleDatatypeT simpleDt)
                {
                    copiedArray.Item = CopyDatatype(simpleDt);
                }

                if (arrayT.Item is IODD_Classes.DatatypeRefT dtRef)
                {
                    copiedArray.Item = new DatatypeRefT(dtRef.datatypeId);
                }

                return copiedArray;
            }

            if (dt is IODD_Classes.RecordT recordT)
            {
                var copiedRecord =
                    new RecordT
                    {
                        Id = recordT.id,
                        SubindexAccessSupported = recordT.subindexAccessSupported,
                        BitLength = recordT.bitLength
                    };
                foreach (var item in recordT.RecordItem)
                {
                    // DefaultValue is set only for items that AddStdVariableRef wrapped as
                    // DefaultedRecordItemT; other items get null.
                    var ri = new RecordItemT()
                    {
                        Subindex = item.subindex,
                        BitOffset = item.bitOffset,
                        DefaultValue = (item as DefaultedRecordItemT)?.DefaultValue
                    };
                    if (item.accessRightRestrictionSpecified)
                    {
                        ri.AccessRightRestriction = CopyAccessRight(item.accessRightRestriction);
                    }

                    if (item.Item is IODD_Classes.SimpleDatatypeT simpleDt)
                    {
                        ri.Item = CopyDatatype(simpleDt);
                    }

                    if (item.Item is IODD_Classes.DatatypeRefT dtRef)
                    {
                        ri.Item = new DatatypeRefT(dtRef.datatypeId);
                    }

                    ri.Name = CopyTextRef(item.Name);
                    ri.Description = CopyTextRef(item.Description);

                    copiedRecord.RecordItem.Add(ri);
                }

                return copiedRecord;
            }

            // The union types are returned as new, empty generic instances.
            if (dt is IODD_Classes.ProcessDataInUnionT)
            {
                return new ProcessDataInUnionT();
            }

            if (dt is IODD_Classes.ProcessDataOutUnionT)
            {
                return new ProcessDataOutUnionT();
            }

            throw new ArgumentException("Could not copy datatype to generic format: " + dt.GetType().ToString());
        }

        AccessRightsT CopyAccessRight(IODD_Classes.AccessRightsT source)
        {
            // rw and wo map directly; every other value, ro included, becomes ro.
            switch (source)
            {
                case IODD_Classes.AccessRightsT.rw: return AccessRightsT.rw;
                case IODD_Classes.AccessRightsT.wo: return AccessRightsT.wo;
            }

            return AccessRightsT.ro;
        }

        AbstractValueT CopyValueItem(IODD_Classes.AbstractValueT item)
        {
            // Converts a single value or a value range into its generic counterpart, checking the
            // base kind first and then the concrete numeric or boolean type. Anything else throws
            // ArgumentException naming the type.
            if (item is IODD_Classes.SingleValueT)
            {
                if (item is IODD_Classes.IntegerValueT integerValue)
                {
                    return new IntegerValueT
                    {
                        Name = CopyTextRef(integerValue.Name),
                        Value = integerValue.value
                    };
                }

                if (item is IODD_Classes.UIntegerValueT uintegerValue)
                {
                    return new UIntegerValueT
                    {
                        Name = CopyTextRef(uintegerValue.Name),
                        Value = uintegerValue.value
                    };
                }

                if (item is IODD_Classes.Float32ValueT floatValue)
                {
                    return new Float32ValueT
                    {
                        Name = CopyTextRef(floatValue.Name),
                        Value = floatValue.value
                    };
                }

                if (item is IODD_Classes.BooleanValueT booleanValue)
                {
                    return new BooleanValueT
                    {
                        Name = CopyTextRef(booleanValue.Name),
                        Value = booleanValue.value
                    };
                }
            }

            if (item is IODD_Classes.ValueRangeT)
            {
                if (item is IODD_Classes.IntegerValueRangeT integerValue)
                {
                    return new IntegerValueRangeT
                    {
                        Name = CopyTextRef(integerValue.Name),
                        LowerValue = integerValue.lowerValue,
                        UpperValue = integerValue.upperValue
                    };
                }

                if (item is IODD_Classes.UIntegerValueRangeT uintegerValue)
                {
                    return new UIntegerValueRangeT
                    {
                        Name = CopyTextRef(uintegerValue.Name),
                        LowerValue = uintegerValue.lowerValue,
                        UpperValue = uintegerValue.upperValue
                    };
                }

                if (item is IODD_Classes.Float32ValueRangeT floatValue)
                {
                    return new Float32ValueRangeT
                    {
                        Name = CopyTextRef(floatValue.Name),
                        LowerValue = floatValue.lowerValue,
                        UpperValue = floatValue.upperValue
                    };
                }
            }

            throw new ArgumentException("Can not copy ValueItem to generic: " + item.GetType().ToString());
        }

        TextRefT CopyTextRef(IODD_Classes.TextRefT source)
        {
            // Returns null for null so optional texts stay absent; otherwise returns a new
            // reference with the same textId.
            if (source == null)
            {
                return null;
            }

            return new TextRefT(source.textId);
        }
    }
}
