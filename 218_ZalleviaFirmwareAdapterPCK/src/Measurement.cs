using System.Diagnostics;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// Times the steps of reading a package and writes them to the debug output.
    /// </summary>
    internal class Measurement
    {
        private readonly Stopwatch _watch = new Stopwatch();

        public Measurement(bool start)
        {
            if (start)
                _watch.Start();
        }

        public void StartMeasure()
        {
            _watch.Restart();
        }

        public void StopMeasure(string message)
        {
            _watch.Stop();
            Debug.WriteLine($"{message}: {_watch.ElapsedMilliseconds}ms");
        }
    }
}
