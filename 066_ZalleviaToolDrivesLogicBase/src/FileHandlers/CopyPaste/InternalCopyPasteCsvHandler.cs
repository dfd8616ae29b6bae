/*
 * Converts tool values to and from a line-based text format for internal copy and paste.
 * AddContentTo asks the constructor callback for the current values and writes one line of seven
 * separator-joined fields per value. It picks the field layout from the value type or, for a
 * union, from its selected member type. ParseLinesAndSetValue reads such lines back, looks each
 * value up again through the same callback by its address, and writes the saved, online and
 * project fields and the bindable text into it. Both directions share Separator and
 * ToolValueLineFormat, so a line written by one is the line the other expects. Most other
 * interface members throw NotSupportedException, and CheckDataSetForCompatibility accepts every
 * data set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste
{
    /// <summary>
    /// Implements the handler for the internal copy paste.
    /// </summary>
    public class InternalCopyPasteCsvHandler : ICsvStringHandler
    {
        /// <summary>
        /// Number of fields a line must have to be processed: marker, address, type text, saved,
        /// online, project and bindable text. This matches the seven placeholders of
        /// ToolValueLineFormat. Lines with fewer fields are skipped, and fields after index 6 are
        /// ignored.
        /// </summary>
        private const int ToolValueSplitsCount = 7;

        /// <summary>
        /// Source of the live value list for both directions. It is invoked anew on each lookup
        /// rather than cached, so values added between calls are seen, such as dictionary entries
        /// created while parsing. Every use is null-conditional: with a null callback, parsing
        /// changes nothing and AddContentTo writes nothing.
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;

        /// <summary>
        /// Composite format of one written line, rebuilt from Separator on each read so both
        /// directions always use the same character. string.Format turns null arguments into empty
        /// fields. For most types, the parser's IsNullOrWhiteSpace checks treat an empty field as a
        /// slot to leave unchanged.
        /// </summary>
        private string ToolValueLineFormat =>
            "{0}" + Separator + "{1}" + Separator + "{2}" + Separator + "{3}" + Separator + "{4}" + Separator + "{5}" + Separator + "{6}";

        /// <summary>
        /// Gets the separator splitting string.
        /// Copy/Paste has a escape char; to distinct cached strings.
        /// </summary>
        public char Separator => '；';

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalCopyPasteCsvHandler" /> class.
        /// </summary>
        /// <param name="internalValueListCallback">The internal value list callback.</param>
        public InternalCopyPasteCsvHandler(Func<IEnumerable<IToolValue>> internalValueListCallback)
        {
            // Stored as given; a null callback is accepted and simply makes both directions
            // no-ops.
            _internalValueListCallback = internalValueListCallback;
        }

        /// <summary>
        /// Gets the version attribute of the XML file.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        /// <exception cref="System.NotSupportedException"></exception>
        public string Version => throw new NotSupportedException();

        /// <summary>
        /// Gets the name of the file that have been handled over by this instance.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        /// <exception cref="System.NotSupportedException"></exception>
        public string FileName => throw new NotSupportedException();

        /// <summary>
        /// Gets the parse line errors.
        /// </summary>
        /// <value>
        /// The parse line errors.
        /// </value>
        /// <exception cref="System.NotSupportedException"></exception>
        public IEnumerable<string> ParseLineErrors => throw new NotSupportedException();

        /// <summary>
        /// Gets the type of the parsed plugin.
        /// </summary>
        /// <value>
        /// The type of the parsed plugin.
        /// </value>
        public string ParsedPluginType => "Copy/Paste";

        /// <summary>
        /// Gets the parsed plugin version.
        /// </summary>
        /// <value>
        /// The parsed plugin version.
        /// </value>
        public string ParsedPluginVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Checks the data set of the tool is equals to the internal data set of this instance.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        public bool CheckDataSetForCompatibility(IDataSet dataSet)
        {
            // No check is made: every data set, null included, is reported as compatible.
            return true;
        }

        /// <summary>
        /// Gets the content of the list as a CSV string.
        /// </summary>
        /// <returns>
        /// The CSV string with the content.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public string Content(object dataObject)
        {
            // Whole-content export is not offered here; content is produced line by line through
            // AddContentTo instead.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Parses the CSV string and sets the data list.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="fileContent">Content of the file.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <exception cref="System.NotSupportedException"></exception>
        public CsvStringHandlerError ParseFileAndSetValues(IMessenger messenger, string fileContent, string name, string description)
        {
            // Whole-file parsing is not offered; line-based input goes through
            // ParseLinesAndSetValue instead.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Parses line by line and set the parameter.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="lines">All lines (splitted by line break escape chars; \n and/or \r).</param>
        public void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            // A null sequence is a no-op, and nothing is reported through the messenger.
            if (lines == null)
            {
                return;
            }

            foreach (var line in lines)
            {
                // Null entries yield null here and are skipped by the next check. Splitting is on
                // the single Separator character, so a raw field containing it would shift the
                // following fields. AddContentTo writes string and bindable text as Base64, whose
                // alphabet cannot contain that character or a line break.
                var splits = line?.Split(Separator);
                if (splits == null || splits.Length < ToolValueSplitsCount)
                {
                    continue;
                }

                // Field 1 holds the address. The first value whose InternalParameterAddress text
                // equals it exactly (ordinal and case-sensitive) is taken, so any later value with
                // the same address is never updated by this line.
                var toolValue = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(splits[1]));
                // No direct match but a dotted address means a dictionary element that does not
                // exist yet. For example, the address field "7.alpha" is split into the head
                // address "7" and the key "alpha". Only the first two parts are used, so
                // "7.alpha.beta" still looks up head "7" with key "alpha".
                if (toolValue == null && splits[1].Contains("."))
                {
                    var addressParts = splits[1].Split('.');
                    // Looks up the dictionary head by the text before the first dot, using the
                    // same exact comparison as the direct lookup.
                    toolValue = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(addressParts[0]));
                    // Only a head whose ObjectValue is an IDictionaryListHead can create the
                    // missing entry. Otherwise toolValue is cleared and the line is dropped.
                    if (toolValue?.ObjectValue is IDictionaryListHead dictionaryValue)
                    {
                        // The head's IsInternal flag chooses which pair of key and value parameter
                        // infos goes into the request. The key text is always the part after the
                        // first dot.
                        if (dictionaryValue.IsInternal)
                        {
                            dictionaryValue.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListNewEventArgs(dictionaryValue.InternalKeyParameterInfo, addressParts[1], dictionaryValue.InternalValueParameterInfo));
                        }
                        else
                        {
                            dictionaryValue.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListNewEventArgs(dictionaryValue.KeyParameterInfo, addressParts[1], dictionaryValue.ValueParameterInfo));
                        }

                        // Repeats the full-address lookup after the event. The new element is
                        // found only if a handler of NewDictionaryValueRequestedContainer added
                        // it, during InvokeEvent, to the list the callback returns. Otherwise
                        // toolValue stays null and the line is dropped.
                        toolValue = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(splits[1]));
                    }
                    else
                    {
                        toolValue = null;
                    }
                }

                // From here the line is applied. Fields 3, 4 and 5 feed SavedObjectValue,
                // OnlineObjectValue and ProjectObjectValue in that order, and field 6 feeds
                // BindableValueText.
                if (toolValue != null)
                {
                    // Non-union values are dispatched on their own ValueType. Union values take
                    // the else branch and are dispatched on the type text in field 2.
                    if (toolValue.ValueType != typeof(UnionDefinition))
                    {
                        // Field 2 must begin with the full type name written by AddContentTo, for
                        // example System.Int32; a mismatch skips the whole line, bindable text
                        // included. StartsWith rather than equality lets enum lines through,
                        // because their type text is the type name followed by ':' and an XML
                        // name.
                        if (!splits[2].StartsWith(toolValue.ValueType.ToString()))
                        {
                            continue;
                        }

                        // In every type branch, a blank or whitespace field leaves the matching
                        // slot untouched. A slot that was null when copied therefore does not
                        // overwrite the target on paste.
                        if (toolValue.ValueType == typeof(bool))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                // bool.Parse accepts the True and False text that bool.ToString
                                // writes, ignoring case. Any other text throws FormatException,
                                // which is not caught in this method and ends processing of the
                                // remaining lines.
                                toolValue.SavedObjectValue = bool.Parse(splits[3]);
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = bool.Parse(splits[4]);
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = bool.Parse(splits[5]);
                            }
                        }
                        else if (toolValue.ValueType == typeof(byte))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                // Numeric fields hold what AddContentTo wrote: "0x" followed by
                                // the hex text from the data type knowledge. Each numeric type
                                // passes that text to its own ParseNumeric…TextValue extension,
                                // chosen by the same ValueType checks used when writing.
                                toolValue.SavedObjectValue = splits[3].ParseNumericByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericByteTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(sbyte))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericSByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericSByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericSByteTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(short))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericShortTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(ushort))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericUShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericUShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericUShortTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(int))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericIntTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(uint))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericUIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericUIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericUIntTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(long))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericLongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericLongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericLongTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(ulong))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericULongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericULongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericULongTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(float))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericFloatTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericFloatTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericFloatTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(double))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericDoubleTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericDoubleTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericDoubleTextValue();
                            }
                        }
                        else if (toolValue.ValueType == typeof(EnumEntry))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                // Enum fields carry the Index of the chosen possibility, not its
                                // name. The possibility list is taken from the value's current
                                // entry in the same slot (saved, online or project), so a slot
                                // that is null has no list to search.
                                var savedEnumEntry = (EnumEntry)toolValue.SavedObjectValue;
                                var enumPossibility = savedEnumEntry?.Possibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[3], NumberFormatInfo.InvariantInfo)));
                                // Falls back to ObjectDefault when the slot was null or no
                                // possibility has that index. For example, index 3 against
                                // possibilities indexed 0 to 2 stores the default. A non-numeric
                                // index throws from int.Parse, but only when there is at least one
                                // possibility to compare against.
                                enumPossibility ??= (EnumEntry)toolValue.ObjectDefault;

                                toolValue.SavedObjectValue = enumPossibility;
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                var onlineEnumEntry = (EnumEntry)toolValue.OnlineObjectValue;
                                var enumPossibility = onlineEnumEntry?.Possibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[4], NumberFormatInfo.InvariantInfo)));
                                enumPossibility ??= (EnumEntry)toolValue.ObjectDefault;

                                toolValue.OnlineObjectValue = enumPossibility;
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                var projectEnumEntry = (EnumEntry)toolValue.ProjectObjectValue;
                                var enumPossibility = projectEnumEntry?.Possibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[5], NumberFormatInfo.InvariantInfo)));
                                enumPossibility ??= (EnumEntry)toolValue.ObjectDefault;

                                toolValue.ProjectObjectValue = enumPossibility;
                            }
                        }
                        else if (toolValue.ValueType == typeof(string))
                        {
                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                try
                                {
                                    // String fields are Base64 of UTF-8 text, as written by
                                    // AddContentTo. If decoding fails, the field is taken
                                    // verbatim, so plain text entered by hand is still accepted as
                                    // long as it is not itself valid Base64.
                                    toolValue.SavedObjectValue = Encoding.UTF8.GetString(Convert.FromBase64String(splits[3]));
                                }
                                catch (Exception)
                                {
                                    toolValue.SavedObjectValue = splits[3];
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                try
                                {
                                    toolValue.OnlineObjectValue = Encoding.UTF8.GetString(Convert.FromBase64String(splits[4]));
                                }
                                catch (Exception)
                                {
                                    toolValue.OnlineObjectValue = splits[4];
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                try
                                {
                                    toolValue.ProjectObjectValue = Encoding.UTF8.GetString(Convert.FromBase64String(splits[5]));
                                }
                                catch (Exception)
                                {
                                    toolValue.ProjectObjectValue = splits[5];
                                }
                            }
                        }
                    }
                    else
                    {
                        // A union must already have a selected member type. Without one, the line
                        // is skipped entirely, bindable text included.
                        if (toolValue.ValueType != typeof(UnionDefinition) || toolValue.SelectedUnionDataTypeDefinition == null)
                        {
                            continue;
                        }

                        // Union dispatch compares field 2 for exact equality with a member type
                        // name, because for unions AddContentTo writes the selected member type
                        // rather than UnionDefinition. The matching member definition is selected
                        // before the slots are set, so they are written while the union reports
                        // that member type. If the union has no such member, the selection becomes
                        // null.
                        if (splits[2] == typeof(bool).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(bool));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = bool.Parse(splits[3]);
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = bool.Parse(splits[4]);
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = bool.Parse(splits[5]);
                            }
                        }
                        else if (splits[2] == typeof(byte).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(byte));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericByteTextValue();
                            }
                        }
                        else if (splits[2] == typeof(sbyte).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(sbyte));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericSByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericSByteTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericSByteTextValue();
                            }
                        }
                        else if (splits[2] == typeof(short).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(short));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericShortTextValue();
                            }
                        }
                        else if (splits[2] == typeof(ushort).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(ushort));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericUShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericUShortTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericUShortTextValue();
                            }
                        }
                        else if (splits[2] == typeof(int).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(int));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericIntTextValue();
                            }
                        }
                        else if (splits[2] == typeof(uint).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(uint));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericUIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericUIntTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericUIntTextValue();
                            }
                        }
                        else if (splits[2] == typeof(long).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(long));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericLongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericLongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericLongTextValue();
                            }
                        }
                        else if (splits[2] == typeof(ulong).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(ulong));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericULongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericULongTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericULongTextValue();
                            }
                        }
                        else if (splits[2] == typeof(float).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(float));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericFloatTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericFloatTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericFloatTextValue();
                            }
                        }
                        else if (splits[2] == typeof(double).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(double));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                toolValue.SavedObjectValue = splits[3].ParseNumericDoubleTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = splits[4].ParseNumericDoubleTextValue();
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = splits[5].ParseNumericDoubleTextValue();
                            }
                        }
                        else if (splits[2] == typeof(EnumEntry).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry));

                            if (!string.IsNullOrWhiteSpace(splits[3]))
                            {
                                // Unlike the non-union enum branch, Single is used here with no
                                // default: it throws unless exactly one possibility has the index.
                                // A slot that is currently null stays null.
                                toolValue.SavedObjectValue = ((EnumEntry)toolValue.SavedObjectValue)?.Possibilities.Single(x => x.Index.Equals(int.Parse(splits[3], NumberFormatInfo.InvariantInfo)));
                            }

                            if (!string.IsNullOrWhiteSpace(splits[4]))
                            {
                                toolValue.OnlineObjectValue = ((EnumEntry)toolValue.OnlineObjectValue)?.Possibilities.Single(x => x.Index.Equals(int.Parse(splits[4], NumberFormatInfo.InvariantInfo)));
                            }

                            if (!string.IsNullOrWhiteSpace(splits[5]))
                            {
                                toolValue.ProjectObjectValue = ((EnumEntry)toolValue.ProjectObjectValue)?.Possibilities.Single(x => x.Index.Equals(int.Parse(splits[5], NumberFormatInfo.InvariantInfo)));
                            }
                        }
                        else if (splits[2].StartsWith(typeof(EnumEntry).ToString()))
                        {
                            // Type text that starts with the EnumEntry type name and carries more,
                            // such as ':' and an XML name as AddContentTo writes it, is resolved
                            // by SetEnumEntryForUnion, which also chooses the member definition.
                            SetEnumEntryForUnion(messenger, splits[2], splits[3], splits[4], splits[5], toolValue);
                        }
                    }

                    // Reached for every found value whose line was not skipped, including a union
                    // whose type text matched no branch. The bindable text is therefore restored
                    // even when no slot changed.
                    try
                    {
                        // Field 6 is decoded like the string fields: Base64 of UTF-8 first, then
                        // verbatim on failure. An empty field decodes to an empty string, so
                        // BindableValueText becomes empty rather than staying unchanged.
                        toolValue.BindableValueText = Encoding.UTF8.GetString(Convert.FromBase64String(splits[6]));
                    }
                    catch (Exception)
                    {
                        toolValue.BindableValueText = splits[6];
                    }
                }
            }
        }

        /// <summary>
        /// Applies an enum-typed union line. The type text is split at ':', and the part after the
        /// first colon names the enum by XML name. The definition is searched first among the
        /// union's own member definitions, then among the enum definitions obtained through the
        /// messenger. If one is found, it becomes the selected member and each slot gets the
        /// possibility with the given index, or ObjectDefault as EnumEntry. If none is found, the
        /// union's int member and then its long member are tried. Without a colon, only the union's
        /// EnumEntry member is selected and no slot changes.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string savedValueText, string onlineValueText, string projectValueText, IToolValue toolValue)
        {
            var typeStringSplits = dataTypeText.Split(':');
            if (typeStringSplits.Length > 1)
            {
                // A match requires both the EnumEntry type and the same XmlName, so two enums in
                // one union are told apart by name.
                var dataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                if (dataTypeDefinition == null)
                {
                    // Filled by the request callback below. It is read right after SendRequest
                    // returns, so only an answer given during that call is used. With a null
                    // messenger or no answer it stays null, and the lookup below yields null.
                    IEnumerable<EnumDefinition> list = null;

                    // Only EnumDefinition instances are kept from the reply, matching the element
                    // type of list; other IEnumDefinition implementations are dropped.
                    messenger?.SendRequest<IEnumerable<IEnumDefinition>>(
                        MessageTypeDefines.EnumDefinitionsRequest,
                        new RequestMessageArgs<IEnumerable<IEnumDefinition>>(
                            infos => { list = infos?.Where(x => x is EnumDefinition).Cast<EnumDefinition>(); }));

                    // The Where and Cast are deferred; they run here, when FirstOrDefault
                    // enumerates them.
                    var enumDefinition = list?.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);

                    dataTypeDefinition = enumDefinition;
                }

                if (dataTypeDefinition != null)
                {
                    // The member is selected before the slots are written, so the values are
                    // stored under the enum member type.
                    toolValue.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                    // The cast yields null for a union member definition that is not an
                    // EnumDefinition. In that case no possibility list exists and every present
                    // slot falls back to ObjectDefault.
                    var enumDataTypeDefinition = dataTypeDefinition as EnumDefinition;

                    if (savedValueText != null)
                    {
                        // The text holds the possibility Index, parsed with the invariant format.
                        // Non-numeric text throws when there are possibilities to compare against.
                        var enumDataType = (EnumEntry)enumDataTypeDefinition?.EnumPossibilities.FirstOrDefault(x => x.Index.Equals(int.Parse(savedValueText, NumberFormatInfo.InvariantInfo)));
                        // Uses as rather than a cast, so a default that is not an EnumEntry gives
                        // null instead of throwing.
                        enumDataType ??= toolValue.ObjectDefault as EnumEntry;

                        toolValue.SavedObjectValue = enumDataType;
                    }

                    if (onlineValueText != null)
                    {
                        var enumDataType = (EnumEntry)enumDataTypeDefinition?.EnumPossibilities.FirstOrDefault(x => x.Index.Equals(int.Parse(onlineValueText, NumberFormatInfo.InvariantInfo)));
                        enumDataType ??= toolValue.ObjectDefault as EnumEntry;

                        toolValue.OnlineObjectValue = enumDataType;
                    }

                    if (projectValueText != null)
                    {
                        var enumDataType = (EnumEntry)enumDataTypeDefinition?.EnumPossibilities.FirstOrDefault(x => x.Index.Equals(int.Parse(projectValueText, NumberFormatInfo.InvariantInfo)));
                        enumDataType ??= toolValue.ObjectDefault as EnumEntry;

                        toolValue.ProjectObjectValue = enumDataType;
                    }
                }
                else
                {
                    // No enum definition with that name exists in the union or in the messenger's
                    // reply, so the value is kept numerically. The union's int member is
                    // preferred, then its long member. If neither exists, nothing is changed.
                    dataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(int));
                    if (dataTypeDefinition != null)
                    {
                        // ObjectDefault must be a boxed int here, since the unboxing cast throws
                        // otherwise. It replaces any slot text that does not parse.
                        var defaultValue = (int)toolValue.ObjectDefault;
                        toolValue.SelectedUnionDataTypeDefinition = dataTypeDefinition;

                        if (savedValueText != null)
                        {
                            // int.TryParse without a format provider uses the current culture and
                            // plain integer syntax. For example, "42" gives 42, while "0x2A" fails
                            // and yields the default.
                            if (!int.TryParse(savedValueText, out var result))
                            {
                                result = defaultValue;
                            }

                            toolValue.SavedObjectValue = result;
                        }

                        if (onlineValueText != null)
                        {
                            if (!int.TryParse(onlineValueText, out var result))
                            {
                                result = defaultValue;
                            }

                            toolValue.ObjectValue = result;
                        }

                        if (projectValueText != null)
                        {
                            if (!int.TryParse(projectValueText, out var result))
                            {
                                result = defaultValue;
                            }

                            toolValue.ObjectValue = result;
                        }
                    }
                    else
                    {
                        dataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(long));
                        if (dataTypeDefinition != null)
                        {
                            // Same rules as the int fallback, with ObjectDefault required to be a
                            // boxed long.
                            var defaultValue = (long)toolValue.ObjectDefault;
                            toolValue.SelectedUnionDataTypeDefinition = dataTypeDefinition;

                            if (savedValueText != null)
                            {
                                if (!long.TryParse(savedValueText, out var result))
                                {
                                    result = defaultValue;
                                }

                                toolValue.SavedObjectValue = result;
                            }

                            if (onlineValueText != null)
                            {
                                if (!long.TryParse(onlineValueText, out var result))
                                {
                                    result = defaultValue;
                                }

                                toolValue.ObjectValue = result;
                            }

                            if (projectValueText != null)
                            {
                                if (!long.TryParse(projectValueText, out var result))
                                {
                                    result = defaultValue;
                                }

                                toolValue.ObjectValue = result;
                            }
                        }
                    }
                }
            }
            else
            {
                // Type text without ':' carries no enum name, so only the union's EnumEntry member
                // is selected, if it has one. The slot texts are not applied.
                var dataTypeDefinition = toolValue.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (dataTypeDefinition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                }
            }
        }

        /// <summary>
        /// Adds the content to the given <see cref="StringWriter"/> instance.
        /// </summary>
        /// <param name="sw">The sw.</param>
        public void AddContentTo(StringWriter sw, object dataObject)
        {
            // Fetches the current values once for the whole export; a null callback or list writes
            // nothing.
            var values = _internalValueListCallback?.Invoke();
            if (values == null)
            {
                return;
            }

            foreach (var value in values)
            {
                // Null entries and values without a ValueType are skipped without output.
                if (value?.ValueType == null)
                {
                    continue;
                }

                // The branches follow the same type order as ParseLinesAndSetValue. Every written
                // line has the marker "I", the address, a type text, the three slots and the
                // bindable text. ParseLinesAndSetValue does not read the marker field.
                if (value.ValueType == typeof(bool))
                {
                    // Bindable text is written as Base64 of its UTF-8 bytes, so it cannot contain
                    // the separator or a line break. Null becomes an empty field; every other
                    // branch handles it the same way.
                    var bindableValueTextEntry = string.Empty;
                    if (value.BindableValueText != null)
                    {
                        bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
                    }

                    // Example: saved true, online null, project false and no bindable text give
                    // I；<address>；System.Boolean；True；；False；. The empty online field is then left
                    // unchanged by the parser.
                    sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.ValueType, value?.SavedObjectValue != null ? ((bool)value.SavedObjectValue).ToString() : string.Empty, value?.OnlineObjectValue != null ? ((bool)value.OnlineObjectValue).ToString() : string.Empty, value?.ProjectObjectValue != null ? ((bool)value.ProjectObjectValue).ToString() : string.Empty, bindableValueTextEntry));
                }
                else if (value.ValueType == typeof(byte))
                {
                    // Each numeric type goes through the generic writer, with the type argument
                    // matching ValueType so the unboxing inside the helper succeeds.
                    WriteSimpleNumericToolValueAsHexLine<byte>(sw, value);
                }
                else if (value.ValueType == typeof(sbyte))
                {
                    WriteSimpleNumericToolValueAsHexLine<sbyte>(sw, value);
                }
                else if (value.ValueType == typeof(short))
                {
                    WriteSimpleNumericToolValueAsHexLine<short>(sw, value);
                }
                else if (value.ValueType == typeof(ushort))
                {
                    WriteSimpleNumericToolValueAsHexLine<ushort>(sw, value);
                }
                else if (value.ValueType == typeof(int))
                {
                    WriteSimpleNumericToolValueAsHexLine<int>(sw, value);
                }
                else if (value.ValueType == typeof(uint))
                {
                    WriteSimpleNumericToolValueAsHexLine<uint>(sw, value);
                }
                else if (value.ValueType == typeof(long))
                {
                    WriteSimpleNumericToolValueAsHexLine<long>(sw, value);
                }
                else if (value.ValueType == typeof(ulong))
                {
                    WriteSimpleNumericToolValueAsHexLine<ulong>(sw, value);
                }
                else if (value.ValueType == typeof(float))
                {
                    WriteSimpleNumericToolValueAsHexLine<float>(sw, value);
                }
                else if (value.ValueType == typeof(double))
                {
                    WriteSimpleNumericToolValueAsHexLine<double>(sw, value);
                }
                else if (value.ValueType == typeof(EnumEntry))
                {
                    var bindableValueTextEntry = string.Empty;
                    if (value.BindableValueText != null)
                    {
                        bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
                    }

                    // Enum lines write the type and the XML name joined by ':', which the
                    // non-union parser accepts through StartsWith. Each slot is written as the
                    // invariant Index of its EnumEntry rather than its name.
                    sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.DataTypeDefinition.Type + ":" + value.DataTypeDefinition.XmlName, value?.SavedObjectValue != null ? ((EnumEntry)value.SavedObjectValue).Index.ToString(NumberFormatInfo.InvariantInfo) : string.Empty, value?.OnlineObjectValue != null ? ((EnumEntry)value.OnlineObjectValue).Index.ToString(NumberFormatInfo.InvariantInfo) : string.Empty, value?.ProjectObjectValue != null ? ((EnumEntry)value.ProjectObjectValue).Index.ToString(NumberFormatInfo.InvariantInfo) : string.Empty, bindableValueTextEntry));
                }
                else if (value.ValueType == typeof(string))
                {
                    // Null slots stay null and so become empty fields. Non-null slots are written
                    // as Base64 of the UTF-8 bytes of their ToString text.
                    string savedValue = null;
                    if (value.SavedObjectValue != null)
                    {
                        savedValue = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.SavedObjectValue.ToString()));
                    }

                    string onlineValue = null;
                    if (value.OnlineObjectValue != null)
                    {
                        onlineValue = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.OnlineObjectValue.ToString()));
                    }

                    string projectValue = null;
                    if (value.ProjectObjectValue != null)
                    {
                        projectValue = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.ProjectObjectValue.ToString()));
                    }

                    var bindableValueTextEntry = string.Empty;
                    if (value.BindableValueText != null)
                    {
                        bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
                    }

                    sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.ValueType, savedValue, onlineValue, projectValue, bindableValueTextEntry));
                }
                else if (value.ValueType == typeof(UnionDefinition) && value.SelectedUnionDataTypeDefinition != null)
                {
                    // Unions are written under their selected member type instead of
                    // UnionDefinition, which is what the parser's union branch compares against. A
                    // union without a selection reaches the final else and throws. A selected
                    // member type not listed here writes no line.
                    var selectedUnion = value.SelectedUnionDataTypeDefinition;

                    if (selectedUnion.Type == typeof(bool))
                    {
                        var bindableValueTextEntry = string.Empty;
                        if (value.BindableValueText != null)
                        {
                            bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
                        }

                        // The same layout as the non-union bool line, except that the type field
                        // holds the selected member type.
                        sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.SelectedUnionDataTypeDefinition.Type, value?.SavedObjectValue != null ? ((bool)value.SavedObjectValue).ToString() : string.Empty, value?.OnlineObjectValue != null ? ((bool)value.OnlineObjectValue).ToString() : string.Empty, value?.ProjectObjectValue != null ? ((bool)value.ProjectObjectValue).ToString() : string.Empty, bindableValueTextEntry));
                    }
                    else if (selectedUnion.Type == typeof(byte))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<byte>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(sbyte))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<sbyte>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(short))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<short>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(ushort))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<ushort>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(int))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<int>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(uint))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<uint>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(long))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<long>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(ulong))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<ulong>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(float))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<float>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(double))
                    {
                        WriteSimpleNumericUnionToolParameterAsHexLine<double>(sw, value);
                    }
                    else if (selectedUnion.Type == typeof(EnumEntry))
                    {
                        var bindableValueTextEntry = string.Empty;
                        if (value.BindableValueText != null)
                        {
                            bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
                        }

                        // Written as type, ':' and XmlName, the form the parser passes to
                        // SetEnumEntryForUnion to find the enum again by name.
                        sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.SelectedUnionDataTypeDefinition.Type + ":" + value.SelectedUnionDataTypeDefinition.XmlName, value?.SavedObjectValue != null ? ((EnumEntry)value.SavedObjectValue).Index.ToString(NumberFormatInfo.InvariantInfo) : string.Empty, value?.OnlineObjectValue != null ? ((EnumEntry)value.OnlineObjectValue).Index.ToString(NumberFormatInfo.InvariantInfo) : string.Empty, value?.ProjectObjectValue != null ? ((EnumEntry)value.ProjectObjectValue).Index.ToString(NumberFormatInfo.InvariantInfo) : string.Empty, bindableValueTextEntry));
                    }
                }
                // A dictionary head entry should not be saved, these entries are automatically created dynamically when setting the elements of the dictionary.
                else if (value.ValueType == typeof(IDictionaryListHead))
                {
                }
                else
                {
                    // Any other value type stops the export with NotSupportedException. Lines
                    // already written for earlier values remain in sw.
                    throw new NotSupportedException(Translation.InternalCopyPasteCsvHandlerTypeText + " " + value.ValueType + " " + Translation.InternalCopyPasteCsvHandlerNotSupportedText);
                }
            }
        }

        /// <summary>
        /// Writes one numeric line whose type text comes from ValueType. Each present slot is
        /// unboxed to TType, which must be the exact boxed type, then hex-encoded by the knowledge
        /// for TType and prefixed with "0x". Absent slots give empty fields.
        /// </summary>
        private void WriteSimpleNumericToolValueAsHexLine<TType>(StringWriter sw, IToolValue value)
        {
            var knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();

            string savedValue = null;
            if (value.SavedObjectValue != null)
            {
                savedValue = "0x" + knowledge.ValueToHexString((TType)value.SavedObjectValue);
            }

            string onlineValue = null;
            if (value.OnlineObjectValue != null)
            {
                onlineValue = "0x" + knowledge.ValueToHexString((TType)value.OnlineObjectValue);
            }

            string projectValue = null;
            if (value.ProjectObjectValue != null)
            {
                projectValue = "0x" + knowledge.ValueToHexString((TType)value.ProjectObjectValue);
            }

            var bindableValueTextEntry = string.Empty;
            if (value.BindableValueText != null)
            {
                bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
            }

            // Address and type are formatted through ToString. The type gives its full name, for
            // example System.UInt16, which the parser's StartsWith check expects.
            sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.ValueType, savedValue, onlineValue, projectValue, bindableValueTextEntry));
        }

        /// <summary>
        /// Same as WriteSimpleNumericToolValueAsHexLine, except that the type field holds the
        /// selected union member type, so the parser's union branch can select that member again on
        /// paste. SelectedUnionDataTypeDefinition must not be null, and AddContentTo checks this
        /// before calling.
        /// </summary>
        private void WriteSimpleNumericUnionToolParameterAsHexLine<TType>(StringWriter sw, IToolValue value)
        {
            var knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();

            string savedValue = null;
            if (value.SavedObjectValue != null)
            {
                savedValue = "0x" + knowledge.ValueToHexString((TType)value.SavedObjectValue);
            }

            string onlineValue = null;
            if (value.OnlineObjectValue != null)
            {
                onlineValue = "0x" + knowledge.ValueToHexString((TType)value.OnlineObjectValue);
            }

            string projectValue = null;
            if (value.ProjectObjectValue != null)
            {
                projectValue = "0x" + knowledge.ValueToHexString((TType)value.ProjectObjectValue);
            }

            var bindableValueTextEntry = string.Empty;
            if (value.BindableValueText != null)
            {
                bindableValueTextEntry = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.BindableValueText));
            }

            sw.WriteLine(string.Format(NumberFormatInfo.InvariantInfo, ToolValueLineFormat, "I", value.InternalParameterAddress, value.SelectedUnionDataTypeDefinition.Type, savedValue, onlineValue, projectValue, bindableValueTextEntry));
        }
    }
}
