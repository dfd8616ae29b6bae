// The parameter managers and calculators of the direct mode and the position table test and set the bits of the
// parameter control words PNU 403 and the direct mode's parameter control. The bit numbers the variable expressions name
// are taken from them (acceleration 2, deceleration 3, mass 5, active 30); the others fill the remaining places in the
// order of the callers, chosen because no file names them.
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>The direct mode's modes and the bits of its parameter control word (a set bit: own value, not default).</summary>
    public static class DirectModeConstants
    {
        public enum Mode
        {
            PositionMode,
            ForceMode,
            JogMode,
            HomingMode
        }

        public enum BitPosition
        {
            VelocityPosition = 0,
            VelocityForce = 1,
            Acceleration = 2,
            Deceleration = 3,
            ForceRamp = 4,
            WorkPieceMass = 5,
            TolerancePosition = 6,
            ToleranceForce = 7
        }
    }

    /// <summary>The bits of a position table record's parameter control word PNU 403.</summary>
    public static class PositionTableConstants
    {
        public enum BitPosition
        {
            PositionVelocity = 0,
            ForceVelocity = 1,
            Acceleration = 2,
            Deceleration = 3,
            ForceRamp = 4,
            AuxiliaryMass = 5,
            PositionTolerance = 6,
            ForceTolerance = 7,
            Active = 30,
            Visible = 31
        }
    }
}
