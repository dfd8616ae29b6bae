/*
 * Wraps a dynamic parameter creator definition and turns add and remove requests into events. The
 * constructor uses reflection to build a DynamicParameterCreatorAppendixParameter for the appendix
 * data type; if that type is null it logs a fatal message and leaves AppendixParameter null. The
 * overloads that take an appendix write the text into the appendix parameter and apply it, then
 * raise NewDictionaryValueRequested or RemoveDictionaryValueRequested with the definition and the
 * appendix as a string. Subscribers to those events do the actual adding or removing. Merge
 * metadata on the definition, compared against the highest-priority definition id, drives
 * HasConflict and the two priority flags.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Parameters.DynamicParameterCreatorAppendixParameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.Commissioning.DataModel.DynamicParameterCreator
{
    internal class DynamicParameterCreator : ObservableBase, IDynamicParameterCreator
    {
        /// <summary>
        /// Compared with each origin entry's ProductDefinitionId in
        /// IsOnlyInHighestPriorityDefinition and IsNotInHighestPriorityDefinition.
        /// </summary>
        private readonly Guid _highestPriorityDefinitionId;

        /// <summary>
        /// Changed only through the DataState setter, which SetDataState and SetDataFromOldItem
        /// call.
        /// </summary>
        private DataState _dataState;

        public DynamicParameterCreator(Guid highestPriorityDefinitionId, Guid dataModelId, IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IMessenger messenger)
        {
            _highestPriorityDefinitionId = highestPriorityDefinitionId;
            DataModelId = dataModelId;
            DynamicParameterCreatorDefinition = dynamicParameterCreatorDefinition;
            NewDictionaryValueRequestedContainer = new EventContainer<DictionaryListEventArgs>();
            RemoveDictionaryValueRequestedContainer = new EventContainer<DictionaryListEventArgs>();
            DictionaryValueChangedContainer = new EventContainer<DictionaryItemChangedEventArgs>();

            var addressType = DynamicParameterCreatorDefinition.AddressAppendixDataTypeDefinition.Type;
            if (addressType == null)
            {
                messenger?.Logger?.Fatal("DynamicParameterCreatorDefinition.AddressAppendixDataTypeDefinition.Type is null");
                // Returning here leaves AppendixParameter null, and the appendix overloads of
                // AddParameter and RemoveParameter then skip writing the text.
                return;
            }

            // MakeGenericType closes the generic over the runtime appendix type; for example, a
            // Type of int yields DynamicParameterCreatorAppendixParameter<int>.
            var parameterType = typeof(DynamicParameterCreatorAppendixParameter<>).MakeGenericType(addressType);
            // Activator.CreateInstance looks for a public constructor taking the data model id and
            // the definition in this order, and the cast needs the closed type to implement
            // IDynamicParameterCreatorAppendixParameter.
            AppendixParameter = (IDynamicParameterCreatorAppendixParameter)Activator.CreateInstance(parameterType, dataModelId, DynamicParameterCreatorDefinition);
        }

        /// <inheritdoc />
        public Guid DataModelId { get; }

        /// <inheritdoc />
        public IDynamicParameterCreatorAppendixParameter AppendixParameter { get; }

        /// <inheritdoc />
        public EventContainer<DictionaryListEventArgs> NewDictionaryValueRequestedContainer { get; }

        /// <inheritdoc />
        public EventContainer<DictionaryListEventArgs> RemoveDictionaryValueRequestedContainer { get; }

        /// <inheritdoc />
        public EventContainer<DictionaryItemChangedEventArgs> DictionaryValueChangedContainer { get; }

        /// <inheritdoc />
        public IDynamicParameterCreatorDefinition DynamicParameterCreatorDefinition { get; }

        /// <inheritdoc />
        public DataState DataState
        {
            get => _dataState;
            private set
            {
                // Skipping equal values means PropertyChanged is raised only for real changes.
                if (value == _dataState)
                {
                    return;
                }

                _dataState = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public IParameterAddress ParameterBaseAddress => DynamicParameterCreatorDefinition?.ParameterBaseAddress;

        /// <inheritdoc />
        public bool IsParameterWritable => DynamicParameterCreatorDefinition?.IsParameterWritable ?? false;

        /// <inheritdoc />
        public bool IsParameterReadable => DynamicParameterCreatorDefinition?.IsParameterReadable ?? false;

        /// <inheritdoc />
        public bool IsExecutable => DynamicParameterCreatorDefinition?.IsExecutable ?? false;

        /// <inheritdoc />
        public void SetDataFromOldItem(IDynamicParameterCreator oldObject)
        {
            if (oldObject == null)
            {
                return;
            }

            // Only the data state is carried over from the replaced instance; a null old item
            // leaves the current state unchanged.
            SetDataState(oldObject.DataState);
        }

        /// <inheritdoc />
        public void SetDataState(DataState dataState)
        {
            DataState = dataState;
        }

        /// <inheritdoc />
        public void ResetValueToDefault()
        {
            AppendixParameter?.ResetValueToDefault(false);
        }

        /// <inheritdoc />
        public void AddParameter(string appendix)
        {
            if (AppendixParameter != null)
            {
                // The text is set and applied before the event is raised, so GetAs<string>() in
                // AddParameter() reads the new appendix.
                AppendixParameter.BindableValueText = appendix;
                AppendixParameter.ApplyBindableValueTextToValue(DataState.MvvmBound, false);
            }

            AddParameter();
        }

        /// <inheritdoc />
        public void RemoveParameter(string appendix)
        {
            if (AppendixParameter != null)
            {
                // Same order as in AddParameter, so the removal event carries the given appendix.
                AppendixParameter.BindableValueText = appendix;
                AppendixParameter.ApplyBindableValueTextToValue(DataState.MvvmBound, false);
            }

            RemoveParameter();
        }

        /// <inheritdoc />
        public void AddParameter()
        {
            // The event args carry the definition and the current appendix as a string. This
            // method only raises the event and changes no collection itself.
            NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListEventArgs(DynamicParameterCreatorDefinition, AppendixParameter.GetAs<string>()));
        }

        /// <inheritdoc />
        public void RemoveParameter()
        {
            // Raises the removal request with the same kind of arguments; handlers decide what is
            // removed.
            RemoveDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListEventArgs(DynamicParameterCreatorDefinition, AppendixParameter.GetAs<string>()));
        }

        /// <inheritdoc />
        public bool HasConflict => (DynamicParameterCreatorDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.HasConflict ?? false;

        /// <inheritdoc />
        public bool IsOnlyInHighestPriorityDefinition
        {
            get
            {
                var itemInfo = (DynamicParameterCreatorDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;
                // A single origin entry always gives false here, whatever that entry says.
                if (itemInfo != null && itemInfo.Count == 1)
                {
                    return false;
                }

                // With priority id P, the entries {P contained, Q not contained} give true, while
                // {P contained, Q contained} give false because Q also holds the item.
                return itemInfo != null && itemInfo.All(x => x.ProductDefinitionId == _highestPriorityDefinitionId && x.IsContained || x.ProductDefinitionId != _highestPriorityDefinitionId && !x.IsContained);
            }
        }

        /// <inheritdoc />
        public bool IsNotInHighestPriorityDefinition
        {
            get
            {
                var itemInfo = (DynamicParameterCreatorDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;
                // True when no entry is both the priority definition and contained; for example,
                // {P not contained, Q contained} gives true. Missing merge info gives false.
                return itemInfo != null && itemInfo.All(x => x.ProductDefinitionId != _highestPriorityDefinitionId || !x.IsContained);
            }
        }
    }
}
