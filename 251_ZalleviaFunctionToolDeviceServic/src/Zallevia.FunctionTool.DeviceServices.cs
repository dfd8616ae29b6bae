namespace Zallevia.FunctionTool.DeviceServices
{
   using Zallevia.Connection.Contract.Device;
   using Prism.Events;

   /// <summary>
   /// An event representing the discovery of devices.
   /// </summary>
   public class DeviceFoundEvent : PubSubEvent<IDevice>
   {
   }

}
