using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Device;

namespace Zallevia.CoDeSys.Shared
{
  /// <summary>
  /// Inherits of Reflectbase to adapt the Connector object
  /// without compile relevance
  /// </summary>
  public class Connector : ReflectBase
  {
        public Connector(IConnector8 obj)
            : base(obj)
    {
    }
    public IDeviceIdentification[] AllowOnlyDevices
    {
        // Reads go through the typed interface, but writes go by property name through
        // SetPropertyValue, so the string must match the property name exactly.
        get { return Obj.AllowOnlyDevices; }
        set { SetPropertyValue("AllowOnlyDevices", value); }
    }
    IConnector8 Obj { get { return (IConnector8)base.Obj; } }
  } // class Connector
}
