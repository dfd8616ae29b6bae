/*
 * Manages the data model's translation CSV texts and device XML inputs, and rebuilds the model
 * when those inputs change. InitialiseDeviceEngpXmlDataModel builds a new
 * DeviceXmlInterpreterMerger from the device file plus the optional firmware and optional files,
 * stores it, applies the active user unit to the position, speed, acceleration and jerk
 * quantities, then calls DeviceXmlMergerChanged. DeviceXmlMergerChanged and DeviceXmlChanged both
 * keep the current tool parameter list in _oldDataList, deregister it, clear the cached lists,
 * read the three XML states, apply the translation CSV merger and broadcast messages. The CSV
 * getters tolerate a missing merger, but the setters and resets do not. Timing messages report
 * durations measured in DateTime ticks.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.DataModelBase
{
    /// <summary>
    /// Base for the device EngP.xml specific data model
    /// </summary>
    /// <seealso cref="IDataModel" />
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        #region public method's
        /// <summary>
        /// Resets the firmware device XML.
        /// </summary>
        public void ResetFirmwareDeviceXmlText()
        {
            // The null-conditional gives null both when no merger exists and when no firmware
            // bytes are held, so in either case nothing is changed.
            var actualFile = DeviceXmlInterpreterMerger?.FirmwareDeviceXmlFile.Value;
            if (actualFile != null)
            {
                // A default KeyValuePair<string, byte[]> has a null key and a null value, so
                // GetFirmwareXmlState-style checks on Value then see no firmware file.
                DeviceXmlInterpreterMerger.FirmwareDeviceXmlFile = new KeyValuePair<string, byte[]>();
            }
        }

        /// <summary>
        /// Gets the optional translation CSV text.
        /// </summary>
        /// <returns></returns>
        public string GetOptionalTranslationCsvText()
        {
            // Returns null when no translation merger has been set yet, as well as when the merger
            // holds no optional text.
            return TranslationCsvInterpreterMerger?.OptionalTranslationCsvText;
        }

        /// <summary>
        /// Gets the firmware translation CSV text.
        /// </summary>
        /// <returns></returns>
        public string GetFirmwareTranslationCsvText()
        {
            return TranslationCsvInterpreterMerger?.FirmwareTranslationCsvText;
        }

        /// <summary>
        /// Sets the optional translation CSV text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public bool SetOptionalTranslationCsvText(string text)
        {
            // Unlike the getters, this has no null check, so TranslationCsvInterpreterMerger must
            // already be set or the call throws.
            TranslationCsvInterpreterMerger.OptionalTranslationCsvText = text;
            // The merger's not-parsable flag is read after the assignment, so the result reflects
            // the text just set: text the merger marks not parsable returns false, and parsable
            // text returns true.
            return !TranslationCsvInterpreterMerger.OptionalTranslationCsvNotParsable;
        }
        /// <summary>
        /// Sets the firmware translation CSV text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public bool SetFirmwareTranslationCsvText(string text)
        {
            // Same precondition and result rule as the optional setter, but applied to the
            // firmware translation text and its own not-parsable flag.
            TranslationCsvInterpreterMerger.FirmwareTranslationCsvText = text;
            return !TranslationCsvInterpreterMerger.FirmwareTranslationCsvNotParsable;
        }

        /// <summary>
        /// Resets the optional translation CSV text.
        /// </summary>
        public void ResetOptionalTranslationCsvText()
        {
            // Clearing is done by assigning null; the merger also needs to exist here.
            TranslationCsvInterpreterMerger.OptionalTranslationCsvText = null;
        }

        /// <summary>
        /// Resets the firmware translation CSV text.
        /// </summary>
        public void ResetFirmwareTranslationCsvText()
        {
            TranslationCsvInterpreterMerger.FirmwareTranslationCsvText = null;
        }

        /// <summary>
        /// Sets the state of the data tree.
        /// </summary>
        /// <param name="dataState">State of the data.</param>
        public void SetDataTreeState(DataState dataState)
        {
            // The changing flag is set and broadcast before any state is pushed, and cleared and
            // broadcast again at the end, so listeners see one true/false pair around the whole
            // update.
            IsDataModelChangingChanged = true;
            Messenger.Send(MessageTypeDefines.IsDataModelChangingChanged, new BoolMessageArgs(IsDataModelChangingChanged, LoggingLevel.Informational, nameof(IsDataModelChangingChanged)));
            // The model's own state is stored first; each parameter and value then receives that
            // same stored state.
            DataTreeState = dataState;
            // Parameters are updated before values, and both loops run between the two
            // IsDataModelChangingChanged messages.
            foreach (var toolParameter in GetToolParameterList(false))
            {
                toolParameter.SetDataTreeState(DataTreeState);
            }
            foreach (var toolValue in GetToolValueList())
            {
                toolValue.SetDataTreeState(DataTreeState);
            }
            // If a parameter or value throws, this reset and its message are not reached, leaving
            // the flag true.
            IsDataModelChangingChanged = false;
            Messenger.Send(MessageTypeDefines.IsDataModelChangingChanged, new BoolMessageArgs(IsDataModelChangingChanged, LoggingLevel.Informational, nameof(IsDataModelChangingChanged)));
        }
        /// <summary>
        /// Initialises the IDataModel with default values.
        /// </summary>
        public void Initialise()
        {
            // The translation CSV merger is initialised before the internal translation CSV
            // interpreter; this order is kept deliberately.
            InitialiseTranslationCsvMerger();
            InitialiseInternalTranslationCsvInterpreter();
        }

        /// <summary>
        /// Initialises the IDataModel with received Xml file
        /// </summary>
        /// <param name="file">The file.</param>
        public void InitialiseDeviceEngpXmlDataModel(KeyValuePair<string, byte[]> file)
        {
            // Passes default pairs whose Value is null, so the three-argument overload leaves the
            // firmware and optional files unset on the new merger.
            InitialiseDeviceEngpXmlDataModel(file, new KeyValuePair<string, byte[]>(), new KeyValuePair<string, byte[]>());
        }
        /// <summary>
        /// Initialises the IDataModel with received Xml file.
        /// </summary>
        /// <param name="file">Device Xml file</param>
        /// <param name="firmwareFile">Firmware Xml file</param>
        /// <param name="optionalFile">Optional Xml file</param>
        public void InitialiseDeviceEngpXmlDataModel(KeyValuePair<string, byte[]> file, KeyValuePair<string, byte[]> firmwareFile, KeyValuePair<string, byte[]> optionalFile)
        {
            // Everything depends on obtaining a schema validator factory; if the delegate, its
            // result or the factory is null, the method does nothing, keeps the previous merger
            // and sends no messages.
            var architectureSpecific = ArchitectureSpecificRequestDelegate?.Invoke();
            var schemaValidatorFactory = architectureSpecific?.SchemaValidatorFactory;
            if (schemaValidatorFactory != null)
            {
                // Start stamp for the DataLoadingTime message sent at the end of this branch.
                var startTime = DateTime.Now.Ticks;
                var deviceXmlInterpreterMerger = new DeviceXmlInterpreterMerger(schemaValidatorFactory, file);
                // Only a null byte array is skipped; a non-null but empty array is still assigned
                // as the firmware file.
                if (firmwareFile.Value != null)
                {
                    deviceXmlInterpreterMerger.FirmwareDeviceXmlFile = firmwareFile;
                }
                if (optionalFile.Value != null)
                {
                    deviceXmlInterpreterMerger.OptionalDeviceXmlFile = optionalFile;
                }
                // The property is assigned before the user-unit lookup below, which reads it back
                // from the property rather than the local.
                DeviceXmlInterpreterMerger = deviceXmlInterpreterMerger;
                InitialiseInternalParametersXmlDataModel();

                // FirstOrDefault gives null when no merged parameter has
                // ActiveUserUnitParameterAddress, and the as cast gives null when it is not a
                // ParameterInfo<EnumEntry>; both lead to the userUnit == null error branch.
                var actualUserUnit = DeviceXmlInterpreterMerger.GetMergedParameterInfos().FirstOrDefault(x => Equals(x.ParameterIdentifier.ParameterAddress, ActiveUserUnitParameterAddress))
                                         as ParameterInfo<EnumEntry>;
                // The parameter's PrimaryDefault entry is taken as the unit to apply.
                var userUnit = actualUserUnit?.PrimaryDefault;
                if (userUnit == null)
                {
                    // On this failure only an error is logged; the method still continues to
                    // DeviceXmlMergerChanged and the timing message.
                    var text = "SelectUnitWithoutCalculation failed. userUnit == null";
                    Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                        new TextMessageArgs(text, LoggingLevel.Error, text));
                }
                else if (!Equals(userUnit.Parent, UserUnit))
                {
                    var text = "SelectUnitWithoutCalculation failed. userUnit.Parent.Id != 1047";
                    Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                        new TextMessageArgs(text, LoggingLevel.Error, text));
                }
                else
                {
                    // Each physical quantity is found by Equals against the stored quantity; any
                    // that is absent from the merged list becomes null.
                    var mergedPhysicalQuantities = DeviceXmlInterpreterMerger?.GetMergedPhysicalQuantities();
                    var position = mergedPhysicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityPosition));
                    var speed = mergedPhysicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantitySpeed));
                    var acceleration = mergedPhysicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityAcceleration));
                    var jerk = mergedPhysicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityJerk));
                    // Unit definitions are computed for all four quantities, but each is only
                    // applied below when its quantity was found.
                    var positionPhysicalUnitDefinition = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(position, userUnit, null);
                    var speedPhysicalUnitDefinition = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(speed, userUnit, null);
                    var accelerationPhysicalUnitDefinition = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(acceleration, userUnit, null);
                    var jerkPhysicalUnitDefinition = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(jerk, userUnit, null);
                    if (position != null)
                    {
                        SetActualPhysicalUnitDefinition(position, positionPhysicalUnitDefinition);
                    }
                    if (speed != null)
                    {
                        SetActualPhysicalUnitDefinition(speed, speedPhysicalUnitDefinition);
                    }
                    if (acceleration != null)
                    {
                        SetActualPhysicalUnitDefinition(acceleration, accelerationPhysicalUnitDefinition);
                    }
                    if (jerk != null)
                    {
                        SetActualPhysicalUnitDefinition(jerk, jerkPhysicalUnitDefinition);
                    }
                }

                // Runs on every path inside the factory branch, whether or not the user unit could
                // be applied.
                DeviceXmlMergerChanged();

                var endTime = DateTime.Now.Ticks;
                // DateTime ticks are 100 ns each, so a start of 1,000,000 and an end of 3,500,000
                // span 2,500,000 ticks, which is 250 ms.
                var timeMeasureInformation = new TimeMeasureInformation(startTime, endTime, nameof(InitialiseDeviceEngpXmlDataModel));
                Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));
            }
        }
        #endregion

        /// <summary>
        /// Xml files are changed, so a new toolparameterlist must be created
        /// </summary>
        private void DeviceXmlMergerChanged()
        {
            // Unlike DeviceXmlChanged, this runs without taking _xmlDataLock and leaves
            // IsDataModelDirty and DataModelSaved untouched.
            var startTime = DateTime.Now.Ticks;
            //Save current toolParameters because they are in used by the tool
            _oldDataList = _toolParameterList;
            // Deregistration happens before the field is cleared; afterwards _oldDataList is the
            // only reference to the previous list held here.
            DeregisterValueChanged(_toolParameterList);
            // All four cached lists are cleared together so none remains built from the previous
            // merger.
            _toolParameterList = null;
            _toolParameterListFiltedByRole = null;
            _methodList = null;
            _diagnosisList = null;

            // States are read from the merger now in place and sent in a fixed order: default,
            // firmware, optional.
            var defaultXmlState = GetDefaultXmlState();
            var firmwareXmlState = GetFirmwareXmlState();
            var optionalXmlState = GetOptionalXmlState();

            Messenger?.Send(MessageTypeDefines.DefaultXmlStateChanged, new DataMessageArgs<XmlState>(defaultXmlState, LoggingLevel.Informational, "DefaultXmlStateChanged = " + defaultXmlState.ToString()));
            Messenger?.Send(MessageTypeDefines.FirmwareXmlStateChanged, new DataMessageArgs<XmlState>(firmwareXmlState, LoggingLevel.Informational, "FirmwareXmlStateChanged = " + firmwareXmlState.ToString()));
            Messenger?.Send(MessageTypeDefines.OptionalXmlStateChanged, new DataMessageArgs<XmlState>(optionalXmlState, LoggingLevel.Informational, "OptionalXmlStateChanged = " + optionalXmlState.ToString()));

            var processStartTime = DateTime.Now.Ticks;
            // Translations are applied before DataModelLoaded is sent.
            ApplyTranslationCsvInterpreterMerger();
            Messenger?.Send(MessageTypeDefines.DataModelLoaded, new MessageArgs(LoggingLevel.Informational, "DeviceEngP.xml in data model has changed"));
            var processEndTime = DateTime.Now.Ticks;
            // This inner measurement covers only applying the translations and sending
            // DataModelLoaded; the outer one covers the whole method.
            var processTimeMeasureInformation = new TimeMeasureInformation(processStartTime, processEndTime, nameof(MessageTypeDefines.DataModelLoaded) + " Send");
            Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(processTimeMeasureInformation, LoggingLevel.Debug, processTimeMeasureInformation.DisplayText));

            var endTime = DateTime.Now.Ticks;
            var timeMeasureInformation = new TimeMeasureInformation(startTime, endTime, nameof(DeviceXmlMergerChanged));
            Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));

            // ObservableParametersChanged is sent last, after all timing messages.
            Messenger?.Send(MessageTypeDefines.ObservableParametersChanged, new MessageArgs(LoggingLevel.Debug, "ObservableParametersChanged"));
        }

        /// <summary>
        /// Calls if the device EngP.xml and optional.xml or firmware.xml has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void DeviceXmlChanged(object sender, EventArgs eventArgs)
        {
            // The NotImplemented starting values are always overwritten inside the lock before
            // they are sent.
            var startTime = DateTime.Now.Ticks;
            XmlState defaultXmlState = XmlState.NotImplemented;
            XmlState firmwareXmlState = XmlState.NotImplemented;
            XmlState optionalXmlState = XmlState.NotImplemented;
            // The lock covers the list swap, the state reads, the dirty and saved flags and the
            // translation apply; the messages are sent after it is released, so their handlers run
            // without holding it.
            lock (_xmlDataLock)
            {
                //Save current toolParameters because they are in used by the tool
                _oldDataList = _toolParameterList;
                // the data has to be newly loaded - so the project must to be saved
                DeregisterValueChanged(_toolParameterList);
                // Same cache clearing as in DeviceXmlMergerChanged, done here under the lock.
                _toolParameterList = null;
                _toolParameterListFiltedByRole = null;
                _methodList = null;
                _diagnosisList = null;

                defaultXmlState = GetDefaultXmlState();
                firmwareXmlState = GetFirmwareXmlState();
                optionalXmlState = GetOptionalXmlState();
                // For example, firmware NotSelected and optional Ok marks the model dirty; when
                // both are NotSelected, IsDataModelDirty is left as it was, not reset to false.
                if (firmwareXmlState != XmlState.NotSelected || optionalXmlState != XmlState.NotSelected)
                {
                    IsDataModelDirty = true;
                }
                // Unlike the dirty flag, this is cleared on every call.
                DataModelSaved = false;
                ApplyTranslationCsvInterpreterMerger();
            }

            Messenger?.Send(MessageTypeDefines.DefaultXmlStateChanged, new DataMessageArgs<XmlState>(defaultXmlState, LoggingLevel.Informational, "DefaultXmlStateChanged = " + defaultXmlState.ToString()));
            Messenger?.Send(MessageTypeDefines.FirmwareXmlStateChanged, new DataMessageArgs<XmlState>(firmwareXmlState, LoggingLevel.Informational, "FirmwareXmlStateChanged = " + firmwareXmlState.ToString()));
            Messenger?.Send(MessageTypeDefines.OptionalXmlStateChanged, new DataMessageArgs<XmlState>(optionalXmlState, LoggingLevel.Informational, "OptionalXmlStateChanged = " + optionalXmlState.ToString()));

            //This line is important, view listen for this message to reload its view's 
            Messenger?.Send(MessageTypeDefines.DataModelLoaded, new MessageArgs(LoggingLevel.Informational, "DeviceEngP.xml in data model has changed"));
            var endTime = DateTime.Now.Ticks;
            // The measurement spans the whole handler, including the time spent waiting for the
            // lock.
            var timeMeasureInformation = new TimeMeasureInformation(startTime, endTime, nameof(DeviceXmlMergerChanged));
            Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));

            Messenger?.Send(MessageTypeDefines.ObservableParametersChanged, new MessageArgs(LoggingLevel.Debug, "ObservableParametersChanged"));
        }

        /// <summary>
        /// Returns NotSelected when there is no merger or no optional file bytes, NotImplemented
        /// when the merger flags the optional XML as not parsable, and Ok otherwise; for example, a
        /// loaded but unparsable optional file gives NotImplemented.
        /// </summary>
        private XmlState GetOptionalXmlState()
        {
            var retValue = XmlState.NotSelected;
            // A default pair, as set by a reset or when no optional file was given, has a null
            // Value and so yields NotSelected.
            var actualFile = DeviceXmlInterpreterMerger?.OptionalDeviceXmlFile.Value;
            if (actualFile != null)
            {
                if (DeviceXmlInterpreterMerger.OptionalDeviceXmlNotParsable)
                {
                    retValue = XmlState.NotImplemented;
                }
                else
                {
                    retValue = XmlState.Ok;
                }
            }
            return retValue;
        }
    }
}
