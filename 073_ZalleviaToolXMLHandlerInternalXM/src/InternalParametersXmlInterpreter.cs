/*
 * Turns internal parameters XML text into typed descriptions of data types, physical quantities
 * and parameters. The constructor loads the text through an InternalXmlImporter and the given
 * schema validator, then builds three lists in a fixed order: data types, then the file's physical
 * quantities, then parameters. That order matters because each parameter looks up its data type in
 * the first list and its physical quantity in the second, together with any quantities supplied by
 * the optional merger. A parameter's default, minimum and maximum start from its CLR type's zero
 * and extremes, and texts from the file replace them when they parse. A typed
 * InternalParameterInfo<T> is then chosen by the data type's CLR Type, and dictionary types are
 * built recursively from their key and value types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter
{
    /// <summary>
    /// All work happens in the constructor. The three list properties have private setters and are
    /// assigned only there, so an instance is a finished snapshot of one XML text.
    /// </summary>
    public class InternalParametersXmlInterpreter
    {
        /// <summary>
        /// Optional source of extra physical quantities. It may be null, and
        /// ParseAllInternalParameters then matches parameters only against the quantities read from
        /// the file.
        /// </summary>
        private readonly IDeviceXmlInterpreterMerger _deviceXmlInterpreterMerger;
        /// <summary>
        /// Holds the loaded document. It is assigned and loaded in the constructor before any of
        /// the Parse methods read it.
        /// </summary>
        private InternalXmlImporter _importer;

        public InternalParametersXmlInterpreter(string text, IDeviceXmlInterpreterMerger deviceXmlInterpreterMerger, IInternalSchemaValidator schemaValidator)
        {
            _deviceXmlInterpreterMerger = deviceXmlInterpreterMerger;

            _importer = new InternalXmlImporter();
            // Loading does not throw here for a bad document. The importer records the outcome in
            // FileNotParsable, which is checked on the next line.
            _importer.LoadDeviceDataDefinitionFromString(text, schemaValidator);
            // When the importer flags the text as unparsable, construction stops with
            // InvalidOperationException, and none of the lists is built.
            if (_importer.FileNotParsable)
            {
                throw new InvalidOperationException("The internal XML file could not be parsed.");
            }
            // Must run first. ParseAllInternalParameters resolves every parameter's DataTypeClass
            // against DataTypesList, and dictionary types resolve their key and value types inside
            // the same list.
            DataTypesList = ParseAllDataTypes();
            // Must run before the parameters are parsed, because ParseAllInternalParameters copies
            // this list into the pool that each parameter's physical quantity symbol is matched
            // against.
            InternalPhysicalQuantityList = ParseAllInternalPhysicalQuantities();
            // Runs last, because it reads both DataTypesList and InternalPhysicalQuantityList.
            InternalParametersList = ParseAllInternalParameters();
        }

        public List<IPhysicalQuantity> InternalPhysicalQuantityList { get; private set; }

        public List<IInternalParameterInfo> InternalParametersList { get; private set; }

        public List<InternalDataTypeDefinition> DataTypesList { get; private set; }

        /// <summary>
        /// Builds one typed parameter description per parameter entry in the file. Entries whose
        /// data type has no matching CLR branch are dropped, and a missing data type aborts the
        /// whole construction.
        /// </summary>
        private List<IInternalParameterInfo> ParseAllInternalParameters()
        {
            var internalParameters = new List<IInternalParameterInfo>();
            var physicalQuantities = new List<IPhysicalQuantity>();
            // Merged quantities are added before the file's own quantities. Because
            // CreateInternalParameterInfo takes the first quantity whose XmlSymbol equals the
            // parameter's symbol, a merged quantity wins over a file quantity with the same
            // symbol.
            var mergedPhysicalQuantities = _deviceXmlInterpreterMerger?.GetMergedPhysicalQuantities();
            if (mergedPhysicalQuantities != null)
            {
                physicalQuantities.AddRange(mergedPhysicalQuantities);
            }
            if (InternalPhysicalQuantityList != null)
            {
                physicalQuantities.AddRange(InternalPhysicalQuantityList);
            }

            // Get Internal Parameters from Internal file
            var fileInternalParameters = _importer?.GetInternalParameters();
            if (fileInternalParameters != null)
            {
                foreach (var internalFileParameter in fileInternalParameters)
                {
                    // First throws InvalidOperationException when no data type has a Name equal to
                    // the parameter's DataTypeClass, so one dangling reference makes the
                    // constructor fail instead of skipping that parameter.
                    var internalDataTypeDefinition = DataTypesList.First(x => x.Name == internalFileParameter.DataTypeClass);
                    // Passing false makes the default, minimum, maximum and maximum text length
                    // come from the file parameter itself rather than from caller-supplied texts.
                    var internalParameterInfo = GetFullyFilledInternalParameterInfo(internalDataTypeDefinition, internalFileParameter, physicalQuantities, false);
                    // The result is null when the data type's CLR Type matches no branch in
                    // CreateInternalParameterInfo. Examples are a "char" class, a class name that
                    // Type.GetType could not resolve, or a dictionary-typed definition that is not
                    // an InternalDictionaryDefinition. Such parameters are left out of the list.
                    if (internalParameterInfo != null)
                    {
                        internalParameters.Add(internalParameterInfo);
                    }
                }
            }

            return internalParameters;
        }

        /// <summary>
        /// Copies each physical quantity of the file, with its units, into InternalPhysicalQuantity
        /// objects. It returns an empty list when the importer yields none.
        /// </summary>
        private List<IPhysicalQuantity> ParseAllInternalPhysicalQuantities()
        {
            var internalPhysicalQuantityList = new List<IPhysicalQuantity>();
            // Get PQ from Internal file
            var fileInternalPQ = _importer?.GetInternalPhysicalQuantities();
            if (fileInternalPQ != null)
            {
                foreach (var fileInternalPhysicalQuantity in fileInternalPQ)
                {
                    // Null entries in the importer's array are skipped rather than turned into
                    // empty quantities.
                    if (fileInternalPhysicalQuantity != null)
                    {
                        var physicalUnitDefinitions = new List<PhysicalUnitDefinition>();
                        // A quantity without a unit array still gets added, with an empty unit
                        // list.
                        if (fileInternalPhysicalQuantity.InternalPhysicalUnit != null)
                        {
                            foreach (var fileInternalPhysicalUnit in fileInternalPhysicalQuantity.InternalPhysicalUnit)
                            {
                                physicalUnitDefinitions.Add(new PhysicalUnitDefinition(
                                    fileInternalPhysicalUnit.Id,
                                    fileInternalPhysicalUnit.Name,
                                    fileInternalPhysicalUnit.Symbol
                                ));
                            }
                        }
                        internalPhysicalQuantityList.Add(new InternalPhysicalQuantity(
                            fileInternalPhysicalQuantity.Id,
                            fileInternalPhysicalQuantity.Name,
                            fileInternalPhysicalQuantity.Symbol,
                            physicalUnitDefinitions
                        ));
                    }
                }
            }
            return internalPhysicalQuantityList;
        }

        /// <summary>
        /// Gives the starting default for a data type. Each value is boxed as exactly the
        /// parameter's CLR type, for example (long)0 and not 0. The later unboxing casts such as
        /// (long)objectDefault in CreateInternalParameterInfo need this, because they throw when
        /// the boxed type differs.
        /// </summary>
        private static object DefaultValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(bool))
            {
                return false;
            }

            if (type.Type == typeof(byte))
            {
                return (byte)0;
            }

            if (type.Type == typeof(sbyte))
            {
                return (sbyte)0;
            }

            if (type.Type == typeof(short))
            {
                return (short)0;
            }

            if (type.Type == typeof(ushort))
            {
                return (ushort)0;
            }

            if (type.Type == typeof(int))
            {
                return 0;
            }

            if (type.Type == typeof(uint))
            {
                return (uint)0;
            }

            if (type.Type == typeof(long))
            {
                return (long)0;
            }

            if (type.Type == typeof(ulong))
            {
                return (ulong)0;
            }

            if (type.Type == typeof(float))
            {
                return (float)0;
            }

            if (type.Type == typeof(double))
            {
                return (double)0;
            }

            // Strings default to empty, not null, so a string parameter without a parsable default
            // still gets a non-null value.
            if (type.Type == typeof(string))
            {
                return string.Empty;
            }

            // EnumEntry, dictionary and char types, as well as types that could not be resolved,
            // get no built-in default. For enums, CreateInternalParameterInfo replaces this null
            // with the entry named by the file's Default.
            return null;
        }

        /// <summary>
        /// Gives the upper bound used when the file names no maximum. There is no bool or string
        /// branch, so both get null. The bool constructor call passes the literal true instead, and
        /// a string parameter keeps a null maximum unless a maximum text is given.
        /// </summary>
        private static object MaxValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(byte))
            {
                return byte.MaxValue;
            }

            if (type.Type == typeof(sbyte))
            {
                return sbyte.MaxValue;
            }

            if (type.Type == typeof(short))
            {
                return short.MaxValue;
            }

            if (type.Type == typeof(ushort))
            {
                return ushort.MaxValue;
            }

            if (type.Type == typeof(int))
            {
                return int.MaxValue;
            }

            if (type.Type == typeof(uint))
            {
                return uint.MaxValue;
            }

            if (type.Type == typeof(long))
            {
                return long.MaxValue;
            }

            if (type.Type == typeof(ulong))
            {
                return ulong.MaxValue;
            }

            if (type.Type == typeof(float))
            {
                // float.MaxValue and double.MaxValue are the largest finite values, not infinity.
                return float.MaxValue;
            }

            if (type.Type == typeof(double))
            {
                return double.MaxValue;
            }

            return null;
        }

        /// <summary>
        /// Gives the lower bound used when the file names no minimum. The branches mirror
        /// MaxValueOfTypeDefinition, including null for bool and string.
        /// </summary>
        private static object MinValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(byte))
            {
                return byte.MinValue;
            }

            if (type.Type == typeof(sbyte))
            {
                return sbyte.MinValue;
            }

            if (type.Type == typeof(short))
            {
                return short.MinValue;
            }

            if (type.Type == typeof(ushort))
            {
                return ushort.MinValue;
            }

            if (type.Type == typeof(int))
            {
                return int.MinValue;
            }

            if (type.Type == typeof(uint))
            {
                return uint.MinValue;
            }

            if (type.Type == typeof(long))
            {
                return long.MinValue;
            }

            // For unsigned types the minimum is 0, so ushort, uint and ulong all fall back to a
            // lower bound of zero.
            if (type.Type == typeof(ulong))
            {
                return ulong.MinValue;
            }

            if (type.Type == typeof(float))
            {
                // float.MinValue and double.MinValue are the most negative finite values, not the
                // smallest positive ones.
                return float.MinValue;
            }

            if (type.Type == typeof(double))
            {
                return double.MinValue;
            }

            return null;
        }

        /// <summary>
        /// Computes a parameter's default, minimum and maximum, then hands them to
        /// CreateInternalParameterInfo. It is called once per file parameter and, for dictionaries,
        /// once more each for the key and the value type.
        /// </summary>
        private static IInternalParameterInfo GetFullyFilledInternalParameterInfo(
            InternalDataTypeDefinition internalDataTypeDefinition, InternalFileInternalParameter internalFileParameter,
            IReadOnlyList<IPhysicalQuantity> physicalQuantities, bool differentExtrema,
            uint? maxStringLength = default, string defaultValueText = default, 
            string minimumValueText = default, string maximumValueText = default)
        {
            // include defaults from the XML
            var objectDefault = DefaultValueOfTypeDefinition(internalDataTypeDefinition);
            var objectMinimum = MinValueOfTypeDefinition(internalDataTypeDefinition);
            var objectMaximum = MaxValueOfTypeDefinition(internalDataTypeDefinition);
            // True only for the recursive dictionary key and value calls. The values are then
            // parsed from the dictionary's own key or value texts, but only when the outer file
            // parameter has the matching Default, Minimum or Maximum set.
            if (differentExtrema)
            {
                if (internalFileParameter.Default != null)
                {
                    // ParseValue returns the type's built-in value whenever the text does not
                    // parse. For example, a null defaultValueText for an int leaves objectDefault
                    // at 0.
                    objectDefault = ParseValue(internalDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, defaultValueText), objectDefault);
                }

                if (internalFileParameter.Minimum != null)
                {
                    objectMinimum = ParseValue(internalDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, minimumValueText), objectMinimum);
                }

                if (internalFileParameter.Maximum != null)
                {
                    objectMaximum = ParseValue(internalDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, maximumValueText), objectMaximum);
                }
            }
            else
            {
                // File mode takes the value texts straight from the parameter element. Every text
                // is parsed as decimal.
                if (internalFileParameter.Default != null)
                {
                    objectDefault = ParseValue(internalDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, internalFileParameter.Default), objectDefault);
                }

                if (internalFileParameter.Minimum != null)
                {
                    objectMinimum = ParseValue(internalDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, internalFileParameter.Minimum), objectMinimum);
                }

                if (internalFileParameter.Maximum != null)
                {
                    objectMaximum = ParseValue(internalDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, internalFileParameter.Maximum), objectMaximum);
                }

                // The text length limit comes from the file only when its Specified flag is set.
                // In dictionary mode the limit is the one the caller passed in.
                if (internalFileParameter.MaxTextLengthSpecified)
                {
                    maxStringLength = internalFileParameter.MaxTextLength;
                }
            }

            IInternalParameterInfo item = null;
            // When no limit was found, uint.MaxValue is used, which in practice means the string
            // length is unbounded.
            item = CreateInternalParameterInfo(internalDataTypeDefinition, item, internalFileParameter, objectDefault,
                objectMinimum, objectMaximum, maxStringLength ?? uint.MaxValue, physicalQuantities);

            return item;
        }


        /// <summary>
        /// Returns the parsed value only when parsing succeeds with a non-null result. Otherwise it
        /// returns oldValue unchanged. For a byte, "300" fails the range check and the previous
        /// value is kept, and so does an enum name that matches no entry.
        /// </summary>
        private static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            if (StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out var defaultValue))
            {
                if (defaultValue != null)
                {
                    oldValue = defaultValue;
                }
            }

            return oldValue;
        }

        /// <summary>
        /// Parses text into a boxed value of the data type's exact CLR type. Integers and
        /// floating-point types use the invariant culture, so the decimal separator is always "."
        /// whatever the machine's locale. It returns false for any CLR type without a branch.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                // bool.TryParse accepts "true" and "false" in any letter case, with surrounding
                // whitespace, and rejects "1" and "0".
                var result = bool.TryParse(text, out var valueResult);
                value = valueResult;
                return result;
            }

            if (type.Type == typeof(byte))
            {
                byte valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = byte.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    // NumberStyles.Any allows leading and trailing whitespace, signs, thousands
                    // separators, a decimal point and an exponent. For example, "1,000" parses to
                    // 1000, while a value outside the type's range fails.
                    result = byte.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                // On failure TryParse leaves 0 in valueResult, but the returned false makes
                // ParseValue ignore it.
                value = valueResult;
                return result;
            }

            if (type.Type == typeof(sbyte))
            {
                sbyte valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = sbyte.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = sbyte.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(short))
            {
                short valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = short.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = short.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(ushort))
            {
                ushort valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = ushort.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = ushort.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(int))
            {
                int valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = int.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = int.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(uint))
            {
                uint valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = uint.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = uint.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(long))
            {
                long valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = long.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = long.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(ulong))
            {
                ulong valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = ulong.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = ulong.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(float))
            {
                float valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = float.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = float.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            if (type.Type == typeof(double))
            {
                double valueResult;
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = double.TryParse(text,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }
                else
                {
                    result = double.TryParse(text,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out valueResult);
                }

                value = valueResult;
                return result;
            }

            // Any text is accepted as a string, including null. ParseValue then discards a null
            // result and keeps the previous value, which is string.Empty by default.
            if (type.Type == typeof(string))
            {
                value = text;
                return true;
            }

            // Enum text is matched by entry name. Only a definition that is an EnumDefinition
            // takes this branch, and any other definition falls through to the false result.
            if (type.Type == typeof(EnumEntry) && type is EnumDefinition definition)
            {
                // The name comparison is case-sensitive. No match yields null, which ParseValue
                // ignores, and two entries with the same name make SingleOrDefault throw
                // InvalidOperationException. The result is reported as success even when no entry
                // matched.
                value = definition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(text));
                return true;
            }

            // Reached for dictionary heads, char and unresolved types, so ParseValue keeps the old
            // value for all of them.
            value = null;
            return false;
        }


        /// <summary>
        /// Chooses the InternalParameterInfo&lt;T&gt; type from the data type's CLR Type and
        /// unboxes the prepared values into it. The incoming item argument is not read, only
        /// overwritten. When no branch matches, null is returned, which callers treat as an
        /// unsupported parameter.
        /// </summary>
        private static IInternalParameterInfo CreateInternalParameterInfo(
            InternalDataTypeDefinition internalDataTypeDefinition,
            IInternalParameterInfo item, InternalFileInternalParameter internalFileParameter,
            object objectDefault, object objectMinimum, object objectMaximum, uint maxStringLength,
            IReadOnlyList<IPhysicalQuantity> physicalQuantities)
        {
            if (internalDataTypeDefinition.Type == typeof(bool))
            {
                // Every branch shares the same rules. DoNotPersist counts only when it is both set
                // and marked as specified, and the physical quantity is the first one in the pool
                // whose XmlSymbol equals the parameter's symbol, or null. bool has no minimum or
                // maximum values, so false and true are passed as the range.
                item = new InternalParameterInfo<bool>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (bool)objectDefault,
                        false,
                        true
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(byte))
            {
                // These casts unbox, so objectDefault, objectMinimum and objectMaximum must hold a
                // byte exactly. That holds because both the built-in values and StringTryParseTo
                // box with the data type's own CLR type.
                item = new InternalParameterInfo<byte>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (byte)objectDefault,
                        (byte)objectMinimum,
                        (byte)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(sbyte))
            {
                item = new InternalParameterInfo<sbyte>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (sbyte)objectDefault,
                        (sbyte)objectMinimum,
                        (sbyte)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(short))
            {
                item = new InternalParameterInfo<short>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (short)objectDefault,
                        (short)objectMinimum,
                        (short)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(ushort))
            {
                item = new InternalParameterInfo<ushort>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (ushort)objectDefault,
                        (ushort)objectMinimum,
                        (ushort)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(int))
            {
                item = new InternalParameterInfo<int>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (int)objectDefault,
                        (int)objectMinimum,
                        (int)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(uint))
            {
                item = new InternalParameterInfo<uint>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (uint)objectDefault,
                        (uint)objectMinimum,
                        (uint)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(long))
            {
                item = new InternalParameterInfo<long>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (long)objectDefault,
                        (long)objectMinimum,
                        (long)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(ulong))
            {
                item = new InternalParameterInfo<ulong>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (ulong)objectDefault,
                        (ulong)objectMinimum,
                        (ulong)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(float))
            {
                item = new InternalParameterInfo<float>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (float)objectDefault,
                        (float)objectMinimum,
                        (float)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(double))
            {
                item = new InternalParameterInfo<double>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        (double)objectDefault,
                        (double)objectMinimum,
                        (double)objectMaximum
                    );
            }
            else if (internalDataTypeDefinition.Type == typeof(string))
            {
                // Only the string branch passes maxStringLength. Its minimum and maximum are null
                // unless the file gave texts, because the extremum helpers have no string branch.
                item = new InternalParameterInfo<string>(
                    CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                    internalFileParameter.Name,
                    internalFileParameter.Description,
                    internalDataTypeDefinition,
                    internalFileParameter.IsUserReadable,
                    internalFileParameter.IsUserWritable,
                    (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                    physicalQuantities?.FirstOrDefault(x =>
                        Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                    (string)objectDefault,
                    (string)objectMinimum,
                    (string)objectMaximum,
                    maxStringLength
                );
            }
            else if (internalDataTypeDefinition.Type == typeof(EnumEntry))
            {
                // Enum parameters carry their allowed entries instead of a numeric range. The
                // default, minimum and maximum are looked up by name here, which replaces whatever
                // the generic parsing produced.
                var enumDefinition = internalDataTypeDefinition as InternalEnumDefinition;
                IEnumerable<EnumEntry> possibilities = null;
                // The entry list, and the lookup by name, are built only when the file parameter
                // names a default. Without one, possibilities stays null, and objectDefault stays
                // as computed before, which is null unless the generic parse matched an entry.
                if (internalFileParameter.Default != null)
                {
                    if (enumDefinition != null)
                    {
                        possibilities = enumDefinition.EnumPossibilities;
                        // FirstOrDefault yields null for a name without a matching entry. A
                        // missing minimum or maximum therefore leaves that side of the range open.
                        objectDefault = enumDefinition.EnumPossibilities.FirstOrDefault(x => x.Name == internalFileParameter.Default);
                        objectMaximum = enumDefinition.EnumPossibilities.FirstOrDefault(x => x.Name == internalFileParameter.Maximum);
                        objectMinimum = enumDefinition.EnumPossibilities.FirstOrDefault(x => x.Name == internalFileParameter.Minimum);
                        // The range is inclusive and uses entry Index. Take entries with Index 0
                        // to 4, a minimum whose Index is 1 and a maximum whose Index is 3: the
                        // allowed list is entries 1, 2 and 3.
                        if (objectMinimum != null)
                        {
                            possibilities = possibilities.Where(x => x.Index >= ((EnumEntry)objectMinimum).Index);
                        }

                        if (objectMaximum != null)
                        {
                            possibilities = possibilities.Where(x => x.Index <= ((EnumEntry)objectMaximum).Index);
                        }
                    }
                }


                // The Where filters are deferred, and ToList here evaluates them once, so the
                // parameter receives a fixed list.
                item = new InternalParameterInfo<EnumEntry>(
                    CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                    internalFileParameter.Name,
                    internalFileParameter.Description,
                    internalDataTypeDefinition,
                    internalFileParameter.IsUserReadable,
                    internalFileParameter.IsUserWritable,
                    (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                    physicalQuantities?.FirstOrDefault(x =>
                        Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                    (EnumEntry)objectDefault,
                    possibilities: possibilities?.ToList()
                );
            }
            else if (internalDataTypeDefinition.Type == typeof(IDictionaryListHead))
            {
                // A dictionary-typed definition of any other class matches nothing here, so item
                // stays null and the parameter is dropped by ParseAllInternalParameters.
                if (internalDataTypeDefinition is InternalDictionaryDefinition dictionary)
                {
                    // Builds the closed generic InternalDictionaryListHead<TKey, TValue> from the
                    // CLR types of the key and value definitions resolved in ParseAllDataTypes.
                    var typeDictionaryList =
                        typeof(InternalDictionaryListHead<,>).MakeGenericType(dictionary.KeyDataTypeDefinition.Type,
                            dictionary.ValueDataTypeDefinition.Type);
                    // The constructor is found by reflection from the argument list of the
                    // definition, the key parameter info and the value parameter info. The key and
                    // value infos come from recursive calls in dictionary mode, so their defaults
                    // and bounds are parsed from the dictionary definition's key and value texts.
                    var dictionaryListHead = Activator.CreateInstance(typeDictionaryList,
                        dictionary,
                        GetFullyFilledInternalParameterInfo((InternalDataTypeDefinition) dictionary.KeyDataTypeDefinition,
                            internalFileParameter, physicalQuantities, true, dictionary.KeyStringMaxLength, dictionary.KeyDefaultText,
                            dictionary.KeyMinimumText, dictionary.KeyMaximumText),
                        GetFullyFilledInternalParameterInfo((InternalDataTypeDefinition)dictionary.ValueDataTypeDefinition,
                            internalFileParameter, physicalQuantities, true, dictionary.ValueStringMaxLength, dictionary.ValueDefaultText,
                            dictionary.ValueMinimumText, dictionary.ValueMaximumText)
                    ) as IDictionaryListHead;
                    // The key's default starts at the key type's built-in default. The
                    // dictionary's KeyDefaultText replaces it only when the parameter element
                    // itself has a Default.
                    var keyDefaultValue = DefaultValueOfTypeDefinition(dictionary.KeyDataTypeDefinition);
                    if (internalFileParameter.Default != null)
                    {
                        keyDefaultValue = ParseValue(dictionary.KeyDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, dictionary.KeyDefaultText), objectDefault);
                    }
                    // ReSharper disable once PossibleNullReferenceException
                    dictionaryListHead.ObjectKeyValue = keyDefaultValue;
                    // The minimum and maximum heads are clones of the default head that differ
                    // only in the key value assigned to them. The parameter's range is therefore
                    // expressed as three list heads.
                    var minimumDictionaryListHead = (IDictionaryListHead)dictionaryListHead.CloneObject();
                    var keyMinimumValue = MinValueOfTypeDefinition(dictionary.KeyDataTypeDefinition);
                    if (internalFileParameter.Minimum != null)
                    {
                        keyMinimumValue = ParseValue(dictionary.KeyDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, dictionary.KeyMinimumText), objectMinimum);
                    }
                    // ReSharper disable once PossibleNullReferenceException
                    minimumDictionaryListHead.ObjectKeyValue = keyMinimumValue;
                    var maximumDictionaryListHead = (IDictionaryListHead)dictionaryListHead.CloneObject();
                    var keyMaximumValue = MaxValueOfTypeDefinition(dictionary.KeyDataTypeDefinition);
                    if (internalFileParameter.Maximum != null)
                    {
                        keyMaximumValue = ParseValue(dictionary.KeyDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, dictionary.KeyMaximumText), objectMaximum);
                    }
                    // ReSharper disable once PossibleNullReferenceException
                    maximumDictionaryListHead.ObjectKeyValue = keyMaximumValue;

                    // A dictionary parameter is described by three list heads: the default head,
                    // plus the heads holding the minimum and maximum key.
                    item = new InternalParameterInfo<IDictionaryListHead>(
                        CreateInternalParameterAddress(internalDataTypeDefinition, internalFileParameter),
                        internalFileParameter.Name,
                        internalFileParameter.Description,
                        internalDataTypeDefinition,
                        internalFileParameter.IsUserReadable,
                        internalFileParameter.IsUserWritable,
                        (internalFileParameter.DoNotPersist && internalFileParameter.DoNotPersistSpecified),
                        physicalQuantities?.FirstOrDefault(x =>
                            Equals(x.XmlSymbol, internalFileParameter.PhysicalQuantitySymbol)),
                        dictionaryListHead,
                        minimumDictionaryListHead,
                        maximumDictionaryListHead
                    );
                }
            }

            return item;
        }

        /// <summary>
        /// The address combines the CLR type's short name with the parameter's Id. For example, an
        /// int parameter with Id 7 becomes ("Int32", 7), and every dictionary parameter uses
        /// "IDictionaryListHead" as its type name.
        /// </summary>
        private static InternalParameterAddress CreateInternalParameterAddress(
            InternalDataTypeDefinition internalDataTypeDefinition, InternalFileInternalParameter internalFileParameter)
        {
            return new InternalParameterAddress(internalDataTypeDefinition.Type.Name, internalFileParameter.Id);
        }

        /// <summary>
        /// Builds every data type definition in two passes. Plain and enum types go first, and
        /// dictionaries follow, because a dictionary refers to its key and value types by name and
        /// those must already be in the list.
        /// </summary>
        private List<InternalDataTypeDefinition> ParseAllDataTypes()
        {
            var parsedDataTypeList = new List<InternalDataTypeDefinition>();

            var fileDataTypes = _importer?.GetDataTypes();
            if (fileDataTypes != null)
            {
                //avoid hazardous parsing
                foreach (var fileDataType in fileDataTypes.Where(x => x.Dictionary == null))
                {
                    // Any data type with at least one enum value becomes an enum definition,
                    // whatever its Class says. An empty or missing value list makes it a plain
                    // type.
                    if (fileDataType.EnumValueList != null && fileDataType.EnumValueList.Length > 0)
                    {
                        var possibilities = new List<EnumEntry>();
                        // The same possibilities list is given to the definition and to every
                        // entry, and it is filled after both exist, so each entry can refer to its
                        // siblings and to its owning definition.
                        var definition = new InternalEnumDefinition(possibilities, fileDataType.Id, fileDataType.Class);
                        foreach (var fileDataTypeEnumValue in fileDataType.EnumValueList)
                        {
                            // The file's enum value Id is converted to int and becomes the entry
                            // Index, which is what the minimum and maximum filters in
                            // CreateInternalParameterInfo compare.
                            possibilities.Add(new EnumEntry((int) fileDataTypeEnumValue.Id, fileDataTypeEnumValue.Name,
                                possibilities, definition));
                        }

                        parsedDataTypeList.Add(definition);
                    }
                    else
                    {
                        var dataTypeString = fileDataType.Class;
                        // Maps the XML class name to a CLR type name. For example, "int" becomes
                        // "System.Int32".
                        var typeString = GetCSharpTypeString(dataTypeString);

                        // Type.GetType returns null for a name it cannot resolve. Such a
                        // definition has a null Type, and parameters using it produce no item.
                        parsedDataTypeList.Add(new InternalDataTypeDefinition(fileDataType.Id, fileDataType.Class,
                            Type.GetType(typeString)));
                    }
                }

                // Second pass for dictionaries. The key and value types are resolved against the
                // definitions from the first pass by comparing Name with the class string, so a
                // dictionary keyed by another dictionary does not resolve.
                foreach (var fileDataType in fileDataTypes.Where(x => x.Dictionary != null))
                {
                    // FirstOrDefault gives null when no definition from the first pass has that
                    // name, and the dictionary is created with a null key or value type.
                    var keyDataType = parsedDataTypeList.FirstOrDefault(x => x?.Name == fileDataType.Dictionary.Key.Class);
                    var valueDataType = parsedDataTypeList.FirstOrDefault(x => x?.Name == fileDataType.Dictionary.Value.Class);
                    // The texts for the key and value default, minimum and maximum are kept
                    // unparsed here. They are parsed later, per parameter, in
                    // GetFullyFilledInternalParameterInfo. A text length limit is stored only when
                    // it is marked as specified, and null otherwise.
                    var dictionary = new InternalDictionaryDefinition(fileDataType.Id,
                        fileDataType.Class, keyDataType, valueDataType,
                        fileDataType.Dictionary.Key.Default, fileDataType.Dictionary.Key.Minimum,
                        fileDataType.Dictionary.Key.Maximum,
                        fileDataType.Dictionary.Key.MaxTextLengthSpecified
                            ? fileDataType.Dictionary.Key.MaxTextLength
                            : default(uint?),
                        fileDataType.Dictionary.Value.Default, fileDataType.Dictionary.Value.Minimum,
                        fileDataType.Dictionary.Value.Maximum,
                        fileDataType.Dictionary.Value.MaxTextLengthSpecified
                            ? fileDataType.Dictionary.Value.MaxTextLength
                            : default(uint?));
                    parsedDataTypeList.Add(dictionary);
                }
            }


            return parsedDataTypeList;
        }

        /// <summary>
        /// Translates the C# keyword names used in the XML into full CLR type names that
        /// Type.GetType can resolve.
        /// </summary>
        private static string GetCSharpTypeString(string typeString)
        {
            if (typeString == "bool")
            {
                typeString = typeof(bool).FullName;
            }
            else if (typeString == "char")
            {
                // char resolves to System.Char, but no value helper or parameter branch handles
                // it, so char parameters yield no item.
                typeString = typeof(char).FullName;
            }
            else if (typeString == "byte")
            {
                typeString = typeof(byte).FullName;
            }
            else if (typeString == "sbyte")
            {
                typeString = typeof(sbyte).FullName;
            }
            else if (typeString == "short")
            {
                typeString = typeof(short).FullName;
            }
            else if (typeString == "ushort")
            {
                typeString = typeof(ushort).FullName;
            }
            else if (typeString == "int")
            {
                typeString = typeof(int).FullName;
            }
            else if (typeString == "uint")
            {
                typeString = typeof(uint).FullName;
            }
            else if (typeString == "long")
            {
                typeString = typeof(long).FullName;
            }
            else if (typeString == "ulong")
            {
                typeString = typeof(ulong).FullName;
            }
            else if (typeString == "float")
            {
                typeString = typeof(float).FullName;
            }
            else if (typeString == "double")
            {
                typeString = typeof(double).FullName;
            }
            else if (typeString == "string")
            {
                typeString = typeof(string).FullName;
            }
            else if (typeString == "password")
            {
                // "password" is stored as a plain string type, so password parameters are handled
                // exactly like string parameters.
                typeString = typeof(string).FullName;
            }

            // Any other name is returned unchanged, so a full CLR type name written in the XML is
            // passed on to Type.GetType as it stands.
            return typeString;
        }
    }
}
