/*
 * Holds the tool parameter, value, method and diagnosis lists of an abstract data model, along
 * with its saved and dirty flags, and connects it to device XML and translation CSV mergers.
 * Assigning a merger property unhooks and disposes the previous merger, then subscribes to the
 * change events of the new one. The flag setters broadcast their new values through the messenger
 * whenever one is set. Record set and transition lookups first check an enum entry against a
 * parent enum and an ignore list that derived classes supply. They then search the merged device
 * XML associations, keeping only entries that also appear in the default device XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.AxisFunction;
using Zallevia.Tool.Drives.Interfaces.AxisFunction.TrajectoryStatistics;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Drives;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ProcessDataMonitoring;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.Utils.TraceClass;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.Configuration;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.ToolMetaInformation;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.VisualizationInformation;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.MethodDefinition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Translations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces.MethodDeinitions;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.MethodDefinitions;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Parameters;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Parameters.ParameterSet;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.Parameter.SubstructureProperty;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Definitions;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using JetBrains.Annotations;
using GuiStateMachines = Zallevia.Tool.Drives.Utils.GuiStateMachines;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {

        private List<IToolParameter> _toolParameterList;

        private List<IToolParameter> _oldDataList;

        private List<IMethodDefinition> _methodList;

        private List<IDiagnosisDefinition> _diagnosisList;

        private List<IToolValue> _toolValues;

        private IMessenger _messenger;
        private bool _dataModelIsSaved;
        private bool _isDataModelDirty;
        private bool _areToolDataSaved;
        private DeviceXmlInterpreterMerger _deviceXmlInterpreterMerger;

        private TranslationCsvInterpreterMerger _translationCsvInterpreterMerger;

        private InternalParametersXmlInterpreter _internalParametersXmlInterpreter;

        private bool _isDataModelChangingChanged;

        private Dictionary<IPhysicalQuantity, PhysicalUnitDefinition> _selectedUnitDefinitions;
        /// <summary>
        /// Set to true only when a previously assigned device XML merger is replaced through the
        /// DeviceXmlInterpreterMerger setter; nothing here resets it.
        /// </summary>
        private bool _hasNotInitialDeviceXmlInterpreterMerger;
        /// <summary>
        /// Set to true only when a previously assigned translation merger is replaced through the
        /// TranslationCsvInterpreterMerger setter; nothing here resets it.
        /// </summary>
        private bool _hasNotInitialTranslationCsvInterpreterMerger;
        private bool _isInResetDataListMethod;
        private bool _isInResetToolValueListMethod;
        private bool _creatingToolParameterList;
        private bool _creatingToolValueList;
        private InternalTranslationCsvInterpreter _internalTranslationCsvInterpreter;
        private string _actualInitialNocCode;
        private List<IToolParameter> _toolParameterListFiltedByRole;
        private uint _toolParameterListFiltedRoleValue;

        /// <summary>
        /// Derived classes supply the architecture-specific addresses, enums, black lists and
        /// physical quantities declared from here on.
        /// </summary>
        protected abstract ParameterAddress ActiveUserUnitParameterAddress { get; }

        protected abstract ParameterAddress GearRatioMotorSideParameterAddress { get; }

        protected abstract ParameterAddress GearRatioDrivingShaftParameterAddress { get; }

        protected abstract ParameterAddress FeedNumeratorParameterAddress { get; }

        protected abstract ParameterAddress FeedDenomeratorParameterAddress { get; }

        protected abstract ParameterAddress NocCodeParameterAddress { get; }

        protected abstract InternalParameterAddress ActiveRoleInternalParameterAddress { get; }

        /// <summary>
        /// An entry passed to GetRecordSetDefinitionByEnumEntry is accepted only if its parent
        /// equals this enum and it is not in MMJobTypeEntryIgnoreItems.
        /// </summary>
        protected abstract EnumDefinition MMJobType { get; }

        protected abstract IEnumerable<EnumEntry> MMJobTypeEntryIgnoreItems { get; }

        /// <summary>
        /// Plays the same role for GetRecordTransitionDefinitionByEnumEntry that MMJobType plays
        /// for record sets, with MMComperatorTypeEntryIgnoreItems as its ignore list.
        /// </summary>
        protected abstract EnumDefinition MMComperatorType { get; }

        protected abstract IEnumerable<EnumEntry> MMComperatorTypeEntryIgnoreItems { get; }

        protected abstract EnumDefinition UserUnit { get; }

        protected abstract IToolParameterUIWritableBlackList ToolParameterUIWritableBlackList { get; }

        protected abstract IToolValueUIWritableBlackList ToolValueUIWritableBlackList { get; }

        protected abstract PhysicalQuantity PhysicalQuantityPosition { get; }

        protected abstract PhysicalQuantity PhysicalQuantitySpeed { get; }

        protected abstract PhysicalQuantity PhysicalQuantityAcceleration { get; }

        protected abstract PhysicalQuantity PhysicalQuantityJerk { get; }

        public TranslationCsvInterpreterMerger TranslationCsvInterpreterMerger
        {
            get
            {
                return _translationCsvInterpreterMerger;
            }
            set
            {
                // The old merger's handlers are detached before it is disposed, so its later
                // events no longer reach this model.
                if (_translationCsvInterpreterMerger != null)
                {
                    _translationCsvInterpreterMerger.DefaultTranslationCsvInterpreterChanged -= TranslationCsvChanged;
                    _translationCsvInterpreterMerger.FirmwareTranslationCsvInterpreterChanged -= TranslationCsvChanged;
                    _translationCsvInterpreterMerger.OptionalTranslationCsvInterpreterChanged -= TranslationCsvChanged;
                    _translationCsvInterpreterMerger.Dispose();
                    _hasNotInitialTranslationCsvInterpreterMerger = true;
                }
                // Null is accepted; in that case no handlers are attached and lookups through this
                // merger yield nothing.
                _translationCsvInterpreterMerger = value;
                if (_translationCsvInterpreterMerger != null)
                {
                    _translationCsvInterpreterMerger.DefaultTranslationCsvInterpreterChanged += TranslationCsvChanged;
                    _translationCsvInterpreterMerger.FirmwareTranslationCsvInterpreterChanged += TranslationCsvChanged;
                    _translationCsvInterpreterMerger.OptionalTranslationCsvInterpreterChanged += TranslationCsvChanged;
                }
                // Runs after every assignment, including an assignment of null.
                TranslationCsvMergerChanged();
            }
        }
        public InternalTranslationCsvInterpreter InternalTranslationCsvInterpreter
        {
            get
            {
                return _internalTranslationCsvInterpreter;
            }
            set
            {
                // Unlike the two merger setters, this one neither unsubscribes from nor disposes
                // the previous interpreter, and it calls its change hook on every assignment.
                _internalTranslationCsvInterpreter = value;
                InternalTranslationCsvInterpreterChanged();
            }
        }
        public DeviceXmlInterpreterMerger DeviceXmlInterpreterMerger
        {
            get
            {
                return _deviceXmlInterpreterMerger;
            }
            set
            {
                // Follows the same detach-dispose-attach order as the translation merger setter
                // but makes no follow-up call, so the model only reacts to this merger through
                // later DeviceXmlChanged events.
                if (_deviceXmlInterpreterMerger != null)
                {
                    _deviceXmlInterpreterMerger.DefaultDeviceXmlInterpreterChanged -= DeviceXmlChanged;
                    _deviceXmlInterpreterMerger.FirmwareDeviceXmlInterpreterChanged -= DeviceXmlChanged;
                    _deviceXmlInterpreterMerger.OptionalDeviceXmlInterpreterChanged -= DeviceXmlChanged;
                    _deviceXmlInterpreterMerger.Dispose();
                    _hasNotInitialDeviceXmlInterpreterMerger = true;
                }
                _deviceXmlInterpreterMerger = value;
                if (_deviceXmlInterpreterMerger != null)
                {
                    _deviceXmlInterpreterMerger.DefaultDeviceXmlInterpreterChanged += DeviceXmlChanged;
                    _deviceXmlInterpreterMerger.FirmwareDeviceXmlInterpreterChanged += DeviceXmlChanged;
                    _deviceXmlInterpreterMerger.OptionalDeviceXmlInterpreterChanged += DeviceXmlChanged;
                }
            }
        }
        public bool DataModelSaved
        {
            get
            {
                return _dataModelIsSaved;
            }
            set
            {
                // A message is sent on every assignment, even when the value does not change, and
                // nothing is sent while no messenger is set.
                _dataModelIsSaved = value;
                Messenger?.Send(MessageTypeDefines.DataModelSavedChanged, new BoolMessageArgs(_dataModelIsSaved, LoggingLevel.Debug, GetType().Name + $": Data model saved changed. Value: {_dataModelIsSaved}"));
            }
        }

        public bool ToolDataSaved
        {
            get
            {
                return _areToolDataSaved;
            }
            set
            {
                _areToolDataSaved = value;
                // Sends the tool-data flag under the same message type as DataModelSaved, so
                // receivers cannot tell the two setters apart.
                Messenger?.Send(MessageTypeDefines.DataModelSavedChanged, new BoolMessageArgs(_areToolDataSaved, LoggingLevel.Debug, GetType().Name + $": Tool data saved changed. Value: {_areToolDataSaved}"));
            }
        }

        public bool IsDataModelDirty
        {
            get
            {
                return _isDataModelDirty;
            }
            set
            {
                // This early return means DataModelDirty is sent only when the flag actually
                // flips, never for a repeated value.
                if (_isDataModelDirty == value)
                {
                    return;
                }
                _isDataModelDirty = value;
                Messenger?.Send(MessageTypeDefines.DataModelDirty, new BoolMessageArgs(IsDataModelDirty, LoggingLevel.Debug, $"DataModel is dirty"));
            }
        }

        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // Deregistration runs before the field is replaced, so it acts on the old
                // messenger, which may be null; RegisterMessenger then acts on the new one.
                DeregisterMessenger();
                _messenger = value;
                RegisterMessenger();
            }
        }

        public IHostServicesProvider HostServicesProvider { get; set; }
        public ITranslationContainer TranslationContainer { get; set; }
        /// <summary>
        /// Only code inside this class can change the state; CleanUp resets it through
        /// ResetDataState.
        /// </summary>
        public DataState DataTreeState { get; private set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public abstract IEnumerable<ParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel { get; }

        public abstract Dictionary<string, string> ResourcesDeviceXMLTranslations { get; }

        public abstract string DefaultResourcesDeviceXMLTranslations { get; }

        public abstract Dictionary<string, string> ResourcesInternalParametersXMLTranslations { get; }

        public abstract string DefaultResourcesInternalParametersXMLTranslations { get; }

        public abstract string ResourcesInternalParameters { get; }

        /// <summary>
        /// The parameter list is reset first, then the value list, then the data state.
        /// </summary>
        public void CleanUp()
        {
            ResetToolParameterList();
            ResetToolValueList();
            ResetDataState();
        }

        /// <summary>
        /// Returns null when the entry is null, has no parent, belongs to an enum other than
        /// MMJobType, or appears in the ignore list; each of these cases also logs an error through
        /// the messenger.
        /// </summary>
        public RecordSetDefinition GetRecordSetDefinitionByEnumEntry(EnumEntry recordTypeEnumEntry)
        {
            if (recordTypeEnumEntry?.Parent == null || !Equals(recordTypeEnumEntry.Parent, MMJobType) || MMJobTypeEntryIgnoreItems.Contains(recordTypeEnumEntry))
            {
                string message = $"GetMethodDefinitionFromRecordTypeEnumEntry: recordTypeEnumEntry?.Parent == null || recordTypeEnumEntry.Parent.Id != {MMJobType.Id} ({MMJobType.Id} = MMJobType)";
                Messenger.Send(MessageTypeDefines.LoggingMethodType,
                    new TextMessageArgs(message, LoggingLevel.Error, message));
                return null;
            }

            // A record set matches when its entry equals the requested one and, if a legal list is
            // available, that list contains it. If the default device XML has no record set
            // description, the legal list is null and the ?? true accepts any match. For example,
            // an entry defined only in the optional device XML is found in the merged associations
            // but rejected, and the method returns null.
            var recordSetDescription = GetRecordSetDescription();
            return recordSetDescription?.RecordSets?.FirstOrDefault(x => Equals(x.EnumEntry, recordTypeEnumEntry) && (GetLegalRecordSetEnumPosibilities()?.Contains(x.EnumEntry) ?? true));
        }

        public RecordSetTransitionDefinition GetRecordTransitionDefinitionByEnumEntry(EnumEntry transitionTypeEnumEntry)
        {
            // Rejects the same kinds of input as the record set lookup, but returns null without
            // logging anything.
            if (transitionTypeEnumEntry?.Parent == null || !Equals(transitionTypeEnumEntry.Parent, MMComperatorType) || MMComperatorTypeEntryIgnoreItems.Contains(transitionTypeEnumEntry))
            {
                return null;
            }

            var recordTransitionDescription = GetRecordTransitionsDescription();
            RecordSetTransitionDefinition recordTransitionDefinition = recordTransitionDescription?.RecordSetTransitions
                ?.FirstOrDefault(x => Equals(x.EnumEntry, transitionTypeEnumEntry) && (GetLegalRecordTransitionEnumPosibilities()?.Contains(x.EnumEntry) ?? true));

            // Before it is returned, each parameter info that has a physical quantity is set in
            // place to the unit currently selected for that quantity, without asking for a
            // recalculation.
            if (recordTransitionDefinition?.AssociationParameterInfos != null)
            {
                foreach (var associationParameterInfo in recordTransitionDefinition.AssociationParameterInfos)
                {
                    if (associationParameterInfo?.PhysicalQuantity != null)
                    {
                        associationParameterInfo.SetSelectedUnitDefinitionWithOutRecalculationRequest(GetActualPhysicalUnitDefinitionForPhysicalQuantity(associationParameterInfo.PhysicalQuantity));
                    }
                }
            }

            return recordTransitionDefinition;
        }

        public IEnumerable<EnumEntry> GetLegalRecordTransitionEnumPosibilities()
        {
            // The legal set comes from the default device XML alone, so transitions that exist
            // only in the optional or firmware XML are never legal.
            var recordTransitionDescription = GetRecordTransitionsDescription(FileSourceEnum.FileFromFundation);
            // A null ignore list excludes nothing, and the whole result is null when the default
            // XML or its transition description is missing; the query is deferred, so it is
            // evaluated only when enumerated.
            return recordTransitionDescription?.RecordSetTransitions?.Select(x => x.EnumEntry).Where(x => !(MMComperatorTypeEntryIgnoreItems?.Contains(x) ?? false));
        }

        public IEnumerable<EnumEntry> GetLegalRecordSetEnumPosibilities()
        {
            // Builds the legal set in the same way as the transition version, using the MMJobType
            // ignore list, and returns null under the same conditions.
            var recordSetDescription = GetRecordSetDescription(FileSourceEnum.FileFromFundation);
            return recordSetDescription?.RecordSets?.Select(x => x.EnumEntry).Where(x => !(MMJobTypeEntryIgnoreItems?.Contains(x) ?? false));
        }
        /// <summary>
        /// With no argument the record set description is read from the merged associations.
        /// FileFromFundation reads DefaultDeviceXml, FileFromOptional reads OptionalDeviceXml, and
        /// FileFromDevice reads FirmwareDeviceXml. A value the switch does not cover falls through
        /// to the merged lookup.
        /// </summary>
        public RecordSetsDescription GetRecordSetDescription(FileSourceEnum? fileSourceEnum = null)
        {
            if (fileSourceEnum != null)
            {
                switch (fileSourceEnum)
                {
                    case FileSourceEnum.FileFromFundation:
                        return DeviceXmlInterpreterMerger?.DefaultDeviceXml?.Associations?.FirstOrDefault(x => x.Name == RecordSetsDescriptionInterpreterBase.AssociationName) as RecordSetsDescription;
                    case FileSourceEnum.FileFromOptional:
                        return DeviceXmlInterpreterMerger?.OptionalDeviceXml?.Associations?.FirstOrDefault(x => x.Name == RecordSetsDescriptionInterpreterBase.AssociationName) as RecordSetsDescription;
                    case FileSourceEnum.FileFromDevice:
                        return DeviceXmlInterpreterMerger?.FirmwareDeviceXml?.Associations?.FirstOrDefault(x => x.Name == RecordSetsDescriptionInterpreterBase.AssociationName) as RecordSetsDescription;
                }
            }
            // The as cast yields null when no association has this name or when the one with this
            // name is not a RecordSetsDescription.
            return DeviceXmlInterpreterMerger?.GetMergedAssociations()?.FirstOrDefault(x => x.Name == RecordSetsDescriptionInterpreterBase.AssociationName) as RecordSetsDescription;
        }
    }
}
