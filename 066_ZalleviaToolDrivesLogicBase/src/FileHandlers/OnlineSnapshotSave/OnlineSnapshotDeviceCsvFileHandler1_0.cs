/*
 * Writes a snapshot of device parameter values as semicolon-separated text, with one row per
 * parameter. The parameters come from a callback that is supplied at construction and invoked at
 * write time. AddContentTo first lets the base class write its content, then appends a header row
 * and the parameter rows. Each value is cast to the exact type named by the parameter's ValueType,
 * or by the selected union member type, and is formatted with the invariant culture. Enum values
 * are written as their index, and their type cell is built as "Type:XmlName".
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

#endregion

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    /// <summary>
    /// Fixes version "1.0" of the device-parameter snapshot layout. The base class is given the
    /// file name, the separator and the required headers through overrides.
    /// </summary>
    public class OnlineSnapshotDeviceCsvFileHandler1_0 : CsvFileVersionHandlerBase, ICsvStringHandler
    {
        /// <summary>
        /// Exposed through Version so the base class can tell this layout apart from other
        /// versions.
        /// </summary>
        public const string FileVersion = "1.0";
        /// <summary>
        /// Exposed through FileName as the name under which this table is stored.
        /// </summary>
        public const string FilePath = "DeviceParameters.csv";

        /// <summary>
        /// Built from the const headers declared below, which is valid because consts are
        /// compile-time values. It is shared by all instances and returned as is by NeededHeaders,
        /// in the same order as the columns that AddContentTo writes.
        /// </summary>
        private static readonly string[] _neededHeaders = {AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader};
        /// <summary>
        /// Joins four cells with ';', matching Separator, so the header row comes out as
        /// "Address;Type;Value;BindableValueText".
        /// </summary>
        private const string ToolParameterLineFormat = "{0};{1};{2};{3}";
        private readonly IMessenger _messenger;
        /// <summary>
        /// Invoked on every AddContentTo call, so each write reflects the values at that moment. A
        /// null callback or a null result writes no header and no parameter rows.
        /// </summary>
        private readonly Func<IEnumerable<IToolParameter>> _valueListCallback;

        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader = "Type";
        /// <summary>
        /// Joins the data type and its XmlName in the Type cell for enum values. For example, a
        /// type whose text is "T" and an XmlName of "X" give "T:X".
        /// </summary>
        private const char TypeInfoSplit = ':';
        private const string ValueColumnHeader = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";

        /// <summary>
        /// Must stay ';' to agree with ToolParameterLineFormat, which hard-codes the same character
        /// between cells.
        /// </summary>
        public override char Separator
        {
            get { return ';'; }
        }

        /// <summary>
        /// Stores the collaborators. pluginType goes into the get-only PluginType property, so it
        /// can't change after construction.
        /// </summary>
        public OnlineSnapshotDeviceCsvFileHandler1_0(IMessenger messenger, Func<IEnumerable<IToolParameter>> valueListCallback, string pluginType)
        {
            _messenger = messenger;
            _valueListCallback = valueListCallback;
            PluginType = pluginType;
        }

        public override string Version
        {
            get { return FileVersion; }
        }

        public override string FileName
        {
            get { return FilePath; }
        }

        public override string[] NeededHeaders
        {
            get { return _neededHeaders; }
        }

        public override IEnumerable<string> ParseLineErrors { get; }

        public override string PluginType { get; }

        /// <summary>
        /// Returns the content unchanged, so no preprocessing step applies for this version.
        /// </summary>
        protected override string FileContentPreprocessing(string fileContent)
        {
            return fileContent;
        }

        /// <summary>
        /// Builds the table in three steps: base content, header row, then one row per parameter,
        /// all written in the order the callback's sequence yields them. A parameter whose
        /// ValueType is null is skipped without a row. A non-null ValueType outside the handled
        /// list stops the write with an exception.
        /// </summary>
        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            // Runs first so that whatever the base writes comes before this table in the same
            // writer.
            base.AddContentTo(sw, dataObject);

            // The null-conditional call lets a missing callback behave like a callback that
            // returns null.
            var toolParameters = _valueListCallback?.Invoke();

            if (toolParameters == null)
            {
                return;
            }

            // The header row is written only once parameters are known to exist, although an empty
            // sequence still produces this row on its own.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader,
                                       BindableValueTextColumnHeader));
            foreach (var toolParameter in toolParameters)
            {
                // A parameter with no ValueType produces no row and no error.
                if (toolParameter.ValueType != null)
                {
                    // Each branch unboxes OnlineValue with a cast to exactly ValueType, so a value
                    // boxed as another type throws InvalidCastException, and a null value throws.
                    // The Type cell is the Type's ToString, for example "System.Boolean" for this
                    // branch, and the invariant culture writes true as "True".
                    if (toolParameter.ValueType == typeof(bool))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (bool) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(byte))
                    {
                        // For this and the following integer branches, the invariant culture
                        // writes the number with no group separators. For example, 1000 is written
                        // as "1000".
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (byte) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (sbyte) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (short) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (ushort) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (int) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (uint) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (long) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (ulong) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(float))
                    {
                        // The invariant culture makes the decimal mark a dot whatever the
                        // machine's culture, so 1.5f is always written "1.5" and never "1,5". That
                        // keeps the ';'-separated cells consistent.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (float) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(double))
                    {
                        // Same as the float branch: the invariant culture writes 2.25 as "2.25".
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, (double) toolParameter.OnlineValue, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(EnumEntry))
                    {
                        // Writes the entry's Index rather than its text. The Type cell comes from
                        // DataTypeDefinition instead of ValueType, so DataTypeDefinition must be
                        // set. Unlike the union enum branch, Index is read without a null check,
                        // so a null OnlineValue throws here.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.DataTypeDefinition.Type + TypeInfoSplit.ToString() + toolParameter.DataTypeDefinition.XmlName,
                                                   ((EnumEntry) toolParameter.OnlineValue).Index, toolParameter.OnlineItem.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(string))
                    {
                        // This branch is the only one that passes both the value and the bindable
                        // text through QuoteCell. Every other branch writes BindableValueText as
                        // is.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                   toolParameter.ValueType, QuoteCell((string) toolParameter.OnlineValue), QuoteCell(toolParameter.OnlineItem.BindableValueText)));
                    }
                    else if (toolParameter.ValueType == typeof(UnionDefinition) && toolParameter.SelectedUnionDataTypeDefinition != null)
                    {
                        //If union parameter is of type bool
                        if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            // For union parameters the Type cell holds the selected member's type,
                            // for example "System.Boolean", and not UnionDefinition. The value is
                            // unboxed as that member type, so OnlineValue must hold exactly that
                            // type. A union with no selected member fails the outer condition and
                            // reaches the NotSupportedException below.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (bool) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type byte
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            // Same pattern as the plain byte branch, but both the cast and the
                            // Type cell follow the selected union member's type.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (byte) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type sbyte
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (sbyte) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type short
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (short) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type ushort
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (ushort) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type int
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (int) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type uint
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            // The unsigned cast must match the boxed type exactly, so a uint
                            // member holding a boxed int throws InvalidCastException.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (uint) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type long
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (long) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type ulong
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (ulong) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type float
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            // As in the plain float branch, the invariant culture keeps the dot
                            // decimal mark for union float members.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (float) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type double
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type, (double) toolParameter.OnlineValue,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                        //If union parameter is of type EnumEntry
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // The Type cell is "Type:XmlName" of the selected member. The
                            // null-conditional Index turns a null OnlineValue into a null
                            // argument, which string.Format writes as an empty Value cell. A
                            // selected member type that matches none of these branches, string
                            // included, writes no row and raises no error.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                                       toolParameter.SelectedUnionDataTypeDefinition.Type + TypeInfoSplit.ToString() +
                                                       toolParameter.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry) toolParameter.OnlineValue)?.Index,
                                                       toolParameter.OnlineItem.BindableValueText));
                        }
                    }
                    else
                    {
                        // Stops the whole write at the first unsupported type. Rows already
                        // written stay in the writer, so the caller sees partial content together
                        // with the exception. The message surrounds the type name with the two
                        // Translation texts, separated by spaces.
                        throw new NotSupportedException(Translation.DeviceCsvFileHandlerTypeText + " " + toolParameter.ValueType + " " +
                                                        Translation.DeviceCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }
    }
}
