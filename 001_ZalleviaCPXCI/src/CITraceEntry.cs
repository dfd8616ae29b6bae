using System;
namespace Zallevia.CPX.CI {

    /// <summary>
    /// Description of a trace entry
    /// </summary>
    public struct CITraceEntryChannel {
        /// <summary>
        /// Date
        /// </summary>
        public TimeSpan Date; //  time of appearance
        /// <summary>
        /// error flag after power up
        /// </summary>
        public bool FirstAfterPowerOn;//  error flag after power up
        /// <summary>
        /// Module code
        /// </summary>
        public int ModuleCode;
        /// <summary>
        /// Module number
        /// </summary>
        public int ModuleNumber;
        /// <summary>
        /// Channel number
        /// </summary>
        public int ChannelNumber;
        /// <summary>
        /// Channel type
        /// </summary>
        public CIChannelType ChannelType;
        /// <summary>
        /// Error number
        /// </summary>
        public int ErrorNumber;
        /// <summary>
        /// Following affected channels
        /// </summary>
        public int FollowingAffectedChannels;  // number of following affected channels
    }

    /// <summary>
    /// Description of the global (system) trace entry
    /// </summary>
    public struct CITraceEntryGlobal {
        /// <summary>
        /// Date
        /// </summary>
        public TimeSpan Date; //  time of appearance
        /// <summary>
        /// error flag after power up
        /// </summary>
        public bool FirstAfterPowerOn;//  error flag after power up
        /// <summary>
        /// System start
        /// </summary>
        public bool SystemStart;//  system start
        /// <summary>
        /// Error number
        /// </summary>
        public int ErrorNumber;
    }

    /// <summary>
    /// Description of a module trace entry
    /// </summary>
    public struct CITraceEntryModule {
        /// <summary>
        /// Date
        /// </summary>
        public TimeSpan Date; //  time of appearance
        /// <summary>
        /// error flag after power up
        /// </summary>
        public bool FirstAfterPowerOn;//  error flag after power up
        /// <summary>
        /// Module code
        /// </summary>
        public int ModuleCode;//  module code
        /// <summary>
        /// Module number
        /// </summary>
        public int ModuleNumber;
        /// <summary>
        /// Error number
        /// </summary>
        public int ErrorNumber;
    }
}
