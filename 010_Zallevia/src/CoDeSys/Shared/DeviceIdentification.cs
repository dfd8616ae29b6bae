/*
 * Wraps an IDeviceIdentification so that Type, Id and Version read directly from the wrapped
 * object but are written by property name through SetPropertyValue.
 */
using System;

using _3S.CoDeSys.Core.Device;

namespace Zallevia.CoDeSys.Shared
{
    /// <summary>
    /// Inherits of Reflectbase to adapt the IDeviceIdentification
    /// </summary>
  public class DeviceIdentification : ReflectBase
  {
        public DeviceIdentification(IDeviceIdentification obj)
            : base(obj)
    {
      // This goes through the Version setter, so wrapping an identification overwrites its version
      // on the wrapped object immediately.
      Version = string.Empty;
    }
    public int Type
    {
        get { return Obj.Type; }
        set { SetPropertyValue("Type", value); }
    }
    public string Id
    {
        get { return Obj.Id; }
        set { SetPropertyValue("Id", value); }
    }
    public string Version
    {
        get { return Obj.Version; }
        set { SetPropertyValue("Version", value); }
    }
    public IDeviceIdentification Obj { get { return (IDeviceIdentification)base.Obj; } }
  } // class DeviceIdentification
}
