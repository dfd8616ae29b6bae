/*
 * Three read-only wrappers for viewing a dictionary, a key collection or a value collection in a
 * debugger. Each one rejects null when it is built, keeps a reference to the wrapped collection,
 * and copies its current contents into a new array whenever Items is read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace _3S.CoDeSys.Utilities
{
    internal sealed class LDictionaryDebugView<TKey, TValue> {
        public LDictionaryDebugView( IDictionary<TKey, TValue> dictionary ) {
            // Rejecting null here lets each later Items read use the field without a check.
            if( dictionary == null )
                throw new ArgumentNullException( "dictionary" );

            _dictionary = dictionary;
        }
        /// <summary>
        /// RootHidden makes the debugger list the array's elements in place of a separate Items
        /// node.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
        public KeyValuePair<TKey, TValue>[] Items {
            get {
                // The array is sized from the current Count and filled by CopyTo from index 0, so
                // an empty dictionary gives an empty array.
                KeyValuePair<TKey, TValue>[] items = new KeyValuePair<TKey, TValue>[_dictionary.Count];
                this._dictionary.CopyTo( items, 0 );
                return items;
            }
        }

        private IDictionary<TKey, TValue> _dictionary;
    }

    internal sealed class LDictionaryKeyCollectionDebugView<TKey, TValue> {
        public LDictionaryKeyCollectionDebugView( ICollection<TKey> collection ) {
            if( collection == null )
                throw new ArgumentNullException( "collection" );

            _collection = collection;
        }
        [DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
        public TKey[] Items {
            get {
                // Each read makes a new snapshot of the keys, so the wrapped collection is never
                // exposed or changed.
                TKey[] items = new TKey[_collection.Count];
                this._collection.CopyTo( items, 0 );
                return items;
            }
        }

        private ICollection<TKey>  _collection;
    }

    internal sealed class LDictionaryValueCollectionDebugView<TKey, TValue> {
        public LDictionaryValueCollectionDebugView( ICollection<TValue> collection ) {
            if( collection == null )
                throw new ArgumentNullException( "collection" );

            _collection = collection;
        }

        [DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
        public TValue[] Items {
            get {
                TValue[] items = new TValue[_collection.Count];
                _collection.CopyTo( items, 0 );
                return items;
            }
        }

        private ICollection<TValue> _collection;
    }
}
