/*
 * Generic client base that adds a frame handler, overflow and timeout counters, and Unsolicited,
 * Sent and Received events on top of ClientBase. Subclasses implement SendReceiveAsync and call
 * the On* raisers, which queue handlers on EventRunner.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Smi.Net
{
    public abstract class SmiClient<TFrame> : ClientBase
    {
        protected readonly IFrameHandler<TFrame> FrameHandler;

        protected SmiClient(IFrameHandler<TFrame> frameHandler) : this(frameHandler, DefaultResponseTimeout)
        {
        }

        protected SmiClient(IFrameHandler<TFrame> frameHandler, int responseTimeout) : base(responseTimeout)
        {
            FrameHandler = frameHandler;
        }

        /// <summary>
        /// Only subclasses can set these counters; this class itself never changes them.
        /// </summary>
        public int ReceiveOverflowCount { get; protected set; }

        public int FrameTimeoutCount { get; protected set; }

        public event EventHandler<TFrame> Unsolicited;

        protected virtual void OnUnsolicited(TFrame frame)
        {
            if (Unsolicited == null)
            {
                return;
            }

            // The frame travels as the runner's state object and is cast back to TFrame; the event
            // is read again inside the task in case handlers were removed meanwhile.
            EventRunner.Run(f => Unsolicited?.Invoke(this, (TFrame)f), frame);
        }

        public event EventHandler<TFrame> Sent;

        protected virtual void OnSent(TFrame frame)
        {
            if (Sent == null)
            {
                return;
            }

            EventRunner.Run(f => Sent?.Invoke(this, (TFrame)f), frame);
        }

        public event EventHandler<TFrame> Received;

        protected virtual void OnReceived(TFrame frame)
        {
            if (Received == null)
            {
                return;
            }

            EventRunner.Run(f => Received?.Invoke(this, (TFrame)f), frame);
        }

        public abstract Task<TFrame> SendReceiveAsync(TFrame requestFrame, CancellationToken ct = default);
    }
}
