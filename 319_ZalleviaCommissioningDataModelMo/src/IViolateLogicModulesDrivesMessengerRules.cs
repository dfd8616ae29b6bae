namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces
{
    /// <summary>
    /// Marker type that the drive modules' message types list beside their publishing side, so that a caller
    /// implementing it may send them too (the messenger checks the caller's interfaces against the allowed types).
    /// </summary>
    // LogicModulesDrivesMessageTypeDefines lists it.
    public interface IViolateLogicModulesDrivesMessengerRules
    {
    }
}
