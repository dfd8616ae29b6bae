/*
 * Handles leaving online mode, bulk-applying text key/value input to parameters, and applying
 * parameter values read from the device during live mode. DisconnectedFromDevice moves the logic
 * from an online state through TransientConfigurationBackup to Offline. On the way it stops live
 * reading and cleans up communication. When the previous state was TransientConfiguration, it also
 * copies online values into the project while formulas, issue reporting and component updates are
 * suspended. SaveKeyValueDictionaryToDataModel resolves each key against GetDataList(true) and
 * normalises its text by value type. It keeps the touched addresses on an ignore list until all
 * entries are applied. ReadParametersResultCallback drops results whose addresses are in
 * _ignoreParameterAddressList and passes the rest to ApplyOnlineParameterValueToDataModel, which
 * only overwrites with newer timestamps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase;

public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication,
    INeedArchitectureSpecific
{
    /// <summary>
    ///     Disconnects and destroys the transient configuration.
    /// </summary>
    /// <param name="closeCurrentProgressDialog"></param>
    public void DisconnectedFromDevice(bool closeCurrentProgressDialog = true)
    {
        // Already offline, or a disconnect is already running, so this is a no-op.
        // TransientConfigurationBackup is set below before any teardown, which makes repeated or
        // overlapping calls return here.
        if (LogicOnlineState == LogicOnlineState.Offline ||
            LogicOnlineState == LogicOnlineState.TransientConfigurationBackup)
        {
            return;
        }

        //Close the current connected progress dialog
        if (HasConnectionProgressCompletedContainer != null && closeCurrentProgressDialog)
        {
            // Ends the connection progress dialog, but only when the caller asks for it and a
            // container exists.
            HasConnectionProgressCompletedContainer.HasCompleted = true;
        }

        //If the userTriggerd "Disconnect" do not show an additional message. If the device connection was lost, show a message
        if (!UserTriggerdDisconnect)
        {
            // A disconnect the user did not trigger means the connection was lost. The user is
            // told, and Disconnect is still called to tear the link down.
            Messenger?.Send(MessageTypeDefines.ShowInfoBox,
                new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Information,
                    Translation.CmmtAsLogicConnectionLostText, Translation.CmmtAsLogicConnectionLostDescriptionText,
                    LoggingLevel.Warning, "The connection has been lost!"));
            Disconnect();
        }

        // Cleared so that a later connection loss is reported again.
        UserTriggerdDisconnect = false;

        // Captured before the state is overwritten. It decides whether project values are
        // replaced, and it becomes the DisconnectFinished payload.
        var OnlineStateBeforeStateChange = LogicOnlineState;
        // Intermediate state that makes the guard at the top reject further calls while teardown
        // runs.
        LogicOnlineState = LogicOnlineState.TransientConfigurationBackup;

        _liveModeManager?.ToggleParameterReading();

        _liveModeManager?.ToggleDiagnosisReading();

        // Both the delegate and its result may be null, in which case no cleanup happens.
        CommunicationRequestDelegate?.Invoke()?.CleanUp();

        // Only a transient-configuration session writes the device values back into the project
        // parameters.
        if (OnlineStateBeforeStateChange == LogicOnlineState.TransientConfiguration)
        {
            // Each token is passed to both the Disable call and its matching Enable call, so each
            // manager gets its own token back.
            var stillOffline = new DisableStateToken();
            var disableApply = new DisableStateToken();
            var disableIssueReporting = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(stillOffline);
            _dataIssueManager?.DisableIssueReporting(disableIssueReporting);
            _formulasManager?.DisableFormulas(disableApply);
            // Suppresses unit updates while values are copied. It is set back to false only after
            // the user unit converter has been replaced.
            DontUpdateUnits = true;

            // Online parameter values and online tool values become the project values.
            DataModel.CopyOnlineToProjectParameters();
            DataModel.CopyOnlineToolValuesToProjectToolValues();

            // Rebuilds the converter and pushes only the converter to the data model, leaving
            // other data model state untouched.
            var userUnitConverter = CreateUserUnitConverter();
            DataModelRequestDelegate?.Invoke()
                ?.UpdateOnlyUserUnitConverter(userUnitConverter); //update the userUnitConverter with the original value from the file
            DontUpdateUnits = false;

            // Re-enabled in reverse order of disabling, so component updates resume last.
            _formulasManager?.EnableFormulas(disableApply);
            _dataIssueManager?.EnableIssueReporting(disableIssueReporting);
            _driveComponentsManager?.EnableUpdates(stillOffline);
        }

        //Clear the list of parameters to ignore if they arrive
        lock (_ignoreParameterAddressListLock)
        {
            // Cleared under its lock because ReadParametersResultCallback reads the same list from
            // result callbacks.
            _ignoreParameterAddressList.Clear();
        }

        // Reset so that a later connection waits for the device XML afresh.
        _waitForDeviceXmlEvent.Reset();

        //We are back in offline mode
        LogicOnlineState = LogicOnlineState.Offline;
        // Quality is reset together with the state, so nothing still reports an online connection.
        LogicConnectionQuality = LogicConnectionQuality.NotOnline;

        // Managers resume eventing only after the state is Offline.
        ResumeEventingOfManagers();
        // Changes made against the device no longer count as unsaved once offline.
        UnsavedChangesToDeviceDetected = false;

        //Inform that communication has fnished
        Messenger?.Send(MessageTypeDefines.DisconnectFinished,
            new BoolMessageArgs(OnlineStateBeforeStateChange == LogicOnlineState.TransientConfiguration, LoggingLevel.Normal,
                nameof(MessageTypeDefines.DisconnectFinished)));
    }

    /// <summary>
    /// Calls ResumeEventing on every non-null manager. A null _managers collection is skipped.
    /// </summary>
    public void ResumeEventingOfManagers()
    {
        lock (_suspendResumeEventingLock) //We lock every access to this property. This should suffice to make this code threadsave
        {
            if(_managers != null)
            {
                foreach (var manager in _managers)
                {
                    manager?.ResumeEventing();
                }
            }
        }
    }

    /// <summary>
    /// Read and reset by DisconnectedFromDevice to tell a user disconnect from a lost connection.
    /// </summary>
    private bool UserTriggerdDisconnect { get; set; }
    #region Private
    /// <summary>
    /// Forwards directly to the data model, as do the three translation members below.
    /// </summary>
    public string GetOptionalTranslationCsvText()
    {
        return DataModel.GetOptionalTranslationCsvText();
    }

    public string GetFirmwareTranslationCsvText()
    {
        return DataModel.GetFirmwareTranslationCsvText();
    }

    public bool SetOptionalTranslationCsvText(string text)
    {
        return DataModel.SetOptionalTranslationCsvText(text);
    }

    public void ResetOptionalTranslationCsvText()
    {
        DataModel.ResetOptionalTranslationCsvText();
    }

    #endregion
    #region SaveTransient
    
    /// <summary>
    /// Applies the pending bindable text of each tool parameter and tool value, passing true to
    /// both apply calls. A null sequence is skipped.
    /// </summary>
    private void BindableStringApply(IEnumerable<IToolParameter> toolParameters, IEnumerable<IToolValue> toolValues)
    {
        if (toolParameters != null)
        {
            foreach (var parameter in toolParameters)
            {
                parameter.ApplyBindableValueText(true);
            }
        }

        if (toolValues != null)
        {
            foreach (var toolValue in toolValues)
            {
                toolValue.ApplyBindableValueTextToValue(toolValue.DataTreeState, true);
            }
        }
    }

    /// <summary>
    /// Applies textual values keyed by ParameterIdentifier string and returns (key, message) pairs.
    /// The pairs include hard failures and also notes for values that were adjusted but still
    /// applied.
    /// </summary>
    public List<KeyValuePair<string, string>> SaveKeyValueDictionaryToDataModel(Dictionary<string, string> dictionary)
    {
        List<KeyValuePair<string, string>> errorList = new List<KeyValuePair<string, string>>();
        var calconnectorParameters = GetDataList(true);
        List<IToolParameter> strParameters = new List<IToolParameter>();
        List<ParameterAddress> ignoreList = new List<ParameterAddress>();

        foreach (var entry in dictionary)
        {
            ushort strStartIdx = 0;
            // The first parameter whose identifier string equals the key wins.
            var parameter =
                calconnectorParameters.FirstOrDefault(x => Equals(x.ParameterIdentifier.ToString(), entry.Key));
            if (parameter == null)
            {
                var parts = entry.Key.Split(new[] { "." }, StringSplitOptions.None);
                if (parts.Length == 4) //should have 4 elements, please see ParameterIdentifier for contract
                {
                    //check if this is a string with * for index
                    var identifier_without_string_part = string.Empty;
                    identifier_without_string_part = parts[0] + "." + parts[1] + "." + parts[2] + ".0";
                    var firstByteStringdefinition = calconnectorParameters.FirstOrDefault(x =>
                        Equals(x.ParameterIdentifier.ToString(), identifier_without_string_part));
                    if (firstByteStringdefinition?.ValueType == typeof(string))
                    {
                        if (ushort.TryParse(parts[3], out strStartIdx))
                        {
                            parameter = firstByteStringdefinition;
                        }
                    }
                }
            }

            if (parameter == null)
            {
                // not found
                errorList.Add(new KeyValuePair<string, string>(entry.Key, "Parameter not found"));
                continue;
            }

            // The address is recorded locally as well, so exactly these entries can be removed
            // once all values are applied.
            AddToIgnoreList(parameter.ParameterIdentifier.ParameterAddress);
            ignoreList.Add(parameter.ParameterIdentifier.ParameterAddress);

            var newText = entry.Value;
            var oldText = parameter.BindableValueText;
            if (parameter.ValueType == typeof(byte) || parameter.ValueType == typeof(sbyte) ||
                parameter.ValueType == typeof(short) || parameter.ValueType == typeof(ushort) ||
                parameter.ValueType == typeof(int) || parameter.ValueType == typeof(uint) ||
                parameter.ValueType == typeof(long) || parameter.ValueType == typeof(ulong) ||
                parameter.ValueType == typeof(float) || parameter.ValueType == typeof(double))
            {
                // Strips numeric type suffix letters, e.g. "1.5f" becomes "1.5" and "10UL" becomes
                // "10".
                Regex r = new Regex("[fFdDuUlL]");
                newText = r.Replace(newText, string.Empty);
            }

            if (parameter.ValueType == typeof(string))
            {
                // Each string parameter is applied once after the loop, because several entries
                // may write characters of the same string.
                if (!strParameters.Contains(parameter))
                {
                    strParameters.Add(parameter);
                }

                //Strings are consecutive ANSI coded single character parameters
                if (entry.Value.StartsWith("\"") && entry.Value.EndsWith("\""))
                {
                    //Should start and end with quotation marks
                    if (entry.Value.Length > 2)
                    {
                        newText = entry.Value.Substring(1, entry.Value.Length - 2);
                    }
                    else if (entry.Value.Length == 2)
                    {
                        newText = string.Empty;
                    }
                }
                else
                {
                    try
                    {
                        // Starts from the current bindable text as UTF-8 bytes, so only the
                        // addressed character changes.
                        var utf8ByteStrings = Encoding.UTF8.GetBytes(parameter.BindableValueText).ToList();
                        try
                        {
                            //Enter letter
                            var regGroupValues = BitConverter.GetBytes(uint.Parse(entry.Value)).First();

                            //Limit
                            if (parameter.MaxStringLength != null)
                            {
                                // When the index is at or beyond MaxStringLength, the
                                // character is not written, but newText is still rebuilt from the
                                // unchanged bytes.
                                if (strStartIdx < parameter.MaxStringLength.Value)
                                {
                                    //Fill missing items with 0
                                    while (utf8ByteStrings.Count <= strStartIdx)
                                    {
                                        // Pads with zero bytes up to the index. Text "AB" with
                                        // index 4 becomes A, B, 0, 0, then the new character.
                                        utf8ByteStrings.Add(0);
                                    }

                                    utf8ByteStrings[strStartIdx] = regGroupValues;
                                }
                            }

                            newText = Encoding.UTF8.GetString(utf8ByteStrings.ToArray());
                        }
                        catch
                        {
                            // Parse failure of the character code. The parameter stays in
                            // strParameters and keeps its previous text.
                            errorList.Add(new KeyValuePair<string, string>(entry.Key, "Wrong character format"));
                            //not able to parse character
                        }
                    }
                    catch
                    {
                        // Reached when the encoding step itself fails, for example on a null
                        // BindableValueText.
                        errorList.Add(new KeyValuePair<string, string>(entry.Key, "Internal error in character handling"));
                    }
                }
            }
            else if (parameter.ValueType == typeof(float) || parameter.ValueType == typeof(double))
            {
                // Both separators become the current culture's decimal separator, e.g. "1.5"
                // becomes "1,5" under a comma culture.
                newText = newText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                newText = newText.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            else
            {
                if (parameter.ValueType == typeof(byte) || parameter.ValueType == typeof(sbyte) ||
                    parameter.ValueType == typeof(short) || parameter.ValueType == typeof(ushort) ||
                    parameter.ValueType == typeof(int) || parameter.ValueType == typeof(uint) ||
                    parameter.ValueType == typeof(long) || parameter.ValueType == typeof(ulong))
                {
                    // An integer parameter given a fractional value is rounded and still applied.
                    // Math.Round uses banker's rounding, so "2.5" gives 2. The error entry only
                    // records the adjustment, and a parse failure leaves the text unchanged.
                    if (newText.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) ||
                        newText.Contains(".") || newText.Contains(","))
                    {
                        try
                        {
                            newText = newText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            newText = newText.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            var newFloat = (long)Math.Round(double.Parse(newText));
                            newText = newFloat.ToString();
                            errorList.Add(new KeyValuePair<string, string>(entry.Key,
                                "Parameter is integer type but value not. Identifier: " + entry.Key + "; Input value: " +
                                entry.Value + " => applied as " + newText));
                        }
                        catch
                        {
                            //ignored
                        }
                    }
                }

                // A numeric enum value is mapped to the XmlName of the entry with that Index, and
                // an unknown index gives empty text. Non-numeric text must match an XmlName
                // exactly, or it is emptied.
                if (parameter.ValueType == typeof(EnumEntry))
                {
                    if (int.TryParse(newText, out int enumIndex))
                    {
                        newText = parameter.LegalPossibilities.Cast<EnumEntry>()
                            .FirstOrDefault(item => item.Index == enumIndex)?.XmlName ?? string.Empty;
                    }
                    else if (!parameter.LegalPossibilities.Cast<EnumEntry>().Any(x => x.XmlName == newText))
                    {
                        newText = string.Empty;
                    }
                }
                else if (parameter.ValueType == typeof(bool))
                {
                    // Only "0" maps to false; any other text, including "false", maps to true.
                    if (newText.Equals("0"))
                    {
                        newText = bool.FalseString;
                    }
                    else
                    {
                        newText = bool.TrueString;
                    }
                }
            }

            // Non-string values are applied at once. An invalid value restores and reapplies the
            // old text, so the parameter is left as before with an error recorded.
            parameter.BindableValueText = newText;
            if (parameter.ValueType != typeof(string))
            {
                if (parameter.IsValid)
                {
                    parameter.ApplyBindableValueText();
                }
                else
                {
                    parameter.BindableValueText = oldText;
                    parameter.ApplyBindableValueText();
                    errorList.Add(new KeyValuePair<string, string>(entry.Key,
                        "Parameter could not be applied. Identifier: " + entry.Key + "; Value: " + entry.Value));
                }
            }
        }

        //Apply formatted strings
        foreach (var strParameter in strParameters)
        {
            // Removes trailing NUL characters left by zero padding, e.g. "AB\0\0" becomes "AB",
            // before the string is applied.
            while (strParameter.BindableValueText.EndsWith("\0"))
            {
                strParameter.BindableValueText =
                    strParameter.BindableValueText.Substring(0, strParameter.BindableValueText.Length - 1);
            }

            strParameter.ApplyBindableValueText();
        }

        // A key given twice yields its address twice here, so it is removed once per entry.
        foreach (var ignoreItem in ignoreList)
        {
            RemoveFromIgnoreList(ignoreItem);
        }

        return errorList;
    }

    #endregion
    #region LivemodeHandling
    /// <summary>
    ///     Evaluates the parameterisation element result by applying its value to the data model.
    /// </summary>
    /// <param name="parameterisationResult">The parameterisation result.</param>
    private void ReadParametersResultCallback(IParameterisationResult parameterisationResult)
    {
        // Serialises applying of read results so that two callbacks do not write parameter values
        // at the same time.
        lock (_parameterValueApplyLock)
        {
            List<KeyValuePair<IToolParameter, IParameterisationElementResult>> ignoreList;
            lock (_ignoreParameterAddressListLock)
            {
                // Snapshot of the entries whose addresses are currently ignored, taken under the
                // list lock.
                ignoreList = parameterisationResult?.Parameters?.Where(x => _ignoreParameterAddressList.Contains(x.Key?.ParameterIdentifier?.ParameterAddress)).ToList();  
            }
            var valuedListGms = parameterisationResult?.Parameters?.ToDictionary(x => x.Key, x => x.Value);
            if (ignoreList != null)
            {
                foreach (var ignoreItem in ignoreList)
                {
                    valuedListGms.Remove(ignoreItem.Key);
                }
            }

            // A null result or null Parameters collection ends the callback, and the ignore
            // snapshot is null in that case too.
            if (valuedListGms == null)
            {
                return;
            }

            foreach (var parameterisationElementResultKeyValuePair in valuedListGms)
            {
                // Entries rejected by EvaluateParameterisationElementResult are not applied.
                if (!EvaluateParameterisationElementResult(parameterisationElementResultKeyValuePair))
                {
                    continue;
                }

                if (parameterisationElementResultKeyValuePair.Key != null)
                {
                    // Checked again under the lock, because addresses can be added after the
                    // snapshot was taken.
                    lock (_ignoreParameterAddressListLock)
                    {
                        if (_ignoreParameterAddressList.Contains(parameterisationElementResultKeyValuePair.Key
                                .ParameterIdentifier.ParameterAddress))
                        {
                            continue;
                        }
                    }
                }

                ApplyOnlineParameterValueToDataModel(parameterisationElementResultKeyValuePair.Key,
                    parameterisationElementResultKeyValuePair.Value);
            }
        }
    }

    private void ApplyOnlineParameterValueToDataModel(IToolParameter parameter, IParameterisationElementResult result)
    {
        if (parameter != null)
        {
            // Marks the parameter currently being written from a device result, and is cleared
            // after the attempt.
            _updateParameterIdentifier = parameter?.ParameterIdentifier;
            {
                try
                {
                    //Update only values that have been read from device, since the writen ones are more current
                    if (parameter.OnlineValueTimestamp < result.Timestamp)
                    {
                        // Union parameters receive the raw bytes through their container instead
                        // of a typed value.
                        if (parameter.ParameterIdentifier.UnionDefinition != null &&
                            result.ElementValue is IEnumerable<byte>)
                        {
                            ((IUnionDefinitionToolParameterValueContainer)parameter.OnlineItem).ValueBytes =
                                ((IEnumerable<byte>)result.ElementValue).ToArray();
                        }
                        else
                        {
                            parameter.OnlineValue = result.ElementValue;
                        }

                        // The timestamp is only advanced after a successful write, so equal or
                        // older results are ignored later.
                        parameter.OnlineValueTimestamp = result.Timestamp;
                    }
                }
                catch (ArgumentException)
                {
                    // Conversion failures are reported as communication warnings and not rethrown,
                    // so the callback loop continues with the next parameter.
                    Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                        new TextMessageArgs("The data type of parameter " + parameter.PathTextual + " is unknown.",
                            LoggingLevel.Warning, "The data type of parameter " + parameter.PathTextual + " is unknown."));
                }
                catch (FormatException)
                {
                    Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                        new TextMessageArgs(
                            $"The parameter {parameter.PathTextual} is not of the correct format. The current value {result.ElementValue} does not match the data type.",
                            LoggingLevel.Warning,
                            $"The parameter {parameter.PathTextual} is not of the correct format. The current value {result.ElementValue} does not match the data type."));
                }
                catch (OverflowException)
                {
                    Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                        new TextMessageArgs(
                            $"The current value {result.ElementValue} of parameter {parameter.PathTextual} is less than the minimum value or greater than the maximum value given by the data type.",
                            LoggingLevel.Warning,
                            $"The current value {result.ElementValue} of parameter {parameter.PathTextual} is less than the minimum value or greater than the maximum value given by the data type."));
                }

                _updateParameterIdentifier = null;
            }
        }
        else
        {
            // A result without a matching parameter is reported as unknown.
            Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                new TextMessageArgs("The parameter is unknown.", LoggingLevel.Warning, "The parameter is unknown."));
        }

        // Runs for every call, including a null parameter and results skipped because of their
        // timestamp.
        InformForParameterChangedWhileCommunication(parameter);
    }
    #endregion
}
