/*
 * Identified channel that sends one byte request and returns a result wrapping response bytes;
 * IComChannel1 adds sending several requests at once, returning an array of Result<byte[]>.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract.Net
{
    public interface IComChannel
    {
        string Identifier { get; }

        Task<IResult<byte[]>> SendAsync(byte[] request, CancellationToken ct = default);
    }

    public interface IComChannel1 : IComChannel
    {
        Task<Result<byte[]>[]> SendMultiAsync(byte[][] requests, CancellationToken ct = default);
    }
}
