using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Per-command state shared between the rule set and the communication workflow: polling
    /// options, retry bookkeeping and the last command sent.
    /// </summary>
    public class CIRuleSetArgs : RuleSetArgs
    {
        private bool _retry;

        public CIRuleSetArgs(Variable valueVariable, Para address, string dataString) 
            : base(valueVariable, address, dataString)
        {
            NoPolling = false;
            FirstWaiting = true;
            WaitBeforeSendStatusCommand = false;
            IgnoreBusy = false; // If true: Treat the busy response the same as the ready response.
            IncreaseTimeout = false; // Polling timeout is 5 min. if true.
        }

        /// <summary>
        /// Copy used for the cancel command: only the parameter and retry count carry over, and the
        /// polling flags get the same defaults as a new command, so the cancel is polled like any
        /// other command.
        /// </summary>
        public CIRuleSetArgs(CIRuleSetArgs args)
            : base(args.ValueVariable, args.Address, args.DataString)
        {
            CIParameter = args.CIParameter;
            RetryCount = args.RetryCount;
            FirstWaiting = true;
        }

        public ICIParameter CIParameter { get; set; }

        public bool NoPolling { get; set; }

        public bool FirstWaiting { get; set; }

        public bool WaitBeforeSendStatusCommand { get; set; }
        
        public bool IgnoreBusy { get; set; }
        
        public bool IncreaseTimeout { get; set; }

        public ErrorDescription ErrorDescription { get; set; }

        /// <summary>
        /// Setting true has no effect while RetryDisabled is set, so a disabled retry can never be
        /// switched back on by an error handler.
        /// </summary>
        public bool Retry
        {
            get { return _retry; }
            set
            {
                _retry = !RetryDisabled & value;
            }
        }

        public int RetryCount { get; set; }

        public string Command { get; set; }

        /// <summary>
        /// Set this before any error handling runs; Retry reads it at assignment time.
        /// </summary>
        public bool RetryDisabled { get; set; }
    }
}
