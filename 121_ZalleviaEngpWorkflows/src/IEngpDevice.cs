/*
 * Describes an Engp device: its supported method ids, Engp version, buffer size and communication
 * channel.
 */
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Workflows
{
    public interface IEngpDevice
    {
        uint[] SupportedMethods { get; }
        EngpVersion SupportedEngpVersion { get; }
        uint SupportedBufferSize { get; }
        IComChannel ComChannel { get; }
    }
}
