/*
 * Supplies the connector editor for one module type: GetMatch scores connectors of that type 100
 * and declines all others with -1, and Constants holds that type alongside fixed parameter IDs.
 */
using System;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;

namespace Zallevia.CECC.IOLink.Device
{
  internal static class Constants
  {
    public static readonly Int32 MODULE_TYPE = 33200;

    public static readonly Int64 ID_PD_IN          = 3000;
		public static readonly Int64 ID_PD_OUT         = 3001;

		public static readonly Int64 ID_SPECIFICATION  = 10000;
		public static readonly Int64 ID_PROCESSDATA    = 10001;
    public static readonly Int64 ID_BAUDRATE       = 10002;
    public static readonly Int64 ID_IPORT          = 10003;
  }

  [TypeGuid("{BB5F8B47-681A-4757-B204-54CED5B263B0}")]
  public class EditorFactory : IConnectorEditorFactory
  {
    /// <summary>
    /// The device, connector and filter are ignored, and each call builds a new EditorPages.
    /// </summary>
    public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
    {
      return (new EditorPages());
    }

    public int GetMatch(IDeviceObject deviceObject, IConnector connector)
    {
      if (connector.ModuleType == Constants.MODULE_TYPE)
      { 
        return 100;
      }
      return -1;
    }
  }
}
