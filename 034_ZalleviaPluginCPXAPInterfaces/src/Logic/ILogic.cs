namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    // Declared nowhere in the checkout; written from its users: the plug-in's logic (036 Logic) implements it, the bootstrapper
    // (029) holds the logic under it and the master device request (MessageTypes.ApMasterDeviceRequest) lists it as the one
    // type allowed to answer.
    public interface ILogic
    {
    }
}
