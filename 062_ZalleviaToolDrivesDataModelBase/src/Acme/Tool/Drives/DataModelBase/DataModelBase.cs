/*
 * Builds typed tool values from internal parameter descriptions, keeps dictionary entries in step
 * as their keys are added or removed at runtime, and marks the model dirty when user-writable data
 * changes. CreateToolValue picks a generic ToolValue by the type argument of the parameter info;
 * for dictionary heads it subscribes to add and remove requests, which the handlers route into
 * AddDictionaryInternalParameter and RemoveDictionaryInternalParameter. These two grow or shrink
 * _toolValuesList, keyed by address plus key text, and announce each change through the messenger.
 * Register and Deregister attach change handlers that set IsDataModelDirty unless a creation or
 * reset flag is set. A change of the active-role value pushes its index to every tool parameter.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.DataModelBase.ToolValue;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.CommunicationControl;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Devices;
using Zallevia.Tool.Drives.Interfaces.FunctionsMenu;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        private readonly object _toolValueListLock = new object();
        private readonly object _xmlDataLock = new object();
        /// <summary>
        /// Holds the dictionary entry values that the add and remove handlers search and change by
        /// InternalParameterAddress; AddDictionaryInternalParameter only appends after checking
        /// that no entry with the same address exists.
        /// </summary>
        private IList<Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue> _toolValuesList = new List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue>();

        protected DataModelBase()
        {
        }

        /// <summary>
        /// Appends unconditionally and always returns true; there is no duplicate or null check, so
        /// callers decide whether the parameter belongs in the list.
        /// </summary>
        private bool AddNewToolParameter(Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter toolParameter, IList<Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter> targetList)
        {
            targetList.Add(toolParameter);
            return true;
        }

        /// <summary>
        /// A parameter counts as UI-writable exactly when it is not found on the parameter
        /// blacklist.
        /// </summary>
        private bool IsUIWritable(Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter toolParameter)
        {
            return !ToolParameterUIWritableBlackList.IsOnBlackList(toolParameter);
        }

        /// <summary>
        /// Same rule as the parameter overload, checked against the separate tool value blacklist.
        /// </summary>
        private bool IsUIWritable(Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue toolValue)
        {
            return !ToolValueUIWritableBlackList.IsOnBlackList(toolValue);
        }

        /// <summary>
        /// Only the new object is checked for null; the old object is passed through as is, so
        /// SetDataFromOldItem decides how to treat a null source.
        /// </summary>
        private void CopyToolParameterInformation(Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter newObject, Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter oldObject)
        {
            if (newObject != null)
            {
                newObject.SetDataFromOldItem(oldObject);
            }
        }

        /// <summary>
        /// Returns false and leaves the list untouched when CreateToolValue yields null, which
        /// happens for a null info or a type argument that none of its branches handle.
        /// </summary>
        private bool AddNewToolValue(IInternalParameterInfo parameterInfo, IList<Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue> toolValueList)
        {
            var newValue = CreateToolValue(parameterInfo);
            if (newValue != null)
            {
                toolValueList.Add(newValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests the info against each closed InternalParameterInfo&lt;T&gt; in turn, and the first
        /// match builds a ToolValue&lt;T&gt; with the messenger, the current DataTreeState and the
        /// unit definition for its physical quantity. A null info or an unlisted T falls through
        /// every branch and returns null. The optional appendix is forwarded to the value so
        /// dictionary entries get distinct addresses.
        /// </summary>
        private Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue CreateToolValue(IInternalParameterInfo parameterInfo, string appendix = null)
        {
            Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue newValue = null;

            if (parameterInfo is InternalParameterInfo<bool>)
            {
                // Writability is decided on the constructed tool value rather than on the
                // parameter info, so the tool value blacklist applies.
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<bool>((InternalParameterInfo<bool>)parameterInfo, Messenger, DataTreeState
                    , GetActualPhysicalUnitDefinitionForPhysicalQuantity(parameterInfo?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<bool>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<char>)
            {
                var casted = (InternalParameterInfo<char>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<char>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<char>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<byte>)
            {
                var casted = (InternalParameterInfo<byte>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<byte>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<byte>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<sbyte>)
            {
                var casted = (InternalParameterInfo<sbyte>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<sbyte>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<sbyte>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<short>)
            {
                var casted = (InternalParameterInfo<short>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<short>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<short>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<ushort>)
            {
                var casted = (InternalParameterInfo<ushort>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<ushort>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<ushort>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<int>)
            {
                var casted = (InternalParameterInfo<int>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<int>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<int>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<uint>)
            {
                var casted = (InternalParameterInfo<uint>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<uint>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<uint>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<long>)
            {
                var casted = (InternalParameterInfo<long>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<long>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<long>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<ulong>)
            {
                var casted = (InternalParameterInfo<ulong>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<ulong>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<ulong>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<float>)
            {
                var casted = (InternalParameterInfo<float>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<float>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<float>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<double>)
            {
                var casted = (InternalParameterInfo<double>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<double>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<double>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<EnumEntry>)
            {
                var casted = (InternalParameterInfo<EnumEntry>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<EnumEntry>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<EnumEntry>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<string>)
            {
                var casted = (InternalParameterInfo<string>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<string>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity), appendix: appendix);
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<string>)newValue).IsUIWriteable = IsUIWritable(newValue);
            }
            else if (parameterInfo is InternalParameterInfo<IDictionaryListHead>)
            {
                // The dictionary head is built without the appendix, so the head itself keeps the
                // plain address while only its entries carry key text.
                var casted = (InternalParameterInfo<IDictionaryListHead>)parameterInfo;
                newValue = new Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<IDictionaryListHead>(casted, Messenger, DataTreeState,
                    GetActualPhysicalUnitDefinitionForPhysicalQuantity(casted?.PhysicalQuantity));
                ((Zallevia.Tool.Drives.DataModelBase.ToolValue.ToolValue<IDictionaryListHead>)newValue).IsUIWriteable = IsUIWritable(newValue);
                // When the head's object value really is an IDictionaryListHead, its add and
                // remove requests are wired to this model, so each key the head requests gets or
                // loses a tool value in _toolValuesList.
                var header = newValue.ObjectValue as IDictionaryListHead;
                if (header != null)
                {
                    header.NewDictionaryValueRequestedContainer.Event += OnNewDictionaryValueRequestedContainerEvent;
                    header.RemoveDictionaryValueRequestedContainer.Event += OnRemoveDictionaryValueRequestedContainerEvent;
                }
            }

            return newValue;
        }

        /// <summary>
        /// Requests not flagged as internal are ignored; only internal ones remove the keyed tool
        /// value.
        /// </summary>
        private void OnRemoveDictionaryValueRequestedContainerEvent(object sender, DictionaryListNewEventArgs e)
        {
            if (e.IsInternal)
            {
                RemoveDictionaryInternalParameter(e.ValueInternalParameterInfo, e.KeyValueText);
            }
        }

        /// <summary>
        /// Only internal requests create entries; the key text is used as the address appendix.
        /// </summary>
        private void OnNewDictionaryValueRequestedContainerEvent(object sender, DictionaryListNewEventArgs e)
        {
            if (e.IsInternal)
            {
                AddDictionaryInternalParameter(e.ValueInternalParameterInfo, e.KeyValueText);
            }
        }

        /// <summary>
        /// Works on the address made from the base address plus the key text. If no value has that
        /// address, a new one is created, subscribed for change forwarding, appended, announced
        /// with an InternalParametersChanged debug message, and true is returned. Otherwise the
        /// existing value is only marked present in the current data tree. For example, adding key
        /// "A" in RamData creates it; adding "A" again in OnlineData sets IsInOnline and returns
        /// true; a third add in OnlineData returns false.
        /// </summary>
        private bool AddDictionaryInternalParameter(IInternalParameterInfo parameterInfo, string appendix)
        {
            var targetAddress = parameterInfo.InternalParameterAddress.GetInternalParameterAddressWithAppendix(appendix);
            if (!_toolValuesList.Any(x => Equals(x.InternalParameterAddress, targetAddress)))
            {
                Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue toolValue = CreateToolValue(parameterInfo, appendix);
                toolValue.PropertyChanged += ToolValueOnPropertyChanged;
                _toolValuesList.Add(toolValue);
                _messenger?.Send(Interfaces.Messenger.MessageTypeDefines.InternalParametersChanged, new MessageArgs(LoggingLevel.Debug, "DataModel: Internal Parameters Changed"));
                return true;
            }

            // First cannot throw here because the Any check above has just found an entry with
            // this address.
            var toolValueToChange = _toolValuesList.First(x => Equals(x.InternalParameterAddress, targetAddress));

            // The flag that changes depends on which data tree is current; a state outside these
            // three cases leaves the entry unchanged and returns false.
            switch (DataTreeState)
            {
                case DataState.RamData:
                    if (!toolValueToChange.IsInProject)
                    {
                        toolValueToChange.IsInProject = true;
                        return true;
                    }
                    break;
                case DataState.OnlineData:
                    if (!toolValueToChange.IsInOnline)
                    {
                        toolValueToChange.IsInOnline = true;
                        return true;
                    }

                    break;
                case DataState.SavedData:
                    if (!toolValueToChange.IsInSaved)
                    {
                        toolValueToChange.IsInSaved = true;
                        return true;
                    }
                    break;
            }

            // Reached when the entry was already marked present in the current data tree, so
            // nothing changed.
            return false;
        }

        /// <summary>
        /// Forwards a property change of a dictionary entry to its head. The lookup address is
        /// rebuilt from only TypeString and Id, so an appendix is not part of it, and the head's
        /// DictionaryValueChangedContainer is raised with the property name and the entry's full
        /// address. A sender that is not a tool value, or a lookup that finds nothing, stops the
        /// chain at null.
        /// </summary>
        private void ToolValueOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var internalParameterAddress = (sender as Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue)?.InternalParameterAddress;
            if (internalParameterAddress != null)
            {
                (((ICalculatable)GetToolValue(new InternalParameterAddress(internalParameterAddress.TypeString, internalParameterAddress.Id)))?.ObjectValue as IDictionaryListHead)?.DictionaryValueChangedContainer?.InvokeEvent(this, 
                    new DictionaryItemChangedEventArgs(propertyChangedEventArgs.PropertyName, internalParameterAddress));
            }
        }

        /// <summary>
        /// Resets the keyed entry to its default and clears its presence flag for the current data
        /// tree; in OnlineData the project flag is cleared as well. The entry is only dropped from
        /// the list once it is neither in the project nor online. For example, in SavedData an
        /// entry still in the project is reset and loses IsInSaved but stays listed, because
        /// IsInSaved does not count for removal.
        /// </summary>
        private void RemoveDictionaryInternalParameter(IInternalParameterInfo valueInternalParameterInfo, string appendix)
        {
            var value = GetToolValue(valueInternalParameterInfo.InternalParameterAddress.GetInternalParameterAddressWithAppendix(appendix));
            if (value != null)
            {
                switch (DataTreeState)
                {
                    case DataState.RamData:
                        value.ResetValueToDefault();
                        value.IsInProject = false;
                        break;
                    case DataState.OnlineData:
                        value.ResetValueToDefault();
                        value.IsInOnline = false;
                        value.IsInProject = false;
                        break;
                    case DataState.SavedData:
                        value.ResetValueToDefault();
                        value.IsInSaved = false;
                        break;
                }

                if (!value.IsInProject && !value.IsInOnline)
                {
                    // The forwarding handler is detached before removal so a removed entry no
                    // longer raises item-changed events on its head.
                    value.PropertyChanged -= ToolValueOnPropertyChanged;
                    RemoveDictionaryInternalParameter(value.InternalParameterAddress);
                }
            }
        }

        /// <summary>
        /// Removes the first entry with this address and announces the change; an unknown address
        /// does nothing and sends no message.
        /// </summary>
        private void RemoveDictionaryInternalParameter(InternalParameterAddress internalParameterAddress)
        {
            var toolValueToRemove = _toolValuesList.FirstOrDefault(x => Equals(x.InternalParameterAddress, internalParameterAddress));
            if (toolValueToRemove != null)
            {
                _toolValuesList.Remove(toolValueToRemove);
                _messenger?.Send(Interfaces.Messenger.MessageTypeDefines.InternalParametersChanged, new MessageArgs(LoggingLevel.Debug, "DataModel: Internal Parameters Changed"));
            }
        }

        /// <summary>
        /// A null list is ignored. The handler is added once per call, so registering the same list
        /// twice makes each change run OnToolValuePropertyChanged twice until it is deregistered as
        /// often.
        /// </summary>
        private void RegisterValueChanged(List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue> toolValueList)
        {
            if (toolValueList != null)
            {
                foreach (var toolValue in toolValueList)
                {
                    toolValue.PropertyChanged += OnToolValuePropertyChanged;
                }
            }
        }

        /// <summary>
        /// Must receive the same value objects that were registered, otherwise their handlers stay
        /// attached.
        /// </summary>
        private void DeregisterValueChanged(List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue> toolValueList)
        {
            if (toolValueList != null)
            {
                foreach (var toolValue in toolValueList)
                {
                    toolValue.PropertyChanged -= OnToolValuePropertyChanged;
                }
            }
        }

        /// <summary>
        /// Same pattern as the tool value overload, attaching the dirty-tracking handler to each
        /// parameter.
        /// </summary>
        private void RegisterValueChanged(List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter> dataList)
        {
            if (dataList != null)
            {
                foreach (var toolParameter in dataList)
                {
                    toolParameter.PropertyChanged += OnToolParameterPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Detaches handlers added by the matching register call; a null list is ignored.
        /// </summary>
        private void DeregisterValueChanged(List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter> dataList)
        {
            if (dataList != null)
            {
                foreach (var toolParameter in dataList)
                {
                    toolParameter.PropertyChanged -= OnToolParameterPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Ignores all changes while the parameter list is being built. Only a whole-object change
        /// (empty property name) or a change of the displayed text or object value counts. The
        /// model becomes dirty only for user-writable parameters and outside the reset method; this
        /// handler never clears the flag.
        /// </summary>
        private void OnToolParameterPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            if (_creatingToolParameterList) return;

            // With null event args the property name is null, which matches none of the three
            // names, so the event is ignored.
            if (Equals(eventArgs?.PropertyName, string.Empty)
                || Equals(eventArgs?.PropertyName, "BindableValueText")
                || Equals(eventArgs?.PropertyName, "ObjectValue"))
            {
                var toolParameter = sender as Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter;
                if (!IsDataModelDirty && Equals(toolParameter?.IsUserWriteable, true) && !_isInResetDataListMethod)
                {
                    IsDataModelDirty = true;
                }
            }
        }

        /// <summary>
        /// Same filtering as the parameter handler, but a value marked DoNotPersist never makes the
        /// model dirty, and during a reset of the tool value list no value does. The active-role
        /// check runs whether or not the model is already dirty.
        /// </summary>
        private void OnToolValuePropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            if (_creatingToolValueList) return;

            if (Equals(eventArgs?.PropertyName, string.Empty)
                || Equals(eventArgs?.PropertyName, "BindableValueText")
                || Equals(eventArgs?.PropertyName, "ObjectValue"))
            {
                var toolValue = sender as Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue;
                if (!IsDataModelDirty && Equals(toolValue?.IsUserWriteable, true))
                {
                    if (Equals(toolValue?.DoNotPersist, false) && !_isInResetToolValueListMethod)
                    {
                        IsDataModelDirty = true;
                    }
                }

                // A change of the value at the active-role address is propagated to the full tool
                // parameter list.
                if (Equals(toolValue?.InternalParameterAddress, ActiveRoleInternalParameterAddress))
                {
                    SetActiveUserRole(GetToolParameterList(false), toolValue);
                }
            }
        }

        
        /// <summary>
        /// The value's object is read as an EnumEntry; any other object becomes null, and the
        /// overload then does nothing.
        /// </summary>
        private void SetActiveUserRole(List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter> dataList, Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue activeRoleToolValue)
        {
            SetActiveUserRole(dataList, (activeRoleToolValue?.ObjectValue as EnumEntry));
        }

        /// <summary>
        /// Does nothing for a null role. When the list is null or empty, or every parameter already
        /// carries the role index, it returns without sending a message. Otherwise every parameter
        /// gets the index and a single ActiveRoleChanged message is sent. For example, roles 2, 2,
        /// 3 with new index 2 update all three and send one message.
        /// </summary>
        private void SetActiveUserRole(List<Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter> dataList, EnumEntry activeRole)
        {
            if (activeRole != null)
            {
                if (dataList?.All(x => x.ActiveRole == activeRole.Index) ?? true)
                {
                    //Already true, return now.
                    return;
                }

                foreach (var toolParameter in dataList)
                {
                    toolParameter.ActiveRole = activeRole.Index;
                }

                Messenger?.Send(Interfaces.Messenger.MessageTypeDefines.ActiveRoleChanged, new BoolMessageArgs(true, additionalInformation: "Active role changed."));
            }
        }

        /// <summary>
        /// Relies on the Equals implementation of EnumDefinition, so an equal but distinct
        /// definition also counts as the job type.
        /// </summary>
        private bool IsMMJobType(EnumDefinition enumDefinition)
        {
            return Equals(enumDefinition, MMJobType);
        }

        /// <summary>
        /// Each container receives this model instance together with its group.
        /// </summary>
        private RecordSetGroupContainer CreateRecordSetGroupContainer(RecordSetGroup recordSetGroup)
        {
            return new RecordSetGroupContainer(this, recordSetGroup);
        }

        /// <summary>
        /// A missing ignore list means no entry is ignored; otherwise membership uses the Contains
        /// equality of EnumEntry.
        /// </summary>
        private bool IsNotIgnoredComperatorTypeEntry(EnumEntry enumEntry)
        {
            var ignoreItems = MMComperatorTypeEntryIgnoreItems;
            if (ignoreItems == null)
            {
                return true;
            }
            return !ignoreItems.Contains(enumEntry);
        }

        /// <summary>
        /// Same rule as for comparator entries, using the job type ignore list.
        /// </summary>
        private bool IsNotIgnoredJobTypeEntry(EnumEntry enumEntry)
        {
            var ignoreItems = MMJobTypeEntryIgnoreItems;
            if (ignoreItems == null)
            {
                return true;
            }
            return !ignoreItems.Contains(enumEntry);
        }

    }
}
