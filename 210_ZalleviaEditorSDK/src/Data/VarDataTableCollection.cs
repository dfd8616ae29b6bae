/*
 * Typed list of DataTable objects built on the inherited List; ListBindable(false) keeps it from
 * being offered as a data-binding source.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Zallevia.EditorSDK.Data
{
	[ListBindable(false)]
	public class VarDataTableCollection : CollectionWithEventsBase
	{
		public VarDataTableCollection()
		{
		}

		/// <summary>
		/// Returns the index that List.Add reports for the new table.
		/// </summary>
		public int Add(DataTable table)
		{
			return List.Add(table);
		}

		public void Remove(DataTable table)
		{
			List.Remove(table);
		}

		public DataTable this[int index] { get { return (DataTable)List[index]; } }
		public void CopyTo(DataTable[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
