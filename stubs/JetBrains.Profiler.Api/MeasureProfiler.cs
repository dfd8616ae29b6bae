// Stand-in for JetBrains.Profiler.Api's MeasureProfiler (not served): the calls a program makes to the performance profiler
// it runs under. No profiler attaches here, so starting collection and saving a snapshot reach nobody; the stand-in keeps
// whether collection runs, as the profiler would.
namespace JetBrains.Profiler.Api
{
    public static class MeasureProfiler
    {
        /// <summary>Whether collection was started and no snapshot saved since.</summary>
        public static bool IsCollectingData { get; private set; }

        public static void StartCollectingData()
        {
            IsCollectingData = true;
        }

        /// <summary>Saves the collected data as a snapshot and ends collection; without a profiler there is no snapshot.</summary>
        public static void SaveData(string name = null)
        {
            IsCollectingData = false;
        }
    }
}
