// The copy/paste handler of the device parameters, beside InternalCopyPasteCsvHandler of the internal values.
// CsvCopyPasteToolData writes and splits its lines and reads the NOC code and user unit lines first; ToolDataService
// creates it per paste; the device-specific subclasses name the addresses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste
{
    /// <summary>
    /// Writes one line per device parameter: axis id, id, indexer, list indexer, type, saved, online and project value and the
    /// display text (base64); pasting sets the three values of the parameter with the same address. Strings are base64,
    /// enumeration values their index, numbers invariant text; empty fields leave the value as it is.
    /// </summary>
    public abstract class ControllerCopyPasteCsvHandler : ICsvStringHandler
    {
        private const int ToolParameterSplitsCount = 9;

        private readonly Func<IEnumerable<IToolParameter>> _valueListCallback;
        private readonly IEnumerable<ParameterAddress> _readOnlyParameterAddressesNeededInProjectDataModel;

        protected ControllerCopyPasteCsvHandler(Func<IEnumerable<IToolParameter>> valueListCallback,
            IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel = null)
        {
            _valueListCallback = valueListCallback;
            _readOnlyParameterAddressesNeededInProjectDataModel = readOnlyParameterAddressesNeededInProjectDataModel;
        }

        /// <summary>The parameter holding the device name (its line is pasted first).</summary>
        public abstract ParameterAddress NocCodeParameterAddress { get; }

        /// <summary>The parameter holding the user unit (pasted before the values depending on it).</summary>
        public abstract ParameterAddress UserUnitParameterAddress { get; }

        /// <summary>The same escape separator as the internal copy/paste handler.</summary>
        public char Separator => '；';

        public string Version => throw new NotSupportedException();

        public string FileName => throw new NotSupportedException();

        public IEnumerable<string> ParseLineErrors => throw new NotSupportedException();

        public string ParsedPluginType => "Copy/Paste";

        public string ParsedPluginVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public bool CheckDataSetForCompatibility(IDataSet dataSet) => true;

        public string Content(object dataObject) => throw new NotSupportedException();

        public CsvStringHandlerError ParseFileAndSetValues(IMessenger messenger, string fileContent, string name, string description)
        {
            throw new NotSupportedException();
        }

        public void AddContentTo(StringWriter sw, object dataObject)
        {
            var parameters = _valueListCallback?.Invoke();
            if (parameters == null)
            {
                return;
            }

            foreach (var parameter in parameters.Where(IsCopied))
            {
                var address = parameter.ParameterIdentifier.ParameterAddress;
                var type = parameter.ValueType == typeof(EnumEntry)
                    ? parameter.DataTypeDefinition.Type + ":" + parameter.DataTypeDefinition.XmlName
                    : parameter.ValueType.ToString();
                var text = parameter.BindableValueText == null ? string.Empty : Convert.ToBase64String(Encoding.UTF8.GetBytes(parameter.BindableValueText));
                sw.WriteLine(string.Join(Separator.ToString(), address.AxisId.ToString(), address.Id.ToString(), address.Indexer.ToString(),
                    address.ListIndexer.ToString(), type, ToText(parameter.SavedValue), ToText(parameter.OnlineValue), ToText(parameter.ProjectValue), text));
            }
        }

        public void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            var parameters = _valueListCallback?.Invoke()?.Where(IsCopied).ToList();
            if (lines == null || parameters == null)
            {
                return;
            }

            foreach (var line in lines)
            {
                var splits = line?.Split(Separator);
                if (splits == null || splits.Length < ToolParameterSplitsCount)
                {
                    continue;
                }

                var parameter = parameters.FirstOrDefault(p => Matches(p.ParameterIdentifier.ParameterAddress, splits));
                if (parameter == null || !splits[4].StartsWith(parameter.ValueType.ToString()))
                {
                    continue;
                }

                if (TryParse(parameter, splits[5], parameter.SavedValue, out var saved))
                {
                    parameter.SavedValue = saved;
                }

                if (TryParse(parameter, splits[6], parameter.OnlineValue, out var online))
                {
                    parameter.OnlineValue = online;
                }

                if (TryParse(parameter, splits[7], parameter.ProjectValue, out var project))
                {
                    parameter.ProjectValue = project;
                }
            }
        }

        private bool IsCopied(IToolParameter parameter)
        {
            return parameter?.ValueType != null && IsSupported(parameter.ValueType) &&
                   (parameter.IsWriteable || _readOnlyParameterAddressesNeededInProjectDataModel?.Contains(parameter.ParameterIdentifier.ParameterAddress) == true);
        }

        private static bool IsSupported(Type type)
        {
            return type == typeof(bool) || type == typeof(string) || type == typeof(EnumEntry) || (type.IsPrimitive && type != typeof(char));
        }

        private static bool Matches(ParameterAddress address, string[] splits)
        {
            return splits[0] == address.AxisId.ToString() && splits[1] == address.Id.ToString() &&
                   splits[2] == address.Indexer.ToString() && splits[3] == address.ListIndexer.ToString();
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case string text:
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
                case EnumEntry enumEntry:
                    return enumEntry.Index.ToString(NumberFormatInfo.InvariantInfo);
                case float single:
                    return single.ToString("R", NumberFormatInfo.InvariantInfo);
                case double number:
                    return number.ToString("R", NumberFormatInfo.InvariantInfo);
                default:
                    return Convert.ToString(value, NumberFormatInfo.InvariantInfo);
            }
        }

        private static bool TryParse(IToolParameter parameter, string text, object current, out object value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            var type = parameter.ValueType;
            if (type == typeof(string))
            {
                value = Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }
            else if (type == typeof(EnumEntry))
            {
                var index = int.Parse(text, NumberFormatInfo.InvariantInfo);
                value = ((current ?? parameter.ObjectDefault) as EnumEntry)?.Possibilities?.FirstOrDefault(x => x.Index == index) ?? parameter.ObjectDefault;
            }
            else
            {
                value = Convert.ChangeType(text, type, NumberFormatInfo.InvariantInfo);
            }

            return true;
        }
    }
}
