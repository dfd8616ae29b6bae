/*
 * Holds one fixed set of homing settings: method, destination and zero-pulse flag, plus an
 * optional direction and optional extras. The three constructors fill progressively more fields,
 * and the two Valid flags record which optional parts were supplied.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{

    /// <summary>
    /// Stores the conversion between the parameter values of the homing method attributes
    /// and the actual homing method the drive controller return value is the [U8] value
    /// therefore this method class is needed
    /// </summary>
    public class HomingMethod
    {
        /// <summary>
        /// Every setter is private, so the values are fixed once a constructor returns.
        /// </summary>
        public CMMPASVarsT.AxisHomingMethodEnum Method { get; private set; }
        public CMMPASVarsT.AxisHomingDestinationEnum Destination { get; private set; }
        public CMMPASVarsT.AxisHomingDirectionEnum Direction { get; private set; }
        public CMMPASVarsT.AxisHomingExtrasEnum Extras { get; private set; }
        public bool ZeroPulse { get; private set; }

        /// <summary>
        /// Read Extras and Direction only when these are true; otherwise those properties hold
        /// their default enum value.
        /// </summary>
        public bool ExtrasValid { get; private set; }
        public bool DirectionValid { get; private set; }

        /// <summary>
        /// Leaves Direction and Extras at their defaults and both Valid flags false.
        /// </summary>
        public HomingMethod(CMMPASVarsT.AxisHomingMethodEnum method, CMMPASVarsT.AxisHomingDestinationEnum destination, bool zeroPulse)
        {
            Method = method;
            Destination = destination;
            ZeroPulse = zeroPulse;
        }

        /// <summary>
        /// Supplies a direction only; ExtrasValid stays false.
        /// </summary>
        public HomingMethod(CMMPASVarsT.AxisHomingMethodEnum method, CMMPASVarsT.AxisHomingDestinationEnum destination, bool zeroPulse, CMMPASVarsT.AxisHomingDirectionEnum direction)
        {
            Method = method;
            Destination = destination;
            ZeroPulse = zeroPulse;
            Direction = direction;
            DirectionValid = true;
        }

        /// <summary>
        /// Sets every field and marks both optional parts valid.
        /// </summary>
        public HomingMethod(CMMPASVarsT.AxisHomingMethodEnum method, CMMPASVarsT.AxisHomingDestinationEnum destination, bool zeroPulse, CMMPASVarsT.AxisHomingDirectionEnum direction, CMMPASVarsT.AxisHomingExtrasEnum extras)
        {
            Method = method;
            Destination = destination;
            ZeroPulse = zeroPulse;
            Direction = direction;
            Extras = extras;
            DirectionValid = true;
            ExtrasValid = true;
        }
    }
}
