/*
 * Typed ordered dictionary that joins the non-generic ordered dictionary with IDictionary and adds
 * typed add, insert-at-position and an int indexer.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public interface IOrderedDictionary<TKey, TValue> : IOrderedDictionary, IDictionary<TKey, TValue>
    {
        int Add(TKey key, TValue value);

        void Insert(int index, TKey key, TValue value);

        new TValue this[int index] { get; set; }
    }
}
