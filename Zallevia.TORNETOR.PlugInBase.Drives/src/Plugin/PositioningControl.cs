// Written for this build from its caller (the CMMP-AS's test mode runs its position sets by sending this command to the
// plug-in; the argument is the position set's row): the first commit holds no declaration.
namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>The positioning of a drive plug-in, started by command.</summary>
    public static class PositioningControl
    {
        public static class Commands
        {
            /// <summary>Starts the position set of the row (the command's argument) in the device.</summary>
            public const string StartPositioning = "StartPositioning";
        }
    }
}
