/*
 * Serializes the device parameter list returned by a callback into semicolon-separated text for an
 * online snapshot. AddContentTo first lets the base class write its part and only then pulls the
 * parameters from the callback. It writes a header row built from the column constants and appends
 * a row for each parameter. For each row it picks the Type text and the value cast from the
 * parameter's value type or, for a union, from its selected member type. Version, FileName and
 * NeededHeaders return the fixed constants declared here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    /// <summary>
    /// Writes one row per device parameter as Address;Type;Value;BindableValueText. Fields are
    /// written as is; only a string value and its text are quoted when they hold ';' or a line break.
    /// </summary>
    public class OnlineSnapshotDeviceCsvFileHandler : CsvFileVersionHandlerBase, ICsvStringHandler
    {
        /// <summary>
        /// Returned as Version, which the device data set reports as its DataType.
        /// </summary>
        public const string FileVersion = "1.0";
        /// <summary>
        /// Returned as FileName, which the device data set uses as its Identifier.
        /// </summary>
        public const string FilePath = "DeviceParameters.csv";
        /// <summary>
        /// Holds the same four names in the same order as the header row written in AddContentTo,
        /// so adding or reordering a column means changing both.
        /// </summary>
        private static readonly string[] _neededHeaders =
        {
            AddressColumnHeader,
            TypeColumnHeader,
            ValueColumnHeader,
            BindableValueTextColumnHeader,
        };
        /// <summary>
        /// Fields are inserted verbatim; any quoting has to be applied before formatting, as the
        /// string branch does with QuoteCell.
        /// </summary>
        private const string ToolParameterLineFormat = "{0};{1};{2};{3}";
        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader = "Type";
        /// <summary>
        /// Used only in enum rows, to join the definition's Type and its XmlName in the Type
        /// column.
        /// </summary>
        private const char TypeInfoSplit = ':';
        private const string ValueColumnHeader = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";

        private readonly IMessenger _messenger;
        /// <summary>
        /// Invoked on every AddContentTo call, so each write reflects the parameters current at
        /// that moment; it may return null.
        /// </summary>
        private readonly Func<IEnumerable<IToolParameter>> _valueListCallback;

        public OnlineSnapshotDeviceCsvFileHandler(IMessenger messenger, Func<IEnumerable<IToolParameter>> valueListCallback, string pluginType)
        {
            _messenger = messenger;
            _valueListCallback = valueListCallback;
            PluginType = pluginType;
        }

        public override string Version => FileVersion;

        public override string FileName => FilePath;

        public override string[] NeededHeaders => _neededHeaders;

        public override IEnumerable<string> ParseLineErrors { get; }

        public override string PluginType { get; }

        /// <summary>
        /// When the callback is missing or returns null, only the base content is written, with no
        /// header row.
        /// </summary>
        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            // Base content goes first, so it precedes the header and stays in the output even when
            // the list is null.
            base.AddContentTo(sw, dataObject);
            var toolParameterList = _valueListCallback?.Invoke();
            if (toolParameterList == null)
            {
                return;
            }

            // The header uses the same format as the data rows, giving
            // Address;Type;Value;BindableValueText.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));
            foreach (var tp in toolParameterList)
            {
                // A parameter whose ValueType is null is skipped, with no row and no error.
                if (tp.ValueType != null)
                {
                    // Each branch unboxes OnlineValue to exactly the declared type, so it must be
                    // boxed as that type; for example, a boxed int under ValueType long throws
                    // InvalidCastException. ValueType prints as its full type name and the value
                    // with invariant culture, so address P1, int 42 and text "42 rpm" give
                    // "P1;System.Int32;42;42 rpm".
                    if (tp.ValueType == typeof(bool))
                    {
                        // A bool value prints as True or False.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (bool)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(byte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (byte)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (sbyte)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (short)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (ushort)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (int)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (uint)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (long)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(ulong))
                    {
                        // The cast keeps the unsigned type, so 18446744073709551615 is written in
                        // full rather than as a negative number.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (ulong)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(float))
                    {
                        // Invariant culture keeps '.' as the decimal separator, so 0.25 is written
                        // as 0.25 whatever the system locale is.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (float)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            (double)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(EnumEntry))
                    {
                        // An enum row stores the entry's Index rather than its text. Its Type
                        // column holds DataTypeDefinition.Type, then ':' and XmlName, instead of
                        // ValueType.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.DataTypeDefinition.Type + TypeInfoSplit.ToString() + tp.DataTypeDefinition.XmlName,
                            ((EnumEntry)tp.OnlineValue).Index, tp.OnlineItem.BindableValueText));
                    }
                    else if (tp.ValueType == typeof(string))
                    {
                        // Only string rows pass the value and its text through QuoteCell; every
                        // other branch writes BindableValueText raw.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                            tp.ParameterIdentifier, tp.ValueType,
                            QuoteCell((string)tp.OnlineValue), QuoteCell(tp.OnlineItem.BindableValueText)));
                    }
                    else if (tp.ValueType == typeof(UnionDefinition) && tp.SelectedUnionDataTypeDefinition != null)
                    {
                        // If the selected member type matches none of these branches, no row is
                        // written and no error is raised.
                        if (tp.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            // Union members are formatted like the plain types above; only the
                            // Type column switches to the selected member type.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (bool)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (byte)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (sbyte)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (short)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (ushort)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (int)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (uint)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (long)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (ulong)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (float)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type,
                                (double)tp.OnlineValue, tp.OnlineItem.BindableValueText));
                        }
                        else if (tp.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // With the null-conditional Index, a null enum value formats as an
                            // empty Value field, since string.Format writes null as an empty
                            // string.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat,
                                tp.ParameterIdentifier, tp.SelectedUnionDataTypeDefinition.Type + TypeInfoSplit.ToString() + tp.SelectedUnionDataTypeDefinition.XmlName,
                                ((EnumEntry)tp.OnlineValue)?.Index, tp.OnlineItem.BindableValueText));
                        }
                    }
                    else
                    {
                        // Any other ValueType aborts the whole write, and the rows already written
                        // stay in the StringWriter. The message puts the type name between two
                        // localized texts.
                        throw new NotSupportedException(Translation.DeviceCsvFileHandlerTypeText + " " + tp.ValueType + " " + Translation.DeviceCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }
    }
}
