/*
 * Describes one menu: an id, a text reference for its name and an item list typed as object, so
 * readers must test the runtime type of each item. The parameterless constructor creates the list
 * empty, and the other stores the given list, null included.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class MenuT
	{
		//minOccurs 1, maxOccurs 1
		private string id;

		//minOccurs 1, maxOccurs unbounded
		private List<object> items;

		//minOccurs 1, maxOccurs 1
		private TextRefT name;

		public MenuT()
		{
			this.items = new List<object>();
		}

		public MenuT(
			TextRefT name,
			List<object> items,
			string id)
		{
			this.name = name;
			this.items = items;
			this.id = id;
		}

		public TextRefT Name { get => name; set => name = value; }

		public List<object> Items { get => items; set => items = value; }

		public string Id { get => id; set => id = value; }
	}
}
