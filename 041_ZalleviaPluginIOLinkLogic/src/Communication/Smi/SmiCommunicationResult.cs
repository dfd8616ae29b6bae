/*
 * Result wrapper that pairs an SMI request frame with its SmiRequestResponse and derives
 * Successful and Message from the response each time Update is called. The constructor runs Update
 * once, and SmiCommunication runs it again after each exchange.
 */
using Zallevia.Common.Contract;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Frame;
using System;

namespace Zallevia.Plugin.IOLink.Logic.Communication.Smi
{
    public class SmiCommunicationResult : Result
    {
        public SmiCommunicationResult(SmiFrame request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            
            SmiRequestResponse = new SmiRequestResponse(request);
            Update();
        }

        public SmiRequestResponse SmiRequestResponse { get; }

        /// <summary>
        /// Successful is reset first, so it ends true only when a successful transport result
        /// carries a read response payload that itself reports success. Any other payload type
        /// leaves a not-handled message.
        /// </summary>
        public void Update()
        {
            Successful = false;

            if (SmiRequestResponse.Result == null)
            {
                return;
            }

            // The transport message is copied only when none is set yet, while the branches below
            // overwrite Message.
            if (Message == null)
            {
                Message = SmiRequestResponse.Result.Message;
            }

            if (SmiRequestResponse.Result.Successful == false)
            {
                return;
            }

            SmiFrame requestResult = SmiRequestResponse.Result.Data;
            if (requestResult?.Payload is SmiReadResPayload readResPayload)
            {
                if (readResPayload.Successful)
                {
                    Successful = true;
                }
                else
                {
                    Message = (LocalizedString)$"{new Zallevia.Smi.Data.SmiRequestException(readResPayload.Result)}";
                }
            }
            else
            {
                Message = (LocalizedString)$"Payload type: {requestResult?.Payload?.GetType()} is not handled yet.";
            }
        }
    }
}
