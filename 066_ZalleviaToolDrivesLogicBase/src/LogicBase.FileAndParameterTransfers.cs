/*
 * Part of the logic base that connects the tool's data model to a connected device, covering
 * diagnosis lookup, file transfers, method execution and parameter reads and writes. Nearly every
 * device operation first checks CanCommunicateWithDevice and then goes through
 * CommunicationRequestDelegate to the communication object's DataExchange or Parameterisation
 * members. When the check fails, the caller's callback gets null or false at once, on the calling
 * thread. The parameter methods build on one another: single-parameter and component calls narrow
 * GetDataList(true) and pass the result to WriteParametersToDeviceAsync or
 * ReadParametersFromDeviceAsync, and the sync read waits on the async one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific.Files;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Method;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic
    {
        /// <summary>
        /// Returns the data model's diagnosis list. With no data model it logs an error message
        /// through the messenger and returns null, so callers must handle null.
        /// </summary>
        public List<IDiagnosisDefinition> GetDiagnosisList()
        {
            if (DataModel != null)
                return DataModel.GetDiagnosisList();
            else
            {
                Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage));
                return null;
            }
        }

        /// <inheritdoc />
        public IDiagnosisDefinition GetDiagnosisDefinition(DiagnosisIdentifier diagnosisIdentifier)
        {
            // The list is fetched twice, once for the null check and once for the search.
            // object.Equals treats two null identifiers as equal, and the method returns null when
            // nothing matches.
            if (GetDiagnosisList() != null)
                return GetDiagnosisList().FirstOrDefault(x => (object.Equals(x.DiagnosisIdentifier, diagnosisIdentifier)));
            return null;
        }

        /// <summary>
        /// Forwards straight to the device's parameter-file read. If the delegate, its result or
        /// DataExchange is null, the call is skipped and the callback is not invoked. The
        /// file-transfer methods below follow the same pattern.
        /// </summary>
        public void ReadParameterFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.ReadParameterFileAsync(slot, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void ReadLicenseFileAsync(ushort slot, Action<string> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                // The device result is not handed back to the caller; it is unpacked here and only
                // the text of an HTML entry reaches the callback.
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.ReadLicenseFileAsync(slot,
                    result =>
                {
                    // When the device returns no result, the method returns without invoking the
                    // callback.
                    if (result == null)
                    {
                        return;
                    }

                    try
                    {
                        // try to get a license file from Device and uncompress it
                        if (ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler != null)
                        {
                            // Starts from the architecture-specific fallback archive and replaces
                            // it with the device data only when the device actually sent bytes.
                            byte[] data = ArchitectureSpecificRequestDelegate.Invoke().FallbackDeviceLicenseHtmlZip;
                            if (result?.Data != null)
                            {
                                data = result.Data;
                            }

                            if (data != null)
                            {
                                // Only the first entry of the archive is used. FirstOrDefault on
                                // an empty result gives a default pair with a null key and value,
                                // which the next check skips.
                                KeyValuePair<string, byte[]> compressedFiles = ArchitectureSpecificRequestDelegate.Invoke().ZipContainerHandler.Uncompress(data).FirstOrDefault();
                                if ((compressedFiles.Key != null) && (compressedFiles.Value != null))
                                {
                                    byte[] uncompressedFileContent = compressedFiles.Value;
                                    // A substring test, so names containing "htm", such as
                                    // ".html", are decoded as UTF-8 and returned directly.
                                    if (compressedFiles.Key.Contains("htm"))
                                    {
                                        callback?.Invoke(System.Text.Encoding.UTF8.GetString(uncompressedFileContent, 0, uncompressedFileContent.Length));
                                    }
                                    else
                                    {
                                        // When the device archive's first entry is not HTML, the
                                        // fallback archive is unpacked and its first entry is
                                        // returned instead.
                                        KeyValuePair<string, byte[]> uncompressedFile = ArchitectureSpecificRequestDelegate.Invoke().ZipContainerHandler.Uncompress(ArchitectureSpecificRequestDelegate?.Invoke().FallbackDeviceLicenseHtmlZip).FirstOrDefault();
                                        if ((uncompressedFile.Key != null) && (uncompressedFile.Value != null))
                                        {
                                            callback?.Invoke(System.Text.Encoding.UTF8.GetString(uncompressedFile.Value, 0, uncompressedFile.Value.Length));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Uncompressing data from Device failed, fall back on using the resource from ArchitectureSpecific
                    // as license file
                    catch (ZipException)
                    {
                        // try to get a license file from ArchitectureSpecific and uncompress it
                        if (ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler != null)
                        {
                            // This fallback uncompress runs inside the catch block, so a
                            // ZipException thrown here is not caught by this handler.
                            KeyValuePair<string, byte[]> compressedFiles = ArchitectureSpecificRequestDelegate.Invoke().ZipContainerHandler.Uncompress(ArchitectureSpecificRequestDelegate?.Invoke().FallbackDeviceLicenseHtmlZip).FirstOrDefault();
                            if ((compressedFiles.Key != null) && (compressedFiles.Value != null))
                            {
                                callback?.Invoke(System.Text.Encoding.UTF8.GetString(compressedFiles.Value, 0, compressedFiles.Value.Length));
                            }
                        }
                    }
                }, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void ReadDefaultLicenseFileAsync(Action<string> callback, Action<int> progressStatus = null)
        {
            // Reads the license from slot 1.
            ReadLicenseFileAsync(1, callback, progressStatus);
        }

        /// <summary>
        /// Sends the caller's bytes to the given slot unchanged; the result object is passed
        /// through to the callback as it arrives.
        /// </summary>
        public void WriteParameterFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.WriteParameterFileAsync(fileContent, slot, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <summary>
        /// Same forwarding pattern as the parameter-file read, for the device XML file.
        /// </summary>
        public void ReadDeviceXmlFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.ReadDeviceXmlFileAsync(slot, 
                    callback,
                    progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <summary>
        /// Same forwarding pattern as the parameter-file write, for the device XML file.
        /// </summary>
        public void WriteDeviceXmlFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.WriteDeviceXmlFileAsync(fileContent, slot, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void ReadFirmwareFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            // Same forwarding pattern, for the firmware file in the given slot.
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.ReadFirmwareFileAsync(slot, 
                    callback,
                    progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void WriteFirmwareFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            // Same forwarding pattern, for writing firmware bytes to the given slot.
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.WriteFirmwareFileAsync(fileContent, slot, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void UpdateFirmwareFileAsync(ushort slot, Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // The device reports a MethodReturnCode. On a non-success code a critical info box
                // with the code is shown before the caller is told false.
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.UpdateFirmwareFileAsync(slot, 
                    rc =>
                    {
                        if (rc != MethodReturnCode.Success)
                        {
                            string resultText = Translation.CmmtAsLogicUpdateFWFailedText;
                            string detailsText = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                            string debugText = $"ReturnCode = {rc}";
                            Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Critical, resultText, detailsText, LoggingLevel.Error, debugText));
                        }
                        // The callback receives true only for MethodReturnCode.Success, so any
                        // other code counts as failure.
                        callback?.Invoke(rc == MethodReturnCode.Success);
                    });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <inheritdoc />
        public void ReadToolFileAsync(ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            // Same forwarding pattern, for the tool file in the given slot.
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.ReadToolFileAsync(slot, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void WriteToolFileAsync(byte[] fileContent, ushort slot, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                // Same forwarding pattern, for writing tool-file bytes to the given slot.
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.WriteToolFileAsync(fileContent, slot, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void ReadActualToolFileAsync(Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                // Reads the tool file from slot 1. ReadToolFileAsync repeats the
                // CanCommunicateWithDevice check.
                ReadToolFileAsync(1, callback, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public void WriteActualToolFileAsync(byte[] fileContent, Action<IDataExchangeResult> callback, Action<int> progressStatus)
        {
            if (CanCommunicateWithDevice)
            {
                // Dirty flags are cleared when the write completes successfully, before the
                // caller's callback runs.
                WriteToolFileAsync(fileContent, 1, result =>
                {
                    // A null result or any non-success code leaves all dirty flags set; the caller
                    // still gets the result.
                    if (result?.ReturnCode == MethodReturnCode.Success)
                    {
                        foreach (var item in GetToolValueList())
                        {
                            item.IsOnlineValueDirty = false;
                        }
                    }
                    callback?.Invoke(result);
                }, progressStatus);
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <inheritdoc />
        public bool ExecuteMethodAsync(IMethodDefinition methodDefinition, IEnumerable<object> objects,
            Action<KeyValuePair<byte, IEnumerable<object>>> callback)
        {
            // Returns false when the communication delegate or its result is null, otherwise
            // whatever ExecuteDynamicMethodAsync reports.
            return CommunicationRequestDelegate?.Invoke()?.ExecuteDynamicMethodAsync(methodDefinition, objects, callback) ?? false;
        }

        /// <inheritdoc />
        public void WriteToDeviceAsync(Action<bool> callback = null)
        {
            // Selects parameters from GetDataList(true) whose DataStorageId is 1, plus those whose
            // address is listed in AdditionalParameterAddressesForSync; a null list adds nothing.
            var writeParameters = GetDataList(true).Where(x =>
                (x.DataStorageId == 1u
                || (AdditionalParameterAddressesForSync?.Contains(x.ParameterIdentifier.ParameterAddress) ?? false))).ToList();
            Messenger?.Logger?.Debug($"Writing {writeParameters.Count} Parameters to Device");
            // The tool file is written only after the parameter write has reported back. The
            // caller receives the parameter-write outcome, and the tool-file result is ignored.
            WriteParametersToDeviceAsync(writeParameters, deviceParameterResult =>
            {
                WriteDataModelToolFileToDevice(toolValuesResult =>
                    {
                        callback?.Invoke(deviceParameterResult);
                    });
            });
        }

        /// <inheritdoc />
        public void ReadFromDeviceAsync(Action<IParameterisationResult> callback = null, bool silent = false, bool isCopy = false)
        {
            // Reads every entry of GetDataList(true); the read itself filters out unreadable and
            // non-firmware parameters.
            ReadParametersFromDeviceAsync(GetDataList(true), parameterisationResult =>
            {
                //On Copy, the tool values are "initialized" from the Toolfile
                if (isCopy == true)
                {
                    // The tool file is read and applied to the data model before the caller's
                    // callback runs, so the caller sees the copied tool values. Progress updates
                    // are discarded.
                    ReadActualToolFileAsync(dataExchangeResult =>
                    {
                        ApplyToolFileToDataModel(dataExchangeResult);
                        callback?.Invoke(parameterisationResult);
                    }, i =>
                    {
                        //Do Nothing
                    });
                }
                else
                {
                    callback?.Invoke(parameterisationResult);
                }
            }, silent);
        }

        /// <inheritdoc />
        public void WriteComponentToDeviceAsync(string componentPath, Action<bool> callback)
        {
            // Passes a deferred query. WriteParametersToDeviceAsync enumerates it more than once,
            // so the filter is evaluated again each time. An entry with a null ComponentPath
            // throws here.
            WriteParametersToDeviceAsync(GetDataList(true).Where(x => x.ComponentPath.Equals(componentPath)), callback);
        }

        /// <inheritdoc />
        public void ReadComponentFromDeviceAsync(string componentPath, Action<IParameterisationResult> callback)
        {
            // Reads only the parameters of one component, matched by exact string equality on
            // ComponentPath.
            ReadParametersFromDeviceAsync(GetDataList(true).Where(x => x.ComponentPath.Equals(componentPath)), callback);
        }

        /// <inheritdoc />
        public void WriteParameterToDeviceAsync(IToolParameter parameter, Action<IParameterisationResult> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // A parameter that is not writeable or not part of the firmware gets the callback
                // with null, like the unreachable-device case.
                if (parameter.IsUserWriteable && !parameter.IsNotPartOfFirmware)
                {
                    // Writes exactly one parameter, so only the first entry of the result is
                    // checked.
                    CommunicationRequestDelegate?.Invoke()?.Parameterisation?.WriteParameterAsync(parameter, new Action<IParameterisationResult>(parameterisationResult =>
                    {
                        if (parameterisationResult == null)
                        {
                            // A null result is reported as a communication error, and the callback
                            // below then also receives null.
                            Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected, new TextMessageArgs("Writing the parameters failed", LoggingLevel.Error, "Writing the parameters failed"));
                        }

                        // Success means the first result entry has a non-null value. An empty
                        // Parameters collection yields a default pair with a null value, which
                        // counts as failure.
                        bool result = parameterisationResult?.Parameters.FirstOrDefault().Value != null;
                        
                        if (result)
                        {
                            // Set only on success, before the callback, so the caller already sees
                            // the unsaved-changes state.
                            UnsavedChangesToDeviceDetected = true;
                            callback?.Invoke(parameterisationResult);
                        }
                        else
                        {
                            callback?.Invoke(null);
                        }
                    }));
                }
                else
                {
                    callback?.Invoke(null);
                }
            }
            else
                callback?.Invoke(null);
        }

        /// <inheritdoc />
        public void ReadParameterFromDeviceAsync(IToolParameter parameter, Action<IParameterisationResult> callback, bool silent = false)
        {
            // Wraps the single parameter in a list so it takes the same filtered read path as bulk
            // reads.
            ReadParametersFromDeviceAsync(new List<IToolParameter>{parameter}, callback, silent);
        }
        
        /// <inheritdoc />
        public void ReadParameterFromDeviceSync(IToolParameter parameter, bool silent = false)
        {
            // Blocks the calling thread until the read callback fires, like
            // ReadParametersFromDeviceSync.
            ReadParametersFromDeviceSync(new []{parameter}, silent);
        }

        /// <inheritdoc />
        public void WriteParametersToDeviceAsync(IEnumerable<IToolParameter> writeParameters, Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // Applied to every passed parameter, including those filtered out in the next step
                // as not writeable or not part of the firmware.
                BindableStringApply(writeParameters, null);
                // Only user-writeable parameters that are part of the firmware are sent to the
                // device.
                CommunicationRequestDelegate?.Invoke()?.Parameterisation?.WriteParametersAsync(writeParameters.Where(x => x.IsUserWriteable && !x.IsNotPartOfFirmware), 
                    new Action<IParameterisationResult>(parameterisationResult =>
                    {
                        if (parameterisationResult == null)
                        {
                            // A null result means the device gave no answer at all. This is the
                            // only case in which the callback gets false while the device is
                            // reachable.
                            Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected, new TextMessageArgs("Writing the parameters failed", LoggingLevel.Error, "Writing the parameters failed"));
                            callback?.Invoke(false);
                            return;
                        }
                        // An entry counts as failed when its value is null, its parameterisation
                        // was unsuccessful, or its Error differs from NoError.
                        var numberOfWriteErrors = parameterisationResult.Parameters.Count(x => (x.Value == null ) || !x.Value.ParameterisationSuccessful || (x.Value.Error != MethodReturnCode.NoError));
                        var information = Translation.CmmtAsWriteFinishedText;
                        var informationDetails = string.Format(Translation.CmmtAsLogicNumberParametersNotWrittenText, numberOfWriteErrors) + Environment.NewLine;
                        var debugInformation = $"Number of parameters that could not be written = {numberOfWriteErrors}\n";
                        // Builds one text per failed parameter: its identifier, then " -> RC =
                        // code; " when parameterisation succeeded but Error is set, otherwise ";
                        // ". For example, P1 with a null value and P2 successful with error E give
                        // "P1; P2 -> RC = E; " after the count line.
                        foreach (var item in parameterisationResult.Parameters
                                     .Where(x => (x.Value == null) || !x.Value.ParameterisationSuccessful || (x.Value.Error != MethodReturnCode.NoError)))
                        {
                            string parameterInformation = $"{item.Key.ParameterIdentifier}";
                            string parameterInformationDetails = (item.Value != null) && item.Value.ParameterisationSuccessful
                                ? $" -> RC = {item.Value.Error}; "
                                : "; ";
                            informationDetails += parameterInformation;
                            informationDetails += parameterInformationDetails;
                            debugInformation += parameterInformation;
                            debugInformation += parameterInformationDetails;
                        }
                        // The warning box is shown only when at least one parameter failed, and
                        // nothing is shown for a clean write.
                        if (numberOfWriteErrors > 0)
                        {
                            Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Warning, information, informationDetails, 
                                LoggingLevel.Warn, debugInformation));
                        }

                        // Reached even when some parameters failed. True tells the caller that the
                        // device answered, not that every parameter was written.
                        UnsavedChangesToDeviceDetected = true;
                        callback?.Invoke(true);
                    }));
            }
            else
                callback?.Invoke(false);
        }
        
        /// <inheritdoc />
        public void ReadParametersFromDeviceAsync(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, bool silent = false)
        {
            if (CanCommunicateWithDevice)
            {
                // Only user-readable parameters that are part of the firmware are requested,
                // whatever the caller passes.
                CommunicationRequestDelegate?.Invoke()?.Parameterisation?.ReadParametersAsync(parameters.Where(x => x.IsUserReadable && !x.IsNotPartOfFirmware),
                    new Action<IParameterisationResult>(result =>
                    {
                        // The result is processed by ReadParametersResultCallback before the
                        // caller's callback, so the caller can rely on that processing having run.
                        // A null result is passed to both.
                        ReadParametersResultCallback(result);
                        callback?.Invoke(result);
                    }), silent);
            }
            else
                callback?.Invoke(null);
        }
        
        /// <inheritdoc />
        public void ReadParametersFromDeviceSync(IEnumerable<IToolParameter> parameters, bool silent = false)
        {
            // The read result is discarded; the sync call only waits, and the data arrives through
            // ReadParametersResultCallback.
            using (var waitForReadEvent = new AutoResetEvent(false))
            {
                ReadParametersFromDeviceAsync(parameters,
                    result =>
                    {
                        waitForReadEvent.Set();
                    }, silent);

                // WaitOne has no timeout. If the async read cannot communicate, it calls back at
                // once on this thread; the AutoResetEvent stays signalled, so WaitOne returns
                // immediately.
                waitForReadEvent.WaitOne();
            }
        }

        /// <inheritdoc />
        public void ReadTraceResultFromDeviceAsync(Action<ITraceResult> callback)
        {
            // When no trace results manager exists, nothing is read and the callback is not
            // invoked.
            _traceResultsManager?.ReadTraceFromDeviceAsync(callback);
        }
    }
}
