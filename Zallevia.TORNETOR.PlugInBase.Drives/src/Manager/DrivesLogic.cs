// The drive plug-ins' logic classes derive from it.
namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    /// <summary>The business logic of a drive plug-in (device calculations); the plug-ins add theirs.</summary>
    public class DrivesLogic : Logic
    {
    }
}
