/*
 * Supplies masks for digital inputs 8..13 as bits 24 through 29 of the shared inputs value, LED n
 * using bit 24 + n. LEDMask6 and LEDMask7 return zero, so only six positions carry a bit.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
	public class Inputs8To13LEDMappingAdapter: LEDMappingAdapter
	{
		public override long LEDMask0 { get { return (long)1 << 24; } }
		public override long LEDMask1 { get { return (long)1 << 25; } }
		public override long LEDMask2 { get { return (long)1 << 26; } }
		public override long LEDMask3 { get { return (long)1 << 27; } }
		public override long LEDMask4 { get { return (long)1 << 28; } }
		public override long LEDMask5 { get { return (long)1 << 29; } }
		public override long LEDMask6 { get { return (long)0; } }
		public override long LEDMask7 { get { return (long)0; } }
	}
}
