/*
 * Contract for a dictionary list head, cloneable through IToolCloneable. Three event containers
 * carry requests to add or remove a value and changes to items. The key and the value each have a
 * data type definition, an internal and a public parameter info.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface IDictionaryListHead : IToolCloneable
    {
        EventContainer<DictionaryListNewEventArgs> NewDictionaryValueRequestedContainer { get; }

        EventContainer<DictionaryListNewEventArgs> RemoveDictionaryValueRequestedContainer { get; }

        EventContainer<DictionaryItemChangedEventArgs> DictionaryValueChangedContainer { get; }

        IDataTypeDefinition KeyDataTypeDefinition { get; }

        IDataTypeDefinition ValueDataTypeDefinition { get; }

        bool IsInternal { get; }

        IInternalParameterInfo InternalKeyParameterInfo { get; }

        IInternalParameterInfo InternalValueParameterInfo { get; }

        IParameterInfo KeyParameterInfo { get; }

        IParameterInfo ValueParameterInfo { get; }

        /// <summary>
        /// Typed only as object in both directions, so callers cast it to the key's runtime type.
        /// </summary>
        object ObjectKeyValue { get; set; }
    }
}
