/*
 * Writes a semicolon-separated table of internal parameter values into a StringWriter and reports
 * the file name, version, header set and plugin type through the base class overrides. The
 * constructor stores a callback that supplies the values, and AddContentTo pulls them only when
 * content is written. AddContentTo first runs the base implementation, then writes one header row
 * followed by one row per value holding its address, type, value and display text. The row layout
 * depends on the value's runtime type, and a union is written according to its selected member's
 * type. Dictionary list heads and values with no type are skipped, and any other unlisted type
 * aborts the write with a NotSupportedException.
 */
namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

    /// <summary>
    /// Provides functionality to handle the InternalParameters.csv
    /// </summary>
    public class OnlineSnapshotInternalCsvFileHandler : CsvFileVersionHandlerBase
    {
        /// <summary>
        /// Version of the file handler
        /// </summary>
        public const string FileVersion = "1.0";

        /// <summary>
        /// InternalParameters.csv
        /// </summary>
        public const string FilePath = "InternalParameters.csv";
        
        /// <summary>
        /// Format used for each line "Address;Type;Value;BindableValueText";
        /// </summary>
        private const string ToolValueLineFormat = "{0};{1};{2};{3}";

        /// <summary>
        /// Header text
        /// </summary>
        private const string AddressColumnHeader = "Address";

        /// <summary>
        /// Type text
        /// </summary>
        private const string TypeColumnHeader = "Type";

        /// <summary>
        /// Value text
        /// </summary>
        private const string ValueColumnHeader = "Value";

        /// <summary>
        /// BindableValueText text
        /// </summary>
        private const string BindableValueTextColumnHeader = "BindableValueText";

        /// <summary>
        /// Private Headers array
        /// </summary>
        private static readonly string[] _neededHeaders = new []
        {
            AddressColumnHeader, 
            TypeColumnHeader,
            ValueColumnHeader,
            BindableValueTextColumnHeader
        };

        /// <summary>
        /// Messenger instance
        /// </summary>
        private readonly IMessenger _messenger;

        /// <summary>
        /// Function that returns the list of internal parameters
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;

        /// <summary>
        /// Gets the file name
        /// </summary>
        public override string FileName => FilePath;

        /// <summary>
        /// Gets the needed header array
        /// </summary>
        public override string[] NeededHeaders => _neededHeaders;

        /// <summary>
        /// Gets the parse line errors
        /// </summary>
        public override IEnumerable<string> ParseLineErrors { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineSnapshotInternalCsvFileHandler"/> class.
        /// </summary>
        /// <param name="messenger">Current messenger</param>
        /// <param name="internalValueListCallback">Function to access internal parameters</param>
        /// <param name="pluginType">Current plugin type</param>
        public OnlineSnapshotInternalCsvFileHandler(IMessenger messenger, Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
        {
            _messenger = messenger;
            // Only the callback is kept, not its result, so the value list is fetched again on
            // every AddContentTo call and each write reflects the values current at that moment.
            _internalValueListCallback = internalValueListCallback;
            // PluginType is a getter-only auto-property, so this constructor is the only place it
            // can be set; it keeps whatever string the caller passes.
            PluginType = pluginType;
        }

        /// <summary>
        /// Gets the version of the file
        /// </summary>
        public override string Version => FileVersion;

        /// <summary>
        /// Gets the current (user-readable) plugin type
        /// </summary>
        public override string PluginType { get; }

        /// <summary>
        /// Adds the content of one of the CSV-files to the stream writer for the ZIP
        /// </summary>
        /// <param name="sw">The current stream writer</param>
        /// <param name="dataObject">The content to add</param>
        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            // The base content is written first, so anything it emits comes before the header row
            // below; dataObject is handed only to the base and is not read anywhere else in this
            // method.
            base.AddContentTo(sw, dataObject);

            // The callback is invoked once per call, and its sequence is enumerated once by the
            // loop below; a missing callback and a callback that returns null are handled the same
            // way.
            var toolValues = _internalValueListCallback?.Invoke();
            // With no value list, the method ends after the base content, so not even the header
            // row is written; an empty list instead produces the header row and no data rows.
            if (toolValues == null)
            {
                return;
            }

            // The header row is built with the same four-field format as the data rows, giving
            // "Address;Type;Value;BindableValueText" in the same column order as the needed
            // headers.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));
            // The header is already in the writer when enumeration starts, so an exception thrown
            // by a lazy sequence or by a row below leaves a partial table in the writer.
            foreach (var toolValue in toolValues)
            {
                // A value whose ValueType is null produces no row and raises no error.
                if (toolValue.ValueType != null)
                {
                    // Each type test is an exact match with typeof, so a derived type or a CLR
                    // enum type matches none of these branches and reaches the final else.
                    if (toolValue.ValueType == typeof(bool))
                    {
                        // The cast is an unbox, so OnlineObjectValue must hold a boxed value of
                        // exactly the ValueType type; any other boxed type throws
                        // InvalidCastException, and null throws NullReferenceException. A bool
                        // prints as "True" or "False".
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (bool)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(byte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (byte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(sbyte))
                    {
                        // Signed values keep their sign under the invariant culture, so an sbyte
                        // of -5 appears as "-5" in the Value column.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (sbyte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (short)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (ushort)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(int))
                    {
                        // The Type column holds Type.ToString(), the full type name. Worked
                        // example: an int of 42 with display text "42 rpm" gives the row
                        // "<address>;System.Int32;42;42 rpm".
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (int)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (uint)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (long)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ulong))
                    {
                        // Unsigned 64-bit values print in full without a sign, so the largest
                        // ulong appears as 18446744073709551615.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (ulong)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(float))
                    {
                        // InvariantCulture fixes the decimal separator to a dot, so a float of 1.5
                        // is written as "1.5" on every machine, including cultures that use a
                        // comma; this keeps it distinct from the semicolon field separator.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (float)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, (double)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(EnumEntry))
                    {
                        // Enum entries do not use ValueType in the Type column; it holds the data
                        // type definition's Type and XmlName joined by a colon, and the Value
                        // column holds the entry's Index rather than its name.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.DataTypeDefinition.Type + ":" + toolValue.DataTypeDefinition.XmlName, ((EnumEntry)toolValue.OnlineObjectValue).Index, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(string))
                    {
                        // Only the string rows pass their Value and BindableValueText cells
                        // through QuoteCell; the Address and Type cells, and the cells of every
                        // other row, are inserted as they are.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.ValueType, QuoteCell((string)toolValue.OnlineObjectValue), QuoteCell(toolValue.OnlineValueText)));
                    }
                    else if (toolValue.ValueType == typeof(UnionDefinition) && toolValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // For unions, the Type column shows the selected member's type rather than
                        // UnionDefinition. OnlineObjectValue is unboxed as that member type. A
                        // selected member whose type is not in this list writes
                        // no row and raises no error.
                        if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            // This branch is reached only when a union member is selected; the
                            // unbox again requires OnlineObjectValue to be boxed as exactly the
                            // selected member's type.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (bool)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (byte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (sbyte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (short)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (ushort)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (int)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            // As in the plain branches, the Type column prints the selected
                            // member's full type name, for example System.UInt32 for a uint
                            // member.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (uint)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (long)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (ulong)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (float)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (double)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // An enum union member uses the selected member definition's Type and
                            // XmlName, joined by a colon, for the Type column and writes the
                            // entry's Index as the value, as plain enum values do.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type + ":" + toolValue.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)toolValue.OnlineObjectValue).Index, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(string))
                        {
                            // A string union member is quoted in both its value and display-text
                            // cells, as a plain string value is.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, QuoteCell((string)toolValue.OnlineObjectValue), QuoteCell(toolValue.OnlineValueText)));
                        }
                    }
                    else if (toolValue.ValueType != typeof(IDictionaryListHead))
                    {
                        // The message puts the type name between two translated texts, and
                        // throwing stops the loop, so rows already written stay in the writer.
                        // Values of type IDictionaryListHead skip this branch and write nothing. A
                        // union with no selected member also ends here, because its ValueType is
                        // UnionDefinition.
                        throw new NotSupportedException(Translation.InternalCsvFileHandlerTypeText + " " + toolValue.ValueType + " " + Translation.InternalCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }
    }
}
