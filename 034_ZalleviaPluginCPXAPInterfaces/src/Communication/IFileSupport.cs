/*
 * Reads a file from the device by identifier as raw bytes; CanReadFile tells whether reading is
 * available.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    public interface IFileSupport
    {
        bool CanReadFile { get; }

        Task<IResult<byte[]>> ReadFileAsync(string fileIdentifier, CancellationToken ct = default(CancellationToken));
    }
}
