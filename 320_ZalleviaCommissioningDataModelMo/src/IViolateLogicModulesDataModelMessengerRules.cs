namespace Zallevia.Commissioning.DataModel.Modules.Interfaces
{
    /// <summary>
    /// Marker type that the data model modules' message types list beside their publishing side, so that a caller
    /// implementing it may send them too (the messenger checks the caller's interfaces against the allowed types).
    /// </summary>
    // LogicModulesDataModelMessageTypeDefines lists it.
    public interface IViolateLogicModulesDataModelMessengerRules
    {
    }
}
