/*
 * Lazily creates one process channel configuration of the generic type and owns it, passing it the
 * messenger and the logic given to the constructor. Creation waits until a messenger is set and
 * both the data model and architecture-specific request delegates return non-null. Until then the
 * configuration stays null and the forwarding calls do nothing. Callers should therefore set
 * Messenger and those delegates before calling Initialise or reading ProcessChannelConfiguration.
 */
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Data;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.ExtendedProcessData
{
    [EssentialForLogicModuleAddressStrings(new string[] { })]
    public class ExtendedProcessDataManager<TTypeProcessChannelConfiguration> : IExtendedProcessDataManager where TTypeProcessChannelConfiguration : IProcessChannelConfiguration, new()
    {

        #region Constructor

        public ExtendedProcessDataManager( ILogic logic )
        {
            _logic = logic;
        }

        #endregion

        #region Constituents

        private readonly ILogic _logic;

        private IMessenger _messenger;

        // Null until InitialiseIfNeeded succeeds, then created once and not replaced.
        IProcessChannelConfiguration _processChannelConfiguration;

        #endregion

        #region Access

        //IExtendedProcessDataManager

        // 1.
        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        // 2.
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        // 3.
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        // 4.
        public IMessenger Messenger
        {
            get => _messenger;
            set => _messenger = value;
        }

        // 5.
        public void Initialise()
        {
            InitialiseIfNeeded();
        }

        // 6.
        public void Dispose()
        {
            // Reads through the property, so Dispose may first build and initialise the
            // configuration if the prerequisites have just been met. If they have not, the value
            // is null and nothing happens.
            ProcessChannelConfiguration?.Dispose();
        }

        // 7.
        public void SuspendEventing()
        {
            // Suspending or resuming before the prerequisites exist is silently skipped.
            ProcessChannelConfiguration?.SuspendEventing();
        }

        // 8.
        public void ResumeEventing()
        {
            ProcessChannelConfiguration?.ResumeEventing();
        }

        // *
        public IProcessChannelConfiguration ProcessChannelConfiguration
        {
            get
            {
                // Each read retries initialisation, so this can return null until the
                // prerequisites are in place.
                InitialiseIfNeeded();
                return _processChannelConfiguration;
            }
        }


        #endregion

        #region Helpers

        private void InitialiseIfNeeded()
        {
            if ( Messenger != null)
            {
                // Both delegates are invoked only as readiness checks and their results are
                // discarded. CommunicationRequestDelegate is never consulted.
                if ( DataModelRequestDelegate?.Invoke() != null)
                {
                    if ( ArchitectureSpecificRequestDelegate?.Invoke() != null)
                    {
                        if ( _processChannelConfiguration == null)
                        {
                            _processChannelConfiguration = new TTypeProcessChannelConfiguration
                            {
                                Messenger = Messenger,
                                Logic = _logic
                            };
                            // Runs after the object initializer has assigned Messenger and Logic,
                            // so Initialise can use both.
                            _processChannelConfiguration.Initialise();
                        }
                    }
                }
            }
        }


        #endregion
    }
}
