using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data
{
    /// <summary>
    /// Head of an internal dictionary parameter: the key/value parameter infos and the current key.
    /// Requests to add, remove or change entries go out through the event containers.
    /// </summary>
    public class InternalDictionaryListHead<TKey, TValue> : IDictionaryListHead
    {
        public InternalDictionaryListHead(InternalDictionaryDefinition dictionaryDefinition,
            IInternalParameterInfo keyParameterInfo, IInternalParameterInfo valueParameterInfo)
        {
            DictionaryDefinition = dictionaryDefinition;
            InternalKeyParameterInfo = keyParameterInfo;
            InternalValueParameterInfo = valueParameterInfo;
        }

        public InternalDictionaryDefinition DictionaryDefinition { get; }

        public EventContainer<DictionaryListNewEventArgs> NewDictionaryValueRequestedContainer { get; private set; } = new EventContainer<DictionaryListNewEventArgs>();

        public EventContainer<DictionaryListNewEventArgs> RemoveDictionaryValueRequestedContainer { get; private set; } = new EventContainer<DictionaryListNewEventArgs>();

        public EventContainer<DictionaryItemChangedEventArgs> DictionaryValueChangedContainer { get; private set; } = new EventContainer<DictionaryItemChangedEventArgs>();

        public IDataTypeDefinition KeyDataTypeDefinition => DictionaryDefinition?.KeyDataTypeDefinition;

        public IDataTypeDefinition ValueDataTypeDefinition => DictionaryDefinition?.ValueDataTypeDefinition;

        public bool IsInternal => true;

        public IInternalParameterInfo InternalKeyParameterInfo { get; }

        public IInternalParameterInfo InternalValueParameterInfo { get; }

        public IParameterInfo KeyParameterInfo => null;

        public IParameterInfo ValueParameterInfo => null;

        public TKey KeyValue { get; set; }

        public object ObjectKeyValue
        {
            get => KeyValue;
            set => KeyValue = value is TKey key ? key : default(TKey);
        }

        /// <summary>
        /// A copy sharing the definition, parameter infos and event containers, with the same key.
        /// </summary>
        public object CloneObject()
        {
            return new InternalDictionaryListHead<TKey, TValue>(DictionaryDefinition, InternalKeyParameterInfo, InternalValueParameterInfo)
            {
                KeyValue = KeyValue,
                NewDictionaryValueRequestedContainer = NewDictionaryValueRequestedContainer,
                RemoveDictionaryValueRequestedContainer = RemoveDictionaryValueRequestedContainer,
                DictionaryValueChangedContainer = DictionaryValueChangedContainer
            };
        }
    }
}
