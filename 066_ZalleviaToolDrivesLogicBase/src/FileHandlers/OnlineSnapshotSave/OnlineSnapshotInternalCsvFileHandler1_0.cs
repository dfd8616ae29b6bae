/*
 * Writes a snapshot of internal tool values as semicolon-separated text, under a fixed file name
 * and format version 1.0. The constructor stores a callback, and AddContentTo calls it each time
 * it runs, so the values are read when the file is written rather than when the handler is built.
 * AddContentTo lets the base class write its content first. It then writes a four-column header
 * row and one row for each value whose type it recognises: the address, the type name, the online
 * value and its display text. The same four column names are reported through NeededHeaders, and
 * Separator reports the semicolon the line format uses.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    /// <summary>
    /// Only fixed settings are reported: the separator, file name, version and needed headers never
    /// change after construction, and PluginType is whatever string the constructor received.
    /// </summary>
    public class OnlineSnapshotInternalCsvFileHandler1_0 : CsvFileVersionHandlerBase
    {
        #region Constructor

        /// <summary>
        /// The callback may be null, in which case AddContentTo writes only the base content.
        /// pluginType is stored unchanged and returned by PluginType.
        /// </summary>
        public OnlineSnapshotInternalCsvFileHandler1_0(IMessenger messenger,
            Func<IEnumerable<IToolValue>> internalValueListCallback, 
            string pluginType)
        {
            _messenger = messenger;
            // Kept as a delegate and invoked on every AddContentTo call, so each write reflects
            // the values current at that moment.
            _internalValueListCallback = internalValueListCallback;
            PluginType = pluginType;
            
        }

        #endregion Constructor


        #region Properties

        /// <inheritdoc />
        public override char Separator => ';';

        /// <inheritdoc />
        public override string FileName => FilePath;

        /// <inheritdoc />
        public override string[] NeededHeaders => _neededHeaders;

        /// <inheritdoc />
        public override IEnumerable<string> ParseLineErrors { get; }

        #endregion Properties


        #region Methods

        /// <inheritdoc />
        protected override string FileContentPreprocessing(string fileContent)
        {
            // The input is returned as it is, so the text reaches later steps without any change
            // for this version.
            return fileContent;
        }

        /// <inheritdoc />
        public override string Version => FileVersion;

        /// <inheritdoc />
        public override string PluginType { get; }

        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            // Base content goes into the writer first, so the header row and value rows below
            // always follow it.
            base.AddContentTo(sw, dataObject);

            // The null-conditional call covers a missing callback. A callback that returns null is
            // handled the same way: both end the method after the base content, with no header
            // row.
            var internalValueList = _internalValueListCallback?.Invoke();
            if (internalValueList == null)
                return;

            // The header is written whenever a list exists, so an empty list yields just the line
            // Address;Type;Value;BindableValueText.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
               AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));

            foreach (IToolValue toolValue in internalValueList)
            {
                // A value with no ValueType produces no row and raises no error.
                if (toolValue.ValueType != null)
                {
                    // Each branch unboxes OnlineObjectValue to exactly the tested type. A boxed
                    // value of another type throws InvalidCastException, and a null value throws
                    // NullReferenceException. Either one ends the write partway through, with the
                    // earlier rows already in the writer.
                    if (toolValue.ValueType == typeof(bool))
                    {
                        // The type column is the string form of the Type, so a bool row reads like
                        // addr;System.Boolean;True;text, with the value formatted invariantly as
                        // True or False.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (bool)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(byte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (byte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (sbyte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (short)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (ushort)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (int)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (uint)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (long)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (ulong)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(float))
                    {
                        // InvariantCulture keeps a dot as the decimal mark, so 1.5 is written as
                        // 1.5 whatever the current culture of the machine is.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (float)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, (double)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(EnumEntry))
                    {
                        // Enum values are saved by their Index rather than their text. The type
                        // column joins the definition's Type and XmlName with a colon, so a type T
                        // with XmlName Mode gives T:Mode.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.DataTypeDefinition.Type + ":" + toolValue.DataTypeDefinition.XmlName, ((EnumEntry)toolValue.OnlineObjectValue).Index, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(string))
                    {
                        // String values and value texts are quoted when they hold a semicolon or
                        // a line break, so that they are read back whole.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType, QuoteCell((string)toolValue.OnlineObjectValue), QuoteCell(toolValue.OnlineValueText)));
                    }
                    else if (toolValue.ValueType == typeof(UnionDefinition) && toolValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // For a union, the row carries the selected member's type in place of
                        // UnionDefinition. With no member selected, the outer condition fails and
                        // the value produces no row. A selected type outside the branches below
                        // also writes nothing and throws nothing.
                        if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (bool)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (byte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (sbyte)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (short)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (ushort)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (int)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (uint)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (long)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (ulong)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (float)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, (double)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // As with plain enums, the union member's Type and XmlName are joined
                            // with a colon, and the entry's Index is stored as the value.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type + ":" + toolValue.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)toolValue.OnlineObjectValue).Index, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(string))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type, QuoteCell((string)toolValue.OnlineObjectValue), QuoteCell(toolValue.OnlineValueText)));
                        }
                    }
                    else if (toolValue.ValueType == typeof(IDictionaryListHead))
                    {
                        // Not exportable, nothing to do
                    }
                    else
                    {
                        // Any other value type stops the whole write with NotSupportedException.
                        // Its message places the type name between two localised texts, and any
                        // rows written before it stay in the writer.
                        throw new NotSupportedException(Translation.InternalCsvFileHandlerTypeText
                           + " " + toolValue.ValueType + " " + Translation.InternalCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// Reported through Version. Because it is a public constant, it can be read without
        /// creating an instance.
        /// </summary>
        public const string FileVersion = "1.0";

        /// <summary>
        /// Also returned by FileName, so the name is a fixed relative name with no folder part.
        /// </summary>
        public const string FilePath = "InternalParameters.csv";

        /// <summary>
        /// Four positional fields joined by the same semicolon that Separator reports. The header
        /// row and every value row use this one format, so their column order always matches.
        /// </summary>
        private const string ToolValueLineFormat = "{0};{1};{2};{3}";

        private const string AddressColumnHeader = "Address";

        private const string TypeColumnHeader = "Type";

        private const string ValueColumnHeader = "Value";

        private const string BindableValueTextColumnHeader = "BindableValueText";

        private readonly IMessenger _messenger;

        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;

        /// <summary>
        /// Static and shared by all instances. The same four constants also build the header row in
        /// AddContentTo, so NeededHeaders and the written header list the same names in the same
        /// order.
        /// </summary>
        private static readonly string[] _neededHeaders =
        {
            AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader
        };

        #endregion Fields

    }
}
