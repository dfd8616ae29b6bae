/*
 * Registers four kinds of monitoring events, for a process that died, system RAM load, system CPU
 * load and a timer, each with its own config parameter type. Every method returns void and reports
 * its outcome through an out MonitorConfigServiceResult, so callers must read that result to learn
 * how the call went.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Monitoring.Services.Internal
{
    [RscService("Arp")]
    public interface IMonitorConfigService
    {
        [RscMethod(1)]
        void RegisterProcessDiedEvent(
            ProcessDiedEventConfigParam configParam,
            out MonitorConfigServiceResult result
        );

        [RscMethod(2)]
        void RegisterSystemRamLoadEvent(
            SystemRamLoadEventConfigParam configParam,
            out MonitorConfigServiceResult result
        );

        [RscMethod(3)]
        void RegisterSystemCpuLoadEvent(
            SystemCpuLoadEventConfigParam configParam,
            out MonitorConfigServiceResult result
        );

        [RscMethod(4)]
        void RegisterTimerEvent(
            TimerEventConfigParam configParam,
            out MonitorConfigServiceResult result
        );
    }

}
