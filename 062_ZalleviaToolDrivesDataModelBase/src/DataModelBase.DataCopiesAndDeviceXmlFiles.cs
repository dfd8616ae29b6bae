/*
 * Holds part of the data model's device XML and value handling. It looks up associations in the
 * device XML files held by DeviceXmlInterpreterMerger and records which unit definition is
 * selected for each physical quantity. It copies tool parameters and tool values between their
 * project, online and saved layers, and loads the default, firmware and optional device XML files
 * into the merger. Each of the four parameter-layer copies first copies the parameter at
 * NocCodeParameterAddress, and only when its two values differ, before copying the rest of the
 * list. ResetDataState replaces the merger with a new one built from the current default file
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        /// <summary>
        /// With a source given, searches only that one device XML's associations. With null, or
        /// with an enum value outside the three cases, it falls through to the merged associations.
        /// It returns null when the merger, the file or the association is missing, or when the
        /// association found by name is not a RecordSetTransitionsDescription, because the result
        /// comes from an as cast.
        /// </summary>
        public RecordSetTransitionsDescription GetRecordTransitionsDescription(FileSourceEnum? fileSourceEnum = null)
        {
            if (fileSourceEnum != null)
            {
                switch (fileSourceEnum)
                {
                    case FileSourceEnum.Default:
                    {
                        return DeviceXmlInterpreterMerger?.DefaultDeviceXml?.Associations?
                            .FirstOrDefault(x => x.Name == RecordSetTransitionsDescriptionInterpreterBase
                                              .AssociationName) as RecordSetTransitionsDescription;
                    }
                    case FileSourceEnum.Optional:
                    {
                        return DeviceXmlInterpreterMerger?.OptionalDeviceXml?.Associations?
                            .FirstOrDefault(x => x.Name == RecordSetTransitionsDescriptionInterpreterBase
                                              .AssociationName) as RecordSetTransitionsDescription;
                    }
                    case FileSourceEnum.Firmware:
                    {
                        return DeviceXmlInterpreterMerger?.FirmwareDeviceXml?.Associations?
                            .FirstOrDefault(x => x.Name == RecordSetTransitionsDescriptionInterpreterBase
                                              .AssociationName) as RecordSetTransitionsDescription;
                    }
                }
            }

            // Merged lookup, used when no source is given or the source matches no case.
            return DeviceXmlInterpreterMerger?.GetMergedAssociations()?
                       .FirstOrDefault(x => x.Name == RecordSetTransitionsDescriptionInterpreterBase
                                         .AssociationName) as RecordSetTransitionsDescription;
        }
        
        /// <summary>
        /// Searches only the merged associations by the trace signal association name. It returns
        /// null under the same conditions as the record transitions lookup.
        /// </summary>
        public TraceCommonSignalsDefinition GetTraceCommonSignalsDefinition()
        {
            return DeviceXmlInterpreterMerger?.GetMergedAssociations()?
                       .FirstOrDefault(x => x.Name ==
                                          TraceSignalCommonListDescriptionInterpreterBase
                                              .AssociationName) as TraceCommonSignalsDefinition;
        }

        /// <summary>
        /// Adds or overwrites the selected unit for a quantity, so each quantity keeps at most one
        /// entry. If either argument is null, it does nothing and reports nothing.
        /// </summary>
        private void SetActualPhysicalUnitDefinition(IPhysicalQuantity physicalQuantity,
                                                    PhysicalUnitDefinition unitDefinition)
        {
            if (physicalQuantity != null && unitDefinition != null)
            {
                if (SelectedUnitDefinitions.ContainsKey(physicalQuantity))
                {
                    SelectedUnitDefinitions[physicalQuantity] = unitDefinition;
                    return;
                }

                SelectedUnitDefinitions.Add(physicalQuantity, unitDefinition);
            }
        }

        /// <summary>
        /// A selected unit takes precedence. Otherwise the quantity's first unit definition is
        /// returned, and null is returned when the quantity has no unit definitions.
        /// </summary>
        public PhysicalUnitDefinition GetActualPhysicalUnitDefinitionForPhysicalQuantity(IPhysicalQuantity physicalQuantity)
        {
            var actualUnitDefinition = SelectedUnitDefinitions?.GetValueOrNull(physicalQuantity);

            if (actualUnitDefinition != null)
            {
                return actualUnitDefinition;
            }

            return physicalQuantity?.UnitDefinitions?.FirstOrDefault();
        }

        /// <summary>
        /// Same precedence as the single-argument overload. When nothing is selected, it falls back
        /// to the parameter's PrimaryExtremaPhysicalUnitDefinition instead of the quantity's first
        /// unit.
        /// </summary>
        public PhysicalUnitDefinition GetActualPhysicalUnitDefinitionForPhysicalQuantity(IParameterInfo parameterInfo, IPhysicalQuantity physicalQuantity)
        {
            var actualUnitDefinition = SelectedUnitDefinitions?.GetValueOrNull(physicalQuantity);

            if (actualUnitDefinition != null)
            {
                return actualUnitDefinition;
            }
            return parameterInfo?.PrimaryExtremaPhysicalUnitDefinition;
        }

        /// <summary>
        /// Returns the first firmware version listed by the default device XML, or null when there
        /// is no merger, no default file or no listed version.
        /// </summary>
        public string GetDefaultDeviceXmlFirmwareVersion()
        {
            return DeviceXmlInterpreterMerger?.DefaultDeviceXml?.ContainedFirmwareVersions?.FirstOrDefault();
        }

        /// <summary>
        /// _isInResetDataListMethod is true for the whole loop over the parameter list and is
        /// cleared only after every parameter has been reset.
        /// </summary>
        public void ResetToolParameterList()
        {
            _isInResetDataListMethod = true;
            var toolParameterList = GetToolParameterList(false);

            if (toolParameterList != null)
            {
                // Resets both the project and the online value of each non-null parameter.
                foreach (var toolParameter in toolParameterList)
                {
                    toolParameter?.ResetProjectValueToDefaultValue(false);
                    toolParameter?.ResetOnlineValueToDefaultValue(false);
                }
            }

            _isInResetDataListMethod = false;
        }

        public void ResetToolValueList()
        {
            // _isInResetToolValueListMethod is true while values are reset and their internal
            // parameters are removed, and is cleared at the end.
            _isInResetToolValueListMethod = true;

            var toolValuesList = GetToolValueList();

            // first reset parameters
            if (toolValuesList != null)
            {
                foreach (var toolValue in toolValuesList)
                {
                    // All values are reset first. The removal of internal parameters happens only
                    // in the second pass, after every reset has finished.
                    toolValue.ResetValueToDefault(false);
                }

                // remove all internal parameters from dictionary
                foreach (var toolValue in toolValuesList.ToList())
                {
                    // This pass iterates over a copy made by ToList, so the loop does not depend
                    // on whether removal changes the collection that GetToolValueList returned.
                    RemoveDictionaryInternalParameter(toolValue.InternalParameterAddress);
                }
            }

            _isInResetToolValueListMethod = false;
        }

        /// <summary>
        /// The three state flags are cleared even when no schema validator factory is available, in
        /// which case the merger is left untouched.
        /// </summary>
        public void ResetDataState()
        {
            DataModelSaved = false;
            ToolDataSaved = false;
            IsDataModelDirty = false;

            if (ArchitectureSpecificRequestDelegate?.Invoke()?.SchemaValidatorFactory != null)
            {
                // The new merger receives only the current default file, so the firmware and
                // optional files are not carried over. If there was no merger, an empty pair with
                // a null key and null bytes is passed.
                DeviceXmlInterpreterMerger = new DeviceXmlInterpreterMerger(
                    ArchitectureSpecificRequestDelegate().SchemaValidatorFactory,
                    DeviceXmlInterpreterMerger?.DefaultDeviceXmlFile ?? new KeyValuePair<string, byte[]>());

                // These run after the merger is replaced, so they operate on the new merger.
                InitialiseInternalParametersXmlDataModel();
                DeviceXmlMergerChanged();
            }
        }

        /// <summary>
        /// The NOC code parameter is copied whenever its online value differs from its project
        /// value, whether or not it is user-writeable.
        /// </summary>
        public void CopyProjectToOnlineParameters()
        {
            var nocCodeParameter = GetToolParameter(GetToolParameterList(false), NocCodeParameterAddress);
            if (nocCodeParameter != null && !Equals(nocCodeParameter.OnlineValue, nocCodeParameter.ProjectValue))
            {
                nocCodeParameter.CopyProjectToOnlineValue();
            }

            // In the bulk step, only parameters with IsUserWriteable are sent to the online layer.
            // A null list skips this step.
            var toolParameters =
                GetToolParameterList(false)?
                    .Where(x => x.IsUserWriteable)
                    .ToList();

            if (toolParameters != null)
            {
                foreach (var toolParameter in toolParameters)
                {
                    toolParameter.CopyProjectToOnlineValue();
                }
            }
        }

        /// <summary>
        /// Example: with onlyCopyWriteableParameters true, parameters filtered by IsWriteable are
        /// copied, plus each resolvable address in
        /// ReadOnlyParameterAddressesNeededInProjectDataModel. With false, the whole list is copied
        /// plus those same read-only parameters.
        /// </summary>
        public void CopyOnlineToProjectParameters(bool onlyCopyWriteableParameters = false)
        {
            var nocCodeParameter = GetToolParameter(GetToolParameterList(false), NocCodeParameterAddress);
            if (nocCodeParameter != null && !Equals(nocCodeParameter.OnlineValue, nocCodeParameter.ProjectValue))
            {
                nocCodeParameter.CopyOnlineToProjectValue();
            }

            // Duplicates are not removed. A parameter that is both in the selected list and in the
            // read-only address list is copied twice.
            var toolParametersToCopy = new List<IToolParameter>();
            var allToolParameters = GetToolParameterList(false)?.ToList();
            
            if (allToolParameters != null)
            {
                if (onlyCopyWriteableParameters)
                {
                    toolParametersToCopy.AddRange(allToolParameters.Where(x => x.IsWriteable).ToList());
                }
                else
                {
                    toolParametersToCopy.AddRange(allToolParameters);
                }
            }

            if(ReadOnlyParameterAddressesNeededInProjectDataModel != null)
            {
                foreach (var readOnlyParameterAddress in ReadOnlyParameterAddressesNeededInProjectDataModel)
                {
                    // GetToolParameter may return null for an unknown address; such addresses are
                    // skipped.
                    var readOnlyParameter = GetToolParameter(GetToolParameterList(false), readOnlyParameterAddress);
                    if (readOnlyParameter != null)
                    {
                        toolParametersToCopy.Add(readOnlyParameter);
                    }
                }
            }

            if (toolParametersToCopy.Any())
            {                
                foreach (var toolParameterToCopy in toolParametersToCopy)
                {
                    toolParameterToCopy.CopyOnlineToProjectValue();
                }
            }
        }

        /// <summary>
        /// Copies every parameter into the saved layer, regardless of writeability. DataModelSaved
        /// is set to true even when the list is null.
        /// </summary>
        public void CopyProjectToSavedParameters()
        {
            var nocCodeParameter = GetToolParameter(GetToolParameterList(false), NocCodeParameterAddress);
            if (nocCodeParameter != null && !Equals(nocCodeParameter.ProjectValue, nocCodeParameter.SavedValue))
            {
                nocCodeParameter.CopyProjectToSavedValue();
            }

            var toolParameters = GetToolParameterList(false)?.ToList();
            if (toolParameters != null)
            {
                foreach (var toolParameter in toolParameters)
                {
                    toolParameter.CopyProjectToSavedValue();
                }
            }
            DataModelSaved = true;
        }

        /// <summary>
        /// Restores every parameter's project value from its saved value and also marks the data
        /// model as saved.
        /// </summary>
        public void CopySavedToProjectParameters()
        {
            var nocCodeParameter = GetToolParameter(GetToolParameterList(false), NocCodeParameterAddress);
            if (nocCodeParameter != null && !Equals(nocCodeParameter.ProjectValue, nocCodeParameter.SavedValue))
            {
                nocCodeParameter.CopySavedToProjectValue();
            }

            var toolParameters = GetToolParameterList(false)?.ToList();
            if (toolParameters != null)
            {
                foreach (var toolParameter in toolParameters)
                {
                    toolParameter.CopySavedToProjectValue();
                }
            }
            DataModelSaved = true;
        }

        /// <summary>
        /// Only values without DoNotPersist are copied to the saved layer. ToolDataSaved becomes
        /// true even if the list is null.
        /// </summary>
        public void CopyProjectToolValuesToSavedToolValues()
        {
            var toolValues = GetToolValueList();

            if (toolValues != null)
            {
                foreach (var toolValue in toolValues)
                {
                    if (!toolValue.DoNotPersist)
                    {
                        toolValue.CopyProjectToolValueToSavedToolValue();
                    }
                }
            }

            ToolDataSaved = true;
        }

        /// <summary>
        /// Unlike saving, the restore copies every value, including those flagged DoNotPersist.
        /// </summary>
        public void CopySavedToolValuesToProjectToolValues()
        {
            var toolValues = GetToolValueList();

            if (toolValues != null)
            {
                foreach (var toolValue in toolValues)
                {
                    toolValue.CopySavedToolValueToProjectToolValue();
                }
            }

            ToolDataSaved = true;
        }

        /// <summary>
        /// Copies every tool value's project value to its online value. No saved or dirty flag is
        /// changed.
        /// </summary>
        public void CopyProjectToolValuesToOnlineToolValues()
        {
            foreach (var toolValue in GetToolValueList())
            {
                toolValue.CopyProjectToolValueToOnlineToolValue();
            }
        }

        /// <summary>
        /// Copies every tool value's online value back to its project value. No saved or dirty flag
        /// is changed.
        /// </summary>
        public void CopyOnlineToolValuesToProjectToolValues()
        {
            foreach (var toolValue in GetToolValueList())
            {
                toolValue.CopyOnlineToolValueToProjectToolValue();
            }
        }

        /// <summary>
        /// Each of the three text accessors returns null when there is no merger.
        /// </summary>
        public string GetOptionalDeviceXmlText()
        {
            return DeviceXmlInterpreterMerger?.OptionalDeviceXmlFileText;
        }

        public string GetFirmwareDeviceXmlText()
        {
            return DeviceXmlInterpreterMerger?.FirmwareDeviceXmlFileText;
        }

        public string GetDefaultDeviceXmlText()
        {
            return DeviceXmlInterpreterMerger?.DefaultDeviceXmlFileText;
        }

        /// <summary>
        /// Requires an existing merger, because the assignment dereferences it without a null
        /// check. The load-finished message is sent before the parse result is read, and the method
        /// returns true when the merger does not flag the optional file as unparsable.
        /// </summary>
        public bool SetOptionalDeviceXmlFile(KeyValuePair<string, byte[]> file)
        {
            Messenger?.Send(MessageTypeDefines.OptionalDataModelLoadStarted,
                new MessageArgs(LoggingLevel.Info, "OptionalDataModelLoadStarted"));
            DeviceXmlInterpreterMerger.OptionalDeviceXmlFile = file;
            Messenger?.Send(MessageTypeDefines.OptionalDataModelLoadFinished,
                new MessageArgs(LoggingLevel.Info, "OptionalDataModelLoadFinished"));
            return !DeviceXmlInterpreterMerger.OptionalDeviceXmlNotParsable;
        }

        /// <summary>
        /// Same sequence as the optional loader. The result comes from FirmwareDeviceXmlNotParsable
        /// after the assignment.
        /// </summary>
        public bool SetFirmwareDeviceXmlFile(KeyValuePair<string, byte[]> file)
        {
            Messenger?.Send(MessageTypeDefines.FirmwareDataModelLoadStarted,
                new MessageArgs(LoggingLevel.Info, "FirmwareDataModelLoadStarted"));
            DeviceXmlInterpreterMerger.FirmwareDeviceXmlFile = file;
            Messenger?.Send(MessageTypeDefines.FirmwareDataModelLoadFinished,
                new MessageArgs(LoggingLevel.Info, "FirmwareDataModelLoadFinished"));
            return !DeviceXmlInterpreterMerger.FirmwareDeviceXmlNotParsable;
        }

        /// <summary>
        /// The NOC code is stored before the file is applied. When no merger exists,
        /// InitialiseDeviceEngpXmlDataModel creates it. The comparison with false makes a missing
        /// merger count as failure.
        /// </summary>
        public bool SetDefaultDeviceXmlFile(KeyValuePair<string, byte[]> file, string actualInitialNocCode)
        {
            Messenger?.Send(MessageTypeDefines.DefaultDataModelLoadStarted,
                new MessageArgs(LoggingLevel.Info, "DefaultDataModelLoadStarted"));
            _actualInitialNocCode = actualInitialNocCode;
            if (DeviceXmlInterpreterMerger == null)
            {
                InitialiseDeviceEngpXmlDataModel(file);
            }
            else
            {
                DeviceXmlInterpreterMerger.DefaultDeviceXmlFile = file;
            }
            Messenger?.Send(MessageTypeDefines.DefaultDataModelLoadFinished,
                new MessageArgs(LoggingLevel.Info, "DefaultDataModelLoadFinished"));
            return DeviceXmlInterpreterMerger?.DefaultDeviceXmlNotParsable == false;
        }

        /// <summary>
        /// Sends no load messages. Example: the same bytes under the same key keep the default file
        /// and only replace the firmware or optional file when its bytes are non-null. The same
        /// bytes under a different key, or different or null bytes, replace the default together
        /// with firmwareFile, even when firmwareFile is the empty default pair.
        /// </summary>
        public bool SetDefaultAndOthersDeviceXmlFile(KeyValuePair<string, byte[]> defaultFile,
                                                    string actualInitialNocCode,
                                                    KeyValuePair<string, byte[]> firmwareFile = default,
                                                    KeyValuePair<string, byte[]> optionalFile = default)
        {
            _actualInitialNocCode = actualInitialNocCode;
            if (DeviceXmlInterpreterMerger == null)
            {
                InitialiseDeviceEngpXmlDataModel(defaultFile, firmwareFile, optionalFile);
            }
            else
            {
                // only change firmware and optional device XML files if the default device XML file hasn't changed
                if (DeviceXmlInterpreterMerger.DefaultDeviceXmlFile.Value != null && defaultFile.Value != null &&
                    DeviceXmlInterpreterMerger.DefaultDeviceXmlFile.Value.SequenceEqual(defaultFile.Value))
                {
                    // Identical content under a different key is handled as a changed default
                    // file.
                    if (Equals(DeviceXmlInterpreterMerger.DefaultDeviceXmlFile.Key, defaultFile.Key))
                    {
                        if (firmwareFile.Value != null)
                        {
                            DeviceXmlInterpreterMerger.FirmwareDeviceXmlFile = firmwareFile;
                        }

                        if (optionalFile.Value != null)
                        {
                            DeviceXmlInterpreterMerger.OptionalDeviceXmlFile = optionalFile;
                        }
                    }
                    else
                    {
                        // The default and firmware files are set together in a single merger call.
                        DeviceXmlInterpreterMerger.SetDefaultAndFirmwareDeviceXmlFile(defaultFile, firmwareFile);

                        if (optionalFile.Value != null)
                        {
                            DeviceXmlInterpreterMerger.OptionalDeviceXmlFile = optionalFile;
                        }
                    }
                }
                else
                {
                    DeviceXmlInterpreterMerger.SetDefaultAndFirmwareDeviceXmlFile(defaultFile, firmwareFile);

                    if (optionalFile.Value != null)
                    {
                        DeviceXmlInterpreterMerger.OptionalDeviceXmlFile = optionalFile;
                    }
                }
            }
            // Only the firmware and optional parse flags are checked, so an unparsable default
            // file does not turn the result false. A missing merger yields false.
            return DeviceXmlInterpreterMerger?.FirmwareDeviceXmlNotParsable == false &&
                   DeviceXmlInterpreterMerger?.OptionalDeviceXmlNotParsable == false;
        }

        /// <summary>
        /// Clears the optional file to an empty pair only when one with non-null bytes is loaded.
        /// When none is loaded, no assignment reaches the merger.
        /// </summary>
        public void ResetOptionalDeviceXmlText()
        {
            if (DeviceXmlInterpreterMerger?.OptionalDeviceXmlFile.Value != null)
            {
                DeviceXmlInterpreterMerger.OptionalDeviceXmlFile = new KeyValuePair<string, byte[]>();
            }
        }
    }
}
