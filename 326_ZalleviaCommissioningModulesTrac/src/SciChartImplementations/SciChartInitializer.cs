/*
 * Registers the SciChart runtime license once per process. The lock keeps concurrent callers from
 * registering twice. IsInitialized is set after the attempt even when registration threw and was
 * only logged, so later calls do nothing either way.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using SciChart.Charting.Visuals;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations
{
  public static class SciChartInitializer
  {
    public static bool IsInitialized { get; private set; }
    private static readonly object SyncRootLock = new object();

    public static void Initialize(IMessenger messenger)
    {
      lock (SyncRootLock)
      {
        if (IsInitialized)
        {
          return;
        }

        InitializeLicense(messenger);

        IsInitialized = true;
      }
    }

    private static void InitializeLicense(IMessenger messenger)
    {
      try
      {
        SciChartSurface.SetRuntimeLicenseKey("YOUR-SCICHART-RUNTIME-LICENSE-KEY");
      }
      catch (System.SystemException ublicCatchesSuchExceptions)
      {
        // Only SystemException-derived failures are caught here. When the messenger or its Logger
        // is null, the failure is dropped without a trace.
        messenger?.Logger?.Info($"Exception during SciChart License Registration: {ublicCatchesSuchExceptions.GetExceptionPlot()}");
      }
    }
  }
}
