/*
 * Stamp holding a checker description and a CRC as a uint that starts at 0. The constructor stores
 * checker unchecked, whereas the Checker setter throws ArgumentNullException on null.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class StampT
	{

		//minOccurs 1, maxOccurs 1
		private StampTChecker checker;

		//minOccurs 1, maxOccurs 1
		//Default 0
		private uint crc;

		public StampT() { }

		/// <remarks/>
		public StampT(
			StampTChecker checker,
			uint crc)
		{
			this.checker = checker;
			this.crc = crc;
		}

		/// <remarks/>
		public StampTChecker Checker {
			get => checker;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("Checker");
				}
				checker = value;
			}
		}

		/// <remarks/>
		public uint Crc { get => crc; set => crc = value; }
	}
}
