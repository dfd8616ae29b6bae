namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    // The plug-in's logic: Logic implements it, the bootstrapper holds the logic under it and the master device request
    // (MessageTypes.ApMasterDeviceRequest) lists it as the one type allowed to answer.
    public interface ILogic
    {
    }
}
