// The command a test mode sends to the plug-in to run a position set (the argument is the position set's row).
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
