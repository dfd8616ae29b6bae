/*
 * Turns the current internal parameter values into a four-column CSV text named
 * InternalParameters.csv, with the columns Address, Type, Value and BindableValueText joined by
 * the inherited Separator. The constructor takes a callback that supplies the values, and
 * AddContentTo invokes it on each call, so the rows reflect the values at the moment of writing.
 * Each value's runtime type picks how its Value column is encoded: booleans as text, integer and
 * floating types as 0x-prefixed hex from the data type knowledge factory, enum entries by index,
 * strings through QuoteCell, and unions by their selected member type. The class also exposes the
 * file name, the expected header names and a preprocessing step that returns content unchanged.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    /// <summary>
    /// Separator, QuoteCell and FileVersion used below are inherited from CsvFileVersionHandler1_1.
    /// </summary>
    public class OnlineSnapshotInternalCsvFileHandler1_1 : CsvFileVersionHandler1_1
    {
        /// <summary>
        /// Public constant, so callers can name the entry without an instance; FileName returns it.
        /// </summary>
        public const string FilePath = "InternalParameters.csv";

        /// <summary>
        /// These four names must stay in the same order as the columns ToolValueLineFormat writes,
        /// and AddContentTo repeats them as literals in its header line, so a rename here has to be
        /// made there as well.
        /// </summary>
        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader = "Type";
        private const string ValueColumnHeader = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";

        private readonly IMessenger _messenger;

        /// <summary>
        /// Value source queried on every AddContentTo call rather than a stored list, so each write
        /// sees the values as they are at that time.
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;

        public override string FileName => FilePath;

        public override string[] NeededHeaders => _neededHeaders;

        /// <summary>
        /// Static and shared by all instances; it lists the headers in column order, matching
        /// ToolValueLineFormat.
        /// </summary>
        private static readonly string[] _neededHeaders = new[] { AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader };

        /// <summary>
        /// Rebuilt on every access from the inherited Separator; with a Separator of ';' it becomes
        /// "{0};{1};{2};{3}", one placeholder per header.
        /// </summary>
        private string ToolValueLineFormat => "{0}" + Separator + "{1}" + Separator + "{2}" + Separator + "{3}";

        public override IEnumerable<string> ParseLineErrors { get; }

        /// <summary>
        /// Only stores the dependencies; no values are read until AddContentTo runs, and pluginType
        /// fills the get-only PluginType.
        /// </summary>
        public OnlineSnapshotInternalCsvFileHandler1_1(IMessenger messenger, Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
        {
            _messenger = messenger;
            _internalValueListCallback = internalValueListCallback;
            PluginType = pluginType;
        }

        /// <summary>
        /// Pass-through: the text is handed on as is, with no trimming or line-ending
        /// normalisation.
        /// </summary>
        protected override string FileContentPreprocessing(string fileContent)
        {
            return fileContent;
        }

        /// <summary>
        /// Reports the inherited FileVersion, so the version this handler claims is the one set by
        /// its 1_1 base.
        /// </summary>
        public override string Version => FileVersion;
        public override string PluginType { get; }

        /// <summary>
        /// Writes one header line and then one line per supported value. Only a string value and its
        /// text are quoted when they hold the Separator or a line break; a Separator inside any other
        /// BindableValueText shifts the columns.
        /// </summary>
        public override void AddContentTo(System.IO.StringWriter sw)
        {
            // The null-conditional call turns a missing callback into a null list instead of an
            // exception.
            var toolValues = _internalValueListCallback?.Invoke();
            // Returning before the header means a null source yields empty output rather than a
            // header-only text; an empty but non-null list still gets the header line.
            if (toolValues == null)
                return;

            // Invariant culture keeps the header and all numeric and boolean text independent of
            // the machine's locale.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, "Address", "Type", "Value", "BindableValueText"));

            foreach (var tVal in toolValues)
            {
                // Values with no ValueType are skipped silently: they produce neither a row nor an
                // exception.
                if (tVal.ValueType != null)
                {
                    // The switch compares Type objects by equality, so a derived type matches no
                    // case and ends in the default throw. Each value-type case unboxes
                    // OnlineObjectValue with a direct cast, which needs a boxed value of exactly
                    // that type: a boxed int under the long case throws InvalidCastException, and
                    // a null value throws NullReferenceException.
                    switch (tVal.ValueType)
                    {
                        // The Type column is written through Type.ToString, for example
                        // System.Boolean, and the bool itself as True or False.
                        case var t when t == typeof(bool):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, (bool)tVal.OnlineObjectValue, tVal.BindableValueText));
                            break;
                        // Each integer and floating case below follows this shape: the hex text
                        // from the data type knowledge for that exact type, prefixed with 0x, so
                        // these types never appear as decimal numbers in the Value column.
                        case var t when t == typeof(byte):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<byte>().ValueToHexString((byte)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(sbyte):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<sbyte>().ValueToHexString((sbyte)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(short):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<short>().ValueToHexString((short)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(ushort):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<ushort>().ValueToHexString((ushort)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(int):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<int>().ValueToHexString((int)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(uint):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<uint>().ValueToHexString((uint)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(long):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<long>().ValueToHexString((long)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(ulong):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<ulong>().ValueToHexString((ulong)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(float):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToHexString((float)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        case var t when t == typeof(double):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToHexString((double)tVal.OnlineObjectValue), tVal.BindableValueText));
                            break;
                        // Enum values put the definition's type and XmlName joined by a colon into
                        // the Type column, and the entry's Index rather than its name into the
                        // Value column.
                        case var t when t == typeof(EnumEntry):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.DataTypeDefinition.Type + ":" + tVal.DataTypeDefinition.XmlName, ((EnumEntry)tVal.OnlineObjectValue).Index, tVal.BindableValueText));
                            break;
                        // A null OnlineObjectValue casts to a null string without an exception and
                        // is then handed to QuoteCell as null.
                        case var t when t == typeof(string):
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.ValueType, QuoteCell((string)tVal.OnlineObjectValue), QuoteCell(tVal.BindableValueText)));
                            break;
                        // The guard sends a union with no selected member past this case; it then
                        // matches nothing else and reaches the default throw. With a selection,
                        // the Type column shows the selected member's type instead of
                        // UnionDefinition.
                        case var t when t == typeof(UnionDefinition) && tVal.SelectedUnionDataTypeDefinition != null:
                            // The chain mirrors the top-level cases but keys on the selected
                            // member's Type; if that type matches none of them, no row is written
                            // and no exception is raised, unlike the top-level default.
                            if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, (bool)tVal.OnlineObjectValue, tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<byte>().ValueToHexString((byte)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<sbyte>().ValueToHexString((sbyte)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(short))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<short>().ValueToHexString((short)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<ushort>().ValueToHexString((ushort)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(int))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<int>().ValueToHexString((int)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<uint>().ValueToHexString((uint)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(long))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<long>().ValueToHexString((long)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<ulong>().ValueToHexString((ulong)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(float))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToHexString((float)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(double))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, "0x" + CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToHexString((double)tVal.OnlineObjectValue), tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type + ":" + tVal.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)tVal.OnlineObjectValue).Index, tVal.BindableValueText));
                            else if (tVal.SelectedUnionDataTypeDefinition.Type == typeof(string))
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, tVal.InternalParameterAddress, tVal.SelectedUnionDataTypeDefinition.Type, QuoteCell((string)tVal.OnlineObjectValue), QuoteCell(tVal.BindableValueText)));
                            break;
                        // Dictionary list heads produce no row and no error.
                        case var t when t == typeof(IDictionaryListHead):
                            //Ignore
                            break;
                        default:
                            // Throwing stops the loop part-way, leaving the rows written so far in
                            // sw; the message joins two localised texts around the type name.
                            throw new NotSupportedException(Translation.InternalCsvFileHandlerTypeText + " " + tVal.ValueType + " " + Translation.InternalCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }
    }
}
