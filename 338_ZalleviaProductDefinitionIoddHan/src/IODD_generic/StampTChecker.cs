/*
 * Name and version strings of the checker, both free text. Neither the constructors nor the
 * setters validate them, so either may be null.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class StampTChecker
	{

		//minOccurs 1, maxOccurs 1
		private string name;

		//minOccurs 1, maxOccurs 1
		private string version;
		public StampTChecker() { }

		/// <remarks/>
		public StampTChecker(
			string name,
			string version)
		{
			this.name = name;
			this.version = version;
		}

		/// <remarks/>
		public string Name { get => name; set => name = value; }

		/// <remarks/>
		public string Version { get => version; set => version = value; }
	}
}
