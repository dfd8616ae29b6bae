namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    /// <summary>
    /// Marker type that the data model message types list beside their publishing side, so that a caller implementing it
    /// may send them too (the messenger checks the caller's interfaces against the allowed types).
    /// </summary>
    // DataModelMessageTypeDefines lists it.
    public interface IViolateDataModelMessengerRules
    {
    }
}
