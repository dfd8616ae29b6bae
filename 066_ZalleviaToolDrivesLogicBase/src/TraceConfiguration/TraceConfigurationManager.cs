/*
 * Lazily creates one TTypeTraceConfiguration and initialises it once a messenger is set and both
 * request delegates return non-null data. Creation is attempted by Initialise and by every read of
 * TraceConfiguration, so setting the messenger and delegates in any order works. Until all three
 * are available, the getter returns null. Dispose, SuspendEventing and ResumeEventing go through
 * the getter, so each of them can also trigger creation before forwarding the call.
 */
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.TraceConfiguration
{
    /// <summary>
    /// Creates and initialises the trace configuration as soon as messenger, data model
    /// and architecture specific data are available.
    /// </summary>
    [EssentialForLogicModuleAddressStrings]
    public class TraceConfigurationManager<TTypeTraceConfiguration> :
        ITraceConfigurationManager where TTypeTraceConfiguration : TraceConfiguration, new()
    {
        private readonly ILogic _logic;
        private IMessenger _messenger;
        private TraceConfiguration _traceConfiguration;

        /// <summary>
        /// Serialises the check-and-create step so that concurrent callers cannot create two
        /// configurations.
        /// </summary>
        private object _traceConfigurationLock = new object();

        public TraceConfigurationManager(ILogic logic)
        {
            _logic = logic;
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger = value;
            }
        }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public void Initialise()
        {
            InitialiseTraceConfigurationIfNeeded();
        }

        public TraceConfiguration TraceConfiguration
        {
            get
            {
                InitialiseTraceConfigurationIfNeeded();
                return _traceConfiguration;
            }
        }

        private void InitialiseTraceConfigurationIfNeeded()
        {
            lock (_traceConfigurationLock)
            {
                // Because the null test on _traceConfiguration comes last, both delegates are
                // still invoked on every call after the configuration exists.
                if (Messenger != null &&
                    DataModelRequestDelegate?.Invoke() != null &&
                    ArchitectureSpecificRequestDelegate?.Invoke() != null &&
                    _traceConfiguration == null)
                {
                    // The new instance gets the current messenger and logic before Initialise
                    // runs, so initialisation can already use them.
                    _traceConfiguration = new TTypeTraceConfiguration()
                    {
                        Messenger = Messenger,
                        Logic = _logic
                    };
                    // Runs inside the lock, so other callers wait until initialisation has
                    // finished before they can read the field.
                    _traceConfiguration.Initialise();
                }
            }
        }

        public void Dispose()
        {
            // If the creation conditions are met at this point but no configuration exists yet,
            // one is created and initialised only to be disposed immediately.
            TraceConfiguration?.Dispose();
        }

        public void SuspendEventing()
        {
            TraceConfiguration?.SuspendEventing();
        }

        public void ResumeEventing()
        {
            TraceConfiguration?.ResumeEventing();
        }
    }
}
