/*
 * Keeps an ordered collection of FlashBlock objects behind the non-generic IList interface. The
 * typed members forward straight to an inner ArrayList. The object overloads cast to FlashBlock
 * first, so passing any other type throws InvalidCastException before the list changes. GetLength
 * sums each block's GetLength to size a whole firmware set. Clone copies the list but shares the
 * same FlashBlock instances.
 */
namespace Zallevia.Firmware.Base
{
	using System;
	using System.Collections;
	using Zallevia.Scan.Protocol.Multicast;
	using Zallevia.Firmware.Base.Serialization;

	#region FlashBlockList
	[Serializable]
	public class FlashBlockList : ObjectSerializer, IList, ICloneable, IDisposable
	{
		#region Private Fields
		private ArrayList flashblockList;
		#endregion
		
		#region Public Methods

		public FlashBlockList()
		{
			this.Initialize();
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Chains to the parameterless constructor, so Initialize has created the inner list before
		/// Deserialize runs.
		/// </summary>
		protected FlashBlockList(System.Runtime.Serialization.SerializationInfo oSerInfo, System.Runtime.Serialization.StreamingContext oStrmContext) : this ()
		{
			this.Deserialize(oSerInfo, oStrmContext);
		}

		protected void Initialize()
		{
			if (! this.IsInitialized)
			{
				// Registers the list with the base under two names and an empty default, and gives
				// the field a fresh empty list in the same branch.
				this.Add("flashblockList", "m_oaArrayList", new ArrayList());
				this.flashblockList = new ArrayList();
			}
		}
		#endregion

		#region Public Methods
		public long GetLength()
		{
			long length = 0;
			if (flashblockList != null)
			{
				// The foreach casts each element to FlashBlock; elements can only arrive through
				// the casting Add, Insert and indexer.
				foreach (FlashBlock flashblock in flashblockList)
				{
					length = length + flashblock.GetLength();
				}
			}
			return length;
		}

		#region IDisposable Member
		/// <summary>
		/// Runs the base Dispose first, then empties the list; the FlashBlock objects themselves
		/// are not disposed.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			flashblockList.Clear();
		}
		#endregion
		#endregion

		#region FlashBlock list specific members
		public void Insert(int index, FlashBlock value)
		{
			flashblockList.Insert(index, value);
		}

		public void Remove(FlashBlock value)
		{
			flashblockList.Remove(value);
		}

		public bool Contains(FlashBlock value)
		{
			return flashblockList.Contains(value);
		}

		public int Add(FlashBlock value)
		{
			return flashblockList.Add(value);
		}

		public int IndexOf(FlashBlock value)
		{
			return flashblockList.IndexOf(value);
		}
		#endregion
		
		#region ICollection Interface
		#region ICollection Member
		public int Count
		{
			get { return flashblockList.Count; }
		}
		#endregion
		#endregion

		#region IList Interface
		#region IList Member
		public bool IsReadOnly
		{
			get { return flashblockList.IsReadOnly; }
		}

		public object this[int index]
		{
			// Both directions cast to FlashBlock, so storing another type throws
			// InvalidCastException.
			get { return (FlashBlock)flashblockList[index]; }
			set { flashblockList[index] = (FlashBlock) value; }
		}

		public void RemoveAt(int index)
		{
			flashblockList.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
			this.Insert(index, (FlashBlock) value);
		}

		public void Remove(object value)
		{
			this.Remove((FlashBlock) value);
		}

		public bool Contains(object value)
		{
			return this.Contains((FlashBlock) value);
		}

		public void Clear()
		{
			flashblockList.Clear();
		}

		public int IndexOf(object value)
		{
			return this.IndexOf((FlashBlock) value);
		}

		public int Add(object value)
		{
			return this.Add((FlashBlock) value);
		}

		public bool IsFixedSize
		{
			get { return flashblockList.IsFixedSize; }
		}
		#endregion
		#endregion
		
		#region ICollection Interface
		#region ICollection Member
		public bool IsSynchronized
		{
			get { return flashblockList.IsSynchronized; }
		}

		public void CopyTo(Array array, int index)
		{
			flashblockList.CopyTo(array, index);
		}

		// The collection of values synchronizing the operations of an SyncRoot instance.
		public object SyncRoot
		{
			get { return flashblockList.SyncRoot; }
		}
		#endregion
		#endregion
		
		#region IEnumerable Interface
		public IEnumerator GetEnumerator()
		{	
			return flashblockList.GetEnumerator();
		}
		#endregion
		
		#region ICloneable Interface
		/// <summary>
		/// Shallow copy: the new list holds the same FlashBlock references, so changing a block
		/// through the clone also changes it in the original.
		/// </summary>
		public object Clone()
		{
			FlashBlockList clone = new FlashBlockList();
			foreach (FlashBlock flashblock in flashblockList)
			{
				clone.Add(flashblock);
			}
			return clone;
		}
		#endregion
	}
	#endregion
}
