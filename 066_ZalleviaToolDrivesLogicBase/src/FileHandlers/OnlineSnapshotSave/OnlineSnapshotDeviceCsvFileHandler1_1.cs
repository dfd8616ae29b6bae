/*
 * Writes a device parameter snapshot as CSV text: an optional "#Role:" comment line, a header row,
 * then one row per parameter holding its address, type, value and bindable text. The constructor
 * stores a callback and a set of read-only addresses, and AddContentTo calls that callback every
 * time it writes. AddContentTo filters the returned parameters and picks a value format from each
 * parameter's value type. Booleans are written as text, numeric types as "0x" plus the item's hex
 * text, enum entries by index, and strings through QuoteCell. A union is written using the data
 * type of its selected member.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    /// <summary>
    /// Concrete implementation of a File Version Handler for reading, parsing and writing the "DeviceParameters.csv".
    /// </summary>
    public class OnlineSnapshotDeviceCsvFileHandler1_1 : CsvFileVersionHandler1_1
    {
        /// <summary>
        /// The default File Path for this class.
        /// </summary>
        public const string FilePath = "DeviceParameters.csv";

        /// <summary>
        /// Written after '#' on the first output line, so a role value R produces the line
        /// "#Role:R".
        /// </summary>
        private const string RoleComment = "Role";

        /// <summary>
        /// The array refers to constants declared further down. Constants are fixed at compile
        /// time, so the array holds the real header texts whatever the declaration order.
        /// </summary>
        private static readonly string[] _neededHeaders = { AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader };

        private const string AddressColumnHeader = "Address";

        private const string TypeColumnHeader = "Type";

        /// <summary>
        /// Joins an enum's data type and its XML name in the Type column, giving cells shaped like
        /// "type:XmlName".
        /// </summary>
        private const string TypeInfoSplit = ":";

        private const string ValueColumnHeader = "Value";

        private const string BindableValueTextColumnHeader = "BindableValueText";

        private readonly IMessenger _messenger;

        /// <summary>
        /// Called on each AddContentTo, so the output shows the parameters as they are at write
        /// time. It may be null, or it may return null.
        /// </summary>
        private readonly Func<IEnumerable<IToolParameter>> _valueListCallback;

        /// <summary>
        /// Rebuilt on each access from the base class Separator. If Separator were ";", it would
        /// give "{0};{1};{2};{3}". The header and every row use this same format, so the cells line
        /// up with the column order of _neededHeaders.
        /// </summary>
        private string ToolParameterLineFormat => "{0}" + Separator + "{1}" + Separator + "{2}" + Separator + "{3}";

        /// <summary>
        /// When null, only writeable parameters are written. When set, read-only parameters whose
        /// address appears in it are written as well.
        /// </summary>
        private IEnumerable<ParameterAddress> _readOnlyParameterAddressesNeededInProjectDataModel;

        /// <param name="readOnlyParameterAddressesNeededInProjectDataModel"> Parameter which indicates which read-only parameterAddresses should be saved in the online snapshot.</param>
        public OnlineSnapshotDeviceCsvFileHandler1_1(
            IMessenger messenger,
            Func<IEnumerable<IToolParameter>> valueListCallback,
            string pluginType,
            IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
        {
            _messenger = messenger;
            _valueListCallback = valueListCallback;
            // PluginType is a get-only property, so this constructor is the only place it is set.
            PluginType = pluginType;
            _readOnlyParameterAddressesNeededInProjectDataModel = readOnlyParameterAddressesNeededInProjectDataModel;
        }

        /// <summary>
        /// The name of the File this Version Handler handles
        /// </summary>
        public override string FileName => FilePath;

        /// <summary>
        /// A prefilled array with all Headers needed for this kind of File.
        /// </summary>
        public override string[] NeededHeaders => _neededHeaders;

        /// <inheritdoc/>
        public override IEnumerable<string> ParseLineErrors { get; }

        /// <inheritdoc/>
        public override string PluginType { get; }

        /// <inheritdoc/>
        protected override string FileContentPreprocessing(string fileContent)
        {
            // The file content passes through unchanged, with no preprocessing step for this file.
            return fileContent;
        }

        /// <summary>
        /// Method to Add the complete CSV Compatible string to the Write String
        /// </summary>
        /// <param name="sw"></param>
        public override void AddContentTo(StringWriter sw)
        {
            // The null-conditional call means a missing callback and a null result are handled the
            // same way.
            IEnumerable<IToolParameter> paramList = _valueListCallback?.Invoke();

            if (paramList == null)
            {
                // Nothing at all is written in this case, not even the header row.
                return;
            }

            // The first parameter's role stands for the whole file. An empty list gives null here,
            // so the role line is skipped but the header is still written.
            var activeRole = paramList.FirstOrDefault()?.ActiveRole;
            if (activeRole != null)
            {
                // With the invariant culture and the literal ':', a role value R always gives
                // "#Role:R" on its own line, before the header.
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "#{0}{1}{2}", RoleComment, ':', activeRole.Value));
            }

            // The header row uses the same four-column format as the data rows. For example, with
            // ";" as the separator it reads "Address;Type;Value;BindableValueText".
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));

            // Each parameter is cast to ICalculatable for its value type. An element that does not
            // implement it would throw InvalidCastException and stop the write partway.
            foreach (var param in paramList)
            {
                // A parameter with no value type is skipped without a row and without an error.
                if (((ICalculatable)param).ValueType == null)
                {
                    continue;
                }

                // Writeable parameters always pass this check. A read-only parameter passes only
                // if its address is in the stored list. For example, a read-only address missing
                // from the list, or any read-only parameter when the list is null, produces no
                // row.
                if (!param.IsWriteable &&
                    !(_readOnlyParameterAddressesNeededInProjectDataModel != null
                        && _readOnlyParameterAddressesNeededInProjectDataModel.Contains(param.ParameterIdentifier.ParameterAddress)))
                {
                    continue;
                }

                // Types are matched exactly by equality. The boxed bool is formatted as "True" or
                // "False", and the Type cell shows the type's full name, such as "System.Boolean".
                if (((ICalculatable)param).ValueType == typeof(bool))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, (bool)param.OnlineValue, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(byte))
                {
                    // The value cell comes from the online item's ValueInHexText with "0x" added
                    // in front, not from OnlineValue. A byte row might read
                    // "address;System.Byte;0x" followed by the hex text and the bindable text.
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(sbyte))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(short))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(ushort))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(int))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(uint))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(long))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(ulong))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(float))
                {
                    // Floating-point values also go through ValueInHexText rather than decimal
                    // text, so float and double rows use the same "0x" form as the integer types.
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(double))
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(EnumEntry))
                {
                    // The Type cell holds the data type and its XML name joined by ':', and the
                    // Value cell holds the entry's Index. OnlineValue must be an EnumEntry here. A
                    // null value throws NullReferenceException, unlike the union branch below,
                    // which uses "?.".
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.DataTypeDefinition.Type + TypeInfoSplit + param.DataTypeDefinition.XmlName, ((EnumEntry)param.OnlineValue).Index, param.BindableValueText));
                }
                else if (((ICalculatable)param).ValueType == typeof(string))
                {
                    // A string value and its text are quoted when they hold the separator or a line
                    // break, so that they are read back whole.
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, ((ICalculatable)param).ValueType, QuoteCell((string)param.OnlineValue), QuoteCell(param.BindableValueText)));
                }
                else if (((ICalculatable)param).ValueType == typeof(UnionDefinition) && param.SelectedUnionDataTypeDefinition != null)
                {
                    // Only a union with a selected member reaches this block. A union with no
                    // selection falls to the final else and throws. A selected member type not
                    // listed in this block, such as string, writes no row.
                    if (param.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                    {
                        // The Type cell shows the selected member's type, not UnionDefinition, and
                        // the value is cast from OnlineValue just as in the plain bool case.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, (bool)param.OnlineValue, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(float))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type, "0x" + ((IParameterValueBase)param.OnlineItem).ValueInHexText, param.BindableValueText));
                    }
                    else if (param.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                    {
                        // Because of "?.", a null online value gives a null index. string.Format
                        // writes null as an empty cell, so the row still has four columns.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, param.ParameterIdentifier, param.SelectedUnionDataTypeDefinition.Type + TypeInfoSplit + param.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)param.OnlineValue)?.Index, param.BindableValueText));
                    }
                }
                else
                {
                    // Any other value type ends the whole write with this exception. Rows already
                    // written stay in the StringWriter. The message places the type name between
                    // two localized texts.
                    throw new NotSupportedException(Translation.DeviceCsvFileHandlerTypeText + " " + ((ICalculatable)param).ValueType + " " + Translation.DeviceCsvFileHandlerNotSupportedText);
                }
            }
        }

        /// <inheritdoc/>
        protected override void DataLineBeforeParsing(string[] lines)
        {
        }

        /// <inheritdoc/>
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
        }

        /// <inheritdoc/>
        protected override void ParseAndProcessAdditionalCommentLine(string key, string values)
        {
        }
    }
}
