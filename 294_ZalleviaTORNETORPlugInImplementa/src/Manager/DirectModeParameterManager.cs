/*
 * Reads and changes single bits of a DirectModeParameterControl value for one axis. The mode
 * passed in at construction decides which of four parameter blocks the value comes from. Both bit
 * methods go through the DMPC property, which reads the parameter fresh on each access and writes
 * the whole value back, so any other bits are kept. An unsupported mode is accepted by the
 * constructor and throws ArgumentException only on the first bit access.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    using Zallevia.EditorSDK;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Base;
    using System;

    public class DirectModeParameterManager : ParameterManager
    {
        /// <summary>
        /// This is fixed once in the constructor and decides which DirectModeParameterControl the
        /// DMPC property reads and writes for the whole life of the instance.
        /// </summary>
        private DirectModeConstants.Mode m_Mode;

        private long DMPC
        {
            get
            {
                long ret = 0;
                // Force and position modes read from under DirectData, while jog and homing modes
                // read from their own data blocks; any other mode value throws.
                switch (m_Mode)
                {
                    case DirectModeConstants.Mode.ForceMode:
                        ret = Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.DirectModeParameterControl.Value;
                        break;
                    case DirectModeConstants.Mode.PositionMode:
                        ret = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.DirectModeParameterControl.Value;
                        break;
                    case DirectModeConstants.Mode.JogMode:
                        ret = Params.CMAX.Axis[AxisIndex].JogData.DirectModeParameterControl.Value;
                        break;
                    case DirectModeConstants.Mode.HomingMode:
                        ret = Params.CMAX.Axis[AxisIndex].HomingData.DirectModeParameterControl.Value;
                        break;
                    default:
                        throw new ArgumentException("not implemented direct mode used");
                }
                return ret;
            }
            set
            {
                switch (m_Mode)
                {
                    case DirectModeConstants.Mode.ForceMode:
                        Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.DirectModeParameterControl.Value = value;
                        break;
                    case DirectModeConstants.Mode.PositionMode:
                        Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.DirectModeParameterControl.Value = value;
                        break;
                    case DirectModeConstants.Mode.JogMode:
                        Params.CMAX.Axis[AxisIndex].JogData.DirectModeParameterControl.Value = value;
                        break;
                    case DirectModeConstants.Mode.HomingMode:
                        Params.CMAX.Axis[AxisIndex].HomingData.DirectModeParameterControl.Value = value;
                        break;
                    default:
                        throw new ArgumentException("not implemented direct mode used");
                }
            }
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public DirectModeParameterManager(IEditorServiceProvider serviceProvider, int axisIndex, DirectModeConstants.Mode mode) 
            : base(serviceProvider, axisIndex)
        {
            // The mode is not checked here, so a mode outside the four handled cases fails later
            // in DMPC with ArgumentException.
            m_Mode = mode;
        }

        public bool GetDirectModeParameterControlBit(DirectModeConstants.BitPosition bitPosition)
        {
            long dmpc = DMPC;
            // Example: bitPosition 3 gives mask 0x08, and a DMPC of 0x0A returns true because 0x0A
            // & 0x08 = 0x08.
            long bitMask = 1 << (int)bitPosition;
            bool isBitSet = ((dmpc & bitMask) != 0);
            return isBitSet;
        }
        
        public void SetDirectModeParameterControlBit(DirectModeConstants.BitPosition bitPosition, bool value)
        {
            // This is a read-modify-write: the whole value is read, one bit is changed, and the
            // whole value is written back. Example: 0x05 with bit 1 set to true gives 0x07; 0x05
            // with bit 0 set to false gives 0x04.
            long dmpc = DMPC;
            long bitMask = 1 << (int)bitPosition;
            if (value)
            {
                dmpc |= bitMask;
            }
            else
            {
                dmpc &= ~bitMask;
            }
            // The value is written back even when the bit already had the requested state.
            DMPC = dmpc;
        }
    }
}
