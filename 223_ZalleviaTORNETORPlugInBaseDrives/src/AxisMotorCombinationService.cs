using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Limits
{
    /// <summary>
    /// Selects the voltage usage in the linear motor speed formula.
    /// </summary>
    public enum ControllerOperationMode : int
    {
        SinusoidalModulation,
        Normal,
        // the EMCA's name: positioning from the record list uses the voltage as Normal does
        PositioningList = Normal,
        // the CMMP-AS's names: sine commutation modulates the voltage, block commutation uses it as Normal does
        Sinusodial = SinusoidalModulation,
        Trapezoidal = Normal
    }

    /// <summary>
    /// Selects which EMK model the servo speed formula uses.
    /// </summary>
    public enum MotorOperationMode : int
    {
        PreliminaryControl,
        FieldWeakening,
        Normal,
        // the CMMO-ST's name for the positioning (normal) operation
        Position = Normal,

        // The positioning plug-ins name the normal operation so.
        PositioningMode = Normal
    }
}
