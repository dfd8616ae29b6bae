using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using System;

namespace Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator
{
    /// <summary>
    /// Adds and removes parameters at runtime under one base address. Changes are sent through the
    /// event containers so listeners can follow the dictionary.
    /// </summary>
    public interface IDynamicParameterCreator : IMergeResult, IHaveDataModelId, IDisposable
    {
        /// <summary>
        /// Event container of the added new item.
        /// </summary>
        EventContainer<DictionaryListEventArgs> NewDictionaryValueRequestedContainer { get; }

        /// <summary>
        /// Event container of the removed dictionary item.
        /// </summary>
        EventContainer<DictionaryListEventArgs> RemoveDictionaryValueRequestedContainer { get; }

        /// <summary>
        /// Event Container of a dictionary value.
        /// </summary>
        EventContainer<DictionaryItemChangedEventArgs> DictionaryValueChangedContainer { get; }

        /// <summary>
        /// Additional parameter.
        /// </summary>
        IDynamicParameterCreatorAppendixParameter AppendixParameter { get; }

        /// <summary>
        /// Definition of the dynamic parameter creator.
        /// </summary>
        IDynamicParameterCreatorDefinition DynamicParameterCreatorDefinition { get; }

        /// <summary>
        /// The first parameter of the link param.
        /// </summary>
        IParameterAddress ParameterBaseAddress { get; }

        /// <summary>
        /// Returns wether the parameter is writeable or not.
        /// </summary>
        bool IsParameterWritable { get; }

        /// <summary>
        /// Returns wether the parameter is readable or not.
        /// </summary>
        bool IsParameterReadable { get; }

        /// <summary>
        /// Returns wether the parameter is executable or not.
        /// </summary>
        bool IsExecutable { get; }

        /// <summary>
        /// Returns the state of the parameter.
        /// </summary>
        DataState DataState { get; }

        /// <summary>
        /// Copy an existing item to this object.
        /// </summary>
        /// <param name="oldObject">The old object.</param>
        void SetDataFromOldItem(IDynamicParameterCreator oldObject);

        /// <summary>
        /// Only the DataState changes in the DynamicParameterCreator. Nobody has to be commanded for updates.
        /// Used when DataState changes not the current product description.
        /// </summary>
        /// <param name="dataState">DataState that should be set to the DynamicParameterCreator.</param>
        void SetDataState(DataState dataState);

        /// <summary>
        /// Set the default back or delete all the added values.
        /// </summary>
        void ResetValueToDefault();

        /// <summary>
        /// add a parameter to the interface on the end of the list.
        /// </summary>
        /// <param name="appendix">the appendix of the property</param>
        void AddParameter(string appendix);

        /// <summary>
        /// remove a parameter from the interface
        /// </summary>
        /// <param name="appendix">the appendix of the property</param>
        void RemoveParameter(string appendix);

        /// <summary>
        /// add a parameter to the interface on the end of the list.
        /// </summary>
        void AddParameter();

        /// <summary>
        /// remove the last parameter from the interface.
        /// </summary>
        void RemoveParameter();
    }
}
