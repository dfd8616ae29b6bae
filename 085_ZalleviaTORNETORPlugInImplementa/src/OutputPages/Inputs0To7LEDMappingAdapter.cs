
/*
 * Supplies the eight LED masks for digital inputs 0..7 as single bits 16 through 23 of the shared
 * inputs value, so LED n uses bit 16 + n; for example, LEDMask3 is 1 << 19.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class Inputs0To7LEDMappingAdapter: LEDMappingAdapter
    {
		public override long LEDMask0 { get { return (long)1 << 16; } }
		public override long LEDMask1 { get { return (long)1 << 17; } }
		public override long LEDMask2 { get { return (long)1 << 18; } }
		public override long LEDMask3 { get { return (long)1 << 19; } }
		public override long LEDMask4 { get { return (long)1 << 20; } }
		public override long LEDMask5 { get { return (long)1 << 21; } }
		public override long LEDMask6 { get { return (long)1 << 22; } }
		public override long LEDMask7 { get { return (long)1 << 23; } }       
    }
}
