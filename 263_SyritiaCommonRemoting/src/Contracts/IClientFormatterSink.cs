using Syritia.CommonRemoting;
using System;
using System.IO;

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// The contract ClientFormatter1Sink implements.
    /// </summary>
    internal interface IClientFormatterSink
    {
        ResponseMessage SyncedProcessMessage(CallMessage callMessage, short methodHandle, short serviceHandle, short serviceProviderHandle);
    }
}
