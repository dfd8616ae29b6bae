namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces
{
    /// <summary>
    /// Marker type that the drive modules' message types list beside their publishing side, so that a caller
    /// implementing it may send them too (the messenger checks the caller's interfaces against the allowed types).
    /// </summary>
    // Declared nowhere in the checkout; written from its uses in LogicModulesDrivesMessageTypeDefines.
    public interface IViolateLogicModulesDrivesMessengerRules
    {
    }
}
