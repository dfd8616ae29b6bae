/*
 * Registers and unregisters IO components by name, each call returning a bool, and returns
 * component names as strings marked MaxStringSize(512).
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Meta.Commons.Services.Internal
{
  [RscService("Arp")]
  public interface IIoComponentRegistrationService
  {
    [RscMethod((short)1)]
    bool RegisterIoComponent([MaxStringSize(512)] string componentName);
    [RscMethod((short)2)]
    bool UnregisterIoComponent([MaxStringSize(512)] string componentName);
    [RscMethod((short)3)]
    [return: MaxStringSize(512)]
    string[] GetIoComponentNames();
  }
}
