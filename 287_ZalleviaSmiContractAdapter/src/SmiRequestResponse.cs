/*
 * Pairs one outgoing frame with the result that the connection adapter's SendReceiveAsync
 * overloads store after the exchange.
 */
using Zallevia.Common.Contract;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.ContractAdapter
{
    public class SmiRequestResponse
    {
        public SmiRequestResponse(SmiFrame request)
        {
            Request = request;
        }

        public SmiFrame Request { get; }

        public Result<SmiFrame> Result { get; internal set; }
    }
}
