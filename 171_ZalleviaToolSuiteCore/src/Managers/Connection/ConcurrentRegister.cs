using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Managers.Connection
{
	/// <summary>
	/// <para>Register type TValue under type TKey-keys. This register is concurrency save.</para>
	/// <para>It can stores items of type TValue under keys of type TKey.</para>
	/// </summary>
	/// <typeparam name="TKey">Type of the key for grouping items. This type must implement "Equals" und calculate the hashcode.</typeparam>
	/// <typeparam name="TValue">Type of the item to be registered.</typeparam>
	public class ConcurrentRegister<TKey, TValue>
	{
		private readonly Dictionary<TKey, HashSet<TValue>> _register;
		private readonly FastReaderWriterLock _syncRoot;

		public ConcurrentRegister() : this(EqualityComparer<TKey>.Default)
		{
		}

		public ConcurrentRegister(IEqualityComparer<TKey> keyComparer)
		{
			_register = new Dictionary<TKey, HashSet<TValue>>(keyComparer);
			_syncRoot = new FastReaderWriterLock();
		}

		public event ItemCountChangedHandler<TKey, TValue> ItemCountChanged;

		/// <summary>
		/// Returns all registered items under the key.
		/// </summary>
		/// <param name="key">The key for grouping the registered items.</param>
		/// <returns>A collection of registered items of type T.</returns>
		public IEnumerable<TValue> GetItemGroupByKey(TKey key)
		{
			// Returns a copy taken under the read lock, so callers can enumerate it while others
			// write. A null key gives an empty result.
			return _syncRoot.DoRead(() =>
			{
				if (key != null && _register.TryGetValue(key, out var itemGroup))
				{
					return itemGroup.ToArray();
				}
				return Enumerable.Empty<TValue>();
			});
		}

		/// <summary>
		/// Stores the item of type TValue under the specific key of type TKey.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="item">The item.</param>
		public void Register(TKey key, TValue item)
		{
			_syncRoot.DoWrite(() =>
			{
				if (_register.TryGetValue(key, out var itemGroup))
				{
					itemGroup.Add(item);
				}
				else
				{
					// An unknown key gets a new group with this value in it.
					_register[key] = new HashSet<TValue> {item};
				}
				// The event is raised inside the write lock and passes the live set, so handlers
				// run while the lock is held.
				ItemCountChanged?.Invoke(new ItemCountChangedEventArgs<TKey, TValue>(key, _register[key]));
			});
		}

		/// <summary>
		/// Deregisters/removes the item from the register.
		/// </summary>
		/// <param name="item">The item to be removed from the register.</param>
		public void Deregister(TValue item)
		{
			// Holds an upgradeable read lock and takes the write lock only for groups that contain
			// the item. The item is removed from every key it appears under.
			_syncRoot.DoUpgradeableRead(() =>
			{
				// The keys are copied first because empty groups are removed from the dictionary
				// inside the loop.
				var keys = _register.Keys.ToArray();
				foreach (TKey key in keys)
				{
					var itemSet = _register[key];
					if (itemSet.Contains(item))
					{
						_syncRoot.DoWrite(() =>
						{
							itemSet.Remove(item);
							if (itemSet.Count == 0)
							{
								_register.Remove(key);
							}
						});
						// Raised even when the group became empty, so handlers may receive an
						// empty set.
						ItemCountChanged?.Invoke(new ItemCountChangedEventArgs<TKey, TValue>(key, itemSet));
					}
				}
			});
		}
	}
}
