/*
 * Connects this tool to a linked EtherCat master tool by exchanging values through parameter sets.
 * The constructor publishes the device name and the controller ident code into the inner
 * connector's parameter set under V1.0 and V1.1 names. It creates both device-id/version
 * parameters and seeds Logic.EtherCatConnectionData from them. From then on, value changes on
 * those own parameters flow back into the tool parameters and the connection data. OnConnect and
 * the linked-set handler copy the partner's contract version, slave configuration state, master
 * name and softmotion flag into the connection data, and each update sends an
 * EtherCatConnectionDataChanged message. That message is handled here too, so the
 * device-id/version parameters are rewritten from the data unless the state is Connected.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler
{
    /// <summary>
    /// Base class to handle SPC3 as master EtherCat connections.
    /// </summary>
    public abstract class EtherCatConnector : ToolConnector, IDisposable
    {
        /// <summary>
        /// Device type used when the device-id/version text has only two fields or cannot be split
        /// into two or three fields.
        /// </summary>
        private const string DefaultFilterType = "65";
        private ILogic _logic;
        private IMessenger _messenger;
        /// <summary>
        /// Published identification parameters in the own set; they stay null until the ident code
        /// has a non-empty text.
        /// </summary>
        private IParameter _identParaV10;
        private IParameter _identParaV11;

        /// <summary>
        /// Published name parameters in the own set; they stay null until a non-empty device name
        /// is set.
        /// </summary>
        private IParameter _nameParaV10;
        private IParameter _nameParaV11;

        /// <summary>
        /// Device-id/version parameters; they are cached on the first InitDeviceIdVersionParam call
        /// and kept afterwards, even if a later call passes another set.
        /// </summary>
        private IParameter _deviceIdVersionParaV10;
        private IParameter _deviceIdVersionParaV11;

        /// <summary>
        /// Tool parameters looked up from Logic through the abstract addresses; they are assigned
        /// only through the DeviceName and ControllerIdentCode setters so the PropertyChanged
        /// subscriptions move with them.
        /// </summary>
        private IToolParameter _controllerIdentCode;
        private IToolParameter _deviceName;

        /// <summary>
        /// Captured once from Logic here. UpdateDeviceIdVersionPara reads this copy, while the
        /// apply and connect paths read Logic.EtherCatConnectionData on each call.
        /// </summary>
        private IEtherCatConnectionData _etherCatConnectionData;
        /// <summary>
        /// The inner connector's parameter set, which holds every parameter this class publishes.
        /// </summary>
        private IParameterSet _parameterSet;

        /// <summary>
        /// Keeps the ID of the connector. It is needed to declare a connection point between
        /// two devices and select the correct connector.
        ///
        /// This value is used in the setting IdDescription for the Other Connector   
        /// </summary>
        public static readonly Guid ConnectorId = new Guid("13573387-17DA-42F0-B08A-5B8450CAC884");

        public EtherCatConnector(ILogic logic, IMessenger messenger, IToolConnector innerConnector, IToolConnectionService toolConnectionService) : base(innerConnector, toolConnectionService)
        {
            // Assigning through the property runs GetParameters, so DeviceName and
            // ControllerIdentCode are already resolved when the Set calls below read them.
            Logic = logic;
            // The setter registers the handlers for DataModelLoaded and
            // EtherCatConnectionDataChanged on this messenger.
            Messenger = messenger;
            _etherCatConnectionData = Logic?.EtherCatConnectionData;

            // Must be assigned before the Set calls, because SetInternalParameter works on this
            // field.
            _parameterSet = innerConnector.ParameterSet;
            // A null or empty tool value creates no parameter here and leaves the matching cached
            // field null.
            SetNameParaV10(DeviceName?.BindableValueText);
            SetNameParaV11(DeviceName?.BindableValueText);
            SetIdentParaV10(ControllerIdentCode?.BindableValueText);
            SetIdentParaV11(ControllerIdentCode?.BindableValueText);
            // Ensures both parameters exist, added empty if new, so the GetValue calls below have
            // a parameter to read.
            InitDeviceIdVersionParamV10(_parameterSet);
            InitDeviceIdVersionParamV11(_parameterSet);

            // Seeds the connection data from the stored texts. V1.1 is applied second, so its
            // result is the one kept. A new, empty parameter takes the fallback branch: the
            // default type, PointToPointRegularExpression as the identifier, and an empty version.
            ApplyDeviceIdVersion(_deviceIdVersionParaV10.GetValue<string>());
            ApplyDeviceIdVersion(_deviceIdVersionParaV11.GetValue<string>());
            // Only ValueChanged events on the own set are handled. Name parameters go to
            // DeviceName, identification parameters to ControllerIdentCode, and device-id/version
            // parameters to the connection data.
            _parameterSet.ParameterChanged += (sender, args) =>
            {
                if (args.ChangeType == ParameterChangeType.ValueChanged)
                {
                    if (args.Name == ConnectedDeviceParamComponentNameV10)
                    {
                        ApplyDeviceName(_nameParaV10?.GetValue<string>());
                    }
                    else if (args.Name == ConnectedDeviceParamComponentNameV11)
                    {
                        ApplyDeviceName(_nameParaV11?.GetValue<string>());
                    }
                    else if (args.Name == ConnectedDeviceParamIdentificationV10)
                    {
                        ApplyProductName(_identParaV10?.GetValue<string>());
                    }
                    else if (args.Name == ConnectedDeviceParamIdentificationV11)
                    {
                        ApplyProductName(_identParaV11?.GetValue<string>());
                    }
                    else if (args.Name == ConnectedDeviceParamDeviceIdVersionV10)
                    {
                        ApplyDeviceIdVersion(_deviceIdVersionParaV10?.GetValue<string>());
                    }
                    else if (args.Name == ConnectedDeviceParamDeviceIdVersionV11)
                    {
                        ApplyDeviceIdVersion(_deviceIdVersionParaV11?.GetValue<string>());
                    }
                }
            };


            // Called last, once all published parameters exist in the inner set.
            InitConnections();
        }

        /// <summary>
        /// Writes the text into DeviceName and drops the last character until IsValid holds, then
        /// applies it. For example, if the parameter rejects more than 8 characters, a 10-character
        /// name is cut to its first 8.
        /// </summary>
        private void ApplyDeviceName(string newName)
        {
            if (_deviceName != null)
            {
                _deviceName.BindableValueText = newName;

                while (!_deviceName.IsValid)
                {
                    _deviceName.BindableValueText = _deviceName.BindableValueText.Substring(0, _deviceName.BindableValueText.Length - 1);
                }

                _deviceName?.ApplyBindableValueText(false);
            }
        }

        /// <summary>
        /// Same trimming as ApplyDeviceName, but for the controller ident code parameter.
        /// </summary>
        private void ApplyProductName(string newProductName)
        {
            if (_controllerIdentCode != null)
            {
                _controllerIdentCode.BindableValueText = newProductName;

                while (!_controllerIdentCode.IsValid)
                {
                    _controllerIdentCode.BindableValueText = _controllerIdentCode.BindableValueText.Substring(0, _controllerIdentCode.BindableValueText.Length - 1);
                }

                _controllerIdentCode?.ApplyBindableValueText(false);
            }
        }

        private void ApplyDeviceIdVersion(string newDeviceIdVersion)
        {
            // Splits on ';' into type, identifier and version. Example: "X1;2" gives the default
            // type, identifier "X1" and version "2", while "T;X1;2" gives type "T", identifier
            // "X1" and version "2".
            var splitStrings = newDeviceIdVersion?.Split(';');

            if (splitStrings != null && splitStrings.Length == 2)
            {
                var split1 = splitStrings[0];
                var split2 = splitStrings[1];


                Logic.EtherCatConnectionData.DeviceType = DefaultFilterType;
                Logic.EtherCatConnectionData.DeviceIdentifier = split1;
                Logic.EtherCatConnectionData.DeviceVersion = split2;
            }
            else if(splitStrings != null && splitStrings.Length == 3)
            {
                var split1 = splitStrings[0];
                var split2 = splitStrings[1];
                var split3= splitStrings[2];

                Logic.EtherCatConnectionData.DeviceType = split1;
                Logic.EtherCatConnectionData.DeviceIdentifier = split2;
                Logic.EtherCatConnectionData.DeviceVersion = split3;
            }
            else
            {
                // Covers null text, a single field and four or more fields.
                Logic.EtherCatConnectionData.DeviceType = DefaultFilterType;
                Logic.EtherCatConnectionData.DeviceIdentifier = PointToPointRegularExpression;
                Logic.EtherCatConnectionData.DeviceVersion = string.Empty;
            }

            // The returned task is not awaited, so the parameter write can finish after this
            // method has returned.
            UpdateDeviceIdVersionPara();
        }

        #region Logic

        /// <summary>
        /// Gets or sets the logic which the connector provides.
        /// If change is needed, use this set method, no workaround witch backing value!
        /// </summary>
        public ILogic Logic
        {
            get => _logic;
            // A null logic leaves the previous DeviceName and ControllerIdentCode in place,
            // because GetParameters skips the lookup.
            set
            {
                _logic = value;
                GetParameters();
            }
        }

        /// <summary>
        /// Gets or sets the messenger.
        /// If change is needed, use this set method, no workaround witch backing value!
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Removes the handlers from the old messenger before the swap, then adds them to
                // the new one. The casts select the delegate type that matches each message's
                // argument type.
                Messenger?.Deregister(MessageTypeDefines.DataModelLoaded, (Action<MessageArgs>)DataModelLoadedMethod);
                Messenger?.Deregister(MessageTypeDefines.EtherCatConnectionDataChanged, (Action<DataMessageArgs<object>>)EtherCatConnectionDataChangedMethod);

                _messenger = value;

                Messenger?.Register(MessageTypeDefines.EtherCatConnectionDataChanged, (Action<DataMessageArgs<object>>)EtherCatConnectionDataChangedMethod);
                Messenger?.Register(MessageTypeDefines.DataModelLoaded, (Action<MessageArgs>)DataModelLoadedMethod);
            }
        }

        /// <summary>
        /// Looks up the tool parameters again, so DeviceName and ControllerIdentCode refer to the
        /// parameters of the loaded model.
        /// </summary>
        private void DataModelLoadedMethod(MessageArgs obj)
        {
            GetParameters();
        }

        /// <summary>
        /// Also fires for the messages this class sends itself, so every connection update ends
        /// with a rewrite of the device-id/version parameters.
        /// </summary>
        private void EtherCatConnectionDataChangedMethod(DataMessageArgs<object> obj)
        {
            UpdateDeviceIdVersionPara();
        }

        /// <summary>
        /// Assigning through the properties moves the PropertyChanged subscriptions from the old
        /// parameter objects to the new ones.
        /// </summary>
        private void GetParameters()
        {
            if (_logic != null)
            {
                DeviceName = _logic.GetToolParameter(DeviceNameParameterAddress, true);
                ControllerIdentCode = _logic.GetToolParameter(ControllerIdentCodeParameterAddress, true);
            }
        }

        #endregion

        #region IToolParameters

        /// <summary>
        /// This set method unregisters all property changed event handlers of the old Parameter.
        ///  
        /// THIS SET METHOD SHOULD BE NEVER EXCLUDED!
        /// </summary>
        public IToolParameter DeviceName
        {
            get => _deviceName;
            set
            {
                // Unsubscribes from the old object before replacing it, so changes on a discarded
                // parameter no longer reach the published name parameters. Null is accepted and
                // only clears the field.
                if (_deviceName != null)
                {
                    _deviceName.PropertyChanged -= OnDeviceNamePropertyChanged;
                }

                _deviceName = value;

                if (_deviceName != null)
                {
                    _deviceName.PropertyChanged += OnDeviceNamePropertyChanged;
                }
            }
        }

        /// <summary>
        /// This set method unregisters all property changed event handlers of the old Parameter.
        ///  
        /// THIS SET METHOD SHOULD BE NEVER EXCLUDED!
        /// </summary>
        public IToolParameter ControllerIdentCode
        {
            get => _controllerIdentCode;
            set
            {
                // Same handover as DeviceName, but for the ident code and the identification
                // parameters.
                if (_controllerIdentCode != null)
                {
                    _controllerIdentCode.PropertyChanged -= OnControllerIdentCodePropertyChanged;
                }

                _controllerIdentCode = value;

                if (_controllerIdentCode != null)
                {
                    _controllerIdentCode.PropertyChanged += OnControllerIdentCodePropertyChanged;
                }
            }
        }

        /// <summary>
        /// Use this for release, this implementation does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IoSimulationData functions

        private async Task UpdateDeviceIdVersionPara()
        {
            // While Connected, the published values are left unchanged, so the data stays equal on
            // both sides.
            if (Equals(_etherCatConnectionData?.ConnectionState, EtherCatConnectionState.Connected))
            {
                // if we are connected the providing side and requesting side have to be equal
                return;
            }

            // Runs on a worker thread. Each parameter is written only when its text differs, so
            // applying the same data again makes no further SetValue call.
            await Task.Run(() =>
            {
                // Works on InnerConnector.ParameterSet. The cached fields are set here only if
                // they are still null.
                InitDeviceIdVersionParamV10(InnerConnector.ParameterSet);
                InitDeviceIdVersionParamV11(InnerConnector.ParameterSet);

                if (_etherCatConnectionData != null)
                {
                    // The V1.0 form is "^identifier;version". The V1.1 form puts the device type
                    // first, e.g. "65;^1A2;3". Each parameter is compared against its own form.
                    var newValue = "^" + _etherCatConnectionData?.DeviceIdentifier + ";" + _etherCatConnectionData.DeviceVersion;
                    // Example: identifier "X1" and version "2" give "^X1;2" for V1.0. With type
                    // "T", V1.1 becomes "T;^X1;2".
                    if (!Equals(newValue, _deviceIdVersionParaV10.GetValue<string>()))
                    {
                        _deviceIdVersionParaV10.SetValue("^" + _etherCatConnectionData?.DeviceIdentifier + ";" + _etherCatConnectionData.DeviceVersion);
                    }
                    
                    var newValueV11 = _etherCatConnectionData.DeviceType + ";^" + _etherCatConnectionData?.DeviceIdentifier + ";" + _etherCatConnectionData.DeviceVersion;
                    if (!Equals(newValueV11, _deviceIdVersionParaV11.GetValue<string>()))
                    {
                        _deviceIdVersionParaV11.SetValue(newValueV11);
                    }
                }
            });
        }

        /// <summary>
        /// Property Changed Event Handler of the Identification Parameter 
        /// </summary>
        /// <param name="sender">Object that raised the Event.</param>
        /// <param name="e">Event Args.</param>
        private void OnControllerIdentCodePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name, meaning all properties changed, or ObjectValue copies the
            // text into both identification parameters. A parameter that was never created because
            // the code was empty is skipped.
            var parameter = ControllerIdentCode;
            if (parameter != null)
            {
                if (string.Empty.Equals(e.PropertyName) ||
                    e.PropertyName == "ObjectValue")
                {
                    _identParaV10?.SetValue<string>(parameter.BindableValueText);
                    _identParaV11?.SetValue<string>(parameter.BindableValueText);
                }
            }
        }

        /// <summary>
        /// Property Changed Event Handler of the name parameter 
        /// </summary>
        /// <param name="sender">Object that raised the Event.</param>
        /// <param name="e">Event Args.</param>
        private void OnDeviceNamePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unlike the ident handler, this goes through SetNameParaV10/V11, so a name parameter
            // missing at construction is created here once the name becomes non-empty.
            var parameter = DeviceName;
            if (parameter != null)
            {
                if (string.Empty.Equals(e.PropertyName) ||
                    e.PropertyName == "ObjectValue")
                {
                    SetNameParaV10(parameter.BindableValueText);
                    SetNameParaV11(parameter.BindableValueText);
                }
            }
        }

        #endregion

        #region event handling

        /// <summary>
        /// Apply data from connected Parameterset.
        /// </summary>
        /// <param name="otherConnector">Connector which has triggered connect.</param>
        /// <param name="linkedParameterSet">Parameter set belonging to that connector.</param>
        protected override void OnConnect(IToolConnector otherConnector, IParameterSet linkedParameterSet)
        {
            // Prefers the V1.0 parameter name and falls back to V1.1. A missing parameter, blank
            // text, or text that Version cannot parse all give null; for example, "1" throws
            // because Version needs at least major.minor.
            var toolToToolConnectionVersion = linkedParameterSet.GetParameter(ConnectedDeviceParamToolToToolConnectionVersionV10) ?? linkedParameterSet.GetParameter(ConnectedDeviceParamToolToToolConnectionVersionV11);
            if (toolToToolConnectionVersion != null)
            {
                try
                {
                    var s = toolToToolConnectionVersion.GetValue<string>();
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        Logic.EtherCatConnectionData.ConnectionContractVersion = new Version(s);
                    }
                    else
                    {
                        Logic.EtherCatConnectionData.ConnectionContractVersion = null;
                    }
                }
                catch (Exception)
                {
                    Logic.EtherCatConnectionData.ConnectionContractVersion = null;
                }
            }
            else
            {
                Logic.EtherCatConnectionData.ConnectionContractVersion = null;
            }
            // Version 1.1 or higher selects the V1.1 device-id/version text. Null, or for example
            // 1.0, selects V1.0, so "1.2" picks V1.1 and "1.0" picks V1.0.
            if (Logic.EtherCatConnectionData?.ConnectionContractVersion != null && Logic.EtherCatConnectionData?.ConnectionContractVersion >= new Version("1.1"))
            {
                ApplyDeviceIdVersion(_deviceIdVersionParaV11.GetValue<string>());
            }
            else
            {
                ApplyDeviceIdVersion(_deviceIdVersionParaV10.GetValue<string>());
            }

            // "Allowed" sets Offline and "forbidden, master online" sets Connected. Any other
            // value, or a missing parameter, leaves ConnectionState as it was. Connected then
            // freezes the device-id/version parameters.
            var slaveConfigurationChange = linkedParameterSet.GetParameter(ConnectedDeviceParamSlaveConfigurationChangeV10) ?? linkedParameterSet.GetParameter(ConnectedDeviceParamSlaveConfigurationChangeV11);
            if (slaveConfigurationChange != null)
            {
                var value = slaveConfigurationChange.GetValue<string>();
                if (string.Equals(value, SlaveConfigurationChangeAllowedV10) || string.Equals(value, SlaveConfigurationChangeAllowedV11))
                {
                    Logic.EtherCatConnectionData.ConnectionState = EtherCatConnectionState.Offline;
                }
                else if (string.Equals(value, SlaveConfigurationChangeForbiddenMasterOnlineV10) || string.Equals(value, SlaveConfigurationChangeForbiddenMasterOnlineV11))
                {
                    Logic.EtherCatConnectionData.ConnectionState = EtherCatConnectionState.Connected;
                }
            }
            // A missing name parameter keeps the previous master name.
            var componentName = linkedParameterSet.GetParameter(ConnectedDeviceParamComponentNameV10) ?? linkedParameterSet.GetParameter(ConnectedDeviceParamComponentNameV11);
            if (componentName != null)
            {
                Logic.EtherCatConnectionData.ConnectedMasterName = componentName.GetValue<string>();
            }

            // Softmotion has a single parameter name, with no V1.0/V1.1 pair.
            var softmotionEnabled = linkedParameterSet.GetParameter(ConnectedDeviceParamSupportsSoftmotion);
            if (softmotionEnabled != null)
            {
                Logic.EtherCatConnectionData.SoftmotionEnabled = softmotionEnabled.GetValue<bool>();
            }
            // Subscribes once per linked set; OnDisconnect removes the handler again.
            linkedParameterSet.ParameterChanged -= OnLinkedParameterSetOnParameterChanged;
            linkedParameterSet.ParameterChanged += OnLinkedParameterSetOnParameterChanged;
            // Sent once, after every field is updated; its own handler then triggers the
            // device-id/version rewrite.
            SendEtherCatConnectionChangedMessage();
        }

        #region Entity Event Handler

        /// <summary>
        /// Repeats the matching OnConnect step for the changed parameter name and sends one message
        /// per handled change. Other names, and senders that are not an IParameterSet, are ignored.
        /// </summary>
        private void OnLinkedParameterSetOnParameterChanged(object sender, ParameterChangedEventArgs args)
        {
            if (!(sender is IParameterSet linkedParameterSet))
            {
                return;
            }

            if (args.Name == ConnectedDeviceParamToolToToolConnectionVersionV10 ||
                args.Name == ConnectedDeviceParamToolToToolConnectionVersionV11)
            {
                var toolToToolConnectionVersion = linkedParameterSet.GetParameter(ConnectedDeviceParamToolToToolConnectionVersionV10) ?? linkedParameterSet.GetParameter(ConnectedDeviceParamToolToToolConnectionVersionV11);
                if (toolToToolConnectionVersion != null)
                {
                    try
                    {
                        var s = toolToToolConnectionVersion.GetValue<string>();
                        if (!string.IsNullOrWhiteSpace(s))
                        {
                            Logic.EtherCatConnectionData.ConnectionContractVersion = new Version(s);
                        }
                        else
                        {
                            Logic.EtherCatConnectionData.ConnectionContractVersion = null;
                        }
                    }
                    catch (Exception)
                    {
                        Logic.EtherCatConnectionData.ConnectionContractVersion = null;
                    }
                }
                else
                {
                    Logic.EtherCatConnectionData.ConnectionContractVersion = null;
                }
                if (Logic.EtherCatConnectionData?.ConnectionContractVersion != null && Logic.EtherCatConnectionData?.ConnectionContractVersion >= new Version("1.1"))
                {
                    ApplyDeviceIdVersion(_deviceIdVersionParaV11.GetValue<string>());
                }
                else
                {
                    ApplyDeviceIdVersion(_deviceIdVersionParaV10.GetValue<string>());
                }

                SendEtherCatConnectionChangedMessage();
            }
            else if (args.Name == ConnectedDeviceParamSlaveConfigurationChangeV10 ||
                     args.Name == ConnectedDeviceParamSlaveConfigurationChangeV11)
            {
                // This branch runs on a worker thread and sends its message only when the
                // parameter is found. The other branches run on the thread that raised the event
                // and always send.
                Task.Run(() =>
                {
                    var slaveConfigurationChange =
                        linkedParameterSet.GetParameter(ConnectedDeviceParamSlaveConfigurationChangeV10) ?? linkedParameterSet.GetParameter(ConnectedDeviceParamSlaveConfigurationChangeV11);
                    if (slaveConfigurationChange != null)
                    {
                        var value = slaveConfigurationChange.GetValue<string>();
                        if (string.Equals(value, SlaveConfigurationChangeAllowedV10) || string.Equals(value, SlaveConfigurationChangeAllowedV11))
                        {
                            Logic.EtherCatConnectionData.ConnectionState = EtherCatConnectionState.Offline;
                        }
                        else if (string.Equals(value, SlaveConfigurationChangeForbiddenMasterOnlineV10) || string.Equals(value, SlaveConfigurationChangeForbiddenMasterOnlineV11))
                        {
                            Logic.EtherCatConnectionData.ConnectionState = EtherCatConnectionState.Connected;
                        }

                        SendEtherCatConnectionChangedMessage();
                    }
                });
            }
            else if (args.Name == ConnectedDeviceParamComponentNameV10 ||
                     args.Name == ConnectedDeviceParamComponentNameV11)
            {
                // The message below is sent even if the parameter is missing, in which case the
                // master name is unchanged.
                var componentName = linkedParameterSet.GetParameter(ConnectedDeviceParamComponentNameV10) ?? linkedParameterSet.GetParameter(ConnectedDeviceParamComponentNameV11);
                if (componentName != null)
                {
                    Logic.EtherCatConnectionData.ConnectedMasterName = componentName.GetValue<string>();

                }

                SendEtherCatConnectionChangedMessage();
            }
            else if (args.Name == ConnectedDeviceParamSupportsSoftmotion)
            {
                var softmotionEnabled = linkedParameterSet.GetParameter(ConnectedDeviceParamSupportsSoftmotion);
                if (softmotionEnabled != null)
                {
                    Logic.EtherCatConnectionData.SoftmotionEnabled = softmotionEnabled.GetValue<bool>();
                }

                SendEtherCatConnectionChangedMessage();

            }

        }

        #endregion

        /// <summary>
        /// Reset data when disconnecting.
        /// </summary>
        /// <param name="otherConnector">Connector which has triggered disconnect.</param>
        /// <param name="linkedParameterSet">Parameter set belonging to that connector.</param>
        protected override void OnDisconnect(IToolConnector otherConnector, IParameterSet linkedParameterSet)
        {
            // Only the master name is cleared. Contract version, connection state and the
            // softmotion flag keep their last values.
            linkedParameterSet.ParameterChanged -= OnLinkedParameterSetOnParameterChanged;
            Logic.EtherCatConnectionData.ConnectedMasterName = null;
            SendEtherCatConnectionChangedMessage();
        }


        private void SendEtherCatConnectionChangedMessage()
        {
            // The sender is this connector and the level is Debug. Receivers here only react to
            // the message type.
            Messenger.Send(MessageTypeDefines.EtherCatConnectionDataChanged, new DataMessageArgs<object>(this, LoggingLevel.Debug, "EtherCat Connection Element changed"));
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Keeps the previously cached parameter when the name is null or empty.
        /// </summary>
        private void SetNameParaV10(string deviceName)
        {
            var parameter = SetInternalParameter(ConnectedDeviceParamComponentNameV10, deviceName);
            if (parameter != null)
            {
                _nameParaV10 = parameter;
            }
        }

        private void SetNameParaV11(string deviceName)
        {
            var parameter = SetInternalParameter(ConnectedDeviceParamComponentNameV11, deviceName);
            if (parameter != null)
            {
                _nameParaV11 = parameter;
            }
        }

        /// <summary>
        /// Keeps the previously cached parameter when the ident code is null or empty.
        /// </summary>
        private void SetIdentParaV10(string identCode)
        {
            var parameter = SetInternalParameter(ConnectedDeviceParamIdentificationV10, identCode);
            if (parameter != null)
            {
                _identParaV10 = parameter;
            }
        }
        private void SetIdentParaV11(string identCode)
        {
            var parameter = SetInternalParameter(ConnectedDeviceParamIdentificationV11, identCode);
            if (parameter != null)
            {
                _identParaV11 = parameter;
            }
        }

        /// <summary>
        /// Creates or updates the named parameter in the inner set and returns it. A null or empty
        /// value returns null without touching the set, so an existing parameter keeps its old
        /// text; for example, ("Name", "") returns null and changes nothing.
        /// </summary>
        private IParameter SetInternalParameter(string parameterName, string parameterValue)
        {
            if (string.IsNullOrEmpty(parameterValue))
            {
                return null;
            }

            if (!_parameterSet.ContainsParameter(parameterName))
            {
                _parameterSet.AddParameter(parameterName, parameterValue);
            }
            else
            {
                _parameterSet.SetValue(parameterName, parameterValue);
            }

            return _parameterSet.GetParameter(parameterName);
        }

        /// <summary>
        /// Adds the parameter with empty text if it is missing. The field is filled only the first
        /// time, so later calls never replace the reference.
        /// </summary>
        private void InitDeviceIdVersionParamV10(IParameterSet parameterSet)
        {
            if (!parameterSet.ContainsParameter(ConnectedDeviceParamDeviceIdVersionV10))
            {
                parameterSet.AddParameter(ConnectedDeviceParamDeviceIdVersionV10, string.Empty);
            }

            if (_deviceIdVersionParaV10 == null)
            {
                _deviceIdVersionParaV10 = parameterSet.GetParameter(ConnectedDeviceParamDeviceIdVersionV10);
            }
        }
        /// <summary>
        /// Same as the V1.0 variant, for the V1.1 device-id/version parameter.
        /// </summary>
        private void InitDeviceIdVersionParamV11(IParameterSet parameterSet)
        {
            if (!parameterSet.ContainsParameter(ConnectedDeviceParamDeviceIdVersionV11))
            {
                parameterSet.AddParameter(ConnectedDeviceParamDeviceIdVersionV11, string.Empty);
            }

            if (_deviceIdVersionParaV11 == null)
            {
                _deviceIdVersionParaV11 = parameterSet.GetParameter(ConnectedDeviceParamDeviceIdVersionV11);
            }
        }

        #endregion

        #region abstract Members

        /// <summary>
        /// Address of the 'Controller Ident code' parameter that shall be connected to the other device. 
        /// The address comprises ComponentId, TabId, GroupId and ParameterId.
        /// The address shall be set in the inheriting connector: EtherCat Slave or EtherCat Multi Channel Slave. 
        /// </summary>
        /// <example>
        /// Example of Address in ServoManager HMI 4.3
        /// private static readonly ParameterAddress ControllerIdentCode = new ParameterAddress(1, "1", "TG0106", "4053");
        /// </example>
        protected abstract ParameterAddress ControllerIdentCodeParameterAddress { get; }

        /// <summary>
        /// Address of the 'Deivce Name' parameter that shall be connected to the other device. 
        /// The address comprises ComponentId, tabId, groupId, parameterId.
        /// The address shall be set in the inheriting connector: EtherCat Slave or EtherCat Multi Channel Slave. 
        /// </summary>
        /// <example>
        /// Example of Address in ServoManager HMI 4.3
        /// private static readonly ParameterAddress DeviceName = new ParameterAddress(1, "1", "TG01c1", "21656");
        /// </example>
        protected abstract ParameterAddress DeviceNameParameterAddress { get; }

        /// <summary>
        /// Gets point to point regular expression
        /// </summary>
        protected abstract string PointToPointRegularExpression { get; }

        #endregion

    }
}
