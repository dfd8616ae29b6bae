using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// LED mapping implementation for all bit containing CP Interface Outputs variables.
    /// </summary>
    public class OuputsLEDMappingAdapter : LEDMappingAdapter
    {
        /// <summary>
        /// Sets the bit mask for the LED0 to the Enable Assists Pos bit
        /// </summary>
        public override long LEDMask0
        {
            // Bit 16, value 65536; masks 1 to 3 follow as 131072, 262144 and 524288.
            get { return (1 << 16); }
        }

        /// <summary>
        /// Sets the bit mask for the LED1 to the Enable Assists Neg bit
        /// </summary>
        public override long LEDMask1
        {
            get { return (1 << 17); }
        }

        /// <summary>
        /// Sets the bit mask for the LED2 to the Simulate Limit Switch Contact Pos bit
        /// </summary>
        public override long LEDMask2
        {
            get { return (1 << 18); }
        }

        /// <summary>
        /// Sets the bit mask for the LED3 to the Simulate Limit Switch Contact Neg bit
        /// </summary>
        public override long LEDMask3
        {
            get { return (1 << 19); }
        }

        /// <summary>
        /// Sets the bit mask for the LED4. 0 means off.
        /// </summary>
        public override long LEDMask4
        {
            get { return 0; }
        }

        /// <summary>
        /// Sets the bit mask for the LED5. 0 means off.
        /// </summary>
        public override long LEDMask5
        {
            get { return 0; }
        }

        /// <summary>
        /// Sets the bit mask for the LED6. 0 means off.
        /// </summary>
        public override long LEDMask6
        {
            get { return 0; }
        }

        /// <summary>
        /// Sets the bit mask for the LED7. 0 means off.
        /// </summary>
        public override long LEDMask7
        {
            get { return 0; }
        }
    }
}
