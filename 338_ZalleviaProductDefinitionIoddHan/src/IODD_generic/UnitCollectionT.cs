/*
 * Holds the units, one to 255 expected. The constructor creates the list empty so units can be
 * added directly, and the setter accepts any list, null included.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class UnitCollectionT
	{

		//minOccurs 1, maxOccurs 255
		private List<UnitCollectionTUnit> unit;

		/// <remarks/>
		public UnitCollectionT()
		{
			this.unit = new List<UnitCollectionTUnit>();
		}

		/// <remarks/>
		public List<UnitCollectionTUnit> Unit { get => unit; set => unit = value; }
	}
}
