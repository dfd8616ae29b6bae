namespace Zallevia.Plugin.CPX_AP.Interfaces.Messenger
{
    // MessageTypes lists it beside the owning manager as an allowed type: the messenger lets a caller that implements it
    // send or answer these messages too.
    public interface IBypassMessengerAllowedTypesCheck
    {
    }
}
