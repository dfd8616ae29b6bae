// Written for this build from its callers (the drive plug-ins' logic classes derive from it): the first commit holds no
// declaration.
namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    /// <summary>The business logic of a drive plug-in (device calculations); the plug-ins add theirs.</summary>
    public class DrivesLogic : Logic
    {
    }
}
