/*
 * Bundles a request with its cancellation token, session id, logic address path, a status code and
 * an async auto-reset event; Default is one shared instance whose fields start at their default
 * values.
 */
using System.Threading;
using Zallevia.Engt.Contract;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    internal class RequestQueueItem
    {
        public CancellationToken Ct;
        public ushort SessionId;
        public EngtRequest Request;
        public LogicAddressPath LogicAddressPath;
        public int StatusCode;
        public AsyncAutoResetEvent ProcessedEvent;

        #region Constructor
        public RequestQueueItem()
        {
        }
        #endregion // Constructor

        public static RequestQueueItem Default { get; } = new RequestQueueItem();
    }
}
