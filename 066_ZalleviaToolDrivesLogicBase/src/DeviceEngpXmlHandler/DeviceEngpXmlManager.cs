/*
 * Loads device description XML files of three kinds (default, firmware and optional) into the data
 * model. It finds a device's entry inside a zip archive by matching a "_<name>.xml" suffix. Each
 * write to the data model is wrapped in a formula disable/enable pair that shares one
 * DisableStateToken, and it sets a loading flag that Locked reports for as long as the write runs.
 * When the messenger's DataModelLoaded message arrives, Load binds the NOC code parameter, and
 * later changes to its project or saved value start a default XML load. Firmware and optional
 * files can be staged ahead of time and are merged into a default load only for certain change
 * reasons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ProjectReferenceService;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.DeviceEngpXmlHandler
{
    /// <summary>
    /// Derived classes supply the two parameter addresses that Load uses to find the controller
    /// parameters in the data model.
    /// </summary>
    public abstract class DeviceEngpXmlManager : IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
	{
        private IMessenger _messenger;
		/// <summary>
		/// The three loading flags are each set only while a data-model write of their kind runs,
		/// and Locked is their OR.
		/// </summary>
		private bool _isLoadingOptionalDeviceXml;
		private bool _isLoadingFirmwareDeviceXml;
		private bool _isLoadingDefaultDeviceXml;
		private IToolParameter _controllerNocCode;
		private IToolParameter _controllerPartNumber;
		/// <summary>
		/// A default KeyValuePair has a null Value, which is what the staging check in the default
		/// load treats as "nothing staged".
		/// </summary>
		private KeyValuePair<string, byte[]> _firmwareFileForNextLoad;
		private KeyValuePair<string, byte[]> _optionalFileForNextLoad;
        private readonly LogicBase _logic;

		/// <summary>
		/// This flag is updated from the messenger message. It decides whether a missing or empty
		/// device read is reported as a failure or answered with a default-only load.
		/// </summary>
		private bool _connectWithDeviceWithoutFileSystemEnabled = false;

		protected abstract ParameterAddress ControllerNocCodeParameterAddress { get; }
        protected abstract ParameterAddress ControllerPartNumberParameterAddress { get; }

        public DeviceEngpXmlManager(ILogic logic)
        {
            // The `as` cast yields null for any ILogic that is not a LogicBase, and every later
            // `_logic?.` call (formula disabling, host dialog) then does nothing.
            _logic = logic as LogicBase;
        }

        public bool IsOnline
		{
			get
			{
                var isOnline = false;
                // The answer arrives through the callback, so the result is true only if a
                // responder calls it with true before SendRequest returns; with no messenger or no
                // responder it stays false.
                Messenger?.SendRequest(MessageTypeDefines.OnlineStateRequest, new RequestMessageArgs<bool>(value => isOnline = value, default(LoggingLevel), "OnlineStateRequest"));
				return isOnline;
            }
		}

		public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

		public void Initialise()
		{
		}

		public IToolParameter ControllerNocCode
		{
			get
			{
				return _controllerNocCode;
			}
			set
			{
				// The handler is detached from the old parameter before the swap so that it no
				// longer reacts to it; assigning null, as Dispose does, only detaches.
				if (_controllerNocCode != null)
				{
					_controllerNocCode.PropertyChanged -= ControllerNocCodeOnPropertyChanged;
				}

				_controllerNocCode = value;

				if (_controllerNocCode != null)
				{
					_controllerNocCode.PropertyChanged += ControllerNocCodeOnPropertyChanged;
				}
			}
		}

		public IToolParameter ControllerPartNumber
		{
			get
			{
				return _controllerPartNumber;
			}
			set
			{
				if (_controllerPartNumber != null)
				{
					_controllerPartNumber.PropertyChanged -= ControllerPartNumberOnPropertyChanged;
				}

				_controllerPartNumber = value;

				if (_controllerPartNumber != null)
				{
					_controllerPartNumber.PropertyChanged += ControllerPartNumberOnPropertyChanged;
				}
			}
		}

		public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
		public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

		public IMessenger Messenger
		{
			get { return _messenger; }
			set
			{
                // Handlers come off the old messenger before the new one is stored, so a replaced
                // messenger stops calling into this instance and a re-assignment does not register
                // them twice.
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.Deregister<DataMessageArgs<bool>>(MessageTypeDefines.ConnectWithDeviceWithoutFileSystemEnabledChanged, ConnectWithDeviceWithoutFileSystemEnabledChangedMethod);

				_messenger = value;
                _messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.Register<DataMessageArgs<bool>>(MessageTypeDefines.ConnectWithDeviceWithoutFileSystemEnabledChanged, ConnectWithDeviceWithoutFileSystemEnabledChangedMethod);
			}
		}

		public bool Locked
		{
			get
			{
				return _isLoadingOptionalDeviceXml || _isLoadingFirmwareDeviceXml || _isLoadingDefaultDeviceXml;
			}
		}

		/// <summary>
		/// zip
		/// </summary>
		public byte[] FirmwareZipFile { get; private set; }

		private void ControllerPartNumberOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
		    if (propertyChangedEventArgs.PropertyName == nameof(IToolParameter.ObjectValue))
		    {
                
		    }
		}

		private void ControllerNocCodeOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Project and saved value changes both reload the default XML, using the matching
			// item's text as the device name; the reason Trigger keeps any staged files out of
			// that load.
			if (propertyChangedEventArgs.PropertyName == nameof(IToolParameter.ProjectValue))
			{
				SetDefaultDeviceXmlFile(ControllerNocCode.ProjectItem.BindableValueText, DeviceFileChangeReason.Trigger);
			}
			if (propertyChangedEventArgs.PropertyName == nameof(IToolParameter.SavedValue))
			{
				SetDefaultDeviceXmlFile(ControllerNocCode.SavedItem.BindableValueText, DeviceFileChangeReason.Trigger);
			}
		}

		private KeyValuePair<string, byte[]> GetFirmwareDeviceXmlFile(string deviceName)
		{
			// The held zip comes from the last non-RAW device read in SetFirmwareDeviceXmlContent.
			var zipFile = FirmwareZipFile;

            var zipContainerHandler = ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler;
            if (zipFile != null && zipContainerHandler != null)
			{
				var dic = zipContainerHandler.Uncompress(zipFile);

			    var keyValuePair = new KeyValuePair<string, byte[]>();
				// For a device name "ABC", any archive entry whose key ends in "_ABC.xml",
				// ignoring case under the current culture, matches; for example "Drive_abc.xml".
				var xmlName = "_" + deviceName + ".xml";
				if (dic.Any(x => x.Key.EndsWith(xmlName, StringComparison.CurrentCultureIgnoreCase)))
				{
					keyValuePair = dic.FirstOrDefault(x => x.Key.EndsWith(xmlName, StringComparison.CurrentCultureIgnoreCase));
				}
			    
				if (keyValuePair.Value != null)
				{
					return keyValuePair;
				}
			}
		    // This empty pair is returned when there is no zip, no zip handler or no matching
		    // entry, and callers test its null Value.
		    return new KeyValuePair<string, byte[]>();
		}

		/// <summary>
		/// Item1 is true only for an exact name match. When no entry matches and the data model
		/// holds no default XML text yet, Item1 is false and Item2 is the archive's first entry as
		/// a fallback; otherwise Item2 is empty.
		/// </summary>
		private Tuple<bool, KeyValuePair<string, byte[]>> GetDefaultDeviceXmlFile(string deviceName)
		{
			var zipFile = ArchitectureSpecificRequestDelegate?.Invoke()?.DefaultDeviceEngpXmlZip;
            var zipContainerHandler = ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler;
            if (zipFile != null && zipContainerHandler != null)
			{
				var dic = zipContainerHandler.Uncompress(zipFile);

				KeyValuePair<string, byte[]> keyValuePair = new KeyValuePair<string, byte[]>();
				var xmlName = "_" + deviceName + ".xml";
				// When several entries match, the first one in the dictionary's enumeration order
				// wins.
				foreach (var pair in dic)
				{
					if (pair.Key.EndsWith(xmlName, StringComparison.CurrentCultureIgnoreCase))
					{
						keyValuePair = pair;
						break;
					}
				}

				if (keyValuePair.Value != null)
				{
					return new Tuple<bool, KeyValuePair<string, byte[]>>(true, keyValuePair);
				}
				else
				{
					var dataModel = DataModelRequestDelegate?.Invoke();
					if (dataModel != null && dataModel.GetDefaultDeviceXmlText() == null)
					{
						// On an empty archive, FirstOrDefault gives an empty pair, so the caller
						// loads nothing.
						var kvPair = dic.FirstOrDefault();
						return new Tuple<bool, KeyValuePair<string, byte[]>>(false, kvPair);
					}
				}
			}
			return new Tuple<bool, KeyValuePair<string, byte[]>>(false, new KeyValuePair<string, byte[]>());
		}

		private void ConnectWithDeviceWithoutFileSystemEnabledChangedMethod(DataMessageArgs<bool> obj) 
			=> _connectWithDeviceWithoutFileSystemEnabled = obj.Data;

        /// <summary>
        /// Returns false without loading when no entry is available. A fallback entry (Item1 false)
        /// triggers a warning dialog and a log message, and is then loaded like an exact match.
        /// </summary>
        public bool SetDefaultDeviceXmlFile(string deviceName, DeviceFileChangeReason deviceFileChangeReason)
        {
            var valueTuple = GetDefaultDeviceXmlFile(deviceName);
            if (valueTuple != null && valueTuple.Item2.Value != null)
            {
                if (!valueTuple.Item1)
                {
					// A fallback taken from a non-empty archive has a key, so the warning is
					// skipped only for a keyless entry.
					if (valueTuple.Item2.Key != null)
					{
						_logic?.HostServicesProvider?.GetHostServiceWithoutInstanceId<IHostDialogService>()?.ShowMessageDialogAsync(
                            String.Format(Translation.DeviceDescriptionNoDataModelForNocCodeFoundMessageText, deviceName),
							Translation.DeviceDescriptionNoDataModelForNocCodeFoundHeaderText,
							DialogIcon.Warning,
							SuiteUI.PlugInSide.Dialog.DialogButtons.Ok);

						string newText = $"DeviceEngP.xml for {deviceName} not found";
						Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(newText, LoggingLevel.Warning, newText));
					}
                }
                return SetDefaultDeviceXmlFile(valueTuple.Item2, deviceName, deviceFileChangeReason);
            }
            return false;
        }

        public string GetOptionalDeviceXmlText()
		{
			return DataModelRequestDelegate?.Invoke()?.GetOptionalDeviceXmlText();
		}

		public string GetFirmwareDeviceXmlText()
		{
			return DataModelRequestDelegate?.Invoke()?.GetFirmwareDeviceXmlText();
		}

		public string GetDefaultDeviceXmlText()
		{
			return DataModelRequestDelegate?.Invoke()?.GetDefaultDeviceXmlText();
		}


		/// <summary>
		/// Returns false when there is no data model. Otherwise it returns the data model's result,
		/// which the code treats as whether the optional XML was overwritten.
		/// </summary>
		public bool SetDefaultDeviceXmlFile(KeyValuePair<string, byte[]> file, string deviceName, DeviceFileChangeReason deviceFileChangeReason)
		{
			var dataModel = DataModelRequestDelegate?.Invoke();
			if (dataModel == null)
			{
				return false;
			}

			var disableToken = new DisableStateToken();
			DisableFormulas(disableToken);

			_isLoadingDefaultDeviceXml = true;

			var optionalOverwritten = false;
			// Staged files are merged into the load only when at least one is staged and the
			// reason is ExternalProject or TriggerDeviceContentChange; for other reasons they stay
			// staged for a later call.
			if (_firmwareFileForNextLoad.Value != null || _optionalFileForNextLoad.Value != null)
			{
				if (deviceFileChangeReason == DeviceFileChangeReason.ExternalProject || deviceFileChangeReason == DeviceFileChangeReason.TriggerDeviceContentChange)
				{
					optionalOverwritten = dataModel.SetDefaultAndOthersDeviceXmlFile(file, deviceName, _firmwareFileForNextLoad, _optionalFileForNextLoad);
					// The staged firmware file is cleared after a merged load, so the next merged
					// load does not reuse it.
					_firmwareFileForNextLoad = new KeyValuePair<string, byte[]>();
				}
				else
				{
					optionalOverwritten = dataModel.SetDefaultDeviceXmlFile(file, deviceName);
				}
			}
			else
			{
				optionalOverwritten = dataModel.SetDefaultDeviceXmlFile(file, deviceName);
			}

			EnableFormulas(disableToken);

			_isLoadingDefaultDeviceXml = false;
			return optionalOverwritten;
		}

		/// <summary>
		/// EnableFormulas must be called later with the same token, so the formulas manager can
		/// pair the disable with its enable.
		/// </summary>
		private void DisableFormulas(DisableStateToken disableToken)
		{
			_logic?.FormulasManager?.DisableFormulas(disableToken);
		}

		private void EnableFormulas(DisableStateToken disableToken)
		{
            // The universal trace reverse formula is cleared of its disabled state directly,
            // before the token-based enable runs.
            var universalTraceReverseFormula = _logic?.FormulasManager?.UniversalTraceReverseFormula;
            if (universalTraceReverseFormula != null)
			{
				universalTraceReverseFormula.FormulaIsDisabled = false;
			}
			_logic?.FormulasManager?.EnableFormulas(disableToken);
		}

		/// <summary>
		/// Staging only stores the file; it reaches the data model in a later default load with a
		/// merging reason.
		/// </summary>
		public void SetFirmwareDeviceXmlFileForNextLoad(KeyValuePair<string, byte[]> file)
		{
			_firmwareFileForNextLoad = file;
		}
		public void SetOptionalDeviceXmlFileForNextLoad(KeyValuePair<string, byte[]> file)
		{
			_optionalFileForNextLoad = file;
		}
		/// <summary>
		/// Uses the same disable, flag, write, clear and enable pattern as the firmware load, and
		/// returns the data model's result; it returns false without writing when there is no data
		/// model.
		/// </summary>
		public bool SetOptionalDeviceXmlFile(KeyValuePair<string, byte[]> file)
		{
			var dataModel = DataModelRequestDelegate?.Invoke();
			if (dataModel == null)
			{
				return false;
			}

			var disableToken = new DisableStateToken();
			DisableFormulas(disableToken);

			_isLoadingOptionalDeviceXml = true;

			var dataModelRequestDelegateInvoke = dataModel.SetOptionalDeviceXmlFile(file);

			_isLoadingOptionalDeviceXml = false;

			EnableFormulas(disableToken);

			return dataModelRequestDelegateInvoke;
		}

		public bool SetFirmwareDeviceXmlFile(KeyValuePair<string, byte[]> file)
		{
			var dataModel = DataModelRequestDelegate?.Invoke();
			if (dataModel == null)
			{
				return false;
			}

			var disableToken = new DisableStateToken();
			DisableFormulas(disableToken);

			_isLoadingFirmwareDeviceXml = true;

			var dataModelRequestDelegateInvoke = dataModel.SetFirmwareDeviceXmlFile(file);

			_isLoadingFirmwareDeviceXml = false;

			EnableFormulas(disableToken);

			return dataModelRequestDelegateInvoke;
		}

		/// <summary>
		/// Looks up the default entry (possibly the fallback) by name and the firmware entry in the
		/// held firmware zip, then loads both.
		/// </summary>
		private void SetDefaultAndFirmwareDeviceXmlFile(string defaultDeviceName, string firmwareDeviceName)
		{
			SetDefaultAndFirmwareDeviceXmlFile(GetDefaultDeviceXmlFile(defaultDeviceName).Item2, defaultDeviceName,
				GetFirmwareDeviceXmlFile(firmwareDeviceName));
		}
		public bool SetDefaultAndFirmwareDeviceXmlFile(KeyValuePair<string, byte[]> defaultFile, string defaultNocCode, KeyValuePair<string, byte[]> firmwareFile)
		{
			var dataModel = DataModelRequestDelegate?.Invoke();
			if (dataModel == null)
			{
				return false;
			}

			// A default entry with a null Value means only the firmware file is written, and only
			// the firmware loading flag is raised.
			if (defaultFile.Value != null)
			{
				//Both
				var disableToken = new DisableStateToken();
				DisableFormulas(disableToken);

				_isLoadingFirmwareDeviceXml = true;
				_isLoadingDefaultDeviceXml = true;
				// Both files go into one data-model call, with both flags set for its duration.
				var result = dataModel.SetDefaultAndOthersDeviceXmlFile(
					defaultFile,
					defaultNocCode,
					firmwareFile);
				_isLoadingFirmwareDeviceXml = false;
				_isLoadingDefaultDeviceXml = false;

				EnableFormulas(disableToken);

				return result;
			}
			else
			{
				//Firmware only
				var disableToken = new DisableStateToken();
				DisableFormulas(disableToken);

				_isLoadingFirmwareDeviceXml = true;

				var result = dataModel.SetFirmwareDeviceXmlFile(firmwareFile);

				_isLoadingFirmwareDeviceXml = false;

				EnableFormulas(disableToken);
				return result;
			}
		}

		public bool SetFirmwareDeviceXmlContent(IConnectionResult connectionResult)
		{
            // The firmware flag is raised on entry and cleared on every return path below.
            _isLoadingFirmwareDeviceXml = true;
            var overwriteOptionalDeviceXMLFile = false;

			var dataModel = DataModelRequestDelegate?.Invoke();
			if (dataModel == null)
			{
				_isLoadingFirmwareDeviceXml = false;
				return false;
			}
            

	        // The NOC code reported by the connection takes precedence over the online text of the
	        // bound NOC code parameter.
	        string ncode = connectionResult?.NocCode;
	        
			var nocCodeToUse = ControllerNocCode?.OnlineItem?.BindableValueText;
	        if (ncode != null)
	        {
				nocCodeToUse = ncode;
	        }
	        // The default entry is looked up once, before branching, and the same entry (possibly
	        // empty) is passed to every load path below.
	        var defaultDeviceXmlFile = GetDefaultDeviceXmlFile(nocCodeToUse);

            // Reading device content needs an online connection and a reported file size above
            // zero; any other result goes to the failure or default-only path.
            if (connectionResult != null && connectionResult.IsOnline && connectionResult != null && connectionResult.DeviceEngpXmlFileSize > 0)
            {
                // Any compression format not containing "RAW" is treated as a zip archive and kept
                // as FirmwareZipFile, so later firmware lookups by name search it.
                if (!connectionResult.DeviceEngpXmlCompressionFormat.Contains("RAW"))
                {
                    FirmwareZipFile = connectionResult.DeviceEngpXmlData;

                    var dic = ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler?.Uncompress(FirmwareZipFile);
					var xmlName = "_" + nocCodeToUse + ".xml";
                    if (dic == null)
                    {
                        _isLoadingFirmwareDeviceXml = false;
                        return false;
                    }

                    // This suffix match is case-sensitive, unlike the name lookups in the two Get
                    // helpers.
                    var keyValuePair = dic.FirstOrDefault(x => x.Key.EndsWith(xmlName));
                    if (keyValuePair.Value != null)
                    {
                        var disableToken = new DisableStateToken();
                        DisableFormulas(disableToken);

                        overwriteOptionalDeviceXMLFile = dataModel.SetDefaultAndOthersDeviceXmlFile(defaultDeviceXmlFile.Item2, nocCodeToUse, keyValuePair);

                        EnableFormulas(disableToken);
                    }
                    else
                    {
                        // No entry for the NOC code means nothing is loaded and false is returned,
                        // although the zip has already been kept.
                        _isLoadingFirmwareDeviceXml = false;
                        return false;
                    }
                }
                else
                {
                    var disableToken = new DisableStateToken();
                    DisableFormulas(disableToken);

                    // RAW data is passed unchanged under the key "RAW".
                    overwriteOptionalDeviceXMLFile = dataModel.SetDefaultAndOthersDeviceXmlFile(defaultDeviceXmlFile.Item2, nocCodeToUse, new KeyValuePair<string, byte[]>("RAW", connectionResult.DeviceEngpXmlData));

                    EnableFormulas(disableToken);
                }
            }
            else
            {
                if (connectionResult != null)
                {
                    // With device connection without a file system disabled, the failure is sent
                    // as a communication error and an info box that shows the received data
                    // length, nothing is loaded and false is returned.
                    if (!_connectWithDeviceWithoutFileSystemEnabled)
                    {
						Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected, new TextMessageArgs("Reading DeviceEngP.xml failed.", LoggingLevel.Warning, "Reading DeviceEngP.xml failed."));

						Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.ApplyFailed, Translation.DeviceEngpXmlManagerReadingFailedText, String.Format(Translation.DeviceEngpXmlManagerFileSizeText, connectionResult.DeviceEngpXmlData?.Length), LoggingLevel.Warning, "Reading DeviceEngP.xml failed."));
                    }
                    else
                    {
                        var disableToken = new DisableStateToken();
                        DisableFormulas(disableToken);

                        // With it enabled, only the default XML is loaded for the NOC code.
                        overwriteOptionalDeviceXMLFile = dataModel.SetDefaultAndOthersDeviceXmlFile(defaultDeviceXmlFile.Item2, nocCodeToUse);

                        EnableFormulas(disableToken);
                    }
                }
            }

            _isLoadingFirmwareDeviceXml = false;

			return overwriteOptionalDeviceXMLFile;
		}

		public void ResetOptionalDeviceXmlText()
		{
			// The flag and the formula disabling both cover the reset, so Locked reads true while
			// the data model clears the optional text.
			_isLoadingOptionalDeviceXml = true;

			var disableToken = new DisableStateToken();
			DisableFormulas(disableToken);

			DataModelRequestDelegate?.Invoke()?.ResetOptionalDeviceXmlText();

			EnableFormulas(disableToken);

			_isLoadingOptionalDeviceXml = false;
		}

		public void ResetFirmwareDeviceXmlText()
		{
			_isLoadingFirmwareDeviceXml = true;

			var disableToken = new DisableStateToken();
			DisableFormulas(disableToken);

			DataModelRequestDelegate?.Invoke()?.ResetFirmwareDeviceXmlText();

			EnableFormulas(disableToken);

			_isLoadingFirmwareDeviceXml = false;
		}

		private void DataModelLoadedMethod(MessageArgs messageArgs)
		{
			// Each DataModelLoaded message rebinds the controller parameters from the newly loaded
			// model.
			Load();
		}

        private void Load()
        {
            // Picks the first parameter whose address equals the derived class's address. Null,
            // when none matches or there is no model, detaches the property-changed handler.
            ControllerNocCode = DataModelRequestDelegate?.Invoke()?.GetToolParameterList()?.FirstOrDefault(x => Equals(x.ParameterIdentifier?.ParameterAddress, ControllerNocCodeParameterAddress));
            ControllerPartNumber = DataModelRequestDelegate?.Invoke()?.GetToolParameterList()?.FirstOrDefault(x => Equals(x.ParameterIdentifier?.ParameterAddress, ControllerPartNumberParameterAddress));
        }

        /// <summary>
        /// Assigning null through the setters detaches the parameter handlers and deregisters the
        /// messenger handlers.
        /// </summary>
        public void Dispose()
		{
			ControllerNocCode = null;
			ControllerPartNumber = null;
			Messenger = null;
		}

		public void SuspendEventing()
		{
		}

		public void ResumeEventing()
		{
		}
	}
}
