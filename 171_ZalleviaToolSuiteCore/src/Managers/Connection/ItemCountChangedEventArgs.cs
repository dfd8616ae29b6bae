/*
 * Carries a register key together with the items now stored under it, for ItemCountChanged
 * handlers.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Connection
{
	public class ItemCountChangedEventArgs<K, V> : EventArgs
	{
		public IEnumerable<V> Items { get; }
		public K Key { get; }

		public ItemCountChangedEventArgs(K key, IEnumerable<V> items) {
			Key = key;
			Items = items;
		}
	}
}
