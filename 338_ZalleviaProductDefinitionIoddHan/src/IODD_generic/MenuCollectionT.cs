/*
 * Holds the menu list, where one or more menus are expected. The parameterless constructor starts
 * the list empty, and the other stores the caller's list itself, so later changes to that list
 * show here.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class MenuCollectionT
	{
		//minOccurs 1, maxOccurs unbounded
		private List<MenuT> menu;

		public MenuCollectionT()
		{
			this.menu = new List<MenuT>();
		}

		public MenuCollectionT(List<MenuT> menu)
		{
			this.menu = menu;
		}

		public List<MenuT> Menu { get => menu; set => menu = value; }
	}
}
