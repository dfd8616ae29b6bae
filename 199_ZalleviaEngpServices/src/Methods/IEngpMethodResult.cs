/*
 * Result of one ENGP method call, with the raw request and response bytes, the method address and
 * the acknowledge code.
 */
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Services.Methods
{
    public interface IEngpMethodResult : IResult
    {
        byte[] Request { get; }

        byte[] Response { get; }

        EngpMethodAddress MethodAddress { get; }

        EngpAck AckCode { get; }
    }
}
