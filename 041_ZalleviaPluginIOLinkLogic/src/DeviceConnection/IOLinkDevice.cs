/*
 * IOLinkDevice holds the connection strings it is given and fixes its name and type to one
 * constant. It serves no device functions: both function lookups throw NotSupportedException, so
 * callers can only read its identity and connection strings.
 */
using System;
using System.Collections.Generic;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Common;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.Logic.DeviceConnection
{
   public class IOLinkDevice : IDevice
   {
      public IOLinkDevice(params ConnectionString[] connectionStrings)
      {
         // Calling with no arguments yields an empty array. Only an explicit null array is
         // rejected here.
         ConnectionStrings = connectionStrings ?? throw new ArgumentNullException(nameof(connectionStrings));
      }

      public IDeviceFunction[] GetAllDeviceFunctions()
      {
         throw new NotSupportedException();
      }

      public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
      {
         throw new NotSupportedException();
      }

      public string Name => "IOLink_Plugin";
      public string Type => "IOLink_Plugin";
      public KeyValuePair<string, string>[] AdditionalInformation { get; }
      public ConnectionString[] ConnectionStrings { get; }
   }
}
