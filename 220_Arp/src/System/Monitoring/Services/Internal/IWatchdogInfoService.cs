using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Monitoring.Services.Internal
{
    /// <summary>
    /// Remote-call contract; the numbers in RscMethod attributes identify each method on the wire,
    /// so existing numbers must not be renumbered or reused.
    /// </summary>
    [RscService("Arp")]
    public interface IWatchdogInfoService
    {
        /// <summary>
        /// The status is the return value and the reboot counter comes back through the out
        /// parameter, so callers must read both from one call.
        /// </summary>
        [RscMethod(1)]
        WatchdogStatusInfo GetWatchdogStatusInfo(out uint rebootCounter);

        /// <summary>
        /// Once the watchdog is quit, GetWatchdogStatusInfo is expected to report WatchdogQuit.
        /// </summary>
        [RscMethod(2)]
        void QuitWatchdog();
    }

    /// <summary>
    /// Result of a monitor configuration request; NotificationName names the notification that the
    /// configured event emits.
    /// </summary>
    public struct MonitorConfigServiceResult
    {
        public bool Succeeded;

        /// <summary>
        /// Strings longer than the declared maximum size cannot be carried over the remote
        /// interface.
        /// </summary>
        [MaxStringSize(256)]
        public string NotificationName;

        /// <summary>
        /// The 256 limit applies to each element, not to the number of elements.
        /// </summary>
        [MaxStringSize(256)]
        public string[] AddInfos;
    }

    public struct ProcessDiedEventConfigParam
    {
        public CommonEventConfigParam CommonParam;

        /// <summary>
        /// Process id that is watched for termination.
        /// </summary>
        public int MonitoringPid;
    }

    public struct SystemCpuLoadEventConfigParam
    {
        public ThresholdEventConfigParam ThresholdParam;

        /// <summary>
        /// Affinity and check level are passed through as raw unsigned values with no checks in
        /// this contract.
        /// </summary>
        public uint CpuAffinity;

        public uint CheckLevel;
    }

    public struct SystemRamLoadEventConfigParam
    {
        public ThresholdEventConfigParam ThresholdParam;
    }

    /// <summary>
    /// Possible threshold debounce direction.
    /// </summary>
    public enum ThresholdCheckDirection
    {
        /// <summary>
        /// None is the default value of the field, so a zeroed ThresholdEventConfigParam has no
        /// check direction.
        /// </summary>
        None,
        /// <summary>
        /// Check for exceeding upper threshold
        /// </summary>
        Upper,
        /// <summary>
        /// Check for falling below lower threshold
        /// </summary>
        Lower
    }

    public struct ThresholdEventConfigParam
    {
        public CommonEventConfigParam CommonParam;

        /// <see cref="ThresholdCheckDirection"/>
        public ThresholdCheckDirection CheckDirection;

        /// <summary>
        /// For load events in percentage. The lower threshold defines when the load is considered normal
        /// For disk space events in bytes. If available space falls below this threshold events are triggered.
        /// </summary>
        public long LowerThreshold;

        /// <summary>
        /// For load events in milliseconds. The time duration in which the lower threshold must not be exceeded to rearm the event.
        /// For disk space events in milliseconds. The time duration in which the lower threshold must not be exceeded to rearm the event.
        /// </summary>
        public uint LowerDurationMs;

        /// <summary>
        /// For load events in percentage. The upper threshold defines when the load is considered critical.
        /// For disk space events this is ignored
        /// </summary>
        public long UpperThreshold;

        /// <summary>
        /// For load events in milliseconds. The time duration the upper threshold must be exceeded to emit a notification.
        /// For disk space events this is ignored
        /// </summary>
        public uint UpperDurationMs;
    }

    ///<summary>
    /// Declares configuration paramters that are time dependend.
    ///</summary>
    public struct TimerEventConfigParam
    {
        public CommonEventConfigParam CommonParam;

        /// <summary>
        /// Elapsed time in millisoneconds until that the notification is emitted.
        /// </summary>
        public uint TimeoutMs;
    }

    /// <summary>
    /// Only None is declared, so no configuration id is defined yet.
    /// </summary>
    public enum WatchdogConfigId
    {
        None,
    }

    public enum WatchdogConfigResult
    {
        /// <summary>
        /// None is the zero value and is returned when no error occurred.
        /// </summary>
        None,
        /// <summary>
        /// Unknown error occurred. Should never happen actually.
        /// </summary>
        UnknownError,
        /// <summary>
        /// The requested configuration id is not known.
        /// </summary>
        UnknownConfig,

        /// <summary>
        /// The passed security token was invalid for the requested operation.
        /// </summary>
        AuthorizationFailure,

        /// <summary>
        /// The passed value does not fit the data type specified in the config id.
        /// </summary>
        IncompatibleType,

        /// <summary>
        /// The passed value could not be interpreted, e.g. expected IP address format but byte array with wrong number of elements given).
        /// </summary>
        InvalidFormat,

        /// <summary>
        /// The intended value is invalid, e.g. due to missing prerequisites.
        /// </summary>
        InvalidParameter,

        /// <summary>
        /// The passed value is not within the valid range for this config id.
        /// </summary>
        OutOfRange
    }

    public struct WatchdogReadResult
    {
        public WatchdogConfigResult ErrorCode;

        /// <summary>
        /// The value is boxed as object; its string form is limited to 512 characters.
        /// </summary>
        [MaxStringSize(512)]
        public object Value;
    }

    /// <summary>
    /// Information about the state of an enabled hardware watchdog.
    /// </summary>
    public enum WatchdogStatusInfo : byte
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        None = 0,

        /// <summary>
        /// There is no enabled hardware watchdog.
        /// </summary>
        NoWatchdog = 1,

        /// <summary>
        /// No occurred watchdog, because the watchdog service kicks the watchdog periodically.
        /// </summary>
        WatchdogOccurred = 2,

        /// <summary>
        /// Watchdog exists, but watchdog service is not kicking it periodically.
        /// </summary>
        WatchdogQuit = 3
    }
}
