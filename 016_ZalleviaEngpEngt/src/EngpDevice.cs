/*
 * Pairs a communication channel with device capability info so callers can send ENGP requests and
 * ask what the device supports. Sends and the identifier go straight to the channel. The
 * capability properties read the EngpDeviceInfo on each access, so later changes to that object
 * show through them.
 */
namespace Zallevia.Engp.Engt
{
    using Workflows;

    using System;
    using System.Threading;
    using System.Threading.Tasks;

    using Parser.Interface;

    using Common.Contract;
    using Common.Contract.Net;

    using Zallevia.Engp.Methods;

    using ToolSuite.SDK.Threading;

    using System.Runtime;

    public class EngpDevice : IEngpDevice
    {
        /// <summary>
        /// Both arguments are required, and null throws ArgumentNullException.
        /// </summary>
        public EngpDevice (IComChannel comChannel, EngpDeviceInfo engpDeviceInfo)
        {
            ComChannel = comChannel ?? throw new ArgumentNullException(nameof(comChannel));
            EngpDeviceInfo = engpDeviceInfo ?? throw new ArgumentNullException(nameof(engpDeviceInfo));
        }

        public IComChannel ComChannel { get; }
        public EngpDeviceInfo EngpDeviceInfo { get; }

        public Task<IResult<byte[]>> SendAsync (byte[] request, CancellationToken ct = default) => ComChannel.SendAsync(request, ct);

        public string Identifier => ComChannel.Identifier;
        public uint[] SupportedMethods => EngpDeviceInfo.SupportedMethods;
        public EngpVersion SupportedEngpVersion => EngpDeviceInfo.SupportedEngpVersion;
        public uint SupportedBufferSize => EngpDeviceInfo.SupportedBufferSize;
    }
}
