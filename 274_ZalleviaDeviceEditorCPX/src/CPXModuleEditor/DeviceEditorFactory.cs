/*
 * Factory that gives the device editor for connectors whose module type is the device type and
 * declines every other connector.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
   [TypeGuid("{0fe6a313-9046-4d4b-b031-0d040a2749c2}")]
   public class DeviceEditorFactory : IConnectorEditorFactory
   {
      public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
      {
         return new DeviceEditor(deviceObject, connector);
      }

      public int GetMatch(IDeviceObject deviceObject, IConnector connector)
      {
         // 100 claims the connector for this editor and -1 declines it. The parameter filter
         // passed to Create is not used.
         if (connector.ModuleType == Constants.MODULE_TYPE_DEVICE)
            return 100;
         return -1;
      }
   }
}
