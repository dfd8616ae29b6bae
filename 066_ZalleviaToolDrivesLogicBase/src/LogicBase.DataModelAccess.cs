/*
 * Gives the drive logic access to its data model: parameters, tool values, methods, record set and
 * trace definitions, plus resets of those lists. The model is requested once through
 * DataModelRequestDelegate and cached, and almost every public member first checks that it exists;
 * when it does not, the member logs an error through Messenger and returns false or null. Lookups
 * fetch a full list from the model and take the first match by linear search. Bulk resets suspend
 * issue reporting and formulas, and in one case drive component updates, with DisableStateToken
 * instances, then resume them in reverse order with the same tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Connection.Contract;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Drives.Configuration.Interfaces.Collection;
using Zallevia.EngineeringData.Contract;
using Zallevia.ParameterObserver.Contract;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.PlugInSide;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Additions;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Columns;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Issues;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Identification;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.Trace;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Message;
using Microsoft.Win32;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        #region Data

        #region Properties

        #region INeedArchitectureSpecific

        /// <summary>
        /// Besides storing the delegate, the setter pushes it to every non-null entry of _managers,
        /// so managers always see the current delegate. The cast requires each such entry to
        /// implement INeedArchitectureSpecific, or an InvalidCastException is thrown.
        /// </summary>
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate
        {
            get => _architectureSpecificRequestDelegate;
            set
            {
                _architectureSpecificRequestDelegate = value;
                foreach (var manager in _managers.Where(x => x != null))
                {
                    ((INeedArchitectureSpecific)manager).ArchitectureSpecificRequestDelegate = _architectureSpecificRequestDelegate;
                }
            }
        }

        #endregion

        /// <summary>
        /// Reading DataModel here may trigger the lazy request; with no model the default DataState
        /// value is returned instead of null.
        /// </summary>
        public DataState DataTreeState => DataModel?.DataTreeState ?? default(DataState);

        /// <summary>
        /// Indicates if Logic's Communication object exists and the device is connected.
        /// </summary>
        public bool CanCommunicateWithDevice
        {
            get
            {
                // A missing communication object and a missing connection both fall into the error
                // branch below.
                if (CommunicationRequestDelegate?.Invoke()?.Connection != null)
                {
                    // The delegate is invoked again here rather than reusing the first result, so
                    // it must yield the same connected object on both calls for true to be
                    // returned.
                    if (CommunicationRequestDelegate().Connection.IsConnected)
                    {
                        return true;
                    }
                    // The connection exists but is not connected, so a warning is logged.
                    Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(NotConnectedMessage, LoggingLevel.Warning, NotConnectedMessage), (nameof(CanCommunicateWithDevice)));
                }
                else
                {
                    Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(CommunicationObjectNullMessage, LoggingLevel.Error, CommunicationObjectNullMessage), (nameof(CanCommunicateWithDevice)));
                }
                // Reached after either log message, so false means either no connection object or
                // not connected.
                return false;
            }
        }
        #endregion

        #region Fields

        #region SpecialProjectItem
        /// <summary>
        /// Lazily fetched model: the delegate is asked only while _dataModel is null, so a null
        /// result is retried on every access, and the first non-null result is kept from then on.
        /// </summary>
        protected IDataModel DataModel
        {
            get
            {
                if (_dataModel == null)
                {
                    _dataModel = DataModelRequestDelegate?.Invoke();
                }
                return _dataModel;
            }
        }

        #endregion

        #endregion

        #endregion

        #region Functions

        #region Public

        /// <summary>
        /// Executes the method 'ResetDistanceSpeedAccelerationJerkParameters'.
        /// </summary>
        public bool ResetDistanceSpeedAccelerationJerkParameters()
        {
            // Returns false without logging when there is no model, unlike the other reset
            // methods.
            if (DataModel != null)
            {
                // Each token is handed to a Disable call and the same instance to the matching
                // Enable call below; pairing is by instance, not by variable name.
                var stayInDead = new DisableStateToken();
                var neverCalculateMyself = new DisableStateToken();

                // Reporting and formulas stay suspended while many values change, and come back on
                // only if the loop finishes without an exception.
                DataIssueManager?.DisableIssueReporting(stayInDead);
                FormulasManager?.DisableFormulas(neverCalculateMyself);

                // All parameters with these 4 physical quantities should be reset in a single function.
                // Exceptions to this rule e.g. have to be defined in explicit if-conditions.
                foreach (var toolParameter in GetDataList())
                {
                    // A parameter is reset if its physical quantity equals any one of the four
                    // quantities; a null entry yields null and does not match.
                    if (Equals(toolParameter?.PhysicalQuantity, PhysicalQuantityPosition) ||
                        Equals(toolParameter?.PhysicalQuantity, PhysicalQuantitySpeed) ||
                        Equals(toolParameter?.PhysicalQuantity, PhysicalQuantityAcceleration) ||
                        Equals(toolParameter?.PhysicalQuantity, PhysicalQuantityJerk))
                    {
                        // The parameter at DefaultLimitMaximumDelayParameterAddress keeps its
                        // value even when its quantity matches.
                        if (!Equals(toolParameter?.ParameterIdentifier?.ParameterAddress, DefaultLimitMaximumDelayParameterAddress))
                        {
                            toolParameter?.ResetObjectValueToActualDefaultValue(false);
                        }
                    }
                }

                // Resumed in the reverse order of suspension.
                FormulasManager?.EnableFormulas(neverCalculateMyself);
                DataIssueManager?.EnableIssueReporting(stayInDead);

                // True whenever a model exists, even if no parameter matched and nothing was
                // reset.
                return true;
            }

            return false;
        }

        public bool ResetDataModel()
        {
            // The && chain stops at the first step that returns false, so a failed list reset
            // skips the tool value and data state resets.
            return ResetDataList() && ResetToolValueList() && ResetDataState();
        }

        public bool ResetDataModelParameters()
        {
            // Same chain as ResetDataModel but leaves the data state untouched.
            return ResetDataList() && ResetToolValueList();
        }

        public bool ResetDataState()
        {
            if (DataModel != null)
            {
                DataModel.ResetDataState();
                return true;
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(ResetDataState)));
            return false;
        }

        /// <summary>
        /// Resets parameter values to default without updating the units.
        /// </summary>
        public bool ResetDataList()
        {
            // Unlike ResetDistanceSpeedAccelerationJerkParameters, this logs an error when the
            // model is missing and uses the backing fields rather than the properties.
            if (DataModel != null)
            {
                var stayInDead = new DisableStateToken();
                var neverCalculateMyself = new DisableStateToken();
                var neverCleanStackMySelf = new DisableStateToken();

                // Drive component updates are suspended first and resumed last, so they wrap both
                // issue reporting and formulas.
                _driveComponentsManager?.DisableUpdates(stayInDead);
                _dataIssueManager?.DisableIssueReporting(neverCleanStackMySelf);
                _formulasManager?.DisableFormulas(neverCalculateMyself);

                // The flag is raised only while the parameter list is reset, so unit updates are
                // skipped for this reset alone and resume afterwards.
                DontUpdateUnits = true;

                DataModel.ResetToolParameterList();

                DontUpdateUnits = false;

                _formulasManager?.EnableFormulas(neverCalculateMyself);
                _dataIssueManager?.EnableIssueReporting(neverCleanStackMySelf);
                _driveComponentsManager?.EnableUpdates(stayInDead);

                return true;
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(ResetDataList)));
            return false;
        }

        public bool ResetToolValueList()
        {
            if (DataModel != null)
            {
                DataModel.ResetToolValueList();
                return true;
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(ResetToolValueList)));
            return false;
        }

        /// <summary>
        /// Hands out the model's own list; null with an error log when there is no model.
        /// </summary>
        public List<IToolValue> GetToolValueList()
        {
            if (DataModel != null)
            {
                return DataModel.GetToolValueList();
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetToolValueList)));
            return null;
        }

        public IToolValue GetToolValue(InternalParameterAddress parameterAddress)
        {
            // A missing model gives null here after GetToolValueList has logged; the first entry
            // with an equal InternalParameterAddress wins.
            var parameterList = GetToolValueList();
            if (parameterList != null)
            {
                // Entries are dereferenced without a null check, unlike the string overload, so a
                // null element throws.
                return parameterList.FirstOrDefault(x => Equals(x.InternalParameterAddress, parameterAddress));
            }

            return null;
        }

        public IToolValue GetToolValue(string identifierText)
        {
            var parameterList = GetToolValueList();
            // The list is fetched before this check, so a missing model is still logged even for a
            // null identifier.
            if (identifierText == null)
            {
                return null;
            }
            // Matches by exact string equality with the address's ToString, which is ordinal and
            // case-sensitive.
            return parameterList?.FirstOrDefault(x => Equals(x?.InternalParameterAddress?.ToString(), identifierText));
        }


        /// <summary>
        /// filteredByRole defaults to true and is passed on to the model unchanged.
        /// </summary>
        public List<IToolParameter> GetDataList(bool filteredByRole = true)
        {
            if (DataModel != null)
            {
                return DataModel.GetToolParameterList(filteredByRole);
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetDataList)));
            return null;
        }

        public IToolParameter GetToolParameter(ushort axisId, uint id, ushort indexer, ushort listIndexer, bool filteredByRole = true)
        {
            var parameterList = GetDataList(filteredByRole);
            if (parameterList != null)
            {
                // All four parts must match. Equals(object, object) compares boxed values, so a
                // match needs each identifier property to have the same value type as the
                // argument; a null ParameterIdentifier matches nothing.
                return parameterList.FirstOrDefault(x =>
                    Equals(x.ParameterIdentifier?.AxisId, axisId) &&
                    Equals(x.ParameterIdentifier?.Id, id) &&
                    Equals(x.ParameterIdentifier?.Indexer, indexer) &&
                    Equals(x.ParameterIdentifier?.ListIndexer, listIndexer));
            }

            return null;
        }

        public IToolParameter GetToolParameter(ParameterIdentifier parameterIdentifier, bool filteredByRole = true)
        {
            var parameterList = GetDataList(filteredByRole);
            if (parameterList != null)
            {
                // Relies on ParameterIdentifier's own equality; the first equal entry is returned.
                return parameterList.FirstOrDefault(x => Equals(x.ParameterIdentifier, parameterIdentifier));
            }

            return null;
        }

        public IToolParameter GetToolParameter(ParameterAddress parameterAddress, bool filteredByRole = true)
        {
            var parameterList = GetDataList(filteredByRole);
            if (parameterList != null)
            {
                // ParameterIdentifier is dereferenced without a null check, so every listed
                // parameter must have one.
                return parameterList.FirstOrDefault(x => Equals(x.ParameterIdentifier.ParameterAddress, parameterAddress));
            }

            return null;
        }

        /// <summary>
        /// Gets the parameter defined by the parameter identifier if any. Additionally the datatype (union data type definitions) of the parameter value container (true, if xsi:type="ParameterValue")
        /// is set to the with the type provided one, if there is any matching with that type.
        /// </summary>
        /// <param name="parameterIdentifier">The parameter identifier (search key)</param>
        /// <param name="type">The type expected to be set, if the parameter is defined with union data type definitions. (xsi:type="ParameterValue")</param>
        /// <returns>The matching parameter or null</returns>
        public IToolParameter GetToolParameter(ParameterIdentifier parameterIdentifier, Type type, bool filteredByRole = true)
        {
            // Returns null for a parameter that is not a union parameter (no definitions or a
            // container of another kind), even though the lookup itself found it.
            var toolParameter = GetToolParameter(parameterIdentifier, filteredByRole);
            if (toolParameter?.UnionDataTypeDefinitions != null && toolParameter.ProjectItem is IUnionDefinitionToolParameterValueContainer)
            {
                // The selection is assigned even when nothing matches, so a call with a type not
                // in the definitions clears any earlier selection. For example, with definitions
                // for two types and a third type requested, the selection becomes null and null is
                // returned.
                toolParameter.SelectedUnionDataTypeDefinition = toolParameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == type);
                if (toolParameter.SelectedUnionDataTypeDefinition != null)
                {
                    return toolParameter;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the parameter defined by the parameter address if any. Additionally the datatype (union data type definitions) of the parameter value container (true, if xsi:type="ParameterValue")
        /// is set to the with the type provided one, if there is any matching with that type.
        /// </summary>
        /// <param name="parameterAddress">The parameter address (search key)</param>
        /// <param name="type">The type expected to be set, if the parameter is defined with union data type definitions. (xsi:type="ParameterValue")</param>
        /// <returns>The matching parameter or null</returns>
        public IToolParameter GetToolParameter(ParameterAddress parameterAddress, Type type, bool filteredByRole = true)
        {
            // Same selection logic as the identifier overload, with the parameter found by its
            // address.
            var toolParameter = GetToolParameter(parameterAddress, filteredByRole);
            if (toolParameter?.UnionDataTypeDefinitions != null && toolParameter.ProjectItem is IUnionDefinitionToolParameterValueContainer)
            {
                toolParameter.SelectedUnionDataTypeDefinition = toolParameter.UnionDataTypeDefinitions.FirstOrDefault(x=>x.Type == type);
                if (toolParameter.SelectedUnionDataTypeDefinition != null)
                {
                    return toolParameter;
                }
            }

            return null;
        }

        public IToolParameter GetToolParameter(string identifierText, bool filteredByRole = true)
        {
            var parameterList = GetDataList(filteredByRole);
            if (parameterList != null)
            {
                // Compares the identifier's ToString with the text; a parameter with a null
                // identifier throws here.
                return parameterList.FirstOrDefault(x => Equals(x.ParameterIdentifier.ToString(), identifierText));
            }

            return null;
        }

        public IParameterGroupDefinition GetParameterGroupDefinition(string parameterGroupKey)
        {
            // Null when no parameter group manager is set; otherwise the manager resolves the key.
            return _parameterGroupManager?.Get(parameterGroupKey);
        }

        public IEnumerable<IParameterGroupTreeEntry> GetParameterGroupDefinitionTree()
        {
            // Passes this logic object to the tree factory, which builds the tree from it.
            return _parameterGroupManager?.ParameterGroupTreeFactory.Create(this);
        }

        public List<IMethodDefinition> GetMethodList(bool filteredByRole = true)
        {
            if (DataModel != null)
            {
                // The current user role is read from the tool value at UserRoleAddress.
                var userRole = GetToolValue(UserRoleAddress);

                // When filtering, only methods with MethodRole at or below the role survive: with
                // role 2, roles 0, 1 and 2 are kept and 3 is dropped. If the role value is
                // missing, the full list is returned even when filtering was requested. The
                // filtered result is a new list, the unfiltered one is the model's.
                return filteredByRole && userRole != null ? DataModel.GetMethodList().Where(x => x.MethodRole <= userRole.GetAs<uint>()).ToList() : DataModel.GetMethodList();
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetMethodList)));
            return null;
        }

        public IMethodDefinition GetMethodDefinition(string methodAddressString, bool filteredByRole = true)
        {
            var methodList = GetMethodList(filteredByRole);
            // Returns null when the model is missing or no method's identifier text equals the
            // string.
            return methodList?.FirstOrDefault(x => Equals(x.MethodIdentifier.ToString(), methodAddressString));
        }

        public IMethodDefinition GetMethodDefinition(MethodIdentifier methodIdentifier, bool filteredByRole = true)
        {
            var methodList = GetMethodList(filteredByRole);
            // Matches by MethodIdentifier equality on the role-filtered list, so a method above
            // the user's role is not found.
            return methodList?.FirstOrDefault(x => Equals(x.MethodIdentifier, methodIdentifier));
        }

        public IMethodDefinition GetMethodDefinition(MethodAddress methodAddress, bool filteredByRole = true)
        {
            var methodList = GetMethodList(filteredByRole);
            // MethodIdentifier is dereferenced without a null check, so every listed method must
            // have one.
            return methodList?.FirstOrDefault(x => Equals(x.MethodIdentifier.MethodAddress, methodAddress));
        }

        public RecordSetDefinition GetRecordSetDefinitionByEnumEntry(EnumEntry recordTypeEnumEntry)
        {
            // Forwards to the model; the lookup itself happens there.
            if (DataModel != null)
            {
                return DataModel.GetRecordSetDefinitionByEnumEntry(recordTypeEnumEntry);
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetRecordSetDefinitionByEnumEntry)));
            return null;
        }

        public IEnumerable<EnumEntry> GetLegalRecordTransitionEnumPosibilities()
        {
            // Null either when the model is missing (with an error log) or when the model returns
            // null.
            if (DataModel != null)
            {
                return DataModel?.GetLegalRecordTransitionEnumPosibilities();
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetLegalRecordTransitionEnumPosibilities)));
            return null;
        }

        public RecordSetTransitionDefinition GetRecordSetTransitionDefinitionByEnumEntry(EnumEntry transitionTypeEnumEntry)
        {
            // The transition lookup is delegated to the model's
            // GetRecordTransitionDefinitionByEnumEntry.
            if (DataModel != null)
            {
                return DataModel.GetRecordTransitionDefinitionByEnumEntry(transitionTypeEnumEntry);
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetRecordSetTransitionDefinitionByEnumEntry)));
            return null;
        }

        /// <summary>
        /// Gets the trace common signals definition.
        /// </summary>
        /// <returns>The trace common signals definition or null.</returns>
        public TraceCommonSignalsDefinition GetTraceCommonSignalsDefinition()
        {
            // Forwards to the model; with no model, an error is logged and null returned.
            if (DataModel != null)
            {
                return DataModel.GetTraceCommonSignalsDefinition();
            }

            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(DataModelObjectNullMessage, LoggingLevel.Error, DataModelObjectNullMessage), (nameof(GetTraceCommonSignalsDefinition)));
            return null;
        }
        #endregion

        #endregion
    }
}
